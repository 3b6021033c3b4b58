/*
 * Blinks ArrowTip by flipping its active state every 6 seconds, starting 3 seconds after enable or
 * StartTip; StopTip cancels the blinking and leaves the arrow hidden.
 */
using UnityEngine;

namespace Talmenix.Sugar
{
    public class ShuiHuTipController : Singleton<ShuiHuTipController>
    {
        public GameObject ArrowTip;

        void OnEnable()
        {
            InvokeRepeating("ShowAndHide", 3, 6f);
        }

        void Start()
        {
        }

        void ShowAndHide()
        {
            // Each call inverts the arrow, so it stays shown for 6 seconds, then hidden for 6.
            if (ArrowTip.activeSelf)
            {
                ArrowTip.SetActive(false);
            }
            else
            {
                ArrowTip.SetActive(true);
            }
        }

        public void StopTip()
        {
            CancelInvoke("ShowAndHide");
            ArrowTip.SetActive(false);
        }

        public void StartTip()
        {
            InvokeRepeating("ShowAndHide", 3, 6f);
        }
    }
    
}

/*
 * Every 5 seconds, starting 3 seconds after Start, tweens the object's scale from 8 back to its
 * current scale; StopScale cancels this and sets the scale to 5.
 */
using UnityEngine;

namespace Talmenix.Sugar
{
    public class SugarScaleControl : MonoBehaviour
    {
        void Start()
        {
            InvokeRepeating("Scale", 3, 5f);
        }

        public void StopScale()
        {
            CancelInvoke("Scale");
            transform.localScale = new Vector3(5f, 5f, 5f);
            iTween.Stop(gameObject);
        }

        public void Scale()
        {
            // ScaleFrom jumps to 8 and animates back to the scale held when called.
            iTween.ScaleFrom(gameObject,
                iTween.Hash("scale", new Vector3(8f, 8f, 8f), "speed", 3, "easetype",
                    iTween.EaseType.easeInBounce));
        }
    }
    
}

using System;
using UnityEngine;

namespace Talmenix.functiondemo
{
    /// <summary>
    /// The hand that shows the player where the tray goes.
    /// </summary>
    public class TuoPanTip : MonoBehaviour
    {
        public GameObject Hand;

        Action onTipComplete;

        /// <summary>
        /// Shows the hand at the tray, moves it to target in one second, then hides it.
        /// </summary>
        public void TipTuoPan(Vector3 target, Action onStart, Action onComplete)
        {
            Hand.transform.position = transform.position;
            Hand.SetActive(true);
            onStart();
            onTipComplete = onComplete;
            iTween.MoveTo(Hand, iTween.Hash("position", target));
            Invoke("EndTip", 1f);
        }

        void EndTip()
        {
            Hand.SetActive(false);
            onTipComplete();
        }
    }
}

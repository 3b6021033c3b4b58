using System;
using UnityEngine;

namespace Talmenix.Sugar
{
    /// <summary>
    /// What the managers of scenes 5 and 6 share: the mould under the outlet, the tray's drag events
    /// and the BangZi hint. Presses count only while FingerGestures' ScreenRaycaster is enabled.
    /// </summary>
    public class TuoPanDragManager<T> : Singleton<T> where T : MonoBehaviour
    {
        public int tuoPanInt;                   // 出糖口下面的模具
        public GameObject BangZi;               // 提示

        public event Action DragTuoPanStartEvent;
        public event Action DragTuoPanUpdateEvent;
        public event Action DragTuoPanEndEvent;

        bool isDragging;

        void Update()
        {
            if (!FingerGestures.Instance.GetComponent<ScreenRaycaster>().enabled)
            {
                return;
            }
            if (Input.GetMouseButtonDown(0))
            {
                if (Press())
                {
                    return;
                }
                isDragging = true;
                DragTuoPanStartEvent?.Invoke();
            }
            else if (isDragging && Input.GetMouseButton(0))
            {
                DragTuoPanUpdateEvent?.Invoke();
            }
            else if (isDragging && Input.GetMouseButtonUp(0))
            {
                isDragging = false;
                DragTuoPanEndEvent?.Invoke();
            }
        }

        /// <summary>
        /// True when the press is taken by something else and is no drag.
        /// </summary>
        protected virtual bool Press()
        {
            return false;
        }

        public void BeginBangZi()
        {
            BangZi.SetActive(true);
        }

        public void StopBangZi()
        {
            BangZi.SetActive(false);
        }
    }
}

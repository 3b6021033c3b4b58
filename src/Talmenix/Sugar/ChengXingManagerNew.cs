using System;
using UnityEngine;

namespace Talmenix.Sugar
{
    /// <summary>
    /// The manager of scene 5: a tray with three moulds, filled by pressing the syrup buttons.
    /// </summary>
    public class ChengXingManagerNew : TuoPanDragManager<ChengXingManagerNew>
    {
        /// <summary>
        /// Raised with false when the last mould fills, which switches the syrup buttons off.
        /// </summary>
        public event Action<bool> TangJiangButtonEvent;

        bool[] isFilled = new bool[3];          // 模具是否装满糖浆

        public bool TangJiangIsFull()
        {
            return Array.TrueForAll(isFilled, filled => filled);
        }

        /// <summary>
        /// A press on a syrup button pours into the mould under the outlet, if it is still empty.
        /// </summary>
        protected override bool Press()
        {
            RaycastHit hitInfo;
            if (!Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hitInfo))
            {
                return false;
            }
            ButtonToTangJiang button = hitInfo.collider.GetComponent<ButtonToTangJiang>();
            if (button == null)
            {
                return false;
            }
            if (!isFilled[tuoPanInt])
            {
                button.PlayEffect();
                isFilled[tuoPanInt] = true;
                if (TangJiangIsFull())
                {
                    TangJiangButtonEvent?.Invoke(false);
                }
            }
            return true;
        }
    }
}

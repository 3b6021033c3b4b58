using System.Collections.Generic;
using UnityEngine;

namespace Talmenix.Sugar
{
    public class Scene_Two_JiaoBanData
    {
        /// <summary>
        /// The bowl colours chosen before the moulding scene; the syrup button with ID n shows entry n-1.
        /// </summary>
        public static List<Color> WanWater_Color_list = new List<Color>();
    }
}

/*
 * SetNatures copies a caller's array into Natures element by element; a shorter array leaves later
 * traits as they were, and a longer one throws.
 */
using UnityEngine;
namespace Talmenix.Sugar
{
    public class WanNature : MonoBehaviour
    {
        //0表示大小 1表示颜色 2表示形状
        public int[] Natures = new int[3];

        void Start()
        {
        	
        }
        public void SetNatures(int[] nature)
        {
            for (int i = 0; i < nature.Length; i++)
            {
                Natures[i] = nature[i];
            }
        }
    }
}

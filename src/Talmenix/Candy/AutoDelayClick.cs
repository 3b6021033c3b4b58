/*
 * Destroys this component once the time passed to SetDelayDisableTime runs out; a time of zero or
 * less leaves it in place.
 */
using UnityEngine;
namespace Talmenix.Candy
{
	public class AutoDelayClick:MonoBehaviour 
	{
		private float delayTime;
		public void SetDelayDisableTime(float waitTime){
			delayTime = waitTime;
		}

		private void Update ()
		{
			if(delayTime>0){
				delayTime-=Time.deltaTime;
				if(delayTime<=0){
					Destroy(this);
				}
			}
		}

	}
}

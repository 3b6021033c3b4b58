/*
 * Start asks the shared BBProductAppControl to open the welcome scene with default options, and
 * the static EndWelScene closes it through the same instance.
 */
using UnityEngine;
using Talmenix.Uno;
using Talmenix.Product;

namespace Talmenix.Candy
{
	public class AppInit : MonoBehaviour
	{
		void Start()
		{
			BBProductWelcomeSceneOptions options = new BBProductWelcomeSceneOptions();
			LazyEasyAccess<BBProductAppControl>.Ins.StartWelcomeScene(options);
		}

		public static void EndWelScene()
		{
		    LazyEasyAccess<BBProductAppControl>.Ins.EndWelcomeScene();
		}
	}
}

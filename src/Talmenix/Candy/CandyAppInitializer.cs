/*
 * An IAppInitializer whose Initialize sets AudioMaster.Pool to null and logs that it did so.
 */
using UnityEngine;
using Talmenix.Uno;
using Talmenix.Product;

namespace Talmenix.Candy
{
    public class CandyAppInitializer : IAppInitializer
    {
        public void Initialize()
        {
            //音效改用连音模式,以后静音喇叭的逻辑由音效模块管理
            AudioMaster.Pool = null;
            Debug.Log("Removing AudioMaster.Pool");
        }
    }
}

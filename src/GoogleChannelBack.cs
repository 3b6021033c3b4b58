/*
 * Maps the current scene name to that scene's own back or home button and fires its click, so the
 * escape key reuses each scene's existing navigation. Three scenes return early and are left alone
 * on escape.
 */
using System.Collections.Generic;
using UnityEngine;
using Talmenix.BabyModule;
using UnityEngine.UI;

//国际版本统一逃出
public class GoogleChannelBack : BabyEscapeInternationalBase {

    private static Dictionary<string, int> pv;

    protected override void OnEscape(string sceneName)
    {
        Button button = null;
        switch (sceneName)
        {
            // These scenes return before any lookup, so escape has no effect in them.
            case "InitScene":
                return;
            case "1cj_waijing2":
                return;
            case "tggc_cj_shinei_quan":
                return;
            //家
            case "2cj_aotang":
                // The paths are full hierarchy paths and must match the scene's object names
                // exactly, or Find yields null.
                button = GameObject.Find("UIRoot/BackTitle_Button")?.gameObject.GetComponent<Button>();
                break;
            //美发
            case "ChangeMachineScene_new":
                button = GameObject.Find("Canvas/ChangeMachineUI/BackHomeBtn")?.gameObject.GetComponent<Button>();
                break;
            //城堡
            case "2j_chengxing_new":
                button = GameObject.Find("UIRoot/BackBtn")?.gameObject.GetComponent<Button>();
                break;
            //城堡内部
            case "2cj_chengxing02_new":
                button = GameObject.Find("Canves/BackBtn")?.gameObject.GetComponent<Button>();
                break;
            //超市
            case "2cj_baozhuang":
                button = GameObject.Find("Canvas/BackHomeBtn")?.gameObject.GetComponent<Button>();
                break;
            //购物
            case "2cj_shouyintai":
                button = GameObject.Find("Canvas/BuySellUI/BackHomeBtn")?.gameObject.GetComponent<Button>();
                break;
        }

        // Scenes with no case, and a button that is inactive or absent, leave the button null, so the
        // key does nothing there.
        if (button != null)
        {
            // Invoking onClick runs the registered listeners directly, without going through the
            // button's interactable check.
            button.onClick.Invoke();
        }
    }

}

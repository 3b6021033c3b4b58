/*
 * Covers behaviour shared across the app: Escape mapped to each scene's back button, the start
 * scene's initializer, the Sound and Voice key lookups, the singleton base, and AutoDelayClick's
 * timed removal. Most tests read the captured log to check for errors or expected messages.
 */
using System.Linq;
using Talmenix;
using Talmenix.Candy;
using Talmenix.Product;
using Talmenix.Sugar;
using Talmenix.Uno;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class AppTests : GameTest
{
    // The object InitScene keeps, made here without AppInit, so that the app starts in one test only.
    static void KeepBackKey()
    {
        // DontDestroyOnLoad marks the object as kept, so the destroy pass in LoadScene skips it
        // and the back key handler outlives the scene loads that follow.
        var app = new GameObject("App");
        app.AddComponent<GoogleChannelBack>();
        Object.DontDestroyOnLoad(app);
    }

    /// <summary>
    /// Each row gives a scene and where its back button leads. Only 2cj_aotang goes back to
    /// InitScene; the rest return to 2cj_aotang.
    /// </summary>
    [Theory]
    [InlineData("2cj_aotang", "InitScene")]
    [InlineData("ChangeMachineScene_new", "2cj_aotang")]
    [InlineData("2j_chengxing_new", "2cj_aotang")]
    [InlineData("2cj_chengxing02_new", "2cj_aotang")]
    [InlineData("2cj_baozhuang", "2cj_aotang")]
    [InlineData("2cj_shouyintai", "2cj_aotang")]
    public void BackKeyPressesTheSceneBackButton(string scene, string backTo)
    {
        KeepBackKey();
        Run("load " + scene, "key Escape");
        Assert.Equal(backTo, SceneManager.GetActiveScene().name);
    }

    [Theory]
    [InlineData("InitScene")]
    [InlineData("1cj_waijing2")]
    [InlineData("tggc_cj_shinei_quan")]
    [InlineData("OtherScene")]
    public void BackKeyIsIgnoredInItsThreeScenesAndUnknownOnes(string scene)
    {
        // OtherScene is added to the build list so LoadScene accepts it. Otherwise the
        // not-in-build-list error would fail the log check below.
        SceneManager.buildList = SceneManager.buildList.Append("OtherScene").ToArray();
        KeepBackKey();
        Run("load " + scene, "key Escape");
        Assert.Equal(scene, SceneManager.GetActiveScene().name);
        Assert.DoesNotContain("Error", log.ToString());
    }

    [Fact]
    public void BackKeyDoesNothingWhileTheBackButtonIsHidden()
    {
        KeepBackKey();
        Run("load 2j_chengxing_new");
        // Host.Find still reaches the button after it is hidden, whereas GameObject.Find would
        // not.
        Find("UIRoot/BackBtn").SetActive(false);
        Run("key Escape");
        Assert.Equal("2j_chengxing_new", SceneManager.GetActiveScene().name);
        Assert.DoesNotContain("Error", log.ToString());
    }

    [Fact]
    public void AppStartOpensTheWelcomeSceneAndRunsTheInitializer()
    {
        // The 0.1 s wait lets the start scene's first frames run. The initializer removes
        // AudioMaster.Pool and logs the removal.
        Run("load InitScene", "wait 0.1");
        Assert.Null(AudioMaster.Pool);
        Assert.Contains("Removing AudioMaster.Pool", log.ToString());
        Assert.True(LazyEasyAccess<BBProductAppControl>.Ins.welcomeSceneShown);
        AppInit.EndWelScene();
        Assert.False(LazyEasyAccess<BBProductAppControl>.Ins.welcomeSceneShown);
    }

    [Fact]
    public void SoundAndVoiceGiveTheirPaths()
    {
        Assert.Equal("am://Sound/032选材篮弹出", Sound.Val("032选材篮弹出"));
        Assert.Equal("am://Voice/哈，糖浆全部装好啦", Voice.Val("哈，糖浆全部装好啦"));
    }

    [Fact]
    public void UnknownSoundOrVoiceKeyLogsAnErrorAndGivesNull()
    {
        // Lookup is exact: "032" fails even though a real key begins with it. The logged text
        // carries the Error: prefix that Debug.LogError adds.
        Assert.Null(Sound.Val("032"));
        Assert.Null(Voice.Val("草"));
        Assert.Contains("Error: 在Sound没有对应的key:032", log.ToString());
        Assert.Contains("Error: 在Voice没有对应的key:草", log.ToString());
    }

    [Fact]
    public void SingletonKeepsTheFirstInstanceUntilItIsDestroyed()
    {
        // The second instance logs a warning but does not replace the first. The static Enabled
        // and activeSelf setters then act on the first instance only.
        var first = new GameObject("First").AddComponent<ShuiHuTipController>();
        var second = new GameObject("Second").AddComponent<ShuiHuTipController>();
        Assert.Same(first, ShuiHuTipController.Instance);
        Assert.Contains("多个实例存在", log.ToString());

        ShuiHuTipController.Enabled = false;
        ShuiHuTipController.activeSelf = false;
        Assert.False(first.enabled);
        Assert.False(first.gameObject.activeSelf);
        Assert.True(second.enabled);

        Object.Destroy(first.gameObject);
        // InstanceIsNull is checked before Instance is read. That read then gives the surviving
        // second instance.
        Assert.True(ShuiHuTipController.InstanceIsNull());
        Assert.Same(second, ShuiHuTipController.Instance);
    }

    [Fact]
    public void AutoDelayClickRemovesItselfAfterItsTimeOnly()
    {
        // A delay of 1 s keeps the component at 0.9 s and removes it by 1.1 s. A delay of 0 never
        // removes it.
        var timed = new GameObject("Timed").AddComponent<AutoDelayClick>();
        var never = new GameObject("Never").AddComponent<AutoDelayClick>();
        timed.SetDelayDisableTime(1);
        never.SetDelayDisableTime(0);
        Run("wait 0.9");
        Assert.NotNull(Find("Timed").GetComponent<AutoDelayClick>());
        Run("wait 0.2");
        Assert.Null(Find("Timed").GetComponent<AutoDelayClick>());
        Assert.NotNull(Find("Never").GetComponent<AutoDelayClick>());
    }
}

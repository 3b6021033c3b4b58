/*
 * Syrup tests on scene 5. Buttons are tapped through screen drags, the tray moves with the right
 * arrow, and the checks cover pipe animator triggers, colours, the pour effect and whether all
 * moulds are full.
 */
using Talmenix.Sugar;
using UnityEngine;
using Xunit;

// The syrup buttons of scene 5 that pour into the mould under the outlet.
public class SyrupTests : GameTest
{
    const string Right = "click 左右按钮Canves/RightBtn";
    /// <summary>
    /// The 2.5 s wait takes each test past the tray's slide-in, during which presses are ignored.
    /// </summary>
    public SyrupTests() => Run("load 2j_chengxing_new", "wait 2.5");

    // Buttons 1 to 3 stand at screen x 320, 512 and 704, y 576.
    static void Tap(int id) => Run($"drag {320 + 192 * (id - 1)} 576 {320 + 192 * (id - 1)} 576");

    static Color RendererColor(string path) => Find(path).GetComponent<Renderer>().material.color;

    /// <summary>
    /// The pour and its particles use the syrup colour with alpha forced to 1. The button's own
    /// syrup keeps the list colour, alpha included.
    /// </summary>
    static Color Opaque(Color c) => new Color(c.r, c.g, c.b, 1);

    [Fact]
    public void SyrupButtonsPourTheirColourIntoEachMouldUntilAllAreFull()
    {
        // Button 2 shows list entry 1, so entries are indexed from zero by button id minus one.
        Color syrup = Scene_Two_JiaoBanData.WanWater_Color_list[1];
        Assert.Equal(syrup, RendererColor("TangJiangBtn2/TanGJiang/Syrup"));

        Tap(2);
        Animator pipe = Find("TangJiangBtn2/GuanDao").GetComponent<Animator>();
        Assert.Equal("TangJiang2", pipe.lastTrigger);
        Assert.Equal(2, pipe.speed);
        Assert.Equal(Opaque(syrup), RendererColor("TangJiangBtn2/YeTi"));
        // The pour effect appears after 0.5 s and is gone again by 1.6 s.
        AssertActive(false, "TangJiangBtn2/Effect");
        Run("wait 0.5");
        AssertActive(true, "TangJiangBtn2/Effect");
        Assert.Equal(Opaque(syrup), Find("TangJiangBtn2/Effect").GetComponent<ParticleSystem>().startColor);
        Run("wait 1.1");
        AssertActive(false, "TangJiangBtn2/Effect");

        // Each right arrow plus 1.1 s brings the next mould under the outlet. The third tap fills
        // the last mould, and that disables all three button colliders.
        Run(Right, "wait 1.1");
        Tap(1);
        Assert.False(ChengXingManagerNew.Instance.TangJiangIsFull());
        Run(Right, "wait 1.1");
        Tap(3);
        Assert.True(ChengXingManagerNew.Instance.TangJiangIsFull());
        Assert.All(new[] { 1, 2, 3 }, id => Assert.False(Find("TangJiangBtn" + id).GetComponent<BoxCollider>().enabled));

        // ShowBtnEffect and CancelBtnEffect toggle the lower-case child "effect", a separate
        // object from the pour's "Effect".
        ButtonToTangJiang button = Find("TangJiangBtn1").GetComponent<ButtonToTangJiang>();
        button.ShowBtnEffect();
        AssertActive(true, "TangJiangBtn1/effect");
        button.CancelBtnEffect();
        AssertActive(false, "TangJiangBtn1/effect");
    }

    [Fact]
    public void FilledMouldTakesNoMoreSyrup()
    {
        // The tray is not moved between taps, so button 3 meets the mould button 1 already filled.
        // Its pipe never gets a trigger.
        Tap(1);
        Tap(3);
        Assert.Equal("TangJiang1", Find("TangJiangBtn1/GuanDao").GetComponent<Animator>().lastTrigger);
        Assert.Null(Find("TangJiangBtn3/GuanDao").GetComponent<Animator>().lastTrigger);
    }
}

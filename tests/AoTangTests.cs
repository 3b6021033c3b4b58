/*
 * Each test starts from a freshly loaded scene at time zero, moves game time forward with wait
 * lines, and then checks whether an object is active or reads its x scale. The bowl test skips
 * timing and calls SetNatures directly.
 */
using Talmenix.Sugar;
using UnityEngine;
using Xunit;

// Scene 2cj_aotang: the kettle tip, the sugar prompt, the pulsing button and the bowl.
public class AoTangTests : GameTest
{
    public AoTangTests() => Run("load 2cj_aotang");

    static float Scale(string path) => Find(path).transform.localScale.x;

    [Fact]
    public void KettleTipShowsAfterThreeSecondsThenTogglesEverySix()
    {
        // Worked timing: 3.1 s is just past the first 3 s delay. Each wait 6 then flips the tip,
        // so it is hidden at 9.1 s and shown again at 15.1 s.
        AssertActive(false, "ArrowTip");
        Run("wait 3.1");
        AssertActive(true, "ArrowTip");
        Run("wait 6");
        AssertActive(false, "ArrowTip");
        Run("wait 6");
        AssertActive(true, "ArrowTip");

        // StopTip hides the tip at once. The 12 s wait covers two toggle periods, so any cycle
        // still running would have shown it again.
        ShuiHuTipController.Instance.StopTip();
        AssertActive(false, "ArrowTip");
        Run("wait 12");
        AssertActive(false, "ArrowTip");

        ShuiHuTipController.Instance.StartTip();
        Run("wait 3.1");
        AssertActive(true, "ArrowTip");
    }

    [Fact]
    public void SugarPromptBouncesFromEightEveryFiveSecondsUntilStopped()
    {
        // The prompt rests at scale 5. At 3.1 s it is between 7.5 and 8, at 5.1 s it is back at 5,
        // and at 8.1 s it is high again, so the bounces are 5 s apart.
        Assert.Equal(5, Scale("Sugar"));
        Run("wait 3.1");
        Assert.InRange(Scale("Sugar"), 7.5f, 8);
        Run("wait 2");
        Assert.Equal(5, Scale("Sugar"));
        Run("wait 3");
        Assert.InRange(Scale("Sugar"), 7.5f, 8);

        Find("Sugar").GetComponent<SugarScaleControl>().StopScale();
        Assert.Equal(5, Scale("Sugar"));
        Run("wait 6");
        Assert.Equal(5, Scale("Sugar"));
    }

    [Fact]
    public void ButtonPulsesToOnePointOneAndBackEachSecond()
    {
        // The button peaks at 1.1 at 1 s, is back to 1 at 2 s, and is halfway up (1.05) at 3.5 s.
        // The precision argument rounds both values to two decimals before comparing.
        Run("wait 1");
        Assert.Equal(1.1f, Scale("MvButton"), 2);
        Run("wait 1");
        Assert.Equal(1, Scale("MvButton"), 2);
        Run("wait 1.5");
        Assert.Equal(1.05f, Scale("MvButton"), 2);
    }

    [Fact]
    public void BowlNaturesTakeTheGivenEntries()
    {
        // SetNatures overwrites from index 0 and keeps the later entries: {2,1,3} then {4} gives
        // {4,1,3}. Four entries throw IndexOutOfRangeException.
        WanNature bowl = Find("Wan").GetComponent<WanNature>();
        bowl.SetNatures(new[] { 2, 1, 3 });
        bowl.SetNatures(new[] { 4 });
        Assert.Equal(new[] { 4, 1, 3 }, bowl.Natures);
        Assert.Throws<System.IndexOutOfRangeException>(() => bowl.SetNatures(new[] { 1, 1, 1, 1 }));
    }
}

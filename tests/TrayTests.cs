/*
 * Each test loads scene 5 or scene 6 itself, then moves the tray with arrow clicks and drags.
 * Checks cover the tray's x, TuoPanControl.CurrentCenterId, the manager's tuoPanInt, and which
 * arrows and hints are active. Stops are 1.2 apart in x. A finger moving left pushes the tray
 * right, and CurrentCenterId counts down as x grows.
 */
using Talmenix.Sugar;
using UnityEngine;
using Xunit;

// The tray of moulds in scenes 5 and 6, moved by the arrow buttons and by drags.
public class TrayTests : GameTest
{
    const string Left = "click 左右按钮Canves/LeftBtn", Right = "click 左右按钮Canves/RightBtn";

    static float TrayX => Find("TuoPan").transform.position.x;
    static TuoPanControl Tray => Find("TuoPan").GetComponent<TuoPanControl>();

    [Fact]
    public void SceneFiveTraySlidesInAndArrowsStepBetweenThreeStops()
    {
        // The tray slides in from x 8 and reaches 0 by 1.2 s. The hand and the hint image are gone
        // by 2.3 s.
        Run("load 2j_chengxing_new");
        Assert.Equal(8, TrayX);
        Run("wait 1.2");
        Assert.Equal(0, TrayX, 3);
        AssertActive(true, "RightBtn", "Hand");
        AssertActive(false, "LeftBtn");
        Run("wait 1.1");
        AssertActive(false, "Hand", "左右按钮Canves/Image");

        // Each right arrow adds 1.2 to x and 1 to tuoPanInt: 0 to 1.2 to 2.4. Right hides at stop
        // 2 and Left hides at stop 0.
        Run(Right, "wait 1.1");
        Assert.Equal(1.2f, TrayX, 3);
        Assert.Equal(1, ChengXingManagerNew.Instance.tuoPanInt);
        AssertActive(true, "LeftBtn", "RightBtn", "BangZi");
        Run(Right, "wait 1.1");
        Assert.Equal(2.4f, TrayX, 3);
        Assert.Equal(2, ChengXingManagerNew.Instance.tuoPanInt);
        AssertActive(false, "RightBtn");

        Run(Left, "wait 1.1");
        Assert.Equal(1, ChengXingManagerNew.Instance.tuoPanInt);
        Run(Left, "wait 1.1");
        Assert.Equal(0, TrayX, 3);
        Assert.Equal(0, ChengXingManagerNew.Instance.tuoPanInt);
        AssertActive(false, "LeftBtn");
        AssertActive(true, "RightBtn", "BangZi");
    }

    [Fact]
    public void ArrowIsIgnoredUntilTheTrayHasStopped()
    {
        // The second Right comes 0.5 s into a 1.1 s move and is ignored, so the tray ends one stop
        // over.
        Run("load 2j_chengxing_new", "wait 1.2", Right, "wait 0.5", Right, "wait 1");
        Assert.Equal(1.2f, TrayX, 3);
        Assert.Equal(1, Tray.CurrentCenterId);
    }

    [Fact]
    public void ArrowsStayUsableAfterAPressAtAnEndStopOrADragMidMove()
    {
        // Drags leave the arrows as they were, so the arrow past an end stop can still be pressed there.
        Run("load 2j_chengxing_new", "wait 2.5", "drag 512 300 392 300", "wait 1.1", "drag 512 300 392 300", "wait 1.1");
        // Two 120 px drags reach x 2.4, which is id 0. Right at that end stop, then a 20 px drag
        // that snaps back, still leave the tray at id 0.
        Run(Right, "wait 1.1", "drag 512 300 532 300", "wait 1.1");
        Assert.Equal(0, Tray.CurrentCenterId);

        // A drag back to x 0 leaves the arrows unchanged. Left then Right still ends at the first
        // stop, x 1.2.
        Run("load 2j_chengxing_new", "wait 2.5", Right, "wait 1.1", "drag 392 300 512 300", "wait 1.1");
        Run(Left, "wait 1.1", Right, "wait 1.1");
        Assert.Equal(1.2f, TrayX, 3);

        // A 20 px drag 0.3 s into an arrow move neither undoes that step nor blocks the next
        // Right, so the tray ends at 2.4.
        Run("load 2j_chengxing_new", "wait 2.5", Right, "wait 0.3", "drag 512 300 532 300", "wait 1.1", Right, "wait 1.1");
        Assert.Equal(2.4f, TrayX, 3);
    }

    [Fact]
    public void DragsStepOneStopOrSnapBack()
    {
        Run("load 2j_chengxing_new", "wait 2.5");
        // A 120 px drag steps one stop. A 20 px drag is too short and snaps back to the same stop.
        Run("drag 512 300 392 300", "wait 1.1");
        Assert.Equal(1, Tray.CurrentCenterId);
        Assert.Equal(1.2f, TrayX, 3);

        Run("drag 512 300 532 300", "wait 1.1");
        Assert.Equal(1, Tray.CurrentCenterId);
        Assert.Equal(1.2f, TrayX, 3);
    }

    [Fact]
    public void DragPastTheBoundBouncesBack()
    {
        // 40 px a frame moves the tray 0.52 left; once past the left end (-0.3) it goes 0.3 back and the drag ends.
        Run("load 2j_chengxing_new", "wait 2.5", "drag 512 300 712 300", "wait 1.1");
        // Worked numbers: -0.52 + 0.3 = -0.22. The id stays 2, the stop at x 0, and the tray rests
        // at -0.22 instead of snapping to 0.
        Assert.Equal(-0.22f, TrayX, 2);
        Assert.Equal(2, Tray.CurrentCenterId);
    }

    [Fact]
    public void PressesDuringTheSlideInAreIgnored()
    {
        // Both presses come 0.3 s into the slide-in. The second is a tap on button 2's screen
        // point. Positions are compared as strings so that float noise below the printed digits is
        // ignored.
        Run("load 2j_chengxing_new", "wait 0.3", "drag 512 300 392 300", "drag 512 576 512 576", "wait 1.5");
        Assert.Equal(new Vector3(0, -2, 0).ToString(), Find("TuoPan").transform.position.ToString());
        Assert.Equal(2, Tray.CurrentCenterId);
        Assert.Null(Find("TangJiangBtn2/GuanDao").GetComponent<Animator>().lastTrigger);
    }

    [Fact]
    public void SceneSixTrayMovesBetweenTwoStops()
    {
        // Scene 6 has only two stops. Here x 0 is id 1 and x 1.2 is id 0, so a single 120 px drag
        // reaches the far end.
        Run("load 2cj_chengxing02_new", "wait 2.5");
        Assert.Equal(0, TrayX, 3);
        AssertActive(false, "LeftBtn");

        Run(Right, "wait 1.1");
        Assert.Equal(1.2f, TrayX, 3);
        Assert.Equal(1, ChengXing2Manager.Instance.tuoPanInt);
        AssertActive(true, "LeftBtn", "BangZi");
        AssertActive(false, "RightBtn");

        Run(Left, "wait 1.1");
        Assert.Equal(0, TrayX, 3);
        Assert.Equal(0, ChengXing2Manager.Instance.tuoPanInt);
        AssertActive(false, "LeftBtn");
        AssertActive(true, "BangZi");

        Run("drag 512 300 392 300", "wait 1.1");
        Assert.Equal(0, Tray.CurrentCenterId);
        Assert.Equal(1.2f, TrayX, 3);
    }

    [Fact]
    public void TraySoundsReachAudioMasterWithTheirPaths()
    {
        Run("load 2j_chengxing_new", "wait 1.2", Right);
        Assert.Contains("AudioMaster plays am://Sound/032选材篮弹出", log.ToString());
        Assert.Contains("AudioMaster plays am://Sound/020滑动选材篮", log.ToString());
        Assert.Contains("AudioMaster plays am://Sound/053通用选择", log.ToString());

        // The log is cleared so only the bare-key call below is checked. "053" is not a full key,
        // and nothing from it reaches AudioMaster.
        log.GetStringBuilder().Clear();
        Talmenix.SoundController.PlayYinXiao("053");
        Assert.DoesNotContain("AudioMaster", log.ToString());
    }
}

namespace Talmenix.Sugar
{
    /// <summary>
    /// The manager of scene 6: a tray with two stops and no syrup buttons.
    /// </summary>
    public class ChengXing2Manager : TuoPanDragManager<ChengXing2Manager>
    {
    }
}

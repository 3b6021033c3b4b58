namespace Talmenix.Sugar
{
    /// <summary>
    /// The state of the moulding machine that StateManager holds.
    /// </summary>
    public class ChengXingState
    {
    }
}

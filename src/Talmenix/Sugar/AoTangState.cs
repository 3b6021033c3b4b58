namespace Talmenix.Sugar
{
    /// <summary>
    /// The state of the boiling machine that StateManager holds.
    /// </summary>
    public class AoTangState
    {
    }
}

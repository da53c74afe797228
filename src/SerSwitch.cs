/// <summary>
/// Holds a process-wide IsConnect flag in a static property, which is false until it is set.
/// </summary>
public class SerSwitch
{
    public static bool IsConnect { get; set; }
}

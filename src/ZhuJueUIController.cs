/// <summary>
/// The lord's screen controller; the code uses only its states, which are function ids.
/// </summary>
public class ZhuJueUIController
{
    public enum STATE
    {
        MBX_PEIYANG = FUNCTION_OPEN_ID.FOID_PEIYANG,
    }
}

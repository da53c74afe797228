// Part of the stand-in for the NGUI widget kit: the kinds of clipping a panel can do.
public class UIDrawCall
{
    public enum Clipping
    {
        None,
        HardClip,
        SoftClip,
    }
}

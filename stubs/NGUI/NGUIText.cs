// Part of the stand-in for the NGUI widget kit: text settings and helpers.
public static class NGUIText
{
    public enum Alignment
    {
        Automatic,
        Left,
        Center,
    }
}

// Part of the stand-in for the NGUI widget kit: the name and size of a sprite in an atlas.
public class UISpriteData
{
    public string name = "Sprite";
    public int width;
    public int height;
}

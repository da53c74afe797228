
/// <summary>
/// Holds a buff id paired with an integer buff target.
/// </summary>
public class ArmsBookBuffUnit
{
    public int buffId;
    public int buffTarget;

    public ArmsBookBuffUnit()
    {
    }
}

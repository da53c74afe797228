/// <summary>
/// Plain record of difficulty, sprite name, power and state values.
/// </summary>
public class QuickSweepGveSelUnit
{
    public int difficult;
    public string spritename;
    public int power;
    public int state;
}

/// <summary>
/// Pairs a carnival config with an integer state; the class has no behavior of its own.
/// </summary>
public class CarnivalTab4StateData
{
    public JSCCarnivalCfg cfg;

    public int state;

    public CarnivalTab4StateData()
    {

    }
}


/// <summary>
/// Plain data holders with public int fields and no behaviour; nothing here reads or checks the
/// values.
/// </summary>
public class LuckyDrawExtraPropUnit
{
    public int id;
    public int itemId;
    public int itemNum;
    public int needNum;
    public int item02Id;
    public int item02Num;
}

public class LuckyDrawUnit
{
    public int id;
    public int num;
    public int state;
    public int level;
    public int stateType;
}

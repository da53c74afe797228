/// <summary>
/// New guild name.
/// </summary>
public class Push12184 : Message
{
    /// <summary>
    /// 修改后的公会名字
    /// </summary>
    public string newUnionName;

}

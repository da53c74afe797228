
/// <summary>
/// Init parses _info[0], [1] and [2] as integers into id, stars and exp; bad text throws
/// FormatException.
/// </summary>
public class JSCAchievementFubenxingCfg : JsCfgBase
{
    public int id;
    public int stars;
    public int exp;

    public override void Init(string[] _info)
    {
        int index = 0;
            id = int.Parse(_info[index++]);
            stars = int.Parse(_info[index++]);
            exp = int.Parse(_info[index++]);
    }
        

}

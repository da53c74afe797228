/// <summary>
/// 活动配置
/// </summary>
public class JSCActivityCfg : JsCfgBase
{
    public int id;
    public int type;
    public int useStage;
    public int stage;
    public string icon;
    public string mainIcon;
    public int newTip;
    public string bgPic;
    public int function;
    public bool isBeginUI;
    public string adPic;
    public int propGetway;
    public string name;
    public int position;
    public int mainUiStartDays;
    public int mainUiLastingDays;
    public int tab_value_type;
    public string startTime;
    public string endTime;
    public int startServerUID;
    public int endServerUID;
    public int roleLv;
    public int vipLv;
    public int enableType;
    public int lastingStartDays;
    public int lastingDays;
    public int limitDays;
    public int closeOrNot;
    public int planType;
    public int rank;
    public string Des;
    public string showTime;
    public int showDays;
    public string eventTime;
    public string serverStartDate;
    
    /// <summary>
    /// Init consumes 35 columns from _info strictly in the order below; a row with fewer entries
    /// throws IndexOutOfRangeException partway, leaving earlier fields assigned and later ones
    /// unchanged.
    /// </summary>
    public override void Init(string[] _info)
    {
        // index advances by one per column, so inserting or removing a line shifts every column
        // read after it.
        int index = 0;
            id = int.Parse(_info[index++]);
            type = int.Parse(_info[index++]);
            useStage = int.Parse(_info[index++]);
            stage = int.Parse(_info[index++]);
            icon = _info[index++];
            mainIcon = _info[index++];
            newTip = int.Parse(_info[index++]);
            bgPic = _info[index++];
            function = int.Parse(_info[index++]);
            // bool.Parse accepts only "True" or "False" (any case, surrounding whitespace
            // allowed); a column holding "1" or "0" throws FormatException.
            isBeginUI = bool.Parse(_info[index++]);
            adPic = _info[index++];
            propGetway = int.Parse(_info[index++]);
            name = _info[index++];
            position = int.Parse(_info[index++]);
            mainUiStartDays = int.Parse(_info[index++]);
            mainUiLastingDays = int.Parse(_info[index++]);
            tab_value_type = int.Parse(_info[index++]);
            // startTime and endTime are stored unparsed; this method does not validate their
            // format.
            startTime = _info[index++];
            endTime = _info[index++];
            startServerUID = int.Parse(_info[index++]);
            endServerUID = int.Parse(_info[index++]);
            roleLv = int.Parse(_info[index++]);
            vipLv = int.Parse(_info[index++]);
            enableType = int.Parse(_info[index++]);
            lastingStartDays = int.Parse(_info[index++]);
            lastingDays = int.Parse(_info[index++]);
            limitDays = int.Parse(_info[index++]);
            closeOrNot = int.Parse(_info[index++]);
            planType = int.Parse(_info[index++]);
            rank = int.Parse(_info[index++]);
            // Des, showTime, eventTime and serverStartDate are copied as text, so an empty column
            // gives an empty string.
            Des = _info[index++];
            showTime = _info[index++];
            showDays = int.Parse(_info[index++]);
            eventTime = _info[index++];
            serverStartDate = _info[index++];
    }
        

}

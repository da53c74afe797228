/// <summary>
/// Sends a typed text message to the server as request 15851 and raises EV_GAMESUGGEST_SEND when
/// the reply code is 0; Init must run first to register that reply handler.
/// </summary>
public class MsgGameSuggest
{
    protected static MsgGameSuggest _instance;
    public static MsgGameSuggest Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new MsgGameSuggest();
            }
            return _instance;
        }
    }
    //============================【初始化】===============================
    public void Init()
    {
        JsClient.instance.AddEventListener("15851", ResSuggest);
    }
    /// <summary>
    /// 推荐有奖、意见反馈
    /// </summary>
    /// <param name="type">请求类型.1-推荐有奖,2-意见反馈</param>
    /// <param name="content"></param>
    public void ReqSuggest(uint type,string content)
    {
        Request15851 request = new Request15851();
        request.content = content;
        request.type = type;
        JsClient.instance.Request("15851", request);
    }
    public void ResSuggest(ServerMessage serMessage)
    {
        // A non-zero code raises nothing, so a failed send is silent to listeners.
        if(serMessage.code==0)
        {
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_GAMESUGGEST_SEND"));
        }
    }
}

/// <summary>
/// Binds a two-choice dialog's widgets to fields when the panel wakes, and clears them when it is
/// destroyed. OnAwake resolves each child by a slash-separated path under mTransform, so the view
/// hierarchy must contain every listed node with the expected component. OnDestroy drops the
/// references after the base class has run its own teardown.
/// </summary>
public class CommonSelectTypeUIPanel : UI.PanelBase
{
    [UnityEngine.HideInInspector]
    public UILabel TypeInfo_txt;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject CloseBtn_go;
    [UnityEngine.HideInInspector]
    public UISprite LeftBtn_sp;
    [UnityEngine.HideInInspector]
    public UILabel LeftBtn_txt;
    [UnityEngine.HideInInspector]
    public UILabel LeftBtnInfo_txt;
    [UnityEngine.HideInInspector]
    public UILabel LeftBtnInfo02_txt;
    [UnityEngine.HideInInspector]
    public UISprite RightBtn_sp;
    [UnityEngine.HideInInspector]
    public UILabel RightBtn_txt;
    [UnityEngine.HideInInspector]
    public UILabel RightBtnInfo_txt;
    [UnityEngine.HideInInspector]
    public UILabel RightBtnInfo02_txt;

    public override void OnAwake(UnityEngine.GameObject viewGO)
    {
        // The base call comes first, and every lookup below reads mTransform only after it
        // returns.
        base.OnAwake(viewGO);
        TypeInfo_txt = mTransform.Find("TypeInfo_txt").GetComponent<UILabel>();
        CloseBtn_go = mTransform.Find("CloseBtn_go").gameObject;
        // Transform.Find is case-sensitive, so the left group is reached through LeftBtnGO while
        // the right group below uses RightBtnGo. A missing node makes the chained call throw,
        // which leaves the remaining fields unassigned.
        LeftBtn_sp = mTransform.Find("LeftBtnGO/LeftBtn_sp").GetComponent<UISprite>();
        LeftBtn_txt = mTransform.Find("LeftBtnGO/LeftBtn_sp/LeftBtn_txt").GetComponent<UILabel>();
        LeftBtnInfo_txt = mTransform.Find("LeftBtnGO/LeftBtnInfo_txt").GetComponent<UILabel>();
        LeftBtnInfo02_txt = mTransform.Find("LeftBtnGO/LeftBtnInfo02_txt").GetComponent<UILabel>();
        RightBtn_sp = mTransform.Find("RightBtnGo/RightBtn_sp").GetComponent<UISprite>();
        RightBtn_txt = mTransform.Find("RightBtnGo/RightBtn_sp/RightBtn_txt").GetComponent<UILabel>();
        RightBtnInfo_txt = mTransform.Find("RightBtnGo/RightBtnInfo_txt").GetComponent<UILabel>();
        RightBtnInfo02_txt = mTransform.Find("RightBtnGo/RightBtnInfo02_txt").GetComponent<UILabel>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        TypeInfo_txt = null;
        CloseBtn_go = null;
        LeftBtn_sp = null;
        LeftBtn_txt = null;
        LeftBtnInfo_txt = null;
        LeftBtnInfo02_txt = null;
        RightBtn_sp = null;
        RightBtn_txt = null;
        RightBtnInfo_txt = null;
        RightBtnInfo02_txt = null;
    }
}

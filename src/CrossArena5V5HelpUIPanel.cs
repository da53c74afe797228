/// <summary>
/// Looks up a title label, a close object, a UIPanel and two objects inside it when the panel
/// wakes, and drops all five references on destroy.
/// </summary>
public class CrossArena5V5HelpUIPanel : UI.PanelBase
{
    [UnityEngine.HideInInspector]
    public UILabel Label_tile_txt;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Button_close_go;
    [UnityEngine.HideInInspector]
    public UIPanel Info_pn;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject DayReward_go;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject WeenReward_go;

    public override void OnAwake(UnityEngine.GameObject viewGO)
    {
        base.OnAwake(viewGO);
        Label_tile_txt = mTransform.Find("Label_tile_txt").GetComponent<UILabel>();
        Button_close_go = mTransform.Find("Button_close_go").gameObject;
        Info_pn = mTransform.Find("Info_pn").GetComponent<UIPanel>();
        // Both objects live three levels under Info_pn, through InfoObj and then DayGo or WeekGo.
        // The field for the WeekGo child is named WeenReward_go and must be referenced by that
        // name.
        DayReward_go = mTransform.Find("Info_pn/InfoObj/DayGo/DayReward_go").gameObject;
        WeenReward_go = mTransform.Find("Info_pn/InfoObj/WeekGo/WeenReward_go").gameObject;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        Label_tile_txt = null;
        Button_close_go = null;
        Info_pn = null;
        DayReward_go = null;
        WeenReward_go = null;
    }
}

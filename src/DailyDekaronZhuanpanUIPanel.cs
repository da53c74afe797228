/*
 * Finds two ring sprites under Obj_zhuanpan, a count label, a start button and a time label in
 * OnAwake, and drops those five references in OnDestroy.
 */
using UnityEngine;
using UI;

public class DailyDekaronZhuanpanUIPanel : PanelBase
{

    [HideInInspector]
    public UISprite Sprite_neiquan_sp;
    [HideInInspector]
    public UISprite Sprite_waiquan_sp;
    [HideInInspector]
    public UILabel Label_count_txt;
    [HideInInspector]
    public GameObject Button_start_go;
    [HideInInspector]
    public UILabel Label_time_txt;
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        Sprite_neiquan_sp = mTransform.Find("Obj_zhuanpan/Sprite_neiquan_sp").GetComponent<UISprite>();
        Sprite_waiquan_sp = mTransform.Find("Obj_zhuanpan/Sprite_waiquan_sp").GetComponent<UISprite>();
        // Label_count_tile is only a path step here. The label beneath it is what gets cached.
        Label_count_txt = mTransform.Find("Label_count_tile/Label_count_txt").GetComponent<UILabel>();
        Button_start_go = mTransform.Find("Button_start_go").gameObject;
        Label_time_txt = mTransform.Find("Label_time_txt").GetComponent<UILabel>();
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        Sprite_neiquan_sp = null;
        Sprite_waiquan_sp = null;
        Label_count_txt = null;
        Button_start_go = null;
        Label_time_txt = null;
    }
}

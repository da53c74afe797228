/*
 * Binds eight children to public fields: three buttons under a Grid node, each with its own label
 * child, a separate button object, and a label under Sprite_surpCount. OnAwake resolves them by
 * path after base.OnAwake; OnDestroy nulls them after base.OnDestroy.
 */
using UI;
using UnityEngine;

public class TaixuhuanjingUIPanel : PanelBase
{
    [HideInInspector]
    public UnityEngine.GameObject Button_chuji_go;
    [HideInInspector]
    public UILabel Label_chuji_openLv_txt;
    [HideInInspector]
    public UnityEngine.GameObject Button_zhongji_go;
    [HideInInspector]
    public UILabel Label_zhongji_openLv_txt;
    [HideInInspector]
    public UnityEngine.GameObject Button_gaoji_go;
    [HideInInspector]
    public UILabel Label_gaoji_openLv_txt;
    [HideInInspector]
    public UnityEngine.GameObject Button_rule_go;
    [HideInInspector]
    public UILabel Label_surpCount_txt;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        // The three button paths begin at Grid, which is not cached itself; each label is found
        // beneath its own button.
        Button_chuji_go = mTransform.Find("Grid/Button_chuji_go").gameObject;
        Label_chuji_openLv_txt = mTransform.Find("Grid/Button_chuji_go/Label_chuji_openLv_txt").GetComponent<UILabel>();
        Button_zhongji_go = mTransform.Find("Grid/Button_zhongji_go").gameObject;
        Label_zhongji_openLv_txt = mTransform.Find("Grid/Button_zhongji_go/Label_zhongji_openLv_txt").GetComponent<UILabel>();
        Button_gaoji_go = mTransform.Find("Grid/Button_gaoji_go").gameObject;
        Label_gaoji_openLv_txt = mTransform.Find("Grid/Button_gaoji_go/Label_gaoji_openLv_txt").GetComponent<UILabel>();
        Button_rule_go = mTransform.Find("Button_rule_go").gameObject;
        // Sprite_surpCount is only an intermediate path node; just its label is kept.
        Label_surpCount_txt = mTransform.Find("Sprite_surpCount/Label_surpCount_txt").GetComponent<UILabel>();
    }
    
    public override void OnDestroy()
    {
        // Drops all eight references once the base teardown has run.
        base.OnDestroy();
        Button_chuji_go = null;
        Label_chuji_openLv_txt = null;
        Button_zhongji_go = null;
        Label_zhongji_openLv_txt = null;
        Button_gaoji_go = null;
        Label_gaoji_openLv_txt = null;
        Button_rule_go = null;
        Label_surpCount_txt = null;
    }
}

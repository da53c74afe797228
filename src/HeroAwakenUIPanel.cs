/*
 * Binds two groups of widgets to fields. Labels and attribute objects come from under UpLabelGo,
 * while icon objects, their texts, a currency object and an effect come from under DownGo. OnAwake
 * resolves each field by path below the inherited mTransform after the base call. OnDestroy nulls
 * all twenty fields after its base call. Nothing else is stored, so the paths are the only link to
 * the view hierarchy.
 */
using UnityEngine;

public class HeroAwakenUIPanel : UI.PanelBase
{
    [HideInInspector]
    public UILabel beforeStart_txt;

    [HideInInspector]
    public UILabel afterStart_txt;

    [HideInInspector]
    public UILabel beforeAtt_txt;

    [HideInInspector]
    public UILabel afterAtt_txt;

    [HideInInspector]
    public UILabel AwakenLv_txt;

    /// <summary>
    /// The attribute key and value holders are kept as bare GameObjects, so callers fetch any
    /// components on them themselves.
    /// </summary>
    [HideInInspector]
    public GameObject AttKeyGo_go;

    [HideInInspector]
    public GameObject AttValueGo_go;

    /// <summary>
    /// Each PropIcon object has its add object as a child, so deactivating an icon also deactivates
    /// its add object.
    /// </summary>
    [HideInInspector]
    public GameObject PropIcon01_go;

    [HideInInspector]
    public GameObject PropIconAdd_go;

    [HideInInspector]
    public UISprite PropIconBar_sp;

    [HideInInspector]
    public UILabel PropIcon01_txt;

    [HideInInspector]
    public GameObject PropIcon02_go;

    [HideInInspector]
    public GameObject PropIconAdd02_go;

    [HideInInspector]
    public UILabel PropIcon02_txt;

    [HideInInspector]
    public GameObject PropIcon03_go;

    [HideInInspector]
    public GameObject PropIconAdd03_go;

    [HideInInspector]
    public UILabel PropIcon03_txt;

    [HideInInspector]
    public GameObject CurrencyChip_go;

    [HideInInspector]
    public GameObject Awaken_go;

    [HideInInspector]
    public GameObject HeroAwakenEffect_go;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        beforeStart_txt = mTransform.Find("UpLabelGo/beforeStart_txt").GetComponent<UILabel>();
        afterStart_txt = mTransform.Find("UpLabelGo/afterStart_txt").GetComponent<UILabel>();
        beforeAtt_txt = mTransform.Find("UpLabelGo/beforeAtt_txt").GetComponent<UILabel>();
        afterAtt_txt = mTransform.Find("UpLabelGo/afterAtt_txt").GetComponent<UILabel>();
        AwakenLv_txt = mTransform.Find("UpLabelGo/AwakenLv_txt").GetComponent<UILabel>();
        AttKeyGo_go = mTransform.Find("UpLabelGo/AttKeyGo_go").gameObject;
        AttValueGo_go = mTransform.Find("UpLabelGo/AttValueGo_go").gameObject;
        PropIcon01_go = mTransform.Find("DownGo/PropIcon01_go").gameObject;
        PropIconAdd_go = mTransform.Find("DownGo/PropIcon01_go/PropIconAdd_go").gameObject;
        PropIconBar_sp = mTransform.Find("DownGo/PropIconBar/PropIconBar_sp").GetComponent<UISprite>();
        // PropIcon01_txt lives under PropIconBar next to PropIconBar_sp, while the second and
        // third texts sit directly under DownGo. The three paths are not parallel, and each must
        // match the hierarchy on its own.
        PropIcon01_txt = mTransform.Find("DownGo/PropIconBar/PropIcon01_txt").GetComponent<UILabel>();
        PropIcon02_go = mTransform.Find("DownGo/PropIcon02_go").gameObject;
        PropIconAdd02_go = mTransform.Find("DownGo/PropIcon02_go/PropIconAdd02_go").gameObject;
        PropIcon02_txt = mTransform.Find("DownGo/PropIcon02_txt").GetComponent<UILabel>();
        PropIcon03_go = mTransform.Find("DownGo/PropIcon03_go").gameObject;
        PropIconAdd03_go = mTransform.Find("DownGo/PropIcon03_go/PropIconAdd03_go").gameObject;
        PropIcon03_txt = mTransform.Find("DownGo/PropIcon03_txt").GetComponent<UILabel>();
        CurrencyChip_go = mTransform.Find("DownGo/CurrencyChip_go").gameObject;
        Awaken_go = mTransform.Find("DownGo/Awaken_go").gameObject;
        // The effect object is a child of Awaken_go, so it moves with that object and is
        // deactivated along with it.
        HeroAwakenEffect_go = mTransform.Find("DownGo/Awaken_go/HeroAwakenEffect_go").gameObject;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        beforeStart_txt = null;
        afterStart_txt = null;
        beforeAtt_txt = null;
        afterAtt_txt = null;
        AwakenLv_txt = null;
        AttKeyGo_go = null;
        AttValueGo_go = null;
        PropIcon01_go = null;
        PropIconAdd_go = null;
        PropIconBar_sp = null;
        PropIcon01_txt = null;
        PropIcon02_go = null;
        PropIconAdd02_go = null;
        PropIcon02_txt = null;
        PropIcon03_go = null;
        PropIconAdd03_go = null;
        PropIcon03_txt = null;
        CurrencyChip_go = null;
        Awaken_go = null;
        HeroAwakenEffect_go = null;
    }

}

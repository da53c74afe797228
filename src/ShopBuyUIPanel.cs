/// <summary>
/// Binds the controls of a view with three areas. Under "BG" are labels, two buttons, an icon
/// widget and a money group of two sprites and two labels; "most_go" holds six buttons and a center
/// label; "bg" holds a close button and a title. OnAwake resolves every reference from mTransform
/// after base.OnAwake. OnDestroy clears the same 23 fields after base.OnDestroy. The buttons are
/// kept as GameObjects, not components, so any click handling is attached elsewhere.
/// </summary>
public class ShopBuyUIPanel: UI.PanelBase
{
    [UnityEngine.HideInInspector]
    public UILabel name_txt;
    [UnityEngine.HideInInspector]
    public UILabel had_txt;
    [UnityEngine.HideInInspector]
    public UILabel tips_txt;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Button_Buy_go;
    [UnityEngine.HideInInspector]
    public UILabel rightBtn_txt;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Button_Cancel_go;
    /// <summary>
    /// This field is typed as the base widget class. GetComponent&lt;UIWidget&gt; also matches NGUI
    /// widgets derived from it, such as UISprite or UILabel, so the icon child may carry any of
    /// them.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UIWidget Icon_inicon;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject money_go;
    [UnityEngine.HideInInspector]
    public UISprite moneyType1_sp;
    [UnityEngine.HideInInspector]
    public UISprite moneyType2_sp;
    [UnityEngine.HideInInspector]
    public UILabel Type1_txt;
    [UnityEngine.HideInInspector]
    public UILabel Type2_txt;
    /// <summary>
    /// one_go and most_go are looked up at the root, outside "BG". The six buttons and
    /// Label_center_txt are children of most_go, so their paths begin with "most_go/".
    /// </summary>
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject one_go;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject most_go;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Button_Addone_go;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Button_Addten_go;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Button_AddHundred_go;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Button_Cutten_go;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Button_Cutone_go;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Button_CutHundred_go;
    [UnityEngine.HideInInspector]
    public UILabel Label_center_txt;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Button_close_go;
    [UnityEngine.HideInInspector]
    public UILabel Title_txt;
    /// <summary>
    /// Lookups run top to bottom. A path that does not match the prefab makes Find return null, and
    /// the chained call throws, so every field after it stays unassigned.
    /// </summary>
    public override void OnAwake(UnityEngine.GameObject viewGO)
    {
        base.OnAwake(viewGO);
        // Twelve lookups start with "BG/", while the last two start with lowercase "bg/". Each
        // prefix must match the name of its child under mTransform exactly as written.
        this.name_txt = this.mTransform.Find("BG/name_txt").GetComponent<UILabel>();
        this.had_txt = this.mTransform.Find("BG/had_txt").GetComponent<UILabel>();
        this.tips_txt = this.mTransform.Find("BG/tips_txt").GetComponent<UILabel>();
        this.Button_Buy_go = this.mTransform.Find("BG/Button_Buy_go").gameObject;
        this.rightBtn_txt = this.mTransform.Find("BG/Button_Buy_go/rightBtn_txt").GetComponent<UILabel>();
        this.Button_Cancel_go = this.mTransform.Find("BG/Button_Cancel_go").gameObject;
        this.Icon_inicon = this.mTransform.Find("BG/Icon_inicon").GetComponent<UIWidget>();
        // money_go is kept as a GameObject. Its two sprites and two labels are found beneath it,
        // so they move with it in the prefab.
        this.money_go = this.mTransform.Find("BG/money_go").gameObject;
        this.moneyType1_sp = this.mTransform.Find("BG/money_go/moneyType1_sp").GetComponent<UISprite>();
        this.moneyType2_sp = this.mTransform.Find("BG/money_go/moneyType2_sp").GetComponent<UISprite>();
        this.Type1_txt = this.mTransform.Find("BG/money_go/Type1_txt").GetComponent<UILabel>();
        this.Type2_txt = this.mTransform.Find("BG/money_go/Type2_txt").GetComponent<UILabel>();
        this.one_go = this.mTransform.Find("one_go").gameObject;
        this.most_go = this.mTransform.Find("most_go").gameObject;
        this.Button_Addone_go = this.mTransform.Find("most_go/Button_Addone_go").gameObject;
        this.Button_Addten_go = this.mTransform.Find("most_go/Button_Addten_go").gameObject;
        this.Button_AddHundred_go = this.mTransform.Find("most_go/Button_AddHundred_go").gameObject;
        this.Button_Cutten_go = this.mTransform.Find("most_go/Button_Cutten_go").gameObject;
        this.Button_Cutone_go = this.mTransform.Find("most_go/Button_Cutone_go").gameObject;
        this.Button_CutHundred_go = this.mTransform.Find("most_go/Button_CutHundred_go").gameObject;
        this.Label_center_txt = this.mTransform.Find("most_go/Label_center_txt").GetComponent<UILabel>();
        // The close button and the title label use the "bg/" prefix rather than "BG/".
        this.Button_close_go = this.mTransform.Find("bg/Button_close_go").gameObject;
        this.Title_txt = this.mTransform.Find("bg/Title_txt").GetComponent<UILabel>();
    }

    /// <summary>
    /// The base cleanup runs first, and then all 23 fields set in OnAwake are cleared. A field
    /// added to OnAwake should also be nulled here.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        this.name_txt = null;
        this.had_txt = null;
        this.tips_txt = null;
        this.Button_Buy_go = null;
        this.rightBtn_txt = null;
        this.Button_Cancel_go = null;
        this.Icon_inicon = null;
        this.money_go = null;
        this.moneyType1_sp = null;
        this.moneyType2_sp = null;
        this.Type1_txt = null;
        this.Type2_txt = null;
        this.one_go = null;
        this.most_go = null;
        this.Button_Addone_go = null;
        this.Button_Addten_go = null;
        this.Button_AddHundred_go = null;
        this.Button_Cutten_go = null;
        this.Button_Cutone_go = null;
        this.Button_CutHundred_go = null;
        this.Label_center_txt = null;
        this.Button_close_go = null;
        this.Title_txt = null;
    }
}

/*
 * Binds a view's widgets by path under mTransform once base.OnAwake has run. The widgets are a
 * content label and a close sprite. A Btn_go group holds three buttons, each with its own label. A
 * background sprite has two child sprites. Two tip rows each pair a label with a check sprite.
 * OnDestroy runs the base teardown and then sets every field to null, so nothing should read them
 * afterwards.
 */
using UnityEngine;
using UI;

public class DialogUIPanel : PanelBase
{

    [HideInInspector]
    public UILabel content_txt;
    [HideInInspector]
    public UISprite CloseBtn_sp;
    [HideInInspector]
    public GameObject Btn_go;
    [HideInInspector]
    public UISprite OKBtn_sp;
    [HideInInspector]
    public UILabel OKLabel_txt;
    [HideInInspector]
    public UISprite ReSetBtn_sp;
    [HideInInspector]
    public UILabel Reset_Label_txt;
    [HideInInspector]
    public UISprite CancelBtn_sp;
    [HideInInspector]
    public UILabel CancelLabel_txt;
    [HideInInspector]
    public UISprite SpriteBG_sp;
    [HideInInspector]
    public UISprite Sprite_ditu_sp;
    [HideInInspector]
    public UISprite Sprite_ditu01_sp;
    [HideInInspector]
    public GameObject HaveTips_go;
    [HideInInspector]
    public UILabel HaveTips_txt;
    [HideInInspector]
    public UISprite TipsCheck_sp;
    [HideInInspector]
    public GameObject CurLoginTips_go;
    [HideInInspector]
    public UILabel CurLoginTips_txt;
    [HideInInspector]
    public UISprite CurLoginTipsCheck_sp;
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        content_txt = mTransform.Find("content_txt").GetComponent<UILabel>();
        CloseBtn_sp = mTransform.Find("CloseBtn_sp").GetComponent<UISprite>();
        // Btn_go groups the OK, reset and cancel buttons, so deactivating it hides all three
        // together.
        Btn_go = mTransform.Find("Btn_go").gameObject;
        OKBtn_sp = mTransform.Find("Btn_go/OKBtn_sp").GetComponent<UISprite>();
        // Each button label sits one level below its button sprite. For example,
        // Btn_go/OKBtn_sp/OKLabel_txt is three steps down from mTransform.
        OKLabel_txt = mTransform.Find("Btn_go/OKBtn_sp/OKLabel_txt").GetComponent<UILabel>();
        ReSetBtn_sp = mTransform.Find("Btn_go/ReSetBtn_sp").GetComponent<UISprite>();
        Reset_Label_txt = mTransform.Find("Btn_go/ReSetBtn_sp/Reset_Label_txt").GetComponent<UILabel>();
        CancelBtn_sp = mTransform.Find("Btn_go/CancelBtn_sp").GetComponent<UISprite>();
        CancelLabel_txt = mTransform.Find("Btn_go/CancelBtn_sp/CancelLabel_txt").GetComponent<UILabel>();
        SpriteBG_sp = mTransform.Find("SpriteBG_sp").GetComponent<UISprite>();
        // Both child sprites are found through SpriteBG_sp, so they follow its active state and
        // position in the hierarchy.
        Sprite_ditu_sp = mTransform.Find("SpriteBG_sp/Sprite_ditu_sp").GetComponent<UISprite>();
        Sprite_ditu01_sp = mTransform.Find("SpriteBG_sp/Sprite_ditu01_sp").GetComponent<UISprite>();
        // The two tip rows share one layout, a label plus a check sprite. Their paths differ only
        // in the HaveTips_go or CurLoginTips_go root.
        HaveTips_go = mTransform.Find("HaveTips_go").gameObject;
        HaveTips_txt = mTransform.Find("HaveTips_go/HaveTips_txt").GetComponent<UILabel>();
        TipsCheck_sp = mTransform.Find("HaveTips_go/TipsCheck_sp").GetComponent<UISprite>();
        CurLoginTips_go = mTransform.Find("CurLoginTips_go").gameObject;
        CurLoginTips_txt = mTransform.Find("CurLoginTips_go/CurLoginTips_txt").GetComponent<UILabel>();
        CurLoginTipsCheck_sp = mTransform.Find("CurLoginTips_go/CurLoginTipsCheck_sp").GetComponent<UISprite>();
    }
    public override void OnDestroy()
    {
        // Base teardown runs before the fields are cleared. After this, all eighteen fields are
        // null.
        base.OnDestroy();
        content_txt = null;
        CloseBtn_sp = null;
        Btn_go = null;
        OKBtn_sp = null;
        OKLabel_txt = null;
        ReSetBtn_sp = null;
        Reset_Label_txt = null;
        CancelBtn_sp = null;
        CancelLabel_txt = null;
        SpriteBG_sp = null;
        Sprite_ditu_sp = null;
        Sprite_ditu01_sp = null;
        HaveTips_go = null;
        HaveTips_txt = null;
        TipsCheck_sp = null;
        CurLoginTips_go = null;
        CurLoginTips_txt = null;
        CurLoginTipsCheck_sp = null;
    }
}

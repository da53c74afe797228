/*
 * Binds a view's child objects to public fields so other code can reach them by field rather than
 * by path. OnAwake runs the base setup, then resolves each field from a slash-separated path under
 * mTransform. Each field takes either the GameObject or a UISprite, UILabel or UIFBXDisplaySprite
 * component. OnDestroy runs the base teardown and sets every field back to null, so the fields are
 * only usable between those two calls.
 */
using UnityEngine;
using UI;

public class KruunuWinUIPanel : PanelBase
{
    /// <summary>
    /// HideInInspector keeps these public fields out of the Inspector, so they are not assigned
    /// there and OnAwake is their only source of values.
    /// </summary>
    [HideInInspector]
    public GameObject Textureditu_go;
    [HideInInspector]
    public GameObject Obj_GradeStar_go;
    [HideInInspector]
    public GameObject pingfenuieff1_go;
    [HideInInspector]
    public GameObject pingfenuieff2_go;
    [HideInInspector]
    public GameObject pingfenuieff3_go;
    [HideInInspector]
    public UISprite NoStar1_sp;
    [HideInInspector]
    public UISprite NoStar2_sp;
    [HideInInspector]
    public UISprite NoStar3_sp;
    [HideInInspector]
    public GameObject Effect_go;
    [HideInInspector]
    public UISprite Exploit_icon_sp;
    [HideInInspector]
    public UILabel exploit_icon_txt;
    [HideInInspector]
    public UISprite exploit_quatily_sp;
    [HideInInspector]
    public UISprite Exploit_sp;
    [HideInInspector]
    public UILabel exploit_txt;
    [HideInInspector]
    public UISprite BaoJi_sp;
    [HideInInspector]
    public UISprite Gold_icon_sp;
    [HideInInspector]
    public UILabel gold_icon_txt;
    [HideInInspector]
    public UISprite gold_quatily_sp;
    [HideInInspector]
    public UISprite Gold_sp;
    [HideInInspector]
    public UILabel gold_txt;
    [HideInInspector]
    public UISprite BackBtn_sp;
    [HideInInspector]
    public GameObject Button_hurt_go;
    [HideInInspector]
    public UIFBXDisplaySprite Texture_hero_fbx;
    /// <summary>
    /// Each lookup follows the hierarchy one name per slash segment, so
    /// Obj_GradeStar_go/Exploit/Exploit_sp needs Obj_GradeStar_go directly under mTransform,
    /// Exploit under it, and so on; renaming or moving any node in the view breaks the matching
    /// path here.
    /// </summary>
    public override void OnAwake(GameObject viewGO)
    {
        // All lookups below read mTransform, so they come after the base call.
        base.OnAwake(viewGO);
        // Transform.Find returns null for a missing path, and reading .gameObject on null throws,
        // so a missing node stops OnAwake at that line with the remaining fields unset.
        Textureditu_go = mTransform.Find("Textureditu_go").gameObject;
        Obj_GradeStar_go = mTransform.Find("Obj_GradeStar_go").gameObject;
        pingfenuieff1_go = mTransform.Find("Obj_GradeStar_go/pingfenuieff1_go").gameObject;
        pingfenuieff2_go = mTransform.Find("Obj_GradeStar_go/pingfenuieff2_go").gameObject;
        pingfenuieff3_go = mTransform.Find("Obj_GradeStar_go/pingfenuieff3_go").gameObject;
        // GetComponent returns null instead of throwing when the node exists but lacks the
        // component, so a wrong component type leaves this field null without an error here.
        NoStar1_sp = mTransform.Find("Obj_GradeStar_go/NoStar1_sp").GetComponent<UISprite>();
        NoStar2_sp = mTransform.Find("Obj_GradeStar_go/NoStar2_sp").GetComponent<UISprite>();
        NoStar3_sp = mTransform.Find("Obj_GradeStar_go/NoStar3_sp").GetComponent<UISprite>();
        Effect_go = mTransform.Find("Obj_GradeStar_go/Effect_go").gameObject;
        // Exploit is only walked through as a path segment and is not stored in any field; the
        // Gold group below is handled the same way.
        Exploit_icon_sp = mTransform.Find("Obj_GradeStar_go/Exploit/Exploit_icon_sp").GetComponent<UISprite>();
        exploit_icon_txt = mTransform.Find("Obj_GradeStar_go/Exploit/Exploit_icon_sp/exploit_icon_txt").GetComponent<UILabel>();
        exploit_quatily_sp = mTransform.Find("Obj_GradeStar_go/Exploit/Exploit_icon_sp/exploit_quatily_sp").GetComponent<UISprite>();
        Exploit_sp = mTransform.Find("Obj_GradeStar_go/Exploit/Exploit_sp").GetComponent<UISprite>();
        exploit_txt = mTransform.Find("Obj_GradeStar_go/Exploit/Exploit_sp/exploit_txt").GetComponent<UILabel>();
        BaoJi_sp = mTransform.Find("Obj_GradeStar_go/Exploit/BaoJi_sp").GetComponent<UISprite>();
        Gold_icon_sp = mTransform.Find("Obj_GradeStar_go/Gold/Gold_icon_sp").GetComponent<UISprite>();
        gold_icon_txt = mTransform.Find("Obj_GradeStar_go/Gold/Gold_icon_sp/gold_icon_txt").GetComponent<UILabel>();
        gold_quatily_sp = mTransform.Find("Obj_GradeStar_go/Gold/Gold_icon_sp/gold_quatily_sp").GetComponent<UISprite>();
        Gold_sp = mTransform.Find("Obj_GradeStar_go/Gold/Gold_sp").GetComponent<UISprite>();
        gold_txt = mTransform.Find("Obj_GradeStar_go/Gold/Gold_sp/gold_txt").GetComponent<UILabel>();
        BackBtn_sp = mTransform.Find("BackBtn_sp").GetComponent<UISprite>();
        Button_hurt_go = mTransform.Find("Button_hurt_go").gameObject;
        Texture_hero_fbx = mTransform.Find("Texture_hero_fbx").GetComponent<UIFBXDisplaySprite>();
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        // References are cleared after the base teardown, so later reads of these fields see null
        // rather than destroyed Unity objects.
        Textureditu_go = null;
        Obj_GradeStar_go = null;
        pingfenuieff1_go = null;
        pingfenuieff2_go = null;
        pingfenuieff3_go = null;
        NoStar1_sp = null;
        NoStar2_sp = null;
        NoStar3_sp = null;
        Effect_go = null;
        Exploit_icon_sp = null;
        exploit_icon_txt = null;
        exploit_quatily_sp = null;
        Exploit_sp = null;
        exploit_txt = null;
        BaoJi_sp = null;
        Gold_icon_sp = null;
        gold_icon_txt = null;
        gold_quatily_sp = null;
        Gold_sp = null;
        gold_txt = null;
        BackBtn_sp = null;
        Button_hurt_go = null;
        Texture_hero_fbx = null;
    }
}

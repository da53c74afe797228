/*
 * Wires a view to fields: OnAwake looks up, by fixed paths under mTransform, ShopBtn_sp, Nodes_go,
 * Box_sp, a tiaozhanbg_go branch with two labels, fullmask_go, two effect objects, three level
 * blocks, an xia_go group of buttons and labels, and a baoxiang group of two sprites, a label and
 * an effect. OnDestroy runs the base teardown and then nulls every field in the same order. The
 * three level blocks share one layout, with the level digit embedded in each child name, so each
 * block is bound field by field.
 */
using UnityEngine;

/// <summary>
/// KruunuUIPanel
/// </summary>
public class KruunuUIPanel : UI.PanelBase
{
  public override void OnAwake(GameObject viewGO)
  {
    // Lookups start only after the base call, because each one reads mTransform, which this class
    // never assigns.
    base.OnAwake(viewGO);
    ShopBtn_sp = mTransform.Find("ShopBtn_sp").GetComponent<UISprite>();
    // Nodes_go is cached as a bare GameObject; its children are not bound here, so code that needs
    // them must find them itself.
    Nodes_go = mTransform.Find("Nodes_go").gameObject;
    Box_sp = mTransform.Find("Box_sp").GetComponent<UISprite>();
    // downLable gets no field of its own; only the path strings tie tiaozhanbg_go and its labels
    // to that parent.
    tiaozhanbg_go = mTransform.Find("downLable/tiaozhanbg_go").gameObject;
    // Both labels are children of tiaozhanbg_go, so renaming that object breaks three paths at
    // once, and the lookup of tiaozhanbg_go throws before these run.
    HightStar_txt = mTransform.Find("downLable/tiaozhanbg_go/HightStar_txt").GetComponent<UILabel>();
    PageStar_txt = mTransform.Find("downLable/tiaozhanbg_go/PageStar_txt").GetComponent<UILabel>();
    fullmask_go = mTransform.Find("fullmask_go").gameObject;
    EffectGuang_go = mTransform.Find("EffectGuang_go").gameObject;
    EffectCS_go = mTransform.Find("EffectCS_go").gameObject;
    // Level1_go, Level2_go and Level3_go follow one template: a label, three stars named starN_1
    // to starN_3, and an IconModel object holding dao, Select and yinying children, where N is the
    // level digit in every path segment.
    Level1_go = mTransform.Find("Level1_go").gameObject;
    lable1_txt = mTransform.Find("Level1_go/lable1_txt").GetComponent<UILabel>();
    star1_1_sp = mTransform.Find("Level1_go/star1_1_sp").GetComponent<UISprite>();
    star1_2_sp = mTransform.Find("Level1_go/star1_2_sp").GetComponent<UISprite>();
    star1_3_sp = mTransform.Find("Level1_go/star1_3_sp").GetComponent<UISprite>();
    // Both the IconModel object and its three children are cached, so the whole group and each
    // child can be reached directly.
    IconModel1_go = mTransform.Find("Level1_go/IconModel1_go").gameObject;
    dao1_go = mTransform.Find("Level1_go/IconModel1_go/dao1_go").gameObject;
    Select1_go = mTransform.Find("Level1_go/IconModel1_go/Select1_go").gameObject;
    yinying1_go = mTransform.Find("Level1_go/IconModel1_go/yinying1_go").gameObject;
    // Every segment here must use 2, as in Level2_go/star2_1_sp; copying the Level1 lines and
    // missing one digit would bind a level 2 field to a level 1 object without any error.
    Level2_go = mTransform.Find("Level2_go").gameObject;
    lable2_txt = mTransform.Find("Level2_go/lable2_txt").GetComponent<UILabel>();
    star2_1_sp = mTransform.Find("Level2_go/star2_1_sp").GetComponent<UISprite>();
    star2_2_sp = mTransform.Find("Level2_go/star2_2_sp").GetComponent<UISprite>();
    star2_3_sp = mTransform.Find("Level2_go/star2_3_sp").GetComponent<UISprite>();
    IconModel2_go = mTransform.Find("Level2_go/IconModel2_go").gameObject;
    dao2_go = mTransform.Find("Level2_go/IconModel2_go/dao2_go").gameObject;
    Select2_go = mTransform.Find("Level2_go/IconModel2_go/Select2_go").gameObject;
    yinying2_go = mTransform.Find("Level2_go/IconModel2_go/yinying2_go").gameObject;
    Level3_go = mTransform.Find("Level3_go").gameObject;
    lable3_txt = mTransform.Find("Level3_go/lable3_txt").GetComponent<UILabel>();
    star3_1_sp = mTransform.Find("Level3_go/star3_1_sp").GetComponent<UISprite>();
    star3_2_sp = mTransform.Find("Level3_go/star3_2_sp").GetComponent<UISprite>();
    star3_3_sp = mTransform.Find("Level3_go/star3_3_sp").GetComponent<UISprite>();
    IconModel3_go = mTransform.Find("Level3_go/IconModel3_go").gameObject;
    dao3_go = mTransform.Find("Level3_go/IconModel3_go/dao3_go").gameObject;
    Select3_go = mTransform.Find("Level3_go/IconModel3_go/Select3_go").gameObject;
    yinying3_go = mTransform.Find("Level3_go/IconModel3_go/yinying3_go").gameObject;
    // AttrInfo_txt is nested under CountLable_txt, and ResetBtntxt_txt and globicon_sp under
    // ResetingBtn_sp, so moving a parent in the prefab requires changing the child paths too.
    xia_go = mTransform.Find("xia_go").gameObject;
    moreBtn_sp = mTransform.Find("xia_go/moreBtn_sp").GetComponent<UISprite>();
    CountLable_txt = mTransform.Find("xia_go/CountLable_txt").GetComponent<UILabel>();
    AttrInfo_txt = mTransform.Find("xia_go/CountLable_txt/AttrInfo_txt").GetComponent<UILabel>();
    ResetingBtn_sp = mTransform.Find("xia_go/ResetingBtn_sp").GetComponent<UISprite>();
    ResetBtntxt_txt = mTransform.Find("xia_go/ResetingBtn_sp/ResetBtntxt_txt").GetComponent<UILabel>();
    globicon_sp = mTransform.Find("xia_go/ResetingBtn_sp/globicon_sp").GetComponent<UISprite>();
    AllBtn_sp = mTransform.Find("xia_go/AllBtn_sp").GetComponent<UISprite>();
    // The baoxiang parent, like downLable, has no field; its two sprites, label and effect object
    // are each found by a full path.
    baoxiangOpenBtn_sp = mTransform.Find("baoxiang/baoxiangOpenBtn_sp").GetComponent<UISprite>();
    baoxiangCloseBtn_sp = mTransform.Find("baoxiang/baoxiangCloseBtn_sp").GetComponent<UISprite>();
    baoxiang_txt = mTransform.Find("baoxiang/baoxiang_txt").GetComponent<UILabel>();
    boxEffect_go = mTransform.Find("baoxiang/boxEffect_go").gameObject;
  }

  public override void OnDestroy()
  {
    // Nulling runs after the base teardown, field by field in the OnAwake order, so a field added
    // to OnAwake needs a matching line here to be cleared.
    base.OnDestroy();
    ShopBtn_sp = null;
    Nodes_go = null;
    Box_sp = null;
    tiaozhanbg_go = null;
    HightStar_txt = null;
    PageStar_txt = null;
    fullmask_go = null;
    EffectGuang_go = null;
    EffectCS_go = null;
    Level1_go = null;
    lable1_txt = null;
    star1_1_sp = null;
    star1_2_sp = null;
    star1_3_sp = null;
    IconModel1_go = null;
    dao1_go = null;
    Select1_go = null;
    yinying1_go = null;
    Level2_go = null;
    lable2_txt = null;
    star2_1_sp = null;
    star2_2_sp = null;
    star2_3_sp = null;
    IconModel2_go = null;
    dao2_go = null;
    Select2_go = null;
    yinying2_go = null;
    Level3_go = null;
    lable3_txt = null;
    star3_1_sp = null;
    star3_2_sp = null;
    star3_3_sp = null;
    IconModel3_go = null;
    dao3_go = null;
    Select3_go = null;
    yinying3_go = null;
    xia_go = null;
    moreBtn_sp = null;
    CountLable_txt = null;
    AttrInfo_txt = null;
    ResetingBtn_sp = null;
    ResetBtntxt_txt = null;
    globicon_sp = null;
    AllBtn_sp = null;
    baoxiangOpenBtn_sp = null;
    baoxiangCloseBtn_sp = null;
    baoxiang_txt = null;
    boxEffect_go = null;
  }

  /// <summary>
  /// Every field is public and hidden from the Inspector; it holds a value only from OnAwake to
  /// OnDestroy.
  /// </summary>
  [HideInInspector]
  public UISprite ShopBtn_sp;
  [HideInInspector]
  public GameObject Nodes_go;
  [HideInInspector]
  public UISprite Box_sp;
  [HideInInspector]
  public GameObject tiaozhanbg_go;
  [HideInInspector]
  public UILabel HightStar_txt;
  [HideInInspector]
  public UILabel PageStar_txt;
  [HideInInspector]
  public GameObject fullmask_go;
  [HideInInspector]
  public GameObject EffectGuang_go;
  [HideInInspector]
  public GameObject EffectCS_go;
  /// <summary>
  /// The three level blocks are declared in the same order as their lookups, one block after
  /// another.
  /// </summary>
  [HideInInspector]
  public GameObject Level1_go;
  [HideInInspector]
  public UILabel lable1_txt;
  [HideInInspector]
  public UISprite star1_1_sp;
  [HideInInspector]
  public UISprite star1_2_sp;
  [HideInInspector]
  public UISprite star1_3_sp;
  [HideInInspector]
  public GameObject IconModel1_go;
  [HideInInspector]
  public GameObject dao1_go;
  [HideInInspector]
  public GameObject Select1_go;
  [HideInInspector]
  public GameObject yinying1_go;
  [HideInInspector]
  public GameObject Level2_go;
  [HideInInspector]
  public UILabel lable2_txt;
  [HideInInspector]
  public UISprite star2_1_sp;
  [HideInInspector]
  public UISprite star2_2_sp;
  [HideInInspector]
  public UISprite star2_3_sp;
  [HideInInspector]
  public GameObject IconModel2_go;
  [HideInInspector]
  public GameObject dao2_go;
  [HideInInspector]
  public GameObject Select2_go;
  [HideInInspector]
  public GameObject yinying2_go;
  [HideInInspector]
  public GameObject Level3_go;
  [HideInInspector]
  public UILabel lable3_txt;
  [HideInInspector]
  public UISprite star3_1_sp;
  [HideInInspector]
  public UISprite star3_2_sp;
  [HideInInspector]
  public UISprite star3_3_sp;
  [HideInInspector]
  public GameObject IconModel3_go;
  [HideInInspector]
  public GameObject dao3_go;
  [HideInInspector]
  public GameObject Select3_go;
  [HideInInspector]
  public GameObject yinying3_go;
  [HideInInspector]
  public GameObject xia_go;
  [HideInInspector]
  public UISprite moreBtn_sp;
  [HideInInspector]
  public UILabel CountLable_txt;
  [HideInInspector]
  public UILabel AttrInfo_txt;
  [HideInInspector]
  public UISprite ResetingBtn_sp;
  [HideInInspector]
  public UILabel ResetBtntxt_txt;
  [HideInInspector]
  public UISprite globicon_sp;
  [HideInInspector]
  public UISprite AllBtn_sp;
  [HideInInspector]
  public UISprite baoxiangOpenBtn_sp;
  [HideInInspector]
  public UISprite baoxiangCloseBtn_sp;
  [HideInInspector]
  public UILabel baoxiang_txt;
  [HideInInspector]
  public GameObject boxEffect_go;
}

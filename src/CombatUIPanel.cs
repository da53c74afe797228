/*
 * Binds the combat screen's UI nodes to typed fields, so code that uses the panel reads ready
 * references instead of searching the hierarchy. OnAwake runs the base setup, then finds each node
 * by its path under the panel root and stores either its GameObject or one of its components.
 * OnDestroy runs the base teardown and clears the same 48 fields, so the fields hold valid values
 * only between the two calls. In every lookup the last path segment equals the field name, and the
 * suffix matches what is fetched: _go a GameObject, _sp a UISprite, _txt a UILabel, _grd a UIGrid.
 */
using System.Runtime.CompilerServices;
using UI;
using UnityEngine;

/// <summary>
/// Public fields are hidden from the Inspector and are filled from code in OnAwake, not assigned in
/// the editor; mTransform is not declared here and comes from PanelBase.
/// </summary>
public class CombatUIPanel : PanelBase
{
  //PauseBtn_sp
  [HideInInspector]
  public UISprite PauseBtn_sp;
  //Skills_go
  [HideInInspector]
  public GameObject Skills_go;
  //Biaoche_go
  [HideInInspector]
  public GameObject Biaoche_go;
  //FriendNpc_go
  [HideInInspector]
  public GameObject FriendNpc_go;
  //Gold_sp
  [HideInInspector]
  public UISprite Gold_sp;
  //GoldNum_txt
  [HideInInspector]
  public UILabel GoldNum_txt;
  //GoldNum_double_go
  [HideInInspector]
  public GameObject GoldNum_double_go;
  //Label_time_txt
  [HideInInspector]
  public UILabel Label_time_txt;
  //SkillATK_go
  [HideInInspector]
  public GameObject SkillATK_go;
  //TeamSkill_go
  [HideInInspector]
  public GameObject TeamSkill_go;
  //SkillBG_go
  [HideInInspector]
  public GameObject SkillBG_go;
  //Property_sp
  [HideInInspector]
  public UISprite Property_sp;
  //teamrage_sp
  [HideInInspector]
  public UISprite teamrage_sp;
  //full_sp
  [HideInInspector]
  public UISprite full_sp;
  //Skill1_sp
  [HideInInspector]
  public UISprite Skill1_sp;
  //Skill2_sp
  [HideInInspector]
  public UISprite Skill2_sp;
  //Skill3_sp
  [HideInInspector]
  public UISprite Skill3_sp;
  //Skill4_sp
  [HideInInspector]
  public UISprite Skill4_sp;
  //TeamSkillTips_sp
  [HideInInspector]
  public UISprite TeamSkillTips_sp;
  //TeamSkillTips_txt
  [HideInInspector]
  public UILabel TeamSkillTips_txt;
  //suodingEff_go
  [HideInInspector]
  public GameObject suodingEff_go;
  //TeamEff_go
  [HideInInspector]
  public GameObject TeamEff_go;
  //UIeffBG_go
  [HideInInspector]
  public GameObject UIeffBG_go;
  //endmask_go
  [HideInInspector]
  public GameObject endmask_go;
  //Label_boci_txt
  [HideInInspector]
  public UILabel Label_boci_txt;
  //Sprite_npc_boshu_sp
  [HideInInspector]
  public UISprite Sprite_npc_boshu_sp;
  //Label_npc_boshu_txt
  [HideInInspector]
  public UILabel Label_npc_boshu_txt;
  //gameSpeed_sp
  [HideInInspector]
  public UISprite gameSpeed_sp;
  //gadskills_go
  [HideInInspector]
  public GameObject gadskills_go;
  //gadskill1_sp
  [HideInInspector]
  public UISprite gadskill1_sp;
  //mrt1_sp
  [HideInInspector]
  public UISprite mrt1_sp;
  //gadskill1_txt
  [HideInInspector]
  public UILabel gadskill1_txt;
  //gadskill2_sp
  [HideInInspector]
  public UISprite gadskill2_sp;
  //mrt2_sp
  [HideInInspector]
  public UISprite mrt2_sp;
  //gadskill2_txt
  [HideInInspector]
  public UILabel gadskill2_txt;
  //gadskill3_sp
  [HideInInspector]
  public UISprite gadskill3_sp;
  //mrt3_sp
  [HideInInspector]
  public UISprite mrt3_sp;
  //gadskill3_txt
  [HideInInspector]
  public UILabel gadskill3_txt;
  //DecelerationBtn_sp
  [HideInInspector]
  public UISprite DecelerationBtn_sp;
  //GVEUI_go
  [HideInInspector]
  public GameObject GVEUI_go;
  //GveBackBtn_sp
  [HideInInspector]
  public UISprite GveBackBtn_sp;
  //buffItem_go
  [HideInInspector]
  public GameObject buffItem_go;
  //buffTw_go
  [HideInInspector]
  public GameObject buffTw_go;
  //buffName_txt
  [HideInInspector]
  public UILabel buffName_txt;
  //isdebuff_sp
  [HideInInspector]
  public UISprite isdebuff_sp;
  //buffPre_txt
  [HideInInspector]
  public UILabel buffPre_txt;
  //buffTime_txt
  [HideInInspector]
  public UILabel buffTime_txt;
  //buff_grd
  [HideInInspector]
  public UIGrid buff_grd;

  //Auto generate by tools, don't modify it manually!
  public override void OnAwake(GameObject viewGO)
  {
    // The base call must come before any lookup, because every Find below reads mTransform.
    base.OnAwake(viewGO);
    // Transform.Find takes a slash-separated path relative to mTransform and returns null when
    // nothing matches, and the chained GetComponent or .gameObject then throws. A node that exists
    // but lacks the component instead leaves the field null, and that only fails later, when the
    // field is used.
    PauseBtn_sp = mTransform.Find("PauseBtn_sp").GetComponent<UISprite>();
    Skills_go = mTransform.Find("Skills_go").gameObject;
    // Nested nodes are reached by their full path from the root, not through a parent field;
    // SelectHead itself has no field.
    Biaoche_go = mTransform.Find("SelectHead/Biaoche_go").gameObject;
    FriendNpc_go = mTransform.Find("SelectHead/FriendNpc_go").gameObject;
    Gold_sp = mTransform.Find("Gold_sp").GetComponent<UISprite>();
    GoldNum_txt = mTransform.Find("Gold_sp/GoldNum_txt").GetComponent<UILabel>();
    GoldNum_double_go = mTransform.Find("Gold_sp/GoldNum_double_go").gameObject;
    Label_time_txt = mTransform.Find("Label_time_txt").GetComponent<UILabel>();
    SkillATK_go = mTransform.Find("SkillATK_go").gameObject;
    // The lookups from here through TeamSkillTips_txt, 11 in all, repeat the prefix
    // SkillATK_go/TeamSkill_go. Renaming either node in the prefab means editing all of them, and
    // the first lookup still using the old path throws.
    TeamSkill_go = mTransform.Find("SkillATK_go/TeamSkill_go").gameObject;
    SkillBG_go = mTransform.Find("SkillATK_go/TeamSkill_go/SkillBG_go").gameObject;
    Property_sp = mTransform.Find("SkillATK_go/TeamSkill_go/Property_sp").GetComponent<UISprite>();
    teamrage_sp = mTransform.Find("SkillATK_go/TeamSkill_go/teamrage_sp").GetComponent<UISprite>();
    full_sp = mTransform.Find("SkillATK_go/TeamSkill_go/full_sp").GetComponent<UISprite>();
    // Skill1_sp to Skill4_sp are four separate fields with fixed names, not an array. A fifth slot
    // needs its own field, its own Find here and its own null in OnDestroy.
    Skill1_sp = mTransform.Find("SkillATK_go/TeamSkill_go/Skill1_sp").GetComponent<UISprite>();
    Skill2_sp = mTransform.Find("SkillATK_go/TeamSkill_go/Skill2_sp").GetComponent<UISprite>();
    Skill3_sp = mTransform.Find("SkillATK_go/TeamSkill_go/Skill3_sp").GetComponent<UISprite>();
    Skill4_sp = mTransform.Find("SkillATK_go/TeamSkill_go/Skill4_sp").GetComponent<UISprite>();
    TeamSkillTips_sp = mTransform.Find("SkillATK_go/TeamSkill_go/TeamSkillTips_sp").GetComponent<UISprite>();
    // This is the deepest path in the panel, four levels down. It depends on TeamSkillTips_sp
    // staying the label's parent.
    TeamSkillTips_txt = mTransform.Find("SkillATK_go/TeamSkill_go/TeamSkillTips_sp/TeamSkillTips_txt").GetComponent<UILabel>();
    suodingEff_go = mTransform.Find("suodingEff_go").gameObject;
    TeamEff_go = mTransform.Find("TeamEff_go").gameObject;
    UIeffBG_go = mTransform.Find("TeamEff_go/UIeffBG_go").gameObject;
    endmask_go = mTransform.Find("endmask_go").gameObject;
    Label_boci_txt = mTransform.Find("Label_boci_txt").GetComponent<UILabel>();
    Sprite_npc_boshu_sp = mTransform.Find("Sprite_npc_boshu_sp").GetComponent<UISprite>();
    Label_npc_boshu_txt = mTransform.Find("Sprite_npc_boshu_sp/Label_npc_boshu_txt").GetComponent<UILabel>();
    gameSpeed_sp = mTransform.Find("gameSpeed_sp").GetComponent<UISprite>();
    gadskills_go = mTransform.Find("gadskills_go").gameObject;
    // The three gadskill slots repeat one pattern, written out by hand: gadskills_go/gadskillN_sp
    // holds mrtN_sp and gadskillN_txt, for N = 1, 2, 3.
    gadskill1_sp = mTransform.Find("gadskills_go/gadskill1_sp").GetComponent<UISprite>();
    mrt1_sp = mTransform.Find("gadskills_go/gadskill1_sp/mrt1_sp").GetComponent<UISprite>();
    gadskill1_txt = mTransform.Find("gadskills_go/gadskill1_sp/gadskill1_txt").GetComponent<UILabel>();
    gadskill2_sp = mTransform.Find("gadskills_go/gadskill2_sp").GetComponent<UISprite>();
    mrt2_sp = mTransform.Find("gadskills_go/gadskill2_sp/mrt2_sp").GetComponent<UISprite>();
    gadskill2_txt = mTransform.Find("gadskills_go/gadskill2_sp/gadskill2_txt").GetComponent<UILabel>();
    gadskill3_sp = mTransform.Find("gadskills_go/gadskill3_sp").GetComponent<UISprite>();
    mrt3_sp = mTransform.Find("gadskills_go/gadskill3_sp/mrt3_sp").GetComponent<UISprite>();
    gadskill3_txt = mTransform.Find("gadskills_go/gadskill3_sp/gadskill3_txt").GetComponent<UILabel>();
    DecelerationBtn_sp = mTransform.Find("DecelerationBtn_sp").GetComponent<UISprite>();
    GVEUI_go = mTransform.Find("GVEUI_go").gameObject;
    GveBackBtn_sp = mTransform.Find("GVEUI_go/GveBackBtn_sp").GetComponent<UISprite>();
    // buffItem_go and its buffTw_go subtree, which holds the name, isdebuff sprite and buffPre and
    // buffTime labels, are cached as single objects. buff_grd is a separate sibling under
    // GVEUI_go.
    buffItem_go = mTransform.Find("GVEUI_go/buffItem_go").gameObject;
    buffTw_go = mTransform.Find("GVEUI_go/buffItem_go/buffTw_go").gameObject;
    buffName_txt = mTransform.Find("GVEUI_go/buffItem_go/buffTw_go/buffName_txt").GetComponent<UILabel>();
    isdebuff_sp = mTransform.Find("GVEUI_go/buffItem_go/buffTw_go/isdebuff_sp").GetComponent<UISprite>();
    buffPre_txt = mTransform.Find("GVEUI_go/buffItem_go/buffTw_go/buffPre_txt").GetComponent<UILabel>();
    buffTime_txt = mTransform.Find("GVEUI_go/buffItem_go/buffTw_go/buffTime_txt").GetComponent<UILabel>();
    buff_grd = mTransform.Find("GVEUI_go/buff_grd").GetComponent<UIGrid>();
  }

  //Auto generate by tools, don't modify it manually!
  public override void OnDestroy()
  {
    // The base teardown runs first, then all 48 fields set in OnAwake are nulled in the same
    // order. Any field added to OnAwake needs a matching line here, and any read after this call
    // sees null.
    base.OnDestroy();
    PauseBtn_sp = null;
    Skills_go = null;
    Biaoche_go = null;
    FriendNpc_go = null;
    Gold_sp = null;
    GoldNum_txt = null;
    GoldNum_double_go = null;
    Label_time_txt = null;
    SkillATK_go = null;
    TeamSkill_go = null;
    SkillBG_go = null;
    Property_sp = null;
    teamrage_sp = null;
    full_sp = null;
    Skill1_sp = null;
    Skill2_sp = null;
    Skill3_sp = null;
    Skill4_sp = null;
    TeamSkillTips_sp = null;
    TeamSkillTips_txt = null;
    suodingEff_go = null;
    TeamEff_go = null;
    UIeffBG_go = null;
    endmask_go = null;
    Label_boci_txt = null;
    Sprite_npc_boshu_sp = null;
    Label_npc_boshu_txt = null;
    gameSpeed_sp = null;
    gadskills_go = null;
    gadskill1_sp = null;
    mrt1_sp = null;
    gadskill1_txt = null;
    gadskill2_sp = null;
    mrt2_sp = null;
    gadskill2_txt = null;
    gadskill3_sp = null;
    mrt3_sp = null;
    gadskill3_txt = null;
    DecelerationBtn_sp = null;
    GVEUI_go = null;
    GveBackBtn_sp = null;
    buffItem_go = null;
    buffTw_go = null;
    buffName_txt = null;
    isdebuff_sp = null;
    buffPre_txt = null;
    buffTime_txt = null;
    buff_grd = null;
  }

}

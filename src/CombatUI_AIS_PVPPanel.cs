/*
 * Caches the nodes of a two-side combat screen under typed fields: side A and side B nodes,
 * time_txt and round_txt labels, speed and pause sprites, and RoundWin_go and RoundLose_go
 * objects. OnAwake runs the base setup, then resolves 18 paths under the panel root into
 * GameObjects, UILabels or UISprites. OnDestroy runs the base teardown and nulls the same 18
 * fields, so the fields are usable only between the two calls.
 */
using System.Runtime.CompilerServices;
using UI;
using UnityEngine;

/// <summary>
/// Holds all of CombatUI_PVPPanel's fields, plus one IntoSupers_X_Info_go per side and round_txt,
/// RoundWin_go and RoundLose_go.
/// </summary>
public class CombatUI_AIS_PVPPanel : PanelBase
{
  //time_txt
  [HideInInspector]
  public UILabel time_txt;
  //IntoSupers_A_go
  [HideInInspector]
  public GameObject IntoSupers_A_go;
  //IntoSupers_A_Info_go
  [HideInInspector]
  public GameObject IntoSupers_A_Info_go;
  //PartyA_Zhanli_txt
  [HideInInspector]
  public UILabel PartyA_Zhanli_txt;
  //HelpSupers_A_go
  [HideInInspector]
  public GameObject HelpSupers_A_go;
  //PartyA_Name_txt
  [HideInInspector]
  public UILabel PartyA_Name_txt;
  //IntoSupers_B_go
  [HideInInspector]
  public GameObject IntoSupers_B_go;
  //IntoSupers_B_Info_go
  [HideInInspector]
  public GameObject IntoSupers_B_Info_go;
  //PartyB_Name_txt
  [HideInInspector]
  public UILabel PartyB_Name_txt;
  //HelpSupers_B_go
  [HideInInspector]
  public GameObject HelpSupers_B_go;
  //PartyB_Zhanli_txt
  [HideInInspector]
  public UILabel PartyB_Zhanli_txt;
  //StartFight_go
  [HideInInspector]
  public GameObject StartFight_go;
  //gameSpeed_sp
  [HideInInspector]
  public UISprite gameSpeed_sp;
  //PauseBtn_sp
  [HideInInspector]
  public UISprite PauseBtn_sp;
  //OnOffEffect_sp
  [HideInInspector]
  public UISprite OnOffEffect_sp;
  //round_txt
  [HideInInspector]
  public UILabel round_txt;
  //RoundWin_go
  [HideInInspector]
  public GameObject RoundWin_go;
  //RoundLose_go
  [HideInInspector]
  public GameObject RoundLose_go;

  //Auto generate by tools, don't modify it manually!
  public override void OnAwake(GameObject viewGO)
  {
    base.OnAwake(viewGO);
    time_txt = mTransform.Find("time_txt").GetComponent<UILabel>();
    IntoSupers_A_go = mTransform.Find("IntoSupers_A_go").gameObject;
    // Unlike in CombatUI_PVPPanel, side A's Zhanli, HelpSupers and name nodes live under
    // IntoSupers_A_Info_go, a sibling of IntoSupers_A_go. If the prefab nests them elsewhere,
    // these Finds return null and the chained call throws.
    IntoSupers_A_Info_go = mTransform.Find("IntoSupers_A_Info_go").gameObject;
    PartyA_Zhanli_txt = mTransform.Find("IntoSupers_A_Info_go/PartyA_Zhanli_txt").GetComponent<UILabel>();
    HelpSupers_A_go = mTransform.Find("IntoSupers_A_Info_go/HelpSupers_A_go").gameObject;
    PartyA_Name_txt = mTransform.Find("IntoSupers_A_Info_go/PartyA_Name_txt").GetComponent<UILabel>();
    IntoSupers_B_go = mTransform.Find("IntoSupers_B_go").gameObject;
    IntoSupers_B_Info_go = mTransform.Find("IntoSupers_B_Info_go").gameObject;
    // Side B mirrors side A but lists the name before Zhanli. The order does not matter, since no
    // lookup reads another field.
    PartyB_Name_txt = mTransform.Find("IntoSupers_B_Info_go/PartyB_Name_txt").GetComponent<UILabel>();
    HelpSupers_B_go = mTransform.Find("IntoSupers_B_Info_go/HelpSupers_B_go").gameObject;
    PartyB_Zhanli_txt = mTransform.Find("IntoSupers_B_Info_go/PartyB_Zhanli_txt").GetComponent<UILabel>();
    StartFight_go = mTransform.Find("StartFight_go").gameObject;
    gameSpeed_sp = mTransform.Find("gameSpeed_sp").GetComponent<UISprite>();
    // PauseBtn_sp is nested inside gameSpeed_sp here, while CombatUIPanel and CombatUI_RobPanel
    // find it at the root.
    PauseBtn_sp = mTransform.Find("gameSpeed_sp/PauseBtn_sp").GetComponent<UISprite>();
    OnOffEffect_sp = mTransform.Find("OnOffEffect_sp").GetComponent<UISprite>();
    round_txt = mTransform.Find("round_txt").GetComponent<UILabel>();
    RoundWin_go = mTransform.Find("RoundWin_go").gameObject;
    RoundLose_go = mTransform.Find("RoundLose_go").gameObject;
  }

  //Auto generate by tools, don't modify it manually!
  public override void OnDestroy()
  {
    // The base teardown runs first, then the 18 fields are nulled in OnAwake's order; a field
    // added there needs a line here.
    base.OnDestroy();
    time_txt = null;
    IntoSupers_A_go = null;
    IntoSupers_A_Info_go = null;
    PartyA_Zhanli_txt = null;
    HelpSupers_A_go = null;
    PartyA_Name_txt = null;
    IntoSupers_B_go = null;
    IntoSupers_B_Info_go = null;
    PartyB_Name_txt = null;
    HelpSupers_B_go = null;
    PartyB_Zhanli_txt = null;
    StartFight_go = null;
    gameSpeed_sp = null;
    PauseBtn_sp = null;
    OnOffEffect_sp = null;
    round_txt = null;
    RoundWin_go = null;
    RoundLose_go = null;
  }

}

/*
 * Caches the nodes of a two-side combat screen that also has a Skills_go object. OnAwake runs the
 * base setup, then finds 12 nodes by path under the panel root. OnDestroy runs the base teardown
 * and nulls those 12 fields in the same order.
 */
using System.Runtime.CompilerServices;
using UI;
using UnityEngine;

/// <summary>
/// Shares the side nodes of CombatUI_PVPPanel, but has no HelpSupers_B_go or OnOffEffect_sp and
/// adds Skills_go.
/// </summary>
public class CombatUI_RobPanel : PanelBase
{
  //time_txt
  [HideInInspector]
  public UILabel time_txt;
  //IntoSupers_A_go
  [HideInInspector]
  public GameObject IntoSupers_A_go;
  //PartyA_Zhanli_txt
  [HideInInspector]
  public UILabel PartyA_Zhanli_txt;
  //PartyA_Name_txt
  [HideInInspector]
  public UILabel PartyA_Name_txt;
  //HelpSupers_A_go
  [HideInInspector]
  public GameObject HelpSupers_A_go;
  //IntoSupers_B_go
  [HideInInspector]
  public GameObject IntoSupers_B_go;
  //PartyB_Name_txt
  [HideInInspector]
  public UILabel PartyB_Name_txt;
  //PartyB_Zhanli_txt
  [HideInInspector]
  public UILabel PartyB_Zhanli_txt;
  //StartFight_go
  [HideInInspector]
  public GameObject StartFight_go;
  //Skills_go
  [HideInInspector]
  public GameObject Skills_go;
  //gameSpeed_sp
  [HideInInspector]
  public UISprite gameSpeed_sp;
  //PauseBtn_sp
  [HideInInspector]
  public UISprite PauseBtn_sp;

  //Auto generate by tools, don't modify it manually!
  public override void OnAwake(GameObject viewGO)
  {
    base.OnAwake(viewGO);
    time_txt = mTransform.Find("time_txt").GetComponent<UILabel>();
    IntoSupers_A_go = mTransform.Find("IntoSupers_A_go").gameObject;
    PartyA_Zhanli_txt = mTransform.Find("IntoSupers_A_go/PartyA_Zhanli_txt").GetComponent<UILabel>();
    PartyA_Name_txt = mTransform.Find("IntoSupers_A_go/PartyA_Name_txt").GetComponent<UILabel>();
    // Only side A gets a HelpSupers field in this panel; side B has no counterpart.
    HelpSupers_A_go = mTransform.Find("IntoSupers_A_go/HelpSupers_A_go").gameObject;
    IntoSupers_B_go = mTransform.Find("IntoSupers_B_go").gameObject;
    PartyB_Name_txt = mTransform.Find("IntoSupers_B_go/PartyB_Name_txt").GetComponent<UILabel>();
    PartyB_Zhanli_txt = mTransform.Find("IntoSupers_B_go/PartyB_Zhanli_txt").GetComponent<UILabel>();
    StartFight_go = mTransform.Find("StartFight_go").gameObject;
    Skills_go = mTransform.Find("Skills_go").gameObject;
    gameSpeed_sp = mTransform.Find("gameSpeed_sp").GetComponent<UISprite>();
    // PauseBtn_sp sits at the root here, not under gameSpeed_sp as in the two PVP panels.
    PauseBtn_sp = mTransform.Find("PauseBtn_sp").GetComponent<UISprite>();
  }

  //Auto generate by tools, don't modify it manually!
  public override void OnDestroy()
  {
    // Base teardown first, then each field from OnAwake is set to null.
    base.OnDestroy();
    time_txt = null;
    IntoSupers_A_go = null;
    PartyA_Zhanli_txt = null;
    PartyA_Name_txt = null;
    HelpSupers_A_go = null;
    IntoSupers_B_go = null;
    PartyB_Name_txt = null;
    PartyB_Zhanli_txt = null;
    StartFight_go = null;
    Skills_go = null;
    gameSpeed_sp = null;
    PauseBtn_sp = null;
  }

}

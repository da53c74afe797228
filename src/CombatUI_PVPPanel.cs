/*
 * Caches the nodes of a two-side combat screen under typed fields. OnAwake runs the base setup and
 * finds 13 nodes by path; each side's name label, Zhanli label and HelpSupers object sit under
 * that side's IntoSupers node. OnDestroy runs the base teardown and clears the same 13 fields.
 */
using System.Runtime.CompilerServices;
using UI;
using UnityEngine;

/// <summary>
/// Shares CombatUI_AIS_PVPPanel's layout without the Info containers and round nodes, so its side
/// paths are one level shorter.
/// </summary>
public class CombatUI_PVPPanel : PanelBase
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
  //HelpSupers_A_go
  [HideInInspector]
  public GameObject HelpSupers_A_go;
  //PartyA_Name_txt
  [HideInInspector]
  public UILabel PartyA_Name_txt;
  //IntoSupers_B_go
  [HideInInspector]
  public GameObject IntoSupers_B_go;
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

  //Auto generate by tools, don't modify it manually!
  public override void OnAwake(GameObject viewGO)
  {
    base.OnAwake(viewGO);
    time_txt = mTransform.Find("time_txt").GetComponent<UILabel>();
    // IntoSupers_A_go is both a cached field and the path prefix of the three side-A lookups
    // below. Deactivating it in Unity also deactivates those children.
    IntoSupers_A_go = mTransform.Find("IntoSupers_A_go").gameObject;
    PartyA_Zhanli_txt = mTransform.Find("IntoSupers_A_go/PartyA_Zhanli_txt").GetComponent<UILabel>();
    HelpSupers_A_go = mTransform.Find("IntoSupers_A_go/HelpSupers_A_go").gameObject;
    PartyA_Name_txt = mTransform.Find("IntoSupers_A_go/PartyA_Name_txt").GetComponent<UILabel>();
    IntoSupers_B_go = mTransform.Find("IntoSupers_B_go").gameObject;
    PartyB_Name_txt = mTransform.Find("IntoSupers_B_go/PartyB_Name_txt").GetComponent<UILabel>();
    HelpSupers_B_go = mTransform.Find("IntoSupers_B_go/HelpSupers_B_go").gameObject;
    PartyB_Zhanli_txt = mTransform.Find("IntoSupers_B_go/PartyB_Zhanli_txt").GetComponent<UILabel>();
    StartFight_go = mTransform.Find("StartFight_go").gameObject;
    gameSpeed_sp = mTransform.Find("gameSpeed_sp").GetComponent<UISprite>();
    // PauseBtn_sp is found under gameSpeed_sp, so moving it to the root in the prefab breaks this
    // path.
    PauseBtn_sp = mTransform.Find("gameSpeed_sp/PauseBtn_sp").GetComponent<UISprite>();
    OnOffEffect_sp = mTransform.Find("OnOffEffect_sp").GetComponent<UISprite>();
  }

  //Auto generate by tools, don't modify it manually!
  public override void OnDestroy()
  {
    // The base teardown runs first, then the 13 fields are nulled in OnAwake's order.
    base.OnDestroy();
    time_txt = null;
    IntoSupers_A_go = null;
    PartyA_Zhanli_txt = null;
    HelpSupers_A_go = null;
    PartyA_Name_txt = null;
    IntoSupers_B_go = null;
    PartyB_Name_txt = null;
    HelpSupers_B_go = null;
    PartyB_Zhanli_txt = null;
    StartFight_go = null;
    gameSpeed_sp = null;
    PauseBtn_sp = null;
    OnOffEffect_sp = null;
  }

}

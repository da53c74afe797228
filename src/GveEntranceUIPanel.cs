/*
 * Caches seventeen widgets of a view on wake and nulls them on destroy. CreatTeam_go and
 * FindTeam_go have the same shape, each holding a text background with a caption label plus a box
 * object. The chat, help and tips nodes use the same relative paths as in GveCreatTeamUIPanel.
 */
using UnityEngine;
using UI;

public class GveEntranceUIPanel : PanelBase
{
    [HideInInspector]
    public GameObject Tile_go;
    [HideInInspector]
    public UILabel Tile_txt;
    [HideInInspector]
    public GameObject CreatTeam_go;
    [HideInInspector]
    public GameObject CreatTeamTxtBG_go;
    [HideInInspector]
    public UILabel CreatTeamDes_txt;
    [HideInInspector]
    public GameObject CreatTeamBox_go;
    [HideInInspector]
    public GameObject FindTeam_go;
    [HideInInspector]
    public GameObject FindTeamTxtBG_go;
    [HideInInspector]
    public UILabel FindTeamDes_txt;
    [HideInInspector]
    public GameObject FindTeamBox_go;
    [HideInInspector]
    public GameObject Chat_go;
    [HideInInspector]
    public GameObject ChatPoint_go;
    [HideInInspector]
    public GameObject HelpInfo_go;
    [HideInInspector]
    public GameObject tips_go;
    [HideInInspector]
    public UILabel rewardCount_txt;
    [HideInInspector]
    public UILabel helpCount_txt;
    [HideInInspector]
    public GameObject eff_go;
    public override void OnAwake(GameObject viewGO)
    {
        // The lookups run after base.OnAwake. Find returning null for a missing node makes the
        // chained call throw, so the lookups after it never run.
        base.OnAwake(viewGO);
        Tile_go = mTransform.Find("Tile_go").gameObject;
        Tile_txt = mTransform.Find("Tile_go/Tile_txt").GetComponent<UILabel>();
        CreatTeam_go = mTransform.Find("CreatTeam_go").gameObject;
        // The FindTeam_go lookups below mirror these three with FindTeam in place of CreatTeam.
        // Renaming a node on one side breaks only that side's paths.
        CreatTeamTxtBG_go = mTransform.Find("CreatTeam_go/CreatTeamTxtBG_go").gameObject;
        CreatTeamDes_txt = mTransform.Find("CreatTeam_go/CreatTeamTxtBG_go/CreatTeamDes_txt").GetComponent<UILabel>();
        CreatTeamBox_go = mTransform.Find("CreatTeam_go/CreatTeamBox_go").gameObject;
        FindTeam_go = mTransform.Find("FindTeam_go").gameObject;
        FindTeamTxtBG_go = mTransform.Find("FindTeam_go/FindTeamTxtBG_go").gameObject;
        FindTeamDes_txt = mTransform.Find("FindTeam_go/FindTeamTxtBG_go/FindTeamDes_txt").GetComponent<UILabel>();
        FindTeamBox_go = mTransform.Find("FindTeam_go/FindTeamBox_go").gameObject;
        // Chat_go, ChatPoint_go, HelpInfo_go, tips_go and the two count labels share the paths
        // used in GveCreatTeamUIPanel, so both views need those nodes in the same places.
        Chat_go = mTransform.Find("Chat_go").gameObject;
        ChatPoint_go = mTransform.Find("Chat_go/ChatPoint_go").gameObject;
        HelpInfo_go = mTransform.Find("HelpInfo_go").gameObject;
        tips_go = mTransform.Find("tips_go").gameObject;
        rewardCount_txt = mTransform.Find("tips_go/rewardCount_txt").GetComponent<UILabel>();
        helpCount_txt = mTransform.Find("tips_go/helpCount_txt").GetComponent<UILabel>();
        // eff_go is reached through an eff node that has no field of its own.
        eff_go = mTransform.Find("eff/eff_go").gameObject;
    }
    public override void OnDestroy()
    {
        // All seventeen references are cleared after base.OnDestroy, so a read after destruction
        // yields null rather than a destroyed object.
        base.OnDestroy();
        Tile_go = null;
        Tile_txt = null;
        CreatTeam_go = null;
        CreatTeamTxtBG_go = null;
        CreatTeamDes_txt = null;
        CreatTeamBox_go = null;
        FindTeam_go = null;
        FindTeamTxtBG_go = null;
        FindTeamDes_txt = null;
        FindTeamBox_go = null;
        Chat_go = null;
        ChatPoint_go = null;
        HelpInfo_go = null;
        tips_go = null;
        rewardCount_txt = null;
        helpCount_txt = null;
        eff_go = null;
    }
}

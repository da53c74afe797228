/*
 * Caches the close button, the player list panel and the wrap content inside it on awake, and
 * nulls all three on destroy.
 */
using UnityEngine;

public class CampFightTeamInfoUIPanel : UI.PanelBase
{
    [HideInInspector]
    public GameObject Button_close_go;
    [HideInInspector]
    public UIPanel Panel_playerList_pn;
    [HideInInspector]
    public MUIWrapContent Wrap_players_warp;
    
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        
        Button_close_go = mTransform.Find("Button_close_go").gameObject;
        Panel_playerList_pn = mTransform.Find("Panel_playerList_pn").GetComponent<UIPanel>();
        // The slash path resolves the wrap content as a child of the player list panel; if either
        // name is missing, Find returns null and this line throws.
        Wrap_players_warp = mTransform.Find("Panel_playerList_pn/Wrap_players_warp").GetComponent<MUIWrapContent>();
    }
    
    public override void OnDestroy()
    {
        base.OnDestroy();
        Button_close_go = null;
        Panel_playerList_pn = null;
        Wrap_players_warp = null;
    }
}

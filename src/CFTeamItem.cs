/*
 * Shows one camp-fight team row: a background chosen by the team's country, the city name, the
 * commander name, and the team's power and score. UpdateView must run before a click, because the
 * click handler reads the stored team data. A click, while CanLookTeamInfo is true, registers a
 * handler for the team-player event and requests that team's players. The handler removes itself
 * and opens the team info face with the players. OnDestroy also removes the handler, in case a
 * request is still waiting for its response.
 */
using System.Collections.Generic;
using UnityEngine;
using UI;
using CEvent;

public class CFTeamItem : ItemBase
{
    public const string PAHT = "UI/CampFightUI/Teams/CFTeamItem.prefab";

    private UISprite spriteBG;
    private UILabel labelTeamName;
    private UILabel labelCommanderName;
    private UILabel labelPower;
    private UILabel labelJifen;

    private CampFightTeamData teamData;

    public bool CanLookTeamInfo { get; set; }

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        spriteBG = mTransform.GetComponent<UISprite>();
        labelTeamName = mTransform.Find("Label_teamName").GetComponent<UILabel>();
        labelCommanderName = mTransform.Find("Label_commanderName").GetComponent<UILabel>();
        labelPower = mTransform.Find("Label_power_tile/Label_power").GetComponent<UILabel>();
        labelJifen = mTransform.Find("Label_jifen_tile/Label_jifen").GetComponent<UILabel>();

        // Clicks are allowed by default; a caller can block the info view by setting
        // CanLookTeamInfo to false.
        CanLookTeamInfo = true;
        UIEventListener.Get(mTransform.gameObject).onClick = OnClickLookBtn;
    }
    public void UpdateView(CampFightTeamData data)
    {
        teamData = data;
        spriteBG.spriteName = CampFightData.GetCountryBackgroundName(teamData.teamCountry);
        labelTeamName.text = CampFightData.GetCityName(teamData.byCityId);
        labelCommanderName.text = teamData.commanderName;
        labelPower.text = EString.EFormat("{0}", teamData.teamPower);
        labelJifen.text = EString.EFormat("{0}", teamData.teamScore);
    }

    public override void OnDestroy()
    {
        // Removes a handler that a click may have left registered when no response has arrived
        // yet.
        CEvent.ZEventCenter.RemoveEventListener("EV_CAMPFIGHT_TEAM_PLAYER", ResPlayerList);
        GameObject.Destroy(mTransform.gameObject);
        base.OnDestroy();
        teamData = null;
        spriteBG = null;
        labelTeamName = null;
        labelCommanderName = null;
        labelPower = null;
        labelJifen = null;
    }

    void OnClickLookBtn(GameObject go)
    {
        if (CanLookTeamInfo == false)
            return;

        // The handler is registered just before the request so that the response event reaches
        // this row.
        CEvent.ZEventCenter.AddEventListener("EV_CAMPFIGHT_TEAM_PLAYER", ResPlayerList);
        MsgCampFight.Instance.ReqTeamPlayers((uint)teamData.teamCountry, (uint)teamData.byCityId);
    }

    void ResPlayerList(ZEvent ev)
    {
        // Unregistering on the first response means one click opens the team info face once.
        CEvent.ZEventCenter.RemoveEventListener("EV_CAMPFIGHT_TEAM_PLAYER", ResPlayerList);

        // The event argument is not used; the player list is read from shared camp-fight data,
        // keyed by this team's country and city.
        List<CFPlayerUnit> playerUnitList = ALDAREX.GameDataMgr.campFightData.GetPlayerList(teamData.teamCountry, teamData.byCityId);
        ALDAREX.FaceCenter.OpenCampFightTeamInfoFace(playerUnitList);
    }
}

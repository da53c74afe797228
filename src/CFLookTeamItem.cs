/*
 * Shows one camp-fight team's country, city, commander, power and score, and fetches that team's
 * players when its look button is clicked. A click registers for the team-player event and
 * requests players by the team's country and city. The response handler unregisters, reads the
 * player list from campFightData for the same country and city, and opens the team info face.
 * OnDestroy removes the listener and destroys the item's own GameObject.
 */
using UI;
using UnityEngine;
using System.Collections.Generic;

public class CFLookTeamItem : ItemBase
{
    public const string PAHT = "UI/CampFightUI/Teams/CFLookTeamItem.prefab";

    private UISprite spriteBG;
    private UILabel labelCountry;
    private UILabel labelCity;
    private UILabel labelName;
    private UILabel labelPower;
    private UILabel labelScrol;
    private GameObject objLookBtn;

    private CampFightTeamData teamData;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        spriteBG = mTransform.GetComponent<UISprite>();
        labelCountry = mTransform.Find("Label_country").GetComponent<UILabel>();
        labelCity = mTransform.Find("Label_city").GetComponent<UILabel>();
        labelName = mTransform.Find("Label_name").GetComponent<UILabel>();
        labelPower = mTransform.Find("Label_power_tile/Label_power").GetComponent<UILabel>();
        labelScrol = mTransform.Find("Label_jifen_tile/Label_jifen").GetComponent<UILabel>();
        objLookBtn = mTransform.Find("Button_look").gameObject;
        UIEventListener.Get(objLookBtn).onClick = OnClickLookBtn;
    }

    public void UpdateView(CampFightTeamData data)
    {
        // Kept so that the click and the response both use the team shown.
        teamData = data;
        spriteBG.spriteName = "qizhidiban";
        labelCountry.text = FightForData.GetCountryName(teamData.teamCountry);
        labelCity.text = CampFightData.GetCityName(teamData.byCityId);
        labelName.text = teamData.commanderName;
        labelPower.text = EString.EFormat("{0}", teamData.teamPower);
        labelScrol.text = EString.EFormat("{0}", teamData.teamScore);
    }

    public override void OnDestroy()
    {
        CEvent.ZEventCenter.RemoveEventListener("EV_CAMPFIGHT_TEAM_PLAYER", ResPlayerList);
        Object.Destroy(mTransform.gameObject);
        base.OnDestroy();
        teamData = null;
        spriteBG = null;
        labelCountry = null;
        labelCity = null;
        labelName = null;
        labelPower = null;
        labelScrol = null;
        objLookBtn = null;
    }

    private void OnClickLookBtn(GameObject go)
    {
        CEvent.ZEventCenter.AddEventListener("EV_CAMPFIGHT_TEAM_PLAYER", ResPlayerList);
        // The enum values are cast to int and then to uint for the request.
        MsgCampFight.Instance.ReqTeamPlayers((uint)(int)teamData.teamCountry, (uint)(int)teamData.byCityId);
    }

    private void ResPlayerList(CEvent.ZEvent ev)
    {
        // Removed on the first response, so a later event of this name does not reopen the face
        // until the next click.
        CEvent.ZEventCenter.RemoveEventListener("EV_CAMPFIGHT_TEAM_PLAYER", ResPlayerList);
        List<CFPlayerUnit> playerList = ALDAREX.GameDataMgr.campFightData.GetPlayerList(teamData.teamCountry, teamData.byCityId);
        ALDAREX.FaceCenter.OpenCampFightTeamInfoFace(playerList);
    }
}

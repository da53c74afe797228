/*
 * Shows one selectable player row for team selection: icon, name, power and either office or city,
 * with a background marking selection. ID keeps the shown player's id so that callers can match
 * rows to players.
 */
using UI;
using UnityEngine;

public class CFSeleteTeamPlayerItem : ItemBase
{
    public const string PAHT = "UI/CampFightUI/FightReady/CFSeleteTeamPlayerItem.prefab";

    public uint ID;
    private UISprite spriteBg;
    private InstanceIconItem insIcon;
    private UILabel labelName;
    private UILabel labelPower;
    private UILabel labelOffice;
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        spriteBg = mTransform.GetComponent<UISprite>();
        insIcon = new InstanceIconItem(mTransform.Find("InsPlayerIcon"), IconType.Icon_player);
        labelName = mTransform.Find("Label_name").GetComponent<UILabel>();
        labelPower = mTransform.Find("Label_power_tile/Label_power").GetComponent<UILabel>();
        labelOffice = mTransform.Find("Label_office").GetComponent<UILabel>();
    }

    public void UpdateView(CFPlayerUnit playerData)
    {
        // Defaults to showing the office on an unselected row.
        UpdateView(playerData, true,false);
    }

    public void UpdateView(CFPlayerUnit playerData, bool isShowOffOrCity,bool isSelete)
    {
        ID = playerData.id;
        SetItemSeleteState(isSelete);
        insIcon.SetIconType(() => {
            insIcon.PlayerIcon.Init(playerData.headIcon, playerData.quatity);
            insIcon.PlayerIcon.ShowPlayerOffice(playerData.country, playerData.office);
        });
        labelName.text = playerData.name;
        labelPower.text = EString.EFormat("{0}", playerData.power);

        string offOrCity="";
        // Office mode names the player's office. City mode names the city, or shows UI text 4046
        // when byCityId is 0.
        if (isShowOffOrCity)
        {
            offOrCity = FightForData.GetOfficeName(playerData.country, playerData.office);
        }
        else
        {
            offOrCity = playerData.byCityId == 0 ? JSUtil.FormatUIString(4046) : CampFightData.GetCityName(playerData.byCityId);
        }
        labelOffice.text = offOrCity;
    }

    public void SetItemSeleteState(bool isSelete = false)
    {
        // Selected rows use BXZdbbg and others XXKlbbg; with no argument, the row is unselected.
        spriteBg.spriteName = isSelete ? "BXZdbbg" : "XXKlbbg";
    }

    public override void OnDestroy()
    {
        // The row destroys its own GameObject before base teardown, then clears the icon wrapper.
        Object.Destroy(mTransform.gameObject);
        base.OnDestroy();
        insIcon.Clear();
        insIcon = null;
        spriteBg = null;
        labelName = null;
        labelPower = null;
        labelOffice = null;
    }
}

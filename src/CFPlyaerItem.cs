/*
 * Fills one team member row with a player icon, name, power, fight count and score. OnAwake wraps
 * InsPlayerIcon as a player icon and caches the labels. UpdateView fills them from one player.
 * OnDestroy destroys the item's GameObject, then clears the icon wrapper and drops references.
 */
using System;
using UI;
using UnityEngine;

public class CFPlyaerItem : ItemBase
{
    public const string PAHT = "UI/CampFightUI/Teams/CFPlayerItem.prefab";

    private InstanceIconItem insIcon;
    private UILabel labelName;
    private UILabel labelPower;
    private UILabel labelFightCount;
    private UILabel labelJifen;
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        insIcon = new InstanceIconItem(mTransform.Find("InsPlayerIcon"), IconType.Icon_player);
        labelName = mTransform.Find("Label_name").GetComponent<UILabel>();
        labelPower = mTransform.Find("Label_power_tile/Label_power").GetComponent<UILabel>();
        labelFightCount = mTransform.Find("Label_fightCount_tile/Label_fightCount").GetComponent<UILabel>();
        labelJifen = mTransform.Find("Label_jifen_tile/Label_jifen")  .GetComponent<UILabel>();
    }

    public void UpdateView(CFPlayerUnit playerData)
    {
        // The callback fills head, quality and office from the captured playerData.
        insIcon.SetIconType(() => {
           insIcon.PlayerIcon.Init(playerData.headIcon, playerData.quatity);
           insIcon.PlayerIcon.ShowPlayerOffice(playerData.country, playerData.office);
        });
        labelName.text = playerData.name;
        labelPower.text = EString.EFormat("{0}", playerData.power);
        labelFightCount.text = EString.EFormat("{0}", playerData.fightCount);
        labelJifen.text = EString.EFormat("{0}",playerData.score);
    }

    public override void OnDestroy()
    {
        // The item destroys its own GameObject here, before base teardown.
        UnityEngine.Object.Destroy(mTransform.gameObject);
        base.OnDestroy();
         insIcon.Clear();
        insIcon = null;
        labelName = null;
        labelPower = null;
        labelFightCount = null;
        labelJifen = null;
    }
}

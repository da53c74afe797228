/*
 * Shows one festival donation box with its required points, a highlight effect and an open or
 * closed sprite. These come from the box config and the shared holiday pack data's box state and
 * current donation. Clicking the box fills the shared common box reward data and then opens the
 * common reward face. OnAwake must run before UpdateBoxItem, because it caches the child widgets
 * and the data reference that both use. The reward face's button calls ReqReceiveBox, which sends
 * the claim only once the donation reaches the box's point threshold.
 */
using CEvent;
using UnityEngine;

public class BoxItem : UI.ItemBase
{
    public const string NAME = "UI/NewHolidayPackUI/BoxItem.prefab";

    UISprite Sprite_Box_sp;
    UILabel Label_DonateNum_txt;
    public GameObject BoxEffect01_go;

    JSCActivityFestivalBoxCfg cfg;
    int boxState;

    public int boxID;
    NewHolidayPackData data = null;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        Sprite_Box_sp = this.mTransform.Find("Sprite_Box_sp").GetComponent<UISprite>();
        Label_DonateNum_txt = this.mTransform.Find("Label_DonateNum_txt").GetComponent<UILabel>();
        BoxEffect01_go = this.mTransform.Find("BoxEffect01_go").gameObject;
        UIEventListener.Get(Sprite_Box_sp.gameObject).onClick = (go) =>
        {
            OnClickOpenDonateBox(go);
        };
        data = ALDAREX.GameDataMgr.newHolidayPackData;
    }

    public void UpdateBoxItem(int id)
    {
        boxID = id;
        cfg = CfgMgr.Instance.GetActivityFestivalBoxCfg(id);
        // An empty state dictionary makes every box count as state 0; otherwise the id is looked
        // up directly in the dictionary.
        boxState = data.boxStateDic.Count > 0 ? data.boxStateDic[id] : 0;
        Label_DonateNum_txt.text = JSUtil.FormatUIString(500086, cfg.point);
        Label_DonateNum_txt.color = data.currentDonate >= cfg.point ? Color.green : Color.white;
        // The effect shows only for a box in state 0 whose threshold is met. For example,
        // currentDonate 120 with cfg.point 100 shows it, and 80 hides it.
        BoxEffect01_go.SetActive(boxState == 0 && !(data.currentDonate < cfg.point));
        // States other than 0 and 1 leave the sprite as it was.
        switch (boxState)
        {
            case 0://未开启
                Sprite_Box_sp.spriteName = cfg.uiName;
                break;
            case 1://已开启
                Sprite_Box_sp.spriteName = cfg.uiNameOpen;
                break;
        }
    }

    void OnClickOpenDonateBox(GameObject go)
    {
        // btnState starts false and is set true below only for a state 0 box with enough donation,
        // so the button is enabled just for a claimable box.
        ALDAREX.GameDataMgr.commonData.curBoxReward.btnState = false;
        ALDAREX.GameDataMgr.commonData.curBoxReward.downTipsStr = JSUtil.FormatUIString(500085, data.currentDonate, cfg.point);
        ALDAREX.GameDataMgr.commonData.curBoxReward.btnStr = JSUtil.FormatUIString(27);
        ALDAREX.GameDataMgr.commonData.curBoxReward.tipsStr = JSUtil.FormatUIString(500093, cfg.rank);
        ALDAREX.GameDataMgr.commonData.curBoxReward.btnClick = ReqReceiveBox;
        if (data.boxStateDic[boxID] == 0 && data.currentDonate >= cfg.point)
        {
            ALDAREX.GameDataMgr.commonData.curBoxReward.btnState = true;
        }
        // State 1 swaps the button text for a different string-table entry.
        if (data.boxStateDic[boxID] == 1)
        {
            ALDAREX.GameDataMgr.commonData.curBoxReward.btnStr = JSUtil.FormatUIString(28);
        }
        // Only reward slots with a positive item id are added, and their ids and counts are cast
        // to uint.
        if (cfg.itemID1 > 0)
        {
            Items Item1 = new Items((uint)cfg.itemID1, (uint)cfg.itemNum1);
            ALDAREX.GameDataMgr.commonData.curBoxReward.propItems.Add(Item1);
        }
        if (cfg.itemID2 > 0)
        {
            Items Item2 = new Items((uint)cfg.itemID2, (uint)cfg.itemNum2);
            ALDAREX.GameDataMgr.commonData.curBoxReward.propItems.Add(Item2);
        }
        if (cfg.itemID3 > 0)
        {
            Items Item3 = new Items((uint)cfg.itemID3, (uint)cfg.itemNum3);
            ALDAREX.GameDataMgr.commonData.curBoxReward.propItems.Add(Item3);
        }
        if (cfg.itemID4 > 0)
        {
            Items Item4 = new Items((uint)cfg.itemID4, (uint)cfg.itemNum4);
            ALDAREX.GameDataMgr.commonData.curBoxReward.propItems.Add(Item4);
        }
        ALDAREX.FaceCenter.OpenCommonBoxRewardsFace();
    }

    public void ReqReceiveBox()
    {
        // The threshold is checked again here because the call comes from the reward face's
        // button, not from this item's own click.
        if (data.currentDonate >= cfg.point)
        {
            MsgNewHolidayPack.Instance.ReqReceiveBox(data.activityID, (uint)boxID);
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        Sprite_Box_sp = null;
        Label_DonateNum_txt = null;
        BoxEffect01_go = null;
    }
}

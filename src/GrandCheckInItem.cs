/*
 * One cumulative-sign reward row shown inside the wrap content. The same instance is reused for
 * different entries as the list scrolls. UpdataGrandItem takes a reward config id, shows the
 * number of sign days it needs and styles the claim button from that id's status in
 * data.rewardDic. It then shows up to four reward icons, each only when its item id is positive.
 * Clicking the claim button sends a prize request unless the status is 0 or 2.
 */
using UnityEngine;
using UI;
using ZMG;

public class GrandCheckInItem : ItemBase
{

    #region Unity原生接口
    public const string NAME = "UI/CheckInGiftGivingUI/GrandCheckInItem.prefab";
    UISprite Sprite_Receive_sp;
    GameObject RedPoint_go;

    UILabel Label_Introduction_txt;
    GameObject Icon01_go;
    GameObject Icon02_go;
    GameObject Icon03_go;
    GameObject Icon04_go;
    InstanceIconItem iconProp01;
    InstanceIconItem iconProp02;
    InstanceIconItem iconProp03;
    InstanceIconItem iconProp04;
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        Sprite_Receive_sp = mTransform.Find("Sprite_Receive_sp").GetComponent<UISprite>();
        RedPoint_go = mTransform.Find("RedPoint_go").gameObject;
        Label_Introduction_txt = mTransform.Find("Label_Introduction_txt").GetComponent<UILabel>();
        data = ALDAREX.GameDataMgr.checkInGiftGivingData;
        Icon01_go = mTransform.Find("Icon01_go").gameObject;
        Icon02_go = mTransform.Find("Icon02_go").gameObject;
        Icon03_go = mTransform.Find("Icon03_go").gameObject;
        Icon04_go = mTransform.Find("Icon04_go").gameObject;
        iconProp01 = new InstanceIconItem(Icon01_go, IconType.Icon_goods);
        iconProp02 = new InstanceIconItem(Icon02_go, IconType.Icon_goods);
        iconProp03 = new InstanceIconItem(Icon03_go, IconType.Icon_goods);
        iconProp04 = new InstanceIconItem(Icon04_go, IconType.Icon_goods);
        UIEventListener.Get(Sprite_Receive_sp.gameObject).onClick = OnClickReceive;
    }
    public void UpdataGrandItem(int id)
    {
        this.id = (uint)id;
        // The id arrives from grandCheckList through the mediator's GrandReward.
        cfg = CfgMgr.Instance.GetActivityConsumeSignRewardCfg(id);
        Label_Introduction_txt.text = JSUtil.FormatUIString(500105, cfg.signDays);
        // While rewardDic is empty the button keeps its previous look, which may come from another
        // entry this reused row showed. Once rewardDic has entries it must contain this id, or the
        // lookup throws.
        if (data.rewardDic.Count > 0)
        {
            // Status 0 gives a black button with no red point and no collider, 1 gives a white
            // clickable button with a red point, and 2 gives the second sprite, white and not
            // clickable. Any other value leaves the button unchanged.
            switch (data.rewardDic[(uint)id])
            {
                case 0:
                    UpdateSprite("AN_lingqu", Color.black, false);
                    break;
                case 1:
                    UpdateSprite("AN_lingqu", Color.white, true);
                    break;
                case 2:
                    UpdateSprite("AN_lingqu1", Color.white, false);
                    break;
            }
        }
        // Slots with no item are hidden; their icons are left as they were and not refilled.
        Icon01_go.SetActive(cfg.itemID1 > 0 ? true : false);
        Icon02_go.SetActive(cfg.itemID2 > 0 ? true : false);
        Icon03_go.SetActive(cfg.itemID3 > 0 ? true : false);
        Icon04_go.SetActive(cfg.itemID4 > 0 ? true : false);
        if (cfg.itemID1 > 0)
        {
            iconProp01.SetIconType(() =>
            {
                iconProp01.GoodsIcon.Initialize((uint)cfg.itemID1);
                iconProp01.GoodsIcon.SetGoodNum(JSUtil.NumToString((uint)(cfg.itemNum1), 2));
                iconProp01.GoodsIcon.SetGoodSize(48);
                iconProp01.GoodsIcon.SetTipsFace(true);
            });
        }
        if (cfg.itemID2 > 0)
        {
            iconProp02.SetIconType(() =>
            {
                iconProp02.GoodsIcon.Initialize((uint)cfg.itemID2);
                iconProp02.GoodsIcon.SetGoodNum(JSUtil.NumToString((uint)(cfg.itemNum2), 2));
                iconProp02.GoodsIcon.SetGoodSize(48);
                iconProp02.GoodsIcon.SetTipsFace(true);
            });
        }
        if (cfg.itemID3 > 0)
        {
            iconProp03.SetIconType(() =>
            {
                iconProp03.GoodsIcon.Initialize((uint)cfg.itemID3);
                iconProp03.GoodsIcon.SetGoodNum(JSUtil.NumToString((uint)(cfg.itemNum3), 2));
                iconProp03.GoodsIcon.SetGoodSize(48);
                iconProp03.GoodsIcon.SetTipsFace(true);
            });
        }
        if (cfg.itemID4 > 0)
        {
            iconProp04.SetIconType(() =>
            {
                iconProp04.GoodsIcon.Initialize((uint)cfg.itemID4);
                iconProp04.GoodsIcon.SetGoodNum(JSUtil.NumToString((uint)(cfg.itemNum4), 2));
                iconProp04.GoodsIcon.SetGoodSize(48);
                iconProp04.GoodsIcon.SetTipsFace(true);
            });
        }
    }
    public void UpdateSprite(string spriteName, Color color, bool SetOpen)
    {
        Sprite_Receive_sp.spriteName = spriteName;
        Sprite_Receive_sp.color = color;
        RedPoint_go.SetActive(SetOpen);
        // The collider follows the red point, so only rows with status 1 receive clicks.
        Sprite_Receive_sp.GetComponent<BoxCollider>().enabled = SetOpen;
    }
    public void OnClickReceive(GameObject go)
    {
        // Repeats the status check in case a click arrives anyway; rewardDic must hold id at this
        // point.
        if (data.rewardDic[id] == 0 || data.rewardDic[id] == 2)
        {
            return;
        }
        else
        {
            MsgCheckInGiftGiving.Instance.ReqReceiveAPrize(id, data.activityID);
        }
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        RedPoint_go = null;
        Sprite_Receive_sp = null;
        Label_Introduction_txt = null;
        Icon01_go = null;
        Icon02_go = null;
        Icon03_go = null;
        Icon04_go = null;
        iconProp01 = null;
        iconProp02 = null;
        iconProp03 = null;
        iconProp04 = null;
    }
    #endregion
    #region 参数定义
    /// <summary>
    /// Stored as uint because rewardDic keys and the prize request both use that type.
    /// </summary>
    uint id;
    JSCActivityConsumeSignRewardCfg cfg;
    CheckInGiftGivingData data;
    #endregion
}

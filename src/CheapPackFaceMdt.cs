/*
 * Shows a purchase dialog with a single and a ten-count buy button, their ingot prices and up to
 * two reward icons, all read from the shared holiday pack data. OnInit binds the icons and click
 * handlers. OnOpen fills the view and enables or dims the buttons from the flag stored by SetDate.
 * A click sends a buy request, but only after a gold check and only outside a one-second cooldown.
 */
using UnityEngine;
using CEvent;
using UI;
using ZMG;


public class CheapPackFaceMdt : MediatorBase<BuyCheapPackUIPanel>
{
    private NewHolidayPackData data;
    InstanceIconItem iconProp01;
    InstanceIconItem iconProp02;

    public override PanelVO uiData { get { return PanelData.GetPanelVO(PanelID.OpenCheapPackFace); } }

    /// <summary>
    /// Enable state for both buy buttons; OnOpen applies whatever value SetDate last stored.
    /// </summary>
    private bool btnStatus;

    /// <summary>
    /// Cleared after each buy request and set back one second later, so repeat clicks inside that
    /// window only show a message.
    /// </summary>
    private bool canRefresh = true;

    public void SetDate(bool btnStatus)
    {
        this.btnStatus = btnStatus;
    }
    public override void OnClose()
    {
    }

    public override void OnInit()
    {
        data = ALDAREX.GameDataMgr.newHolidayPackData;
        iconProp01 = new InstanceIconItem(view.RewardIcon01_go, IconType.Icon_goods);
        iconProp02 = new InstanceIconItem(view.RewardIcon02_go, IconType.Icon_goods);
        UIEventListener.Get(view.Sprite_OpenOne_sp.gameObject).onClick = OnClickOne;
        UIEventListener.Get(view.Sprite_OpenTen_sp.gameObject).onClick = OnClickTen;
    }

    public override void OnOpen()
    {
        SetColor(view.Sprite_OpenOne_sp, btnStatus);
        SetColor(view.Sprite_OpenTen_sp, btnStatus);
        view.Sprite_itemOne_sp.spriteName = CfgMgr.Instance.GetItemCfg(4000001).largeIcon;
        view.Sprite_itemTen_sp.spriteName = CfgMgr.Instance.GetItemCfg(4000001).largeIcon;
        view.Label_OneNum_txt.text = data.OneIngots.ToString();
        view.Label_TenNum_txt.text = data.TenIngots.ToString();
        // An icon is shown only when its item ID is above zero, and only then is its goods icon
        // initialized below.
        view.RewardIcon01_go.SetActive(data.DropitemID > 0);
        view.RewardIcon02_go.SetActive(data.buyItemPackID > 0);
        if (data.DropitemID > 0)
            iconProp01.SetIconType(() =>
            {
                iconProp01.GoodsIcon.Initialize((uint)data.DropitemID);
                iconProp01.GoodsIcon.SetGoodSize(48);
                iconProp01.GoodsIcon.SetTipsFace(true);
            });
        if (data.buyItemPackID > 0)
            iconProp02.SetIconType(() =>
            {
                iconProp02.GoodsIcon.Initialize((uint)data.buyItemPackID);
                iconProp02.GoodsIcon.SetGoodSize(48);
                iconProp02.GoodsIcon.SetTipsFace(true);
            });
    }
    private void SetColor(UISprite btn, bool btnEnable)
    {
        // A disabled button is tinted black and its collider turned off, so it no longer receives
        // clicks.
        btn.color = btnEnable ? Color.white : Color.black;
        btn.gameObject.GetComponent<BoxCollider>().enabled = btnEnable;
    }
    private void OnClickOne(GameObject go)
    {
        // The first argument scales the single price in the gold check; the second is the buy type
        // sent to the server.
        OnClickBuyPack(01, 01);
    }
    private void OnClickTen(GameObject go)
    {
        OnClickBuyPack(10, 02);
    }
    private void OnClickBuyPack(int num, int type)
    {
        // The gold check uses the displayed price: TenIngots for the ten-pack, the single price otherwise.
        if (ALDAREX.GameDataMgr.playerData.Gold >= (type == 2 ? data.TenIngots : data.OneIngots * num))
        {
            if (canRefresh)
            {
                // The request carries the type (1 or 2), not the count.
                MsgNewHolidayPack.Instance.ReqBuyCheapPack(data.activityID, (uint)type);
                canRefresh = false;
                BehaviourUtil.DelayCall(1f, () =>
                {
                    canRefresh = true;
                });
            }
            else
            {
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.SHOW_MSG, 0, new object[] { JSUtil.FormatUIString(50124) });
            }
        }
        else
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.SHOW_MSG, 0, new object[] { JSUtil.FormatUIString(3222) });
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        data = null;
        iconProp01 = null;
        iconProp02 = null;
    }
}

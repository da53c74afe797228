/*
 * Drives the golden-body purchase panel. OnInit clones one buy frame per second-quality level and
 * one tab per main-quality level into two grids, keyed by index. OnOpen subscribes UpdateToggle to
 * four events, sets the title, then dispatches the tab event for the statue's quality, so the
 * first refresh runs at once. UpdateToggle refreshes the voucher count, reads the room's hero list
 * and redraws every tab and frame against the selected tab. The unit field must be set before
 * opening, since OnOpen and UpdateToggle read its config, room id and hero id.
 */
using UnityEngine;
using CEvent;
using System.Collections.Generic;
using System;
using UI;
/*
_I_PanelGodBody - 诸神殿
*/
public class GoldBodyBuyFaceMdt : MediatorBase<GoldBodyBuyFaceView>
{
    public Dictionary<int, ToggleItem> ToggleDic = new Dictionary<int, ToggleItem>();
    public Dictionary<int, BuyRahmenItem> BuyRahmenDic = new Dictionary<int, BuyRahmenItem>();
    /// <summary>
    /// Selected tab index, kept unchanged across events that carry no argument.
    /// </summary>
    private int curToggle;
    public GoldenBodyData unit;
    public HallMapData hallMapData;
    #region Override Method
    public override PanelVO uiData { get { return PanelData.GetPanelVO(PanelID.GoldBodyBuyFace); } }
    //预先声明需要3层，不然切换页面会重置Panel层级
    public override int needPanelNum { get { return 3; } }

    public override void OnInit()
    {
        UIEventListener.Get(view.addliQuan_go).onClick = OpenBuyShopFace;
        CreatTogglePre();
    }

    public override void OnOpen()
    {
       JSUtil.SetAnchor(view.mTransform.Find("Panel_GoldBody_pn/Obj_BG_ditu/BG").GetComponent<UIWidget>(), 540, -540, -2, -2, go, 2);
        ZEventCenter.AddEventListener("USING_PROP", UpdateToggle);
        ZEventCenter.AddEventListener("EV_ONCLICKBODYTOGGLE", UpdateToggle);
        ZEventCenter.AddEventListener("EV_RES_EQUIP_GOLDBODY", UpdateToggle);
        ZEventCenter.AddEventListener("EV_RES_BUY_GOLDBODY", UpdateToggle);
        ResetPanelPos();
        ZEventCenter.DispatchEvent(new ZEvent("EV_CHANGETILENAME", JSUtil.FormatUIString(60309, unit.cfg.statue_hero_name)));
        // The listener added just above catches this event; for example, a statue_pinzhi1 of 3
        // selects tab index 2.
        ZEventCenter.DispatchEvent(new ZEvent("EV_ONCLICKBODYTOGGLE", unit.cfg.statue_pinzhi1 - 1));
    }

    public override void OnClose()
    {
        ZEventCenter.RemoveEventListener("USING_PROP", UpdateToggle);
        ZEventCenter.RemoveEventListener("EV_ONCLICKBODYTOGGLE", UpdateToggle);
        ZEventCenter.RemoveEventListener("EV_RES_EQUIP_GOLDBODY", UpdateToggle);
        ZEventCenter.RemoveEventListener("EV_RES_BUY_GOLDBODY", UpdateToggle);
    }

    public override void OnDestroy()
    {
        ItemBase.ClearIntItemBase(ToggleDic);
        ItemBase.ClearIntItemBase(BuyRahmenDic);
    }
    #endregion


    private void CreatTogglePre()
    {
        // hallMapData is assigned only here, so UpdateToggle depends on OnInit having run.
        hallMapData = null;
        hallMapData = ALDAREX.GameDataMgr.hallMapData;
        // Frames are named by their index and stored in BuyRahmenDic under the same key.
        // UpdateToggle later indexes both dictionaries from 0 up to these same maxima, so the
        // counts must not change after init.
        for (int i = 0; i < hallMapData.maxSecondQuality; i++)
        {
            GameObject tObj = GameObject_Instantiate.Instantiate(view.BuyPre_go);
            tObj.name = i + "";
            GameObject_Hierarchy.ChangeParent(tObj, view.Buy_grd.gameObject, true);
            tObj.SetActive(true);
            BuyRahmenItem item = new BuyRahmenItem();
            item.Index = i;
            item.OnAwake(tObj);
            BuyRahmenDic.Add(i, item);
        }
        for (int j = 0; j < hallMapData.maxMainQuality; j++)
        {
            GameObject tObj = GameObject_Instantiate.Instantiate(view.YeQianPre_go);
            tObj.name = j + "";
            GameObject_Hierarchy.ChangeParent(tObj, view.YeQian_grd.gameObject, true);
            tObj.SetActive(true);
            ToggleItem item = new ToggleItem();
            item.toggleIndex = j;
            item.OnAwake(tObj);
            ToggleDic.Add(j, item);
        }
        // Both grids are asked to lay out again after all children have been parented.
        view.YeQian_grd.repositionNow = true;
        view.Buy_grd.repositionNow = true;
    }

    public void UpdateToggle(ZEvent ev)
    {
        RefGoldBodyCertifNum(null);
        List<GoldenBodyData> unitList = ALDAREX.GameDataMgr.hallMapData.hallMap_Dic[unit.roonID].RoomHerosDic[unit.heroID];
        // An argument that is not a boxed int makes the cast throw, and the tab falls back to 0. A
        // null event or argument keeps the previous tab.
        if (ev != null && ev.arg != null)
        {
            try
            {
                curToggle = (int)ev.arg;
            }
            catch (Exception)
            {
                curToggle = 0;
            }
        }
        for (int i = 0; i < hallMapData.maxMainQuality; i++)
        {
            ToggleDic[i].UpdateToggleView(unitList, i == curToggle);
        }

        for (int i = 0; i < hallMapData.maxSecondQuality; i++)
        {
            BuyRahmenDic[i].UpdateBuyPreView(unitList, curToggle);
        }
    }
    public void RefGoldBodyCertifNum(ZEvent ev)
    {
        // Reads the count of one fixed prop id for the voucher label, then recomputes the main red
        // point.
        PropUnit punit = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg(4000026u, 0u);
        view.liQuanLabel_txt.text = punit.num.ToString();
        ALDAREX.GameDataMgr.hallMapData.SetMainRedPoint(null);
    }

    public void OpenBuyShopFace(GameObject go)
    {
        GoodInfo goodInfo = new GoodInfo();
        goodInfo.goodID = 109;
        goodInfo.canShop = 1;
        goodInfo.leftTimes = -1;
        ALDAREX.FaceCenter.OpenBuyShopFace(goodInfo);
    }

    private void ResetPanelPos()
    {
        // Details sit two depths above the main panel and the side panels one above it, so details
        // draw over both side panels.
        view.PanelInfo_pn.depth = view.Panel_GoldBody_pn.depth + 2; //详情
        JSUtil.ResetPanel(view.PanelZuoCeInfo_pn, view.Panel_GoldBody_pn.depth + 1);//左侧面板
        JSUtil.ResetPanel(view.PanelYouCeInfo_pn, view.Panel_GoldBody_pn.depth + 1);//右侧面板
    }
}

/*
 * Drives a three-page panel whose visible page is tracked by dangQianYe (0, 1 or 2). OnInit wires
 * every click handler and asynchronously loads an item prefab, cloning four reusable rows into a
 * wrap content that calls RefreshEquip. OnOpen layers the child panel depths, shows page 0, sends
 * two requests and subscribes eight ZEventCenter handlers, which OnClose removes again. Each
 * handler redraws labels from the shared ALDAREX.GameDataMgr.shiLiHongBaoData. The ranking
 * handlers sort that data, set its rankType and open the ranking face.
 */
using CEvent;
using System;
using System.Collections.Generic;
using UnityEngine;
using ZMG;
public class ShiLiHongBaoFaceMdt : UI.MediatorBase<ShiLiHongBaoFaceView>
{
    /// <summary>
    /// Visible page: 0 is the sheTuan page, 1 the faHongBao page and 2 the qiangHongBao page. The
    /// tab handlers use it to skip re-clicks, and paiHangClick uses it to choose a ranking request.
    /// </summary>
    private int dangQianYe;
    /// <summary>
    /// Maps each cloned row GameObject to its QiangHongBaoItem so that RefreshEquip can find the
    /// item from the GameObject the wrap content passes. It is filled once in the load callback and
    /// released in OnDestroy.
    /// </summary>
    private Dictionary<GameObject, QiangHongBaoItem> itemDic = new Dictionary<GameObject, QiangHongBaoItem>();
    public override PanelVO uiData { get { return PanelData.GetPanelVO(PanelID.ShiLiHongBaoFace); } }
    public override int needPanelNum { get { return 2; } }

    public override void OnInit()
    {
        // The three s_ buttons share lingQuSheTuanHongBao, which tells them apart by reference.
        // Each f_ button has its own handler that only sets a type index.
        UIEventListener.Get(view.sheTuan_sp.gameObject).onClick = ySheTuanClick;
        UIEventListener.Get(view.fa_sp.gameObject).onClick = yFaClick;
        UIEventListener.Get(view.qiang_sp.gameObject).onClick = yQiangClick;
        UIEventListener.Get(view.s_jingBi_go.gameObject).onClick = lingQuSheTuanHongBao;
        UIEventListener.Get(view.s_yuanBao_go.gameObject).onClick = lingQuSheTuanHongBao;
        UIEventListener.Get(view.s_wuHun_go.gameObject).onClick = lingQuSheTuanHongBao;
        UIEventListener.Get(view.f_jingBi_go.gameObject).onClick = fJingBiClick;
        UIEventListener.Get(view.f_yuanBao_go.gameObject).onClick = fYuanBaoClick;
        UIEventListener.Get(view.f_wuHun_go.gameObject).onClick = fWuHunClick;
        UIEventListener.Get(view.guanBi_sp.gameObject).onClick = guanBiClick;
        UIEventListener.Get(view.Btn_paiHang_sp.gameObject).onClick = paiHangClick;
        UIEventListener.Get(view.help_sp.gameObject).onClick = openHelp;

        // Equipwrap is configured only inside this callback, so it has no rows and no
        // onInitializeItem until the asset finishes loading.
        Ixlarel.Asset.AssetMgr.LoadAssetAsync("UI/ShiLiHongBaoUI/QiangHongBaoItem.prefab", (ao) =>
        {
            GameObject go = (GameObject)ao.GetAsset();
            // Four clones are recycled by the wrap content however many entries the list holds.
            for (int i = 0; i < 4; i++)
            {
                // The scrollView is set on the prefab asset before each AddChild, so every clone
                // copies a drag handler that scrolls Panel_equip_pn.
                go.GetComponent<UIDragScrollView>().scrollView = view.Panel_equip_pn.GetComponent<UIScrollView>();
                GameObject itemGo = NGUITools.AddChild(view.Equipwrap.gameObject, go);
                QiangHongBaoItem item = new QiangHongBaoItem();
                item.OnAwake(itemGo);
                itemDic.Add(itemGo, item);
            }
            view.Equipwrap.onInitializeItem = RefreshEquip;
            // The index range runs from non-positive minIndex up to maxIndex 0; for example, Count
            // 5 gives minIndex -4, and RefreshEquip maps realIndex 0..-4 to entries 0..4 with
            // Mathf.Abs. An empty list gives minIndex 1.
            view.Equipwrap.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.shiLiHongBaoData.luckyMondyList.Count) - 1);
            view.Equipwrap.LieShu = 1;
            view.Equipwrap.maxIndex = 0;
            view.Equipwrap.enabled = true;
            view.Equipwrap.cullContent = false;
        });
    }
    public void openHelp(GameObject go)
    {
        // Both help strings are looked up by UI text id.
        ALDAREX.FaceCenter.OpenHelpFace(JSUtil.FormatUIString(60124), JSUtil.FormatUIString(60218));
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        // Releases the cloned rows held in itemDic.
        UI.ItemBase.ClearItemBase<QiangHongBaoItem>(itemDic);
    }
    public override void OnClose()
    {
        // Removes exactly the eight listeners OnOpen adds, so reopening the panel does not
        // register them twice.
        ZEventCenter.RemoveEventListener("EV_SLHB_SHETUANHONGBAO", upDateSheTuan);
        ZEventCenter.RemoveEventListener("EV_SLHB_LINGQUSHETUAN", lingQuSheTuan);
        ZEventCenter.RemoveEventListener("EV_SLHB_FAHONGBAO", upDateFaHongBao);
        ZEventCenter.RemoveEventListener("EV_SLHB_GONGHUIPAIHANG", gongHuiPaiHang);
        ZEventCenter.RemoveEventListener("EV_SLHB_FAHONGBAOPAIHANG", faHongBaoPaiHang);
        ZEventCenter.RemoveEventListener("EV_SLHB_QIANGHONGBAOPAIHANG", qiangHongBaoPaiHang);
        ZEventCenter.RemoveEventListener("EV_SLHB_QIANGHONGBAO", upDateQiangHongBao);
        ZEventCenter.RemoveEventListener("EV_SLHB_DANGEHONGBAOJILU", danGeHongBaoPaiHang);
    }
    public override void OnOpen()
    {
        // Fills the page-0 labels with config defaults before any server data arrives.
        hongBaoChuShiHua();
        var panel = view.mTransform.GetComponent<UIPanel>();
        // Children are stacked above the root panel; with a root depth of 10, the list gets 11,
        // the effect and full mask get 12, and gongGao_pn gets 13, so the notice panel draws above
        // the effect.
        view.Panel_equip_pn.depth = panel.depth + 1;
        view.UIEffect_go.GetComponent<UIPanel>().depth = panel.depth + 2;
        view.fullmask_tex.depth = panel.depth + 2;
        view.gongGao_pn.depth = panel.depth + 3;
        // Every open starts on page 0, matching dangQianYe = 0 set below.
        view.sheTuan_sp.GetComponent<UIToggle>().Set(true);
        view.sheTuan_go.gameObject.SetActive(true);
        view.faHongBao_go.gameObject.SetActive(false);
        view.qiangHongBao_go.gameObject.SetActive(false);
        view.UIEffect_go.gameObject.SetActive(false);
        view.Btn_paiHang_sp.gameObject.SetActive(false);
        MsgShiLiHongBao.Instance.ReqQingQiuHongBao();
        MsgShiLiHongBao.Instance.ReqHuoQuLingQuXinXi();

        ZEventCenter.AddEventListener("EV_SLHB_SHETUANHONGBAO", upDateSheTuan);
        ZEventCenter.AddEventListener("EV_SLHB_LINGQUSHETUAN", lingQuSheTuan);
        ZEventCenter.AddEventListener("EV_SLHB_FAHONGBAO", upDateFaHongBao);
        ZEventCenter.AddEventListener("EV_SLHB_GONGHUIPAIHANG", gongHuiPaiHang);
        ZEventCenter.AddEventListener("EV_SLHB_FAHONGBAOPAIHANG", faHongBaoPaiHang);
        ZEventCenter.AddEventListener("EV_SLHB_QIANGHONGBAOPAIHANG", qiangHongBaoPaiHang);
        ZEventCenter.AddEventListener("EV_SLHB_QIANGHONGBAO", upDateQiangHongBao);
        ZEventCenter.AddEventListener("EV_SLHB_DANGEHONGBAOJILU", danGeHongBaoPaiHang);

        dangQianYe = 0;
        setQiangZhuangTai();
    }
    private void hongBaoChuShiHua()
    {
        // All three configs come from the union level's upgrade config, one per lucky ID (copper,
        // gold, soul). The labels show 0 of luckyNum in green and itemNum joined to the item name;
        // upDateSheTuan overwrites these placeholders.
        JSCLuckyMoneyCfg jBjsLuckyMoneyCfg = CfgMgr.Instance.GetLuckyMoneyCfg(CfgMgr.Instance.GetUnionUpgradeCfg((int)ALDAREX.GameDataMgr.shiLiData.unionLv).copperLuckyID);
        JSCLuckyMoneyCfg yBjsLuckyMoneyCfg = CfgMgr.Instance.GetLuckyMoneyCfg(CfgMgr.Instance.GetUnionUpgradeCfg((int)ALDAREX.GameDataMgr.shiLiData.unionLv).goldLuckyID);
        JSCLuckyMoneyCfg wHjsLuckyMoneyCfg = CfgMgr.Instance.GetLuckyMoneyCfg(CfgMgr.Instance.GetUnionUpgradeCfg((int)ALDAREX.GameDataMgr.shiLiData.unionLv).soulLuckyID);
        view.JB_zuiGao_txt.text = "";
        view.JB_geShu_txt.text = JSUtil.FormatUIString(60120,"3CF410FF", 0, jBjsLuckyMoneyCfg.luckyNum);
        view.JB_zongLiang_txt.text = jBjsLuckyMoneyCfg.itemNum + CfgMgr.Instance.GetItemCfg(jBjsLuckyMoneyCfg.itemID).name;
        view.YB_zuiGao_txt.text = "";
        view.YB_geShu_txt.text = JSUtil.FormatUIString(60120, "3CF410FF", 0, yBjsLuckyMoneyCfg.luckyNum);
        view.YB_zongLiang_txt.text = yBjsLuckyMoneyCfg.itemNum + CfgMgr.Instance.GetItemCfg(yBjsLuckyMoneyCfg.itemID).name;
        view.WH_zuiGao_txt.text = "";
        view.WH_geShu_txt.text = JSUtil.FormatUIString(60120, "3CF410FF", 0, wHjsLuckyMoneyCfg.luckyNum);
        view.WH_zongLiang_txt.text = wHjsLuckyMoneyCfg.itemNum + CfgMgr.Instance.GetItemCfg(wHjsLuckyMoneyCfg.itemID).name;
        UpdateRedHint();
    }
    /// <summary>
    /// The four ranking handlers differ only in rankType. The list is sorted before the type is set
    /// and the face opens, so the face reads sorted data.
    /// </summary>
    private void gongHuiPaiHang(CEvent.ZEvent go = null)
    {
        ALDAREX.GameDataMgr.shiLiHongBaoData.paiHangBangPaiXu();
        ALDAREX.GameDataMgr.shiLiHongBaoData.rankType = ShiLiHongBaoData.RankType.gonghui;
        ALDAREX.FaceCenter.OpenHongBaoPaiHang();
        UpdateRedHint();
    }
    private void faHongBaoPaiHang(CEvent.ZEvent go = null)
    {
        ALDAREX.GameDataMgr.shiLiHongBaoData.paiHangBangPaiXu();
        ALDAREX.GameDataMgr.shiLiHongBaoData.rankType = ShiLiHongBaoData.RankType.fa;
        ALDAREX.FaceCenter.OpenHongBaoPaiHang();
        UpdateRedHint();
    }
    private void qiangHongBaoPaiHang(CEvent.ZEvent go = null)
    {
        ALDAREX.GameDataMgr.shiLiHongBaoData.paiHangBangPaiXu();
        ALDAREX.GameDataMgr.shiLiHongBaoData.rankType = ShiLiHongBaoData.RankType.qiang;
        ALDAREX.FaceCenter.OpenHongBaoPaiHang();
        UpdateRedHint();
    }
    private void danGeHongBaoPaiHang(CEvent.ZEvent go = null)
    {
        ALDAREX.GameDataMgr.shiLiHongBaoData.paiHangBangPaiXu();
        ALDAREX.GameDataMgr.shiLiHongBaoData.rankType = ShiLiHongBaoData.RankType.dange;
        ALDAREX.FaceCenter.OpenHongBaoPaiHang();
        UpdateRedHint();
    }
    /// <summary>
    /// Hides all six state sprites. upDateSheTuan relies on this reset before it reshows one per
    /// type, and lingQuSheTuanHongBao reads their activeSelf to decide what a click does.
    /// </summary>
    private void setQiangZhuangTai()
    {
        view.JB_qiangGuo_sp.gameObject.SetActive(false);
        view.JB_qiangWan_sp.gameObject.SetActive(false);
        view.YB_qiangGuo_sp.gameObject.SetActive(false);
        view.YB_qiangWan_sp.gameObject.SetActive(false);
        view.WH_qiangGuo_sp.gameObject.SetActive(false);
        view.WH_qiangWan_sp.gameObject.SetActive(false);
        UpdateRedHint();
    }
    private void UpdateRedHint()
    {
        // Both hint objects follow the shared data's hint checks, and they are refreshed after
        // nearly every update.
        view.shiliNP_go.SetActive(ALDAREX.GameDataMgr.shiLiHongBaoData.GetShiliRedBagHint());
        view.qiangNP_go.SetActive(ALDAREX.GameDataMgr.shiLiHongBaoData.GetChengyuanRedBagHint());
    }
    public void upDateQiangHongBao(CEvent.ZEvent go = null)
    {
        ALDAREX.GameDataMgr.shiLiHongBaoData.qiangHongBaoPaiXu();
        // The count turns green while getTimes is below luckyRobTimes and red once it reaches it.
        // The VIP config is indexed by VipLevel + 1, so VIP level 0 reads config 1; for example,
        // getTimes 3 against a cap of 5 shows green.
        view.ciShu_txt.text = JSUtil.FormatUIString(60120,(ALDAREX.GameDataMgr.shiLiHongBaoData.getTimes < CfgMgr.Instance.GetVipCfg((int)ALDAREX.GameDataMgr.playerData.VipLevel + 1).luckyRobTimes) ? "3CF410FF" : "FF0000FF", ALDAREX.GameDataMgr.shiLiHongBaoData.getTimes, CfgMgr.Instance.GetVipCfg((int)ALDAREX.GameDataMgr.playerData.VipLevel + 1).luckyRobTimes);
        // minIndex is recomputed from the new list count, as in OnInit, before the rows are
        // rebuilt and the scroll is reset.
        view.Equipwrap.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.shiLiHongBaoData.luckyMondyList.Count) - 1);
        view.Equipwrap.ResetAllItemAndResetPositions();
        view.QiangHongBao_sv.ResetPosition();

        // Clears the label, then appends one formatted line per get-list entry. A name uses text
        // 60121 when its role ID equals the player's ID and 60122 otherwise.
        view.qiangDaoDeHongBao_txt.text = "";
        for (int i = 0; i < ALDAREX.GameDataMgr.shiLiHongBaoData.luckyMoneyGetList.Count; i++)
        {
            Response12233.LuckyMoneyGetInfo lKmGetInfo = ALDAREX.GameDataMgr.shiLiHongBaoData.luckyMoneyGetList[i];
            string getName = JSUtil.FormatUIString(lKmGetInfo.getRoleID == ALDAREX.GameDataMgr.playerData.ID ? 60121 : 60122, lKmGetInfo.getRoleName);
            string fName = JSUtil.FormatUIString(lKmGetInfo.sendRoleID == ALDAREX.GameDataMgr.playerData.ID ? 60121 : 60122, lKmGetInfo.sendRoleName);
            string name = CfgMgr.Instance.GetItemCfg(CfgMgr.Instance.GetLuckyMoneyCfg((int)lKmGetInfo.luckyID).itemID).name;
            view.qiangDaoDeHongBao_txt.text += JSUtil.FormatUIString(60123, getName, fName, lKmGetInfo.getValue + name);
        }

        // The collider is resized to the label's grown size so that dragging anywhere over the
        // text scrolls the notice panel.
        view.qiangDaoDeHongBao_txt.gameObject.GetComponent<BoxCollider>().size = view.qiangDaoDeHongBao_txt.localSize;
        view.gongGao_pn.GetComponent<UIScrollView>().ResetPosition();
        UpdateRedHint();
    }
    /// <summary>
    /// Wrap indices are zero or negative, so Abs turns them into list positions. A position past
    /// the end hides the clone instead of binding it.
    /// </summary>
    private void RefreshEquip(GameObject go, int wrapIndex, int realIndex)
    {
        var data = ALDAREX.GameDataMgr.shiLiHongBaoData.luckyMondyList;
        var item = itemDic[go];
        var index = Mathf.Abs(realIndex);
        if (index >= data.Count)
        {
            go.SetActive(false);
            return;
        }
        go.SetActive(true);
        item.Init(data[index]);
    }

    private void upDateFaHongBao(CEvent.ZEvent go = null)
    {
        // Each update also requests the get info again, then colours the send count green below
        // luckySendTimes (VIP config VipLevel + 1) and red once it is reached.
        MsgShiLiHongBao.Instance.ReqHuoQuLingQuXinXi();
        view.faFangCiShu_txt.text = JSUtil.FormatUIString(60120,(ALDAREX.GameDataMgr.shiLiHongBaoData.sendTimes < CfgMgr.Instance.GetVipCfg((int)ALDAREX.GameDataMgr.playerData.VipLevel + 1).luckySendTimes) ? "3CF410FF" : "FF0000FF", ALDAREX.GameDataMgr.shiLiHongBaoData.sendTimes, CfgMgr.Instance.GetVipCfg((int)ALDAREX.GameDataMgr.playerData.VipLevel + 1).luckySendTimes);
    }
    private void upDateSheTuan(CEvent.ZEvent go = null)
    {
        // The error code comes from the event arg when there is one. Code 3742 shows its float
        // text and returns, leaving the labels and sprites untouched.
        uint errCode = 0;
        if (go != null && go.arg != null)
        {
            errCode = (uint)go.arg;
        }
        if (errCode == 3742)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR, 0, CfgMgr.Instance.GetFloatTextCfg(3742).file);
            return;
        }
        // Clears the state sprites first, because the branches below only ever switch sprites on.
        setQiangZhuangTai();
        Response12225.UnionLuckyMoneyInfo shetuanJBHongBao = null;
        Response12225.UnionLuckyMoneyInfo shetuanYBHongBao = null;
        Response12225.UnionLuckyMoneyInfo shetuanWHHongBao = null;

        JSCLuckyMoneyCfg jbjsLuckyMoneyCfg = CfgMgr.Instance.GetLuckyMoneyCfg(CfgMgr.Instance.GetUnionUpgradeCfg((int)ALDAREX.GameDataMgr.shiLiData.unionLv).copperLuckyID);
        JSCLuckyMoneyCfg ybjsLuckyMoneyCfg = CfgMgr.Instance.GetLuckyMoneyCfg(CfgMgr.Instance.GetUnionUpgradeCfg((int)ALDAREX.GameDataMgr.shiLiData.unionLv).goldLuckyID);
        JSCLuckyMoneyCfg whjsLuckyMoneyCfg = CfgMgr.Instance.GetLuckyMoneyCfg(CfgMgr.Instance.GetUnionUpgradeCfg((int)ALDAREX.GameDataMgr.shiLiData.unionLv).soulLuckyID);

        // Files each entry into a slot by its config moneyType: 1, 2 or 3. A later entry of the
        // same type replaces the earlier one, and other types are ignored. The code below
        // dereferences all three slots, so the list must hold each type.
        foreach (Response12225.UnionLuckyMoneyInfo item in ALDAREX.GameDataMgr.shiLiHongBaoData.gongHuiHongBaoXinXi)
        {
            JSCLuckyMoneyCfg config = CfgMgr.Instance.GetLuckyMoneyCfg((int)item.luckyID);
            if (config.moneyType == 1)
            {
                shetuanJBHongBao = item;
                continue;
            }
            else if (config.moneyType == 2)
            {
                shetuanYBHongBao = item;
                continue;
            }
            else if (config.moneyType == 3)
            {
                shetuanWHHongBao = item;
                continue;
            }
        }
        // The highest-name label is set to maxRoleName, which may be empty.
        view.JB_zuiGao_txt.text = (shetuanJBHongBao.maxRoleName == "") ? "" : shetuanJBHongBao.maxRoleName;
        view.JB_geShu_txt.text = JSUtil.FormatUIString(60120,(shetuanJBHongBao.getNum < CfgMgr.Instance.GetLuckyMoneyCfg((int)shetuanJBHongBao.luckyID).luckyNum) ? "3CF410FF" : "FF0000FF", shetuanJBHongBao.getNum, CfgMgr.Instance.GetLuckyMoneyCfg((int)shetuanJBHongBao.luckyID).luckyNum);
        view.JB_zongLiang_txt.text = CfgMgr.Instance.GetLuckyMoneyCfg((int)shetuanJBHongBao.luckyID).itemNum + CfgMgr.Instance.GetItemCfg(CfgMgr.Instance.GetLuckyMoneyCfg((int)shetuanJBHongBao.luckyID).itemID).name;
        // The entry's luckyUID becomes the button's GameObject name; lingQuSheTuanHongBao later
        // sends go.name as the id to claim.
        view.s_jingBi_go.name = (shetuanJBHongBao.luckyUID == "") ? "" : shetuanJBHongBao.luckyUID;
        // At most one sprite shows per type. State 1 shows qiangGuo; otherwise, getNum reaching
        // luckyNum of the level's config shows qiangWan. For example, 10 of 10 shows qiangWan.
        if (shetuanJBHongBao.state == 1)
        {
            view.JB_qiangGuo_sp.gameObject.SetActive(true);
        }
        else if (shetuanJBHongBao.getNum >= jbjsLuckyMoneyCfg.luckyNum)
        {
            view.JB_qiangWan_sp.gameObject.SetActive(true);
        }
        // Same steps as the first type, applied to the gold-type entry.
        view.YB_zuiGao_txt.text = (shetuanYBHongBao.maxRoleName == "") ? "" : shetuanYBHongBao.maxRoleName;
        view.YB_geShu_txt.text = JSUtil.FormatUIString(60120,(shetuanYBHongBao.getNum < CfgMgr.Instance.GetLuckyMoneyCfg((int)shetuanYBHongBao.luckyID).luckyNum) ? "3CF410FF" : "FF0000FF", shetuanYBHongBao.getNum, CfgMgr.Instance.GetLuckyMoneyCfg((int)shetuanYBHongBao.luckyID).luckyNum);
        view.YB_zongLiang_txt.text = CfgMgr.Instance.GetLuckyMoneyCfg((int)shetuanYBHongBao.luckyID).itemNum + CfgMgr.Instance.GetItemCfg(CfgMgr.Instance.GetLuckyMoneyCfg((int)shetuanYBHongBao.luckyID).itemID).name;
        view.s_yuanBao_go.name = (shetuanYBHongBao.luckyUID == "") ? "" : shetuanYBHongBao.luckyUID;
        if (shetuanYBHongBao.state == 1)
        {
            view.YB_qiangGuo_sp.gameObject.SetActive(true);
        }
        else if (shetuanYBHongBao.getNum >= ybjsLuckyMoneyCfg.luckyNum)
        {
            view.YB_qiangWan_sp.gameObject.SetActive(true);
        }
        // Same steps again for the soul-type entry.
        view.WH_zuiGao_txt.text = (shetuanWHHongBao.maxRoleName == "") ? "" : shetuanWHHongBao.maxRoleName;
        view.WH_geShu_txt.text = JSUtil.FormatUIString(60120,(shetuanWHHongBao.getNum < CfgMgr.Instance.GetLuckyMoneyCfg((int)shetuanWHHongBao.luckyID).luckyNum
) ? "3CF410FF" : "FF0000FF", shetuanWHHongBao.getNum, CfgMgr.Instance.GetLuckyMoneyCfg((int)shetuanWHHongBao.luckyID).luckyNum);
        view.WH_zongLiang_txt.text = CfgMgr.Instance.GetLuckyMoneyCfg((int)shetuanWHHongBao.luckyID).itemNum + CfgMgr.Instance.GetItemCfg(CfgMgr.Instance.GetLuckyMoneyCfg((int)shetuanWHHongBao.luckyID).itemID).name;
        view.s_wuHun_go.name = (shetuanWHHongBao.luckyUID == "") ? "" : shetuanWHHongBao.luckyUID;
        // The early return only skips the count check, because this is the last block.
        if (shetuanWHHongBao.state == 1)
        {
            view.WH_qiangGuo_sp.gameObject.SetActive(true);
            return;
        }
        if (shetuanWHHongBao.getNum >= whjsLuckyMoneyCfg.luckyNum)
        {
            view.WH_qiangWan_sp.gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// A button whose qiangWan or qiangGuo sprite is visible asks for the union ranking, passing
    /// its type as 1u, 2u or 3u. Otherwise the click claims the entry whose luckyUID is stored in
    /// the button's name; for example, a visible JB_qiangWan_sp sends ReqGongHuiPaiHang(1u).
    /// </summary>
    private void lingQuSheTuanHongBao(GameObject go)
    {
        if (go == view.s_jingBi_go)
        {
            if (view.JB_qiangWan_sp.gameObject.activeSelf || view.JB_qiangGuo_sp.gameObject.activeSelf)
            {
                MsgShiLiHongBao.Instance.ReqGongHuiPaiHang(1u);
                return;
            }
        }
        else if (go == view.s_yuanBao_go)
        {
            if (view.YB_qiangWan_sp.gameObject.activeSelf || view.YB_qiangGuo_sp.gameObject.activeSelf)
            {
                MsgShiLiHongBao.Instance.ReqGongHuiPaiHang(2u);
                return;
            }
        }
        else if (go == view.s_wuHun_go && (view.WH_qiangWan_sp.gameObject.activeSelf || view.WH_qiangGuo_sp.gameObject.activeSelf))
        {
            MsgShiLiHongBao.Instance.ReqGongHuiPaiHang(3u);
            return;
        }
        MsgShiLiHongBao.Instance.ReqLingQuHongBao(go.name);
    }
    private void lingQuSheTuan(CEvent.ZEvent go = null)
    {
        // Shows the effect, then after 2 seconds builds a one-entry reward from SheTuanItemID and
        // SheTuanItemNum. It adds that reward to propData, hides the effect and opens the rewards
        // face.
        view.UIEffect_go.gameObject.SetActive(true);
        BehaviourUtil.DelayCall(2f, delegate()
        {
            List<PropUnit> list = new List<PropUnit>();
            PropUnit item = new PropUnit
            {
                id = ALDAREX.GameDataMgr.shiLiHongBaoData.SheTuanItemID,
                num = ALDAREX.GameDataMgr.shiLiHongBaoData.SheTuanItemNum
            };
            list.Add(item);
            ALDAREX.GameDataMgr.propData.AddRewardsList(list);
            view.UIEffect_go.gameObject.SetActive(false);
            ALDAREX.FaceCenter.OpenRewardsFace(new object[0]);
        });
    }
    private void guanBiClick(GameObject go)
    {
        ALDAREX.FaceCenter.CloseShiLiHongBao();
    }
    private void fJingBiClick(GameObject go)
    {
        // The three f_ handlers store 0, 1 or 2 in hongBaoLeiXing in the shared data before
        // opening the type face.
        ALDAREX.GameDataMgr.shiLiHongBaoData.hongBaoLeiXing = 0;
        ALDAREX.FaceCenter.OpenHongBaoLeiXing();
    }
    private void fYuanBaoClick(GameObject go)
    {
        ALDAREX.GameDataMgr.shiLiHongBaoData.hongBaoLeiXing = 1;
        ALDAREX.FaceCenter.OpenHongBaoLeiXing();
    }
    private void fWuHunClick(GameObject go)
    {
        ALDAREX.GameDataMgr.shiLiHongBaoData.hongBaoLeiXing = 2;
        ALDAREX.FaceCenter.OpenHongBaoLeiXing();
    }
    /// <summary>
    /// Returns at once if page 0 is already shown, so repeated clicks send no request. Unlike the
    /// other two tabs, it also resets the state sprites, hides the effect and hides the ranking
    /// button.
    /// </summary>
    private void ySheTuanClick(GameObject go)
    {
        if (dangQianYe == 0)
        {
            return;
        }
        dangQianYe = 0;
        setQiangZhuangTai();
        MsgShiLiHongBao.Instance.ReqQingQiuHongBao();
        view.sheTuan_sp.GetComponent<UIToggle>().Set(true);
        view.faHongBao_go.gameObject.SetActive(false);
        view.qiangHongBao_go.gameObject.SetActive(false);
        view.sheTuan_go.gameObject.SetActive(true);
        view.UIEffect_go.gameObject.SetActive(false);
        view.Btn_paiHang_sp.gameObject.SetActive(false);
    }
    private void yFaClick(GameObject go)
    {
        // Switching to page 1 requests the send info and shows the ranking button.
        if (dangQianYe == 1)
        {
            return;
        }
        dangQianYe = 1;
        MsgShiLiHongBao.Instance.ReqHuoQuFaHongBaoXinXi();
        view.fa_sp.GetComponent<UIToggle>().Set(true);
        view.sheTuan_go.gameObject.SetActive(false);
        view.qiangHongBao_go.gameObject.SetActive(false);
        view.faHongBao_go.gameObject.SetActive(true);
        view.Btn_paiHang_sp.gameObject.SetActive(true);
    }
    private void yQiangClick(GameObject go)
    {
        // Switching to page 2 requests the get info, whose event refreshes the list and notice.
        if (dangQianYe == 2)
        {
            return;
        }
        dangQianYe = 2;
        MsgShiLiHongBao.Instance.ReqHuoQuLingQuXinXi();
        view.qiang_sp.GetComponent<UIToggle>().Set(true);
        view.sheTuan_go.gameObject.SetActive(false);
        view.faHongBao_go.gameObject.SetActive(false);
        view.qiangHongBao_go.gameObject.SetActive(true);
        view.Btn_paiHang_sp.gameObject.SetActive(true);
    }
    /// <summary>
    /// The ranking button is visible only on pages 1 and 2; on page 0 a click does nothing.
    /// </summary>
    private void paiHangClick(GameObject go)
    {
        if (dangQianYe == 1)
        {
            MsgShiLiHongBao.Instance.ReqFaHongBaoPaiHang();
            return;
        }
        if (dangQianYe == 2)
        {
            MsgShiLiHongBao.Instance.ReqQiangHongBaoPaiHang();
        }
    }
}

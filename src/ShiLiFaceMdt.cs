/*
 * Drives a panel for browsing and joining entries from shiLiData.unionList, creating a new one, or
 * renaming an existing one when isChangeSLName is set before opening. OnOpen configures the panel
 * for whichever mode is active, requests the current list page, and subscribes to three events
 * that OnClose later removes. Rows are recycled through the same five-item wrap scheme used by the
 * search panel, with negative wrap indices mapped to list positions. The create and rename buttons
 * both lead to chuangJieClick, which sends the shared name, flag sprite and type index. When the
 * xunfei plugin is present, creation waits for a group-creation event before sending.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ZMG;
using UI;
using CEvent;
using Ixlarel.Asset;
using DRARIRO;

/// <summary>
/// 势力中介者
/// </summary>
public class ShiLiFaceMdt : MediatorBase<ShiLiFaceView> {
    public override PanelVO uiData {
        get { return PanelData.GetPanelVO(PanelID.ShiLiFace); }
    }

    public override int needPanelNum {
        get {
            return 4;
        }
    }

    /// <summary>
    /// Text IDs shown for the selectable type. The requests carry the index leiXing into this
    /// array, not the ID itself.
    /// </summary>
    public int[] leiXingArr = new int[] { 60035, 60036 , 60037};
    int leiXing;

    Dictionary<GameObject, ShiLiItem> itemDic = new Dictionary<GameObject, ShiLiItem>();
    string shiLiName = "";

    /// <summary>
    /// Set from outside before the panel opens; it switches OnOpen and chuangJieClick into rename
    /// mode.
    /// </summary>
    public bool isChangeSLName;
    /// <summary>
    /// Hour bounds of the rename window, loaded in OnOpen.
    /// </summary>
    int startTime;
    int stopTime;

    /// <summary>
    /// 初始化
    /// </summary>
    public override void OnInit() {
        UIEventListener.Get(view.btn_zuo_sp.gameObject).onClick = ZuoClick;
        UIEventListener.Get(view.btn_you_sp.gameObject).onClick = YouClick;

        UIEventListener.Get(view.BT_guanBi_sp.gameObject).onClick = closeClick;
        UIEventListener.Get(view.BT_chuangJieQueRen_sp.gameObject).onClick = chuangJieClick;
        UIEventListener.Get(view.BT_jiaRu_sp.gameObject).onClick = jiaRuClick;
        UIEventListener.Get(view.BT_chuangJie_sp.gameObject).onClick = chuangJiePnClick;
        UIEventListener.Get(view.BT_xieGai_sp.gameObject).onClick = xiuGaiClick;
        UIEventListener.Get(view.But_kuaiSuJiaRu_sp.gameObject).onClick = kuaiSuJiaRuClick;
        UIEventListener.Get(view.BT_chaZhao_sp.gameObject).onClick = openChaZhao;
        AssetMgr.LoadAssetAsync("UI/ShiLiUI/ShiLiItem.prefab", delegate (ABLoadOperation.AssetOperation ao)
        {
            ItemBase.ClearItemBase(itemDic);
            GameObject mod = (GameObject)ao.GetAsset();

            for (int i = 0; i < 5; i++)
            {
                GameObject go = NGUITools.AddChild(view.Equipwrap.gameObject, mod.gameObject);
                ShiLiItem item = new ShiLiItem();
                item.OnAwake(go);
                itemDic.Add(go, item);
            }

            view.Equipwrap.onInitializeItem = this.RefreshEquip;
            view.Equipwrap.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.shiLiData.unionList.Count) - 1);
            view.Equipwrap.LieShu = 1;
            view.Equipwrap.maxIndex = 0;
            view.Equipwrap.enabled = true;
            view.Equipwrap.cullContent = false;
        });

    }

    void ZuoClick(GameObject go) {
        // Steps left with wrap-around; from index 0 it goes to 2, the last entry.
        leiXing--;
        if (leiXing < 0) {
            leiXing = leiXingArr.Length - 1;
        }
        view.jiaRuLeiXin_txt.text = JSUtil.FormatUIString(leiXingArr[leiXing]);
    }

    void YouClick(GameObject go) {
        // Steps right with wrap-around; from index 2 it goes back to 0.
        leiXing++;
        if (leiXing > (leiXingArr.Length - 1)) {
            leiXing = 0;
        }
        view.jiaRuLeiXin_txt.text = JSUtil.FormatUIString(leiXingArr[leiXing]);
    }

    void openChaZhao(GameObject go) {
        ALDAREX.FaceCenter.OpenShiLiChaZhao();
    }

    void kuaiSuJiaRuClick(GameObject go) {
        MsgShiLi.Instance.ReqKuaiSuJiaRu();
    }

    /// <summary>
    /// 打开旗帜选择
    /// </summary>
    void xiuGaiClick(GameObject go) {
        ALDAREX.FaceCenter.OpenJunQiXuanZe();
    }

    /// <summary>
    /// 刷新每一项
    /// </summary>
    void RefreshEquip(GameObject go, int wrapIndex, int realIndex) {
        List<Response12183.UnionInfo> listInfo = ALDAREX.GameDataMgr.shiLiData.unionList;
        ShiLiItem item = itemDic[go];
        // The wrap index runs from 0 down to -(Count - 1), so its absolute value is the list
        // position.
        int absIndex = Mathf.Abs(realIndex);
        if (absIndex >= listInfo.Count) {
            go.SetActive(false);
            return;
        }
        if (!go.activeSelf) { go.SetActive(true); }
        item.setPanel(listInfo[absIndex]);
    }

    /// <summary>
    /// 创建面板打开
    /// </summary>
    void chuangJiePnClick(GameObject go) {
        view.jiaRuShiLi_pn.gameObject.SetActive(false);
        view.chuangJieShiLi_pn.gameObject.SetActive(true);
    }

    /// <summary>
    /// 加入面板打开
    /// </summary>
    void jiaRuClick(GameObject go) {
        view.jiaRuShiLi_pn.gameObject.SetActive(true);
        view.chuangJieShiLi_pn.gameObject.SetActive(false);
    }

    /// <summary>
    /// 创建或改名
    /// </summary>
    void chuangJieClick(GameObject go) {
        if (isChangeSLName)
        {
            // Turns server seconds into a fractional hour of the day, then shifts it by eight
            // hours and wraps it. For example, 57600 s gives 16.0, plus 8 is 24, which wraps to 0.
            double seconds = TimeMgr.serverTime % 86400d / 3600d;
            seconds += 8;
            if (seconds >= 24)
            {
                seconds -= 24;
            }

            uint gold = ALDAREX.GameDataMgr.shiLiData.ChangeNameGold();
            // Renaming is allowed only when startTime <= hour < stopTime. With bounds 10 and 22,
            // 21.5 passes but 22.0 is refused.
            if (seconds < startTime || seconds >= stopTime)
            {
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.DownFloat_YuYin, 0, JSUtil.FormatUIString(200055, startTime, stopTime));
                return;
            }

            // When IsGoldFulfil is false, this method shows nothing and simply returns.
            if (ALDAREX.GameDataMgr.playerData.IsGoldFulfil(gold))
            {
                if (shiLiName != "")
                {
                    MsgShiLi.Instance.ReqChangeSLName(shiLiName, ALDAREX.GameDataMgr.shiLiData.junQiXiuGai, (uint)leiXing);

                    // The panel closes right after the rename request is sent.
                    closeClick(null);
                }
                else
                {
                    ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.DownFloat_YuYin, 0, JSUtil.FormatUIString(60057));
                }
            }
            // This return keeps rename mode from ever reaching the creation path below.
            return;
        }

        // The cost is checked against config entry 1, the same figure that OnOpen shows in
        // huaFeiShuLiang_txt.
        if (ALDAREX.GameDataMgr.playerData.IsGoldFulfil((uint)CfgMgr.Instance.GetUnionConfigCfg(1).createCostGold))
        {
            if (shiLiName != "")
            {
                // Creation only happens after the player accepts the Cancel/Sure dialog; the
                // second action slot is null.
                ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(60090, CfgMgr.Instance.GetUnionConfigCfg(1).createCostGold), DialogType.Cancel_Sure, new System.Action[]
                {
                    delegate ()
                    {
                        if (PluginsSdkMgr.xunfeiPlugin != null)
                        {
                            // The listener is added before the dispatch so that a reply arriving
                            // synchronously is not missed. The group name follows
                            // "union_{server_id}_{unique id}".
                            ZEventCenter.AddEventListener("XunFei_GetWorldGroupInfo", CreateMsgGroup);
                            ZEventCenter.DispatchEvent(new ZEvent("XunFei_CreateGroup", 2,  EString.EFormat("union_{0}_{1}", ALDAREX.GameDataMgr.loginData.CurrentServerUnit.server_id, JSUtil.GetOnlyId())));
                        }
                        else
                        {
                            // Without the plugin, the locally built group name goes straight into
                            // the create request.
                            MsgShiLi.Instance.ReqChuangJie(shiLiName, ALDAREX.GameDataMgr.shiLiData.junQiXiuGai, (uint)leiXing, EString.EFormat("union_{0}_{1}", ALDAREX.GameDataMgr.loginData.CurrentServerUnit.server_id, JSUtil.GetOnlyId()));
                        }

                    }
                }, null);
            }
            else
            {
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.DownFloat_YuYin, 0, JSUtil.FormatUIString(60057));
            }
        }
    }


    void CreateMsgGroup(ZEvent ev)
    {
        // This is a one-shot handler that unsubscribes itself, and the group ID comes from the
        // event's argument.
        ZEventCenter.RemoveEventListener("XunFei_GetWorldGroupInfo", CreateMsgGroup);
        MsgShiLi.Instance.ReqChuangJie(shiLiName, ALDAREX.GameDataMgr.shiLiData.junQiXiuGai, (uint)leiXing, ev.arg.ToString());
    }
    /// <summary>
    /// 刷新
    /// </summary>
    void upDataLieBiao(ZEvent go = null) {

        // The list is sorted before the range is recomputed and all rows are redrawn from their
        // reset positions.
        ALDAREX.GameDataMgr.shiLiData.shengQingPaiXu();

        view.Equipwrap.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.shiLiData.unionList.Count) - 1);
        view.Equipwrap.ResetAllItemAndResetPositions();
        view.ShiLiLieBiao_sv.ResetPosition();
    }

    /// <summary>
    /// 旗帜数据修改
    /// </summary>
    void upDataJunQi(ZEvent go = null) {
        view.Player_sp.spriteName = ALDAREX.GameDataMgr.shiLiData.junQiXiuGai;
    }

    /// <summary>
    /// 关闭
    /// </summary>
    void closeClick(GameObject go) {
        ALDAREX.FaceCenter.CloseShiLi(true);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        ItemBase.ClearItemBase(itemDic);
    }

    /// <summary>
    /// 关闭
    /// </summary>
    public override void OnClose() {
        ZEventCenter.RemoveEventListener("EV_TANHUANG_DOWN", daoDi);
        ZEventCenter.RemoveEventListener("EV_SHILI_JIARULIEBIAO", upDataLieBiao);
        ZEventCenter.RemoveEventListener("EV_SHILI_UPDATA_JUNQI", upDataJunQi);
        // The list is emptied on close, and again on open, so stale entries never show before the
        // server replies.
        ALDAREX.GameDataMgr.shiLiData.unionList.Clear();
    }

    /// <summary>
    /// 开启
    /// </summary>
    public override void OnOpen() {
        UIPanel panel = view.mTransform.GetComponent<UIPanel>();
        // Sub-panels are stacked above the base panel in a fixed depth order: create, then join,
        // then the item list on top.
        view.chuangJieShiLi_pn.depth = panel.depth + 1;
        view.jiaRuShiLi_pn.depth = panel.depth + 2;
        view.Panel_equip_pn.depth = panel.depth + 3;

        EventDelegate.Add(view.shuRuKuang_ip.onChange, change);
        //icon
        view.Player_sp.spriteName = ALDAREX.GameDataMgr.shiLiData.junQiXiuGai;

        ZEventCenter.AddEventListener("EV_TANHUANG_DOWN", daoDi);
        ZEventCenter.AddEventListener("EV_SHILI_JIARULIEBIAO", upDataLieBiao);
        ZEventCenter.AddEventListener("EV_SHILI_UPDATA_JUNQI", upDataJunQi);

        view.huaFeiShuLiang_txt.text = CfgMgr.Instance.GetUnionConfigCfg(1).createCostGold.ToString();
        ALDAREX.GameDataMgr.shiLiData.unionList.Clear();
        // Both bounds come from two separate calls to StartAndStopChangeNameTime.
        startTime = ALDAREX.GameDataMgr.shiLiData.StartAndStopChangeNameTime()[0];
        stopTime = ALDAREX.GameDataMgr.shiLiData.StartAndStopChangeNameTime()[1];
        view.BT_changeSLnameTile_go.SetActive(isChangeSLName);

        view.BT_chaZhao_sp.gameObject.SetActive(!isChangeSLName);
        view.changeSLtimeTips_txt.gameObject.SetActive(isChangeSLName);

        view.changeSLtimeTips_txt.text = JSUtil.FormatUIString(200064, startTime, stopTime);//必须修改的限制时间提示
        view.changeSLnameTile_txt.text = JSUtil.FormatUIString(200059);//加入或创建的标题
        view.chuangJieHuaFei_txt.text = isChangeSLName ? JSUtil.FormatUIString(200057) : JSUtil.FormatUIString(60240);
        view.bt_chuangJie_txt.text = isChangeSLName ? JSUtil.FormatUIString(200058) : JSUtil.FormatUIString(60241);
        view.BT_chuangJie_sp.gameObject.SetActive(!isChangeSLName);
        view.BT_jiaRu_sp.gameObject.SetActive(!isChangeSLName);

        // Rename mode shows the rename cost and jumps straight to the create sub-panel; otherwise
        // the current page of the join list is requested.
        if (isChangeSLName)
        {
            view.huaFeiShuLiang_txt.text = ALDAREX.GameDataMgr.shiLiData.ChangeNameGold().ToString();//改名占的钻
            chuangJiePnClick(null);
        }
        else
        {
            MsgShiLi.Instance.ReqJiaRu(ALDAREX.GameDataMgr.shiLiData.curPage);
        }

        // The type selection resets to the first entry on every open.
        leiXing = 0;
        view.jiaRuLeiXin_txt.text = JSUtil.FormatUIString(leiXingArr[leiXing]);
    }

    /// <summary>
    /// Re-requests the current page whenever "EV_TANHUANG_DOWN" fires.
    /// </summary>
    void daoDi(ZEvent go = null) {
        MsgShiLi.Instance.ReqJiaRu(ALDAREX.GameDataMgr.shiLiData.curPage);
    }

    void change() {
        shiLiName = view.shuRuKuang_ip.label.text;
    }
}

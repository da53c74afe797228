/*
 * Runs the union main panel. OnInit wires every button, and OnOpen plays the entry animation,
 * subscribes to three events, binds the shared ShiLiData, registers for per-frame updates and asks
 * the server for member info. When that info arrives, upDataChengYuan fills in the name, member
 * count and announcement, and shows or hides buttons by the player's myZhiWei. Nearly every click
 * handler first checks _data.isNormalUseFunction and shows floating text 40955 when it is false;
 * otherwise it opens another face, sometimes after a function-open check. The announcement bubble
 * flips on or off every 5 seconds in ZUpdate, timed from qiShi, and OnClose undoes the listeners
 * and the update registration.
 */
using CEvent;
using System;
using System.Collections.Generic;
using UI;
using UnityEngine;
using ZMG;

public class ShiLiJieZhuFaceMdt : MediatorBase<ShiLiJieZhuFaceView>, IZUpdate
{
    /// <summary>
    /// Time of the last announcement show or toggle. ZUpdate measures its 5 second interval from
    /// here, and every place that shows or toggles the bubble resets it.
    /// </summary>
    private float qiShi = Time.time;
    /// <summary>
    /// Assigned only in OnOpen, yet every click and event handler reads it, so they depend on
    /// OnOpen having run first.
    /// </summary>
    private ShiLiData _data;
    /// <summary>
    /// Cached tween on the top bar. UIDongHua fetches it, or adds it if missing, and replays it on
    /// each open.
    /// </summary>
    private TweenPosition tp_shang;

    public override void OnInit()
    {
        UIEventListener.Get(base.view.Btn_shiLi_sp.gameObject).onClick = new Action<GameObject>(this.shiLiClick);
        UIEventListener.Get(base.view.Btn_shiLiHuoDong_sp.gameObject).onClick = new Action<GameObject>(this.huoDongClick);
        UIEventListener.Get(base.view.Btn_shiLiJiBai_sp.gameObject).onClick = new Action<GameObject>(this.jiBaiClick);
        UIEventListener.Get(base.view.Btn_gongGao_sp.gameObject).onClick = new Action<GameObject>(this.OnClickGongGao);
        UIEventListener.Get(base.view.Btn_meiRiLingQu_sp.gameObject).onClick = new Action<GameObject>(this.EveryDayFreePropClick);
        UIEventListener.Get(base.view.Btn_paiHangBang_sp.gameObject).onClick = new Action<GameObject>(this.PaiHangBangClick);
        UIEventListener.Get(base.view.Btn_shiLiFuBen_sp.gameObject).onClick = new Action<GameObject>(this.FuBenClick);
        UIEventListener.Get(base.view.Btn_shiLiShangDian_sp.gameObject).onClick = new Action<GameObject>(this.ShopClick);
        UIEventListener.Get(base.view.Btn_shuoMing_sp.gameObject).onClick = new Action<GameObject>(this.OnClickHelp);
        UIEventListener.Get(base.view.changeShiliName_go).onClick = new Action<GameObject>(this.ChangeSLName);
        UIEventListener.Get(base.view.Btn_TodayInfo_sp.gameObject).onClick = new Action<GameObject>(this.OpenTodayInfoFace);
        // The war button uses an inline handler. It runs the same isNormalUseFunction gate, then
        // opens the face only if IsOpenFunction(0x43, true) passes.
        Action<GameObject> clickDelegate = delegate (GameObject go) {
            if (!this._data.isNormalUseFunction)
            {
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.Custom, 0, new object[] { JSUtil.FormatUIString(40955, new object[0]) });
                return;
            }
            if (ALDAREX.GameDataMgr.functionData.IsOpenFunction(0x43, true))
            {
                ALDAREX.FaceCenter.OpenGrabInterServiceFaceMdt(new object[0]);
            }
        };
        UIEventListener.Get(base.view.Btn_shiLiZhan_sp.gameObject).onClick = clickDelegate;
        // Attaches a notification badge to the main union button. The badge covers three notify
        // types and uses the given size and offset.
        List<NotifyType> types = new List<NotifyType>();
        types.Add(NotifyType.NT_SHILI_SHENGQINGJIARU);
        types.Add(NotifyType.NT_SHILI_BUILD);
        types.Add(NotifyType.NT_SHILI_SCIENCE);
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(base.view.Btn_shiLi_sp.gameObject, 80, types, new Vector3(104f, 30f, 0f));
    }

    /// <summary>
    /// When myZhiWei is below 3, this opens the announcement edit face with argument 1. At 3 or
    /// above it only flips the bubble and restarts the 5 second timer, so a manual toggle always
    /// holds for a full interval.
    /// </summary>
    private void OnClickGongGao(GameObject go)
    {
        if (!this._data.isNormalUseFunction)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.Custom, 0, new object[] { JSUtil.FormatUIString(40955, new object[0]) });
        }
        else if (this._data.myZhiWei < 3)
        {
            ALDAREX.FaceCenter.OpenShiLiGongGaoXiuGai(1);
        }
        else
        {
            base.view.gongGao_go.SetActive(!base.view.gongGao_go.activeSelf);
            this.qiShi = Time.time;
        }
    }

    /// <summary>
    /// Listeners are added before ReqChenYuanXinXi, so the reply event is caught. The daily-claim
    /// button and the reward badge start hidden until upDataChengYuan decides from myZhiWei.
    /// </summary>
    public override void OnOpen()
    {
        this.UIDongHua();
        ZEventCenter.AddEventListener("EV_SHILI_CHENGYUAN", new EventFunc<ZEvent>(this.upDataChengYuan));
        ZEventCenter.AddEventListener("EV_SHILI_CHENGYUANGONGGAO", new EventFunc<ZEvent>(this.SetGongGao));
        ZEventCenter.AddEventListener("EV_SHILI_GETAWARD", new EventFunc<ZEvent>(this.OnGetAward));
        this._data = ALDAREX.GameDataMgr.shiLiData;
        this._data.isMainMsg = true;
        base.view.gongGao_go.SetActive(true);
        base.view.Btn_meiRiLingQu_sp.gameObject.SetActive(false);
        base.view.Btn_LingquNotify_go.SetActive(false);
        // Makes ZUpdate run each frame. OnClose must call RemoveUpdate to match it.
        AllUpdate.AddUpdate(this);
        MsgShiLi.Instance.ReqChenYuanXinXi();
    }

    public override void OnClose()
    {
        AllUpdate.RemoveUpdate(this);
        ZEventCenter.RemoveEventListener("EV_SHILI_GETAWARD", new EventFunc<ZEvent>(this.OnGetAward));
        ZEventCenter.RemoveEventListener("EV_SHILI_CHENGYUAN", new EventFunc<ZEvent>(this.upDataChengYuan));
        ZEventCenter.RemoveEventListener("EV_SHILI_CHENGYUANGONGGAO", new EventFunc<ZEvent>(this.SetGongGao));
    }

    /// <summary>
    /// When myZhiWei is not 3, the reward badge shows only if unionRewardNotify equals 0. The
    /// rewards face opens in every case.
    /// </summary>
    private void OnGetAward(ZEvent ev)
    {
        if (this._data.myZhiWei != 3)
        {
            base.view.Btn_LingquNotify_go.SetActive(this._data.unionRewardNotify == 0);
        }
        ALDAREX.FaceCenter.OpenRewardsFace(new object[0]);
    }

    public override void OnDestroy()
    {
    }

    private void OpenTodayInfoFace(GameObject go)
    {
        if (!this._data.isNormalUseFunction)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.Custom, 0, new object[] { JSUtil.FormatUIString(40955, new object[0]) });
        }
        else
        {
            ALDAREX.FaceCenter.OpenUnionTodayInfoFace();
        }
    }

    private void PaiHangBangClick(GameObject go)
    {
        if (!this._data.isNormalUseFunction)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.Custom, 0, new object[] { JSUtil.FormatUIString(40955, new object[0]) });
        }
        else
        {
            ALDAREX.FaceCenter.OpenTopInfoFace(new object[] { 0x1f5 });
        }
    }

    /// <summary>
    /// Copies the announcement, forces the bubble visible and restarts the timer, so a new
    /// announcement stays up for 5 seconds before ZUpdate hides it.
    /// </summary>
    private void SetGongGao(ZEvent go = null)
    {
        base.view.gongGaoNeiRong_txt.text = this._data.announcement;
        base.view.gongGao_go.SetActive(true);
        this.qiShi = Time.time;
    }

    private void shiLiClick(GameObject go)
    {
        if (!this._data.isNormalUseFunction)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.Custom, 0, new object[] { JSUtil.FormatUIString(40955, new object[0]) });
        }
        else
        {
            ALDAREX.FaceCenter.OpenYongYouShiLi();
        }
    }

    private void huoDongClick(GameObject go)
    {
        if (!this._data.isNormalUseFunction)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.Custom, 0, new object[] { JSUtil.FormatUIString(40955, new object[0]) });
        }
        else if (ALDAREX.GameDataMgr.functionData.IsOpenShiLiHuoDong(true))
        {
            ALDAREX.FaceCenter.OpenShiLiHuoDong();
        }
    }

    private void jiBaiClick(GameObject go)
    {
        if (!this._data.isNormalUseFunction)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.Custom, 0, new object[] { JSUtil.FormatUIString(40955, new object[0]) });
        }
        else
        {
            ALDAREX.FaceCenter.OpenShiLiJiBai();
        }
    }

    private void FuBenClick(GameObject go)
    {
        if (!this._data.isNormalUseFunction)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.Custom, 0, new object[] { JSUtil.FormatUIString(40955, new object[0]) });
        }
        else if (ALDAREX.GameDataMgr.functionData.IsOpenShiLiFuBen(true) && ALDAREX.GameDataMgr.shiliFubenData.IsOpenShiliFubenFace(true))
        {
            ALDAREX.FaceCenter.OpenShiliFubenFace();
        }
    }

    private void ShopClick(GameObject go)
    {
        if (!this._data.isNormalUseFunction)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.Custom, 0, new object[] { JSUtil.FormatUIString(40955, new object[0]) });
        }
        else
        {
            ALDAREX.FaceCenter.OpenShopFace(new object[] { 6 });
        }
    }

    private void OnClickHelp(GameObject go)
    {
        if (!this._data.isNormalUseFunction)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.Custom, 0, new object[] { JSUtil.FormatUIString(40955, new object[0]) });
        }
        else
        {
            ALDAREX.FaceCenter.OpenHelpFace(JSUtil.FormatUIString(60124, new object[0]), JSUtil.FormatUIString(60125, new object[0]));
        }
    }

    /// <summary>
    /// Caches the current hero list, then sends the daily award request. This handler changes no UI
    /// itself.
    /// </summary>
    private void EveryDayFreePropClick(GameObject go)
    {
        if (!this._data.isNormalUseFunction)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.Custom, 0, new object[] { JSUtil.FormatUIString(40955, new object[0]) });
        }
        else
        {
            ALDAREX.GameDataMgr.heroData.CacheBeforHeroList();
            MsgShiLi.Instance.ReqDailyAward();
        }
    }

    private void ChangeSLName(GameObject go)
    {
        if (!this._data.isNormalUseFunction)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.Custom, 0, new object[] { JSUtil.FormatUIString(40955, new object[0]) });
        }
        else
        {
            ALDAREX.FaceCenter.OpenShiLi(true);
        }
    }

    /// <summary>
    /// Handles EV_SHILI_CHENGYUAN. For myZhiWei 2, the rename button is hidden, the daily button is
    /// shown and the badge follows unionRewardNotify. For 3, the daily button is hidden and the
    /// badge keeps its state, which is hidden from OnOpen.
    /// </summary>
    private void upDataChengYuan(ZEvent go = null)
    {
        if (this._data.myZhiWei != 3)
        {
            base.view.Btn_LingquNotify_go.SetActive(this._data.unionRewardNotify == 0);
        }
        base.view.changeShiliName_go.SetActive(this._data.myZhiWei == 1);
        base.view.Btn_meiRiLingQu_sp.gameObject.SetActive(this._data.myZhiWei != 3);
        // Passes false here, while the click handler passes true. An open feature shows the
        // particle effect and a hint when a red bag or role roll hint exists; a closed one shows
        // the grey sprite.
        if (ALDAREX.GameDataMgr.functionData.IsOpenShiLiHuoDong(false))
        {
            base.view.shiliHuoDongNp_go.SetActive(ALDAREX.GameDataMgr.shiLiHongBaoData.GetRedBagHint() || this._data.GetRoleRollHint());
            base.view.hui_huoDong_sp.gameObject.SetActive(false);
            base.view.ui_deng_ps.gameObject.SetActive(true);
        }
        else
        {
            base.view.shiliHuoDongNp_go.SetActive(false);
            base.view.hui_huoDong_sp.gameObject.SetActive(true);
            base.view.ui_deng_ps.gameObject.SetActive(false);
        }
        if (ALDAREX.GameDataMgr.functionData.IsOpenShiLiFuBen(false))
        {
            base.view.hui_fuBen_sp.gameObject.SetActive(false);
            base.view.ui_xuanwo_ps.gameObject.SetActive(true);
        }
        else
        {
            base.view.hui_fuBen_sp.gameObject.SetActive(true);
            base.view.ui_xuanwo_ps.gameObject.SetActive(false);
        }
        base.view.name_txt.text = this._data.unionName;
        // Builds the count as unionNum/maxMember, where maxMember comes from the upgrade config
        // for unionLv. For example, 18 members at a level whose config allows 30 shows "18/30".
        base.view.shuLiang_txt.text = this._data.unionNum + "/" + CfgMgr.Instance.GetUnionUpgradeCfg((int) this._data.unionLv).maxMember;
        base.view.gongGaoNeiRong_txt.text = this._data.announcement;
    }

    /// <summary>
    /// Checks every frame. If qiShi is 10 and the time reaches 15.02, the bubble flips and qiShi
    /// becomes 15.02, so it alternates about every 5 seconds.
    /// </summary>
    public void ZUpdate()
    {
        if ((Time.time - this.qiShi) > 5f)
        {
            base.view.gongGao_go.SetActive(!base.view.gongGao_go.activeSelf);
            this.qiShi = Time.time;
        }
    }

    /// <summary>
    /// Slides the top bar from y 130 to y 0 in 0.3 s, keeping its z and resetting its scale. Each
    /// button is moved to its tween's from position before playing, so every open starts the
    /// animation from the same spot.
    /// </summary>
    private void UIDongHua()
    {
        base.view.shang_go.transform.localScale = Vector3.one;
        this.tp_shang = base.view.shang_go.GetComponent<TweenPosition>();
        if (this.tp_shang == null)
        {
            this.tp_shang = base.view.shang_go.AddComponent<TweenPosition>();
        }
        this.tp_shang.from = new Vector3(0f, 130f, base.view.shang_go.transform.localPosition.z);
        this.tp_shang.to = new Vector3(0f, 0f, base.view.shang_go.transform.localPosition.z);
        this.tp_shang.duration = 0.3f;
        this.tp_shang.ResetToBeginning();
        this.tp_shang.PlayForward();
        base.view.Btn_paiHangBang_sp.transform.localPosition = base.view.Btn_paiHangBang_tp.from;
        JSUtil.PlayTw(base.view.Btn_paiHangBang_tp);
        base.view.Btn_shiLiShangDian_sp.transform.localPosition = base.view.Btn_shiLiShangDian_tp.from;
        JSUtil.PlayTw(base.view.Btn_shiLiShangDian_tp);
        base.view.Btn_TodayInfo_sp.transform.localPosition = base.view.Btn_TodayInfo_tp.from;
        JSUtil.PlayTw(base.view.Btn_TodayInfo_tp);
        base.view.Btn_gongGao_sp.transform.localPosition = base.view.Btn_gongGao_tp.from;
        JSUtil.PlayTw(base.view.Btn_gongGao_tp);
        base.view.Btn_shuoMing_sp.transform.localPosition = base.view.Btn_shuoMing_tp.from;
        JSUtil.PlayTw(base.view.Btn_shuoMing_tp);
        base.view.Btn_meiRiLingQu_sp.transform.localPosition = base.view.Btn_meiRiLingQu_tp.from;
        JSUtil.PlayTw(base.view.Btn_meiRiLingQu_tp);
    }

    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.ShiLiJieZhuFace);
        }
    }

    public override int needPanelNum
    {
        get
        {
            return 1;
        }
    }
}

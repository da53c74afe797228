/*
 * Runs the combat-power contest panel with five tabs: activity ranking, ranking rewards, power
 * rewards, an about page that shows a hero model, and rules. OnInit loads three item prefabs
 * asynchronously, clones seven reusable rows for each list and hooks each wrap container to a
 * refresh callback. Clicking a tab hides all tabs through setPanel and shows one; the list tabs
 * also send a request, and the matching event later resets that wrap container to the new list
 * length. OnOpen and OnClose add and remove the event listeners and the per-frame ZUpdate, which
 * drives the countdown and closes the panel when the activity's close time passes.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using CEvent;
using Ixlarel.Asset;
using ZMG;

public class ZhanLiBiPinFaceMdt : UI.MediatorBase<ZhanLiBiPinFaceView>, IZUpdate
{
    /// <summary>
    /// Display sprite for the hero model; it is bound in OnOpen and unbound in OnClose.
    /// </summary>
    private UIFBXDisplaySprite fbx_sprite;
    /// <summary>
    /// Maps each cloned row object to its item wrapper, because the refresh callbacks receive only
    /// the GameObject and must look up the wrapper.
    /// </summary>
    private Dictionary<GameObject, UI.ItemBase> PaiMingItemDic = new Dictionary<GameObject, UI.ItemBase>();
    private Dictionary<GameObject, UI.ItemBase> PaiHangJiangLiItemDic = new Dictionary<GameObject, UI.ItemBase>();
    private Dictionary<GameObject, UI.ItemBase> ZhanLiJiangLiItemDic = new Dictionary<GameObject, UI.ItemBase>();
    private int closeTime; //关闭的时间
    private int endTime; //结束时间
    private int lastTime; //上一次结束时间
    private int djsTime; //倒计时时间
    private int closeDjsTime; //关闭倒计时时间
    private float timer = 0.0f;
    private int sTime;

    /// <summary>
    /// Hero shown on the about tab; set by guanYuJieShaoClick and read by CreatModel's callback.
    /// </summary>
    private HeroUnit _curHero;

    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.ZhanLiBiPinFace); }
    }

    public override int needPanelNum
    {
        get { return 1; }
    }

    /// <summary>
    /// MVC框架里面的OnInit，可以静态构建静态的UI元素
    /// </summary>
    public override void OnInit()
    {
        UIEventListener.Get(view.huoDongPaiHang_sp.gameObject).onClick = huoDongPaiHangClick; //活动排行
        UIEventListener.Get(view.huoDongJiangLi_sp.gameObject).onClick = huoDongJiangLiClick; //活动奖励
        UIEventListener.Get(view.zhanLiJiangLi_sp.gameObject).onClick = zhanLiJiangLiClick; //战力奖励
        UIEventListener.Get(view.guanYuJieShao_sp.gameObject).onClick = guanYuJieShaoClick; //关于介绍
        UIEventListener.Get(view.guiZeShuoMing_sp.gameObject).onClick = guiZeShuoMingClick; //规则说明
        fbx_sprite = view.Texture_hero_go.GetComponent<UIFBXDisplaySprite>();
        // The callback runs once the prefab has loaded. The seven clones are reused for every list
        // entry through onInitializeItem.
        AssetMgr.LoadAssetAsync("UI/ZhanLiBiPinUI/HuoDongPaiMingItem.prefab", (ao) =>
        {
            GameObject go = (GameObject) ao.GetAsset();
            for (int i = 0; i < 7; i++)
            {
                // Set on the prefab before each clone so the copy keeps the drag target, and
                // dragging a row scrolls the list panel.
                go.GetComponent<UIDragScrollView>().scrollView =
                    view.Panel_HDPM_pn.GetComponent<UIScrollView>();
                GameObject itemGo = NGUITools.AddChild(view.Equipwrap.gameObject, go.gameObject);
                var item = new HuoDongPaiMingItem();
                item.OnAwake(itemGo);
                PaiMingItemDic.Add(itemGo, item);
            }

            //容器的初始化
            view.Equipwrap.onInitializeItem = ItemRefreshEquip;
            // Indices run from minIndex up to maxIndex 0, so the callbacks get realIndex 0, -1,
            // and so on, and use its absolute value. Example: 12 ranking entries give minIndex -11
            // and list indices 0 to 11.
            view.Equipwrap.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.zhanLiBiPinData.paiHangBangList.Count) - 1);
            view.Equipwrap.LieShu = 1;
            view.Equipwrap.maxIndex = 0;
            view.Equipwrap.enabled = true;
            view.Equipwrap.cullContent = false;
        }); //活动排行
        AssetMgr.LoadAssetAsync("UI/ZhanLiBiPinUI/HuoDongJiangLiItem.prefab", (ao) =>
        {
            GameObject go = (GameObject) ao.GetAsset();
            for (int i = 0; i < 7; i++)
            {
                go.GetComponent<UIDragScrollView>().scrollView =
                    view.Panel_HDJL_pn.GetComponent<UIScrollView>();
                GameObject itemGo = NGUITools.AddChild(view.PHJLEquipwrap.gameObject, go.gameObject);
                var item = new HuoDongJiangLiItem();
                item.OnAwake(itemGo);
                PaiHangJiangLiItemDic.Add(itemGo, item);
            }

            //容器的初始化
            view.PHJLEquipwrap.onInitializeItem = PaiHangJiangLiRefreshEquip;
            // This setup uses the ranking list length; zhanLiPaiHangJiangLi later resets minIndex
            // from the reward list length.
            view.PHJLEquipwrap.minIndex =
                -(Mathf.CeilToInt(ALDAREX.GameDataMgr.zhanLiBiPinData.paiHangBangList.Count) - 1);
            view.PHJLEquipwrap.LieShu = 1;
            view.PHJLEquipwrap.maxIndex = 0;
            view.PHJLEquipwrap.enabled = true;
            view.PHJLEquipwrap.cullContent = false;
        }); //排行奖励
        AssetMgr.LoadAssetAsync("UI/ZhanLiBiPinUI/ZhanLiJiangLiItem.prefab", (ao) =>
        {
            GameObject go = (GameObject) ao.GetAsset();
            for (int i = 0; i < 7; i++)
            {
                go.GetComponent<UIDragScrollView>().scrollView =
                    view.Panel_ZLJL_pn.GetComponent<UIScrollView>();
                GameObject itemGo = NGUITools.AddChild(view.DDJLEquipwrap.gameObject, go.gameObject);
                var item = new ZhanLiJiangLiItem();
                item.OnAwake(itemGo);
                ZhanLiJiangLiItemDic.Add(itemGo, item);
            }

            //容器的初始化
            view.DDJLEquipwrap.onInitializeItem = ZhanLiJiangLiRefreshEquip;
            view.DDJLEquipwrap.minIndex =
                -(Mathf.CeilToInt(ALDAREX.GameDataMgr.zhanLiBiPinData.zhanLiJiangLiList.Count) - 1);
            view.DDJLEquipwrap.LieShu = 1;
            view.DDJLEquipwrap.maxIndex = 0;
            view.DDJLEquipwrap.enabled = true;
            view.DDJLEquipwrap.cullContent = false;
        }); //战力奖励
    }

    public void ZUpdate()
    {
        // Both countdowns are recomputed every frame from server time: closeDjsTime runs to the
        // activity's end time and djsTime to its real end time.
        closeDjsTime = closeTime - (int) TimeMgr.serverTime;
        djsTime = endTime - (int) TimeMgr.serverTime;
        // The text is rebuilt only when the remaining seconds change, and lastTime keeps the value
        // from before the one-second decrement. Example: 90061 seconds left becomes 90060 and
        // reads 1Day 1H 1M 0S.
        if (djsTime != lastTime)
        {
            lastTime = djsTime;
            djsTime--;
            string t = djsTime / 86400 + "Day ";
            string e = djsTime % 86400 / 3600 + "H ";
            string n = djsTime % 86400 % 3600 / 60 + "M ";
            string i = djsTime % 86400 % 3600 % 60 + "S ";
            view.daoJiShi_txt.text = t + e + n + i;
        }

        // A non-positive countdown overrides the time text with "closed"; the panel stays open
        // until closeDjsTime also runs out.
        if (djsTime <= 0)
        {
            view.daoJiShi_txt.text = "closed";
        }

        if (closeDjsTime <= 0)
        {
            ALDAREX.FaceCenter.CloseZhanLiBiPinFace();
        }
    }

    /// <summary>
    /// 活动排行
    /// </summary>
    private void huoDongPaiHangClick(GameObject go)
    {
        // Hide every tab, show the ranking tab and request data; paiHangBangShuJu fills the list
        // when EV_ZHANLIBIPIN_PAIHANGBANG arrives.
        setPanel();
        view.huoDongPaiMing_go.SetActive(true);
        MsgZhanLiBiPin.Instance.ReqLiShiZuiGaoZhanLi();
    }

    /// <summary>
    /// 活动排行
    /// </summary>
    public void paiHangBangShuJu(ZEvent go = null)
    {
        view.ZhanDouLi_txt.text = ALDAREX.GameDataMgr.zhanLiBiPinData.ziShengZhanDouLi + "";
        view.paiMing_txt.text = ALDAREX.GameDataMgr.zhanLiBiPinData.ziJiPaiMing + "";
        // Shows the not-ranked label when the player's rank is above 50.
        view.weiShangBang_txt.gameObject.SetActive(ALDAREX.GameDataMgr.zhanLiBiPinData.ziJiPaiMing > 50);
        // Clear the rows, recompute minIndex for the new list length, then rebuild the row
        // positions and scroll the view back to the start.
        view.Equipwrap.ResetAllItem(false);
        view.Equipwrap.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.zhanLiBiPinData.paiHangBangList.Count) - 1);
        view.Equipwrap.ResetAllItemAndResetPositions();
        view.ZhanLiBiPin_sv.ResetPosition();
    }

    private void ItemRefreshEquip(GameObject go, int wrapIndex, int realIndex)
    {
        List<Response10861.RankInfo> campDicBuffer = ALDAREX.GameDataMgr.zhanLiBiPinData.paiHangBangList;
        var tempView = (HuoDongPaiMingItem) PaiMingItemDic[go];
        // realIndex is zero or negative here, so its absolute value is the list index. Rows past
        // the end of the list are hidden and shown again once an index fits.
        int index = Mathf.Abs(realIndex);
        if (index >= campDicBuffer.Count)
        {
            go.SetActive(false);
            return;
        }

        if (!go.activeSelf)
        {
            go.SetActive(true);
        }

        tempView.setPanel(campDicBuffer[index]);
    }


    /// <summary>
    /// 活动奖励
    /// </summary>
    private void huoDongJiangLiClick(GameObject go)
    {
        setPanel();
        view.huoDongJiangLi_go.SetActive(true);
        MsgZhanLiBiPin.Instance.ReqZhanLiPaiMing();
    }

    /// <summary>
    /// 活动奖励
    /// </summary>
    private void zhanLiPaiHangJiangLi(ZEvent go = null)
    {
        view.ZhanDouLi_txt.text = ALDAREX.GameDataMgr.zhanLiBiPinData.ziShengZhanDouLi + "";
        view.paiMing_txt.text = ALDAREX.GameDataMgr.zhanLiBiPinData.ziJiPaiMing + "";
        view.PHJLEquipwrap.ResetAllItem(false);
        // Sizes the list from paiMingJiangLiList, the list that PaiHangJiangLiRefreshEquip reads.
        view.PHJLEquipwrap.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.zhanLiBiPinData.paiMingJiangLiList.Count) - 1);
        view.PHJLEquipwrap.ResetAllItemAndResetPositions();
        view.PaiHangJiangLi_sv.ResetPosition();
    }

    private void PaiHangJiangLiRefreshEquip(GameObject go, int wrapIndex, int realIndex)
    {
        List<JSCFightingRankCfg> campDicBuffer = ALDAREX.GameDataMgr.zhanLiBiPinData.paiMingJiangLiList;
        var tempView = (HuoDongJiangLiItem) PaiHangJiangLiItemDic[go];
        // Same index mapping as ItemRefreshEquip, applied to the ranking reward configs.
        int index = Mathf.Abs(realIndex);
        if (index >= campDicBuffer.Count)
        {
            go.SetActive(false);
            return;
        }

        if (!go.activeSelf)
        {
            go.SetActive(true);
        }

        tempView.setPanel(campDicBuffer[index]);
    }

    /// <summary>
    /// 战力奖励
    /// </summary>
    private void zhanLiJiangLiClick(GameObject go)
    {
        setPanel();
        view.zhanLiJiangLi_go.SetActive(true);
        MsgZhanLiBiPin.Instance.ReqZhanLiDaDao();
    }

    /// <summary>
    /// 战力奖励
    /// </summary>
    private void daDaoZhanLiJiangLi(ZEvent go = null)
    {
        // Refills the power reward list when EV_ZHANLIBIPIN_DADAOJIANGLI arrives, sizing it from
        // zhanLiJiangLiList.
        view.ZhanDouLi_txt.text = ALDAREX.GameDataMgr.zhanLiBiPinData.ziShengZhanDouLi + "";
        view.paiMing_txt.text = ALDAREX.GameDataMgr.zhanLiBiPinData.ziJiPaiMing + "";
        view.DDJLEquipwrap.ResetAllItem(false);
        view.DDJLEquipwrap.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.zhanLiBiPinData.zhanLiJiangLiList.Count) - 1);
        view.DDJLEquipwrap.ResetAllItemAndResetPositions();
        view.DaDaoJiangLi_sv.ResetPosition();
    }

    private void ZhanLiJiangLiRefreshEquip(GameObject go, int wrapIndex, int realIndex)
    {
        List<JSCFightingPowerCfg> campDicBuffer = ALDAREX.GameDataMgr.zhanLiBiPinData.zhanLiJiangLiList;
        var tempView = (ZhanLiJiangLiItem) ZhanLiJiangLiItemDic[go];
        // Same index mapping as ItemRefreshEquip, applied to the power reward configs.
        int index = Mathf.Abs(realIndex);
        if (index >= campDicBuffer.Count)
        {
            go.SetActive(false);
            return;
        }

        if (!go.activeSelf)
        {
            go.SetActive(true);
        }

        tempView.setPanel(campDicBuffer[index]);
    }

    /// <summary>
    /// 关于介绍
    /// </summary>
    private void guanYuJieShaoClick(GameObject go)
    {
        // The about tab always describes the hero unit with id 1002u. Its name, grade, element,
        // country, descriptions and active skill fill the tab before the model is attached.
        _curHero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(1002u);
        setPanel();
        view.guanYuJieShao_go.SetActive(true);
        view.HeroName_txt.text = _curHero.config.name;
        view.ziZhi_txt.text = JSUtil.FormatUIString(852);
        HeroData.SetGrade(view.Sprite_Quality_sp, view.Sprite_Quality02_sp, _curHero.IntelligenceTip);
        view.SpriteElement_sp.spriteName = HeroData.GetHeroElement(_curHero.HeroElement);
        view.Sprite_county_sp.spriteName = HeroData.GetHeroCountry(_curHero.Country);
        view.jueSeMiaoShu_txt.text = _curHero.config.tipresume;
        view.jueSeJianShao_txt.text = _curHero.config.resume;
        view.jiNeng_txt.text = CfgMgr.Instance.GetSkillCfg(_curHero.config.killed_skill).name;
        view.jiNengMiaoShu_txt.text = _curHero.GetzhudongSkill().InitSkillDescribe();
        // The skill icon is initialized inside SetIconType's callback using the hero's
        // killed_skill id.
        view.jiNengIcon.SetIconType(() => { view.jiNengIcon.SkillIcon.Initialize((uint) _curHero.config.killed_skill); });
        CreatModel();
    }


    //设置UIModel
    private void CreatModel()
    {
        // Once the model is attached, this positions it with the hero's offsets and lets
        // SpinWithMouse on the hero texture rotate it. It then calls ChangeGaoliangShader with
        // true.
        UIModelDisplayMgr.Instance.AttachObject(UIModelDisplayType.Ally, (int) _curHero.id, () =>
        {
            UIModelDisplayMgr.Instance.SetTransform(_curHero.OffsetPos, _curHero.OffsetRot, UIModelDisplayType.Ally,
                (int) _curHero.id);
            UIModelDisplayMgr.Instance.RelationSpin(view.Texture_hero_go.GetComponent<SpinWithMouse>(),
                UIModelDisplayType.Ally, (int) _curHero.id);
            UIModelDisplayMgr.Instance.ChangeGaoliangShader(UIModelDisplayType.Ally, (int) _curHero.id, true);
        });
    }

    /// <summary>
    /// 规则说明
    /// </summary>
    private void guiZeShuoMingClick(GameObject go)
    {
        // The rules tab also hides geRenXinXi_go, which setPanel shows for every other tab.
        setPanel();
        view.guiZeShuoMing_go.gameObject.SetActive(true);
        view.geRenXinXi_go.gameObject.SetActive(false);
    }


    private void setPanel()
    {
        // Hides all five tab roots and shows geRenXinXi_go; each tab handler calls this before
        // showing its own root.
        view.huoDongPaiMing_go.SetActive(false);
        view.zhanLiJiangLi_go.SetActive(false);
        view.huoDongJiangLi_go.SetActive(false);
        view.guanYuJieShao_go.SetActive(false);
        view.guiZeShuoMing_go.SetActive(false);
        view.geRenXinXi_go.gameObject.SetActive(true);
    }


    public override void OnDestroy()
    {
        // Releases the item wrappers created in OnInit.
        UI.ItemBase.ClearItemBase(PaiMingItemDic);
        UI.ItemBase.ClearItemBase(PaiHangJiangLiItemDic);
        UI.ItemBase.ClearItemBase(ZhanLiJiangLiItemDic);
        fbx_sprite = null;
    }

    public override void OnClose()
    {
        // Undoes everything OnOpen registered: the per-frame update, the model binding and the
        // three data listeners.
        AllUpdate.RemoveUpdate(this);
        fbx_sprite.UnBind();
        ZEventCenter.RemoveEventListener("EV_ZHANLIBIPIN_DADAOJIANGLI", daDaoZhanLiJiangLi);
        ZEventCenter.RemoveEventListener("EV_ZHANLIBIPIN_PAIHANGBANG", paiHangBangShuJu);
        ZEventCenter.RemoveEventListener("EV_ZHANLIBIPIN_PAIHANGJIANGLI", zhanLiPaiHangJiangLi);
    }

    public override void OnOpen()
    {
        AllUpdate.AddUpdate(this);
        fbx_sprite.Bind(UIModelDisplayType.Ally);
        ZEventCenter.AddEventListener("EV_ZHANLIBIPIN_DADAOJIANGLI", daDaoZhanLiJiangLi);
        ZEventCenter.AddEventListener("EV_ZHANLIBIPIN_PAIHANGBANG", paiHangBangShuJu);
        ZEventCenter.AddEventListener("EV_ZHANLIBIPIN_PAIHANGJIANGLI", zhanLiPaiHangJiangLi);
        // Gives the ranking, power reward, ranking reward and model panels depths one to four
        // above this panel, so they draw above it in that order.
        var changePaner = view.mTransform.GetComponent<UIPanel>();
        view.Panel_HDPM_pn.depth = changePaner.depth + 1;
        view.Panel_ZLJL_pn.depth = changePaner.depth + 2;
        view.Panel_HDJL_pn.depth = changePaner.depth + 3;
        view.JueSeMoXing_pn.depth = changePaner.depth + 4;
        //默认选活动排行
        setPanel();
        // Selects the ranking tab by default, checks its toggle and requests its data.
        view.huoDongPaiMing_go.SetActive(true);
        view.huoDongPaiHang_sp.GetComponent<UIToggle>().Set(true);
        MsgZhanLiBiPin.Instance.ReqLiShiZuiGaoZhanLi();
        view.geZe_txt.text = JSUtil.FormatUIString(60193);
        // closeTime comes from activityEndTime and drives the auto-close; endTime comes from
        // activityRealEndTime and drives the countdown text.
        closeTime = (int) ALDAREX.GameDataMgr.activityData.GetActivityUnit(ActitityType.ZLBP).activityEndTime; //关闭的时间
        endTime = (int) ALDAREX.GameDataMgr.activityData.GetActivityUnit(ActitityType.ZLBP).activityRealEndTime; //结束时间
        // Reset to zero so any non-zero remaining time on the first ZUpdate counts as a change and
        // writes the text.
        lastTime = 0; //上一次结束时间
    }
}

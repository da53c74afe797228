/*
 * Drives the carnival panel, which has five day buttons (huoDongID) and up to four tabs per day
 * (YeQianID). Each tab shows either a scrolling task list or a single shop offer. OnInit wires the
 * buttons and creates the red-dot badges, then loads the row prefab asynchronously and builds four
 * reusable JiaNianHuaItem rows for the wrap content. OnOpen requests data, registers three events,
 * locks the days that have not opened yet, selects day 0 and tab 0, refreshes the view and starts
 * the per-second countdown; OnClose removes the same listeners and the update. upDataScrollView is
 * the shared refresh used on open, on day and tab clicks, on task pushes and after rewards.
 */
using CEvent;
using Ixlarel.Asset;
using System.Collections.Generic;
using UI;
using UnityEngine;
using ZMG;

public class KaiFuJiaNianHuaFaceMdt : MediatorBase<KaiFuJiaNianHuaFaceView>, IZUpdate
{
    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.KaiFuJiaNianHuaFace);
        }
    }
    public override int needPanelNum
    {
        get
        {
            return 2;
        }
    }

    /// <summary>
    /// Both indices are 0-based and index huoDongShuJuList and YeQianJiHe; the click handlers
    /// derive them from button names.
    /// </summary>
    int huoDongID;//当前活动ID
    int YeQianID;//当前页签ID

    /// <summary>
    /// Maps each instantiated row object to its controller, so RefreshEquip can find the row
    /// controller for the object the wrap gives it.
    /// </summary>
    Dictionary<GameObject, ItemBase> itemDic = new Dictionary<GameObject, ItemBase>();
    public override void OnInit()
    {
        goodsUnit = new PropUnit();
        ToggleXiao01_ny = new NotifyItem(view.ToggleXiao01_go);
        ToggleXiao02_ny = new NotifyItem(view.ToggleXiao02_go);
        ToggleXiao03_ny = new NotifyItem(view.ToggleXiao03_go);
        Toggle01_ny = new NotifyItem(view.Toggle01_go);
        Toggle02_ny = new NotifyItem(view.Toggle02_go);
        Toggle03_ny = new NotifyItem(view.Toggle03_go);
        Toggle04_ny = new NotifyItem(view.Toggle04_go);
        Toggle05_ny = new NotifyItem(view.Toggle05_go);
        AllGoal_ny = new NotifyItem(view.AllGoal_go);
        ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.moNi();
        UIEventListener.Get(view.btn_guanBi_sp.gameObject).onClick = CloseClick;
        UIEventListener.Get(view.Btn_qmbjl_sp.gameObject).onClick = OpenMuBiaoJiangLi;
        UIEventListener.Get(view.Btn_1_kai_sp.gameObject).onClick = huoDongClick;
        UIEventListener.Get(view.Btn_2_kai_sp.gameObject).onClick = huoDongClick;
        UIEventListener.Get(view.Btn_3_kai_sp.gameObject).onClick = huoDongClick;
        UIEventListener.Get(view.Btn_4_kai_sp.gameObject).onClick = huoDongClick;
        UIEventListener.Get(view.Btn_5_kai_sp.gameObject).onClick = huoDongClick;
        UIEventListener.Get(view.Btn_1_feng_sp.gameObject).onClick = fengSuoClick;
        UIEventListener.Get(view.Btn_2_feng_sp.gameObject).onClick = fengSuoClick;
        UIEventListener.Get(view.Btn_3_feng_sp.gameObject).onClick = fengSuoClick;
        UIEventListener.Get(view.Btn_4_feng_sp.gameObject).onClick = fengSuoClick;
        UIEventListener.Get(view.Btn_5_feng_sp.gameObject).onClick = fengSuoClick;
        UIEventListener.Get(view.btn_1_sp.gameObject).onClick = yeQianClick;
        UIEventListener.Get(view.btn_2_sp.gameObject).onClick = yeQianClick;
        UIEventListener.Get(view.btn_3_sp.gameObject).onClick = yeQianClick;
        UIEventListener.Get(view.btn_4_sp.gameObject).onClick = yeQianClick;

        UIEventListener.Get(view.Buy_btn.gameObject).onClick = OnBuyClick;

        // The callback clears any earlier rows first, so the dictionary never holds stale rows. It
        // then instantiates four rows, which the wrap recycles.
        AssetMgr.LoadAssetAsync("UI/KaiFuJiaNianHuaUI/JiaNianHuaItem.prefab", delegate (ABLoadOperation.AssetOperation ao)
        {
            ItemBase.ClearItemBase(itemDic);
            GameObject go2 = (GameObject)ao.GetAsset();
            for (int i = 0; i < 4; i++)
            {
                // This is set on the loaded prefab before each AddChild, so every clone can drag
                // the panel's scroll view.
                go2.GetComponent<UIDragScrollView>().scrollView = view.Panel_equip_pn.GetComponent<UIScrollView>();
                GameObject g = NGUITools.AddChild(view.Equipwrap.gameObject, go2.gameObject);
                JiaNianHuaItem ball = new JiaNianHuaItem();
                ball.OnAwake(g);
                itemDic.Add(g, ball);
            }
            view.Equipwrap.onInitializeItem = RefreshEquip;
            // Real indices run from 0 downward, so a tab with 7 entries gives minIndex -6.
            // CeilToInt of an integer count returns that count unchanged.
            view.Equipwrap.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.huoDongShuJuList[huoDongID].YeQianJiHe[YeQianID].Count) -1);
            view.Equipwrap.LieShu = 1;
            view.Equipwrap.maxIndex = 0;
            view.Equipwrap.enabled = true;
            view.Equipwrap.cullContent = false;
        });
    }

    /// <summary>
    /// Called by the wrap with a row and its real index, which is 0 or negative. A realIndex of -3
    /// shows Items[3]; an index past the list hides the row.
    /// </summary>
    void RefreshEquip(GameObject go, int wrapIndex, int realIndex)
    {
        List<HuoDong> Items = ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.huoDongShuJuList[huoDongID].YeQianJiHe[YeQianID];
        JiaNianHuaItem item = (JiaNianHuaItem)itemDic[go];
        int index = Mathf.Abs(realIndex);
        if (index >= Items.Count)
        {
            go.SetActive(false);
            return;
        }
        // Shows again any row hidden when an earlier, shorter list was displayed.
        if (go.activeSelf == false)
        {
            go.SetActive(true);
        }
        item.setPanel(Items[index]);
    }

    void OpenMuBiaoJiangLi(GameObject go)
    {
        ALDAREX.FaceCenter.OpenJnhMuBiaoJiangLi();
    }

    void CloseClick(GameObject go)
    {
        ALDAREX.FaceCenter.CloseKaiFuJiaNianHua();
    }

    /// <summary>
    /// Releases the rows and badges only; listeners and the update are removed in OnClose, which
    /// pairs with OnOpen.
    /// </summary>
    public override void OnDestroy()
    {
        ItemBase.ClearItemBase(itemDic);
        ToggleXiao01_ny.Clear();
        ToggleXiao02_ny.Clear();
        ToggleXiao03_ny.Clear();
        Toggle01_ny.Clear();
        Toggle02_ny.Clear();
        Toggle03_ny.Clear();
        Toggle04_ny.Clear();
        Toggle05_ny.Clear();
        AllGoal_ny.Clear();

        ToggleXiao01_ny = null;
        ToggleXiao02_ny = null;
        ToggleXiao03_ny = null;
        Toggle01_ny = null;
        Toggle02_ny = null;
        Toggle03_ny = null;
        Toggle04_ny = null;
        Toggle05_ny = null;
        AllGoal_ny = null;

        goods = null;
        goodsUnit = null;
    }

    /// <summary>
    /// Removes exactly what OnOpen added, so opening the panel again does not register duplicate
    /// handlers.
    /// </summary>
    public override void OnClose()
    {
        AllUpdate.RemoveUpdate(this);
        ZEventCenter.RemoveEventListener("TASK_PUSH", upDataScrollView);
        ZEventCenter.RemoveEventListener("TASK_REWARD", TaskRewardBack);
        ZEventCenter.RemoveEventListener("EV_KFJNH_SHOPBUY", ShopBuyBack);
    }

    public override void OnOpen()
    {
        MsgDynamicActivities.Instance.Req12703((uint)TuiGuangActiveType.FESTVALACTIVE);
         UIPanel uiPanel = view.mTransform.GetComponent<UIPanel>();
        // Draws the scroll panel one depth above the window's own panel.
        view.Panel_equip_pn.depth = uiPanel.depth + 1;

        ZEventCenter.AddEventListener("TASK_PUSH", upDataScrollView);
        ZEventCenter.AddEventListener("TASK_REWARD", TaskRewardBack);
        ZEventCenter.AddEventListener("EV_KFJNH_SHOPBUY", ShopBuyBack);

        // All lock buttons are hidden first, then days below the days value are opened and the
        // rest locked; days = 3 opens days 0 to 2 and locks 3 and 4.
        for (int i = 0; i < view.btnFeng_list.Count; i++)
        {
            view.btnFeng_list[i].gameObject.SetActive(false);
        }

        for (int i = 0; i < view.btnKai_list.Count; i++)
        {
            if (ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.days > i)
            {
                view.btnKai_list[i].gameObject.SetActive(true);
                view.btnFeng_list[i].gameObject.SetActive(false);
            }
            else
            {
                view.btnKai_list[i].gameObject.SetActive(false);
                view.btnFeng_list[i].gameObject.SetActive(true);
            }
        }

        // Resets the selection and the toggles to the first day and first tab every time the panel
        // opens.
        huoDongID = 0;
        YeQianID = 0;
        view.btn_1_sp.GetComponent<UIToggle>().Set(true);
        view.Btn_1_kai_sp.GetComponent<UIToggle>().Set(true);

        view.Obj_equip_go.SetActive(true);
        view.Obj_Shop_go.SetActive(false);

        upDataScrollView(null);

        AllUpdate.AddUpdate(this);
    }

    /// <summary>
    /// Takes the id of the last rewarded task and clears propData's reward list before copying that
    /// task's rewards into it, so no earlier rewards remain. It then removes the task unit,
    /// refreshes the list and opens the rewards window.
    /// </summary>
    public void TaskRewardBack(ZEvent e)
    {
        uint id = ALDAREX.GameDataMgr.taskData.taskRwardId;
        List<PropUnit> rewardList = ALDAREX.GameDataMgr.taskData.GetRewardList(id);
        ALDAREX.GameDataMgr.propData.ClearRewardsList();
        for (int i = 0; i < rewardList.Count; i++)
        {
            ALDAREX.GameDataMgr.propData.AddRewardsList(rewardList[i]);
        }
        ALDAREX.GameDataMgr.taskData.DeleteArchieveUnit(id);
        upDataScrollView(null);
        ALDAREX.FaceCenter.OpenRewardsFace();
    }

    /// <summary>
    /// 购买界面回调 刷新商店
    /// </summary>
    public void ShopBuyBack(ZEvent e)
    {
        ALDAREX.FaceCenter.OpenRewardsFace();
        UpateShop();
    }

    /// <summary>
    /// Starts at 0, so the first tick happens as soon as Time.time reaches one second.
    /// </summary>
    float _cur_time;
    /// <summary>
    /// At most once per second, counts startTime down by one to a floor of 0 and shows it as days,
    /// hours, minutes and seconds; 90061 displays "1 d1 h1 min1 s".
    /// </summary>
    public void ZUpdate()
    {
        if (Time.time - _cur_time >= 1)
        {
            _cur_time = Time.time;
            if (ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.startTime > 0)
            {
                ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.startTime--;
            }

            string day = (ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.startTime / 86400) + " d";
            string h = (ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.startTime % 86400 / 3600) + " h";
            string m = (ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.startTime % 86400 % 3600 / 60) + " min";
            string s = (ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.startTime % 86400 % 3600 % 60) + " s";
            view.daoJiShi_txt.text = day + h + m + s;
        }
    }

    /// <summary>
    /// Sorts the data with paiXu, writes the day labels, resizes the wrap range for the current day
    /// and tab, and resets the item and scroll positions before choosing between the shop and the
    /// list.
    /// </summary>
    private void upDataScrollView(ZEvent go = null)
    {
        ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.paiXu();
        upDataPanel();
        view.Equipwrap.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.huoDongShuJuList[huoDongID].YeQianJiHe[YeQianID].Count) - 1);
        view.Equipwrap.ResetAllItemAndResetPositions();
        view.JiaNianHua_sv.ResetPosition();

        // shopToggle is a 1-based tab number, so it is compared with YeQianID + 1; the shop view
        // and the task list are shown in place of each other, the shop filled for this day.
        if (ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.huoDongShuJuList[huoDongID].shopToggle == YeQianID + 1)
        {
            UpateShop();
        }
        view.Obj_equip_go.SetActive(ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.huoDongShuJuList[huoDongID].shopToggle != YeQianID + 1);
        view.Obj_Shop_go.SetActive(ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.huoDongShuJuList[huoDongID].shopToggle == YeQianID + 1);

        // A tab button is shown only when its name is not empty; both labels of each tab get the
        // same name.
        bool b = ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.huoDongShuJuList[huoDongID].yeQian_1Name != "";
        bool b1 = ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.huoDongShuJuList[huoDongID].yeQian_2Name != "";
        bool b2 = ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.huoDongShuJuList[huoDongID].yeQian_3Name != "";
        bool b3 = ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.huoDongShuJuList[huoDongID].yeQian_4Name != "";
        view.btn_1_sp.gameObject.SetActive(b);
        view.btn_2_sp.gameObject.SetActive(b1);
        view.btn_3_sp.gameObject.SetActive(b2);
        view.btn_4_sp.gameObject.SetActive(b3);
        view.btn_1_1_txt.text = view.btn_1_2_txt.text = ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.huoDongShuJuList[huoDongID].yeQian_1Name;
        view.btn_2_1_txt.text = view.btn_2_2_txt.text = ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.huoDongShuJuList[huoDongID].yeQian_2Name;
        view.btn_3_1_txt.text = view.btn_3_2_txt.text = ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.huoDongShuJuList[huoDongID].yeQian_3Name;
        view.btn_4_1_txt.text = view.btn_4_2_txt.text = ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.huoDongShuJuList[huoDongID].yeQian_4Name;
        SetRedHint();
    }

    /// <summary>
    /// Last loaded offer; OnBuyClick reads it, so a purchase uses whatever the most recent
    /// UpateShop loaded.
    /// </summary>
    JSCCarnivalGoodsCfg goods;
    PropUnit goodsUnit;
    private void UpateShop()
    {
        // The shop config is keyed by the 1-based day, so huoDongID 0 reads config 1.
        goods = CfgMgr.Instance.GetCarnivalGoodsCfg(huoDongID + 1);
        goodsUnit.id = (uint)goods.Item1_ID;
        goodsUnit.num = (uint)goods.Item1_Num;
        view.ShopName_txt.SetNameStr(goodsUnit);//文本
        view.OldPrice_txt.text = EString.EFormat("[s]{0}[/s]", goods.originalprice);
        view.NewPrice_txt.text = EString.EFormat("{0}", goods.presentprice);
        view.Shop_Icon_Inicon.SetIconType(() =>
        {
            view.Shop_Icon_Inicon.GoodsIcon.Initialize(goodsUnit.id);
            view.Shop_Icon_Inicon.GoodsIcon.SetGoodNum(goodsUnit.num);
            view.Shop_Icon_Inicon.GoodsIcon.SetTipsFace();
        });//图标

        // The purchase state is the zhuangTai of the first entry in the shop tab's list. With
        // shopToggle 3 it reads YeQianJiHe[2][0]; 1 shows the disabled sprite and 0 shows the buy
        // button.
        uint state = ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.huoDongShuJuList[huoDongID].YeQianJiHe[ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.huoDongShuJuList[huoDongID].shopToggle - 1][0].zhuangTai;
        view.DisBuy_sp.gameObject.SetActive(state == 1);
        view.Buy_btn.gameObject.SetActive(state == 0);
    }

    private NotifyItem ToggleXiao01_ny;
    private NotifyItem ToggleXiao02_ny;
    private NotifyItem ToggleXiao03_ny;
    private NotifyItem Toggle01_ny;
    private NotifyItem Toggle02_ny;
    private NotifyItem Toggle03_ny;
    private NotifyItem Toggle04_ny;
    private NotifyItem Toggle05_ny;
    private NotifyItem AllGoal_ny;
    /// <summary>
    /// Updates three tab badges (tabs 0 to 2) for the current day, the five day badges, and the
    /// total-goal badge, which shows once goalPoint reaches allgoalpoint of config 1.
    /// </summary>
    private void SetRedHint()
    {
        ToggleXiao01_ny.SetShowState(ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.JianNianHuaToggleRedHint(huoDongID, 0));
        ToggleXiao02_ny.SetShowState(ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.JianNianHuaToggleRedHint(huoDongID, 1));
        ToggleXiao03_ny.SetShowState(ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.JianNianHuaToggleRedHint(huoDongID, 2));

        Toggle01_ny.SetShowState(ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.JianNianHuaDayRedHint(0));
        Toggle02_ny.SetShowState(ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.JianNianHuaDayRedHint(1));
        Toggle03_ny.SetShowState(ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.JianNianHuaDayRedHint(2));
        Toggle04_ny.SetShowState(ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.JianNianHuaDayRedHint(3));
        Toggle05_ny.SetShowState(ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.JianNianHuaDayRedHint(4));

        AllGoal_ny.SetShowState(ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.goalPoint >= CfgMgr.Instance.GetCarnivalAllRewardCfg(1).allgoalpoint);
    }

    /// <summary>
    /// Writes each day's dayname into both labels of its open button and into the label of its lock
    /// button, indexing the button lists by the data list's index.
    /// </summary>
    private void upDataPanel(ZEvent go = null)
    {
        for (int i = 0; i < ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.huoDongShuJuList.Count; i++)
        {
            view.btnKai_list[i].transform.Find("Btn_kai").GetComponent<UILabel>().text = ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.huoDongShuJuList[i].dayname;
            view.btnKai_list[i].transform.Find("New Sprite (1)/Btn_kai_1").GetComponent<UILabel>().text = ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.huoDongShuJuList[i].dayname;
            view.btnFeng_list[i].transform.Find("Btn_feng").GetComponent<UILabel>().text = ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.huoDongShuJuList[i].dayname;
        }
    }

    private void huoDongClick(GameObject go)
    {
        // A name such as "Btn_2_kai_sp" splits on '_' to "2", giving huoDongID 1. The tab is reset
        // to the first one so that YeQianID stays valid for the new day.
        huoDongID = int.Parse(go.gameObject.name.Split('_')[1]) - 1;
        YeQianID = 0;
        view.btn_1_sp.GetComponent<UIToggle>().Set(true);
        upDataScrollView(null);
    }

    private void fengSuoClick(GameObject go)
    {
        // The 1-based day number from the lock button's name is passed into UI string 60155.
        int i = int.Parse(go.gameObject.name.Split('_')[1]);
        FloatTextMgr.FloatText(FLOAT_TEXT_ID.CHARACTER_DES, 0, JSUtil.FormatUIString(60155, i));
    }

    private void yeQianClick(GameObject go)
    {
        // "btn_3_sp" gives YeQianID 2.
        YeQianID = int.Parse(go.gameObject.name.Split('_')[1]) - 1;
        // The common refresh fills the shop when this tab is the shop and switches its view on.
        upDataScrollView(null);
    }

    private void OnBuyClick(GameObject go)
    {
        // The purchase request is sent only when Gold covers presentprice, and the hero list is
        // cached just before it. Otherwise UI string 3222 is floated.
        if (ALDAREX.GameDataMgr.playerData.Gold >= goods.presentprice)
        {
            ALDAREX.GameDataMgr.heroData.CacheBeforHeroList();
            MsgDynamicActivities.Instance.Req12707((uint)goods.id, (uint)GOODS_TYPE.SOLDIER, 0);
            return;
        }
        FloatTextMgr.FloatText(FLOAT_TEXT_ID.CHARACTER_DES, 0, JSUtil.FormatUIString(3222));
    }

}

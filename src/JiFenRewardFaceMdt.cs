/*
 * Shows the integral reward list for either the local arena or the cross-server mode, as chosen by
 * SetData. OnOpen grows a reusable item pool to the mode's config count and binds the sorted
 * configs. Local mode then asks the server and waits for the PVP_AREAN_INTEGRAL_INFO event; cross
 * mode uses its cached claimed list at once. Both paths re-sort, rebind the items and call
 * UpdateView, which marks claimed items and enables claim-all only when a reached reward is still
 * unclaimed.
 */
using System;
using System.Collections.Generic;
using CEvent;
using Ixlarel.Asset;
using UI;
using UnityEngine;

public class JiFenRewardFaceMdt : MediatorBase<JiFenRewardFaceView>
{
    /// <summary>
    /// Item pool kept across opens; it only grows, and is released in OnDestroy.
    /// </summary>
    private List<ArenaRewardItem> arenaRewardItemList = new List<ArenaRewardItem>();
    private UIButton allBtn;
    /// <summary>
    /// Ids of rewards already claimed. Such an item is marked taken and sorts last.
    /// </summary>
    private List<uint> integralIdList = new List<uint>();
    /// <summary>
    /// Current score from SetData, compared with each config's integral threshold.
    /// </summary>
    private uint jifen;
    private bool isPvpInterService = false;
    /// <summary>
    /// Set by UpdateView when any reached, unclaimed reward exists; it gates the claim-all click.
    /// </summary>
    private bool isAll = false;


    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.JiFenReward);

        }
    }

    public override void OnDestroy()
    {
        ClearItems();

        allBtn = null;
    }

    public override void OnClose()
    {
        ZEventCenter.RemoveEventListener("PVP_AREAN_INTEGRAL_INFO", IntegralInfo);
        ZEventCenter.RemoveEventListener("PVP_ARENAINTERSERVICE_15013", OnUpdateState);
    }

    public override void OnOpen()
    {
        view.ItemScrollView_pn.depth = view.depth + 1;
        view.DiBanBG_pn.depth = view.depth + 3;

        ZEventCenter.AddEventListener("PVP_AREAN_INTEGRAL_INFO", IntegralInfo);
        ZEventCenter.AddEventListener("PVP_ARENAINTERSERVICE_15013", OnUpdateState);

        UIEventListener.Get(view.Close_sp.gameObject).onClick = OnClick_CloseBtn;
        UIEventListener.Get(view.GetAllBtn_sp.gameObject).onClick = OnClick_GetAllBtn;
        allBtn = view.GetAllBtn_sp.GetComponent<UIButton>();

        List<JSCJJCIntegralCfg> cfgs = null;
        List<JSCCrossPvpRevardCfg> cfgs1 = null;
        int count = 0;

        // Both overloads build a fresh list from config. This first sort uses whatever claimed ids
        // the previous open left.
        if (isPvpInterService)
        {

            cfgs1 = SortIntegralCfgs(cfgs1);
            count = cfgs1.Count;
        }
        else
        {

            cfgs = SortIntegralCfgs(cfgs);
            count = cfgs.Count;

        }

        // Only the shortfall is created, e.g. 8 configs and 5 pooled items create 3 more. A larger
        // pool is kept as it is.
        if (arenaRewardItemList == null || arenaRewardItemList.Count < count)
        {
            count = count - arenaRewardItemList.Count;
            GameObject viewGO = AssetMgr.GetLoadedAsset<GameObject>("UI/ArenaUI/ArenaRewardItem.prefab");
            for (int i = 0; i < count; i++)
            {
                GameObject go = GameObject_Instantiate.Instantiate(viewGO);
                GameObject_Hierarchy.ChangeParent(go, view.Grid_go, true);
                ArenaRewardItem arenaRewardItem = new ArenaRewardItem();
                arenaRewardItem.OnAwake(go);
                arenaRewardItemList.Add(arenaRewardItem);
            }
            view.Grid_go.GetComponent<UIGrid>().repositionNow = true;
        }

        // Only as many items as the active config list holds are bound.
        for (int i = 0; i < arenaRewardItemList.Count && i < (isPvpInterService ? cfgs1.Count : cfgs.Count); i++)
        {
            if (isPvpInterService)
                arenaRewardItemList[i].SetCfg(cfgs1[i]);
            else
                arenaRewardItemList[i].SetCfg(cfgs[i]);
        }

        // Local mode gets its claimed list later through the event; cross mode already holds one.
        if (!isPvpInterService)
            MsgArena.Instance.ReqArenaGetIntegralInfo();
        else
            UpdateIntegralGrid(ALDAREX.GameDataMgr.arenaInterServiceData.integralList);

    }


    private List<JSCCrossPvpRevardCfg> SortIntegralCfgs(List<JSCCrossPvpRevardCfg> crossPvpRevardCfgs)
    {
        crossPvpRevardCfgs = new List<JSCCrossPvpRevardCfg>(CfgMgr.Instance.GetCrossPvpRevardCfgDic().Values);
        // Sort key: a reached unclaimed reward scores 2, an unreached one 0 and a claimed one -1,
        // with higher scores first and then lower ids. With jifen 100, an unclaimed 50-point
        // reward comes before a 200-point one, which comes before a claimed 50-point one.
        crossPvpRevardCfgs.Sort((cfg1, cfg2) =>
        {
            int v1 = 0;
            int v2 = 0;
            if (jifen >= cfg1.integral)
            {
                if (integralIdList.Contains((uint)cfg1.id))
                {
                    v1 = -1;
                }
                else
                {
                    v1 = 2;
                }
            }
            if (jifen >= cfg2.integral)
            {
                if (integralIdList.Contains((uint)cfg2.id))
                {
                    v2 = -1;
                }
                else
                {
                    v2 = 2;
                }
            }

            if (v1 < v2) return 1;
            if (v1 > v2) return -1;
            if (cfg1.id < cfg2.id) return -1;
            return 0;
        });
        return crossPvpRevardCfgs;
    }

    private List<JSCJJCIntegralCfg> SortIntegralCfgs(List<JSCJJCIntegralCfg> integralCfgs)
    {
        // Same ordering as the cross-server overload, applied to the local arena integral configs.
        integralCfgs = new List<JSCJJCIntegralCfg>(CfgMgr.Instance.GetJJCIntegralCfgDic().Values);
        integralCfgs.Sort((cfg1, cfg2) =>
        {
            int v1 = 0;
            int v2 = 0;
            if (jifen >= cfg1.integral)
            {
                if (integralIdList.Contains((uint)cfg1.id))
                {
                    v1 = -1;
                }
                else
                {
                    v1 = 2;
                }
            }
            if (jifen >= cfg2.integral)
            {
                if (integralIdList.Contains((uint)cfg2.id))
                {
                    v2 = -1;
                }
                else
                {
                    v2 = 2;
                }
            }

            if (v1 < v2) return 1;
            if (v1 > v2) return -1;
            if (cfg1.id < cfg2.id) return -1;
            return 0;
        });
        return integralCfgs;
    }


    public override int needPanelNum { get { return 3; } }
    public override void OnInit() { }

    public void UpdateIntegralGrid(List<uint> integralIdList)
    {
        // The given list replaces the claimed ids by reference, and it must be non-null because
        // the sort calls Contains on it.
        this.integralIdList = integralIdList;
        List<JSCCrossPvpRevardCfg> cfgs = SortIntegralCfgs(new List<JSCCrossPvpRevardCfg>());
        for (int i = 0; i < arenaRewardItemList.Count && i < cfgs.Count; i++)
        {
            arenaRewardItemList[i].SetCfg(cfgs[i]);

        }
        // Cross mode sets its own title and caption texts here; IntegralInfo sets the local-mode
        // ones.
        view.jifenContent_txt.text = JSUtil.FormatUIString(50548);
        view.content_txt.text = JSUtil.FormatUIString(50549);
        view.jifennumLlable_txt.text = JSUtil.FormatUIString(50550);
        view.Title_txt.text = JSUtil.FormatUIString(50551);

        UpdateView();


    }

    public void IntegralInfo(ZEvent ev)
    {
        // This event serves local mode only, so it is ignored while the panel shows cross-server
        // rewards.
        if (isPvpInterService)
            return;
        integralIdList = ALDAREX.GameDataMgr.arenaData.integralList;
        // A missing list counts as no claims, which lets the Contains calls below work.
        if (integralIdList == null)
        {
            integralIdList = new List<uint>();
        }

        List<JSCJJCIntegralCfg> cfgs = SortIntegralCfgs(new List<JSCJJCIntegralCfg>());
        for (int i = 0; i < arenaRewardItemList.Count && i < cfgs.Count; i++)
        {
            arenaRewardItemList[i].SetCfg(cfgs[i]);

        }

        view.Title_txt.text = JSUtil.FormatUIString(50051);
        view.jifennumLlable_txt.text = JSUtil.FormatUIString(129);
        view.jifenContent_txt.text = JSUtil.FormatUIString(124);
        view.content_txt.text = JSUtil.FormatUIString(119);

        UpdateView();

    }

    private void OnUpdateState(ZEvent ev)
    {
        UpdateIntegralGrid((List<uint>)ev.arg);
    }


    private void ClearItems()
    {
        ItemBase.ClearItemBase(arenaRewardItemList);
    }

    public override void SetData(params object[] datas)
    {
        // The mode resets to local on every call. An empty array returns before jifen is set, so
        // the last score stays.
        isPvpInterService = false;
        if (datas != null)
        {
            if (datas.Length == 0)
            {
                return;
            }
            // datas[0] must be a boxed uint, and datas[1], when present, a bool.
            jifen = (uint)datas[0];
            if (datas.Length > 1)
            {
                isPvpInterService = (bool)datas[1];
            }

        }
    }

    private void UpdateView()
    {
        isAll = false;
        view.jifennum_txt.text = jifen.ToString();
        // The loop bound is the size of the mode's config dictionary, the same count the pool was
        // grown to in OnOpen.
        int cfgCount = isPvpInterService ? CfgMgr.Instance.GetCrossPvpRevardCfgDic().Count : CfgMgr.Instance.GetJJCIntegralCfgDic().Count;
        for (int i = 0; i < arenaRewardItemList.Count && i < cfgCount; i++)
        {
            // Each mode checks the id of the config it bound: cprCfg in cross mode, cfg in local
            // mode.
            bool v = isPvpInterService ? integralIdList.Contains((uint)arenaRewardItemList[i].cprCfg.id) : integralIdList.Contains((uint)arenaRewardItemList[i].cfg.id);
            arenaRewardItemList[i].SetData((int)jifen, integralIdList != null && v);

            // An unclaimed item whose threshold jifen reaches enables claim-all, e.g. jifen 120
            // with an unclaimed 100-point item.
            if (!v)
            {
                if (!isPvpInterService && jifen >= arenaRewardItemList[i].cfg.integral)
                {
                    isAll = true;
                }

                if (isPvpInterService && jifen >= arenaRewardItemList[i].cprCfg.integral)
                {
                    isAll = true;
                }
            }
        }


        if (!isAll)
        {
            allBtn.state = UIButtonColor.State.Disabled;
            allBtn.isEnabled = false;
            JSUtil.SetHui(view.GetAllBtn_sp);
        }
        else
        {
            JSUtil.SetNotHui(view.GetAllBtn_sp);
            allBtn.state = UIButtonColor.State.Normal;
            allBtn.isEnabled = true;
        }

        view.Grid_go.GetComponent<UIGrid>().repositionNow = true;
    }

    //关闭界面
    public void OnClick_CloseBtn(GameObject obj)
    {
        ALDAREX.FaceCenter.CloseJiFenRewardFace();
    }



    //领取全部奖励
    public void OnClick_GetAllBtn(GameObject obj)
    {
        // The UpdateView result is checked again, so a click while nothing is claimable sends no
        // request.
        if (!isAll)
            return;

        // 缓存上阵列表数据
        ALDAREX.GameDataMgr.heroData.CacheBeforHeroList();

        if (!isPvpInterService)
            MsgArena.Instance.ReqArenaGetIntegralReward(0);
        else
            MsgArenaInterService.Instance.Req15013(0);

        // Every item updates its button state right after the request, without waiting for a
        // reply.
        foreach (var item in arenaRewardItemList)
        {
            item.SetBtnState();
        }

    }

}

/*
 * Lazily creates, registers and opens or closes UI face mediators for arena, equipment, prop,
 * shop, daily, rob, VIP and guide screens. Each open method builds its mediator only on the first
 * call, registers it once with ALDAREX.UIMgr, and keeps it in a FaceCenter field for later calls.
 * When a screen takes arguments, they are handed to the mediator before UIMgr.Open, so the face
 * has them ready when it shows. Each close method does nothing if its mediator was never created,
 * and keeps the instance for reuse. A few open methods first check function availability or
 * activity state and may return without opening anything.
 */
using System;
using System.Linq;
using UnityEngine;

public partial class FaceCenter
{
    /// <summary>
    /// The data array is passed to SetData unchanged, so element order and types are whatever
    /// ArenaFinishFaceMdt expects; a call with no arguments passes an empty array, not null.
    /// </summary>
    public void OpenArenaFinishFace(params object[] data)
    {
        // The null check ensures Register runs once per FaceCenter; the assignment inside the call
        // stores the new mediator and passes that same instance to Register.
        if (arenaFinishFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(arenaFinishFaceMdt = new ArenaFinishFaceMdt());
        }

        // SetData runs before Open on every call, including when the face is already registered,
        // so reopening replaces the previous data instead of keeping stale values.
        arenaFinishFaceMdt.SetData(data);
        ALDAREX.UIMgr.Open(arenaFinishFaceMdt.uiData);
    }

    /// <summary>
    /// Closing keeps the mediator and its last data, so a later OpenArenaFinishFace reuses the same
    /// registered instance rather than building a new one.
    /// </summary>
    public void CloseArenaFinishFace()
    {
        // If the face has never been opened, the field is still null and the call does nothing.
        if (arenaFinishFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(arenaFinishFaceMdt.uiData);
        }
    }

    /// <summary>
    /// Takes no data, so the arena face shows whatever state it reads for itself when opened.
    /// </summary>
    public void OpenArenaFace()
    {
        if (arenaFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(arenaFaceMdt = new ArenaFaceMdt());
        }
        ALDAREX.UIMgr.Open(arenaFaceMdt.uiData);
    }

    /// <summary>
    /// Same lazy create, SetData, then Open sequence as the arena finish face, using the
    /// JiFenRewardFaceMdt instance.
    /// </summary>
    public void OpenJiFenRewardFace(params object[] datas)
    {
        if (jiFenRewardFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(jiFenRewardFaceMdt = new JiFenRewardFaceMdt());
        }

        jiFenRewardFaceMdt.SetData(datas);
        ALDAREX.UIMgr.Open(jiFenRewardFaceMdt.uiData);
    }

    public void CloseJiFenRewardFace()
    {
        if (jiFenRewardFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(jiFenRewardFaceMdt.uiData);
        }
    }

    /// <summary>
    /// Unlike the mediator-based faces, this builds a child panel from a prefab and writes the new
    /// object back through ref, so the caller's variable keeps it and later calls reuse it instead
    /// of instantiating again.
    /// </summary>
    public void OpenChildPnl(string path, object[] datas, ref GameObject pnlObj, GameObject parentObj = null)
    {
        // Instantiation, parenting and position reset happen only when the caller's reference is
        // null; an existing panel keeps its current parent and position.
        if (pnlObj == null)
        {
            // The prefab must already be loaded under path, because GetLoadedAsset fetches it from
            // the loaded assets instead of starting a load.
            pnlObj = GameObject_Instantiate.Instantiate(Ixlarel.Asset.AssetMgr.GetLoadedAsset<GameObject>(path));
            // parentObj defaults to null, and in that case null is passed to ChangeParent
            // unchanged.
            GameObject_Hierarchy.ChangeParent(pnlObj, parentObj, true);
            // Resetting localPosition after reparenting places the panel at its parent's origin,
            // whatever position the prefab was saved with.
            pnlObj.transform.localPosition = Vector3.zero;
        }
        // Reactivating on every call means a panel hidden with SetActive(false) reappears when
        // opened again.
        pnlObj.SetActive(true);
        // The prefab root must carry a UIPnl component, because SetData is called on the result
        // straight away.
        UIPnl uiPnl = pnlObj.GetComponent<UIPnl>();
        uiPnl.SetData(datas);
    }

    /// <summary>
    /// Arena and rob results use separate mediators, so each keeps its own registered instance and
    /// data.
    /// </summary>
    public void OpenArenaResultFace(params object[] datas)
    {
        if (arenaResultFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(arenaResultFaceMdt = new ArenaResultFaceMdt());
        }

        arenaResultFaceMdt.SetData(datas);
        ALDAREX.UIMgr.Open(arenaResultFaceMdt.uiData);
    }

    public void OpenRobResultFace(params object[] datas)
    {
        if (robResultFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(robResultFaceMdt = new RobResultFaceMdt());
        }

        robResultFaceMdt.SetData(datas);
        ALDAREX.UIMgr.Open(robResultFaceMdt.uiData);
    }

    public void CloseArenaResultFace()
    {
        if (arenaResultFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(arenaResultFaceMdt.uiData);
        }
    }

    /// <summary>
    /// Opens the battle info face through the same lazy registration; no SetData call is made
    /// before Open here.
    /// </summary>
    public void OpenBattleInfoFace(params object[] datas)
    {
        if (battleInfoFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(battleInfoFaceMdt = new BattleInfoFaceMdt());
        }

        ALDAREX.UIMgr.Open(battleInfoFaceMdt.uiData);
    }

    public void CloseBattleInfoFace()
    {
        if (battleInfoFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(battleInfoFaceMdt.uiData);
        }
    }

    /// <summary>
    /// SetData runs before Open, so each call replaces the help panel's contents.
    /// </summary>
    public void OpenHelpInfoPnlFace(params object[] datas)
    {
        if (helpInfoPnlFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(helpInfoPnlFaceMdt = new HelpInfoPnlFaceMdt());
        }

        helpInfoPnlFaceMdt.SetData(datas);
        ALDAREX.UIMgr.Open(helpInfoPnlFaceMdt.uiData);
    }

    public void CloseHelpInfoPnlFace()
    {
        if (helpInfoPnlFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(helpInfoPnlFaceMdt.uiData);
        }
    }

    public void CloseArenaFace()
    {
        if (arenaFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(arenaFaceMdt.uiData);
        }
    }

    /// <summary>
    /// With no argument, the face receives the Prop toggle, so callers pass another value only to
    /// start on a different tab.
    /// </summary>
    public void OpenEquipFace(EquipFaceMdt.EquipFaceToggle faceToggle = EquipFaceMdt.EquipFaceToggle.Prop)
    {
        if (equipFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(equipFaceMdt = new EquipFaceMdt());
        }
        // The toggle is applied on every open, including reopenings, so the chosen tab follows the
        // latest caller rather than the last tab used.
        equipFaceMdt.setData(faceToggle);
        ALDAREX.UIMgr.Open(equipFaceMdt.uiData);
    }

    public void CloseEquipFace()
    {
        if (equipFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(equipFaceMdt.uiData);
        }
    }

    /// <summary>
    /// Strengthen, strengthen master and select faces each keep their own mediator, so opening one
    /// does not create or close the others.
    /// </summary>
    public void OpenEquipStrengFace()
    {
        if (equipStrengthenFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(equipStrengthenFaceMdt = new EquipStrengthenFaceMdt());
        }
        ALDAREX.UIMgr.Open(equipStrengthenFaceMdt.uiData);
    }

    public void CloseEquipStrengFace()
    {
        if (equipStrengthenFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(equipStrengthenFaceMdt.uiData);
        }
    }

    public void OpenEquipInfoFace(params object[] data)
    {
        if (equipInfoFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(equipInfoFaceMdt = new EquipInfoFaceMdt());
        }

        equipInfoFaceMdt.SetData(data);
        ALDAREX.UIMgr.Open(equipInfoFaceMdt.uiData);
    }

    public void CloseEquipInfoFace()
    {
        if (equipInfoFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(equipInfoFaceMdt.uiData);
        }
    }

    /// <summary>
    /// The field is named equipStrengMasterFaceMdt, while the type built and registered is
    /// EquipStrengMasterMdt.
    /// </summary>
    public void OpenEquipStrengMasterFace()
    {
        if (equipStrengMasterFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(equipStrengMasterFaceMdt = new EquipStrengMasterMdt());
        }

        ALDAREX.UIMgr.Open(equipStrengMasterFaceMdt.uiData);
    }

    public void CloseEquipStrengMasterFace()
    {
        if (equipStrengMasterFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(equipStrengMasterFaceMdt.uiData);
        }
    }
    public void OpenEquipSeleteFace()
    {
        if (equipSeleteFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(equipSeleteFaceMdt = new EquipSeleteFaceMdt());
        }

        ALDAREX.UIMgr.Open(equipSeleteFaceMdt.uiData);
    }
    public void CloseEquipSeleteFace()
    {
        if (equipSeleteFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(equipSeleteFaceMdt.uiData);
        }
    }
    /// <summary>
    /// Opens without data; the lowercase "san" in this pair of method names is kept as it is, so
    /// callers must match it exactly.
    /// </summary>
    public void OpensanGuoZhiFace()
    {
        if (sanGuoZhiFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(sanGuoZhiFaceMdt = new SanGuoZhiFaceMdt());
        }

        ALDAREX.UIMgr.Open(sanGuoZhiFaceMdt.uiData);
    }

    public void ClosesanGuoZhiFace()
    {
        if (sanGuoZhiFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(sanGuoZhiFaceMdt.uiData);
        }
    }

    public void OpensanGuoWuShuangFace()
    {
        if (sanGuoWuShuangFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(sanGuoWuShuangFaceMdt = new SanGuoWuShuangFaceMdt());
        }
        ALDAREX.UIMgr.Open(sanGuoWuShuangFaceMdt.uiData);
    }
    public void ClosesanGuoWuShuangFace()
    {
        if (sanGuoWuShuangFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(sanGuoWuShuangFaceMdt.uiData);
        }
    }

    /// <summary>
    /// The plain and 2D fixed-down plot faces have separate mediators and separate open and close
    /// pairs.
    /// </summary>
    public void OpenPlotFace_fixed_down()
    {
        if (plotFixedDownFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(plotFixedDownFaceMdt = new PlotFixedDownFaceMdt());
        }

        ALDAREX.UIMgr.Open(plotFixedDownFaceMdt.uiData);
    }

    public void ClosePlotFace_fixed_down()
    {
        if (plotFixedDownFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(plotFixedDownFaceMdt.uiData);
        }
    }

    public void OpenPlotFace_fixed_down_2d()
    {
        if (plotFixedDown2DFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(plotFixedDown2DFaceMdt = new PlotFixedDown2DFaceMdt());
        }

        ALDAREX.UIMgr.Open(plotFixedDown2DFaceMdt.uiData);
    }

    public void ClosePlotFace_fixed_down_2d()
    {
        if (plotFixedDown2DFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(plotFixedDown2DFaceMdt.uiData);
        }
    }

    /// <summary>
    /// Opens with no data; the loading whirl face further down is a separate mediator that takes
    /// its own data.
    /// </summary>
    public void OpenLoadingFace()
    {
        if (loadingFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(loadingFaceMdt = new LoadingFaceMdt());
        }

        ALDAREX.UIMgr.Open(loadingFaceMdt.uiData);
    }

    public void CloseLoadingFace()
    {
        if (loadingFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(loadingFaceMdt.uiData);
        }
    }
    /// <summary>
    /// The toggle has no default, so every caller must choose the card tab explicitly; it is
    /// applied before each open.
    /// </summary>
    public void OpenCardFace(CardFaceMdt.CardToggle toggle)
    {
        if (cardFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(cardFaceMdt = new CardFaceMdt());
        }

        cardFaceMdt.SetData(toggle);
        ALDAREX.UIMgr.Open(cardFaceMdt.uiData);
    }

    public void CloseCardFace()
    {
        if (cardFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(cardFaceMdt.uiData);
        }
    }
    /// <summary>
    /// Both flags have defaults, so OpenChallengeFace() behaves like OpenChallengeFace(true,
    /// false).
    /// </summary>
    public void OpenChallengeFace(bool isReqTaixuData = true, bool isFirst = false)
    {
        if (challengeFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(challengeFaceMdt = new ChallengeFaceMdt());
        }

        // Both flags are set again on every open, so reopening with different values replaces the
        // previous ones.
        challengeFaceMdt.SetData(isReqTaixuData, isFirst);
        ALDAREX.UIMgr.Open(challengeFaceMdt.uiData);
    }

    public void CloseChallengeFace()
    {
        if (challengeFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(challengeFaceMdt.uiData);
        }
    }

    /// <summary>
    /// The whirl data is passed on each call before Open, as with the other data-taking faces.
    /// </summary>
    public void OpenLoadingWhirlFace(params object[] datas)
    {
        if (loadingWhirlMdt == null)
        {
            ALDAREX.UIMgr.Register(loadingWhirlMdt = new LoadingWhirlFaceMdt());
        }

        loadingWhirlMdt.SetData(datas);
        ALDAREX.UIMgr.Open(loadingWhirlMdt.uiData);
    }

    public void CloseLoadingWhirlFace()
    {
        if (loadingWhirlMdt != null)
        {
            ALDAREX.UIMgr.Close(loadingWhirlMdt.uiData);
        }
    }

    /// <summary>
    /// The method name spells it Usingprop, while the mediator type is EquipUsingPropFaceMdt.
    /// </summary>
    public void OpenUsingpropFace()
    {
        if (equipUsingPropFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(equipUsingPropFaceMdt = new EquipUsingPropFaceMdt());
        }

        ALDAREX.UIMgr.Open(equipUsingPropFaceMdt.uiData);
    }
    public void CloseUsingpropFace()
    {
        if (equipUsingPropFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(equipUsingPropFaceMdt.uiData);
        }
    }

    /// <summary>
    /// type defaults to 1 and is given to the mediator before the tooltip opens.
    /// </summary>
    public void OpenPropBigToolTipFace(int type = 1)
    {
        if (propBigToolTipFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(propBigToolTipFaceMdt = new PropBigToolTipFaceMdt());
        }

        propBigToolTipFaceMdt.SetData(type);
        ALDAREX.UIMgr.Open(propBigToolTipFaceMdt.uiData);
    }

    public void ClosePropBigToolTipFace()
    {
        if (propBigToolTipFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(propBigToolTipFaceMdt.uiData);
        }
    }

    /// <summary>
    /// The reward data is stored before the face opens; the mediator type is
    /// RewardsBaoXiangFaceMdt.
    /// </summary>
    public void OpenRewardsFace(params object[] data)
    {
        if (rewardsBaoXiangFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(rewardsBaoXiangFaceMdt = new RewardsBaoXiangFaceMdt());
        }

        rewardsBaoXiangFaceMdt.SetData(data);
        ALDAREX.UIMgr.Open(rewardsBaoXiangFaceMdt.uiData);
    }

    public void CloseRewardsFace()
    {
        if (rewardsBaoXiangFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(rewardsBaoXiangFaceMdt.uiData);
        }
    }

    /// <summary>
    /// Data is handed over before opening, as with the other data-taking faces.
    /// </summary>
    public void OpenHandBookActiveFace(params object[] data)
    {
        if (handBookActiveFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(handBookActiveFaceMdt = new HandBookActiveFaceMdt());
        }

        handBookActiveFaceMdt.SetData(data);
        ALDAREX.UIMgr.Open(handBookActiveFaceMdt.uiData);
    }
    public void CloseHandBookActiveFace()
    {
        if (handBookActiveFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(handBookActiveFaceMdt.uiData);
        }
    }

    /// <summary>
    /// The Taixu face, its info face and its finish face each use a separate mediator and a
    /// separate open and close pair.
    /// </summary>
    public void OpenTaixuFace()
    {
        if (taixuFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(taixuFaceMdt = new TaixuFaceMdt());
        }

        ALDAREX.UIMgr.Open(taixuFaceMdt.uiData);
    }

    public void CloseTaixuFace()
    {
        if (taixuFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(taixuFaceMdt.uiData);
        }
    }
    public void OpenTaixuInfoFace()
    {
        if (taixuInfoFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(taixuInfoFaceMdt = new TaixuInfoFaceMdt());
        }

        ALDAREX.UIMgr.Open(taixuInfoFaceMdt.uiData);
    }
    public void CloseTaixuInfoFace()
    {
        if (taixuInfoFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(taixuInfoFaceMdt.uiData);
        }
    }
    /// <summary>
    /// Data is handed over before opening, in the same order as the arena finish face.
    /// </summary>
    public void OpenTaixuFinishFace(params object[] datas)
    {
        if (taixuFinishFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(taixuFinishFaceMdt = new TaixuFinishFaceMdt());
        }

        taixuFinishFaceMdt.SetData(datas);
        ALDAREX.UIMgr.Open(taixuFinishFaceMdt.uiData);
    }

    public void CloseTaixuFinishFace()
    {
        if (taixuFinishFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(taixuFinishFaceMdt.uiData);
        }
    }
    public void OpenPropGetwayFace()
    {
        if (propGetwayFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(propGetwayFaceMdt = new PropGetwayFaceMdt());
        }
        ALDAREX.UIMgr.Open(propGetwayFaceMdt.uiData);
    }

    public void ClosePropGetwayFace()
    {
        if (propGetwayFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(propGetwayFaceMdt.uiData);
        }
    }
    public void OpenEquipChipInfoFace()
    {
        if (equipChipInfoFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(equipChipInfoFaceMdt = new EquipChipInfoFaceMdt());
        }

        ALDAREX.UIMgr.Open(equipChipInfoFaceMdt.uiData);
    }

    public void CloseEquipChipInfoFace()
    {
        if (equipChipInfoFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(equipChipInfoFaceMdt.uiData);
        }
    }
    public void OpenPropTipsFace()
    {
        if (propTipsFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(propTipsFaceMdt = new PropTipsFaceMdt());
        }

        ALDAREX.UIMgr.Open(propTipsFaceMdt.uiData);
    }

    public void ClosePropTipsFace()
    {
        if (propTipsFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(propTipsFaceMdt.uiData);
        }
    }
    public void OpenHeroChipInfoFace(params object[] datas)
    {
        if (heroChipInfoMdt == null)
        {
            ALDAREX.UIMgr.Register(heroChipInfoMdt = new HeroChipInfoMdt());
        }

        heroChipInfoMdt.SetData(datas);
        ALDAREX.UIMgr.Open(heroChipInfoMdt.uiData);
    }
    public void CloseHeroChipInfoFace()
    {
        if (heroChipInfoMdt != null)
        {
            ALDAREX.UIMgr.Close(heroChipInfoMdt.uiData);
        }
    }
    /// <summary>
    /// type defaults to 0 and is passed to SetData before each open.
    /// </summary>
    public void OpenTaskFace(int type = 0)
    {
        if (taskFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(taskFaceMdt = new TaskFaceMdt());
        }

        taskFaceMdt.SetData(type);
        ALDAREX.UIMgr.Open(taskFaceMdt.uiData);
    }
    public void CloseTaskFace()
    {
        if (taskFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(taskFaceMdt.uiData);
        }
    }

    /// <summary>
    /// Only id and termDes are required; both numeric parameters default to 0 and isActive to
    /// false.
    /// </summary>
    public void OpenBoxRewardsFace(uint id, string termDes, uint parameter1 = 0, uint parameter2 = 0, bool isActive = false)
    {
        if (boxRewardsMdt == null)
        {
            ALDAREX.UIMgr.Register(boxRewardsMdt = new BoxRewardsFaceMdt());
        }

        // SetData takes its arguments in a different order from this method: termDes goes fourth,
        // after both numeric parameters, so a change to either signature must keep the mapping in
        // step.
        boxRewardsMdt.SetData(id, parameter1, parameter2, termDes, isActive);
        ALDAREX.UIMgr.Open(boxRewardsMdt.uiData);
    }

    public void CloseBoxRewardsFace()
    {
        if (boxRewardsMdt != null)
        {
            ALDAREX.UIMgr.Close(boxRewardsMdt.uiData);
        }
    }
    /// <summary>
    /// With no arguments, the face opens with FunctionType.TAIXUPANEL and childType 0.
    /// </summary>
    public void OpenDailyDekaronFace(FunctionType type = FunctionType.TAIXUPANEL, int childType = 0)
    {
        // This check runs before the mediator is created, so while IsOpenFunction(25, true)
        // returns false, no mediator is registered and nothing opens.
        if (!ALDAREX.GameDataMgr.functionData.IsOpenFunction(25, true)) return;

        if (dailyDekaronMdt == null)
        {
            ALDAREX.UIMgr.Register(dailyDekaronMdt = new DailyDekaronFaceMdt());
        }
        // Both type and childType are applied again on every open, so the last caller decides
        // which section the face shows.
        dailyDekaronMdt.SetData(type, childType);
        ALDAREX.UIMgr.Open(dailyDekaronMdt.uiData);
    }
    public void CloseDailyDekaronFace()
    {
        if (dailyDekaronMdt != null)
        {
            ALDAREX.UIMgr.Close(dailyDekaronMdt.uiData);
        }
    }
    /// <summary>
    /// The field is named dailyDekaronInfoMdt, while the type built and registered is
    /// DailyDekaronInofFaceMdt.
    /// </summary>
    public void OpenDailyDekaronInfoFace()
    {
        if (dailyDekaronInfoMdt == null)
        {
            ALDAREX.UIMgr.Register(dailyDekaronInfoMdt = new DailyDekaronInofFaceMdt());
        }

        ALDAREX.UIMgr.Open(dailyDekaronInfoMdt.uiData);
    }
    public void CloseDailyDekaronInfoFace()
    {
        if (dailyDekaronInfoMdt != null)
        {
            ALDAREX.UIMgr.Close(dailyDekaronInfoMdt.uiData);
        }
    }
    public void OpenDailyZhuanpanFace()
    {
        if (dailyZhuanpanMdt == null)
        {
            ALDAREX.UIMgr.Register(dailyZhuanpanMdt = new DailyZhuanpanFaceMdt());
        }

        ALDAREX.UIMgr.Open(dailyZhuanpanMdt.uiData);
    }
    public void CloseDailyZhuanpanFace()
    {
        if (dailyZhuanpanMdt != null)
        {
            ALDAREX.UIMgr.Close(dailyZhuanpanMdt.uiData);
        }
    }
    /// <summary>
    /// Data is handed over before opening, as with the other finish faces.
    /// </summary>
    public void OpenDailyFinishFace(params object[] datas)
    {
        if (dailyFinishMdt == null)
        {
            ALDAREX.UIMgr.Register(dailyFinishMdt = new DailyFinishFaceMdt());
        }

        dailyFinishMdt.SetData(datas);
        ALDAREX.UIMgr.Open(dailyFinishMdt.uiData);
    }
    public void CloseDailyFinishFace()
    {
        if (dailyFinishMdt != null)
        {
            ALDAREX.UIMgr.Close(dailyFinishMdt.uiData);
        }
    }
    /// <summary>
    /// The skill does not go to the mediator through SetData; it is stored in shared hero data
    /// before the face opens.
    /// </summary>
    public void OpenSkillInfoFace(SkillData skill)
    {
        // The assignment comes before registration and Open, so CurLookSkillData already holds
        // this skill when the face is first registered and opened; it keeps the value after the
        // face closes.
        ALDAREX.GameDataMgr.heroData.CurLookSkillData = skill;

        if (skillInfoMdt == null)
        {
            ALDAREX.UIMgr.Register(skillInfoMdt = new SkillInofFaceMdt());
        }

        ALDAREX.UIMgr.Open(skillInfoMdt.uiData);
    }
    public void CloseSkillInfoFace()
    {
        if (skillInfoMdt != null)
        {
            ALDAREX.UIMgr.Close(skillInfoMdt.uiData);
        }
    }
    /// <summary>
    /// Each rob screen below keeps its own mediator, so opening one does not close another.
    /// </summary>
    public void OpenRobFace()
    {
        if (robFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(robFaceMdt = new RobFaceMdt());
        }
        ALDAREX.UIMgr.Open(robFaceMdt.uiData);
    }

    public void CloseRobFace()
    {
        if (robFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(robFaceMdt.uiData);
        }
    }
    public void OpenRobLogFace()
    {
        if (roblogFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(roblogFaceMdt = new RobLogFaceMdt());
        }
        ALDAREX.UIMgr.Open(roblogFaceMdt.uiData);
    }

    public void CloseRobLogFace()
    {
        if (roblogFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(roblogFaceMdt.uiData);
        }
    }
    /// <summary>
    /// The field is named robfinishFaceMdt, while the type built and registered is
    /// RobFinishFaceMdt.
    /// </summary>
    public void OpenRobFinishFace(params object[] data)
    {
        if (robfinishFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(robfinishFaceMdt = new RobFinishFaceMdt());
        }

        robfinishFaceMdt.SetData(data);
        ALDAREX.UIMgr.Open(robfinishFaceMdt.uiData);
    }

    public void CloseRobFinishFace()
    {
        if (robfinishFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(robfinishFaceMdt.uiData);
        }
    }
    public void OpenRobNonWarFace()
    {
        if (robnonWarFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(robnonWarFaceMdt = new RobNonWarFaceMdt());
        }
        ALDAREX.UIMgr.Open(robnonWarFaceMdt.uiData);
    }

    public void CloseRobNonWarFace()
    {
        if (robnonWarFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(robnonWarFaceMdt.uiData);
        }
    }
    /// <summary>
    /// The data is given to the mediator before Open, so it is in place when the face opens.
    /// </summary>
    public void OpenRobOtherFace(params object[] data)
    {
        if (robotherFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(robotherFaceMdt = new RobOtherFaceMdt());
        }

        robotherFaceMdt.SetData(data);

        ALDAREX.UIMgr.Open(robotherFaceMdt.uiData);
    }
    public void CloseRobOtherFace()
    {
        if (robotherFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(robotherFaceMdt.uiData);
        }
    }
    /// <summary>
    /// Same as the other rob faces, with the purchase data applied before opening.
    /// </summary>
    public void OpenRobBuyNonWarFace(params object[] data)
    {
        if (robbuyNonWarFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(robbuyNonWarFaceMdt = new RobBuyNonWarFaceMdt());
        }

        robbuyNonWarFaceMdt.SetData(data);

        ALDAREX.UIMgr.Open(robbuyNonWarFaceMdt.uiData);
    }
    public void CloseRobBuyNonWarFace()
    {
        if (robbuyNonWarFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(robbuyNonWarFaceMdt.uiData);
        }
    }
    /// <summary>
    /// The recovery, preview and recovery select faces each keep a separate mediator and a separate
    /// open and close pair.
    /// </summary>
    public void OpenRecoveryFace()
    {
        if (recoveryFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(recoveryFaceMdt = new RecoveryFaceMdt());
        }

        ALDAREX.UIMgr.Open(recoveryFaceMdt.uiData);
    }

    public void CloseRecoveryFace()
    {
        if (recoveryFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(recoveryFaceMdt.uiData);
        }
    }

    public void OpenPreviewFace()
    {
        if (previewFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(previewFaceMdt = new PreviewFaceMdt());
        }

        ALDAREX.UIMgr.Open(previewFaceMdt.uiData);
    }

    public void ClosePreviewFace()
    {
        if (previewFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(previewFaceMdt.uiData);
        }
    }
    public void OpenRecoverySelectFace()
    {
        if (recoverySelectMdt == null)
        {
            ALDAREX.UIMgr.Register(recoverySelectMdt = new RecoverySelectMdt());
        }

        ALDAREX.UIMgr.Open(recoverySelectMdt.uiData);
    }
    public void CloseRecoverySelectFace()
    {
        if (recoverySelectMdt != null)
        {
            ALDAREX.UIMgr.Close(recoverySelectMdt.uiData);
        }
    }

    /// <summary>
    /// maxNum defaults to -1 when callers leave it out, and it is stored as MaxPropNum.
    /// </summary>
    public void OpenExchangeFace(ExchangeUIData.EXCHANG_TYPE type, int exchangeId, int maxNum = -1)
    {
        // Only the three listed exchange types are checked; any other type skips the switch and
        // reaches the open step without a function check.
        switch (type)
        {
            // Each case gates on its own function id and returns before the mediator is created or
            // exchangeData is changed, so a blocked request leaves the previous exchange settings
            // as they were.
            case ExchangeUIData.EXCHANG_TYPE.ET_TO_TILI:
                {
                    if (!ALDAREX.GameDataMgr.functionData.IsOpenFunction(41, true)) return;
                }
                break;
            case ExchangeUIData.EXCHANG_TYPE.ET_TO_JINGLI:
                {
                    if (!ALDAREX.GameDataMgr.functionData.IsOpenFunction(42, true)) return;
                }
                break;
            case ExchangeUIData.EXCHANG_TYPE.ET_TO_COPPER:
                {
                    if (!ALDAREX.GameDataMgr.functionData.IsOpenFunction(40, true)) return;
                }
                break;
        }

        // The mediator is created only once the type's function check has passed.
        if (exchangeFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(exchangeFaceMdt = new ExchangeUIFaceMdt());
        }

        // The parameters are written to shared exchangeData rather than passed through SetData;
        // they are written just before Open, so the values set here are in place when the face
        // opens.
        ALDAREX.GameDataMgr.exchangeData.Type = type;
        ALDAREX.GameDataMgr.exchangeData.ExchangeID = exchangeId;
        ALDAREX.GameDataMgr.exchangeData.MaxPropNum = maxNum;
        ALDAREX.UIMgr.Open(exchangeFaceMdt.uiData);
    }

    public void CloseExchangeFace()
    {
        if (exchangeFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(exchangeFaceMdt.uiData);
        }
    }
    /// <summary>
    /// The field is named shopFaceMdt, and the data is passed before Open as with the other shop
    /// faces.
    /// </summary>
    public void OpenShopFace(params object[] datas)
    {
        if (shopFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(shopFaceMdt = new ShopFaceMdt());
        }
        shopFaceMdt.SetData(datas);

        ALDAREX.UIMgr.Open(shopFaceMdt.uiData);
    }
    public void CloseShopFace()
    {
        if (shopFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(shopFaceMdt.uiData);
        }
    }
    /// <summary>
    /// Opening a purchase face does not touch the main shop face; the two keep separate mediators.
    /// </summary>
    public void OpenBuyShopFace(params object[] data)
    {
        if (shopBuyFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(shopBuyFaceMdt = new ShopBuyFaceMdt());
        }

        shopBuyFaceMdt.SetData(data);
        ALDAREX.UIMgr.Open(shopBuyFaceMdt.uiData);
    }

    public void CloseBuyShopFace()
    {
        if (shopBuyFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(shopBuyFaceMdt.uiData);
        }
    }

    /// <summary>
    /// The field is named shopMysteryOpenFaceMdt, while the type built and registered is
    /// OpenMysteryShopFaceMdt.
    /// </summary>
    public void OpenMysteryShopFace()
    {
        if (shopMysteryOpenFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(shopMysteryOpenFaceMdt = new OpenMysteryShopFaceMdt());
        }

        ALDAREX.UIMgr.Open(shopMysteryOpenFaceMdt.uiData);
    }

    public void CloseMysteryShopFace()
    {
        if (shopMysteryOpenFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(shopMysteryOpenFaceMdt.uiData);
        }
    }

    /// <summary>
    /// The buddy face and the add buddy face keep separate mediators and can be opened separately.
    /// </summary>
    public void OpenBuddyFace()
    {
        if (buddyFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(buddyFaceMdt = new BuddyFaceMdt());
        }

        ALDAREX.UIMgr.Open(buddyFaceMdt.uiData);
    }

    public void CloseBuddyFace()
    {
        if (buddyFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(buddyFaceMdt.uiData);
        }
    }
    public void OpenAddBuddyFace()
    {
        if (addBuddyFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(addBuddyFaceMdt = new AddBuddyFaceMdt());
        }

        ALDAREX.UIMgr.Open(addBuddyFaceMdt.uiData);
    }

    public void CloseAddBuddyFace()
    {
        if (addBuddyFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(addBuddyFaceMdt.uiData);
        }
    }
    /// <summary>
    /// The mediator type is named YaoshaiziMdtFace, with the words in a different order from the
    /// other types.
    /// </summary>
    public void OpenYaoshaiziFace()
    {
        if (yaoshaiziFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(yaoshaiziFaceMdt = new YaoshaiziMdtFace());
        }

        ALDAREX.UIMgr.Open(yaoshaiziFaceMdt.uiData);
    }
    public void CloseYaoshaiziFace()
    {
        if (yaoshaiziFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(yaoshaiziFaceMdt.uiData);
        }
    }
    /// <summary>
    /// With isChangeTog true, the face is not opened through UIMgr; instead one of its panel
    /// handlers is called, which suits switching tabs on a face that is already shown.
    /// </summary>
    public void OpenVipFace(int type = 0, bool isChangeTog = false, uint lookVipLv = 0)
    {
        // When hideActivityType contains -1, a floating text is shown and the method returns
        // before the mediator is created, so nothing is registered or opened.
        if (ALDAREX.GameDataMgr.activityData.hideActivityType.Contains(-1))
        {
            ZMG.FloatTextMgr.FloatText(ZMG.FLOAT_TEXT_ID.ID_COMMON_COLOR_HIGH_1, 0, JSUtil.FormatUIString(153, 10));
            return;
        }

        if (vipFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(vipFaceMdt = new VipFaceMdt());
        }
        // SetData runs on both paths below, so type and lookVipLv are stored whether the face
        // opens or only switches panels.
        vipFaceMdt.SetData(type, lookVipLv);

        // Example: OpenVipFace(1, true) stores type 1 with lookVipLv 0, then calls
        // OnOpenRechargePanel(null) and never calls UIMgr.Open.
        if (isChangeTog)
        {
            switch (type)
            {
                // Only types 0 and 1 are handled; with isChangeTog true, any other type stores its
                // data but neither opens the face nor switches a panel.
                case 0:
                    vipFaceMdt.OnOpenVipPanel(null);
                    break;
                case 1:
                    vipFaceMdt.OnOpenRechargePanel(null);
                    break;
            }
        }
        else
        {
            // The normal path: with isChangeTog false, the face opens through UIMgr whatever the
            // type value.
            ALDAREX.UIMgr.Open(vipFaceMdt.uiData);
        }
    }

    public void CloseVipFace()
    {
        if (vipFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(vipFaceMdt.uiData);
        }
    }
    /// <summary>
    /// Unlike most faces, this one checks isOpen so a repeat call refreshes the shown guide instead
    /// of calling Open again.
    /// </summary>
    public void OpenGuideFace()
    {
        if (guideFaceMdt == null)
        {
            ALDAREX.UIMgr.Register(guideFaceMdt = new GuideFaceMdt());
        }

        // isOpen is read from the mediator itself; right after the mediator is first created, the
        // code relies on it reading false so the face is opened.
        if (guideFaceMdt.isOpen)
        {
            // Refresh replaces the Open call for an already open guide; no SetData is involved, so
            // the mediator must get any new guide state on its own.
            guideFaceMdt.Refresh();
        }
        else
        {
            ALDAREX.UIMgr.Open(guideFaceMdt.uiData);
        }
    }

    public void CloseGuideFace()
    {
        if (guideFaceMdt != null)
        {
            ALDAREX.UIMgr.Close(guideFaceMdt.uiData);
        }
    }

    /// <summary>
    /// This overload targets a combat entity; both overloads share one guide3dFightMdt field, so
    /// the last call's SetData decides what the face points at.
    /// </summary>
    public void OpenGuide3dFightFace(CombatEntity targer, string name)
    {
        if (guide3dFightMdt == null)
        {
            ALDAREX.UIMgr.Register(guide3dFightMdt = new Guide3dFightFaceMdt());
        }
        guide3dFightMdt.SetData(targer, name);
        ALDAREX.UIMgr.Open(guide3dFightMdt.uiData);
    }


    /// <summary>
    /// This overload targets a world position; isHaveGo defaults to false and is passed on with the
    /// position and name.
    /// </summary>
    public void OpenGuide3dFightFace(Vector3 pos, string name, bool isHaveGo = false)
    {
        if (guide3dFightMdt == null)
        {
            ALDAREX.UIMgr.Register(guide3dFightMdt = new Guide3dFightFaceMdt());
        }
        // As in the entity overload, SetData runs before Open, so reopening with a new position
        // replaces the earlier target.
        guide3dFightMdt.SetData(pos, name, isHaveGo);
        ALDAREX.UIMgr.Open(guide3dFightMdt.uiData);
    }

    /// <summary>
    /// A single close serves both overloads because they share one mediator.
    /// </summary>
    public void CloseGuide3dFightFace()
    {
        if (guide3dFightMdt != null)
        {
            ALDAREX.UIMgr.Close(guide3dFightMdt.uiData);
        }
    }
}

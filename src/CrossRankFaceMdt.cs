/*
 * Drives a cross-server ranking panel, with a champion view of the top three entries and a
 * scrollable full list. OnInit binds the shared crossRankData and loads the row prefab
 * asynchronously. It then builds six recycled rows and wires the buttons. OnOpen registers two
 * event listeners, requests fresh rank data and renders at once; OnClose removes the same
 * listeners. UpdateFace redraws labels, the list and the top-three models from `data`, which the
 * rows also change (curRank, checkType) before raising the events this mediator handles. OnDestroy
 * calls ClearOnLoad on pending model loads and destroys the models it created.
 */
using UnityEngine;
using System.Collections.Generic;
using ZMG;
using CEvent;
using Ixlarel.Asset;
using UI;

public class CrossRankFaceMdt : MediatorBase<CrossRankFaceView>
{
    /// <summary>
    /// Maps each pooled row GameObject to its CrossRankItem wrapper, so RefreshRank can find the
    /// wrapper for whatever object the wrap content hands back.
    /// </summary>
    private Dictionary<GameObject, CrossRankItem> itemDic = new Dictionary<GameObject, CrossRankItem>();
    /// <summary>
    /// Shared ranking state, assigned in OnInit and set to null in OnDestroy; rows write curRank
    /// and checkType into this same object.
    /// </summary>
    private CrossRankData data;
    /// <summary>
    /// Handles of model loads started by CreateModel; OnDestroy calls ClearOnLoad on each non-null
    /// handle and then empties the list.
    /// </summary>
    private List<Ixlarel.Asset.ABLoadOperation.AssetOperation> aoList = new List<Ixlarel.Asset.ABLoadOperation.AssetOperation>();

    // 跨服第一模型
    private GameObject[] modelObjects;
    // 排行信息
    private Response10865.RankInfo rankUnit;

    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.CrossRankFace);
        }
    }

    /// <summary>
    /// A normal close sets isChampions and isUpdatePosition to true, so the next open starts on the
    /// champion view with the list scrolled back. A reopen clears isUpdatePosition, so UpdateFace
    /// keeps the current scroll position. The listener removals pair with the adds in OnOpen.
    /// </summary>
    public override void OnClose()
    {
        if (closeType != IMediator.CloseType.reopen)
        {
            data.isChampions = true;
            data.isUpdatePosition = true;
        }
        else
        {
            data.isUpdatePosition = false;
        }
        ZEventCenter.RemoveEventListener("EV_CROSSRANK_UPDATE", UpdateFace);
        ZEventCenter.RemoveEventListener("EV_CROSSRANK_ROLEINFO", RoleInfoBack);
    }

    public override int needPanelNum
    {
        get
        {
            return 2;
        }
    }

    /// <summary>
    /// curRank is set to 1 so the first entry is selected. The list panel is drawn one depth above
    /// the base view. UpdateFace(null) renders the cached data right away, before the requested
    /// info arrives; a later EV_CROSSRANK_UPDATE passes a non-null event, so that redraw does not
    /// reset the scroll position.
    /// </summary>
    public override void OnOpen()
    {
        data.curRank = 1;
        view.CrossRankList_pn.depth = view.depth + 1;
        ZEventCenter.AddEventListener("EV_CROSSRANK_UPDATE", UpdateFace);
        ZEventCenter.AddEventListener("EV_CROSSRANK_ROLEINFO", RoleInfoBack);
        MsgCrossRank.Instance.ReqCrossRankInfo();
        UpdateFace(null);
    }

    public override void OnInit()
    {
        JSUtil.SetAnchor(view.BigBG_go.GetComponent<UIWidget>(), 540, -540, -2, 2, go);
        data = ALDAREX.GameDataMgr.crossRankData;

        modelObjects = new GameObject[3];

        // The load callback clears any existing rows before adding new ones, so a repeated load
        // does not leave duplicates in itemDic. maxIndex is 0 here and UpdateFace sets minIndex to
        // a negative value. Real indices therefore run from 0 downward, and RefreshRank turns them
        // into array positions with Mathf.Abs.
        AssetMgr.LoadAssetAsync(CrossRankItem.PATH,
            ao =>
            {
                ItemBase.ClearItemBase<CrossRankItem>(itemDic);
                GameObject rankInfoPrefab = (GameObject)ao.GetAsset();
                // Only six row objects exist; the wrap content recycles them as the list scrolls.
                for (int i = 0; i < 6; i++)
                {
                    GameObject rankInfoGo = NGUITools.AddChild(view.CrossRankList_warp.gameObject, rankInfoPrefab);
                    CrossRankItem item = new CrossRankItem();
                    item.OnAwake(rankInfoGo);
                    itemDic.Add(rankInfoGo, item);
                }
                view.CrossRankList_warp.LieShu = 1;
                view.CrossRankList_warp.onInitializeItem = RefreshRank;
                view.CrossRankList_warp.maxIndex = 0;
                view.CrossRankList_warp.enabled = true;
                view.CrossRankList_warp.cullContent = false;
            });

        UIEventListener.Get(view.InfoOrBack_go).onClick = OnInfoOrBackClick;
        UIEventListener.Get(view.Help_go).onClick = OnHelpClick;
        UIEventListener.Get(view.CrossRankBack_go).onClick = OnBackClick;
        UIEventListener.Get(view.Reward_go).onClick = OnRewardClick;
        UIEventListener.Get(view.Worship_sp.gameObject).onClick = OnWorshipClick;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        // Pending loads are handled first, before models and rows are destroyed.
        for (int i = 0; i < aoList.Count; i++)
        {
            if (aoList[i] != null)
            {
                aoList[i].ClearOnLoad();
            }
        }

        aoList.Clear();
        ItemBase.ClearItemBase<CrossRankItem>(itemDic);
        data = null;
        // Destroys every top-three model instance created by CreateModel and clears its slot.
        for (int i = 0; i < modelObjects.Length; i++)
        {
            if (modelObjects[i] != null)
            {
                GameObject.Destroy(modelObjects[i]);
                modelObjects[i] = null;
            }
        }

        modelObjects = null;
    }

    /// <summary>
    /// 切换
    /// </summary>
    /// <param name="go"></param>
    void OnInfoOrBackClick(GameObject go)
    {
        // Flips between the champion view and the full list; UpdateFace applies the change.
        data.isChampions = !data.isChampions;
        UpdateFace(null);
    }

    /// <summary>
    /// 帮助
    /// </summary>
    /// <param name="go"></param>
    void OnHelpClick(GameObject go)
    {
        ALDAREX.FaceCenter.OpenHelpFace(JSUtil.FormatUIString(42023), JSUtil.FormatUIString(42024));
    }

    /// <summary>
    /// 返回
    /// </summary>
    /// <param name="go"></param>
    void OnBackClick(GameObject go)
    {
        ALDAREX.FaceCenter.CloseCrossRankFace();
    }

    /// <summary>
    /// 领奖
    /// </summary>
    /// <param name="go"></param>
    void OnRewardClick(GameObject go)
    {
        MsgCrossRank.Instance.ReqCorssRankReward();
    }

    /// <summary>
    /// 膜拜
    /// </summary>
    /// <param name="go"></param>
    void OnWorshipClick(GameObject go)
    {
        // Checks run in this order. With no worship count left, a message shows maxWorship. In the
        // champion view nothing happens. With no selected entry, or one already worshipped, a
        // second message shows. Only then is a worship request sent for the selected entry's
        // roleID.
        if (data.worshipTimes == 0)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.INFORMATION, 0, JSUtil.FormatUIString(42052, data.maxWorship));
            return;
        }

        if (data.isChampions)
        {
            return;
        }

        if (rankUnit == null || rankUnit.isWorship == 1)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.INFORMATION, 0, JSUtil.FormatUIString(42054));
            return;
        }

        MsgCrossRank.Instance.ReqCorssRankWorship(rankUnit.roleID);
    }

    /// <summary>
    /// 排行刷新
    /// </summary>
    /// <param name="go"></param>
    /// <param name="wrapIndex"></param>
    /// <param name="realIndex"></param>
    void RefreshRank(GameObject go, int wrapIndex, int realIndex)
    {
        // go must be one of the rows created in OnInit, because the dictionary indexer throws for
        // an unknown key. Example: with 10 entries, realIndex -4 gives rIndex 4 and shows
        // rankArr[4]. Indices past the array end hide the row, and a later valid index shows it
        // again.
        CrossRankItem item = itemDic[go];
        int rIndex = Mathf.Abs(realIndex);
        if (rIndex >= data.rankArr.Length)
        {
            go.SetActive(false);
            return;
        }
        if (go.activeSelf == false)
        {
            go.SetActive(true);
        }
        item.UpdateItem(data.rankArr[rIndex]);
    }

    /// <summary>
    /// 玩家详细信息的回调
    /// </summary>
    /// <param name="ev"></param>
    void RoleInfoBack(ZEvent ev)
    {
        // checkType is set by the row button before it requests role info. A value of 1 opens the
        // team face for that role, 2 opens a dialog with two battle choices, and any other value
        // does nothing.
        uint roleId = (uint)ev.arg;

        if (data.checkType == 1)
        {
            ALDAREX.FaceCenter.OpenTeamFace(roleId, false);
        }
        else if (data.checkType == 2)
        {
            ALDAREX.GameDataMgr.playerData.PlayerInformation = 2;
            ALDAREX.FaceCenter.OpenDialogFace(
                JSUtil.FormatUIString(43077),
                DialogType.None,
                new System.Action[]
                {
                    () => { CompareType(); },
                    () => { FifthCompareType(); },
                }, new string[]
                {
                    JSUtil.FormatUIString(43076),
                    JSUtil.FormatUIString(43075),
                });
        }
    }

    /// <summary>
    /// Enters a random checkpoint chosen from the configs of big type 20.
    /// </summary>
    void CompareType()
    {
        ALDAREX.LevelMgr.EnterCheckPoint
        (
           ALDAREX.GameDataMgr.levelData.GetRandomIdByList(ALDAREX.GameDataMgr.levelData.GetCheckpointCfgListByBigType(20))
        );
    }
    /// <summary>
    /// Uses the same random checkpoint choice as CompareType, with the longer EnterCheckPoint
    /// overload ending in true.
    /// </summary>
    void FifthCompareType()
    {
        ALDAREX.LevelMgr.EnterCheckPoint
        (
           ALDAREX.GameDataMgr.levelData.GetRandomIdByList(ALDAREX.GameDataMgr.levelData.GetCheckpointCfgListByBigType(20)), "", COUNTRY.NONE, OFFICE_NAME.NONE, "", 0, 0, "", true
        );
    }

    #region UI
    /// <summary>
    /// resetItemPosition is true only for direct calls (e == null) while isUpdatePosition is set;
    /// row clicks arrive as events and keep the scroll position. rankUnit updates only when curRank
    /// lies in 1..Length, for example curRank 3 selects rankArr[2]. Otherwise it keeps its previous
    /// value.
    /// </summary>
    public void UpdateFace(ZEvent e)
    {
        //isUpdatePosition 当为true，更新ScrollVIew位置， 在刷新玩家排行时为false（keepPosition）
        bool resetItemPosition = e == null && data.isUpdatePosition;
        if (data.curRank > 0 && data.curRank <= data.rankArr.Length)
        {
            rankUnit = data.rankArr[data.curRank - 1];
        }

        //显示领奖按钮
        view.Reward_go.SetActive(data.isCanReward);
        // The champion view centres the toggle button and hides the worship button; the full-list
        // branch moves the button left to make room for it.
        if (data.isChampions)
        {
            view.InfoOrBack_go.transform.localPosition = new Vector3(0, -401, 0);
            view.CrossRankChampions_go.SetActive(true);
            view.CrossRankAll_go.SetActive(false);
            view.InfoOrBack_txt.text = JSUtil.FormatUIString(42020);
            view.Worship_sp.gameObject.SetActive(false);
        }
        else
        {
            view.InfoOrBack_go.transform.localPosition = new Vector3(-238, -401, 0);
            view.CrossRankChampions_go.SetActive(false);
            view.CrossRankAll_go.SetActive(true);
            view.InfoOrBack_txt.text = JSUtil.FormatUIString(21);

            // With n entries the wrap runs from -(n-1) to 0, so n = 10 gives minIndex -9.
            view.CrossRankList_warp.minIndex = -data.rankArr.Length + 1;
            view.CrossRankList_warp.ResetAllItem(!resetItemPosition);
            if (resetItemPosition)
            {
                view.CrossRankList_pn.GetComponent<UIScrollView>().ResetPosition();
            }

            view.Worship_sp.gameObject.SetActive(true);
            // The sprite is white only when the same conditions OnWorshipClick checks would allow
            // a request: counts left, an entry selected and not yet worshipped.
            if (data.worshipTimes > 0 && rankUnit != null && rankUnit.isWorship == 0)
            {
                view.Worship_sp.color = Color.white;
            }
            else
            {
                view.Worship_sp.color = Color.black;
            }
        }

        // A myRank of 0 or below shows UI string 145 in place of a number.
        if (data.myRank > 0)
        {
            view.MyCroosRank_txt.text = JSUtil.FormatUIString(42018, data.myRank);
        }
        else
        {
            view.MyCroosRank_txt.text = JSUtil.FormatUIString(42018, JSUtil.FormatUIString(145));
        }

        view.MyPowerNum_txt.text = JSUtil.FormatUIString(42019, ALDAREX.GameDataMgr.playerData.Power);

        // Each of the top three label groups is filled only when that entry exists; with fewer
        // entries, the missing groups keep their earlier text.
        if (data.rankArr.Length != 0)
        {
            view.CrossRankFirstName_txt.text = data.rankArr[0].name;
            view.CrossRankFirstVIP_sp.spriteName = "vip" + data.rankArr[0].vipLv;
            view.CrossRankFirstPower_txt.text = JSUtil.FormatUIString(42025, data.rankArr[0].power);
        }

        if (data.rankArr.Length > 1)
        {
            view.CrossRankSecondName_txt.text = data.rankArr[1].name;
            view.CrossRankSecondVIP_sp.spriteName = "vip" + data.rankArr[1].vipLv;
            view.CrossRankSecondPower_txt.text = JSUtil.FormatUIString(42025, data.rankArr[1].power);
        }
        if (data.rankArr.Length > 2)
        {
            view.CrossRankThirdName_txt.text = data.rankArr[2].name;
            view.CrossRankThirdVIP_sp.spriteName = "vip" + data.rankArr[2].vipLv;
            view.CrossRankThirdPower_txt.text = JSUtil.FormatUIString(42025, data.rankArr[2].power);
        }

        UpdateModel();

        view.RewardRed_go.SetActive(data.isCanReward);
    }

    /// <summary>
    /// Each of the three slots shows the hero of the first entry in that ranker's fightingList. The
    /// slot uses a scale of 190 and a rotation read from the config's comma-separated offsetRob
    /// string. Slots with no ranker are hidden.
    /// </summary>
    public void UpdateModel()
    {
        if (data.rankArr.Length > 0)
        {
            view.CrossRankFirsFBX_go.SetActive(true);

            JSCHerosCfg hCfg = CfgMgr.Instance.GetHerosCfg(data.rankArr[0].fightingList[0].heroID);
            CreateModel(0,
                        hCfg.icon,
                        190,
                        JSUtil.FormatVector3ByStr(hCfg.offsetRob, ','),
                        Vector3.zero,
                        view.CrossRankFirsFBX_go, ALDAREX.GameDataMgr.heroData.IsHaveHero((uint)hCfg.id));
        }
        else
        {
            view.CrossRankFirsFBX_go.SetActive(false);
        }

        if (data.rankArr.Length > 1)
        {
            view.CrossRankSecondFBX_go.SetActive(true);

            JSCHerosCfg hCfg = CfgMgr.Instance.GetHerosCfg(data.rankArr[1].fightingList[0].heroID);
            CreateModel(1,
                       hCfg.icon,
                       190,
                       JSUtil.FormatVector3ByStr(hCfg.offsetRob, ','),
                       Vector3.zero,
                       view.CrossRankSecondFBX_go, ALDAREX.GameDataMgr.heroData.IsHaveHero((uint)hCfg.id));
        }
        else
        {
            view.CrossRankSecondFBX_go.SetActive(false);
        }

        if (data.rankArr.Length > 2)
        {
            view.CrossRankThirdFBX_go.SetActive(true);

            JSCHerosCfg hCfg = CfgMgr.Instance.GetHerosCfg(data.rankArr[2].fightingList[0].heroID);
            CreateModel(2,
                       hCfg.icon,
                       190,
                       JSUtil.FormatVector3ByStr(hCfg.offsetRob, ','),
                       Vector3.zero,
                       view.CrossRankThirdFBX_go, ALDAREX.GameDataMgr.heroData.IsHaveHero((uint)hCfg.id));
        }
        else
        {
            view.CrossRankThirdFBX_go.SetActive(false);
        }
    }
    #endregion

    /// <summary>
    /// A slot whose object is named modelName is reused. It is reparented, rescaled, repositioned
    /// and its shader reapplied, and no load is started. Any other object in the slot is destroyed,
    /// and the prefab "CombatUnit/&lt;modelName&gt;.prefab" is loaded asynchronously. Objects from
    /// the load are named modelName so this check can match them next time.
    /// </summary>
    private void CreateModel(int index, string modelName, float size, Vector3 rotation, Vector3 pos, GameObject parentObj, bool isLock = false)
    {
        bool hasModel = false;

        if (modelObjects[index] != null)
        {
            if (modelObjects[index].name == modelName)
            {
                hasModel = true;
                GameObject model = modelObjects[index];
                model.SetActive(true);
                model.transform.parent = parentObj.transform;
                model.transform.localScale = new Vector3(size, size, size);
                model.transform.localPosition = pos;
                model.transform.rotation = Quaternion.Euler(rotation);

                // 150/255 is about 0.59, a mid grey passed to ChangeShader.
                Color color = new Color(150 / 255.0f, 150 / 255.0f, 150 / 255.0f, 1.0f);
                JSUtil.ChangeShader(model, color, false, "Custom/HanGuoJueSe", "FenneRoShader/Characters/CharactersTemplateWithNormal");

                modelObjects[index].SetActive(true);
            }
            else
            {
                GameObject.Destroy(modelObjects[index]);
                modelObjects[index] = null;
            }
        }

        if (hasModel)
        {
            return;
        }

        // A second request for the same slot before the first finishes makes both callbacks
        // instantiate, and the later one destroys the earlier object before taking its place
        // in modelObjects[index].
        aoList.Add(AssetMgr.LoadAssetAsync("CombatUnit/" + modelName + ".prefab", ao =>
        {
            // Every child transform is moved to the "UI" layer, and all particle system objects
            // are deactivated after the shader change.
            GameObject model = GameObject_Instantiate.Instantiate((GameObject)ao.GetAsset());

            Transform[] childTransforms = model.GetComponentsInChildren<Transform>();
            for (int transIndex = 0; transIndex < childTransforms.Length; transIndex++)
            {
                childTransforms[transIndex].gameObject.layer = LayerMask.NameToLayer("UI");
            }
            model.transform.parent = parentObj.transform;
            model.name = modelName;
            model.transform.localScale = new Vector3(size, size, size);
            model.transform.localPosition = pos;
            model.transform.rotation = Quaternion.Euler(rotation);
            if (modelObjects[index] != null)
            {
                GameObject.Destroy(modelObjects[index]);
            }
            modelObjects[index] = model;

            Color color = new Color(150 / 255.0f, 150 / 255.0f, 150 / 255.0f, 1.0f);
            JSUtil.ChangeShader(model, color, false, "Custom/HanGuoJueSe", "FenneRoShader/Characters/CharactersTemplateWithNormal");

            ParticleSystem[] particles = model.GetComponentsInChildren<ParticleSystem>();
            for (int particleIndex = 0; particleIndex < particles.Length; particleIndex++)
            {
                particles[particleIndex].gameObject.SetActive(false);
            }

            if (modelObjects[index] != null)
            {
                modelObjects[index].SetActive(true);
            }
        }));
    }
}

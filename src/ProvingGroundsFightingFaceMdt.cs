/*
 * Builds and drives a tower-climb panel: it turns every chapter config of type 20 into a flat list
 * of checkpoint rows plus one chest row per chapter, marks cleared and current entries from the
 * proving-grounds info, and feeds that list to a wrap-content list of seven pooled rows. OnOpen
 * registers four event handlers, sends Req14035, then runs ResetData before SetView, because
 * SetView reads the configs that ResetData loads. A 14031 event repeats ResetData and SetView
 * without creating rows again. SetView also sets the sweep button, the robot model and the timed
 * chest animation, and OnClose and OnDestroy undo the listeners, the delay, the model and the
 * pending loads.
 */
using CEvent;
using Ixlarel.Asset;
using static Ixlarel.Asset.ABLoadOperation;
using System;
using System.Collections.Generic;
using UI;
using UnityEngine;
using ZMG;

//爬塔界面
public class ProvingGroundsFightingFaceMdt : MediatorBase<ProvingGroundsFightingFaceView>
{
    /// <summary>
    /// Replaced in ResetData by the chapter ID from the proving-grounds info before anything reads
    /// it.
    /// </summary>
    private int chapterId = 9001;
    /// <summary>
    /// Set in SetView to the 1-based position of the current checkpoint within its chapter.
    /// </summary>
    private float currentLevel = 0;
    private JSCChapterCfg chapterCfg;
    private JSCTrialrobotCfg trialRoboCfg;
    private List<JSCChapterCfg> chapterCfgList = new List<JSCChapterCfg>();
    private List<AssetOperation> assetOperationList = new List<AssetOperation>();
    /// <summary>
    /// Maps each pooled row object to its FightingItem, so RefreshData can find the wrapper for the
    /// row that wrap-content is recycling.
    /// </summary>
    private Dictionary<GameObject, FightingItem> fightingItemDic = new Dictionary<GameObject, FightingItem>();
    /// <summary>
    /// Rebuilt on every SetView call and left sorted with the highest index first, which is the
    /// order the rows show it in.
    /// </summary>
    public List<FightingViewItemData> fightingViewItemList = new List<FightingViewItemData>();
    private string[] boxInfo;
    private bool isBoxActive;
    private uint boxLevel = 0;
    /// <summary>
    /// The one robot model on screen; its name is set to the model name so CreateModel can tell
    /// when that model is already loaded.
    /// </summary>
    private GameObject m_ModelObj = null;
    private FightingViewItemData currentItemData;
    private MUIWrapContent wrapContent;
    private UIScrollView scrollView;
    /// <summary>
    /// Nonzero while the chest delay is pending, which stops SetView from starting a second delay;
    /// OnClose stops it.
    /// </summary>
    private uint delayCallId = 0;
    /// <summary>
    /// Taken from SetData; while true the panel reports it can't close itself, and SendCloseEvent
    /// opens the challenge face instead.
    /// </summary>
    private bool isBackProvingGroundsFace = false;
    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.ProvingGroundsFightingFace);
        }
    }
    public override int needPanelNum
    {
        get
        {
            return 2;
        }
    }
    public override bool CanClosePanle
    {
        get { return !isBackProvingGroundsFace; }
    }
    public override void SendCloseEvent()
    {
        if (isBackProvingGroundsFace)
            ALDAREX.FaceCenter.OpenChallengeFace(true);
    }
    public override void OnInit()
    {

    }

    public override void OnOpen()
    {
        // Puts the list panel one depth above the panel so the list draws over it.
        view.list_pn.depth = view.depth + 1;
        UIEventListener.Get(view.shop_sp.gameObject).onClick = this.OnClickShopBtn;
        UIEventListener.Get(view.close_sp.gameObject).onClick = this.OnClickCloseBtn;
        UIEventListener.Get(view.top_sp.gameObject).onClick = this.OnClickTopBtn;
        UIEventListener.Get(view.shaodang_sp.gameObject).onClick = this.OnClickShaoDangBtn;
        UIEventListener.Get(view.Read_sp.gameObject).onClick = this.OnClickReadyBtn;
        UIEventListener.Get(view.model_go).onPress = this.OnHoverPressBtn;
        // The open and the close chest buttons both go to OnBtn_OpenBox, which passes isBoxActive
        // on.
        UIEventListener.Get(view.baoxiangOpenBtn_sp.gameObject).onClick = this.OnBtn_OpenBox;
        UIEventListener.Get(view.baoxiangCloseBtn_sp.gameObject).onClick = this.OnBtn_OpenBox;

        view.BoxEffect_go.SetActive(false);
        view.mask_go.SetActive(false);
        // Cleared so that a chest state of 1 can start the chest animation again after the panel
        // reopens.
        delayCallId = 0;

        ZEventCenter.AddEventListener("PROVINGGROUNDS_14031", UpdateProvingGroundInfo);
        ZEventCenter.AddEventListener("PROVINGGROUNDS_14035", ResProvingGroundHeroInfoData);
        ZEventCenter.AddEventListener("PROVINGGROUNDS_14049", ResProvingGroundFinish);
        ZEventCenter.AddEventListener("PROVINGGROUNDS_14051", OpenShaoDangFace);

        // The Ready button checks provingGroundsHeroUnitDic and sends this request again when the
        // dictionary is empty.
        MsgProvingGrounds.Instance.Req14035();
        ResetData();
        SetView();
    }
    private void OnBtn_OpenBox(GameObject go)
    {
        // The progress text is the historical star count over boxInfo[0], and boxInfo[1] is parsed
        // as a uint.
        ALDAREX.FaceCenter.OpenBoxRewardsFace(uint.Parse(boxInfo[1]), ALDAREX.GameDataMgr.provingGroundsData.provingGroundsInfo.historyStar + "/" + boxInfo[0], boxLevel, 0, isBoxActive);
    }

    void ResetData()
    {
        chapterId = (int)ALDAREX.GameDataMgr.provingGroundsData.provingGroundsInfo.chapterID;
        chapterCfg = CfgMgr.Instance.GetChapterCfg(chapterId);
        trialRoboCfg = CfgMgr.Instance.GetTrialrobotCfg((int)ALDAREX.GameDataMgr.provingGroundsData.provingGroundsInfo.customID);//试炼机关配置
        chapterCfgList = GetChapterCfgList();


    }
    /// <summary>
    /// Keeps only chapters of type 20, in dictionary order; SetView sorts the result by index.
    /// </summary>
    List<JSCChapterCfg> GetChapterCfgList()
    {
        List<JSCChapterCfg> allChapters = new List<JSCChapterCfg>(CfgMgr.Instance.GetChapterCfgDic().Values);
        List<JSCChapterCfg> towerChapters = new List<JSCChapterCfg>();
        for (int i = 0; i < allChapters.Count; i++)
        {
            if (allChapters[i].type == 20)
            {
                towerChapters.Add(allChapters[i]);
            }
        }

        return towerChapters;
    }
    /// <summary>
    /// Handler for the 14031 event; SetView(false) doesn't create rows again and only scrolls to
    /// the current entry.
    /// </summary>
    private void UpdateProvingGroundInfo(ZEvent ev)
    {
        ResetData();
        SetView(false);
    }

    private void ResProvingGroundHeroInfoData(ZEvent ev)
    {

    }

    private void ResProvingGroundFinish(ZEvent ev)
    {
        //成功之后开启界面
        ALDAREX.FaceCenter.OpenProvingGroundsFinishFace(ev.arg, ALDAREX.GameDataMgr.provingGroundsData.curLayer);
    }

    //生成角色
    void CreateModel(string modelName, float size, Vector3 rotation, Vector3 pos, GameObject parentObj, bool isLock = false)
    {
        // Reloading is skipped only when the shown model already has this name, which CreateModel
        // sets on every model it builds.
        if (this.m_ModelObj != null && this.m_ModelObj.name == modelName)
        {
            //current have that one
            return;
        }
        // The operation is kept so that OnDestroy can remove its callback if the load is still
        // pending.
        assetOperationList.Add(AssetMgr.LoadAssetAsync(EString.EFormat("CombatUnit/{0}.prefab", modelName), (ao) =>
        {
            // The old model is destroyed only when the new asset has loaded, so the old one stays
            // visible while the load runs.
            if (this.m_ModelObj != null)
            {
                UnityEngine.Object.Destroy(this.m_ModelObj);
                m_ModelObj = null;
            }

            GameObject newModel = GameObject_Instantiate.Instantiate((GameObject)ao.GetAsset());
            // Moves the root and every child onto the UI layer, because child objects don't take
            // the parent's layer.
            foreach (Transform item in newModel.GetComponentsInChildren<Transform>())
            {
                item.gameObject.layer = LayerMask.NameToLayer("UI");
            }
            newModel.transform.parent = parentObj.transform;
            newModel.name = modelName;
            newModel.transform.localScale = new Vector3(size, size, size);
            newModel.transform.localPosition = pos;
            newModel.transform.rotation = Quaternion.Euler(rotation);

            Color color = new Color(0.23529412f, 0.23529412f, 0.23529412f, 1);
            // SetView always passes isLock as true, so the lighter grey is the tint used there.
            if (isLock)
            {
                color = new Color(0.5882353f, 0.5882353f, 0.5882353f, 1);
            }
            JSUtil.ChangeShader(newModel, color, false, "Custom/HanGuoJueSe", "FenneRoShader/Characters/CharactersTemplateWithNormal");

            this.m_ModelObj = newModel;

            // Every particle system under the model is turned off, so the model shows without
            // effects.
            foreach (var item in newModel.GetComponentsInChildren<ParticleSystem>())
            {
                item.gameObject.SetActive(false);
            }

        }));
    }

    /// <summary>
    /// A state of 2 makes this entry currentItemData; box entries get only isBox, index and
    /// chapterCfg, and their state stays at the default until SetView marks them.
    /// </summary>
    void CreateFightItemData(bool isBox, int index, JSCChapterCfg chapterCfg, int state = 0, string checkPointId = "", string tileName = "", int level = 0)
    {
        FightingViewItemData data = new FightingViewItemData();
        data.isBox = isBox;
        data.index = index;
        data.chapterCfg = chapterCfg;
        if (state == 2)
        {
            currentItemData = data;
        }

        if (!isBox)
        {
            // Each comma-separated entry must parse as an int, or int.Parse throws.
            data.checkPointId = int.Parse(checkPointId);
            JSCCheckpointCfg cfg = CfgMgr.Instance.GetCheckpointCfg(data.checkPointId);
            data.name = cfg.name;
            data.tileName = tileName;
            data.state = state;
            data.level = level;
        }

        fightingViewItemList.Add(data);
    }

    void SetView(bool isCreateItem = true)
    {
        int totalIndex = 0;
        fightingViewItemList.Clear();
        // Ascending chapter index, so totalIndex counts from the first chapter upward.
        chapterCfgList.Sort(delegate(JSCChapterCfg c1, JSCChapterCfg c2)
        {
            if (c1.index > c2.index)
                return 1;
            else if (c1.index < c2.index)
                return -1;
            else
                return 0;
        });


        // Example: a chapter with index 1 and checkPoints "a,b,c" gives rows 1 to 3 labelled "1-1"
        // to "1-3" and then chest row 4; the next chapter starts at 5.
        for (int i = 0; i < chapterCfgList.Count; i++)
        {
            string[] checkPointsIdList = chapterCfgList[i].checkPoints.Split(',');
            for (int j = 0; j < checkPointsIdList.Length; j++)
            {
                int state = 0;
                // The current checkpoint is found by comparing customID as a string, and only
                // while the chest state isn't 2.
                if (ALDAREX.GameDataMgr.provingGroundsData.provingGroundsInfo.customID.ToString() == checkPointsIdList[j] && ALDAREX.GameDataMgr.provingGroundsData.provingGroundsInfo.boxState != 2)
                {
                    currentLevel = j + 1;
                    state = 2;//当前所在控制板
                }
                totalIndex++;
                CreateFightItemData(false, totalIndex, chapterCfgList[i], state, checkPointsIdList[j],
                    JSUtil.FormatUIString("{0}-{1}", chapterCfgList[i].index, j + 1), j + 1);
            }

            totalIndex++;
            // When the chest state is 2, each chest row is passed state 2, so the last chapter's
            // chest becomes currentItemData.
            CreateFightItemData(true, totalIndex, chapterCfgList[i], ALDAREX.GameDataMgr.provingGroundsData.provingGroundsInfo.boxState == 2 ? 2 : 0);
        }

        // Every row before the current one is marked cleared (state 1), and the current one too
        // when the chest state is 2; if currentItemData isn't in the list, IndexOf gives -1 and no
        // row is marked.
        bool isNotAllDown = false;
        int indexItem = fightingViewItemList.IndexOf(currentItemData);
        for (int i = 0; i < fightingViewItemList.Count; i++)
        {
            if (i < indexItem || (i == indexItem && ALDAREX.GameDataMgr.provingGroundsData.provingGroundsInfo.boxState == 2))
            {
                fightingViewItemList[i].state = 1;
            }
            // This is reassigned on every pass, so it ends true only when the last row is the
            // current one and the chest state is 2; in that case Ready is hidden.
            isNotAllDown = i == indexItem && ALDAREX.GameDataMgr.provingGroundsData.provingGroundsInfo.boxState == 2;
        }

        // Sorted descending by index so the top row is the highest stage; indexItem is found again
        // because the sort moved the current row.
        fightingViewItemList.Sort(delegate(FightingViewItemData data1, FightingViewItemData data2)
        {
            if (data1.index > data2.index)
                return -1;
            else if (data1.index < data2.index)
                return 1;
            else
                return 0;
        });

        indexItem = fightingViewItemList.IndexOf(currentItemData);
        view.Read_sp.gameObject.SetActive(!isNotAllDown);
        if (wrapContent == null)
        {
            wrapContent = view.Grid_Others_go.GetComponent<MUIWrapContent>();
        }

        if (scrollView == null)
        {
            scrollView = view.list_pn.GetComponent<UIScrollView>();
        }

        if (isCreateItem)
        {
            if (fightingItemDic.Count == 0)
            {
                // The row prefab loads only on the first creation; later calls only scroll, and
                // only once wrapContent is enabled, which happens in this callback.
                AssetMgr.LoadAssetAsync("UI/ProvingGroundsUI/FightingItem.prefab", (ao) =>
                {
                    GameObject itemPrefab = (GameObject)ao.GetAsset();
                    wrapContent.onInitializeItem = RefreshData;
                    // realIndex runs from 0 down to minIndex, and RefreshData uses its absolute
                    // value; with 12 rows minIndex is -11, so realIndex 0 to -11 covers list
                    // entries 0 to 11.
                    wrapContent.minIndex = -(Mathf.CeilToInt(fightingViewItemList.Count) - 1);
                    wrapContent.LieShu = 1;
                    wrapContent.maxIndex = 0;
                    wrapContent.enabled = true;
                    wrapContent.cullContent = false;
                    // Seven pooled rows are created, and wrap-content recycles them over the whole
                    // list.
                    for (int i = 0; i < 7; i++)
                    {
                        GameObject newObj = NGUITools.AddChild(view.Grid_Others_go, itemPrefab.gameObject);
                        FightingItem newItem = new FightingItem();
                        newItem.OnAwake(newObj);
                        fightingItemDic.Add(newObj, newItem);
                    }

                    wrapContent.WrapChildPosWithRealIndex(indexItem + 1, scrollView);
                });
            }
            else
            {
                if (wrapContent.enabled)
                    wrapContent.WrapChildPosWithRealIndex(indexItem + 1, scrollView);
            }
        }
        else
        {
            if (wrapContent.enabled)
                wrapContent.WrapChildPosWithRealIndex(indexItem + 1, scrollView);
        }
        #region 扫荡
        CheckPointUnit currCheckPointUnit = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit(ALDAREX.GameDataMgr.provingGroundsData.provingGroundsInfo.customID);
        // Sweep is offered only when the current checkpoint has at least 3 stars and isSweep is 0;
        // in any other case the button is greyed and its effect hidden.
        if (currCheckPointUnit != null && currCheckPointUnit.stars >= 3 && ALDAREX.GameDataMgr.provingGroundsData.provingGroundsInfo.isSweep == 0)
        {
            JSUtil.SetNotHui(view.shaodang_sp);
            view.Effect_go.SetActive(true);
        }
        else
        {
            JSUtil.SetHui(view.shaodang_sp);
            view.Effect_go.SetActive(false);
        }
        #endregion
        #region ProTextData
        view.title_txt.text = chapterCfg.chapterName;
        view.wuhun_txt.text = ALDAREX.GameDataMgr.playerData.WuHun.ToString();
        view.dialog_txt.text = trialRoboCfg.bubble_text;
        view.dialog_go.transform.localPosition = JSUtil.FormatVector3ByStr(trialRoboCfg.bubblePos);

        // The robot model, its size, rotation and position all come from the trial robot config.
        CreateModel(trialRoboCfg.icon, trialRoboCfg.icon_size, JSUtil.FormatVector3ByStr(trialRoboCfg.offsetRob),
        JSUtil.FormatVector3ByStr(trialRoboCfg.offsetPos), view.model_go, true);
        #endregion
        #region 宝箱
        // A chest state of 1 shows the chest effect and picks one of three chest objects by
        // mapName; for any other mapName none of the three is changed.
        if (ALDAREX.GameDataMgr.provingGroundsData.provingGroundsInfo.boxState == 1)
        {
            view.BoxEffect_go.SetActive(true);

            //换宝箱
            if (chapterCfg.mapName == "dabaoxiang01")
            {
                view.tie_go.SetActive(true);
                view.tong_go.SetActive(false);
                view.jin_go.SetActive(false);
            }
            else if (chapterCfg.mapName == "dabaoxiang02")
            {
                view.tie_go.SetActive(false);
                view.tong_go.SetActive(true);
                view.jin_go.SetActive(false);
            }
            else if (chapterCfg.mapName == "dabaoxiang03")
            {
                view.tie_go.SetActive(false);
                view.tong_go.SetActive(false);
                view.jin_go.SetActive(true);
            }
            // The mask goes up, and after 2.5 s the effect is hidden and Req14047 is sent; the
            // mask comes down 1 s later.
            if (delayCallId == 0)
            {
                view.mask_go.SetActive(true);
                delayCallId = BehaviourUtil.DelayCall(2.5f, delegate()
                {
                    delayCallId = BehaviourUtil.DelayCall(1, () =>
                    {
                        view.mask_go.SetActive(false);
                    });
                    view.BoxEffect_go.SetActive(false);
                    MsgProvingGrounds.Instance.Req14047();
                    delayCallId = 0;
                });
            }
        }
        #endregion
    }

    private void RefreshData(GameObject go, int wrapIndex, int realIndex)
    {
        // realIndex is zero or negative, so its absolute value is the list position; a row past
        // the end of the list keeps its old data.
        FightingItem script = fightingItemDic[go];
        int index = Mathf.Abs(realIndex);
        if (index < fightingViewItemList.Count)
        {
            script.SetData(fightingViewItemList[index]);
        }
    }

    private void OnHoverPressBtn(GameObject obj, bool state)
    {
        // Shows the dialog bubble while the model is pressed and hides it on release.
        view.dialog_go.SetActive(state);
    }

    //准备
    private void OnClickReadyBtn(GameObject obj)
    {
        if (ALDAREX.GameDataMgr.provingGroundsData.provingGroundsHeroUnitDic.Count > 0)
        {
            ALDAREX.FaceCenter.OpenProvingGroundsReadyFace();
        }
        else
        {
            MsgProvingGrounds.Instance.Req14035();
        }
    }

    public override void OnClose()
    {
        // Stops a pending chest delay so its callback won't run after the panel has closed.
        if (delayCallId != 0)
        {
            BehaviourUtil.StopCoroutine(delayCallId);
            delayCallId = 0;
        }

        // Removes the same four handlers that OnOpen added, so that reopening doesn't add them
        // twice.
        ZEventCenter.RemoveEventListener("PROVINGGROUNDS_14031", UpdateProvingGroundInfo);
        ZEventCenter.RemoveEventListener("PROVINGGROUNDS_14035", ResProvingGroundHeroInfoData);
        ZEventCenter.RemoveEventListener("PROVINGGROUNDS_14049", ResProvingGroundFinish);
        ZEventCenter.RemoveEventListener("PROVINGGROUNDS_14051", OpenShaoDangFace);
    }

    public override void SetData(params object[] datas)
    {
        if (datas != null && datas.Length > 0)
        {
            // The first argument must be a bool, because the unboxing cast throws for any other
            // type.
            isBackProvingGroundsFace = (bool)datas[0];
        }
    }

    public override void OnDestroy()
    {
        if(m_ModelObj != null)
        {
            UnityEngine.Object.Destroy(this.m_ModelObj);
            m_ModelObj = null;
        }
        base.OnDestroy();
        // The model, the pooled rows and any pending load callbacks are all released here, because
        // CreateModel and SetView can still be loading when the panel is destroyed.
        ItemBase.ClearItemBase<FightingItem>(fightingItemDic);
        wrapContent = null;
        scrollView = null;
        for (int i = 0; i < assetOperationList.Count; i++)
        {
            if (assetOperationList[i] != null)
                assetOperationList[i].ClearOnLoad();
        }

        assetOperationList.Clear();
    }

    #region 扫荡BTN
    private void OpenShaoDangFace(ZEvent ev)
    {
        // Handler for the 14051 event: greys the sweep button and hides its effect, then opens the
        // sweep face.
        JSUtil.SetHui(view.shaodang_sp);
        view.Effect_go.SetActive(false);
        ALDAREX.FaceCenter.OpenProvingGroundsShaoDangFace();
    }


    public void OnClickShaoDangBtn(GameObject go)
    {
        // A sweep is requested only when isSweep is 0; otherwise floating text 50170 is shown.
        if (ALDAREX.GameDataMgr.provingGroundsData.provingGroundsInfo.isSweep == 0)
        {
            MsgProvingGrounds.Instance.Req14051(0);
        }
        else
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.FADE_OUT, 0, JSUtil.FormatUIString(50170));
        }
    }
    #endregion

    public void OnClickTopBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenTopInfoFace(601);
    }

    public void OnClickCloseBtn(GameObject go)
    {
        // A confirmation dialog is shown, and only its confirm action sends Req14049; this panel
        // listens for the 14049 event in ResProvingGroundFinish.
        ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(50179), DialogType.No_Yes, new Action[] { () =>
            {
                MsgProvingGrounds.Instance.Req14049();
            } }, null);
    }

    public void OnClickShopBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenShopFace(4);
    }
}

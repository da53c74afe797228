/*
 * Runs a hero star training panel with one tab per training unit, a progress bar, an attribute
 * list and activate and artifice buttons. OnInit creates a tab for every unit once. OnOpen takes
 * the subset of units to show, binds and tweens those tabs, and draws the unit matching openTogId.
 * Clicking a tab or receiving EV_HEROSTAR_ARTIFICE redraws through UpdatePanel. Activation
 * subscribes to EV_HEROSTAR_ACTIVE only for the pending request. OnClose drops the listeners,
 * effects and attribute rows, while the tabs live until OnDestroy.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Ixlarel.Asset;
using static Ixlarel.Asset.ABLoadOperation;
using CEvent;
using ZMG;


public class HeroStarTrainFaceMdt : UI.MediatorBase<HeroStarTrainUIPanel>
{
    public override PanelVO uiData { get { return PanelData.GetPanelVO(PanelID.HeroStarTrainFace); } }
    public override int needPanelNum { get { return 2; } }

    private Dictionary<GameObject, HSTTogItem> togDic = new Dictionary<GameObject, HSTTogItem>();
    private List<HSTAttItem> attItemList = new List<HSTAttItem>();
    private List<UITweener> tweenArr = new List<UITweener>();
    private List<HeroStarTrainUnit> showHstList = new List<HeroStarTrainUnit>();

    private GameObject heroStarEffect;
    private GameObject heroStarEffect2;

    private HeroStarTrainUnit data;
    private uint openTogId;

    private TweenPosition Button_getHero_Tp;
    private TweenPosition Button_artifice_Tp;

    /// <summary>
    /// Picks the tab to show and must be called before OnOpen to take effect; an ID matching no
    /// shown unit makes UpdatePanel fall back to the first unit of the full list.
    /// </summary>
    public void SetData(uint togId)
    {
        openTogId = togId;
    }

    public override void OnInit()
    {
        UIEventListener.Get(view.Button_sumAtt_go).onClick = OnClickAllAttributeBtn;
        UIEventListener.Get(view.Button_help_go).onClick = OnClickHelpBtn;
        UIEventListener.Get(view.Button_active_go).onClick = OnClickActiveBtn;
        UIEventListener.Get(view.Button_getHero_go).onClick = OnClickGetHerosBtn;
        UIEventListener.Get(view.Button_artifice_go).onClick = OnClickArtificeBtn;

        List<HeroStarTrainUnit> list = ALDAREX.GameDataMgr.heroStarTrainData.GetHeroStarTrainList();
        for (int i = 0; i < list.Count; i++)
        {
            GameObject togItemGO = NGUITools.AddChild(view.Grid_togList_grd.gameObject, view.Button_togItem_go);
            // Tabs start at x -469, the same start used by the slide-in tween in UpdateTogState.
            togItemGO.transform.localPosition = new Vector3(-469, -i * view.Grid_togList_grd.cellHeight, 0);
            UIEventListener.Get(togItemGO).onClick = OnClickTogBtn;
            HSTTogItem newTogItem = new HSTTogItem();
            newTogItem.OnAwake(togItemGO);
            togDic.Add(togItemGO, newTogItem);
        }

        Button_getHero_Tp = view.Button_getHero_go.GetComponent<TweenPosition>();
        Button_artifice_Tp = view.Button_artifice_go.GetComponent<TweenPosition>();
    }

    public override void OnOpen()
    {
        ZEventCenter.AddEventListener("EV_HEROSTAR_ARTIFICE", UpdatePanel);
        // One above the main panel so the attribute and tab panels draw over it.
        view.Panel_att_pn.depth = view.panel.depth + 1;
        view.Panel_togList_pn.depth = view.panel.depth + 1;
        view.Panel_togList_pn.GetComponent<UIScrollView>().ResetPosition();
        this.showHstList = ALDAREX.GameDataMgr.heroStarTrainData.GetUIShowHeroStarTrainList();
        UpdateTogState();
        UpdatePanel(null);
        // tweenArr was just filled by UpdateTogState with one tween per visible tab.
        if (this.tweenArr != null && this.tweenArr.Count > 0)
        {
            for (int i = 0; i < this.tweenArr.Count; i++)
            {
                if (null != this.tweenArr[i])
                {
                    JSUtil.PlayTw(this.tweenArr[i]);
                }
            }
        }
        JSUtil.PlayTw(Button_getHero_Tp);
        JSUtil.PlayTw(Button_artifice_Tp);
    }

    public override void OnClose()
    {
        // Also removes the activation listener in case the panel closes before the server answers.
        ZEventCenter.RemoveEventListener("EV_HEROSTAR_ARTIFICE", UpdatePanel);
        ZEventCenter.RemoveEventListener("EV_HEROSTAR_ACTIVE", ResHeroStarActive);
        if (null != heroStarEffect)
        {
            GameObject.Destroy(heroStarEffect);
            heroStarEffect = null;
        }
        if (null != heroStarEffect2)
        {
            GameObject.Destroy(heroStarEffect2);
            heroStarEffect2 = null;
        }
        // Tabs persist for reuse across openings, but attribute rows are rebuilt on every draw.
        UI.ItemBase.ClearItemBase(attItemList);
        showHstList.Clear();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        UI.ItemBase.ClearItemBase(togDic);
        UI.ItemBase.ClearItemBase(attItemList);
        heroStarEffect = null;
        heroStarEffect2 = null;
        Button_getHero_Tp = null;
        Button_artifice_Tp = null;
        tweenArr.Clear();
    }

    /// <summary>
    /// Removes itself so one activate click yields one success message and effect.
    /// </summary>
    private void ResHeroStarActive(ZEvent ev)
    {
        ZEventCenter.RemoveEventListener("EV_HEROSTAR_ACTIVE", ResHeroStarActive);
        ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.STARTRAIN_ACTIVE_SUCCESSFUL);
        UpdatePanel(null);
        view.ui_jiangxing_shuxingtisheng_ps.Play();
    }

    private void UpdatePanel(ZEvent ev)
    {
        // Requires a non-empty full list; this is the fallback when no shown unit matches
        // openTogId.
        this.data = ALDAREX.GameDataMgr.heroStarTrainData.GetHeroStarTrainList()[0];
        for (int i = 0; i < showHstList.Count; i++)
        {
            if (showHstList[i].id == this.openTogId)
            {
                this.data = showHstList[i];
                break;
            }
        }

        view.Label_heroStarLv_txt.text = JSUtil.FormatUIString(4802, data.cfg.name, data.heroStarLv);
        view.Label_artificeLv_txt.text = JSUtil.FormatUIString(4803, data.artificeStep, data.artificeLv);

        HSTLevelUnit currLevelUnit = data.GetCurLevelUnit();

        // Loads are asynchronous, so the callback destroys whatever effect is held at completion
        // before attaching the new one, leaving one instance per slot.
        AssetMgr.LoadAssetAsync(EString.EFormat("Effect/herostartrain/{0}.prefab", currLevelUnit.cfg.uiEffectName1), (AssetOperation ao) =>
        {
            if (null != heroStarEffect)
            {
                GameObject.Destroy(heroStarEffect);
                heroStarEffect = null;
            }
            heroStarEffect = NGUITools.AddChild(view.Obj_heroStar_go, ao.GetAsset() as GameObject);
        });
        AssetMgr.LoadAssetAsync(EString.EFormat("Effect/herostartrain/{0}.prefab", currLevelUnit.cfg.uiEffectName2), (AssetOperation ao) =>
        {
            if (null != heroStarEffect2)
            {
                GameObject.Destroy(heroStarEffect2);
                heroStarEffect2 = null;
            }
            heroStarEffect2 = NGUITools.AddChild(view.Obj_heroStar_go, ao.GetAsset() as GameObject);
        });

        uint interStars = ALDAREX.GameDataMgr.heroData.GetInterStars(data.cfg.chipQuatily);
        // The 1.0f forces float division; with uint operands alone, 3 of 5 stars would give 0
        // instead of 0.6.
        view.Sprite_exp_sp.fillAmount = 1.0f * interStars / currLevelUnit.cfg.needStarLv;
        view.Label_exp_txt.text = EString.EFormat("{0}/{1}", interStars, currLevelUnit.cfg.needStarLv);
        view.Label_nextLvTip_txt.text = JSUtil.FormatUIString(4806, data.cfg.chipQuatilyStr, currLevelUnit.cfg.needStarLv);
        // Activation is allowed once the hero stars reach the level's requirement.
        SetActiveBtnState(interStars >= currLevelUnit.cfg.needStarLv);

        SetArtificeBtnState(data.heroStarLv >= data.cfg.activeArtificeLv);

        List<HSTAtt> currAttList = currLevelUnit.GetAttributeList();
        HSTLevelUnit nextLevelUnit = data.GetNextLevelUnit();
        // At the last level there is no next unit, so the current list stands in and every
        // increase reads 0.
        List<HSTAtt> nextAttList = nextLevelUnit == null ? currAttList : nextLevelUnit.GetAttributeList();
        UI.ItemBase.ClearItemBase(attItemList);
        for (int i = 0; i < currAttList.Count; i++)
        {
            GameObject attItemGo = NGUITools.AddChild(view.Grid_attList_grd.gameObject, view.Obj_attItem_go);
            HSTAttItem attItem = new HSTAttItem();
            attItem.OnAwake(attItemGo);

            string attName = JSUtil.GetAttributeName(currAttList[i].key);
            int currAttNum = currAttList[i].value;
            // Pairs rows by position, assuming the next level lists the same attributes in the
            // same order: current 100, next 130 shows +30.
            int addAttNum = nextAttList[i].value - currAttList[i].value;
            attItem.UpdateView(JSUtil.FormatUIString(4811, attName, currAttNum, addAttNum));
            attItemList.Add(attItem);
        }
        // Makes the grid lay out the newly added rows.
        view.Grid_attList_grd.repositionNow = true;
        // Text 4805 shows below max level, text 2070 once the unit is maxed.
        view.activeBtn_txt.text = data.heroStarLv < data.cfg.maxLevel ? JSUtil.FormatUIString(4805) : JSUtil.FormatUIString(2070);
    }

    private void UpdateTogState()
    {
        // Rebuilt on each call, so only visible tabs are tweened by OnOpen.
        tweenArr.Clear();
        int i = 0;
        // togDic holds one tab per unit in the full list; tabs past the shown count are hidden.
        foreach (KeyValuePair<GameObject, HSTTogItem> kvp in togDic)
        {
            if (i < showHstList.Count)
            {
                if (!kvp.Value.mTransform.gameObject.activeSelf)
                {
                    kvp.Value.mTransform.gameObject.SetActive(true);
                }
                TweenPosition tp = kvp.Value.mTransform.GetComponent<TweenPosition>();
                tp.from = new Vector3(-469,-i * view.Grid_togList_grd.cellHeight,0);
                tp.to = new Vector3(0,-i * view.Grid_togList_grd.cellHeight,0);
                // Staggers the slide-in: the first tab waits 0.1 s, the third 0.3 s.
                tp.delay = 0.1f*(i+1);
                this.tweenArr.Add(tp);
                kvp.Value.InitToggleSprite(this.showHstList[i]);
                // InitToggleSprite has just set ID, so the match with openTogId uses this unit's
                // id.
                kvp.Value.UpdateView(openTogId == kvp.Value.ID);
            }
            else
            {
                if (kvp.Value.mTransform.gameObject.activeSelf)
                {
                    kvp.Value.mTransform.gameObject.SetActive(false);
                }
            }
            i++;
        }
    }

    class HSTTogItem : UI.ItemBase
    {
        private UISprite spriteNormalState;
        private UISprite spriteSeleteState;
        private UISprite spriteRedpoint;
        public uint ID;

        public override void OnAwake(GameObject viewGO)
        {
            base.OnAwake(viewGO);
            mTransform.gameObject.SetActive(true);
            spriteNormalState = mTransform.GetComponent<UISprite>();
            spriteSeleteState = mTransform.Find("Sprite_selete").GetComponent<UISprite>();
            spriteRedpoint = mTransform.Find("Sprite_redPoint").GetComponent<UISprite>();
        }

        public void InitToggleSprite(HeroStarTrainUnit data)
        {
            this.ID = data.id;
            spriteNormalState.spriteName = data.cfg.uiTogName;
            // The selected-state sprite name is the normal name followed by "xz".
            spriteSeleteState.spriteName = EString.EFormat("{0}{1}", data.cfg.uiTogName,"xz");
        }

        public void UpdateView(bool isSelete)
        {
            spriteSeleteState.alpha = isSelete ? 1.0f : 0.0f;
            bool canRedpoint = ALDAREX.GameDataMgr.heroStarTrainData.CanHeroStarActive(this.ID) || ALDAREX.GameDataMgr.heroStarTrainData.CanHeroStarArtific(this.ID);
            // Red point appears only on unselected tabs whose unit can be activated or refined.
            spriteRedpoint.alpha = (!isSelete && canRedpoint) ? 1.0f : 0.0f;
        }

        public override void OnDestroy()
        {
            // Destroys its own GameObject, so clearing the item removes the tab from the scene.
            GameObject.Destroy(mTransform.gameObject);
            base.OnDestroy();
            spriteSeleteState = null;
        }
    }
    class HSTAttItem : UI.ItemBase
    {
        private UILabel labelAttDes;

        public override void OnAwake(GameObject viewGO)
        {
            base.OnAwake(viewGO);
            mTransform.gameObject.SetActive(true);
            labelAttDes = mTransform.Find("Label_att").GetComponent<UILabel>();
        }

        public void UpdateView(string attDes)
        {
            this.labelAttDes.text = attDes;
        }

        public override void OnDestroy()
        {
            // Destroys the row object, which is why UpdatePanel can rebuild the list without
            // leaving stale rows.
            GameObject.Destroy(mTransform.gameObject);
            base.OnDestroy();
            labelAttDes = null;
        }
    }



    private void OnClickTogBtn(GameObject go)
    {
        // ID comes from the last InitToggleSprite call for this tab.
        this.openTogId = togDic[go].ID;
        UpdateTogState();
        UpdatePanel(null);
    }

    private void OnClickHelpBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenHelpFace(JSUtil.FormatUIString(4809), JSUtil.FormatUIString(4810));
    }

    private void OnClickAllAttributeBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenHeroStarTrainAttFace();
    }

    private void OnClickActiveBtn(GameObject go)
    {
        // The listener is added per request and removed in ResHeroStarActive or OnClose.
        ZEventCenter.AddEventListener("EV_HEROSTAR_ACTIVE", ResHeroStarActive);
        MsgHeroStarTrain.Instance.ReqActiveHeroStar(data.id);
    }

    private void OnClickGetHerosBtn(GameObject go)
    {
        if (ALDAREX.GameDataMgr.functionData.IsOpenCard(true))
        {
            ALDAREX.FaceCenter.OpenCardFace(CardFaceMdt.CardToggle.Card);
        }
    }

    private void OnClickArtificeBtn(GameObject go)
    {
        // Opens the artifice panel for the unit currently displayed.
        ALDAREX.FaceCenter.OpenHeroStarArtificeFace(this.data);
    }

    private void SetActiveBtnState(bool isActive)
    {
        // Disabling the collider blocks clicks; the sprite turns cyan (red channel 0) to mark it
        // locked.
        view.Button_active_go.GetComponent<BoxCollider>().enabled = isActive;
        view.Button_active_go.GetComponent<UISprite>().color = new Color(isActive ? 1 : 0, 1, 1);
        view.Effect_active_go.SetActive(isActive);
    }

    private void SetArtificeBtnState(bool isActive)
    {
        view.Button_artifice_go.GetComponent<BoxCollider>().enabled = isActive;
        view.Button_artifice_go.GetComponent<UISprite>().color = new Color(isActive ? 1 : 0, 1, 1);
        if (isActive)
        {
            view.Label_artificeTip_txt.text = "";
        }
        else
        {
            // When locked, the tip shows the star level needed to unlock artifice.
            view.Label_artificeTip_txt.text = JSUtil.FormatUIString(4808, this.data.cfg.activeArtificeLv);
        }
        // Red point requires both the unlock and the data layer's refine check.
        this.view.Sprite_redPoint_artifice_sp.gameObject.SetActive(isActive && ALDAREX.GameDataMgr.heroStarTrainData.CanHeroStarArtific(this.data.id));
        this.view.Effect_artificeBtn_go.SetActive(isActive);
    }
}

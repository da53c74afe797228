/*
 * Drives a panel that pages through recommended hero line-ups grouped into four tabs. OnOpen wires
 * the buttons, registers RefreshData for the RECOMMENDTEAM_12081 event, opens the first tab and
 * sends Req14201. OnTab fetches a tab's line-up list and passes it to RefreshView, which fills
 * rewards, texts, stars, arrows and four 3D hero models, then calls RefreshData to set the claim
 * button and the arrow markers. CreateModel reuses loaded models by name and otherwise loads them
 * asynchronously into modelObjects. OnClose removes the event listener, and OnDestroy releases
 * pending loads.
 */
using CEvent;
using System;
using System.Collections.Generic;
using UI;
using UnityEngine;

public class RecommendTeamFaceMdt : MediatorBase<RecommendTeamFaceView>
{
    /// <summary>
    /// Every asynchronous model load started by CreateModel, kept so OnDestroy can call ClearOnLoad
    /// on each one.
    /// </summary>
    private List<Ixlarel.Asset.ABLoadOperation.AssetOperation> assetOperationList = new List<Ixlarel.Asset.ABLoadOperation.AssetOperation>();


    RecommendTeamType currentRecommendTeamType;
    JSCRecommendheroCfg currentRecommendHeroCfg;

    /// <summary>
    /// Gate for the arrow buttons. RefreshView clears it and a delayed call sets it again after one
    /// second, so arrow clicks inside that second are ignored.
    /// </summary>
    private bool isRefreshView = true;

    /// <summary>
    /// 1-based position of the shown line-up within listcfgs; the shown entry is
    /// listcfgs[currentnum - 1].
    /// </summary>
    int currentnum;
    List<JSCRecommendheroCfg> listcfgs;
    public override int needPanelNum
    {
        get
        {
            return 10;
        }
    }

    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.RecommendTeamFace);
        }
    }

    /// <summary>
    /// Icon names of the four heroes on the current page; CreateModel hides any cached model whose
    /// name is not in this list.
    /// </summary>
    List<string> showModelNameList = new List<string>();

    /// <summary>
    /// Cache of instantiated hero models, each named after its icon, so CreateModel can find them
    /// again across pages and tabs.
    /// </summary>
    List<GameObject> modelObjects = new List<GameObject>();

    public override void OnDestroy()
    {
        base.OnDestroy();
        modelObjects.Clear();
        // The load callbacks built in CreateModel capture this mediator's lists and the view's
        // model parents; ClearOnLoad is called on each non-null operation before the list is
        // emptied.
        for (int i = 0; i < assetOperationList.Count; i++)
        {
            if (assetOperationList[i] != null)
            {
                assetOperationList[i].ClearOnLoad();
            }
        }
        assetOperationList.Clear();
    }

    public override void OnClose()
    {
        // Pairs with the AddEventListener in OnOpen, so a closed panel no longer reacts to the
        // event.
        ZEventCenter.RemoveEventListener("RECOMMENDTEAM_12081", RefreshData);
    }

    public override void OnInit()
    {

    }

    public override void OnOpen()
    {
        UIEventListener.Get(view.Button_close_go).onClick = (GameObject go) =>
        {
            ALDAREX.FaceCenter.CloseRecommendTeamFace();
        };
        // Each tab button maps to one RecommendTeamType level.
        UIEventListener.Get(view.btn_1_sp.gameObject).onClick = (GameObject go) =>
        {
            OnTab(RecommendTeamType.Level1);
        };
        UIEventListener.Get(view.btn_2_sp.gameObject).onClick = (GameObject go) =>
        {
            OnTab(RecommendTeamType.Level2);
        };
        UIEventListener.Get(view.btn_3_sp.gameObject).onClick = (GameObject go) =>
        {
            OnTab(RecommendTeamType.Level3);
        };
        UIEventListener.Get(view.btn_4_sp.gameObject).onClick = (GameObject go) =>
        {
            OnTab(RecommendTeamType.Level4);
        };

        // The four model buttons pass a 1-based slot number that OnModelInfo maps to hero1 through
        // hero4.
        UIEventListener.Get(view.gradeModel1_go).onClick = (GameObject go) =>
        {
            OnModelInfo(1);
        };

        UIEventListener.Get(view.gradeModel2_go).onClick = (GameObject go) =>
        {
            OnModelInfo(2);
        };

        UIEventListener.Get(view.gradeModel3_go).onClick = (GameObject go) =>
        {
            OnModelInfo(3);
        };

        UIEventListener.Get(view.gradeModel4_go).onClick = (GameObject go) =>
        {
            OnModelInfo(4);
        };
        ZEventCenter.AddEventListener("RECOMMENDTEAM_12081", RefreshData);

        // Reset before OnTab so its same-tab early return cannot skip the first fill; with NONE
        // stored, OnTab(Level1) always runs.
        currentRecommendTeamType = RecommendTeamType.NONE;
        OnTab(RecommendTeamType.Level1);

        // Attaches notification markers to both arrows and all four tabs. Of these, RefreshData
        // only updates the left and right ones.
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.btn_left_sp.gameObject, 80, NotifyType.NotifyTip_RecommendTeam_LEFT, new Vector3(19, 36, 0));
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.btn_right_sp.gameObject, 80, NotifyType.NotifyTip_RecommendTeam_RIGHT, new Vector3(-19, 36, 0));
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.btn_1_sp.gameObject, 80, NotifyType.NotifyTip_RecommendTeam_LEVEL1, new Vector3(96, 31, 0));
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.btn_2_sp.gameObject, 80, NotifyType.NotifyTip_RecommendTeam_LEVEL2, new Vector3(96, 31, 0));
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.btn_3_sp.gameObject, 80, NotifyType.NotifyTip_RecommendTeam_LEVEL3, new Vector3(96, 31, 0));
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.btn_4_sp.gameObject, 80, NotifyType.NotifyTip_RecommendTeam_LEVEL4, new Vector3(96, 31, 0));

        // RefreshView inside OnTab has just cleared this flag; setting it here makes the arrows
        // usable right away after opening.
        isRefreshView = true;
        MsgRecommendTeam.Instance.Req14201();
    }

    private void OnModelInfo(int index)
    {
        JSCHerosCfg jSCHerosCfg = null;
        // Index 1 to 4 selects hero1 to hero4 of the shown line-up. That hero's id becomes the
        // current hero before the hero info panel opens.
        switch (index)
        {
            case 1:
                jSCHerosCfg = CfgMgr.Instance.GetHerosCfg(currentRecommendHeroCfg.hero1);
                break;
            case 2:
                jSCHerosCfg = CfgMgr.Instance.GetHerosCfg(currentRecommendHeroCfg.hero2);
                break;
            case 3:
                jSCHerosCfg = CfgMgr.Instance.GetHerosCfg(currentRecommendHeroCfg.hero3);
                break;
            case 4:
                jSCHerosCfg = CfgMgr.Instance.GetHerosCfg(currentRecommendHeroCfg.hero4);
                break;
        }

        ALDAREX.GameDataMgr.heroData.CurSeleteHeroId = (uint)jSCHerosCfg.id;

        HeroChipInfoMdt.heroType = HeroChipInfoMdt.HeroType.hero;
        ALDAREX.FaceCenter.OpenHeroChipInfoFace();
    }

    /// <summary>
    /// Returns true when any line-up on the requested side of the current one has IsRecommend state
    /// 1. Left scans indices 0 to currentnum-2, and right scans currentnum to Count-1. With
    /// currentnum 3 of 5, left scans 0 and 1, right scans 3 and 4, and the shown entry at index 2
    /// is never scanned.
    /// </summary>
    public bool Notify(bool isLeft)
    {
        if (isLeft)
        {
            if (currentnum > 1)
            {
                for (int i = 0; i < currentnum-1; i++)
                {
                    if (ALDAREX.GameDataMgr.recommendTeamData.IsRecommend(listcfgs[i]) == 1)
                    {
                        return true;
                    }
                }                
            }
        }
        else
        {
            if (currentnum < listcfgs.Count)
            {
                for (int i = currentnum; i < listcfgs.Count; i++)
                {
                    if (ALDAREX.GameDataMgr.recommendTeamData.IsRecommend(listcfgs[i]) == 1)
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }

    private void RefreshData(ZEvent ev)
    {
        // The arrow markers show whether a state-1 line-up lies behind either arrow. ev is never
        // read, so RefreshView can call this with null.
        ALDAREX.NotifyMgr.Notify(NotifyType.NotifyTip_RecommendTeam_LEFT, Notify(true), 0);
        ALDAREX.NotifyMgr.Notify(NotifyType.NotifyTip_RecommendTeam_RIGHT, Notify(false), 0);
        EDebug.LogWarning("state:" + ALDAREX.GameDataMgr.recommendTeamData.IsRecommend(currentRecommendHeroCfg), false);

        // State 0 greys the button and shows text 50202. State 1 shows the same text, ungreys the
        // button and sends Req14203 on click. Any other state greys it, shows 50207 and removes
        // the click handler.
        if (ALDAREX.GameDataMgr.recommendTeamData.IsRecommend(currentRecommendHeroCfg) == 0)
        {
            view.getLable_txt.text = JSUtil.FormatUIString(50202);
            JSUtil.SetHui(view.getBtn_sp);
        }
        else if (ALDAREX.GameDataMgr.recommendTeamData.IsRecommend(currentRecommendHeroCfg) == 1)
        {
            view.getLable_txt.text = JSUtil.FormatUIString(50202);
            JSUtil.SetNotHui(view.getBtn_sp);
            // The handler reads currentRecommendHeroCfg when clicked, not when set, so it sends
            // the id of whichever line-up is shown at click time.
            UIEventListener.Get(view.getBtn_sp.gameObject).onClick = (GameObject obj) =>
            {
                MsgRecommendTeam.Instance.Req14203((uint)currentRecommendHeroCfg.id);
            };
        }
        else
        {
            JSUtil.SetHui(view.getBtn_sp);
            view.getLable_txt.text = JSUtil.FormatUIString(50207);
            UIEventListener.Get(view.getBtn_sp.gameObject).onClick = null;
        }
    }

    private void OnTab(RecommendTeamType type)
    {
        // Reselecting the shown tab does nothing. A new tab always opens at its first line-up, num
        // 1.
        if (currentRecommendTeamType == type)
        {
            return;
        }
        List<JSCRecommendheroCfg> recommendheroCfgListByType = ALDAREX.GameDataMgr.recommendTeamData.GetRecommendheroCfgListByType((int)type);
        
        RefreshView(recommendheroCfgListByType, type, 1);
    }

    /// <summary>
    /// num is 1-based and must lie between 1 and listcfgs.Count; an empty list fails at the index
    /// lookup below. Stores the list, the tab and the position in fields that Notify and
    /// RefreshData rely on.
    /// </summary>
    private void RefreshView(List<JSCRecommendheroCfg> listcfgs, RecommendTeamType recommendTeamType, int num)
    {
        isRefreshView = false;
        // Starts the one-second lock that the arrow handlers check.
        BehaviourUtil.DelayCall(1f, () =>
        {
            isRefreshView = true;
        });

        currentRecommendTeamType = recommendTeamType;

        this.listcfgs = listcfgs;

        currentnum = num;

        currentRecommendHeroCfg = listcfgs[num-1];
        int totalNum = listcfgs.Count;
        //奖励
        JSCSpecialBoxCfg specialBoxCfg = CfgMgr.Instance.GetSpecialBoxCfg(currentRecommendHeroCfg.rewardid);

        // Up to three reward slots are filled from the special box. A slot shows only for a
        // positive item id; otherwise it is hidden.
        if (specialBoxCfg.itemID_1 > 0)
        {
            view.icon1.mTransform.gameObject.SetActive(true);
            view.icon1.SetIconType(() =>
            {
                view.icon1.GoodsIcon.Initialize((uint)specialBoxCfg.itemID_1);
                view.icon1.GoodsIcon.SetGoodNum((uint)specialBoxCfg.itemNum_1);
                view.icon1.GoodsIcon.SetTipsFace(true);
            });
        }
        else
        {
            view.icon1.mTransform.gameObject.SetActive(false);
        }


        if (specialBoxCfg.itemID_2 > 0)
        {
            view.icon2.mTransform.gameObject.SetActive(true);
            view.icon2.SetIconType(() =>
            {
                view.icon2.GoodsIcon.Initialize((uint)specialBoxCfg.itemID_2);
                view.icon2.GoodsIcon.SetGoodNum((uint)specialBoxCfg.itemNum_2);
                view.icon2.GoodsIcon.SetTipsFace(true);
            });

        }
        else
        {
            view.icon2.mTransform.gameObject.SetActive(false);
        }

        if (specialBoxCfg.itemID_3 > 0)
        {
            view.icon3.mTransform.gameObject.SetActive(true);
            view.icon3.SetIconType(() =>
            {
                view.icon3.GoodsIcon.Initialize((uint)specialBoxCfg.itemID_3);
                view.icon3.GoodsIcon.SetGoodNum((uint)specialBoxCfg.itemNum_3);
                view.icon3.GoodsIcon.SetTipsFace(true);
            });
        }
        else
        {
            view.icon3.mTransform.gameObject.SetActive(false);
        }
        //英雄cfg
        JSCHerosCfg herosCfg1 = CfgMgr.Instance.GetHerosCfg(currentRecommendHeroCfg.hero1);
        JSCHerosCfg herosCfg2 = CfgMgr.Instance.GetHerosCfg(currentRecommendHeroCfg.hero2);
        JSCHerosCfg herosCfg3 = CfgMgr.Instance.GetHerosCfg(currentRecommendHeroCfg.hero3);
        JSCHerosCfg herosCfg4 = CfgMgr.Instance.GetHerosCfg(currentRecommendHeroCfg.hero4);

        //阵容名称
        view.name_txt.text = currentRecommendHeroCfg.tital;

        //阵容描述
        view.content_txt.text = currentRecommendHeroCfg.description;

        // Page counter, for example 2/5 for the second of five line-ups.
        view.num_txt.text = num + "/" + totalNum;

        // The left arrow is greyed and inert on the first page, and the right arrow on the last;
        // with a single line-up, both are off.
        if (num== 1)
        {
            JSUtil.SetHui(view.btn_left_sp);
            UIEventListener.Get(view.btn_left_sp.gameObject).onClick = null;
        }
        else
        {
            JSUtil.SetNotHui(view.btn_left_sp);
            UIEventListener.Get(view.btn_left_sp.gameObject).onClick = (GameObject obj) =>
            {
                if (!isRefreshView)
                {
                    return;
                }
                // --num lowers the captured parameter before the call, so a click on page 3
                // refreshes with 2. That call then rebinds both arrows with new closures.
                RefreshView(listcfgs, recommendTeamType, --num);
            };
        }

        if (num == totalNum)
        {
            JSUtil.SetHui(view.btn_right_sp);
            UIEventListener.Get(view.btn_right_sp.gameObject).onClick = null;
        }
        else
        {
            JSUtil.SetNotHui(view.btn_right_sp);
            UIEventListener.Get(view.btn_right_sp.gameObject).onClick = (GameObject obj) =>
            {
                if (!isRefreshView)
                {
                    return;
                }
                RefreshView(listcfgs, recommendTeamType, ++num);
            };
        }

        // Colour markup for tab labels: str_1 is used for the selected tab and str_0 for the
        // others.
        string str_0 = "[6A5C5CFF]{0}[-]";//未选中
        string str_1 = "[FAE9B6FF]{0}[-]";//选中

        // Tab highlighting follows the shown line-up's group field, not the type passed in. It
        // only matches the clicked tab when the config puts each line-up in its tab's group.
        view.btn_1_1_txt.text = JSUtil.FormatUIString(currentRecommendHeroCfg.group == 1 ? str_1 : str_0, JSUtil.FormatUIString(50203));
        view.btn_2_1_txt.text = JSUtil.FormatUIString(currentRecommendHeroCfg.group == 2 ? str_1 : str_0, JSUtil.FormatUIString(50204));
        view.btn_3_1_txt.text = JSUtil.FormatUIString(currentRecommendHeroCfg.group == 3 ? str_1 : str_0, JSUtil.FormatUIString(50205));
        view.btn_4_1_txt.text = JSUtil.FormatUIString(currentRecommendHeroCfg.group == 4 ? str_1 : str_0, JSUtil.FormatUIString(50206));

        view.btn_1_sp.spriteName = currentRecommendHeroCfg.group == 1 ? "xuanxiangka01" : "xuanxiangka02";
        view.btn_2_sp.spriteName = currentRecommendHeroCfg.group == 2 ? "xuanxiangka01" : "xuanxiangka02";
        view.btn_3_sp.spriteName = currentRecommendHeroCfg.group == 3 ? "xuanxiangka01" : "xuanxiangka02";
        view.btn_4_sp.spriteName = currentRecommendHeroCfg.group == 4 ? "xuanxiangka01" : "xuanxiangka02";
        
        HeroData.SetGrade(view.grade1_sp, null, herosCfg1.quatilyforshow);
        // Refilled with all four icon names before any CreateModel call. Each call's visibility
        // pass therefore already knows the whole page and does not hide a model that a later call
        // on this page will reuse.
        showModelNameList.Clear();
        showModelNameList.Add(herosCfg1.icon);
        showModelNameList.Add(herosCfg2.icon);
        showModelNameList.Add(herosCfg3.icon);
        showModelNameList.Add(herosCfg4.icon);
        view.grade1_txt.text = herosCfg1.name;
        // The last argument is whether the player owns the hero; CreateModel tints owned heroes
        // lighter.
        CreateModel(herosCfg1.icon, currentRecommendHeroCfg.scale, JSUtil.FormatVector3ByStr(herosCfg1.offsetRob), JSUtil.FormatVector3ByStr(currentRecommendHeroCfg.hero1position), view.gradeModel1_go, ALDAREX.GameDataMgr.heroData.IsHaveHero((uint)herosCfg1.id));

        HeroData.SetGrade(view.grade2_sp, null, herosCfg2.quatilyforshow);
        view.grade2_txt.text = herosCfg2.name;
        CreateModel(herosCfg2.icon, currentRecommendHeroCfg.scale, JSUtil.FormatVector3ByStr(herosCfg2.offsetRob), JSUtil.FormatVector3ByStr(currentRecommendHeroCfg.hero2position), view.gradeModel2_go, ALDAREX.GameDataMgr.heroData.IsHaveHero((uint)herosCfg2.id));

        HeroData.SetGrade(view.grade3_sp, null, herosCfg3.quatilyforshow);
        view.grade3_txt.text = herosCfg3.name;
        CreateModel(herosCfg3.icon, currentRecommendHeroCfg.scale, JSUtil.FormatVector3ByStr(herosCfg3.offsetRob), JSUtil.FormatVector3ByStr(currentRecommendHeroCfg.hero3position), view.gradeModel3_go, ALDAREX.GameDataMgr.heroData.IsHaveHero((uint)herosCfg3.id));

        HeroData.SetGrade(view.grade4_sp, null, herosCfg4.quatilyforshow);
        view.grade4_txt.text = herosCfg4.name;
        CreateModel(herosCfg4.icon, currentRecommendHeroCfg.scale, JSUtil.FormatVector3ByStr(herosCfg4.offsetRob), JSUtil.FormatVector3ByStr(currentRecommendHeroCfg.hero4position), view.gradeModel4_go, ALDAREX.GameDataMgr.heroData.IsHaveHero((uint)herosCfg4.id));

        // star_count n lights stars 1 to n. With n = 3, stars[0..2] get star and stars[3..4] the
        // empty base. Any n above 5 lights all five, and 0 or less lights none.
        int n = currentRecommendHeroCfg.star_count;
        for (int i = 0; i < view.stars.Length; i++)
        {
            if(i+1<=n)
                view.stars[i].spriteName = "star";
            else
                view.stars[i].spriteName = "xingji_diban";
        }

        // Sets the claim button and arrow markers for the line-up just shown.
        RefreshData(null);
    }

    /// <summary>
    /// Places the named model under parentObj with a uniform scale, a local position and a world
    /// Euler rotation. A cached instance with the same name is reused at once; otherwise
    /// CombatUnit/&lt;name&gt;.prefab loads asynchronously and is set up in the callback. isLock
    /// true gives a 150/255 grey tint, false gives 60/255.
    /// </summary>
    private void CreateModel(string modelName, float size, Vector3 rotation, Vector3 pos, GameObject parentObj,bool isLock=false)
    {
        bool isCreate = false;
        //是否已经创建
        for (int i = 0; i < modelObjects.Count; i++)
        {
            if (modelObjects[i] != null)
            {
                if (modelObjects[i].name == modelName)
                {
                    isCreate = true;
                    GameObject model = modelObjects[i];
                    model.SetActive(true);
                    model.transform.parent = parentObj.transform;
                    model.transform.localScale = new Vector3(size, size, size);
                    model.transform.localPosition = pos;
                    model.transform.rotation = Quaternion.Euler(rotation);
                    Color color = new Color(60 / 255f, 60 / 255f, 60 / 255f, 1);
                    if (isLock) color = new Color(150 / 255f, 150 / 255f, 150 / 255f, 1);
                    JSUtil.ChangeShader(model, color, false, "Custom/HanGuoJueSe", "FenneRoShader/Characters/CharactersTemplateWithNormal");
                }
                // Runs for every cached model, not only the match. Any model whose name is absent
                // from showModelNameList is hidden, so the previous page's models disappear.
                modelObjects[i].SetActive(showModelNameList.Contains(modelObjects[i].name));
            }
            else
            {
                modelObjects.Remove(null);
            }
        }
        if (isCreate)
        {
            return;
        }
        assetOperationList.Add(Ixlarel.Asset.AssetMgr.LoadAssetAsync(EString.EFormat("CombatUnit/{0}.prefab", modelName), (Ixlarel.Asset.ABLoadOperation.AssetOperation ao) =>
        {
            // Runs when the load finishes. By then another page may be shown; the final pass below
            // checks against the current showModelNameList.
            GameObject model = GameObject.Instantiate((ao.GetAsset() as GameObject));
            //设置层级
            foreach (var transform in model.GetComponentsInChildren<Transform>())
            {
                // Unity layers belong to each GameObject, so every child in the hierarchy is set,
                // not just the root.
                transform.gameObject.layer = LayerMask.NameToLayer("UI");
            }

            model.transform.parent = parentObj.transform;
            // This name is the key the reuse loop above compares against.
            model.name = modelName;
            model.transform.localScale = new Vector3(size, size, size);
            model.transform.localPosition = pos;
            model.transform.rotation = Quaternion.Euler(rotation);

            modelObjects.Add(model);

            Color color = new Color(60 / 255f, 60 / 255f, 60 / 255f, 1);
            if (isLock) color = new Color(150 / 255f, 150 / 255f, 150 / 255f, 1);
            JSUtil.ChangeShader(model, color, false, "Custom/HanGuoJueSe", "FenneRoShader/Characters/CharactersTemplateWithNormal");

            // All particle effects under the model are switched off for this panel.
            foreach (ParticleSystem par in model.GetComponentsInChildren<ParticleSystem>())
            {
                par.gameObject.SetActive(false);
            }

            //隐藏其他
            for (int i = 0; i < modelObjects.Count; i++)
            {
                if (modelObjects[i] != null)
                {
                    modelObjects[i].SetActive(showModelNameList.Contains(modelObjects[i].name));
                }
            }
        }));
    }


}

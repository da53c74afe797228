/*
 * Drives the pet training panel for a single pet, set through SetaData before the panel opens.
 * Pets the player can feed appear as prop items, and picking them, one at a time or all at once,
 * raises a preview experience value without changing the pet's stored experience. The picked pet
 * UIDs are then sent in a training request. Once stored experience reaches the level's requirement
 * below the max level, the panel switches to a breakthrough view that checks material and copper
 * counts. Server events for training or breakthrough success replay an effect and rebuild every
 * list and label through InitData.
 */
using UnityEngine;
using UI;
using CEvent;
using System;
using System.Collections.Generic;
using ZMG;

public class Pet_TrainingFaceMdt : MediatorBase<Pet_Training_UIPanel>
{
    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.OpenPetTrainingFace);
        }
    }

    /// <summary>
    /// Chooses which half of the panel is shown: the experience-feeding view or the material-cost
    /// breakthrough view.
    /// </summary>
    public enum AwakeOrTrainState
    {
        Training,
        Breakthrough
    }

    private PetsData data;
    private PetUnit petUnit;
    /// <summary>
    /// One entry per distinct feedable pet config, holding how many of that pet are still unpicked
    /// during the preview.
    /// </summary>
    private List<PETProp> propList = new List<PETProp>();
    /// <summary>
    /// Item views kept in the same index order as propList, so propItemList[i] always displays
    /// propList[i].
    /// </summary>
    private List<PETPropItem> propItemList=new List<PETPropItem>();
    /// <summary>
    /// The pets that can be consumed, reloaded from data on InitData and OneReset. Picked pets are
    /// removed from it so they cannot be chosen twice.
    /// </summary>
    private List<PetUnit> petUnitList=new List<PetUnit>();

    uint delayID;
	uint trainDelayID;
    bool isPropFull;
    /// <summary>
    /// Stored experience plus the experience of pets picked but not yet sent. It is reset to the
    /// stored value on InitData and OneReset.
    /// </summary>
    int  nowPreviewExperience;
    int needMaxExperience;
    /// <summary>
    /// True once any pet has been picked. The add button then acts as reset, and its label changes
    /// to match.
    /// </summary>
    bool isHaveAddPet=false;
    private bool isUpgradeShowEnd = true;
    /// <summary>
    /// UIDs of the picked pets, sent as-is in the training request.
    /// </summary>
    List<string> petUIDList = new List<string>();
    JSCPetAwakeTrainCfg _JSCPetAwakeTrainCfg;
    JSCPetAwakeTrainCfg _NextJSCPetAwakeTrainCfg;
    List<InstanceIconItem> IconList = new List<InstanceIconItem>();
    AwakeOrTrainState FaceState;

    public override void OnInit()
    {
        // The pet data object is cached here and used by every later refresh.
        data = ALDAREX.GameDataMgr.petsData;
        data.PetIntelAndExp();
        // The three material icons are added in order, so indexes 0 to 2 match itemID1 to itemID3
        // of the training config.
        InstanceIconItem mat01 = new InstanceIconItem(view.Obj_mat01_go, IconType.Icon_goods);
        IconList.Add(mat01);
        InstanceIconItem mat02 = new InstanceIconItem(view.Obj_mat02_go, IconType.Icon_goods);
        IconList.Add(mat02);
        InstanceIconItem mat03 = new InstanceIconItem(view.Obj_mat03_go, IconType.Icon_goods);
        IconList.Add(mat03);

        this.OnClickBreakDown();
        UIEventListener.Get(view.Button_close_go).onClick = this.CloseTrainingUIClick;
        UIEventListener.Get(view.Button_add_go).onClick = this.OnClickOnceAddBtn;
        UIEventListener.Get(view.Button_artifice_go).onClick = this.OnClickTraining;
        UIEventListener.Get(view.Obtain_go.gameObject).onClick=this.OnClickObtainBtn;
        UIEventListener.Get(view.Button_breakThrough_go).onClick=this.OnClickBreakTh;
    }

    public void SetaData(PetUnit petUnit)
    {
        this.petUnit = petUnit;
    }

    public override int needPanelNum
    {
        get
        {
            return 4;
        }
    }

    public override void OnOpen()
    {
        // Icon and prop-list panels sit one depth above this view, and the effect panel one above
        // the prop list so effects draw over the items.
        view.Icon_pn.depth = view.depth + 1;
        view.Panel_propList_pn.depth = view.depth+1;
        view.Panel_Effect_pn.depth = view.Panel_propList_pn.depth+1;
        // These listeners are removed in OnClose, so each open and close pair registers them
        // exactly once.
        ZEventCenter.AddEventListener(PETPropItem.ADD_PETPROP, AddProp);
        ZEventCenter.AddEventListener("EV_PET_TRAINING", TrainingSuccess);
        ZEventCenter.AddEventListener("EV_PET_BREAKTHROUGH", BreakThrough);
        InitData(null);
        // The training button starts disabled because nothing has been picked yet. RefreshUpdata
        // inside InitData enables it again only if its conditions hold.
        SetBtnState(view.Button_artifice_go, false);
        view.UIEffect_success_go.SetActive(false);
        view.PetTrain_success_go.SetActive(false);
    }

    /// <summary>
    /// Rebuilds all state from the stored pet. The call order matters: BrakthroughIconUpdata sets
    /// isPropFull before RefreshUpdata reads it, ResPetChip builds the item views, and MaxLvUpdata
    /// runs last so its panel visibility wins.
    /// </summary>
    private void InitData(ZEvent ev)
    {
        petUIDList.Clear();
        propList.Clear();
        isHaveAddPet = false;
        petUnitList  = data.GetPetTrainingList(petUnit.UiId);
       
        for (int i = 0; i < petUnitList.Count; i++)
        {
            if (data.GetPetNum((uint)(petUnitList[i].cfg.id),petUnit.UiId) >0)
            {
                // Duplicates are checked only against the previous element, so only consecutive
                // runs of the same cfg.id collapse into one PETProp.
                if (i <= 0 || petUnitList[i-1].cfg.id != petUnitList[i].cfg.id)
                {
                    propList.Add(new PETProp((uint)petUnitList[i].cfg.propId, data.GetPetNum((uint)(petUnitList[i].cfg.id),petUnit.UiId),(uint)(petUnitList[i].cfg.id)));
                }
            }
        }

        _JSCPetAwakeTrainCfg = data.GetJSCPetAwakeTrainCfg((int)petUnit.domesticateLv, petUnit.ItemId);
        nowPreviewExperience = (int)petUnit.domesticateExp;
        needMaxExperience = _JSCPetAwakeTrainCfg.exp;
        // Breakthrough needs both a level below the max and stored experience at or above the
        // level requirement. Every other case, including the max level, falls to Training.
        if (petUnit.domesticateLv < PetsData.PET_MAX_TRAINING_LV && petUnit.domesticateExp >= needMaxExperience)
        {
            FaceState = AwakeOrTrainState.Breakthrough;
        }
        else if (petUnit.domesticateLv >= PetsData.PET_MAX_TRAINING_LV || petUnit.domesticateExp < needMaxExperience)
             {
                   FaceState = AwakeOrTrainState.Training;
             }

        BrakthroughIconUpdata();
        RefreshUpdata();
        ResPetChip();
        BreakOrTrain();
        MaxLvUpdata();
    }


    private void RefreshUpdata()
    {
        needMaxExperience = _JSCPetAwakeTrainCfg.exp;
        TextUpdata();
        view.Label_AddOrReset_txt.text=isHaveAddPet ? JSUtil.FormatUIString(400042):JSUtil.FormatUIString(4828);
        // Two bars share one scale. For example, with a requirement of 100, stored 30 and preview
        // 70, the solid bar fills 0.3 and the estimate bar fills 0.7.
        view.Sprite_chipNum_sp.fillAmount=1.0f*petUnit.domesticateExp / needMaxExperience;
        view.Sprite_chipNumEst_sp.fillAmount=1.0f*nowPreviewExperience / needMaxExperience;
        view.Label_chipNum_txt.text=string.Format("{0}/{1}", nowPreviewExperience, needMaxExperience);
        view.AwakenLv_txt.text=JSUtil.FormatUIString(500065, _JSCPetAwakeTrainCfg.needAwakeLevel);
        view.AwakenLv_txt.gameObject.SetActive(petUnit.awakeLv < _JSCPetAwakeTrainCfg.needAwakeLevel);
        // Training is allowed only when at least one pet is picked, the pet's awake level meets
        // the config's needAwakeLevel, and feedable pets exist. The second branch is the exact
        // complement.
        if (petUIDList.Count <= 0 || petUnit.awakeLv < _JSCPetAwakeTrainCfg.needAwakeLevel || data.GetPetTrainingList(petUnit.UiId).Count <=0)
        {
            SetBtnState(view.Button_artifice_go, false);
        }
        else if (petUIDList.Count > 0 && petUnit.awakeLv >= _JSCPetAwakeTrainCfg.needAwakeLevel && data.GetPetTrainingList(petUnit.UiId).Count >0)
        {
             SetBtnState(view.Button_artifice_go, true);
        }
        // isPropFull is recomputed only in Breakthrough state, because BrakthroughIconUpdata
        // returns early in Training.
        SetBtnState(view.Button_breakThrough_go, isPropFull);
    }

    private void BreakOrTrain()
    {
        view.Training_go.SetActive(FaceState == AwakeOrTrainState.Training);
        view.breakthrough_go.SetActive(FaceState == AwakeOrTrainState.Breakthrough);
        view.Label_CanBt_txt.gameObject.SetActive(FaceState == AwakeOrTrainState.Breakthrough);
    }

    /// <summary>
    /// Syncs the prop item views with propList. Empty entries are dropped, extra views are
    /// destroyed from the end, and missing views are cloned from the template item under the grid.
    /// </summary>
    private void ResPetChip()
    {
        if (FaceState == AwakeOrTrainState.Breakthrough)
        {
            return;
        }
        // The empty-pets hint shows only when nothing can be fed and the pet is not yet at the max
        // training level.
        view.DontHavePets_go.SetActive(petUnitList.Count <= 0  && petUnit.domesticateLv < PetsData.PET_MAX_TRAINING_LV);
        view.Panel_propList_pn.gameObject.SetActive(petUnitList.Count > 0);

        for (int i=propList.Count-1; i>=0; i--)
        {
            if (propList[i].num <= 0)
            {
                propList.RemoveAt(i);
            }
            else
            {
                // Passing the current num sets cacheNum to it, so that value becomes the baseline
                // that Reste returns to.
                propList[i].UpdateNum(propList[i].num);
            }
        }

        for (int j = propItemList.Count-1; j >= propList.Count; j --)
        {
            propItemList[j].OnDestroy();
            propItemList.RemoveAt(j);
        }
        for (int i=0; i<propList.Count; i++)
        {
            if (i >= propItemList.Count)
            {
                // New items are cloned from the template button and keep its scale, since the
                // cloned object is placed under the grid.
                GameObject go = NGUITools.AddChild(view.Grid_propList_grd.gameObject, view.Button_propItem_go);
                go.transform.localScale = view.Button_propItem_go.transform.localScale;
                PETPropItem petPropItem = new PETPropItem();
                petPropItem.OnAwake(go);
                propItemList.Add(petPropItem);
            }
            propItemList[i].UpdateView(propList[i]);
        }
        // Asks the grid to lay out its children again after items were added or removed.
        view.Grid_propList_grd.repositionNow = true;
    }

    private void TextUpdata()
    {
        bool maxLv = petUnit.domesticateLv >= PetsData.PET_MAX_TRAINING_LV;
        bool isCanAdd = nowPreviewExperience - petUnit.domesticateExp > 0;
        // At max level the current level's config is reused in place of the next level's, so the
        // next-skill texts still have a config to read.
        _NextJSCPetAwakeTrainCfg =maxLv ? data.GetJSCPetAwakeTrainCfg((int)petUnit.domesticateLv, petUnit.ItemId) : data.GetJSCPetAwakeTrainCfg((int)petUnit.domesticateLv + 1, petUnit.ItemId);

        string attack;
        string phyDef;
        string hp;
        string magDef;

        // The "+" stat gains appear only while feeding below the max level with preview experience
        // above stored experience. Otherwise the gain strings are empty.
        if (!maxLv && isCanAdd && FaceState != AwakeOrTrainState.Breakthrough)
        {
            attack = "+" + TrainingAdd(_JSCPetAwakeTrainCfg.attack).ToString();
            phyDef = "+" + TrainingAdd(_JSCPetAwakeTrainCfg.phy_def).ToString();
            hp = "+" + TrainingAdd(_JSCPetAwakeTrainCfg.hp).ToString();
            magDef = "+" + TrainingAdd(_JSCPetAwakeTrainCfg.mag_def).ToString();
        }
        else
        {
            attack = "";
            phyDef = "";
            hp = "";
            magDef = "";
        }

        // Stored values are in hundredths of a percent. For example, 250 becomes "2.5%".
        string skillAdd = string.Format("{0}%", petUnit.trainSkillAdd / 100f);
        string skillCut = string.Format("{0}%", petUnit.trainSkillCut / 100f);
        string nextSkillAdd = string.Format(" + {0}%", _NextJSCPetAwakeTrainCfg.damage_bonus/ 100f);
        string nextSkillCut = string.Format(" + {0}%", _NextJSCPetAwakeTrainCfg.damage_reduce / 100f);

        view.Label_tile_txt.text = JSUtil.FormatUIString(500050, petUnit.domesticateLv);
        view.Label_TraningAtt_txt.text = JSUtil.FormatUIString(500051, petUnit.domesticateAttack, attack);
        view.Label_TraningPhy_txt.text = JSUtil.FormatUIString(500051, petUnit.domesticatePhyDef, phyDef);
        view.Label_TraningHP_txt.text = JSUtil.FormatUIString(500051, petUnit.domesticateHp, hp);
        view.Label_TraningMag_txt.text = JSUtil.FormatUIString(500051, petUnit.domesticateMagDef, magDef);

        view.Label_SkillName_txt.text = CfgMgr.Instance.GetSkillCfg(_JSCPetAwakeTrainCfg.skillID).name;
        view.Label_BtIntroduction_txt.text = (CfgMgr.Instance.GetSkillCfg(_NextJSCPetAwakeTrainCfg.skillID).name) + ":" + (CfgMgr.Instance.GetSkillCfg(_NextJSCPetAwakeTrainCfg.skillID).SkillDes);

        // Next-level bonus percentages are appended only in Breakthrough state; Training passes an
        // empty suffix.
        if(FaceState == AwakeOrTrainState.Training)
        {
            view.Label_InjuryAdd_txt.text = JSUtil.FormatUIString(500056, skillAdd, "");
            view.Label_InjuryRelief_txt.text = JSUtil.FormatUIString(500057, skillCut, "");
        }
        else if (FaceState == AwakeOrTrainState.Breakthrough)
        {
            view.Label_InjuryAdd_txt.text = JSUtil.FormatUIString(500056, skillAdd, nextSkillAdd);
            view.Label_InjuryRelief_txt.text = JSUtil.FormatUIString(500057, skillCut, nextSkillCut);
        }
    }

    /// <summary>
    /// In Breakthrough state, checks whether both items and the copper cost are covered, and shows
    /// one icon per nonzero material ID.
    /// </summary>
    private void BrakthroughIconUpdata()
    {
        if (FaceState == AwakeOrTrainState.Training)
        {
            return;
        }
        PropUnit prop1 = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)_JSCPetAwakeTrainCfg.itemID1, 0);
        PropUnit prop2 = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)_JSCPetAwakeTrainCfg.itemID2, 0);
        // isPropFull is true only when all three counts are covered. For example, with itemNum1 =
        // 5 and 4 held, the breakthrough button stays disabled.
        isPropFull = (prop1.num >= _JSCPetAwakeTrainCfg.itemNum1 && prop2.num >= _JSCPetAwakeTrainCfg.itemNum2
            && ALDAREX.GameDataMgr.playerData.Copper >= _JSCPetAwakeTrainCfg.itemNum3) ? true : false;

        IconList[0].mTransform.gameObject.SetActive(_JSCPetAwakeTrainCfg.itemID1 != 0);
        IconList[1].mTransform.gameObject.SetActive(_JSCPetAwakeTrainCfg.itemID2 != 0);
        IconList[2].mTransform.gameObject.SetActive(_JSCPetAwakeTrainCfg.itemID3 != 0);

        if (_JSCPetAwakeTrainCfg.itemID1 > 0)
        {
            // Icon setup runs inside the callback given to SetIconType, and the callback closes
            // over prop1 as read above.
            IconList[0].SetIconType(() =>
            {
                IconList[0].GoodsIcon.Initialize((uint)_JSCPetAwakeTrainCfg.itemID1);
                IconList[0].GoodsIcon.SetColor(prop1.num != 0);
                view.Label_mat01_txt.text = prop1.num.ToString() + "/" + _JSCPetAwakeTrainCfg.itemNum1.ToString();
                IconColorUpdata(prop1, _JSCPetAwakeTrainCfg.itemNum1, view.Label_mat01_txt);
                IconList[0].GoodsIcon.SetTipsFace(true);
            });
        }
        if (_JSCPetAwakeTrainCfg.itemID2 > 0)
        {
            IconList[1].SetIconType(() =>
           {
               IconList[1].GoodsIcon.Initialize((uint)_JSCPetAwakeTrainCfg.itemID2);
               IconList[1].GoodsIcon.SetColor(prop2.num != 0);
               view.Label_mat02_txt.text = prop2.num.ToString() + "/" + _JSCPetAwakeTrainCfg.itemNum2.ToString();
               IconColorUpdata(prop2, _JSCPetAwakeTrainCfg.itemNum2, view.Label_mat02_txt);
               IconList[1].GoodsIcon.SetTipsFace(true);
           });
        }
        if (_JSCPetAwakeTrainCfg.itemID3 > 0)
        {
            IconList[2].SetIconType(() =>
            {
                IconList[2].GoodsIcon.Initialize((uint)_JSCPetAwakeTrainCfg.itemID3);
                IconList[2].GoodsIcon.SetColor(ALDAREX.GameDataMgr.playerData.Copper != 0);
                view.Label_mat03_txt.text = JSUtil.NumToString(ALDAREX.GameDataMgr.playerData.Copper, 2) + "/" + JSUtil.NumToString((uint)_JSCPetAwakeTrainCfg.itemNum3, 2);
                // Copper has no PropUnit, so its label color is compared directly instead of
                // through IconColorUpdata.
                view.Label_mat03_txt.color = ALDAREX.GameDataMgr.playerData.Copper >= _JSCPetAwakeTrainCfg.itemNum3 ? new Color(1, 1, 1) : Color.red;
                IconList[2].GoodsIcon.SetTipsFace(true);
            });
        }
        view.IconGrid_grd.repositionNow = true;
    }

    private void IconColorUpdata(PropUnit p,int itemNum,UILabel txt)
    {
       // White when the held count covers the need, red when it falls short.
       txt.color = p.num >= itemNum ? new Color(1, 1, 1) : Color.red;
    }

    private void MaxLvUpdata()
    {
        // At the max level with full experience there is nothing left to feed. Both buttons are
        // locked, the pick list and hints are hidden, and the max-level label is shown.
        if(petUnit.domesticateLv >= PetsData.PET_MAX_TRAINING_LV  && petUnit.domesticateExp >= _JSCPetAwakeTrainCfg.exp)
        {
            FaceState = AwakeOrTrainState.Training;
            SetBtnState(view.Button_add_go, false);
            SetBtnState(view.Button_artifice_go, false);
            view.Panel_propList_pn.gameObject.SetActive(false);
            view.Label_noneChipTip_go.SetActive(false);
            view.AwakenLv_txt.gameObject.SetActive(false);
            view.Label_MaxLv_go.SetActive(true);
        }
        else
        {
            view.Panel_propList_pn.gameObject.SetActive(true);
            view.Label_noneChipTip_go.SetActive(true);
            view.Label_MaxLv_go.SetActive(false);
            SetBtnState(view.Button_add_go, true);
        }
    }

    /// <summary>
    /// Scales a stat by the preview experience gained, capped at the level requirement. The
    /// per-point rate train / needMaxExperience is integer division, taken before multiplying. For
    /// example, train 500, need 100, stored 20 and preview 60 give 40 * 5 = 200.
    /// </summary>
    private int TrainingAdd(int train)
    {
        if (nowPreviewExperience <= needMaxExperience)
        {
            return (int)(nowPreviewExperience-petUnit.domesticateExp)*(train/needMaxExperience);
        }
        else if (nowPreviewExperience > needMaxExperience)
        {
            return (int)(needMaxExperience-petUnit.domesticateExp) * (train / needMaxExperience);
        }
        else
        {
            EDebug.Log("经验值异常,无法正确计算出预览属性");
        }
        return -1;
    }

    /// <summary>
    /// Auto-picks pets in propList order until the requirement is covered. For example, with need
    /// 100 and preview 20, needNum is 80. Three pets worth 10 each (30 &lt; 80) are all taken,
    /// leaving needNum 50 and preview 50. Pets worth 20 are then counted one by one: 1, 2, 3,
    /// stopping when 60 ≥ 50, so preview ends at 110. The overshoot is kept.
    /// </summary>
    private void OneClickToAdd()
    {
        uint needNum = (uint)(needMaxExperience - nowPreviewExperience);
        if (!isUpgradeShowEnd) return;
        // When the requirement is already met, a floating message is shown and nothing is picked.
        if (nowPreviewExperience >= needMaxExperience)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ADD_SUCCESS, 0, JSUtil.FormatUIString(4821));
            return;
        }
        petUIDList.Clear();
        for (int i = 0; i < propList.Count; i++)
        {
            int petCount = 0;
            uint propExpAdd =  (uint)data.PetAddExp(propList[i].PetIntel(propList[i].itemid));
            if (propList[i].num >0)
            {
                if (propExpAdd * propList[i].num < needNum)
                {
                    // When a whole prop is consumed, every matching pet's UID is added, but those
                    // pets stay in petUnitList.
                    for (int j = 0; j < petUnitList.Count; j++)
                    {
                        if (propList[i].petID == petUnitList[j].ItemId)
                        {
                            petUIDList.Add(petUnitList[j].UiId);
                        }
                    }
                    needNum = needNum - propList[i].num * propExpAdd;
                    nowPreviewExperience += (int)(propList[i].num * propExpAdd);
                    propList[i].UsingProp(propList[i].num);
                    isHaveAddPet = true;
                    continue;
                }
                else
                {
                    // petCount counts pets one by one until propExpAdd * petCount reaches needNum. Each
                    // counted pet is also moved from petUnitList into petUIDList so it cannot be
                    // picked twice.
                    while (propExpAdd * petCount < needNum)
                    {
                        petCount += 1;
                        PetUnit petunit = petUnitList.Find((value) => { return propList[i].petID == value.ItemId; });
                        if(petunit != null)
                        {
                            petUIDList.Add(petunit.UiId);
                            petUnitList.Remove(petunit);
                        }
                    }
                    propList[i].UsingProp((uint)petCount);
                    isHaveAddPet = true;
                    nowPreviewExperience += petCount * (int)propExpAdd;
                    // Picking stops after the first prop that covers the remaining need, and later
                    // props are left untouched.
                    break; 
                }
            }
        }


        // Only the item views are refreshed here. The caller runs RefreshUpdata for the labels and
        // bars.
        for (int i = 0; i < propList.Count; i++)
        {
            propItemList[i].UpdateView(propList[i]);
        }
    }

    /// <summary>
    /// Handles a single prop-item click. ev.arg is the prop item ID and ev.arg1 is the pet config
    /// ID, matching what PETPropItem dispatches. One pet's experience is added to the preview.
    /// </summary>
    private void AddProp(ZEvent ev)
    {
        int _needNum = (needMaxExperience - nowPreviewExperience);
        int addExp=0;
        if (_needNum <= 0)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ADD_SUCCESS, 0, JSUtil.FormatUIString(4821));
            return;
        }
        uint ITEMID = (uint)ev.arg;
        uint petID = (uint)ev.arg1;
        for (int i = 0; i < propList.Count; i++)
        {
            if (ITEMID == propList[i].itemid)
            {
                addExp = data.PetAddExp(propList[i].PetIntel(propList[i].itemid));
                propList[i].UsingProp(1);
                propItemList[i].UpdateView(propList[i]);
                this.isHaveAddPet = true;
                break;
            }
        }
        // A pet matching the ID must still be in petUnitList. Removing it makes the next click
        // pick a different pet of the same kind.
        PetUnit petunit = petUnitList.Find((value) => { return petID == value.ItemId; });
        petUIDList.Add(petunit.UiId);
        petUnitList.Remove(petunit);
        nowPreviewExperience += addExp;
        RefreshUpdata();
    }

    /// <summary>
    /// Undoes every pick: the preview goes back to stored experience, the pet list is reloaded from
    /// data, and each prop's num returns to its cacheNum baseline.
    /// </summary>
    private void OneReset()
    {
        nowPreviewExperience =(int)petUnit.domesticateExp;
        petUnitList = data.GetPetTrainingList(petUnit.UiId);
        for (int i=propList.Count-1; i>=0;i--)
        {
            propList[i].Reste();
        }
        RefreshUpdata();
        for (int i = 0; i < propList.Count; i++)
        {
            propItemList[i].UpdateView(propList[i]);
        }
        petUIDList.Clear();
        this.isHaveAddPet = false;
    }

    private void SetBtnState(GameObject go,bool isState)
    {
        // A disabled button gets red set to 0, which tints it cyan. Turning off the collider stops
        // it from receiving clicks.
        go.GetComponent<UISprite>().color= new Color(isState ? 1 : 0, 1, 1);
        go.GetComponent<BoxCollider>().enabled = isState;
    }

    private void CloseTrainingUIClick(GameObject go)
    {
        ALDAREX.FaceCenter.ClosePetTrainingFace();
    }

    /// <summary>
    /// The same button picks pets automatically or undoes all picks, depending on isHaveAddPet.
    /// </summary>
    private void OnClickOnceAddBtn(GameObject go)
    {
        if (!this.isHaveAddPet)
        {
            OneClickToAdd();
        }
        else
        {
            OneReset();
        }
        
        RefreshUpdata();
    }

    private void OnClickTraining(GameObject go)
    {
        //宠物带SSS等级宠物时
        if (data.IsUseSSSPet(petUIDList))
        {
            string[] _btnTitles = new string[] {
                        JSUtil.FormatUIString(24),
                        JSUtil.FormatUIString(23),
                    };
            // The request is sent only through the dialog's single action. If the dialog is
            // dismissed, nothing is sent.
            Action[] _btnFuncs = new Action[]
                    {
                        new Action(()=>
                        {
                           MsgPet.Instance.ReqTraining(petUnit.UiId, petUIDList);
                        })
                    };
            string confirmText = JSUtil.FormatUIString(500052);
            ALDAREX.FaceCenter.OpenDialogFace(confirmText, DialogType.Cancel_Sure, _btnFuncs, _btnTitles);
        }
        else
        {
            // Without such pets, the request goes out directly with the current picks.
            MsgPet.Instance.ReqTraining(petUnit.UiId, petUIDList);
        }
    }

    private void OnClickObtainBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenCardFace(CardFaceMdt.CardToggle.PetGain);
    }

    /// <summary>
    /// Runs once from OnInit and binds the decomposition button. It opens the recovery panel in pet
    /// mode only when that function is unlocked.
    /// </summary>
    private void OnClickBreakDown()
    {
        UIEventListener.Get(view.decomposition_go.gameObject).onClick = delegate (GameObject go)
        {
            if (ALDAREX.GameDataMgr.functionData.IsOpenFunction((int)FUNCTION_ID.FUNC_DECOMPOSE, true))
            {
                ALDAREX.GameDataMgr.recoveryData.recoveryType = RecoveryData.RecoveryType.Pet_beReborn;
                ALDAREX.FaceCenter.OpenRecoveryFace();
            }
        };
    }

    private void OnClickBreakTh(GameObject go)
    {
        MsgPet.Instance.ReqBreakThrough(petUnit.UiId);
    }

	private void BreakThrough(ZEvent ev)
	{
        // Turning the effect off and on again restarts it even if it is still playing from an
        // earlier success.
        view.UIEffect_success_go.SetActive(false);
        view.UIEffect_success_go.SetActive(true);
        // The ID is kept so OnClose can stop the pending hide. The null check covers the view
        // object being gone when the delay fires.
        delayID = BehaviourUtil.DelayCall (1.8f, delegate() {
			if(view.UIEffect_success_go != null)
			{view.UIEffect_success_go.SetActive (false);}});
        // Rebuilds from the updated pet data, which also clears picks and switches FaceState.
        InitData(null);
	}

    private void TrainingSuccess(ZEvent ev)
    {
        view.PetTrain_success_go.SetActive(false);
        view.PetTrain_success_go.SetActive(true);
        trainDelayID = BehaviourUtil.DelayCall(1.5f, delegate () {
            if (view.PetTrain_success_go != null)
            { view.PetTrain_success_go.SetActive(false); }
        });
        InitData(null);
    }

    /// <summary>
    /// Undoes OnOpen: stops both pending effect hides, hides the effects, and removes the three
    /// listeners.
    /// </summary>
    public override void OnClose()
    {
        propList.Clear();
		nowPreviewExperience = 0;
		BehaviourUtil.StopCoroutine (delayID);
		BehaviourUtil.StopCoroutine (trainDelayID);
        view.UIEffect_success_go.SetActive(false);
        view.PetTrain_success_go.SetActive(false);
        ZEventCenter.RemoveEventListener(PETPropItem.ADD_PETPROP, AddProp);
        ZEventCenter.RemoveEventListener("EV_PET_TRAINING", TrainingSuccess);
        ZEventCenter.RemoveEventListener("EV_PET_BREAKTHROUGH", BreakThrough);
	}

    public override void OnDestroy()
    {
        base.OnDestroy();
        propList.Clear();
        petUnitList.Clear();
        petUIDList.Clear();
        data = null;
        petUnit = null;
        _JSCPetAwakeTrainCfg = null;
        // Both item lists are passed to ItemBase.ClearItemBase before IconList's entries get their
        // own OnDestroy calls.
        ItemBase.ClearItemBase(propItemList);
        ItemBase.ClearItemBase(IconList);

        if(IconList!=null)
        {
            for (int i = 0; i < IconList.Count; i++)
            {
                IconList[i].OnDestroy();
            }
        }
        IconList.Clear();
    }

    /// <summary>
    /// Tracks one kind of feedable pet during a preview. num is how many are still unpicked, and
    /// cacheNum is the baseline taken at creation or at the last UpdateNum.
    /// </summary>
    private class PETProp
    {
        public uint itemid { get; protected set; }
        public uint num { get; protected set; }
        public uint cacheNum { get; protected set; }
        public uint petID { get; protected set; }

        public uint costNum
        {
            get
            {
                // Number picked since the baseline. For example, cacheNum 5 and num 2 give 3.
                return cacheNum - num;
            }
        }

        public PETProp(uint itemid, uint num, uint petID)
        {
            this.itemid = itemid;
            this.num = num;
            cacheNum = num;
            this.petID = petID;
        }

        public void UpdateNum(uint num)
        {
            this.num = num;
            cacheNum = num;
        }

        /// <summary>
        /// Lowers the unpicked count by the amount used. cacheNum is kept so Reste can undo it.
        /// </summary>
        public void UsingProp(uint num)
        {
            this.num -= num;
        }

        /// <summary>
        /// The ID passed in is turned into an intelligence value by the pet data. Callers pass it
        /// to PetAddExp to get the experience one pet gives.
        /// </summary>
        public uint PetIntel(uint id)
        {
            return (uint)ALDAREX.GameDataMgr.petsData.PetIDAddIntel((int)id);
        }

        public void Reste()
        {
            num = cacheNum;
        }
    }

    /// <summary>
    /// One clickable prop in the grid, built on a clone of the template item. It shows the
    /// remaining count and reports clicks through a global event.
    /// </summary>
    private class PETPropItem : ItemBase
    {
        /// <summary>
        /// The event name that the mediator listens for while open, through AddProp.
        /// </summary>
        public const string ADD_PETPROP = "ADD_PETPROP";

        private InstanceIconItem icon;
        private PETProp data;

        public override void OnAwake(GameObject viewGO)
        {
            base.OnAwake(viewGO);
            mTransform.gameObject.SetActive(true);
            icon = new InstanceIconItem(mTransform, IconType.Icon_goods);
            UIEventListener.Get(mTransform.gameObject).onClick = this.OnClickAddPropBtn;
        }

        public void UpdateView(PETProp petProp)
        {
            data = petProp;
            // A new icon load starts only when no icon exists yet or the current one is not still
            // loading.
            if (icon.GoodsIcon == null || !icon.IsIconLoading)
            {
                icon.SetIconType(data.itemid, (UI_Icon co) =>
                {
                    UI_Icon_goods goodsIcon = (UI_Icon_goods)co;
                    goodsIcon.SetGoodNum(data.num);
                    // Props with pets left are drawn in normal color, and used-up ones in grey.
                    if (data.num > 0)
                    {
                        goodsIcon.SetNormalColor(true);
                    }
                    else
                    {
                        goodsIcon.SetGradColor(true);
                    }
                });
            }
        }

        public override void OnDestroy()
        {
            // The cloned GameObject is destroyed along with the item, since ResPetChip creates one
            // per view.
            UnityEngine.Object.Destroy(mTransform.gameObject);
            base.OnDestroy();
            if (icon != null)
            {
                icon.Clear();
                icon = null;
            }
        }

        private void OnClickAddPropBtn(GameObject go)
        {
            // Props with no unpicked pets ignore clicks, so AddProp never gets a request for an
            // empty entry.
            if (data.num <= 0)
            {
                return;
            }
            ZEventCenter.DispatchEvent(new ZEvent(ADD_PETPROP, data.itemid, data.petID));
        }
    }

}

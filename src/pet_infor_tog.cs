/*
 * A tab page that shows one pet's details: power, level, quality grade, stats, talent, special
 * attributes, awakening attributes, hero bonds and a description. OpenItem stores the pet and has
 * petsData build awakeningList for the pet's intel, then UpdatePanel fills and stacks every
 * section vertically. Each section's y is derived from the position and content height of the
 * section above it, so the update calls must stay in order. Pets with intel of 5 or more also get
 * the awakening section, a third stat row and a talent-preview button that opens the talent panel.
 */
using UnityEngine;
using TogContentItemUI;
using System.Collections.Generic;
using UI;

public class Pet_infor_tog : TogContentMediatorBase<Pet_infor_togPanel>
{
    public override string Path
    {
        get
        {
            return "UI/PetsUI/PetsGrowup/Pet_infor_tog.prefab";
        }
    }


    public override void OnInit()
    {
        base.OnInit();
        // Clicking the talent-preview sprite opens the talent panel for the current pet.
        UIEventListener.Get(view.Sprite_TalentLook_go.gameObject).onClick =  OnClickTalentLook;
    }

    public override void OpenItem(PetUnit petUt, int depth)
    {
        base.OpenItem(petUt, depth);
        // Sets the list panel one depth above the tab so the list draws on top of it.
        view.Panel_list_pn.depth = depth + 1;
        this.petUt = petUt;
        // Must run before UpdatePanel, because UpdateAwakening and the fate section's position
        // both read petsData.awakeningList.
        ALDAREX.GameDataMgr.petsData.AwakeCharacteristic(petUt.cfg.intel);
        UpdatePanel();
    }
    public override void CloseItem()
    {
        base.CloseItem();
        // Releases the special-attribute and awakening rows that UpdateSpeatt and UpdateAwakening
        // built.
        ItemBase.ClearItemBase(speAttItemList);
        ItemBase.ClearItemBase(awakeningItemList);
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    PetUnit petUt;
    List<UISpeAttItem> speAttItemList = new List<UISpeAttItem>();
    List<UIAwakenItem> awakeningItemList = new List<UIAwakenItem>();
    void UpdatePanel()
    {
        view.Label_power_txt.text = petUt.Power.ToString();
        view.Label_level_txt.text = petUt.Level.ToString();
        PetsData.SetGrade(view.Sprite_intel_sp, view.Sprite_intel2_sp, petUt.cfg.intel);

        // The intel threshold of 5 decides three things together: the talent-preview button, the
        // awakening section and the extra stat row.
        view.Sprite_TalentLook_go.SetActive(petUt.cfg.intel >= 5);
        UpdateAttributes(petUt.cfg.intel >= 5);

        // Every repositioned section shares this x. The talent block keeps its own y, and only the
        // sections below it are moved.
        float x = 6.8f;
        float y = view.Obj_talent_go.transform.localPosition.y;
        UpdateTalent(x, y);

        // Places special attributes 55 units below the bottom of the talent label. For example, an
        // object y of -100, a label y of -20 and a label height of 60 give -235.
        y = view.Obj_talent_go.transform.localPosition.y + view.Label_talent_txt.transform.localPosition.y - view.Label_talent_txt.height - 55;
        UpdateSpeatt(x, y);

        // The awakening section goes below the special-attribute grid. The grid's height is
        // estimated as cellHeight × (row count + 1), with a 25-unit gap. For example, 2 rows with
        // cellHeight 40 give objY + gridY - 145.
        y = view.Obj_speAtt_go.transform.localPosition.y + view.Grid_speAtt_grd.transform.localPosition.y - view.Grid_speAtt_grd.cellHeight * (petUt.SpecailAttArr.Length + 1) - 25;
        UpdateAwakening(x, y);
        // The fate section follows the awakening grid when that grid is shown. Otherwise it takes
        // the awakening section's slot directly under the special attributes.
        if ( petUt.cfg.intel >= 5)
        {
            y = view.Obj_Awakening_go.transform.localPosition.y + view.Grid_awaken_grd.transform.localPosition.y - view.Grid_awaken_grd.cellHeight * (ALDAREX.GameDataMgr.petsData.awakeningList.Count + 1) - 25;
        }
        else
        {
            y = view.Obj_speAtt_go.transform.localPosition.y + view.Grid_speAtt_grd.transform.localPosition.y - view.Grid_speAtt_grd.cellHeight * (petUt.SpecailAttArr.Length + 1) - 25;
        }
        UpdateFate(x, y);

        // The description is placed under the fate label with the same 55-unit gap used after the
        // talent label.
        y = view.Obj_fate_go.transform.localPosition.y + view.Label_fate_txt.transform.localPosition.y - view.Label_fate_txt.height - 55;
        UpdateJianJie(x, y);
    }

    void UpdateJianJie(float x, float y)
    {
        view.Obj_jianjie_go.transform.localPosition = new Vector3(x, y, 0);
        view.Label_jianjie_txt.text = petUt.cfg.des;
    }

    void UpdateTalent(float x, float y)
    {
        string value = "";
        if (petUt.cfg.intel >= 5)
        {
            // High-intel pets show only the talent for their current domesticate level.
            JSCPetAwakeTrainCfg jSCPetAwakeTrainCfg = ALDAREX.GameDataMgr.petsData.GetJSCPetAwakeTrainCfg((int)petUt.domesticateLv, petUt.cfg.id);
            JSCSkillCfg skillCfg = CfgMgr.Instance.GetSkillCfg(jSCPetAwakeTrainCfg.skillID);
            value = EString.EFormat("【{0}】：{1}", skillCfg.name, skillCfg.SkillDes);
            view.Label_talent_txt.text = value;
        }
        else
        {
            // Other pets list every talent skill, one per line.
            for (int i = 0; i < petUt.TalentSkillArr.Length; i++)
            {
                JSCSkillCfg skillCfg = CfgMgr.Instance.GetSkillCfg(petUt.TalentSkillArr[i]);
                value += EString.EFormat("【{0}】:{1}", skillCfg.name, skillCfg.SkillDes);
                // Newlines are added only between entries, so the text has no trailing blank line.
                if (i < petUt.TalentSkillArr.Length - 1)
                {
                    value += "\n";
                }
                
            }
            view.Label_talent_txt.text = value;
        }
    }

    void UpdateSpeatt(float x, float y)
    {
        view.Obj_speAtt_go.transform.localPosition = new Vector3(x, y, 0);

        // Rows beyond the pet's current attribute count are hidden first, and the remaining rows
        // are refilled below.
        for (int i = petUt.SpecailAttArr.Length; i < speAttItemList.Count; i++)
        {
            speAttItemList[i].mTransform.gameObject.SetActive(false);
        }
        for (int i = 0; i < petUt.SpecailAttArr.Length; i++)
        {
            JSCPetSpecailAttCfg jSCPetSpecailAttCfg = CfgMgr.Instance.GetPetSpecailAttCfg(petUt.SpecailAttArr[i]);
            if (i <= speAttItemList.Count)
            {
                GameObject va = NGUITools.AddChild(view.Grid_speAtt_grd.gameObject, view.Obj_speAtt_item_go);
                UISpeAttItem uISpeAttItem = new UISpeAttItem();
                uISpeAttItem.OnAwake(va);
                speAttItemList.Add(uISpeAttItem);
            }
            speAttItemList[i].UpdateItem(petUt, jSCPetSpecailAttCfg);
        }
        // The grid re-lays out its rows after they have been filled.
        view.Grid_speAtt_grd.repositionNow = true;
    }

    void UpdateAwakening(float x, float y)
    {
        view.Obj_Awakening_go.transform.localPosition = new Vector3(x, y, 0);

        for (int i = ALDAREX.GameDataMgr.petsData.awakeningList.Count; i < awakeningItemList.Count; i++)
        {
            // Rows beyond the current awakening count are hidden.
            awakeningItemList[i].mTransform.gameObject.SetActive(false);
        }
        for (int i = 0; i < ALDAREX.GameDataMgr.petsData.awakeningList.Count; i++)
        {
            JSCPetSpecailAttCfg jSCPetSpecailAttCfg = CfgMgr.Instance.GetPetSpecailAttCfg(ALDAREX.GameDataMgr.petsData.awakeningList[i]);
            if (i <= awakeningItemList.Count)
            {
                GameObject va = NGUITools.AddChild(view.Grid_awaken_grd.gameObject, view.Obj_awakeAtt_item_go);
                UIAwakenItem aUIWakenItem = new UIAwakenItem();
                aUIWakenItem.OnAwake(va);
                awakeningItemList.Add(aUIWakenItem);
            }
            awakeningItemList[i].UpdateAwakenItem(petUt, jSCPetSpecailAttCfg);
        }
        view.Grid_awaken_grd.repositionNow = true;
    }

    //英雄羁绊
    void UpdateFate(float x, float y)
    {
        view.Obj_fate_go.transform.localPosition = new Vector3(x, y, 0);

        // The text starts with a grey heading, followed by the bond heroes' names joined with "、".
        // The hero the pet currently follows is green, and the others are grey.
        string finalString = JSUtil.GetGrayTxt(JSUtil.FormatUIString(5425));
        bool isIn = false;

        for (int i = 0; i < petUt.WithEageArr.Length; i++)
        {
            if(petUt.FollowHeroId == petUt.WithEageArr[i])
            {
                isIn = true;
                finalString += JSUtil.GetGreenTxt(CfgMgr.Instance.GetHerosCfg(petUt.WithEageArr[i]).name);
            }
            else
            {
                finalString += JSUtil.GetGrayTxt(CfgMgr.Instance.GetHerosCfg(petUt.WithEageArr[i]).name);
            }
            if(i < petUt.WithEageArr.Length-1)
            {
                finalString += "、";
            }
        }

        string att = EString.EFormat("\n{0}{1} +{2}%", JSUtil.FormatUIString(5300), JSUtil.GetAttributeName(petUt.cfg.with_eage_att), JSUtil.GetPercentValue(petUt.cfg.with_eage_number,100,2));
        // The bonus line turns green only when the followed hero is one of the bond heroes.
        if (isIn)
        {
            finalString += JSUtil.GetGreenTxt(att);
        }
        else
        {
            finalString += JSUtil.GetGrayTxt(att);
        }
        view.Label_fate_txt.text = finalString;
    }

    void UpdateAttributes(bool intel)
    {
        view.Obj_Awakening_go.SetActive(intel);
        if (intel)
        {
            view.Label_attL_key_txt.text = EString.EFormat("{0}:\n{1}:\n{2}:", JSUtil.FormatUIString(5410), JSUtil.FormatUIString(5411), JSUtil.FormatUIString(500060));
            view.Label_attR_key_txt.text = EString.EFormat("{0}:\n{1}:\n{2}:", JSUtil.FormatUIString(5412), JSUtil.FormatUIString(5413), JSUtil.FormatUIString(500061));
            // SkillAdd and SkillCut are divided by 10000 and multiplied by 100 to give a
            // percentage. For example, 1500 shows as 15%.
            view.Label_attL_value_txt.text = EString.EFormat("{0}\n{1}\n{2}%", petUt.Attack, petUt.Hp, petUt.SkillAdd / 10000f * 100f);
            view.Label_attR_value_txt.text = EString.EFormat("{0}\n{1}\n{2}%", petUt.Def_phy, petUt.Def_mag, petUt.SkillCut / 10000f * 100f);
        }
        else
        {
            // Low-intel pets show only the two stat rows on each side.
            view.Label_attL_key_txt.text = EString.EFormat("{0}:\n{1}:", JSUtil.FormatUIString(5410), JSUtil.FormatUIString(5411));
            view.Label_attR_key_txt.text = EString.EFormat("{0}:\n{1}:", JSUtil.FormatUIString(5412), JSUtil.FormatUIString(5413));
            view.Label_attL_value_txt.text = EString.EFormat("{0}\n{1}", petUt.Attack, petUt.Hp);
            view.Label_attR_value_txt.text = EString.EFormat("{0}\n{1}", petUt.Def_phy, petUt.Def_mag);
        }
    }
    void OnClickTalentLook(GameObject go)
    {
        // Passes the current pet to FaceCenter to open the talent preview panel.
        ALDAREX.FaceCenter.OpenPetTalentLookFace(petUt);
    }
}

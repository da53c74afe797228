/*
 * Awakening tab for one pet. It shows the current and next awakening level, the percentage bonuses
 * of both levels and the two material costs, and enables the awaken button only when every
 * requirement is met. OpenItem stores the pet, subscribes to events and fills the panel; prop-use
 * and training events refresh just the costs, while the awakening event reruns the whole refresh.
 * The two isPropFull flags are shared state: ResPropCost sets them, and both UpdatePanel's button
 * state and the click handler read them.
 */
using UnityEngine;
using System.Collections.Generic;
using UI;
using CEvent;
using ZMG;

public class Pet_Awakening_tog : TogContentItemUI.TogContentMediatorBase<Pet_Awakening_togPanel>
{
    PetUnit petUnit;
    PetsData petData;
    InstanceIconItem matIcon01;
    InstanceIconItem matIcon02;
    /// <summary>
    /// Set when the owned count of the awakening item, or for isPropFull02 the number of listed
    /// pets, meets the current level's requirement; CloseItem resets both to false.
    /// </summary>
    bool isPropFull01 = false;
    bool isPropFull02 = false;

    public override string Path
    {
        get { return "UI/PetsUI/PetsGrowup/Pet_Awakening_tog.prefab"; }
    }
    public override void OnInit()
    {
        base.OnInit();
        petData = ALDAREX.GameDataMgr.petsData;

        matIcon01 = new InstanceIconItem(view.Obj_mat01_go, IconType.Icon_goods);
        matIcon02 = new InstanceIconItem(view.Obj_mat02_go, IconType.Icon_goods);

        UIEventListener.Get(view.Button_Awakening_go).onClick = OnClickAwakeningBtn;
        UIEventListener.Get(view.Button_training_go).onClick = OpenTrainingUIClick;
    }

    public override void OpenItem(PetUnit petUt, int depth)
    {
        base.OpenItem(petUt, depth);
        ZEventCenter.AddEventListener("USING_PROP", ResPropCost);
        ZEventCenter.AddEventListener("EV_PET_TRAININGUSERPETS", ResPropCost);
        ZEventCenter.AddEventListener("EV_PET_AWAKENING", ResAwakening);
        this.petUnit = petUt;

        UpdatePanel();
    }

    public override void CloseItem()
    {
        base.CloseItem();
        // Removes the same three listeners that OpenItem added.
        ZEventCenter.RemoveEventListener("EV_PET_AWAKENING", ResAwakening);
        ZEventCenter.RemoveEventListener("EV_PET_TRAININGUSERPETS", ResPropCost);
        ZEventCenter.RemoveEventListener("USING_PROP", ResPropCost);
        isPropFull01 = false;
        isPropFull02 = false;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        matIcon01.Clear();
        matIcon01 = null;
        matIcon02.Clear();
        matIcon02 = null;
        petData = null;
    }

    void UpdatePanel()
    {

        // emptyCfg is the current level's configuration, used for the star requirement and the
        // current bonuses. awakeCfg is the next level's configuration, or the current one again
        // once the pet is at the maximum.
        bool isMax = petUnit.awakeLv >= PetsData.PET_MAX_AWAKENING_LV;
        JSCPetAwakeCfg emptyCfg = CfgMgr.Instance.GetPetAwakeCfg(petData.GetAwekeningCfgId(petUnit.awakeLv, petUnit.cfg.intel));
        JSCPetAwakeCfg awakeCfg;
        if (isMax)
        {
            awakeCfg = CfgMgr.Instance.GetPetAwakeCfg(petData.GetAwekeningCfgId(petUnit.awakeLv, petUnit.cfg.intel));
        }
        else
        {
            awakeCfg = CfgMgr.Instance.GetPetAwakeCfg(petData.GetAwekeningCfgId(petUnit.awakeLv + 1, petUnit.cfg.intel));
        }

        view.Sprite_redPoint_sp.gameObject.SetActive(petData.CanTrainingPet(petUnit) || petData.CanBreakRoundPet(petUnit));

        UpdataGrade(isMax, emptyCfg);
        UpdataAttributeCharacteristics(isMax, emptyCfg, awakeCfg);
        // ResPropCost must run before the button state is set, since it recomputes the two flags
        // the condition reads.
        ResPropCost(null);

        // With awakeLv below the maximum but StarLv 4 against a required starLevel of 5, the
        // button stays disabled even when both materials suffice.
        JSUtil.SetButtonState(view.Button_Awakening_go, !isMax && petUnit.StarLv >= emptyCfg.starLevel && isPropFull01 && isPropFull02);
    }
    /// <summary>
    /// 刷新等级信息
    /// </summary>
    void UpdataGrade(bool isMax, JSCPetAwakeCfg awakeCfg)
    {
        view.Label_Currently_txt.text = JSUtil.FormatUIString(500045, petUnit.awakeLv);
        view.Label_nextLevel_txt.text = isMax ? JSUtil.FormatUIString(500045, petUnit.awakeLv) : JSUtil.FormatUIString(500045, petUnit.awakeLv + 1);
        view.Label_prompt_txt.color = isMax ? Color.white : Color.red;
        if (isMax)
        {
            view.Label_prompt_txt.text = "(" + JSUtil.FormatUIString(500066) + ")";
        }
        else
        {
            // The prompt is cleared when the star requirement is met; otherwise it names the
            // required star level, shown in red.
            view.Label_prompt_txt.text = petUnit.StarLv >= awakeCfg.starLevel ? null : "(" + JSUtil.FormatUIString(500049, awakeCfg.starLevel) + ")";
        }
    }
    /// <summary>
    /// 刷新属性特征信息
    /// </summary>
    void UpdataAttributeCharacteristics(bool isMax, JSCPetAwakeCfg awakeCfg, JSCPetAwakeCfg nextAwakeCfg)
    {
        string att_key_name = EString.EFormat("{0}:\n{1}:\n{2}:\n{3}:",
         JSUtil.FormatUIString(5410),
         JSUtil.FormatUIString(5411),
         JSUtil.FormatUIString(5412),
         JSUtil.FormatUIString(5413));
        string nullStr = JSUtil.FormatUIString(5406);

        view.Label_att_key_txt.text = att_key_name;
        view.Label_curAtt_txt.text = EString.EFormat("{0}%\n{1}%\n{2}%\n{3}%",
            IntToFloat(awakeCfg.attack_per),
            IntToFloat(awakeCfg.hp_per),
            IntToFloat(awakeCfg.phy_def_per),
            IntToFloat(awakeCfg.mag_def_per));
        // At the maximum level, the next column shows the placeholder on all four rows, and the
        // method returns before reading nextAwakeCfg.
        if (isMax)
        {
            view.Label_nextAtt_txt.text = EString.EFormat("{0}\n{1}\n{2}\n{3}", nullStr, nullStr, nullStr, nullStr);
            view.Label_speAtt_txt.text = JSUtil.FormatUIString(500067);//已达上限);
            return;
        }
        view.Label_nextAtt_txt.text = EString.EFormat("{0}%\n{1}%\n{2}%\n{3}%",
        IntToFloat(nextAwakeCfg.attack_per),
        IntToFloat(nextAwakeCfg.hp_per),
        IntToFloat(nextAwakeCfg.phy_def_per),
        IntToFloat(nextAwakeCfg.mag_def_per));
        // Shows the special attribute the next level unlocks, or the no-extra-attribute text when
        // its id is 0.
        if (!isMax && nextAwakeCfg.lock_specail_att != 0)
        {
            JSCPetSpecailAttCfg attCfg = CfgMgr.Instance.GetPetSpecailAttCfg(nextAwakeCfg.lock_specail_att);
            view.Label_speAtt_txt.text = EString.EFormat("【{0}】", attCfg.name);
        }
        else if (!isMax && nextAwakeCfg.lock_specail_att == 0)
        {
            view.Label_speAtt_txt.text = JSUtil.FormatUIString(5407);//无额外属性);
        }
    }
    /// <summary>
    /// 刷新锻造费用
    /// </summary>
    void ResPropCost(ZEvent ev)
    {
        bool isMax = petUnit.awakeLv >= PetsData.PET_MAX_AWAKENING_LV;
        // Costs come from the current level's configuration, while the displayed next bonuses come
        // from the next one; the second material icon is the pet's own prop.
        JSCPetAwakeCfg awakeCfg = CfgMgr.Instance.GetPetAwakeCfg(petData.GetAwekeningCfgId(petUnit.awakeLv, petUnit.cfg.intel));
        PropUnit conversionUt = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)awakeCfg.itemID);
        PropUnit stoneUt = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)petUnit.cfg.propId);
        matIcon01.SetIconType(conversionUt.id, (UI_Icon icon) =>
        {
            UI_Icon_goods iconG = (UI_Icon_goods)icon;
            iconG.SetPropGetway(true);
        });
        matIcon02.SetIconType(stoneUt.id, (UI_Icon icon) =>
        {
            UI_Icon_goods iconG = (UI_Icon_goods)icon;
            iconG.SetPropGetway(true);
        });
        // At the maximum level, both labels read Max and the two flags keep their previous values.
        if (!isMax)
        {
            List<string> petsList = ALDAREX.GameDataMgr.petsData.GetPetAwakeningList(petUnit.ItemId, petUnit.UiId);
            isPropFull01 = conversionUt.num >= awakeCfg.itemNum;
            isPropFull02 = petsList.Count >= awakeCfg.petsNum;
            // The owned count is green when it meets the requirement and red otherwise, so 3 owned
            // against 5 required shows a red 3 in 3/5.
            string color01 = isPropFull01 ? JSUtil.GetGreenTxt(conversionUt.num.ToString()) : JSUtil.GetRedTxt(conversionUt.num.ToString());
            string color02 = isPropFull02 ? JSUtil.GetGreenTxt(petsList.Count.ToString()) : JSUtil.GetRedTxt(petsList.Count.ToString());
            view.Label_mat01_txt.text = EString.EFormat("{0}/{1}", color01, awakeCfg.itemNum);
            view.Label_mat02_txt.text = EString.EFormat("{0}/{1}", color02, awakeCfg.petsNum);
        }
        else
        {
            view.Label_mat01_txt.text = "Max";
            view.Label_mat02_txt.text = "Max";
        }
    }

    float IntToFloat(int num)
    {
        // Treats the value as ten-thousandths: 1500 becomes 0.15 × 100 = 15, displayed as 15%.
        return (num / 10000f) * 100;
    }
    /// <summary>
    /// 唤魂成功
    /// </summary>
    void ResAwakening(ZEvent ev)
    {
        UpdatePanel();
    }

    void OnClickAwakeningBtn(GameObject go)
    {
        JSCPetAwakeCfg awakeCfg = CfgMgr.Instance.GetPetAwakeCfg(petData.GetAwekeningCfgId(petUnit.awakeLv, petUnit.cfg.intel));
        List<string> petsList = ALDAREX.GameDataMgr.petsData.GetPetAwakeningList(petUnit.ItemId, petUnit.UiId);
        // Relies on the flags from the last ResPropCost instead of rechecking. If either is false,
        // a float text message is shown and nothing is sent.
        if (!isPropFull01 || !isPropFull02)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.FT_CONTENT_CODE, 0, JSUtil.FormatUIString(5443));
            return;
        }
        else
        {
            // Sends only as many pets as required: with 7 listed and petsNum 4, RemoveRange(4, 3)
            // keeps the first four.
            if (petsList.Count > awakeCfg.petsNum)
            {
                petsList.RemoveRange(awakeCfg.petsNum, petsList.Count - awakeCfg.petsNum);
            }

            // The panel refreshes when EV_PET_AWAKENING reaches ResAwakening.
            MsgPet.Instance.ReqAwaken(petUnit.UiId, petsList);
        }
    }

    void OpenTrainingUIClick(GameObject go)
    {
        ALDAREX.FaceCenter.OpenPetTrainingFace(petUnit);
    }

}

/*
 * Shows a pet configuration's details as a vertical stack of sections: base attributes, talent
 * skills, special attributes, awakening attributes when intel is at least 5, fate and an
 * introduction. UpdatePanel places each section at a fixed x and computes its y from the position
 * and size of the section above, so the sections must be updated in the order shown. Rows for
 * special and awakening attributes are cloned from template objects, kept in lists across opens,
 * and hidden when a pet has fewer entries.
 */
using System.Collections.Generic;
using UnityEngine;
using UI;

public class Pet_chip_infor_tog : TogContentItemUI.TogContentMediatorBase<Pet_chip_infor_togPanel>
{
    public override string Path
    {
        get { return "UI/PetsUI/PetsGrowup/Pet_chip_infor_tog.prefab"; }
    }
    public override Vector3 Pos
    {
        get { return new Vector3(458, 204, 0); }
    }

    List<UISpeAttItem> speAttItemList = new List<UISpeAttItem>();
    List<UIAwakenItem> awakeningItemList = new List<UIAwakenItem>();
    JSCPetsCfg petCfg;

    /// <summary>
    /// Each access parses the configuration string again, so the loops over these arrays call
    /// GetArticle_Int on every iteration.
    /// </summary>
    int[] withEageArr { get { return JSUtil.GetArticle_Int(petCfg.with_eage); } }
    int[] talentSkillArr { get { return JSUtil.GetArticle_Int(petCfg.talent_skill); } }
    int[] specailAttArr { get { return JSUtil.GetArticle_Int(petCfg.specail_att); } }


    public override void OnInit()
    {
        base.OnInit();
    }

    public override void OpenItem(JSCPetsCfg petCfg, int depth)
    {
        base.OpenItem(petCfg, depth);
        view.Panel_list_pn.depth = depth + 1;
        this.petCfg = petCfg;
        // Runs before UpdatePanel, which reads petsData.awakeningList for the awakening rows and
        // the fate offset.
        ALDAREX.GameDataMgr.petsData.AwakeCharacteristic(petCfg.intel);

        UpdatePanel();
    }

    public override void CloseItem()
    {
        base.CloseItem();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        ItemBase.ClearItemBase(speAttItemList);
        ItemBase.ClearItemBase(awakeningItemList);
    }

    void UpdatePanel()
    {
        UpdateAttributes(petCfg.intel >= 5);

        float x = 6.8f;
        float y = view.Obj_talent_go.transform.localPosition.y;
        UpdateTalent(x, y);

        // The next section starts 55 below the talent label's bottom. With the talent object at y
        // 0 and the label at y -40 with height 120, y is 0 - 40 - 120 - 55 = -215.
        y = view.Obj_talent_go.transform.localPosition.y + view.Label_talent_txt.transform.localPosition.y - view.Label_talent_txt.height - 55;
        UpdateSpeatt(x, y);

        // Grid sections reserve one cell beyond their row count, plus 25. For example, three
        // special attributes in 40-high cells take 160 below the grid origin, then 25 more.
        y = view.Obj_speAtt_go.transform.localPosition.y + view.Grid_speAtt_grd.transform.localPosition.y - view.Grid_speAtt_grd.cellHeight * (specailAttArr.Length + 1) - 25;
        UpdateAwakening(x, y);

        // When intel is below 5 the awakening section is hidden, so fate takes the same y the
        // awakening section was given, directly below the special attributes.
        if (petCfg.intel >= 5)
        { y = view.Obj_Awakening_go.transform.localPosition.y + view.Grid_awaken_grd.transform.localPosition.y - view.Grid_awaken_grd.cellHeight * (ALDAREX.GameDataMgr.petsData.awakeningList.Count + 1) - 25; }
        else
        { y = view.Obj_speAtt_go.transform.localPosition.y + view.Grid_speAtt_grd.transform.localPosition.y - view.Grid_speAtt_grd.cellHeight * (specailAttArr.Length + 1) - 25; }
        UpdateFate(x, y);

        y = view.Obj_fate_go.transform.localPosition.y + view.Label_fate_txt.transform.localPosition.y - view.Label_fate_txt.height - 55;
        UpdateJianJie(x, y);
    }

    /// <summary>
    /// Talent skills are joined as 【name】:description lines with no trailing newline; the object
    /// keeps the y it already had.
    /// </summary>
    void UpdateTalent(float x, float y)
    {
        //天赋技能
        view.Obj_talent_go.transform.localPosition = new Vector3(x, y, 0);
        string talentStr = "";
        for (int i = 0; i < talentSkillArr.Length; i++)
        {
            JSCSkillCfg skillCfg = CfgMgr.Instance.GetSkillCfg(talentSkillArr[i]);
            talentStr += EString.EFormat("【{0}】:{1}", skillCfg.name, skillCfg.SkillDes);
            if (i < talentSkillArr.Length - 1) { talentStr += "\n"; }
        }
        view.Label_talent_txt.text = talentStr;
    }

    void UpdateSpeatt(float x, float y)
    {
        //特殊武魂
        view.Obj_speAtt_go.transform.localPosition = new Vector3(x, y, 0);
        // Surplus rows left from a pet with more special attributes are hidden first. Missing rows
        // are cloned from the template, and every needed row is shown and updated.
        for (int i = specailAttArr.Length; i < speAttItemList.Count; i++)
        {
            speAttItemList[i].mTransform.gameObject.SetActive(false);
        }
        for (int i = 0; i < specailAttArr.Length; i++)
        {
            JSCPetSpecailAttCfg petSApeCfg = CfgMgr.Instance.GetPetSpecailAttCfg(specailAttArr[i]);
            if (i >= speAttItemList.Count)
            {
                GameObject rowObject = NGUITools.AddChild(view.Grid_speAtt_grd.gameObject, view.Obj_speAtt_item_go);
                UISpeAttItem petSA_itemdUI = new UISpeAttItem();
                petSA_itemdUI.OnAwake(rowObject);
                speAttItemList.Add(petSA_itemdUI);
            }
            speAttItemList[i].mTransform.gameObject.SetActive(true);
            speAttItemList[i].UpdateItem(petCfg, petSApeCfg);
        }
        view.Grid_speAtt_grd.repositionNow = true;
    }

    void UpdateFate(float x, float y)
    {
        //缘分
        view.Obj_fate_go.transform.localPosition = new Vector3(x, y, 0);
        // Hero names follow the prefix text, separated by 、; a new line then gives the attribute
        // and its percentage bonus, all in gray.
        string txt = JSUtil.GetGrayTxt(JSUtil.FormatUIString(5425));
        for (int i = 0; i < withEageArr.Length; i++)
        {
            JSCHerosCfg hCfg = CfgMgr.Instance.GetHerosCfg(withEageArr[i]);
            txt += JSUtil.GetGrayTxt(hCfg.name);
            if (i < withEageArr.Length - 1)
            {
                txt += "、";
            }
        }
        string txt2 = EString.EFormat("\n{0}{1} +{2}%", JSUtil.FormatUIString(5300), JSUtil.GetAttributeName(petCfg.with_eage_att), JSUtil.GetPercentValue(petCfg.with_eage_number));
        txt += JSUtil.GetGrayTxt(txt2);
        view.Label_fate_txt.text = txt;
    }

    void UpdateJianJie(float x, float y)
    {
        //简介
        view.Obj_jianjie_go.transform.localPosition = new Vector3(x, y, 0);
        view.Label_jianjie_txt.text = petCfg.des;
    }

    void UpdateAwakening(float x, float y)
    {
        //唤魂属性
        view.Obj_Awakening_go.transform.localPosition = new Vector3(x, y, 0);

        // Uses the same reuse pattern as the special attributes; rows are filled even when
        // UpdateAttributes has hidden this section.
        for (int i = ALDAREX.GameDataMgr.petsData.awakeningList.Count; i < awakeningItemList.Count; i++)
        {
            awakeningItemList[i].mTransform.gameObject.SetActive(false);
        }

        for (int i = 0; i < ALDAREX.GameDataMgr.petsData.awakeningList.Count; i++)
        {
            JSCPetSpecailAttCfg petSApeCfg = CfgMgr.Instance.GetPetSpecailAttCfg(ALDAREX.GameDataMgr.petsData.awakeningList[i]);
            if (i >= awakeningItemList.Count)
            {
                GameObject rowObject = NGUITools.AddChild(view.Grid_awaken_grd.gameObject, view.Obj_awakeAtt_item_go);
                UIAwakenItem petSA_itemdUI = new UIAwakenItem();
                petSA_itemdUI.OnAwake(rowObject);
                awakeningItemList.Add(petSA_itemdUI);
            }
            awakeningItemList[i].mTransform.gameObject.SetActive(true);
            awakeningItemList[i].UpdateAwakenItem(petCfg, petSApeCfg);
        }
        view.Grid_awaken_grd.repositionNow = true;
    }

    /// <summary>
    /// 刷新武魂属性
    /// </summary>
    void UpdateAttributes(bool intel)
    {
        // The flag is intel >= 5 from UpdatePanel and toggles the awakening section. Values pair
        // attack and hp on the left with physical and magical defence on the right.
        view.Obj_Awakening_go.SetActive(intel);
        //武魂属性
        view.Label_attL_key_txt.text = EString.EFormat("{0}:\n{1}:",
            JSUtil.FormatUIString(5410),
            JSUtil.FormatUIString(5411));
        view.Label_attR_key_txt.text = EString.EFormat("{0}:\n{1}:",
            JSUtil.FormatUIString(5412),
            JSUtil.FormatUIString(5413));
        view.Label_attL_value_txt.text = EString.EFormat("{0}\n{1}", petCfg.attack, petCfg.hp);
        view.Label_attR_value_txt.text = EString.EFormat("{0}\n{1}", petCfg.def_phy, petCfg.def_mag);
    }
}

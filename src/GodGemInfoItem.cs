/*
 * Fills one gem-tab row of the god-equipment gem info view for the currently selected unit.
 * UpdateInfo reads the unit from shared data and asks the data layer for that tab's attribute-gem
 * bonuses and special-gem id. It hides the row when the unit's star level is below the tab's
 * opening level or when the tab has no attribute bonuses. Otherwise it lays the bonuses out in two
 * columns and shows the special gem's attributes, or a default text when the tab has no special
 * gem.
 */
using System.Collections.Generic;
using UnityEngine;

public class GodGemInfoItem : UI.ItemBase
{
    public const string NAME = "UI/GodEquipUI/GodGemInfoItem.prefab";
    GodEquipData data;
    GodEquipUnit unit;
    List<EquipAtt> list = new List<EquipAtt>();
    int propId;
    UILabel Label_GemsLV_txt;
    UILabel GemAttLook_txt;
    UILabel GemHPLook_txt;
    UILabel Label_SpecialLeftGem_txt;
    UILabel Label_SpecialRightGem_txt;


    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        Label_GemsLV_txt = mTransform.Find("Label_GemsLV_txt").GetComponent<UILabel>();
        GemAttLook_txt = mTransform.Find("AttributeGemValue/GemAttLook_txt").GetComponent<UILabel>();
        GemHPLook_txt = mTransform.Find("AttributeGemValue/GemHPLook_txt").GetComponent<UILabel>();
        Label_SpecialLeftGem_txt = mTransform.Find("SpecialGem/Label_SpecialLeftGem_txt").GetComponent<UILabel>();
        Label_SpecialRightGem_txt = mTransform.Find("SpecialGem/Label_SpecialRightGem_txt").GetComponent<UILabel>();
    }

    public void UpdateInfo(int tab)
    {
        data = ALDAREX.GameDataMgr.godEquipData;
        unit = data.GetGodEquipUnit(data.curGodEquipID);

        data.ResetTabToPos(tab);
        //获取属性宝石加成
        list = data.GetGemstoneAtt(unit, tab);

        //获取特殊宝石加成属性id
        propId = data.GetSpecialPropId(unit, tab);

        //星级不够不显示  属性宝石
        if (unit.starLv < data.GetTabOpenStarLevel(tab))
        {
            mTransform.gameObject.SetActive(false);
            return;
        }  

        Label_GemsLV_txt.text = JSUtil.FormatUIString(500131,tab, unit.allGemsLvMax);

        if (list.Count > 0)
        {
            mTransform.gameObject.SetActive(true);
            string left = "";
            string right = "";
            // Entries alternate between the columns: even indexes go left and odd indexes go
            // right, so five bonuses put 0, 2 and 4 on the left and 1 and 3 on the right.
            for (int i = 0; i < list.Count; i++)
            {
                if (i % 2 == 0)
                {
                    left += JSUtil.GetColorTxt(list[i].key, "F0DDBFFF") + "：" + JSUtil.GetColorTxt(list[i].value.ToString(), 2) + "\n";
                }
                else
                {
                    right += JSUtil.GetColorTxt(list[i].key, "F0DDBFFF") + "：" + JSUtil.GetColorTxt(list[i].value.ToString(), 2) + "\n";
                }

            }
            // Drops the trailing newline added after the last entry; the length check keeps an
            // empty column from calling Remove(-1).
            GemAttLook_txt.text = left.Length>0? left.Remove(left.Length - 1):"";
            GemHPLook_txt.text = right.Length > 0 ? right.Remove(right.Length - 1) : "";
        }
        else
        {
            mTransform.gameObject.SetActive(false);
            return;
        }

        //如果有 当前tab的 宝石特殊属性 id 则显示
        if (propId > 0)
        {
            string left = "";
            string right = "";
            // Each of the two special attributes is listed only when its name is set and its value
            // is positive.
            if (CfgMgr.Instance.GetEquipGemCfg(propId).attribute_1 != null && CfgMgr.Instance.GetEquipGemCfg(propId).value_up_1 > 0)
            {
                left += JSUtil.GetAttributeName(CfgMgr.Instance.GetEquipGemCfg(propId).attribute_1);
                right += CfgMgr.Instance.GetEquipGemCfg(propId).value_up_1.ToString()+"\n";
            }
            if (CfgMgr.Instance.GetEquipGemCfg(propId).attribute_2 != null && CfgMgr.Instance.GetEquipGemCfg(propId).value_up_2 > 0)
            {
                left += JSUtil.GetAttributeName(CfgMgr.Instance.GetEquipGemCfg(propId).attribute_2);
                right += CfgMgr.Instance.GetEquipGemCfg(propId).value_up_2.ToString()+"\n";
            }
            
            Label_SpecialLeftGem_txt.text = JSUtil.GetColorTxt(left , "F0DDBFFF") + "  "+ JSUtil.GetColorTxt(right.Length > 0 ? right.Remove(right.Length - 1) : "", 2);
            // The all-gem bonus line is written only for a non-zero config percentage, which is
            // divided by 100 for display, so 1500 shows as +15%.
            if (CfgMgr.Instance.GetEquipGemCfg(propId).base_gem_percent != 0)
            {
                Label_SpecialRightGem_txt.text = JSUtil.GetColorTxt(JSUtil.GetAttributeName("allGem_addition"), "F0DDBFFF") + "  " + JSUtil.GetColorTxt("+" + (CfgMgr.Instance.GetEquipGemCfg(propId).base_gem_percent / 100) + "%", 2);
            }
        }
        //如果没有 则显示默认提示
        else
        {
            Label_SpecialRightGem_txt.text = string.Empty;
            Label_SpecialLeftGem_txt.text = JSUtil.FormatUIString(500138);
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        Label_GemsLV_txt = null;
        GemAttLook_txt = null;
        GemHPLook_txt = null;
        Label_SpecialLeftGem_txt = null;
        Label_SpecialRightGem_txt = null;
    }
}

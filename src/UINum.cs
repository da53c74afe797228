/*
 * Keeps numeric fonts by name and formats values for number labels. Init expects
 * Font/UINumFonts.prefab to be already loaded and adds each font in its AssetGOList under the
 * GameObject's name. A second Init without Clear throws on duplicate keys. GetFont maps a
 * LabelType to one of those names.
 */
using UnityEngine;
using Ixlarel.Asset;
using System.Collections.Generic;
using ZMG;


public class UINum
{
    private Dictionary<string, UIFont> fontDic = new Dictionary<string, UIFont>();

    public enum LabelType
    {
        hitExp = 1,
        hitLevel= 2,
        zhanli = 3,
    }
    public void Init()
    {
        string perName = "Font/UINumFonts.prefab";
        GameObject prefab = AssetMgr.GetLoadedAsset<GameObject>(perName);
        AssetGOList assetList = prefab.GetComponent<AssetGOList>();
        for (int i = 0; i < assetList.goList.Length; i++)
        {
            GameObject go = assetList.goList[i];
            UIFont font = go.GetComponent<UIFont>();
            fontDic.Add(go.name, font);
        }
    }
    public void Clear()
    {
        fontDic.Clear();
    }
    public string GetValueTxt(LabelType type, float value)
    {
        switch(type)
        {
            case LabelType.hitExp:
                return value.ToString();
            case LabelType.hitLevel:
                // Only hitLevel has a special case: a value equal to TeamSkillMgr.maxRatio is
                // shown as @ instead of its number.
                if (value == TeamSkillMgr.maxRatio)
                {
                    return "@";
                }
                return value.ToString();
            case LabelType.zhanli:
                return value.ToString();
        }
        return value.ToString();//示默认
    }

    public UIFont GetFont(LabelType type)
    {
        string fontName = "";
        switch (type)
        {
            case LabelType.hitExp:
                fontName = "hitExp";
                break;
            case LabelType.hitLevel:
                fontName = "hitLevel";
                break;
            case LabelType.zhanli:
                fontName = "zhanli";
                break;
        }

        // Throws KeyNotFoundException if Init loaded no font under this name.
        return fontDic[fontName];
    }

}

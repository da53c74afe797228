/*
 * Fills one preview row: a tip label whose gradient follows the unit's quality, and a grid of
 * goods icons cloned from the row's first AssetGOList prefab. OnAwake finds the label and grid and
 * starts an empty icon pool. UpdateItem grows that pool to the unit's item count, fills the
 * leading icons, hides the rest and asks the grid to lay itself out again. The pool never shrinks,
 * so icons are reused across calls, and OnDestroy releases them through ClearItemBase.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UI;

public class CommonPreviewItem : ItemBase
{
    #region 控件绑定变量声明

    private UILabel LevelTips_txt;
    private UIGrid Level_grd;
 
    #endregion

    /// <summary>
    /// Pooled icons under Level_grd; entries past the current unit's item count are hidden, not
    /// destroyed.
    /// </summary>
    public List<InstanceIconItem> iconList;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        this.LevelTips_txt = this.mTransform.Find("LevelTips_txt").GetComponent<UILabel>();
        this.Level_grd = this.mTransform.Find("Level_grd").GetComponent<UIGrid>();
       
        iconList = new List<InstanceIconItem>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        LevelTips_txt = null;
        Level_grd = null;
        ClearItemBase(iconList);
    }

    /// <summary>
    /// Reactivates the row even if HideItem hid it, and rewrites text and icons on every call, so
    /// one row can be reused for different units.
    /// </summary>
    public void UpdateItem(CommonPreviewUnit unit)
    {
        this.mTransform.gameObject.SetActive(true);
        LevelTips_txt.text = unit.tipsStr;

        // Each listed quality turns on a two-color gradient; WHITE and any unlisted value turn it
        // off, so a reused row never keeps the previous unit's gradient.
        PROP_QUATILY level = unit.tipsLevel;
        switch (level)
        {
            case PROP_QUATILY.WHITE:
                LevelTips_txt.applyGradient = false;
                break;
            case PROP_QUATILY.GREEN:
                LevelTips_txt.applyGradient = true;
                LevelTips_txt.gradientTop = new Color(0.5058824f, 0.6784314f, 0.52156866f);
                LevelTips_txt.gradientBottom = new Color(0f, 1f, 0f);
                break;
            case PROP_QUATILY.BLUE:
                LevelTips_txt.applyGradient = true;
                LevelTips_txt.gradientTop = new Color(0.11764706f, 0.78431374f, 0.78431374f);
                LevelTips_txt.gradientBottom = new Color(0.019607844f, 0.47843137f, 0.94509804f);
                break;
            case PROP_QUATILY.PURPLE:
                LevelTips_txt.applyGradient = true;
                LevelTips_txt.gradientTop = new Color(0.8f, 0.5882353f, 0.7607843f);
                LevelTips_txt.gradientBottom = new Color(1f, 0f, 0.94509804f);
                break;
            case PROP_QUATILY.ORANGE:
                LevelTips_txt.applyGradient = true;
                LevelTips_txt.gradientTop = new Color(1f, 0.9137255f, 0.05490196f);
                LevelTips_txt.gradientBottom = new Color(0.96862745f, 0.5647059f, 0.05490196f);
                break;
            case PROP_QUATILY.RED:
                LevelTips_txt.applyGradient = true;
                LevelTips_txt.gradientTop = new Color(0.77254903f, 0.77254903f, 0.77254903f);
                LevelTips_txt.gradientBottom = new Color(1f, 0f, 0f);
                break;
            case PROP_QUATILY.PINK:
                LevelTips_txt.applyGradient = true;
                LevelTips_txt.gradientTop = new Color(1f, 1f, 0f);
                LevelTips_txt.gradientBottom = new Color(1f, 0f, 0f);
                break;
            case PROP_QUATILY.RAINBOW:
                LevelTips_txt.applyGradient = true;
                LevelTips_txt.gradientTop = new Color(0.5411765f, 0f, 1f);
                LevelTips_txt.gradientBottom = new Color(1f, 0f, 0f);
                break;
            default:
                LevelTips_txt.applyGradient = false;
                break;
        }
        // Creates only the missing icons, e.g. 3 pooled and 5 items makes 2 new children of
        // Level_grd.
        if (iconList.Count < unit.propItems.Count)
        {
            GameObject asset = this.mTransform.GetComponent<AssetGOList>().goList[0];
            int missingCount = unit.propItems.Count - iconList.Count;
            for (int i = 0; i < missingCount; i++)
            {
                GameObject iconGo = NGUITools.AddChild(Level_grd.gameObject, asset);
                InstanceIconItem iconItem =
                    new InstanceIconItem(iconGo, IconType.Icon_goods);
                iconList.Add(iconItem);
            }
        }

        // Walks the whole pool: slot i shows item i, and slots without an item are hidden, e.g. a
        // pool of 5 with 2 items hides slots 2 to 4.
        for (int i = 0; i < iconList.Count; i++)
        {
             
            if (i < unit.propItems.Count)
            {
                // The callback reads iconList[ii] and unit.propItems[ii], so the index given to
                // SetIconType must be the slot's own position.
                iconList[i].SetIconType(i, (ii) => 
                {
                    iconList[ii].mTransform.gameObject.SetActive(true);
                    iconList[ii].GoodsIcon.Initialize(unit.propItems[ii].id);
                    // A zero count calls the parameterless SetGoodNum instead of passing 0.
                    if (unit.propItems[ii].num == 0)
                    {
                        iconList[ii].GoodsIcon.SetGoodNum();
                    }
                    else
                    {
                        iconList[ii].GoodsIcon.SetGoodNum(unit.propItems[ii].num);
                    }
                    iconList[ii].GoodsIcon.SetTipsFace(unit.isLookName);
                });
            }
            else
            {
                iconList[i].mTransform.gameObject.SetActive(false);
            }
        }
        // Set after all icons are shown or hidden, so the grid lays out the final set on its next
        // update.
        Level_grd.repositionNow = true;
    }

    public void HideItem()
    {
        this.mTransform.gameObject.SetActive(false);
    }
}

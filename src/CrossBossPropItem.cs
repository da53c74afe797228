/*
 * Fills one reward row of a ranking list: a rank label whose gradient depends on the config id,
 * and up to four goods icons in fixed slots under a grid. OnAwake must run first, because it
 * resolves the label, the grid and the four slot objects by child path. Either InitView overload
 * then writes the description, picks the gradient, calls AddProp once per slot and asks the grid
 * to reposition. Each icon created is kept in iconList, which OnDestroy passes to ClearItemBase
 * before the base teardown.
 */
using System.Collections.Generic;
using UnityEngine;
using UI;

public class CrossBossPropItem : ItemBase
{
    [HideInInspector]
    public UILabel propRank_txt;
    [HideInInspector]
    public UIGrid propList_grd;
    [HideInInspector]
    public GameObject propicon01_go;
    [HideInInspector]
    public GameObject propicon02_go;
    [HideInInspector]
    public GameObject propicon03_go;
    [HideInInspector]
    public GameObject propicon04_go;

    /// <summary>
    /// Holds every InstanceIconItem made by AddProp. Each InitView call appends to it, and it is
    /// emptied only through ClearItemBase in OnDestroy.
    /// </summary>
    List<InstanceIconItem> iconList = new List<InstanceIconItem>(); 

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        propRank_txt = mTransform.Find("propRank_txt").GetComponent<UILabel>();
        propList_grd = mTransform.Find("propList_grd").GetComponent<UIGrid>();
        propicon01_go = mTransform.Find("propList_grd/propicon01_go").gameObject;
        propicon02_go = mTransform.Find("propList_grd/propicon02_go").gameObject;
        propicon03_go = mTransform.Find("propList_grd/propicon03_go").gameObject;
        propicon04_go = mTransform.Find("propList_grd/propicon04_go").gameObject;
    }

    public override void OnDestroy()
    {
        ClearItemBase<InstanceIconItem>(iconList);
        base.OnDestroy();   
    }

    /// <summary>
    /// Top and bottom gradient pairs for the rank label. Ids 1, 2 and 3 each get their own pair,
    /// and every other id shares the last pair. Channels are written as byte values over 255.
    /// </summary>
    Color firstColorTop = new Color(1, 1, 0);
    Color firstColorBottom = new Color(1, (float)23/255, 0);
    Color secendColorTop = new Color((float)250/255, (float)241/255, (float)127/255);
    Color secendColorBottom = new Color((float)252/255, (float)174/255, (float)5/255);
    Color threeColorTop = new Color((float)246/255, 1, (float)157/255);
    Color threeColorBottom = new Color((float)108/255, (float)225/255, (float)22/255);
    Color otherColorTop = new Color(1, 1, 1);
    Color otherColorBottom = new Color((float)240/255, (float)167/255, (float)32/255);

    /// <summary>
    /// Same steps as the other overload. The two config types only need to expose des, id and four
    /// reward/count pairs.
    /// </summary>
    public void InitView(JSCCrossBossRewardGerenCfg cfg)
    {
        propRank_txt.text = cfg.des;
        SetRankColor(cfg.id);
        AddProp(propicon01_go, cfg.reward1, cfg.reward1_num);
        AddProp(propicon02_go, cfg.reward2, cfg.reward2_num);
        AddProp(propicon03_go, cfg.reward3, cfg.reward3_num);
        AddProp(propicon04_go, cfg.reward4, cfg.reward4_num);
        // Set after all four slots are handled, so the grid lays out its children with the final
        // set of icons.
        propList_grd.repositionNow = true;
    }

    public void InitView(JSCCrossBossRewardShiliCfg cfg)
    {
        propRank_txt.text = cfg.des;
        SetRankColor(cfg.id);
        AddProp(propicon01_go, cfg.reward1, cfg.reward1_num);
        AddProp(propicon02_go, cfg.reward2, cfg.reward2_num);
        AddProp(propicon03_go, cfg.reward3, cfg.reward3_num);
        AddProp(propicon04_go, cfg.reward4, cfg.reward4_num);
        propList_grd.repositionNow = true;
    }


    /// <summary>
    /// Any id outside 1 to 3, including 0 or a negative value, falls to the default pair.
    /// </summary>
    public void SetRankColor(int id)
    {
        switch (id)
        {
            case 1:
                propRank_txt.gradientTop = firstColorTop;
                propRank_txt.gradientBottom = firstColorBottom;
                break;
            case 2:
                propRank_txt.gradientTop = secendColorTop;
                propRank_txt.gradientBottom = secendColorBottom;
                break;
            case 3:
                propRank_txt.gradientTop = threeColorTop;
                propRank_txt.gradientBottom = threeColorBottom;
                break;
            default:
                propRank_txt.gradientTop = otherColorTop;
                propRank_txt.gradientBottom = otherColorBottom;
                break;
        }
    }

    public void AddProp(GameObject go, int propID, int propNum)
    {
        // A reward with id 0 or count 0 counts as empty. The slot's GameObject is left untouched,
        // and no icon item is created or tracked.
        if (propID == 0 || propNum == 0)
            return;
        InstanceIconItem instanceItem = new InstanceIconItem(go, IconType.Icon_goods);
        iconList.Add(instanceItem);
        // The icon is filled inside the callback given to SetIconType. The callback captures
        // instanceItem, propID and propNum, and both ids are cast to uint for the goods icon.
        instanceItem.SetIconType(delegate()
        {
            instanceItem.GoodsIcon.Initialize((uint)propID);
            instanceItem.GoodsIcon.SetGoodNum((uint)propNum);
            instanceItem.GoodsIcon.SetTipsFace(true);
        });
    }
}

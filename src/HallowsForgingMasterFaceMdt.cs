/*
 * Mediator for the forging master panel, which lists the selected hero's worn hallows in a
 * two-column wrap grid. OnInit loads the row prefab asynchronously, builds six pooled rows, and
 * only then enables the wrap content. OnOpen reads the suit levels for the hero, rebuilds the
 * worn-hallow list and sets the wrap's lowest index before resetting it. RefreshHallows maps each
 * recycled row to a list index. updateShow fills the level labels and treats an empty
 * back-attribute label as meaning there is no next level.
 */
using UnityEngine;
using UI;
using System.Collections.Generic;
using Ixlarel.Asset;

public class HallowsForgingMasterFaceMdt : MediatorBase<HallowsForgingMasterView>
{

    public override PanelVO uiData { get { return PanelData.GetPanelVO(PanelID.HallowsForgingMasterFace); } }

    public override int needPanelNum { get { return 1; } }

    /// <summary>
    /// Maps each pooled row object to its item wrapper, so RefreshHallows can find it from the
    /// object the wrap content passes back.
    /// </summary>
    private Dictionary<GameObject, HallowsForgingJinduItem> hallowsForgingDic = new Dictionary<GameObject, HallowsForgingJinduItem>();

    private uint curSuitLevel;

    private uint nextSuitLevel;

    private List<HallowsUnit> curHeroHallowsList = new List<HallowsUnit>();

    private HeroUnit curHero;

    public override void OnInit()
    {
        UIEventListener.Get(view.Button_close_btn.gameObject).onClick = go => ALDAREX.FaceCenter.CloseHallowsForgingMasterFace();
        //初始化时先失活鬼容器，防止一次性预制
        view.hallowsWarp.enabled = false;
        AssetMgr.LoadAssetAsync("UI/HallowsForgingUI/HallowsForgingJinduItem.prefab", (ao) =>
        {
            // Clears earlier rows so that a repeated load does not add duplicate keys.
            UI.ItemBase.ClearItemBase<HallowsForgingJinduItem>(hallowsForgingDic);
            GameObject asset = (GameObject)ao.GetAsset();
            // Six rows are recycled by the wrap content, whatever the number of worn hallows.
            for (int i = 0; i < 6; i++)
            {
                GameObject go = NGUITools.AddChild(view.hallowsWarp.gameObject, asset.gameObject);
                HallowsForgingJinduItem tempItem = new HallowsForgingJinduItem();
                tempItem.OnAwake(go);
                hallowsForgingDic.Add(go, tempItem);
            }
            view.hallowsWarp.onInitializeItem = RefreshHallows;
            view.hallowsWarp.maxIndex = 0;
            view.hallowsWarp.enabled = true;
            view.hallowsWarp.LieShu = 2;     //设置为两列
            view.hallowsWarp.cullContent = false;
        });
    }

    public override void OnOpen()
    {
        //重置层级
        view.Panel_hallows_pn.depth = view.depth + 1;
        //获得当前的英雄
        curHero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(ALDAREX.GameDataMgr.heroData.CurSeleteHeroId);
        //设置碎片信息并获取和等级
        var suitLevelArray = ALDAREX.GameDataMgr.hallowsData.HallowsSuit(view.Label_attribute_front_txt, view.Label_attribute_back_txt, curHero.id);
        // Element 0 is the current suit level and element 1 is the next one.
        curSuitLevel = suitLevelArray[0];
        nextSuitLevel = suitLevelArray[1];
        //根据目前装备的神器，计算最小的索引
        view.hallowsWarp.minIndex = -(Mathf.CeilToInt(GetHeroWearHallowsNum() * 0.5f) - 1);
        view.hallowsWarp.ResetAllItem(false);
        view.hallowsScrollview.ResetPosition();
        updateShow();
    }

    public override void OnClose()
    {
        // Both markers are turned off here because updateShow only ever turns them on.
        view.Label_Max_txt.gameObject.SetActive(false);
        view.Label_Min_txt.gameObject.SetActive(false);
    }

    public override void OnDestroy()
    {
        curHero = null;
        UI.ItemBase.ClearItemBase<HallowsForgingJinduItem>(hallowsForgingDic);
        curHeroHallowsList.Clear();
    }

    private void RefreshHallows(GameObject go, int wrapIndex, int realIndex)
    {
        HallowsForgingJinduItem item = hallowsForgingDic[go];
        // Converts a wrap position to a list index: the line comes from |realIndex| times 2 and
        // the column from the parity of wrapIndex. For example, realIndex -1 with wrapIndex 3
        // gives 2 + 1 = 3.
        int temp = Mathf.Abs(realIndex * 2) + wrapIndex % 2;
        // Rows past the end of the list are hidden instead of bound.
        if (temp >= curHeroHallowsList.Count)
        {
            go.SetActive(false);
            return;
        }
        else if (!go.activeSelf)
        {
            go.SetActive(true);
        }
        // With no next level, progress is measured against the current suit level; otherwise it is
        // measured against the next one.
        item.Init(curHeroHallowsList[temp], string.IsNullOrEmpty(view.Label_attribute_back_txt.text) ? curSuitLevel : nextSuitLevel);
    }

    private uint GetHeroWearHallowsNum()
    {
        curHeroHallowsList.Clear();
        // Null slots in the worn array are skipped, so the list and the count hold only occupied
        // slots.
        for (int i = 0; i < curHero.wearHallowsList.Length; i++)
        {
            if (curHero.wearHallowsList[i] != null)
            {
                curHeroHallowsList.Add(curHero.wearHallowsList[i]);
            }
        }
        return (uint)curHeroHallowsList.Count;
    }

    void updateShow()
    {
        // An empty back label marks the top level, so the max marker is shown.
        if (string.IsNullOrEmpty(view.Label_attribute_back_txt.text))
        {
            view.Label_attribute_back_txt.text = "";
            view.Label_Max_txt.gameObject.SetActive(true);
        }
        // A suit level of 0 clears the front text and shows the min marker.
        if (curSuitLevel == 0)
        {
            view.Label_attribute_front_txt.text = "";
            view.Label_Min_txt.gameObject.SetActive(true);
        }
        view.Label_streng_front_value_txt.text = JSUtil.FormatUIString(864, curSuitLevel);
        view.Label_streng_back_value_txt.text = string.IsNullOrEmpty(view.Label_attribute_back_txt.text) ? "" : JSUtil.FormatUIString(864, nextSuitLevel);
        view.Label_tileDown_txt.text = string.IsNullOrEmpty(view.Label_attribute_back_txt.text) ? JSUtil.FormatUIString(400093) : JSUtil.FormatUIString(400092, curSuitLevel);
    }
}

/*
 * Mediator for the skill picker: it lists the skill items from the HALLOFGAMECHALLENGE_14403 event
 * in a wrapping scroll list of six-item rows and lets up to three be placed into slots. OnInit
 * loads the row prefab asynchronously and builds a pool of five row objects.
 * RefreshSkillIcon(ZEvent) splits the item list into rows and resets the scroll list. SelectItem
 * fills or empties the slots, and the parameterless RefreshSkillIcon redraws the slot icons and
 * rebuilds playerData.fictitiousHeroData from them. OnClose sends the selected config ids with
 * Req14407 and empties the slots.
 */
using System.Collections.Generic;
using UnityEngine;
using CEvent;
using UI;
using DRARIRO;

public class HallOfFamePropInfoFaceMdt : MediatorBase<HallOfFamePropInfoFaceView>
{
    /// <summary>
    /// Kept so OnDestroy can drop the load callback if the prefab is still loading.
    /// </summary>
    Ixlarel.Asset.ABLoadOperation.AssetOperation assetOperation;
    /// <summary>
    /// Maps each pooled row object to its wrapper, so the wrap content callback can find the
    /// wrapper for the object it recycles.
    /// </summary>
    Dictionary<GameObject, HOFSkillsItem> itemDic = new Dictionary<GameObject, HOFSkillsItem>();
    /// <summary>
    /// Rows of up to six items each, built from the last 14403 event.
    /// </summary>
    List<List<HallOfFameData.ItemInfo>> allHallofFameItems = new List<List<HallOfFameData.ItemInfo>>();

    /// <summary>
    /// The three selection slots; null marks an empty slot.
    /// </summary>
    HOFSkillsItem.SkillItem[] selectItems = new HOFSkillsItem.SkillItem[3];

    List<HallOfFameData.ItemInfo> itemInfoList  = null;

    /// <summary>
    /// The number of rows, used to size the scroll view.
    /// </summary>
    int count = 0;

    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.HallOfFamePropInfoFace);
        }
    }

    // 面板中销毁的东西
    public override void OnDestroy()
    {
        ItemBase.ClearItemBase(itemDic);
        if (assetOperation != null)
        {
            assetOperation.ClearOnLoad();
        }

        for (int i = 0; i < selectItems.Length; i++)
        {
            if (selectItems[i] != null)
                selectItems[i].OnDestory();
        }

        allHallofFameItems.Clear();
        itemInfoList = null;
    }
    public override void OnClose()
    {
        // Collects the config ids of the filled slots in slot order and empties every slot; the
        // request is sent even when nothing is selected.
        List<object> fictitiousHeroIds = new List<object>();
        if (selectItems != null)
        {
            for (int i = 0; i < selectItems.Length; i++)
            {
                if (i < selectItems.Length && selectItems[i] != null)
                {
                    fictitiousHeroIds.Add(selectItems[i].cfg.id);
                }
                selectItems[i] = null;
            }
        }
        MsgHallOfFame.Instance.Req14407(fictitiousHeroIds.ToArray());

        ZEventCenter.RemoveEventListener("HALLOFGAMECHALLENGE_14403", RefreshSkillIcon);
    }
    /// <summary>
    /// 返回该面板打开时，需要做的保留操作
    /// </summary>
    public override int needPanelNum
    {
        get { return 10; }
    }

    // 初始化 生命周期只有一次
    public override void OnInit()
    {
        // The row pool is built only once, because later OnInit calls find itemDic already filled.
        if(itemDic.Count==0)
        {
            // The wrap content stays disabled until the pool exists, so it cannot ask for rows
            // that have no wrapper yet.
            view.wrapContent.enabled = false;
            assetOperation = Ixlarel.Asset.AssetMgr.LoadAssetAsync(
                "UI/HallOfFameUI/HOFSkillsItem.prefab",  
                (Ixlarel.Asset.ABLoadOperation.AssetOperation ao) => {
                    var icon = (GameObject)ao.GetAsset();
                    // Five row objects are created and recycled by the wrap content for however
                    // many rows there are.
                    for (int i = 0; i < 5; i++)
                    {
                        var iconItem = NGUITools.AddChild(view.wrapContent.gameObject, icon.gameObject);
                        HOFSkillsItem propItem = new HOFSkillsItem();
                        propItem.OnAwake(iconItem);
                        itemDic.Add(iconItem, propItem);
                    }
                    view.wrapContent.onInitializeItem = RefreshHOFSkills;

                    // Row indices run from 0 down to minIndex; with 3 rows minIndex is -2.
                    view.wrapContent.minIndex = -(Mathf.CeilToInt(allHallofFameItems.Count) - 1);
                    view.wrapContent.LieShu = 1;
                    view.wrapContent.maxIndex = 0;
                    view.wrapContent.enabled = true;
                    view.wrapContent.cullContent = false;   // 不裁剪
                    JSUtil.SettingScrollView(this.view.wrapContent, view.skilllist_pn, count);
                }
            );
        }
    }

    // 外部参数传递接口
    public override void SetData(params object[] datas)
    {

    }

    void RefreshHOFSkills(GameObject go, int wrapIndex, int realIndex)
    {
        // The object must be one of the pooled rows; any other object throws KeyNotFoundException.
        var iz = itemDic[go];
        // realIndex is zero or negative, so its absolute value is the row number; rows past the
        // data are hidden.
        int index = Mathf.Abs(realIndex);
        if (index >= allHallofFameItems.Count)
        {
            go.SetActive(false);
            return;
        }
        if (!go.activeSelf)
            go.SetActive(true);
        iz.SetData(allHallofFameItems[index],itemInfoList);
    }

    /// <summary>
    /// 选择逻辑
    /// </summary>
    /// <param name="isSelect"></param>
    public void SelectItem(HOFSkillsItem.SkillItem hofItem, bool isSelect,bool isTips = false)
    {
        // Selecting puts the item into the first empty slot, unless the same item (compared by
        // reference) already holds a slot. When all three slots are full, only the slot icons are
        // redrawn and the method returns without calling Select, so the item is not marked.
        // Deselecting empties every slot that holds the item.
        if (isSelect)
        {
            bool isBool = false;
            int indexTemp = 0;
            for (int i = 0; i < selectItems.Length; i++)
            {
                if (selectItems[i] == null)
                {
                    isBool = true;
                    indexTemp = i;
                    break;
                }
            }
            if (isBool)
            {
                bool isSameId = false;
                for (int i = 0; i < selectItems.Length; i++)
                {
                    if (selectItems[i] == hofItem)
                        isSameId = true;
                }
                if(!isSameId)
                    selectItems[indexTemp] = hofItem;
            }
            else
            {
                RefreshSkillIcon();
                return;
            }
            
        }
        else
        {
            for (int i = 0; i < selectItems.Length; i++)
            {
                if (selectItems[i] == hofItem)
                    selectItems[i] = null;
            }
        }
        // The slot icons are redrawn before the item's own selected state changes.
        RefreshSkillIcon();
        hofItem.Select(isSelect);
    }

    void RefreshSkillIcon(ZEvent ev)
    {
        // arg is the full item list to split into rows; arg1 is the second list, which is passed
        // to every row.
        List<HallOfFameData.ItemInfo> skillList = (List<HallOfFameData.ItemInfo>)ev.arg;
        allHallofFameItems.Clear();

        // Rows are rounded up: 14 items give 3 rows of 6, 6 and 2, and 12 items give 2 full rows.
        count = skillList.Count % 6 == 0 ? skillList.Count / 6 : skillList.Count / 6 + 1;
        for (int i = 0; i < count; i++)
        {
            if (i != count - 1)
            {
                allHallofFameItems.Add(GetRange(skillList, i * 6, 6));
            }
            else
            {
                if (skillList.Count % 6 == 0)
                {
                    allHallofFameItems.Add(GetRange(skillList, i * 6, 6));
                }
                else
                {
                    // The last partial row takes the remainder: for 14 items, i is 2 and the count
                    // is 14 - 12 = 2.
                    allHallofFameItems.Add(GetRange(skillList, i * 6, skillList.Count - i * 6));
                }
            }
        }
        itemInfoList = (List<HallOfFameData.ItemInfo>)ev.arg1;

        JSUtil.SettingScrollView(this.view.wrapContent, view.skilllist_pn, count);
        view.wrapContent.ResetAllItem(false);
    }

    /// <summary>
    /// Walks the whole list and takes items from position index on until count items are collected.
    /// With 14 items, index 12 and count 6, it returns items 12 and 13; an index past the end
    /// returns an empty list.
    /// </summary>
    public List<HallOfFameData.ItemInfo> GetRange(List<HallOfFameData.ItemInfo> groups ,int index,int count)
    {
        List<HallOfFameData.ItemInfo> list = new List<HallOfFameData.ItemInfo>();
        for (int i = 0; i < groups.Count; i++)
        {
            if (i >= index && list.Count < count)
            {
                list.Add(groups[i]);
            }
        }
        return list;
    }

    void RefreshSkillIcon()
    {
        // The shared list is rebuilt from scratch on every redraw, in slot order, skipping empty
        // slots.
        ALDAREX.GameDataMgr.playerData.fictitiousHeroData.Clear();
        if (selectItems[0] != null)
        {
            view.skill1_sp.spriteName = selectItems[0].cfg.icon;
            view.mrt1_sp.spriteName = selectItems[0].cfg.type;
            // The quality frame comes from the item config's level, cast to PROP_QUATILY.
            view.quatily1_sp.spriteName = ALDAREX.GameDataMgr.propData.GetIconQuatily((PROP_QUATILY)selectItems[0].itemCfg.level);
            view.skill1_sp.gameObject.SetActive(true);
            // UI string 3625 is formatted with the selected item's level.
            view.skillLv1_txt.text = JSUtil.FormatUIString(3625, selectItems[0].itemInfo.level);
            ALDAREX.GameDataMgr.playerData.fictitiousHeroData.Add(new FictitiousHeroData(selectItems[0].itemInfo));
        }
        else { view.skill1_sp.gameObject.SetActive(false); }
        if (selectItems[1] != null)
        {
            view.skill2_sp.gameObject.SetActive(true);
            view.skill2_sp.spriteName = selectItems[1].cfg.icon;
            view.mrt2_sp.spriteName = selectItems[1].cfg.type;
            view.quatily2_sp.spriteName = ALDAREX.GameDataMgr.propData.GetIconQuatily((PROP_QUATILY)selectItems[1].itemCfg.level);
            view.skillLv2_txt.text = JSUtil.FormatUIString(3625, selectItems[1].itemInfo.level);
            ALDAREX.GameDataMgr.playerData.fictitiousHeroData.Add(new FictitiousHeroData(selectItems[1].itemInfo));
        }
        else { view.skill2_sp.gameObject.SetActive(false); }
        if (selectItems[2] != null)
        {
            view.skill3_sp.spriteName = selectItems[2].cfg.icon;
            view.skill3_sp.gameObject.SetActive(true);
            view.mrt3_sp.spriteName = selectItems[2].cfg.type;
            view.quatily3_sp.spriteName = ALDAREX.GameDataMgr.propData.GetIconQuatily((PROP_QUATILY)selectItems[2].itemCfg.level);
            view.skillLv3_txt.text = JSUtil.FormatUIString(3625, selectItems[2].itemInfo.level);
            ALDAREX.GameDataMgr.playerData.fictitiousHeroData.Add(new FictitiousHeroData(selectItems[2].itemInfo));
        }
        else
        {
            view.skill3_sp.gameObject.SetActive(false);
        }
    }

    void SetSpriteSize(UISprite sprite)
    {
        // Resizes the sprite to the pixel size its current sprite has in the atlas.
        var data = sprite.atlas.GetSprite(sprite.spriteName);
        sprite.width = data.width;
        sprite.height = data.height;
    }

    void OnCloseClick(GameObject go)
    {
        ALDAREX.FaceCenter.CloseHallOfFamePropInfoFace();
    }

    /// <summary>
    /// Press handler for the three slot sprites: a true state opens the prop tips face at the
    /// slot's position, and a false state closes it. An object that matches no slot falls back to
    /// slot 0.
    /// </summary>
    void OpenTipsFace(GameObject go, bool state)
    {
        int index = 0;
        Vector3 postion = Vector3.zero;
        if (go == view.skill1_sp.gameObject)
        {
            index = 0;
            postion = view.skill1_sp.transform.position;
        }
        else if (go == view.skill2_sp.gameObject)
        {
            index = 1;
            postion = view.skill2_sp.transform.position;
        }
        else if (go == view.skill3_sp.gameObject)
        {
            index = 2;
            postion = view.skill3_sp.transform.position;
        }
        // An empty slot shows no tips.
        if (selectItems[index] != null)
        {
            if (state == true)
            {
                ALDAREX.GameDataMgr.propData.curtipsType = TIPS_TYPE.TP_Prop;
                ALDAREX.GameDataMgr.propData.curTipsID = selectItems[index].cfg.id;
                ALDAREX.GameDataMgr.propData.curtipsPos = postion;
                ALDAREX.FaceCenter.OpenPropTipsFace();
            }
            else
                ALDAREX.FaceCenter.ClosePropTipsFace();
        }
    }

    // 加载完成后 操作过程中所需的初始化和开始表现
    public override void OnOpen()
    {
        // Draws the list panel one depth above this view.
        view.skilllist_pn.depth = view.depth + 1;
        // The listener is registered before the request is sent, so a response event raised for
        // that request is not missed.
        ZEventCenter.AddEventListener("HALLOFGAMECHALLENGE_14403", RefreshSkillIcon);

        UIEventListener.Get(view.Button_close_go).onClick = OnCloseClick;

        UIEventListener.Get(view.skill1_sp.gameObject).onPress = OpenTipsFace;
        UIEventListener.Get(view.skill2_sp.gameObject).onPress = OpenTipsFace;
        UIEventListener.Get(view.skill3_sp.gameObject).onPress = OpenTipsFace;
        MsgHallOfFame.Instance.Req14403();

    }
}

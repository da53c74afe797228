/*
 * Drives a screen for leveling up the runes mounted on a totem. SetData picks the totem, rune and
 * slot, and OnInit builds a pooled, wrapping totem list plus fixed icon slots for runes and
 * level-up costs. OnOpen runs UpdateShow, which refreshes three things in order: the totem header,
 * the six rune slots, and the right-hand detail with its costs. Both the level-up button and the
 * add buttons on short costs read the upgrade config that UpdateRightArea uses. The EV_RUNEGROWUP
 * listener is added in OnOpen and removed in OnClose; while it is attached, each new rune level
 * triggers a full refresh.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ZMG;
using CEvent;


public class RuneLevelUpFaceMdt : UI.MediatorBase<RuneLevelUpFaceView>
{
    /// <summary>
    /// Maps each pooled list row GameObject to its TotemItem wrapper; TotemRefreshEquip uses it to
    /// find the wrapper for a row the grid recycles.
    /// </summary>
    Dictionary<GameObject, TotemItem> totemDic = new Dictionary<GameObject, TotemItem>();
    /// <summary>
    /// Missing cost items from the latest UpdateRightArea, keyed by item id with the required count
    /// as value; propGetAway reads it when an add button is clicked.
    /// </summary>
    Dictionary<uint, uint> levelUpDic = new Dictionary<uint, uint>();
    private TotemData data;
    /// <summary>
    /// Number of row objects created for the wrapping totem list; rows are recycled, so this need
    /// not match the number of totems.
    /// </summary>
    const int TotemItemNum = 8;
    /// <summary>
    /// Six rune slots built from the children of runeTable_grd, one per slot index of the totem.
    /// </summary>
    InstanceIconItem[] iconList;
    InstanceIconItem itemToUp;
    /// <summary>
    /// Three cost slots, one for each itemID1..3 and itemNum1..3 pair in the upgrade config.
    /// </summary>
    InstanceIconItem[] levelUpItem;

    private Totem_Item m_Totem;

    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.RuneLevelUpFace); }
    }
    public override int needPanelNum { get { return 4; } }
    /// <summary>
    /// Pairs one cost's item id with its required count, so all three costs can be handled by index
    /// in one loop.
    /// </summary>
    class ItemValue
    {
        public int id;
        public int num;
        public ItemValue(int m_id, int m_num)
        {
            id = m_id;
            num = m_num;
        }
    }

    public Totem_Item Totem
    {
        // When the old or the new value is null, the value is only stored and nothing refreshes.
        // The first assignment in SetData therefore draws nothing, and OnOpen draws instead.
        // OnDestroy clears the value the same way without touching the view.
        set
        {
            if (m_Totem == null || value == null)
            {
                m_Totem = value;
                return;
            }
            m_Totem = value;
            UpdateCurRune();
            UpdateShow();
        }
        get
        {
            return m_Totem;
        }
    }
    private Rune_Item m_Rune;
    public Rune_Item Rune
    {
        // Same null rule as Totem: only a change from one non-null rune to another redraws the
        // right-hand area at once.
        set
        {
            if (m_Rune == null || value == null)
            {
                m_Rune = value;
                return;
            }
            m_Rune = value;
            UpdateRightArea();
        }
        get
        {
            return m_Rune;
        }
    }

    /// <summary>
    /// Id of the highlighted totem, set by UpdateTotemSpShow and compared in TotemRefreshEquip when
    /// rows are recycled.
    /// </summary>
    private int selectTotemId = 0;
    /// <summary>
    /// Slot index of the selected rune, 0 to 5; OnOpen passes it to selectRuneShow to place the
    /// selection marker.
    /// </summary>
    private int selectRuneIndex;
    /// <summary>
    /// Handle of the latest delayed call. Both the button re-enable and the effect hide write it,
    /// so OnClose stops only whichever was scheduled last.
    /// </summary>
    private uint delayID;
    public override void SetData(params object[] datas)
    {
        // Two null arguments mean "open with defaults". It uses the first owned totem and rebuilds
        // its rune list in the order of the config's armory ids. Any id without an owned rune is
        // skipped, so list positions can drift from the icon slots; TotemData.GetSlotRune finds a
        // slot's rune by its id.
        if (datas[0] == null && datas[1] == null)
        {
            if (ALDAREX.GameDataMgr.totemData.m_TotemList == null)
            {
                EDebug.LogError("打开图腾符石进阶界面数据错误setdata数据为空");
                return;
            }
            Totem = ALDAREX.GameDataMgr.totemData.m_TotemList[0];
            Totem.runeList.Clear();
            JSCTotemCfg jSCTotemCfg = CfgMgr.Instance.GetTotemCfg(Totem.id);
            string[] runeId = jSCTotemCfg.armoryid.Split(',');
            for (int i = 0; i < runeId.Length; i++)
            {
                for (int j = 0; j < ALDAREX.GameDataMgr.totemData.m_runeList.Count; j++)
                {
                    if (ALDAREX.GameDataMgr.totemData.m_runeList[j].id == int.Parse(runeId[i]))
                    {
                        Totem.runeList.Add(ALDAREX.GameDataMgr.totemData.m_runeList[j]);
                    }
                }
            }
            Rune = ALDAREX.GameDataMgr.totemData.GetSlotRune(Totem, 0);
            selectRuneIndex = 0;
            return;
        }
        else if (datas != null)
        {
            // Expects three arguments: the totem, the rune, and the slot index as an int; the
            // index is only stored here and shown when OnOpen calls selectRuneShow.
            if (datas.Length != 0)
            {
                Totem = (Totem_Item)datas[0];
                Rune = (Rune_Item)datas[1];
                int index = (int)datas[2];
                selectRuneIndex = index;
            }
        }
    }

    public override void OnDestroy()
    {
        this.data = null;
        totemDic.Clear();
        levelUpDic.Clear();
        iconList = null;
        itemToUp = null;
        levelUpItem = null;
        Totem = null;
        Rune = null;
    }

    public override void OnClose()
    {
        // Stops the pending delayed call and hides the effect, so that a timer firing after close
        // does not touch the hidden view.
        BehaviourUtil.StopCoroutine(delayID);
        view.effect_levelUp_go.SetActive(false);
        ZEventCenter.RemoveEventListener("EV_RUNEGROWUP", UpdateCurGrowUp);
    }

    public override void OnOpen()
    {
        // Stacks the totem list, the next-level scroll view and the effect panel one, two and
        // three depths above the main panel, so they draw over it in that order.
        view.itemTable_pn.depth = view.depth + 1;
        view.NextPro_go.GetComponent<UIScrollView>().panel.depth = view.depth + 2;
        view.effect_levelUp_go.GetComponent<UIPanel>().depth = view.depth + 3;
        UpdateShow();
        selectRuneShow(selectRuneIndex);
        // Without a scroll view the method returns before adding the EV_RUNEGROWUP listener, so in
        // that case level changes do not refresh this panel.
        if (view.itemTable_pn.GetComponent<UIScrollView>() == null)
        {
            return;
        }
        view.itemTable_grd.ResetAllItem(false);
        view.itemTable_pn.GetComponent<UIScrollView>().ResetPosition();
        ZEventCenter.AddEventListener("EV_RUNEGROWUP", UpdateCurGrowUp);
    }

    public override void OnInit()
    {
        data = ALDAREX.GameDataMgr.totemData;
        // Clears the row wrappers from any earlier init before fresh rows are created and added to
        // totemDic.
        UI.ItemBase.ClearItemBase<TotemItem>(totemDic);
        AssetGOList assetItemList = view.mTransform.GetComponent<AssetGOList>();
        GameObject item = assetItemList.goList[0];
        for (int i = 0; i < TotemItemNum; i++)
        {
            // Each copy gets the list's scroll view on its drag component, so dragging a row
            // scrolls the list.
            item.GetComponent<UIDragScrollView>().scrollView = view.itemTable_pn.GetComponent<UIScrollView>();
            GameObject go = NGUITools.AddChild(view.itemTable_grd.gameObject, item.gameObject);
            TotemItem totemItem = new TotemItem();
            totemItem.OnAwake(go);
            totemDic.Add(go, totemItem);
        }
        view.itemTable_grd.onInitializeItem = TotemRefreshEquip;
        // The grid counts realIndex from 0 down to minIndex, so the range is 0 to -(count-1). For
        // example, 5 totems give minIndex -4, and TotemRefreshEquip turns realIndex -3 into list
        // index 3.
        view.itemTable_grd.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.totemData.m_TotemList.Count) - 1);
        view.itemTable_grd.LieShu = 1;
        view.itemTable_grd.maxIndex = 0;
        view.itemTable_grd.enabled = true;
        view.itemTable_grd.cullContent = false;
        iconList = new InstanceIconItem[6];
        for (int i = 0; i < iconList.Length; i++)
        {
            // Slot i wraps the i-th child of runeTable_grd, so the children's order sets which
            // rune index each icon shows.
            iconList[i] = new InstanceIconItem(view.runeTable_grd.transform.GetChild(i), IconType.Icon_goods);
        }

        levelUpItem = new InstanceIconItem[3];
        for (int i = 0; i < levelUpItem.Length; i++)
        {
            levelUpItem[i] = new InstanceIconItem(view.levelUpItem_grd.transform.GetChild(i), IconType.Icon_goods);
        }

        // The large icon of the rune being upgraded, refreshed in UpdateRightArea.
        itemToUp = new InstanceIconItem(view.rune_go, IconType.Icon_goods);

        UIEventListener.Get(view.levelUpbtn_go.gameObject).onClick = OnLevelUpClick;

        for (int i = 0; i < view.levelUpItemAddList.Length; i++)
        {
            // Every add button shares propGetAway, which tells costs apart by the name of the
            // button's parent.
            UIEventListener.Get(view.levelUpItemAddList[i].gameObject).onClick = propGetAway;
        }

        for (int i = 0; i < view.runeObjList.Length; i++)
        {
            // All rune buttons share SelectRuneItem, which maps each button's GameObject name to a
            // slot index.
            UIEventListener.Get(view.runeObjList[i].gameObject).onClick = SelectRuneItem;
        }
    }

    /// <summary>
    /// Grid callback run whenever a pooled row is bound to a list position; it fills the row with
    /// the totem at that position.
    /// </summary>
    private void TotemRefreshEquip(GameObject go, int wrapIndex, int realIndex)
    {
        List<Totem_Item> listTotem = ALDAREX.GameDataMgr.totemData.m_TotemList;
        TotemItem slot = totemDic[go];
        // realIndex arrives as zero or negative because of the grid's minIndex/maxIndex setup, so
        // its absolute value is the list index.
        realIndex = System.Math.Abs(realIndex);
        // Rows past the end of the list are hidden instead of filled, since the pool of 8 can be
        // larger than the totem count.
        if (realIndex >= listTotem.Count)
        {
            go.SetActive(false);
            return;
        }
        else
        {
            if (!go.activeSelf)
            {
                go.SetActive(true);
            }
        }
        slot.Init(1, listTotem[realIndex], null, 0);
        if (Totem != null)
        {
            if (listTotem[realIndex] != null)
            {
                // Highlights the row only if it holds the currently shown totem; selectTotemId is
                // kept current by UpdateTotemSpShow.
                if (selectTotemId == listTotem[realIndex].id)
                {
                    slot.UpdateSelectGo(true);
                }
            }
        }
    }

    /// <summary>
    /// Handles EV_RUNEGROWUP. args[0] is the rune id and args[1] the new level, and both are parsed
    /// from their string form. It writes the level both into the totem's runeList and into the
    /// selected Rune, then redraws the rows and the panel.
    /// </summary>
    private void UpdateCurGrowUp(ZEvent ev)
    {
        object[] param = ev.args;
        for (int i = 0; i < Totem.runeList.Count; i++)
        {
            if (Totem.runeList[i].id == int.Parse(param[0].ToString()))
            {
                Totem.runeList[i].level = int.Parse(param[1].ToString());
            }
        }
        if (Rune.id == int.Parse(param[0].ToString()))
        {
            Rune.level = int.Parse(param[1].ToString());
        }

        view.effect_levelUp_go.SetActive(true);
        // The level-up effect plays for 2 seconds; the handle goes into delayID so OnClose can
        // cancel it.
        delayID = BehaviourUtil.DelayCall(2f, () =>
        {
            view.effect_levelUp_go.SetActive(false);
        });

        foreach (KeyValuePair<GameObject, TotemItem> kv in totemDic)
        {
            kv.Value.UpdateShow();
        }
        // Re-enables the button right away rather than waiting for the 1-second delay set in
        // OnLevelUpClick.
        SetButtonState(view.levelUpbtn_go.gameObject, true);
        UpdateShow();

    }

    /// <summary>
    /// Refreshes the totem header first, because it sets selectTotemId; the rune slots and the
    /// right-hand detail follow, and both read the current Totem and Rune.
    /// </summary>
    void UpdateShow()
    {
        UpdateTotemSpShow();
        UpdateRuneItem();
        UpdateRightArea();
    }

    /// <summary>
    /// Runs on a totem change, selects slot 0 of the new totem and moves the marker there.
    /// </summary>
    void UpdateCurRune()
    {
        Rune = ALDAREX.GameDataMgr.totemData.GetSlotRune(Totem, 0);
        selectRuneShow(0);
    }

    void UpdateTotemSpShow()
    {
        // Recorded before the loop below, which marks exactly the rows whose totem id matches and
        // clears the rest.
        selectTotemId = Totem.id;

        JSCTotemCfg cfg = CfgMgr.Instance.GetTotemCfg(Totem.id);
        // A level above zero is appended to the name; for example, level 3 shows the name followed
        // by "+3". The colour comes from the totem's quality.
        if (Totem.level == 0)
        {
            view.TotemName_txt.text = JSUtil.GetColorTxt(cfg.totemname,
                data.GetColorQuality(Totem.id));
        }
        else
        {
            view.TotemName_txt.text = JSUtil.GetColorTxt(cfg.totemname + "+" + Totem.level,
                   data.GetColorQuality(Totem.id));
        }
        
        view.TotemSp_sp.spriteName = cfg.bg_pic;
        foreach (KeyValuePair<GameObject, TotemItem> kv in totemDic)
        {
            if (kv.Value.totem_item != null)
            {
                if (kv.Value.totem_item.id != selectTotemId)
                {
                    kv.Value.UpdateSelectGo(false);
                }
                else
                {
                    kv.Value.UpdateSelectGo(true);
                }
            }
        }
    }

    private void ZhiDingPosShow()
    {
        int curSetupTotemNum = -1;
        for (int i = 0; i < data.m_TotemList.Count; i++)
        {
            if (data.m_TotemList[i].id == Totem.id)
            {
                break;
            }
            curSetupTotemNum = i;
        }

        view.itemTable_grd.ResetAllItem(false);
        view.itemTable_grd.zhiDing(curSetupTotemNum - 1, data.m_TotemList.Count);
    }

    /// <summary>
    /// Fills the six rune slots from the totem config. Slot i takes the armory id at position i of
    /// armoryid and its level from GetSlotRune, and the red-dot marker is on when JudgeRuneLevelUp
    /// says that rune can level up.
    /// </summary>
    void UpdateRuneItem()
    {
        JSCTotemCfg totemCfg = CfgMgr.Instance.GetTotemCfg(Totem.id);
        string[] runeId = totemCfg.armoryid.Split(',');
        for (int i = 0; i < iconList.Length; i++)
        {
            // Slots from totemsuitnum up are hidden. Slots below it show the rune of the armory
            // id at the same position.
            if (i >= totemCfg.totemsuitnum)
            {
                iconList[i].mTransform.gameObject.SetActive(false);
            }
            else
            {
                iconList[i].mTransform.gameObject.SetActive(true);
                // The callback gets the slot index as ii, so the lambda does not capture the loop
                // variable i; each shown slot needs an armory id at that position.
                iconList[i].SetIconType(i, (ii) =>
                    {
                        JSCTotemArmoryCfg cfg = CfgMgr.Instance.GetTotemArmoryCfg(int.Parse(runeId[ii]));
                        iconList[ii].GoodsIcon.Initialize((uint)cfg.relate_itemid);
                        // The icon object is renamed to the armory id, so it can be identified by
                        // name later.
                        iconList[ii].GoodsIcon.mTransform.name = runeId[ii].ToString();
                        Rune_Item rune = ALDAREX.GameDataMgr.totemData.GetSlotRune(Totem, ii);
                        iconList[ii].GoodsIcon.SetGoodNum("+" + (uint)rune.level);
                        iconList[ii].GoodsIcon.SetTipsFace(false);
                        view.runeNotifyList[ii].SetActive(ALDAREX.GameDataMgr.totemData.JudgeRuneLevelUp(rune));
                    });
            }
        }
        view.runeTable_grd.repositionNow = true;
    }

    /// <summary>
    /// Shows the selected rune's next level and its cost. Config rows are keyed by rune id * 1000 +
    /// level; for rune 12 at level 4, the current view reads row 12005 and the preview below reads
    /// 12006.
    /// </summary>
    void UpdateRightArea()
    {
        JSCTotemArmoryUpgradeCfg upGradeCfg = CfgMgr.Instance.GetTotemArmoryUpgradeCfg(Rune.id * 1000 + Rune.level + 1);
        JSCTotemArmoryCfg armoryCfg = CfgMgr.Instance.GetTotemArmoryCfg(Rune.id);
        // If either row is missing, nothing is redrawn and the panel keeps whatever it showed
        // before.
        if (upGradeCfg == null || armoryCfg == null)
        {
            return;
        }

        // A rune above level 0 shows "+level"; at level 0 a UI string is appended instead.
        view.RuneName_txt.text = armoryCfg.armoryname + (Rune.level > 0 ?
            ("+" + Rune.level) : JSUtil.FormatUIString(300069));

        itemToUp.Clear();
        itemToUp.SetIconType(() =>
            {
                itemToUp.GoodsIcon.Initialize((uint)armoryCfg.relate_itemid);
                itemToUp.GoodsIcon.SetTipsFace(false);
            });

        //属性
        string propertyText = "";
        // Types 1 to 4 are shown as flat values. Types 5 to 12 store hundredths of a percent, so a
        // value of 250 shows as "2.5%".
        if (upGradeCfg.property1_type > 0 && upGradeCfg.property1_type < 5)
        {
            propertyText = propertyText + JSUtil.FormatUIString(JSUtil.GetAttributeName(GetAttibute1Name(upGradeCfg.property1_type)) + ":"
                + upGradeCfg.property1_value + "\n");
        }
        else if (upGradeCfg.property1_type > 4 && upGradeCfg.property1_type < 13)
        {
            propertyText = propertyText + JSUtil.FormatUIString(JSUtil.GetAttributeName(GetAttibute1Name(upGradeCfg.property1_type)) + ":"
                + (upGradeCfg.property1_value / 100d) + "%" + "\n");
        }

        // Property 2 is flat for types 1 to 8 and a percent for types 9 to 12; no newline follows,
        // as it is the last line of this text.
        if (upGradeCfg.property2_type > 0 && upGradeCfg.property2_type < 9)
        {
            propertyText = propertyText + JSUtil.FormatUIString(JSUtil.GetAttributeName(GetAttibute2Name(upGradeCfg.property2_type))
                + ":" + upGradeCfg.property2_value);
        }
        else if (upGradeCfg.property2_type > 8 && upGradeCfg.property2_type < 13)
        {
            propertyText = propertyText + JSUtil.FormatUIString(JSUtil.GetAttributeName(GetAttibute2Name(upGradeCfg.property2_type))
                + ":" + (upGradeCfg.property2_value / 100d) + "%");
        }

        view.propExplain_txt.text = propertyText;

        //加成

        if (upGradeCfg.property3_type > 0 && upGradeCfg.property3_type < 6)
        {
            view.addPro_txt.text = JSUtil.FormatUIString(300050, JSUtil.GetTypeHeroStr(upGradeCfg.property3_target),
               JSUtil.GetAttributeName(GetAttibute3Name(upGradeCfg.property3_type)), upGradeCfg.property3_value);
        }
        else if (upGradeCfg.property3_type > 5 && upGradeCfg.property3_type < 13)
        {
            view.addPro_txt.text = JSUtil.FormatUIString(300050, JSUtil.GetTypeHeroStr(upGradeCfg.property3_target),
               JSUtil.GetAttributeName(GetAttibute3Name(upGradeCfg.property3_type)), (upGradeCfg.property3_value / 100d) + "%");
        }
        else
        {
            view.addPro_txt.text = "";
        }


        JSCTotemArmoryCfg armoryConfig = CfgMgr.Instance.GetTotemArmoryCfg(upGradeCfg.armoryid);
        // A preview of the level after next is built only while the config's armorylevel is below
        // the rune's max_level, from the row at level + 2.
        if (armoryConfig.max_level > upGradeCfg.armorylevel)
        {
            JSCTotemArmoryUpgradeCfg nextLevelGradeCfg = CfgMgr.Instance.GetTotemArmoryUpgradeCfg(Rune.id * 1000 + Rune.level + 2);
            string nextPropertyText = "";
            if (nextLevelGradeCfg.property1_type > 0 && nextLevelGradeCfg.property1_type < 5)
            {
                nextPropertyText = nextPropertyText + JSUtil.FormatUIString(JSUtil.GetAttributeName(GetAttibute1Name(nextLevelGradeCfg.property1_type))
                        + ":" + nextLevelGradeCfg.property1_value + "\n");
            }
            else if (nextLevelGradeCfg.property1_type > 4 && nextLevelGradeCfg.property1_type < 13)
            {
                nextPropertyText = nextPropertyText + JSUtil.FormatUIString(JSUtil.GetAttributeName(GetAttibute1Name(nextLevelGradeCfg.property1_type))
                        + ":" + (nextLevelGradeCfg.property1_value / 100d) + "%" + "\n");
            }

            if (nextLevelGradeCfg.property2_type > 0 && nextLevelGradeCfg.property2_type < 9)
            {
                nextPropertyText = nextPropertyText + JSUtil.FormatUIString(JSUtil.GetAttributeName(GetAttibute2Name(nextLevelGradeCfg.property2_type))
                    + ":" + nextLevelGradeCfg.property2_value + "\n");
            }
            else if (nextLevelGradeCfg.property2_type > 8 && nextLevelGradeCfg.property2_type < 13)
            {
                nextPropertyText = nextPropertyText + JSUtil.FormatUIString(JSUtil.GetAttributeName(GetAttibute2Name(nextLevelGradeCfg.property2_type))
                    + ":" + (nextLevelGradeCfg.property2_value / 100d) + "%" + "\n");
            }

            if (nextLevelGradeCfg.property3_type > 0 && nextLevelGradeCfg.property3_type < 6)
            {
                nextPropertyText = nextPropertyText + JSUtil.FormatUIString(300050, JSUtil.GetTypeHeroStr(nextLevelGradeCfg.property3_target),
                   JSUtil.GetAttributeName(GetAttibute3Name(nextLevelGradeCfg.property3_type)), nextLevelGradeCfg.property3_value);
            }
            else if (nextLevelGradeCfg.property3_type > 5 && nextLevelGradeCfg.property3_type < 13)
            {
                nextPropertyText = nextPropertyText + JSUtil.FormatUIString(300050, JSUtil.GetTypeHeroStr(nextLevelGradeCfg.property3_target),
                        JSUtil.GetAttributeName(GetAttibute3Name(nextLevelGradeCfg.property3_type)), (nextLevelGradeCfg.property3_value / 100d) + "%");
            }
            view.NextPro_txt.text = nextPropertyText;
            view.fullLv_txt.gameObject.SetActive(false);
            view.Next_go.SetActive(true);
        }
        else if (armoryConfig.max_level == upGradeCfg.armorylevel)
        {
            view.Next_go.SetActive(false);
            view.fullLv_txt.gameObject.SetActive(true);
            return;
        }
        else if (armoryConfig.max_level < upGradeCfg.armorylevel)
        {
            EDebug.LogError(EString.EFormat("图腾符石等级超上限当前等级:{0} 最大等级:{1}", upGradeCfg.armorylevel, armoryConfig.max_level));
        }

        // Rebuilt on every refresh so it holds only the shortfalls of the rune shown now.
        levelUpDic = new Dictionary<uint, uint>();
        bool canLevelBtn = true;
        for (int i = 0; i < view.levelUpItemAddList.Length; i++)
        {
            view.levelUpItemAddList[i].SetActive(true);
            levelUpItem[i].mTransform.gameObject.SetActive(true);
        }

        List<ItemValue> itemId = new List<ItemValue>();
        ItemValue cost1 = new ItemValue(upGradeCfg.itemID1, upGradeCfg.itemNum1);
        ItemValue cost2 = new ItemValue(upGradeCfg.itemID2, upGradeCfg.itemNum2);
        ItemValue cost3 = new ItemValue(upGradeCfg.itemID3, upGradeCfg.itemNum3);
        itemId.Add(cost1);
        itemId.Add(cost2);
        itemId.Add(cost3);

        // Reached here only when max_level is below armorylevel, since the equal case returned
        // above. Costs are shown with no counts or add buttons, and the button stays disabled.
        if (armoryConfig.max_level <= upGradeCfg.armorylevel)
        {
            view.levelUpMoney_txt.text = "";
            for (int i = 0; i < levelUpItem.Length; i++)
            {
                levelUpItem[i].SetIconType(i, (ii) =>
                    {
                        if (itemId[ii].id > 0 && itemId[ii].id != ItemData.COPPERID)
                        {
                            levelUpItem[ii].mTransform.gameObject.SetActive(true);
                            levelUpItem[ii].GoodsIcon.Initialize((uint)itemId[ii].id);
                            levelUpItem[ii].GoodsIcon.SetColorButQuality(false);
                            levelUpItem[ii].mTransform.name = itemId[ii].id.ToString();
                            levelUpItem[ii].GoodsIcon.SetTipsFace(false);
                            view.levelUpItemLabList[ii].text = "";
                            view.levelUpItemAddList[ii].SetActive(false);
                        }
                        else if (itemId[ii].id != ItemData.COPPERID)
                        {
                            levelUpItem[ii].mTransform.gameObject.SetActive(false);
                        }
                    });
            }
            canLevelBtn = false;
        }
        else
        {
            // Each cost has one of three layouts. An item id above zero that is not copper gets an
            // icon with a "have/need" count. Copper shows only as text. Any other id hides its
            // slot.
            for (int i = 0; i < levelUpItem.Length; i++)
            {
                levelUpItem[i].SetIconType(i, (ii) =>
                    {
                        if (itemId[ii].id > 0 && itemId[ii].id != ItemData.COPPERID)
                        {
                            levelUpItem[ii].mTransform.gameObject.SetActive(true);
                            levelUpItem[ii].GoodsIcon.Initialize((uint)itemId[ii].id);
                            string countText = "";
                            // A count below the requirement turns red, for example "3/5", and a
                            // count that meets it stays plain, for example "5/5".
                            if (ALDAREX.GameDataMgr.propData.GetPropUnitCount((uint)itemId[ii].id)
                                        >= (uint)itemId[ii].num)
                            {
                                countText = string.Format("{0}/{1}", ALDAREX.GameDataMgr.propData.GetPropUnitCount((uint)itemId[ii].id), (uint)itemId[ii].num);
                            }
                            else
                            {
                                countText = JSUtil.GetRedTxt(string.Format("{0}/{1}", ALDAREX.GameDataMgr.propData.GetPropUnitCount((uint)itemId[ii].id),
                                    (uint)itemId[ii].num));
                            }

                            levelUpItem[ii].GoodsIcon.SetGoodNum("");
                            view.levelUpItemLabList[ii].text = countText;

                            levelUpItem[ii].mTransform.name = itemId[ii].id.ToString();
                            levelUpItem[ii].GoodsIcon.SetTipsFace(true);
                            levelUpItem[ii].GoodsIcon.SetColorButQuality(IsEnoughGrowUpItem(itemId[ii].id, itemId[ii].num));
                            // A short cost disables the button, shows the add button, and records
                            // id → required count for propGetAway.
                            if (!IsEnoughGrowUpItem(itemId[ii].id, itemId[ii].num))
                            {
                                if (canLevelBtn)
                                {
                                    canLevelBtn = false;
                                }
                                view.levelUpItemAddList[ii].SetActive(true);
                                levelUpDic.Add((uint)itemId[ii].id, (uint)itemId[ii].num);
                            }
                            else
                            {
                                view.levelUpItemAddList[ii].SetActive(false);
                            }
                        }
                        else
                        {
                            if (itemId[ii].id == ItemData.COPPERID)
                            {
                                // The copper cost goes into levelUpMoney_txt, red when it is more
                                // than the player's copper and green otherwise. Its icon slot is
                                // hidden.
                                if (itemId[ii].num
                                        > ALDAREX.GameDataMgr.playerData.Copper)
                                {
                                    if (canLevelBtn)
                                    {
                                        canLevelBtn = false;
                                    }
                                    view.levelUpMoney_txt.text = JSUtil.GetRedTxt(itemId[ii].num.ToString());
                                }
                                else
                                {
                                    view.levelUpMoney_txt.text = JSUtil.GetGreenTxt(itemId[ii].num.ToString());
                                }
                            }

                            levelUpItem[ii].mTransform.gameObject.SetActive(false);
                        }
                    });
            }
        }
        // canLevelBtn is true only if no callback above found a cost short.
        SetButtonState(view.levelUpbtn_go.gameObject, canLevelBtn);
        view.levelUpItem_grd.repositionNow = true;
        view.runeTable_grd.repositionNow = true;
    }
    /// <summary>
    /// Maps a property 1 type code to the attribute key passed to JSUtil.GetAttributeName; codes
    /// not listed give an empty key.
    /// </summary>
    private string GetAttibute1Name(int type)
    {
        switch (type)
        {
            case 1:
                return "attack";
            case 2:
                return "phy_def";
            case 3:
                return "mag_def";
            case 4:
                return "hp";
            default:
                return "";
        }
    }

    /// <summary>
    /// Property 2 mapping: codes 1 to 8 are flat attributes and 9 to 12 their percent forms,
    /// matching the split used in UpdateRightArea.
    /// </summary>
    private string GetAttibute2Name(int type)
    {
        switch (type)
        {
            case 1:
                return "attack";
            case 2:
                return "phy_def";
            case 3:
                return "mag_def";
            case 4:
                return "hp";
            case 5:
                return "crit";
            case 6:
                return "anticrit";
            case 7:
                return "block";
            case 8:
                return "destory";
            case 9:
                return "attack_per";
            case 10:
                return "phy_def_per";
            case 11:
                return "mag_def_per";
            case 12:
                return "hp_per";
            default:
                return "";
        }
    }

    /// <summary>
    /// Property 3 mapping: codes 5 to 8 name damage-related attributes that differ from the
    /// property 2 table, while 9 to 12 are the same percent keys.
    /// </summary>
    private string GetAttibute3Name(int type)
    {
        switch (type)
        {
            case 1:
                return "attack";
            case 2:
                return "phy_def";
            case 3:
                return "mag_def";
            case 4:
                return "hp";
            case 5:
                return "real_damage";
            case 6:
                return "damage_reduce";
            case 7:
                return "damage_bonus";
            case 8:
                return "critical_damage";
            case 9:
                return "attack_per";
            case 10:
                return "phy_def_per";
            case 11:
                return "mag_def_per";
            case 12:
                return "hp_per";
            default:
                return "";
        }
    }

    /// <summary>
    /// True when the player owns at least num units of the item, as counted by GetPropUnitCount.
    /// </summary>
    bool IsEnoughGrowUpItem(int id, int num)
    {
        if (ALDAREX.GameDataMgr.propData.GetPropUnitCount((uint)id)
                >= num)
        {
            return true;
        }
        return false;
    }

    public void SelectRuneItem(GameObject go)
    {
        int index = 0;

        // Button names runeItem1_go to runeItem6_go map to slots 0 to 5, and any other name falls
        // back to slot 0.
        switch (go.name)
        {
            case("runeItem1_go") :
                index = 0;
                break;
            case("runeItem2_go"):
                index = 1;
                break;
            case("runeItem3_go"):
                index = 2;
                break;
            case("runeItem4_go"):
                index = 3;
                break;
            case("runeItem5_go"):
                index = 4;
                break;
            case("runeItem6_go"):
                index = 5;
                break;
            default:
                index = 0;
                break;
        }
        Rune = ALDAREX.GameDataMgr.totemData.GetSlotRune(Totem, index);
        selectRuneShow(index);
    }


    /// <summary>
    /// Clears every selection marker and quality effect, then turns on the marker for index and the
    /// effect for the totem's quality. Quality is 1-based, so quality 1 uses effectObjList[0].
    /// index must be inside runeSelectList.
    /// </summary>
    private void selectRuneShow(int index)
    {
        JSCTotemCfg totemCfg = CfgMgr.Instance.GetTotemCfg(Totem.id);
        if ( totemCfg == null )
            return;
        for (int i = 0; i < view.runeSelectList.Length; i++)
        {
            view.runeSelectList[i].SetActive(false);
        }

        for (int i = 0; i < view.effectObjList.Length; i++)
        {
            view.effectObjList[i].SetActive(false);
        }
        view.effectObjList[totemCfg.totemquality - 1].SetActive(true);

        
        view.runeSelectList[index].SetActive(true);
        selectRuneIndex = index;
    }

    void propGetAway(GameObject go)
    {
        uint id = 0;
        // The parent's name must parse as an item id; UpdateRightArea names each cost slot's
        // transform after its item id. Only short costs are in levelUpDic, and the getway face is
        // set up with that item and its required count.
        if (uint.TryParse(go.transform.parent.name, out id))
        {
            int addNum = (int)levelUpDic[id];
            ALDAREX.GameDataMgr.getwayData.AssinGotoData(EPropGetwayType.PGT_Prop, id, levelUpDic[id]);
            ALDAREX.FaceCenter.OpenPropGetwayFace();
        }
    }

    /// <summary>
    /// Reads the same upgrade row as UpdateRightArea and checks the costs again against current
    /// counts, because they may have changed since the panel was drawn. The first shortfall shows a
    /// float message and stops before any request is sent.
    /// </summary>
    void OnLevelUpClick(GameObject go)
    {

        JSCTotemArmoryUpgradeCfg upGradeCfg = CfgMgr.Instance.GetTotemArmoryUpgradeCfg(Rune.id * 1000 + Rune.level + 1);
        JSCTotemArmoryCfg armoryConfig = CfgMgr.Instance.GetTotemArmoryCfg(upGradeCfg.armoryid);

        List<ItemValue> itemId = new List<ItemValue>();
        ItemValue cost1 = new ItemValue(upGradeCfg.itemID1, upGradeCfg.itemNum1);
        ItemValue cost2 = new ItemValue(upGradeCfg.itemID2, upGradeCfg.itemNum2);
        ItemValue cost3 = new ItemValue(upGradeCfg.itemID3, upGradeCfg.itemNum3);
        itemId.Add(cost1);
        itemId.Add(cost2);
        itemId.Add(cost3);

        // At or past max level no costs are checked, and a message is shown instead.
        if (armoryConfig.max_level > upGradeCfg.armorylevel)
        {
            // The loop runs over the three cost slots, so it covers exactly the three costs added
            // above.
            for (int i = 0; i < this.levelUpItem.Length; i++)
            {
                if (itemId[i].id > 0 && itemId[i].id != ItemData.COPPERID)
                {
                    if (ALDAREX.GameDataMgr.propData.GetPropUnitCount((uint)itemId[i].id)
                        < (uint)itemId[i].num)
                    {
                        ZMG.FloatTextMgr.FloatText((FLOAT_TEXT_ID)1, 0, JSUtil.FormatUIString(300083));
                        return;
                    }
                }
                else
                {
                    if (itemId[i].id == ItemData.COPPERID)
                    {
                        if (itemId[i].num
                            > ALDAREX.GameDataMgr.playerData.Copper)
                        {
                            ZMG.FloatTextMgr.FloatText((FLOAT_TEXT_ID)1, 0, JSUtil.FormatUIString(300084));
                            return;
                        }
                    }
                }
            }
        }
        else
        {
            ZMG.FloatTextMgr.FloatText((FLOAT_TEXT_ID)1, 0, JSUtil.FormatUIString(300088));
            return;
        }

        // The button stays disabled for 1 second after a request, which blocks repeated clicks;
        // the handle goes into delayID.
        SetButtonState(view.levelUpbtn_go.gameObject, false);
        delayID = BehaviourUtil.DelayCall(1f, () =>
            {
                SetButtonState(view.levelUpbtn_go.gameObject, true);
            });

        // The effect is hidden first so UpdateCurGrowUp can show it again from the start.
        view.effect_levelUp_go.SetActive(false);

        // Only the request is sent here; new levels are applied in UpdateCurGrowUp when
        // EV_RUNEGROWUP arrives.
        MsgTotem.Instance.ReqRuneGrowUp((uint)Rune.id);
    }

    /// <summary>
    /// Disabled draws the sprite with red set to 0, giving (0,1,1), and turns off the collider so
    /// clicks stop; enabled restores white (1,1,1) and the collider.
    /// </summary>
    private void SetButtonState(GameObject go, bool isState)
    {
        go.GetComponent<UISprite>().color = new Color( isState?1:0, 1, 1);
        go.GetComponent<BoxCollider>().enabled = isState;
    }

   
}

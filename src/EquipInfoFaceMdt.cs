/*
 * Shows one item with its strengthen, refine, awaken, suit, gem and up-star values, plus buttons
 * to swap, unload and strengthen it, and to step through a list of equips. SetData unpacks the
 * open arguments into fields and into shared equip data, namely the selected equip id and
 * NextType. OnOpen renders through UpdatePanel and subscribes UpdatePanel to five events; OnClose
 * unsubscribes them, resets the flags and runs the stored close callback once. UpdatePanel reads
 * either the owned equip by the selected id or a fresh EquipUnit holding only propID. It fills the
 * PT_EQUIP page or the other page, then sets button visibility and red dots from the flags.
 */
using System.Collections.Generic;
using UI;
using UnityEngine;
using CEvent;
using ZMG;

public class EquipInfoFaceMdt : MediatorBase<EquipInfoFaceView>
{
    /// <summary>
    /// Red-dot items built in OnInit on the exchange and strengthen markers, and cleared in
    /// OnDestroy.
    /// </summary>
    NotifyItem exchange_red_ny;
    NotifyItem streng_red_ny;

    /// <summary>
    /// Tweens on the effect label, fetched once in OnInit and replayed by UpdatePanel when
    /// isHaveEff is set.
    /// </summary>
    TweenAlpha New01Ta;
    TweenScale[] New01Ts;

    #region c#变量

    EquipUnit equip;
    /// <summary>
    /// Four suit slot ids copied from equip.SuitArr; the icon callbacks read indexes 0 to 3 for
    /// weapon, head, chest and foot.
    /// </summary>
    int[] SuitId;
    /// <summary>
    /// Id used to build a preview EquipUnit when the item is not owned.
    /// </summary>
    uint propID;
    bool isHavePutBtn;
    bool isHaveEff;
    bool isHaveStreng;
    bool isNext;
    /// <summary>
    /// Callback run once by OnClose.
    /// </summary>
    System.Action closeCall;
    int index;
    #endregion

    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.EquipInfoFace);
        }
    }

    /// <summary>
    /// Argument layout: [0] is the owned flag; [1] is the equip id string when owned, otherwise the
    /// uint prop id; [2] is the close callback; [3], [4] and [5] enable the put buttons, the effect
    /// and the strengthen button; [6] is a NextEquipType. A null or empty array leaves every field
    /// as it was. The casts are direct, so a value of the wrong type at an index throws
    /// InvalidCastException.
    /// </summary>
    public override void SetData(params object[] data)
    {
        if (data == null || data.Length == 0)
        {
            return;
        }
        ishave = (bool)data[0];
        if (ishave){ ALDAREX.GameDataMgr.equipData.CurSeleteEquipId = (string)data[1]; }
        else {propID = (uint)data[1];}
        if(data.Length > 2 && data[2] != null) { closeCall = (System.Action)data[2]; }
        // Each flag is ANDed with ishave, so a preview never shows these buttons or the effect. A
        // missing or null entry leaves the flag unchanged, which relies on OnClose having cleared
        // it.
        if(data.Length > 3 && data[3] != null) { isHavePutBtn = (bool)data[3] && ishave; }
        if(data.Length > 4 && data[4] != null) { isHaveEff = (bool)data[4] && ishave; }
        if (data.Length > 5 && data[5] != null) { isHaveStreng = (bool)data[5] && ishave; }

        // NextType in shared data is written on both paths, so a missing entry resets it to None.
        // isNext is only recomputed when the entry exists, and otherwise stays as OnClose left it.
        if (data.Length > 6 && data[6] != null) 
        {
            ALDAREX.GameDataMgr.equipData.NextType = (NextEquipType)data[6];
            isNext = (ALDAREX.GameDataMgr.equipData.NextType != NextEquipType.None && ishave);
        }
        else
        {
            ALDAREX.GameDataMgr.equipData.NextType = NextEquipType.None;
        }
    }

    public override int needPanelNum
    {
        get
        {
            return 4;
        }
    }

    public override void OnDestroy()
    {
        New01Ta = null;
        New01Ts = null;
        closeCall = null;
        // Both red-dot items are cleared before their references are dropped.
        if (exchange_red_ny != null) { exchange_red_ny.Clear(); exchange_red_ny = null;}
        if (streng_red_ny != null) { streng_red_ny.Clear(); streng_red_ny = null; }
    }
    public override void OnClose()
    {
        // Removes the same five listeners that OnOpen adds; any one left in place would keep
        // calling UpdatePanel after the face closes.
        ZEventCenter.RemoveEventListener("EQUIP_STRENGTHEN", UpdatePanel);
        ZEventCenter.RemoveEventListener("EQUIP_REFINE", UpdatePanel);
        ZEventCenter.RemoveEventListener("BAOWU_STRENGTHEN", UpdatePanel);
        ZEventCenter.RemoveEventListener("BAOWU_REFINE", UpdatePanel);
        ZEventCenter.RemoveEventListener("EQUIPNEXTCLOSE", UpdatePanel);
        equip = null;
        // ishave goes back to true, so a later open with no data shows an owned equip by default.
        // The button flags go off, so a later open that passes fewer of them shows none of them.
        ishave = true;
        isHaveEff = false;
        isHavePutBtn = false;
        isHaveStreng = false;
        isNext = false;
        // Nulling the callback after calling it stops a second close from running it again.
        if (closeCall != null) { closeCall(); closeCall = null; }
    }

    public override void OnOpen()
    {
        // The three sub panels sit above this face's own UIPanel depth, with the frame panel one
        // step above the two info panels. A root depth of 10 gives 11, 11 and 12.
        var panel = this.view.mTransform.GetComponent<UIPanel>();
        view.Label_HechengEffect01_go.SetActive(false);
        view.Panel_info_pn.depth = panel.depth + 1;
        view.Panel_baowuinfo_pn.depth = panel.depth + 1;
        view.Panel_bjkuang_pn.depth = panel.depth + 2;
        // Renders once before subscribing; after that, each subscribed event reruns the same full
        // refresh with its event argument unused.
        UpdatePanel(null);
        index = 0;
        ZEventCenter.AddEventListener("EQUIP_STRENGTHEN", UpdatePanel);
        ZEventCenter.AddEventListener("EQUIP_REFINE", UpdatePanel);

        ZEventCenter.AddEventListener("BAOWU_STRENGTHEN", UpdatePanel);
        ZEventCenter.AddEventListener("BAOWU_REFINE", UpdatePanel);
        ZEventCenter.AddEventListener("EQUIPNEXTCLOSE", UpdatePanel);
    }

    public override void OnInit()
    {
        New01Ta = view.Label_HechengEffect01_go.GetComponent<TweenAlpha>();
        New01Ts = view.Label_HechengEffect01_go.GetComponents<TweenScale>();

        exchange_red_ny = new NotifyItem(view.exchange_red_ny.transform);
        streng_red_ny = new NotifyItem(view.streng_red_ny.transform);
        UIEventListener.Get(view.Button_close_btn.gameObject).onClick = (GameObject go) =>
        {
            ALDAREX.FaceCenter.CloseEquipInfoFace();
        };

        UIEventListener.Get(view.Button_exchange_btn.gameObject).onClick = (GameObject go) =>
        {
            // Swapping is refused with a floating message when IsBattlePeakTrial is true for the
            // selected hero. Otherwise this face closes before the select face opens in equip
            // mode.
            if (ALDAREX.GameDataMgr.peakTrialData.IsBattlePeakTrial((int)ALDAREX.GameDataMgr.heroData.CurSeleteHeroId))
            {
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.FTT_COMMON_ICON_AND_TEXT, 0, JSUtil.FormatUIString(400174));
                return;
            }
            ALDAREX.UIMgr.Close(PanelID.EquipInfoFace);
            EquipSeleteFaceMdt.FaceType = EquipSeleteFaceMdt.OpenType.equip;
            ALDAREX.FaceCenter.OpenEquipSeleteFace();
        };

        UIEventListener.Get(view.Button_unload_btn.gameObject).onClick = (GameObject go) =>
        {
            if (ALDAREX.GameDataMgr.peakTrialData.IsBattlePeakTrial((int)ALDAREX.GameDataMgr.heroData.CurSeleteHeroId))
            {
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.FTT_COMMON_ICON_AND_TEXT, 0, JSUtil.FormatUIString(400174));
                return;
            }
            // Unload takes the hero and equip from the shared selected ids, not from the equip
            // field.
            HeroUnit curHero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(ALDAREX.GameDataMgr.heroData.CurSeleteHeroId);
            EquipUnit curEquip = ALDAREX.GameDataMgr.equipData.GetEquipUnit(ALDAREX.GameDataMgr.equipData.CurSeleteEquipId);

            // The hero's attributes, fate ids and suit list are cached before the take-off request
            // is sent, so the before-state is recorded ahead of any reply. PlayAddAttribute is
            // then registered to run on EV_HERO_INFO.
            curHero.CacheBeforHeroAtt();
            ALDAREX.GameDataMgr.heroData.beforWithEageList = ALDAREX.GameDataMgr.heroData.GetFateIds(curHero.id, 2);
            ALDAREX.GameDataMgr.equipData.beforeSuitList = ALDAREX.GameDataMgr.equipData.GetCurSuitInfoList(curHero.id);
            MsgEquip.Instance.ReqEquipTake(curHero.id, curEquip.equipId);
            ALDAREX.GameDataMgr.equipData.changeEquip = curEquip.equipId;
            ZEventCenter.AddEventListener("EV_HERO_INFO", ALDAREX.GameDataMgr.equipData.PlayAddAttribute);

            ALDAREX.FaceCenter.CloseEquipInfoFace();
        };

        UIEventListener.Get(view.Button_streng_btn.gameObject).onClick = (GameObject go) =>
        {
            EquipStrengthenFaceMdt.openType = EquipStrengthenFaceMdt.ShowType.ST_streng;
            ALDAREX.FaceCenter.OpenEquipStrengFace();
        };
        //新加切换下一件装备按键逻辑
        UIEventListener.Get(view.Button_Right_btn.gameObject, 225).onClick = (GameObject go) =>
        {
            // Moves the shared selection to the neighbouring id from GetNextIndex, then redraws;
            // UpdatePanel decides whether each arrow is still shown.
            ALDAREX.GameDataMgr.equipData.CurSeleteEquipId = ALDAREX.GameDataMgr.equipData.GetNextIndex(ALDAREX.GameDataMgr.equipData.CurSeleteEquipId, false);
            UpdatePanel(null);
        };
        UIEventListener.Get(view.Button_Left_btn.gameObject, 225).onClick = (GameObject go) =>
        {
            // Same as the right arrow, but steps back with GetLastIndex.
            ALDAREX.GameDataMgr.equipData.CurSeleteEquipId = ALDAREX.GameDataMgr.equipData.GetLastIndex(ALDAREX.GameDataMgr.equipData.CurSeleteEquipId, false);
            UpdatePanel(null);
        };
        
    }
    /// <summary>
    /// Chooses the data source in UpdatePanel: true reads the owned equip by the selected id, false
    /// builds a preview from propID. It starts true and is set by SetData.
    /// </summary>
    bool ishave = true;
    public void UpdatePanel(CEvent.ZEvent e)
    {
        //1元旦信息修改是否是自己拥有的物品
        if (ishave)
        {
            equip = ALDAREX.GameDataMgr.equipData.GetEquipUnit(ALDAREX.GameDataMgr.equipData.CurSeleteEquipId);
        }
        else { 
            // The preview unit has only id assigned. Lookups by equipId further down are avoided
            // when ishave is false: the suit text takes the non-owned path, the icon colour
            // short-circuits on !ishave, and the button flags were ANDed with ishave in SetData.
            equip = new EquipUnit();
            equip.id = propID;
        }
        JSUtil.SetNameStr(view.Label_name_txt, equip);
        view.zhuangbeisuipian_ps.gameObject.SetActive(false);
        // The red dot is reset first so a previous item's hint does not carry over.
        exchange_red_ny.SetShowState(false);
       
        view.Ins_icon_inicon.SetIconType(() => { view.Ins_icon_inicon.EquipIcon.Initialize(equip.id); });

        // Both scroll views are reset so a new item does not keep the previous scroll offset.
        view.Panel_info_sv.ResetPosition();
        view.Panel_baowuinfo_sv.ResetPosition();

        // PT_EQUIP items use the info page and every other type falls to the second page. The drag
        // area is pointed at whichever scroll view is shown.
        if (equip.Type == PROP_TYPE.PT_EQUIP)
        {
            view.dragScroll_dsv.scrollView = view.Panel_info_sv;
            view.Panel_info_pn.gameObject.SetActive(true);
            view.Panel_baowuinfo_pn.gameObject.SetActive(false);
            var suitCfg = CfgMgr.Instance.GetEquipSuitCfg(equip.SuitId);
            SuitId = equip.SuitArr;
            // The strengthen cap is twice the player level. At level 35 with strengthen 40, the
            // label reads 40/70.
            view.Label_strengLevel_txt.text = EString.EFormat("{0}/{1}", equip.strengthenLv, ALDAREX.GameDataMgr.playerData.Level * 2);
            view.Label_refine_txt.text = EString.EFormat("{0}", equip.config.quality);
            view.Label_jichu01_value_txt.text = EString.EFormat("{0}/{1}", equip.strengthenLv, ALDAREX.GameDataMgr.playerData.Level * 2);

            //jichu02
            string nameStr = "";
            string valueStr = "";
            // Lines are joined with newlines except after the last one; an empty list leaves both
            // labels empty.
            for (int i = 0; i < equip.attStrengList.Count; i++)
            {
                nameStr += EString.EFormat("{0}{1}", equip.attStrengList[i].key, (i == equip.attStrengList.Count - 1) ? "" : "\n");
                valueStr += EString.EFormat("{0}{1}", equip.attStrengList[i].value, (i == equip.attStrengList.Count - 1) ? "" : "\n");
            }
            view.Label_jichu02_key_txt.text = nameStr;
            view.Label_jichu02_value_txt.text = valueStr + "";

            //refine01
            view.Label_refine01_key_txt.text = EString.EFormat("{0}", JSUtil.FormatUIString(2016));
            view.Label_refine01_value_txt.text = EString.EFormat("{0}", equip.refineLv, ALDAREX.GameDataMgr.playerData.Level / 2);

            //refine02
            view.Label_refine02_key_txt.text = EString.EFormat("{0}", equip.attRefineList[0].key);
            view.Label_refine02_value_txt.text = EString.EFormat("+{0}", equip.attRefineList[0].value);
            view.Label_refine03_key_txt.text = EString.EFormat("{0}", equip.attRefineList[1].key);
            view.Label_refine03_value_txt.text = EString.EFormat("+{0}", equip.attRefineList[1].value);
            //套装
            
            if (ishave)
            {
                view.Label_taozhuang_txt.text = ALDAREX.GameDataMgr.equipData.getSuitAttStrAndActive(equip.equipId);
                view.Label_tz_tile_txt.text = ALDAREX.GameDataMgr.equipData.getSuitAttStrTile(equip.equipId);
            }
            else {
                view.Label_taozhuang_txt.text = EString.EFormat("[7C6C64FF]{0}[-]", ALDAREX.GameDataMgr.equipData.getSuitAttStr(equip));
                view.Label_tz_tile_txt.text = EString.EFormat("[7C6C64]{0}[-]", ALDAREX.GameDataMgr.equipData.getSuitAttStrTileAndNo());
            }

            // The awaken block shows only when both the level string and the text string are
            // non-empty. Its visibility sets where the up-star block sits: -680 when hidden, -1470
            // when shown.
            string[] Awaken = ALDAREX.GameDataMgr.equipData.GetAwakenAtt(equip);
            if (string.IsNullOrEmpty(Awaken[0]) || string.IsNullOrEmpty(Awaken[1]))
            {
                view.Obj_Awaken_go.SetActive(false);
                view.Obj_UpStars_go.transform.localPosition = new Vector3(0, -680, 0);
            }
            else
            {
                view.Obj_Awaken_go.SetActive(true);
                view.Label_AwakenLevel_txt.text = Awaken[0];
                view.Label_Awaken_txt.text = Awaken[1];
                view.Obj_UpStars_go.transform.localPosition = new Vector3(0, -1470, 0);
            }

            // Each suit icon is lit for a preview, or when isSuitByType reports that slot type for
            // this equip. The callbacks read SuitId[0] to SuitId[3], so SuitArr needs four
            // entries.
            view.InsIcons[0].SetIconType(() => { 
                view.InsIcons[0].EquipIcon.Initialize((uint)SuitId[0]);
                view.InsIcons[0].EquipIcon.SetIconColor(!ishave || ALDAREX.GameDataMgr.equipData.isSuitByType(equip.equipId, EQUIP_TYPE.ET_WEAPON));
            });
            view.InsIcons[1].SetIconType(() => {
                view.InsIcons[1].EquipIcon.Initialize((uint)SuitId[1]);
                view.InsIcons[1].EquipIcon.SetIconColor(!ishave || ALDAREX.GameDataMgr.equipData.isSuitByType(equip.equipId, EQUIP_TYPE.ET_HEAD));
            });
            view.InsIcons[2].SetIconType(() => {
                view.InsIcons[2].EquipIcon.Initialize((uint)SuitId[2]);
                view.InsIcons[2].EquipIcon.SetIconColor(!ishave || ALDAREX.GameDataMgr.equipData.isSuitByType(equip.equipId, EQUIP_TYPE.ET_CHEST));
            });
            view.InsIcons[3].SetIconType(() => {
                view.InsIcons[3].EquipIcon.Initialize((uint)SuitId[3]);
                view.InsIcons[3].EquipIcon.SetIconColor(!ishave || ALDAREX.GameDataMgr.equipData.isSuitByType(equip.equipId, EQUIP_TYPE.ET_FOOT));
            });

            //装备宝石第一个和第三个开放时间不同时：会导致宝石位置错位，使用逻辑替换。
            List<EquipAtt> equipAtts = equip.attGemstoneList;
            view.Label_Gemstone_key_txt.text = "";
            view.Label_Gemstone_value_txt.text = "";
            // Every gem line ends with a newline, unlike the strengthen lines above.
            for (int i = 0; i < equipAtts.Count; ++i)
            {
                view.Label_Gemstone_key_txt.text += equipAtts[i].key + "\n";
                view.Label_Gemstone_value_txt.text += equipAtts[i].value + "\n";
            }
            // The gem block goes 250 units below the up-star block when that block is shown, and
            // takes its place when it is hidden. This reads the up-star position set in the awaken
            // step, so that step must run first.
            if (equip.isHaveUpstars(false)) {
                view.Obj_UpStars_go.SetActive(true);
                view.Obj_Gemstone_go.transform.localPosition = view.Obj_UpStars_go.transform.localPosition - Vector3.up * 250;
                string strN = "";
                string strV = "";
                for (int i = 0; i < equip.attUpstarsList.Count; i++)
                {
                    strN += EString.EFormat("{0}\n", equip.attUpstarsList[i].key);
                    strV += EString.EFormat("{0}\n", equip.attUpstarsList[i].value);
                }
                view.Label_UpStars_key_txt.text = strN;
                view.Label_UpStars_value_txt.text = strV;

            }else {
                view.Obj_UpStars_go.SetActive(false);
                view.Obj_Gemstone_go.transform.localPosition = view.Obj_UpStars_go.transform.localPosition;
            }
        }
        else
        {
            // The second page needs its own scroll view for dragging, and the equip page is
            // hidden.
            view.dragScroll_dsv.scrollView = view.Panel_baowuinfo_sv;

            view.Panel_info_pn.gameObject.SetActive(false);
            view.Panel_baowuinfo_pn.gameObject.SetActive(true);

            view.Label_bwtz_tile_txt.text =equip.config.descrip;


            // This page's cap is the fixed EquipData.baowuStrengMaxLv rather than a value based on
            // player level. Both the strengthen list and the refine list need two entries.
            view.Label_strengLevel_txt.text =EString.EFormat("{0}/{1}", equip.strengthenLv, EquipData.baowuStrengMaxLv);
            view.Label_refine_txt.text = EString.EFormat("{0}",equip.config.quality);
            view.Label_bwjichu01_value_txt.text = EString.EFormat("{0}/{1}", equip.strengthenLv, EquipData.baowuStrengMaxLv);
            view.Label_bwjichu02_key_txt.text = EString.EFormat("{0}", equip.attStrengList[0].key);
            view.Label_bwjichu02_value_txt.text = EString.EFormat("+{0}", equip.attStrengList[0].value);
            view.Label_bwjichu03_key_txt.text = EString.EFormat("{0}", equip.attStrengList[1].key);
            view.Label_bwjichu03_value_txt.text = EString.EFormat("+{0}", equip.attStrengList[1].value);

            view.Label_bwrefine01_key_txt.text = EString.EFormat("{0}", JSUtil.FormatUIString(2016));
            view.Label_bwrefine01_value_txt.text = EString.EFormat("{0}", (equip.refineLv), 20);
            view.Label_bwrefine02_key_txt.text= EString.EFormat("{0}", equip.attRefineList[0].key);
            view.Label_bwrefine02_value_txt.text= EString.EFormat("+{0}",equip.attRefineList[0].value);
            view.Label_bwrefine03_key_txt.text = EString.EFormat("{0}", equip.attRefineList[1].key);
            view.Label_bwrefine03_value_txt.text = EString.EFormat("+{0}", equip.attRefineList[1].value);

            // Same awaken rule as the equip page, but here it moves the suit block to -260 or
            // -900.
            string[] Awaken = ALDAREX.GameDataMgr.equipData.GetAwakenAtt(equip);
            if (string.IsNullOrEmpty(Awaken[0]) || string.IsNullOrEmpty(Awaken[1]))
            {
                view.Obj_baowuAwaken_go.SetActive(false);
                view.Obj_bwtaozhuang_go.transform.localPosition = new Vector3(0, -260, 0);
            }
            else
            {
                view.Obj_baowuAwaken_go.SetActive(true);

                view.Obj_bwtaozhuang_go.transform.localPosition = new Vector3(0, -900, 0);
                view.Label_baowuAwakenLevel_txt.text = Awaken[0];
                view.Label_baowuAwaken_txt.text = Awaken[1];
            }
            
        }

        // The swap and unload buttons share one flag, and the better-equip red dot is only checked
        // when they are shown.
        view.Button_exchange_btn.gameObject.SetActive(isHavePutBtn);
        view.Button_unload_btn.gameObject.SetActive(isHavePutBtn);
        
        if (isHavePutBtn)
        {
            exchange_red_ny.SetShowState(ALDAREX.GameDataMgr.equipData.isBetterEquipRedHint(equip.equipId));
        }
        // The particle object is hidden at once, then shown and played after a 0.5 second delay.
        // The label's tweens reset and play straight away.
        view.zhuangbeisuipian_ps.gameObject.SetActive(false);
        if (isHaveEff)
        {
            BehaviourUtil.DelayCall(0.5f, () => 
            {
                view.zhuangbeisuipian_ps.gameObject.SetActive(true);
                view.zhuangbeisuipian_ps.Play(); 
            });
            view.Label_HechengEffect01_go.SetActive(true);
            New01Ta.ResetToBeginning();
            New01Ta.PlayForward();
            New01Ts[0].ResetToBeginning();
            for(int i = 0; i < New01Ts.Length; i++)
            {
                New01Ts[i].PlayForward();
            }
        }
        // The strengthen red dot combines four hints for PT_EQUIP and two for PT_BAOWU; any other
        // type leaves it off.
        view.Button_streng_btn.gameObject.SetActive(isHaveStreng);
        streng_red_ny.SetShowState(false);
        if (isHaveStreng)
        {
            if (equip.Type == PROP_TYPE.PT_EQUIP)
            {
                streng_red_ny.SetShowState(ALDAREX.GameDataMgr.equipData.isEquipStrengthenRedHint(equip.equipId) ||
                ALDAREX.GameDataMgr.equipData.isEquipRefineRedHint(equip.equipId) || ALDAREX.GameDataMgr.equipData.isEquipUpstarsRedHint(equip) ||
                ALDAREX.GameDataMgr.equipData.isEquipGemstoneRedHint(equip));

            }
            else if (equip.Type == PROP_TYPE.PT_BAOWU)
            {
                streng_red_ny.SetShowState( ALDAREX.GameDataMgr.equipData.isTreasureStrengRedHint(equip.equipId) ||
                ALDAREX.GameDataMgr.equipData.isTreasureRefineRedHint(equip.equipId));
            }
        }
        // The arrows follow isNext and are then trimmed by position in NextList. With one entry or
        // none, both hide; at the last index the right arrow hides, and at index 0 the left one
        // does. With 3 entries and current index 2, only the left arrow remains.
        view.Button_Left_btn.gameObject.SetActive(isNext);
        view.Button_Right_btn.gameObject.SetActive(isNext);
        if (isNext) {
            if (ALDAREX.GameDataMgr.equipData.NextList.Count <= 1) {
                view.Button_Left_btn.gameObject.SetActive(false);
                view.Button_Right_btn.gameObject.SetActive(false);
            }
            else if (ALDAREX.GameDataMgr.equipData.GetCurNextIndex(equip.equipId) == ALDAREX.GameDataMgr.equipData.NextList.Count - 1)
            {
                view.Button_Right_btn.gameObject.SetActive(false);
            }
            else if (ALDAREX.GameDataMgr.equipData.GetCurNextIndex(equip.equipId) == 0){
                view.Button_Left_btn.gameObject.SetActive(false);
            }
        }
    }
}

/*
 * A mediator for a panel that shows one rune's level, attributes and upgrade or resolve cost, with
 * two action buttons. SetData stores the open arguments. setPanel() reads them in this order: rune
 * id string, button 1 text id, button 2 text id, slot index. The two text ids become both the
 * button labels and the values in butt_1 and butt_2. The click handlers branch on those values:
 * 60000 or 60005 equips, 60001 removes, 60002 upgrades and 60003 resolves. In Preview mode,
 * setPanel(uint) shows a level-1 rune from previewRuneID with both buttons hidden. OnOpen
 * registers the EV_MINGGE_SHENGJI listener, and OnClose removes it and resets the static mode and
 * the selected slot.
 */
using System;
using UnityEngine;
using UI;
using ZMG;
using CEvent;

public class MingGeShuXinFaceMdt : MediatorBase<MingGeShuXinView>
{
	/// <summary>
	/// Nomnol draws a rune the player owns, looked up in runeDic, together with its action buttons.
	/// Preview draws a level-1 rune built only from its item id.
	/// </summary>
	public enum RuneOpenType
	{
		Nomnol,
		Preview
	}

	/// <summary>
	/// This is static so callers can set it before the panel opens. OnClose puts it back to Nomnol,
	/// so every open after that is normal unless a caller sets it again.
	/// </summary>
	public static RuneOpenType runeOpenType = RuneOpenType.Nomnol;


	/// <summary>
	/// Holds the UI string id that setPanel writes as button 1's label; button_1Click chooses its
	/// action from this value.
	/// </summary>
	private int butt_1 = 60000;

	private int butt_2 = 60001;

	/// <summary>
	/// The slot index from the open arguments. 0 means no slot is chosen, and the equip branches
	/// refuse to act on it. Otherwise runeList is read at xuanZhong - 1, so slot 3 reads
	/// runeList[2].
	/// </summary>
	private int xuanZhong = 1;

	private string runeID = "";

	/// <summary>
	/// The rune's quality, taken from the item config's level. Resolving a rune of quality 4 or
	/// higher asks for confirmation first.
	/// </summary>
	private int pingZhi = 1;

	/// <summary>
	/// Kept until setPanel() consumes it and sets it to null, so OnOpen only redraws when new data
	/// has arrived since the last draw.
	/// </summary>
	private object[] openArg = null;

	public override PanelVO uiData
	{
		get
		{
			return PanelData.GetPanelVO (PanelID.MingGeShuXinFace);
		}
	}

	public override int needPanelNum
	{
		get
		{
			return 1;
		}
	}

	public override void OnInit ()
	{
		UIEventListener.Get (view.button_1_sp.gameObject).onClick = button_1Click;
		UIEventListener.Get (view.button_2_sp.gameObject).onClick = button_2Click;
		UIEventListener.Get (view.guanBi_sp.gameObject).onClick = closeClick;
	}

	public override void SetData (params object[] datas)
	{
		// If the panel is already open, it redraws at once. Otherwise the stored arguments are
		// drawn later by OnOpen.
		openArg = datas;

		if (isOpen) {
            if (runeOpenType == RuneOpenType.Preview)
            {
                setPanel(ALDAREX.GameDataMgr.mingGeData.previewRuneID);
                return;
            }

			setPanel ();
		}
	}

	public override void OnDestroy ()
	{
	}

	private void closeClick (GameObject go)
	{
		ALDAREX.FaceCenter.CloseMingGeShuXinFace ();
	}

	/// <summary>
	/// 装备或卸下
	/// </summary>
	/// <param name="go">Go.</param>
	private void button_1Click (GameObject go)
	{
		// The xuanZhong == 0 check has to come before the runeList read, because index xuanZhong -
		// 1 would be -1.
		if (butt_1 == 60000 || butt_1 == 60005) {
			if (xuanZhong == 0) {
				FloatTextMgr.FloatText (FLOAT_TEXT_ID.FTD_ONLY_TIPS,0, JSUtil.FormatUIString (60009));
				return;
			}

			// When the hero has runes, the rune currently in the slot is saved to zhuangBeiQianStr
			// before the equip request is sent.
			if (ALDAREX.GameDataMgr.heroData.GetHeroUnit (ALDAREX.GameDataMgr.heroData.CurSeleteHeroId).runeList.Length != 0) {
				ALDAREX.GameDataMgr.mingGeData.zhuangBeiQianStr = ALDAREX.GameDataMgr.heroData.GetHeroUnit (ALDAREX.GameDataMgr.heroData.CurSeleteHeroId).runeList [xuanZhong - 1];
			}

			MsgMingGe.Instance.ReqZhuangBeiMingGe (ALDAREX.GameDataMgr.heroData.CurSeleteHeroId, (uint)xuanZhong, runeID);

			ALDAREX.FaceCenter.CloseMingGeShuXinFace ();
		} else if (butt_1 == 60001) {//卸下
			// Removal is refused while the selected hero is in a peak trial battle.
			if (ALDAREX.GameDataMgr.peakTrialData.IsBattlePeakTrial ((int)ALDAREX.GameDataMgr.heroData.CurSeleteHeroId)) {//角色在远征守卫，不允许此操作
				FloatTextMgr.FloatText (FLOAT_TEXT_ID.FTD_ONLY_TIPS,0, JSUtil.FormatUIString (500113));
				return;
			}

			MsgMingGe.Instance.ReqXieXiaMingGe (ALDAREX.GameDataMgr.heroData.CurSeleteHeroId,(uint)xuanZhong);

			ALDAREX.FaceCenter.CloseMingGeShuXinFace ();
		} else if (butt_1 == 60002) {
			//升级
			if (ALDAREX.GameDataMgr.propData.GetPropUnit (4000010) == null) {
				FloatTextMgr.FloatText (FLOAT_TEXT_ID.FTD_ONLY_TIPS,0, JSUtil.FormatUIString (60014));
				return;
			}

			MsgMingGe.Instance.ReqShengJiMingGe (runeID,xuanZhong);
		} else if (butt_1 == 60003) {
			// For quality 4 or higher, a Cancel_Sure dialog is opened with queRenFengJie as its
			// action. Lower qualities resolve right away.
			if (pingZhi >= 4) {
				ALDAREX.FaceCenter.OpenDialogFace (JSUtil.FormatUIString (60027), DialogType.Cancel_Sure, new Action[]{queRenFengJie}, null);
			} else {
				queRenFengJie ();
			}
		}
	}

	/// <summary>
	/// Uses the same dispatch as button_1Click, but keyed on butt_2.
	/// </summary>
	private void button_2Click (GameObject go)
	{
		if (butt_2 == 60000 || butt_2 == 60005) {
			if (xuanZhong == 0) {
				FloatTextMgr.FloatText (FLOAT_TEXT_ID.FTD_ONLY_TIPS,0, JSUtil.FormatUIString (60009));
				return;
			}

			if (ALDAREX.GameDataMgr.heroData.GetHeroUnit (ALDAREX.GameDataMgr.heroData.CurSeleteHeroId).runeList.Length != 0) {
				ALDAREX.GameDataMgr.mingGeData.zhuangBeiQianStr = ALDAREX.GameDataMgr.heroData.GetHeroUnit (ALDAREX.GameDataMgr.heroData.CurSeleteHeroId).runeList [xuanZhong - 1];
			}
			//装备
			MsgMingGe.Instance.ReqZhuangBeiMingGe (ALDAREX.GameDataMgr.heroData.CurSeleteHeroId, (uint)xuanZhong, runeID);

			ALDAREX.FaceCenter.CloseMingGeShuXinFace ();
		} else if (butt_2 == 60001) {//卸下
			MsgMingGe.Instance.ReqXieXiaMingGe (ALDAREX.GameDataMgr.heroData.CurSeleteHeroId,(uint)xuanZhong);

			ALDAREX.FaceCenter.CloseMingGeShuXinFace ();
		} else if (butt_2 == 60002) {
			//升级
			if (ALDAREX.GameDataMgr.propData.GetPropUnit (4000010) == null) {
				FloatTextMgr.FloatText (FLOAT_TEXT_ID.FTD_ONLY_TIPS,0, JSUtil.FormatUIString (60014));
				return;
			}
			MsgMingGe.Instance.ReqShengJiMingGe (runeID,xuanZhong);
		} else if (butt_2 == 60003) {
			if (pingZhi >= 4) {
				ALDAREX.FaceCenter.OpenDialogFace (JSUtil.FormatUIString (60027), DialogType.Cancel_Sure, new Action[]{queRenFengJie}, null);
			} else {
				queRenFengJie ();
			}
		}
	}

	/// <summary>
	/// 确认分解
	/// </summary>
	public void queRenFengJie ()
	{
		MsgMingGe.Instance.ReqFengJieMingGe (runeID);
		ALDAREX.FaceCenter.CloseMingGeShuXinFace ();
	}

	private void setPanel ()
	{
		// openArg must hold at least four elements in the order string, int, int, int; the wrong
		// type throws InvalidCastException. Clearing openArg afterwards stops OnOpen from
		// redrawing stale data.
		string _runeID = (string)openArg [0];
		int _buttonTxt_1 = (int)openArg [1];
		int _buttonTxt_2 = (int)openArg [2];
		int _xuanZhong1 = (int)openArg [3];
		openArg = null;

		//是否有红点
		view.CardIcon_ps.Stop ();
		view.ui_peiyang_green_manji_go.gameObject.SetActive (false);
		view.hongDian_sp.gameObject.SetActive(false);
		view.button_1_sp.gameObject.SetActive(true);
		view.button_2_sp.gameObject.SetActive(true);

		// The Dictionary indexer throws KeyNotFoundException if the rune id is not in runeDic.
		RuneUnit rune = ALDAREX.GameDataMgr.mingGeData.runeDic[_runeID];
		view.button_1_sp.transform.Find("zhuangTai").GetComponent<UILabel>().text = JSUtil.FormatUIString(_buttonTxt_1);
		view.button_2_sp.transform.Find("zhuangTai").GetComponent<UILabel>().text = JSUtil.FormatUIString(_buttonTxt_2);
		view.dengJi_txt.text = JSUtil.FormatUIString(851);
		view.level_txt.text = "Lv"+rune.level;

		// The button values are stored alongside the labels, so each click does what its label
		// says.
		butt_1 = _buttonTxt_1;
		butt_2 = _buttonTxt_2;
		xuanZhong = _xuanZhong1;
		runeID = _runeID;

		JSCItemCfg itemCfg = CfgMgr.Instance.GetItemCfg ((int)rune.itemID);
        view.Icon.SetIconType(() =>
        {
            view.Icon.EquipIcon.Initialize(rune.itemID);
            JSCItemCfg jSCItemCfg = CfgMgr.Instance.GetItemCfg((int)rune.itemID);
            view.yuanFen_sp.gameObject.SetActive(false);
            // The fate marker is shown only when the item config's relationHeroID contains the
            // current hero id as a string.
            if (jSCItemCfg.relationHeroID.Contains(ALDAREX.GameDataMgr.heroData.CurSeleteHeroId.ToString()))
            {
                view.yuanFen_sp.gameObject.SetActive(true);
            }
            else
            {
                view.yuanFen_sp.gameObject.SetActive(false);
            }
        });

        // runeUpgrade is the config for the current level. runeUpgrade1 is the config for the next
        // level, or for the same level when the rune is at max. For example, at level 5 of 10 it
        // reads level 6, but at 10 of 10 it reads level 10 again, so the "next" value equals the
        // current one.
        JSCRuneUpgradeCfg runeUpgrade = ALDAREX.GameDataMgr.mingGeData.getRuneUp ((int)rune.itemID, (int)rune.level);
		JSCRuneUpgradeCfg runeUpgrade1 = null;
		view.dengJiZhi_txt.text = rune.level.ToString()+"/"+runeUpgrade.maxlevel;
		if (rune.level < runeUpgrade.maxlevel) {
			runeUpgrade1 = ALDAREX.GameDataMgr.mingGeData.getRuneUp ((int)rune.itemID, (int)rune.level + 1);
		} else {
			runeUpgrade1 = ALDAREX.GameDataMgr.mingGeData.getRuneUp ((int)rune.itemID, (int)rune.level);
		} 

		JSUtil.SetNameStr (view.mingGeName_txt, itemCfg.name, itemCfg.level);
		pingZhi = itemCfg.level;
		// attNum selects the layout. 1 shows one attribute row and 2 shows two rows. 3 shows one
		// row with the fixed label 60018 and raw config values that skip MinggeProAdd.
		if (runeUpgrade.attNum == 1) {
			int count = runeUpgrade.attValue_1;
			int countNext = runeUpgrade1.attValue_1;

			// When shiLiData exists, MinggeProAdd turns each base value, keyed by its attribute,
			// into the displayed value. Otherwise the base config values are shown.
			if (ALDAREX.GameDataMgr.shiLiData != null) {
				count = ALDAREX.GameDataMgr.shiLiData.MinggeProAdd (runeUpgrade.attKey_1, runeUpgrade.attValue_1);
				countNext = ALDAREX.GameDataMgr.shiLiData.MinggeProAdd (runeUpgrade1.attKey_1, runeUpgrade1.attValue_1);	
			}

			view.shuXingName_1_txt.text = JSUtil.GetAttributeName (runeUpgrade.attKey_1)+"：";
			view.shuXingZhi_1_txt.text = count.ToString();
			view.shuXingUpZhi_1_txt.text = runeUpgrade1 == null ? JSUtil.FormatUIString (60017) : countNext.ToString();

			view.shuXingName_2_txt.gameObject.SetActive(false);
			view.shuXingZhi_2_txt.gameObject.SetActive(false);
			view.shuXingUp_2_sp.gameObject.SetActive(false);
			view.shuXingUpZhi_2_txt.gameObject.SetActive(false);
		} else if (runeUpgrade.attNum == 2) {
			int count = runeUpgrade.attValue_1;
			int countNext = runeUpgrade1.attValue_1;
			int count2 = runeUpgrade.attValue_2;
			int countNext2 = runeUpgrade1.attValue_2;

			if (ALDAREX.GameDataMgr.shiLiData != null) {
				count = ALDAREX.GameDataMgr.shiLiData.MinggeProAdd (runeUpgrade.attKey_1, runeUpgrade.attValue_1);
				countNext = ALDAREX.GameDataMgr.shiLiData.MinggeProAdd (runeUpgrade1.attKey_1, runeUpgrade1.attValue_1);	
				count2 = ALDAREX.GameDataMgr.shiLiData.MinggeProAdd (runeUpgrade.attKey_2, runeUpgrade.attValue_2);	
				countNext2 = ALDAREX.GameDataMgr.shiLiData.MinggeProAdd (runeUpgrade1.attKey_2, runeUpgrade1.attValue_2);	
			}

			view.shuXingName_2_txt.gameObject.SetActive(true);
			view.shuXingZhi_2_txt.gameObject.SetActive(true);
			view.shuXingUp_2_sp.gameObject.SetActive(true);
			view.shuXingUpZhi_2_txt.gameObject.SetActive(true);

			view.shuXingName_1_txt.text = JSUtil.GetAttributeName (runeUpgrade.attKey_1)+"：";
			view.shuXingZhi_1_txt.text = count.ToString();
			view.shuXingUpZhi_1_txt.text = runeUpgrade1 == null ? JSUtil.FormatUIString (60017) : countNext.ToString();

			view.shuXingName_2_txt.text = JSUtil.GetAttributeName (runeUpgrade.attKey_2)+"：";
			view.shuXingZhi_2_txt.text = count2.ToString();
			view.shuXingUpZhi_2_txt.text = runeUpgrade1 == null ? JSUtil.FormatUIString (60017) : countNext2.ToString();
		} else if (runeUpgrade.attNum == 3) {
			view.shuXingName_2_txt.gameObject.SetActive(false);
			view.shuXingZhi_2_txt.gameObject.SetActive(false);
			view.shuXingUp_2_sp.gameObject.SetActive(false);
			view.shuXingUpZhi_2_txt.gameObject.SetActive(false);

			view.shuXingName_1_txt.text = JSUtil.FormatUIString (60018);
			view.shuXingZhi_1_txt.text = runeUpgrade.attValue_1.ToString();
			view.shuXingUpZhi_1_txt.text = runeUpgrade1 == null ? JSUtil.FormatUIString (60017) : runeUpgrade1.attValue_1.ToString();
		}

		// Upgrade mode: the player's count of item 4000010 is compared with the remaining cost,
		// costItemNum - rune.value. It is green when it is enough and red when it is not. For
		// example, with costItemNum 100, value 30 and 80 held, the text is "[00ff00]80[-]/70". The
		// red dot, however, needs the held count to be at least the full costItemNum, 100.
		if (_buttonTxt_2 == 60002) {
			view.xiaoHaoHunShiName_txt.text = JSUtil.FormatUIString (60019);

			if (runeUpgrade1 != null) {
				if (ALDAREX.GameDataMgr.propData.GetPropUnit(4000010) != null)
				{
					view.xiaoHaoHunShiZhi_txt.text = EString.EFormat("{0}{1}[-]/{2}", new object[]{ (ALDAREX.GameDataMgr.propData.GetPropUnit(4000010).num >= runeUpgrade.costItemNum - rune.value ? "[00ff00]": "[ff0000]"), ALDAREX.GameDataMgr.propData.GetPropUnit(4000010).num, (runeUpgrade.costItemNum - rune.value) });
					if (ALDAREX.GameDataMgr.propData.GetPropUnit(4000010).num >= runeUpgrade.costItemNum)
					{
						view.hongDian_sp.gameObject.SetActive(true);
					}
				}
				else
				{
					view.xiaoHaoHunShiZhi_txt.text = "[ff0000]0[-]/" + (runeUpgrade.costItemNum - rune.value);
				}

				// The fill is value / costItemNum, so 30/100 gives 0.3. The 1f forces float
				// division.
				view.Sprite_py_hp_sp.fillAmount = 1f * rune.value / runeUpgrade.costItemNum;
				view.Label_pyLifeValue_txt.text = rune.value+"/"+runeUpgrade.costItemNum;
			} else {
				// Max-level state: a full bar, no numeric label, and the max-level effect shown.
				view.xiaoHaoHunShiZhi_txt.text = JSUtil.FormatUIString (60017);
				view.Sprite_py_hp_sp.fillAmount =1f;
				view.Label_pyLifeValue_txt.gameObject.SetActive(false);
				view.ui_peiyang_green_manji_go.gameObject.SetActive(true);
			}
		}

		// Resolve mode: the yield shown is runeUpgrade.totalItemNum. It is also stored in
		// resolveRunePropNum, which YiJieFengJieFaceMdt displays.
		if (_buttonTxt_1 == 60003) {
			view.xiaoHaoHunShiName_txt.text = JSUtil.FormatUIString (60020);
			view.xiaoHaoHunShiZhi_txt.text = runeUpgrade.totalItemNum+"";
			ALDAREX.GameDataMgr.mingGeData.resolveRunePropNum = runeUpgrade.totalItemNum;
			if (runeUpgrade1 != null) {
				view.Sprite_py_hp_sp.fillAmount = 1f * rune.value / runeUpgrade.costItemNum;
				view.Label_pyLifeValue_txt.text = rune.value+"/"+runeUpgrade.costItemNum;
			} else {
				view.Sprite_py_hp_sp.fillAmount =1f;
				view.Label_pyLifeValue_txt.gameObject.SetActive(false);
				view.ui_peiyang_green_manji_go.gameObject.SetActive(true);
			}
		}

		view.miaoShu_txt.text = itemCfg.descrip;

	}


    /// <summary>
    /// The parameter shadows the runeID field, so the field keeps its previous value. A level-1
    /// RuneUnit is built from the id, and its name, quality and tips are read through rune.cfg.
    /// Both buttons are hidden, so the click handlers cannot fire in this mode.
    /// </summary>
    private void setPanel(uint runeID)
    {
        openArg = null;

        //是否有红点
        view.CardIcon_ps.Stop();
        view.ui_peiyang_green_manji_go.gameObject.SetActive(false);
        view.hongDian_sp.gameObject.SetActive(false);
        view.button_1_sp.gameObject.SetActive(false);
        view.button_2_sp.gameObject.SetActive(false);

        RuneUnit rune = new RuneUnit();
        rune.level = 1;
        rune.itemID = runeID;
        view.dengJi_txt.text = JSUtil.FormatUIString(851);
        view.level_txt.text = "Lv" + rune.level;

        view.Icon.SetIconType(() =>
        {
            view.Icon.EquipIcon.Initialize(rune.itemID);
            view.yuanFen_sp.gameObject.SetActive(false);
        });
        view.RuneInfo_txt.gameObject.SetActive(true);
        view.RuneInfo_txt.text = rune.cfg.destips;

        JSUtil.SetNameStr(view.mingGeName_txt, rune.cfg.name, rune.cfg.level);
        pingZhi = rune.cfg.level;
        view.Sprite_py_hp_sp.fillAmount = 0f;

        JSCRuneUpgradeCfg runeUpgrade = ALDAREX.GameDataMgr.mingGeData.getRuneUp((int)rune.itemID, (int)rune.level);
        JSCRuneUpgradeCfg runeUpgrade1 = null;
        if (rune.level < runeUpgrade.maxlevel)
        {
            runeUpgrade1 = ALDAREX.GameDataMgr.mingGeData.getRuneUp((int)rune.itemID, (int)rune.level + 1);
        }
        else
        {
            runeUpgrade1 = ALDAREX.GameDataMgr.mingGeData.getRuneUp((int)rune.itemID, (int)rune.level);
        }
        // In preview, the cost field shows the resolve yield, totalItemNum, and not an upgrade
        // cost.
        view.xiaoHaoHunShiZhi_txt.text = runeUpgrade.totalItemNum + "";
        view.dengJiZhi_txt.text = rune.level.ToString() + "/" + runeUpgrade.maxlevel;
        if (runeUpgrade.attNum == 1)
        {
            int count = runeUpgrade.attValue_1;
            int countNext = runeUpgrade1.attValue_1;

            if (ALDAREX.GameDataMgr.shiLiData != null)
            {
                count = ALDAREX.GameDataMgr.shiLiData.MinggeProAdd(runeUpgrade.attKey_1, runeUpgrade.attValue_1);
                countNext = ALDAREX.GameDataMgr.shiLiData.MinggeProAdd(runeUpgrade1.attKey_1, runeUpgrade1.attValue_1);
            }

            // Preview labels are prefixed with UI string 60004.
            view.shuXingName_1_txt.text = JSUtil.FormatUIString(60004) + JSUtil.GetAttributeName(runeUpgrade.attKey_1) + "：";
            view.shuXingZhi_1_txt.text = count.ToString();
            view.shuXingUpZhi_1_txt.text = runeUpgrade1 == null ? JSUtil.FormatUIString(60017) : countNext.ToString();

            view.shuXingName_2_txt.gameObject.SetActive(false);
            view.shuXingZhi_2_txt.gameObject.SetActive(false);
            view.shuXingUp_2_sp.gameObject.SetActive(false);
            view.shuXingUpZhi_2_txt.gameObject.SetActive(false);
        }
        else if (runeUpgrade.attNum == 2)
        {
            int count = runeUpgrade.attValue_1;
            int countNext = runeUpgrade1.attValue_1;
            int count2 = runeUpgrade.attValue_2;
            int countNext2 = runeUpgrade1.attValue_2;

            if (ALDAREX.GameDataMgr.shiLiData != null)
            {
                count = ALDAREX.GameDataMgr.shiLiData.MinggeProAdd(runeUpgrade.attKey_1, runeUpgrade.attValue_1);
                countNext = ALDAREX.GameDataMgr.shiLiData.MinggeProAdd(runeUpgrade1.attKey_1, runeUpgrade1.attValue_1);
                count2 = ALDAREX.GameDataMgr.shiLiData.MinggeProAdd(runeUpgrade.attKey_2, runeUpgrade.attValue_2);
                countNext2 = ALDAREX.GameDataMgr.shiLiData.MinggeProAdd(runeUpgrade1.attKey_2, runeUpgrade1.attValue_2);
            }

            view.shuXingName_2_txt.gameObject.SetActive(true);
            view.shuXingZhi_2_txt.gameObject.SetActive(true);
            view.shuXingUp_2_sp.gameObject.SetActive(true);
            view.shuXingUpZhi_2_txt.gameObject.SetActive(true);

            view.shuXingName_1_txt.text = JSUtil.FormatUIString(60004) + JSUtil.GetAttributeName(runeUpgrade.attKey_1) + "：";
            view.shuXingZhi_1_txt.text = count.ToString();
            view.shuXingUpZhi_1_txt.text = runeUpgrade1 == null ? JSUtil.FormatUIString(60017) : countNext.ToString();

            view.shuXingName_2_txt.text = JSUtil.FormatUIString(60004) + JSUtil.GetAttributeName(runeUpgrade.attKey_2) + "：";
            view.shuXingZhi_2_txt.text = count2.ToString();
            view.shuXingUpZhi_2_txt.text = runeUpgrade1 == null ? JSUtil.FormatUIString(60017) : countNext2.ToString();
        }
        else if (runeUpgrade.attNum == 3)
        {
            view.shuXingName_2_txt.gameObject.SetActive(false);
            view.shuXingZhi_2_txt.gameObject.SetActive(false);
            view.shuXingUp_2_sp.gameObject.SetActive(false);
            view.shuXingUpZhi_2_txt.gameObject.SetActive(false);

            view.shuXingName_1_txt.text = JSUtil.FormatUIString(60004) + JSUtil.FormatUIString(60018);
            view.shuXingZhi_1_txt.text = runeUpgrade.attValue_1.ToString();
            view.shuXingUpZhi_1_txt.text = runeUpgrade1 == null ? JSUtil.FormatUIString(60017) : runeUpgrade1.attValue_1.ToString();
        }
    }

    /// <summary>
    /// The handler for EV_MINGGE_SHENGJI. It plays the upgrade particles; the next setPanel call
    /// stops CardIcon_ps again.
    /// </summary>
    public void shengJieChengGong(ZEvent go)
	{
		view.ui_peiyang_guangchangtiao_hp_ps.Play ();
		view.CardIcon_ps.Play ();
	}

	public override void OnClose ()
	{
        ZEventCenter.RemoveEventListener ("EV_MINGGE_SHENGJI", shengJieChengGong);
        runeOpenType = RuneOpenType.Nomnol;
        // Clears the selected slot kept in mingGeData, so the next open starts with none.
        ALDAREX.GameDataMgr.mingGeData.dangQianXuanZhongGe = 0;
	}

	public override void OnOpen ()
	{
		// Plays the upgrade effects when EV_MINGGE_SHENGJI fires. The listener is removed in
		// OnClose.
		ZEventCenter.AddEventListener ("EV_MINGGE_SHENGJI", shengJieChengGong);

        // Preview takes priority over any stored open arguments. The preview draw also sets
        // openArg to null.
        if (runeOpenType == RuneOpenType.Preview)
        {
            setPanel(ALDAREX.GameDataMgr.mingGeData.previewRuneID);
            return;
        }
		// openArg is null here when SetData already drew it while the panel was open.
		if (openArg != null) 
		{
			setPanel ();
		}
	}
}

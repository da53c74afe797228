/*
 * Runs a pet level-up tab: the player spends experience props from a grid of item slots, a
 * level-up request goes to the server, and the reply starts a per-frame animation that fills the
 * experience bar from the old level and experience to the new ones. OpenItem subscribes to
 * prop-use and pet-info events and registers for ZUpdate, and CloseItem undoes both and resets the
 * animation state. ReqUplevel records the level and experience before sending, ResUpLevel turns
 * that record into a fill speed, and PlayUpgradeExpAnimation advances it until it reaches the
 * pet's current values.
 */
using System.Collections.Generic;
using UnityEngine;
using CEvent;
using UI;
using ZMG;

public class Pet_upLv_tog : TogContentItemUI.TogContentMediatorBase<Pet_upLv_togPanel>, IZUpdate
{
	private PetUnit data;
	/// <summary>
	/// Highest level the current star level allows. UpdatePanel computes it, and it decides whether
	/// the level-up buttons are enabled.
	/// </summary>
	private int	 maxLv;
	private List<UIItemIcon> propItemList = new List<UIItemIcon>();
	/// <summary>
	/// Animation state: beforLv and beforExp hold the displayed level and experience while the bar
	/// catches up, and upgradeSpeed is in experience per second.
	/// </summary>
	private bool isPlayingUpgrade;
	private uint beforLv;
	private float beforExp;
	private float upgradeSpeed;

	public override string Path
	{
		get
		{
			return "UI/PetsUI/PetsGrowup/Pet_upLv_tog.prefab";
		}
	}

	public override void OnInit()
	{
		base.OnInit();
		UIEventListener.Get(view.Button_one_go).onClick = OnClickOneBtn;
		UIEventListener.Get(view.Button_five_go).onClick = OnClickFiveBtn;

		// Makes one UIItemIcon per child of the grid. ResPropCost indexes PET_UPGRADE_ITEM_ARR by
		// the same position, so the array needs at least as many entries as the grid has children.
		for(int i = 0; i < view.Grid_prop_grd.transform.childCount; i++)
		{
			GameObject itemObj = view.Grid_prop_grd.transform.GetChild(i).gameObject;
			UIItemIcon item = new UIItemIcon();
			item.OnAwake(itemObj);
			propItemList.Add(item);
		}
	}

	public override void OpenItem(PetUnit petUt, int depth)
	{
		base.OpenItem(petUt, depth);

		AllUpdate.AddUpdate(this);

		ZEventCenter.AddEventListener("USING_PROP", ResPropCost);
		ZEventCenter.AddEventListener("EV_PET_INFO", ResUpLevel);
		data = petUt;
		UpdatePanel();
		// Fills the prop slots at once instead of waiting for the first USING_PROP event.
		ResPropCost(null);
	}

	public void ZUpdate()
	{
		if(isPlayingUpgrade)
			PlayUpgradeExpAnimation();
	}

	public override void CloseItem()
	{
		base.CloseItem();
		AllUpdate.RemoveUpdate(this);
		ZEventCenter.RemoveEventListener("USING_PROP", ResPropCost);
		ZEventCenter.RemoveEventListener("EV_PET_INFO", ResUpLevel);
		maxLv = 0;
		isPlayingUpgrade = false;
		beforLv = 0;
		beforExp = 0;
		upgradeSpeed = 0;
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		ItemBase.ClearItemBase(propItemList);
	}

	public void UpdatePanel()
	{
		// Stops at the first level whose star_term exceeds the pet's star level. With star_term
		// 0,0,1,2 for levels 1–4 and StarLv 1, maxLv ends at 3. If level 1 already needs more
		// stars, maxLv keeps its previous value.
		for(int i = 1; i <= PetsData.PET_MAX_LV; i++)
		{
			if(CfgMgr.Instance.GetPetUpgradeCfg(data.GetUpgradeCfgId((uint)i)).star_term > data.StarLv)
				break;
			else
				maxLv = i;
		}

		view.Label_lvTip_txt.text = JSUtil.FormatUIString(5432, maxLv);
		PetsData.SetPetName(view.Label_name_txt, data.cfg.name, data.cfg.quatily, (int)data.TrainLv);

		string descTxt = EString.EFormat("{0}:\n{1}:\n{2}:\n{3}:",
			JSUtil.FormatUIString(5410),
			JSUtil.FormatUIString(5411),
			JSUtil.FormatUIString(5412),
			JSUtil.FormatUIString(5413));
		view.Label_att_key_txt.text = descTxt;
		view.Label_att_key2_txt.text = descTxt;

		RefreshUpgradeExp(data.Level, data.Exp, data.UpExp);
	}

	void ResUpLevel(CEvent.ZEvent ev)
	{
		int totalExp = 0;
		// Sums up_exp from the recorded level through the new level inclusive, counting a missing
		// config as 0. It then subtracts the experience already shown, so the bar covers the gap
		// in 0.8 seconds. With beforLv 3, beforExp 50, new Level 4 and up_exp 100 and 120, the
		// speed is (220 − 50) / 0.8 = 212.5 per second.
		for(uint i = beforLv; i <= data.Level; i++)
		{
			int exp = CfgMgr.Instance.GetPetUpgradeCfg(data.GetUpgradeCfgId(i)) == null ? 0 :CfgMgr.Instance.GetPetUpgradeCfg(data.GetUpgradeCfgId(i)).up_exp;
			totalExp += exp;
		}
		upgradeSpeed = (totalExp - beforExp) / 0.8f;
		isPlayingUpgrade = true;
	}

	void ResPropCost(CEvent.ZEvent ev)
	{
		for(int i = 0; i < propItemList.Count; i++)
		{
			propItemList[i].UpdateItem(PetsData.PET_UPGRADE_ITEM_ARR[i]);
		}
	}

	void OnClickOneBtn(GameObject go)
	{
		ReqUplevel(1);
	}

	void OnClickFiveBtn(GameObject go)
	{
		ReqUplevel(5);
	}

	void PlayUpgradeExpAnimation()
	{
		// Cap for the displayed level, also passed to the bar as its denominator.
		int maxExp = CfgMgr.Instance.GetPetUpgradeCfg(data.GetUpgradeCfgId(beforLv)).up_exp;
		// Below the new level, the bar fills and steps the displayed level up with an effect each
		// time it reaches the cap. At the new level, it fills up to the real experience. After
		// that, the flag clears and the values snap to the real ones, which absorbs any overshoot
		// from the last frame.
		if(beforLv < data.Level)
		{
			beforExp += upgradeSpeed * Time.deltaTime;
			if(beforExp >= maxExp)
			{
				beforLv++;
				view.shengji_changtiaoguang_chang_ps.Play();

				FloatTextMgr.FloatText((FLOAT_TEXT_ID)17);
			}
		}
		else if(beforLv == data.Level && beforExp < data.Exp)
		{
			beforExp += upgradeSpeed * Time.deltaTime;
		}
		else
		{
			isPlayingUpgrade = false;
			beforLv = data.Level;
			beforExp = data.Exp;
		}

		RefreshUpgradeExp(beforLv, (uint)beforExp, maxExp);
	}

	void RefreshUpgradeExp(uint lv, uint exp, int upExp)
	{
		// The buttons follow the pet's real level, not the animated lv.
		JSUtil.SetButtonState(view.Button_one_go, data.Level < maxLv);
		JSUtil.SetButtonState(view.Button_five_go, data.Level < maxLv);

		// At PET_MAX_LV or above, the max text replaces the experience and the next-level stats.
		bool isMaxLevel = lv >= PetsData.PET_MAX_LV;
		view.Label_lv_txt.text = lv.ToString();
		if(!isMaxLevel)
		{
			view.Label_exp_txt.text = EString.EFormat("{0}/{1}", exp, upExp);
			view.Sprite_exp_sp.fillAmount = 1f * exp / upExp;

			JSCPetUpgradeCfg nextCfg = CfgMgr.Instance.GetPetUpgradeCfg(data.GetUpgradeCfgId(lv + 1));
			view.Label_valueR_txt.text = EString.EFormat("{0}\n{1}\n{2}\n{3}", nextCfg.attack, nextCfg.hp, nextCfg.def_phy, nextCfg.def_mag);
		}
		else
		{
			string maxTxt = JSUtil.FormatUIString(5406);
			view.Label_exp_txt.text = maxTxt;
			view.Sprite_exp_sp.fillAmount = 1;
			view.Label_valueR_txt.text = EString.EFormat("{0}\n{1}\n{2}\n{3}", maxTxt, maxTxt, maxTxt, maxTxt);
		}

		JSCPetUpgradeCfg curCfg = CfgMgr.Instance.GetPetUpgradeCfg(data.GetUpgradeCfgId(lv));
		view.Label_valueL_txt.text = EString.EFormat("{0}\n{1}\n{2}\n{3}", curCfg.attack, curCfg.hp, curCfg.def_phy, curCfg.def_mag);
	}

	void ReqUplevel(uint lv)
	{
		// The request is blocked only when every slot holds zero.
		bool isHavePropCost = false;
		for(int i = 0; i < propItemList.Count; i++)
		{
			isHavePropCost |= (propItemList[i].data.num != 0);
		}

		if(!isHavePropCost)
		{
			FloatTextMgr.FloatText((FLOAT_TEXT_ID)1, 0, JSUtil.FormatUIString(5434));
			return;
		}

		// Recorded before sending so ResUpLevel and the animation start from the values before the
		// upgrade.
		beforLv = data.Level;
		beforExp = data.Exp;
		// The second argument is the amount from the clicked button, 1 or 5.
		MsgPet.Instance.ReqUpLevel(data.UiId, lv);
	}

	private class UIItemIcon : ItemBase
	{
		public PropUnit data;
		UILabel labelNum;
		InstanceIconItem iconItem;
		GameObject effect;

		public override void OnAwake(GameObject viewGO)
		{
			base.OnAwake(viewGO);
			iconItem = new InstanceIconItem(this.mTransform, IconType.Icon_goods);
			labelNum = mTransform.Find("Label_value").GetComponent<UILabel>();
			effect = mTransform.Find("Effect_jiahao").gameObject;
			UIEventListener.Get(this.mTransform.gameObject).onClick = OnClickBtn;
		}

		public void UpdateItem(uint id)
		{
			data = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg(id);
			// Reassigns the icon when none exists or no load is pending, and skips it while a load
			// is in progress.
			if(iconItem.GoodsIcon == null || !iconItem.IsIconLoading)
			{
				// An owned prop shows in normal color with Effect_jiahao hidden. At zero, the icon
				// is greyed and the effect is shown.
				iconItem.SetIconType(id, (UI_Icon icon) =>
				{
					UI_Icon_goods goodsIcon = (UI_Icon_goods)icon;
					if(data.num > 0)
					{
						goodsIcon.SetNormalColor(true);
						effect.SetActive(false);
					}
					else
					{
						goodsIcon.SetGradColor(true);
						effect.SetActive(true);
					}
					goodsIcon.SetGoodNum();
				}
				);
			}
			// Shows the experience one prop grants, taken from its config add_value.
			labelNum.text = EString.EFormat("Exp{0}", data.config.add_value);
		}

		public override void OnDestroy()
		{
			GameObject.Destroy(mTransform.gameObject);
			base.OnDestroy();
			iconItem.Clear();
			iconItem = null;
			labelNum = null;
			effect = null;
		}

		void OnClickBtn(GameObject go)
		{
			// Clicking a slot opens the acquisition window for that prop.
			ALDAREX.GameDataMgr.getwayData.AssinGotoData(EPropGetwayType.PGT_Prop, data.id);
			ALDAREX.FaceCenter.OpenPropGetwayFace();
		}
	}
}

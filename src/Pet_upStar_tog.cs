/*
 * Shows a pet's star-up tab: current and next star stats, the special attribute the next star
 * unlocks, and two costs, a prop and a number of material pets. UpdatePanel renders the stats and
 * the button state, then calls ResPropCost, which recomputes the two sufficiency flags that
 * OnClickUpStarBtn checks. The click sends the request and listens once for EV_PET_UP_STAR.
 * ResUpStar then drops that listener, redraws the panel and opens the result window.
 */
using UnityEngine;
using CEvent;
using UI;
using ZMG;

public class Pet_upStar_tog : TogContentItemUI.TogContentMediatorBase<Pet_upStar_togPanel>
{
	private PetUnit 		data;
	private InstanceIconItem matIcon01;
	private InstanceIconItem matIcon02;
	/// <summary>
	/// Set by ResPropCost, read by OnClickUpStarBtn, and reset to false on close.
	/// </summary>
	private bool			isPropFull01;
	private bool			isPropFull02;

	public override string Path
	{
		get
		{
			return "UI/PetsUI/PetsGrowup/Pet_upStar_tog.prefab";
		}
	}

	public override void OnInit()
	{
		base.OnInit();
		matIcon01 = new InstanceIconItem(view.Obj_mat01_go, IconType.Icon_goods);
		matIcon02 = new InstanceIconItem(view.Obj_mat02_go, IconType.Icon_goods);

		UIEventListener.Get(view.Button_upStar_go).onClick = OnClickUpStarBtn;
	}

	public override void OpenItem(PetUnit petUt, int depth)
	{
		base.OpenItem(petUt, depth);
		ZEventCenter.AddEventListener("USING_PROP", ResPropCost);
		data = petUt;
		UpdatePanel();
	}

	public override void CloseItem()
	{
		base.CloseItem();
		// Only a click adds the star-up reply listener. Removing it here drops a pending one if
		// the tab closes before the reply arrives.
		ZEventCenter.RemoveEventListener("EV_PET_UP_STAR", ResUpStar);
		ZEventCenter.RemoveEventListener("USING_PROP", ResPropCost);
		isPropFull01 = false;
		isPropFull02 = false;
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		matIcon01.Clear();
		matIcon01 = null;
		matIcon02.Clear();
		matIcon02 = null;
	}

	void UpdatePanel()
	{
		// At PET_MAX_STAR_LV or above, the next-star fields show the max text.
		bool isMaxStar = data.StarLv >= PetsData.PET_MAX_STAR_LV;

		view.Label_curLv_txt.text = JSUtil.FormatUIString(5442, data.StarLv);

		string descTxt = EString.EFormat("{0}:\n{1}:\n{2}:\n{3}:",
			JSUtil.FormatUIString(5410),
			JSUtil.FormatUIString(5411),
			JSUtil.FormatUIString(5412),
			JSUtil.FormatUIString(5413));
		view.Label_att_key_txt.text = descTxt;

		JSCPetUpStarCfg curStarCfg = CfgMgr.Instance.GetPetUpStarCfg(data.GetStarUpCfgId(data.StarLv));
		view.Label_curAtt_txt.text = EString.EFormat("{0}\n{1}\n{2}\n{3}", curStarCfg.attack, curStarCfg.hp, curStarCfg.def_phy, curStarCfg.def_mag);
		if(!isMaxStar)
		{
			view.Label_nextLv_txt.text = JSUtil.FormatUIString(5442, data.StarLv + 1);

			JSCPetUpStarCfg nextStarCfg = CfgMgr.Instance.GetPetUpStarCfg(data.GetStarUpCfgId(data.StarLv + 1));
			view.Label_nextAtt_txt.text = EString.EFormat("{0}\n{1}\n{2}\n{3}", nextStarCfg.attack, nextStarCfg.hp, nextStarCfg.def_phy, nextStarCfg.def_mag);
			// A lock_specail_att of 0 means the next star unlocks no special attribute, so a fixed
			// text is shown instead of a name.
			if(nextStarCfg.lock_specail_att != 0)
			{
				var specAttCfg = CfgMgr.Instance.GetPetSpecailAttCfg(nextStarCfg.lock_specail_att);
				view.Label_speAtt_txt.text = EString.EFormat("【{0}】", specAttCfg.name);
			}
			else
			{
				view.Label_speAtt_txt.text = JSUtil.FormatUIString(5407);
			}
		}
		else
		{
			string maxTxt = JSUtil.FormatUIString(5406);
			view.Label_nextLv_txt.text = maxTxt;
			view.Label_nextAtt_txt.text = EString.EFormat("{0}\n{1}\n{2}\n{3}", maxTxt, maxTxt, maxTxt, maxTxt);
			view.Label_speAtt_txt.text = JSUtil.FormatUIString(5407);
		}

		// Enabled only below the max star and when the pet's level meets level_term from the
		// current star config.
		JSUtil.SetButtonState(view.Button_upStar_go, !isMaxStar && data.Level >= curStarCfg.level_term);

		//道具
		ResPropCost(null);
	}

	void ResPropCost(CEvent.ZEvent ev)
	{
		bool isMaxStar = data.StarLv >= PetsData.PET_MAX_STAR_LV;

		// Costs and level_term are read from the config of the pet's current star level.
		JSCPetUpStarCfg starCfg = CfgMgr.Instance.GetPetUpStarCfg(data.GetStarUpCfgId(data.StarLv));

		PropUnit matData01 = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)starCfg.cost_item1);
		// The second icon shows the pet's own propId, while its count comes from the material pets
		// of cost_item2 found with this pet's UiId.
		PropUnit matData02 = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)data.cfg.propId);
		matIcon01.SetIconType(matData01.id, (UI_Icon icon) =>
		                      {
			UI_Icon_goods goodsIcon = (UI_Icon_goods)icon;
			goodsIcon.SetPropGetway(true);
		}
		                     );
		matIcon02.SetIconType(matData02.id, (UI_Icon icon) =>
		                      {
			UI_Icon_goods goodsIcon = (UI_Icon_goods)icon;
			goodsIcon.SetPropGetway(true);
		}
		                     );

		// Each count appears as owned/required, in green when it meets the requirement and in red
		// otherwise.
		if(!isMaxStar)
		{
			var petUtList = ALDAREX.GameDataMgr.petsData.GetPetMaterialList(starCfg.cost_item2, data.UiId);
			isPropFull01 = matData01.num >= starCfg.cost_num1;
			isPropFull02 = petUtList.Count >= starCfg.cost_num2;

			string txt1 = isPropFull01 ? JSUtil.GetGreenTxt(matData01.num.ToString()) : JSUtil.GetRedTxt(matData01.num.ToString());
			string txt2 = isPropFull02 ? JSUtil.GetGreenTxt(petUtList.Count.ToString()) : JSUtil.GetRedTxt(petUtList.Count.ToString());

			view.Label_mat01_txt.text = EString.EFormat("{0}/{1}", txt1, starCfg.cost_num1);
			view.Label_mat02_txt.text = EString.EFormat("{0}/{1}", txt2, starCfg.cost_num2);
		}
		else
		{
			view.Label_mat01_txt.text = "Max";
			view.Label_mat02_txt.text = "Max";
		}

		// The requirement line is emptied once the pet's level reaches level_term.
		if(data.Level >= starCfg.level_term)
		{
			view.Label_term_txt.text = "";
		}
		else
		{
			view.Label_term_txt.text = JSUtil.FormatUIString(5441, starCfg.level_term);
		}
	}

	void ResUpStar(CEvent.ZEvent ev)
	{
		// Removes itself first, so the listener fires once per click.
		ZEventCenter.RemoveEventListener("EV_PET_UP_STAR", ResUpStar);
		UpdatePanel();
		ALDAREX.FaceCenter.OpenPetUpstarWindowFace(this.data);
	}

	void OnClickUpStarBtn(GameObject go)
	{
		// Relies on the flags from the last ResPropCost, which runs on open, on each redraw and on
		// every USING_PROP event.
		if(!isPropFull01 || !isPropFull02)
		{
			FloatTextMgr.FloatText((FLOAT_TEXT_ID)1, 0, JSUtil.FormatUIString(5443));
			return;
		}
		JSCPetUpStarCfg starCfg = CfgMgr.Instance.GetPetUpStarCfg(data.GetStarUpCfgId(data.StarLv));
		var petUtList = ALDAREX.GameDataMgr.petsData.GetPetMaterialList(starCfg.cost_item2, data.UiId);
		// Sends exactly cost_num2 material pets. With 5 candidates and cost_num2 of 3,
		// RemoveRange(3, 2) keeps the first three.
		if(petUtList.Count > starCfg.cost_num2)
			petUtList.RemoveRange(starCfg.cost_num2, petUtList.Count - starCfg.cost_num2);
		// Added before sending, so the reply cannot arrive before the listener exists.
		ZEventCenter.AddEventListener("EV_PET_UP_STAR", ResUpStar);
		MsgPet.Instance.ReqUpStar(data.UiId, petUtList);
	}
}

//==============================================
//描述: 物品道具TIP
//==============================================

using UnityEngine;
using CEvent;
using UI;
using ZMG;

/// <summary>
/// Small tooltip whose content and position come from propData. OnOpen reads curTipsID and
/// curtipsType, fills the name and info labels from the matching config or data, then places the
/// tip with TipsPos. Listeners added in OnOpen and removed in OnClose keep TP_Info text current and
/// close the tip when other panels close.
/// </summary>
public class PropTipsFaceMdt : MediatorBase<PropTipsFaceView> {
	public int id = 0;
	private TIPS_TYPE tipsType = TIPS_TYPE.TP_None;
	
	
	public override PanelVO uiData {
		get { return PanelData.GetPanelVO(PanelID.PropTipsFace); }
	}

	public override void OnDestroy() {
		
	
	}
	
	public override void OnClose(){
		ZEventCenter.RemoveEventListener("UIMgr_CLOSE_PANEL", CloseZeven);
		ZEventCenter.RemoveEventListener("EV_PROP_TIPS_UPDATE",UpdateFace);
	}
	
	/// <summary>
	/// Only TP_Info tips are refreshed; other types keep the text set in OnOpen.
	/// </summary>
	public void UpdateFace(ZEvent e){
		if(tipsType == TIPS_TYPE.TP_Info){
			view.Label_Name_txt.text = ALDAREX.GameDataMgr.propData.tipsStr;
			view.Label_Info_txt.text = ALDAREX.GameDataMgr.propData.tipsInfoStr;
		}
	}
	
	/// <summary>
	/// Closes this tip on every panel-close event except one carrying the HeroNine panel. A null
	/// event or a non-PanelVO argument also closes it.
	/// </summary>
	public void CloseZeven(ZEvent e){
		bool a = false;
		if (e != default(ZEvent)) {
			if (e.arg != null && e.arg is PanelVO) {
				PanelVO uiData = e.arg as PanelVO;
				if (uiData.id == PanelID.HeroNine) {
					a =true;
				}
			}
		}
		if(!a){
			ALDAREX.FaceCenter.ClosePropTipsFace();
		}
	}
	
	public override void OnOpen() {
		
		ZEventCenter.AddEventListener("UIMgr_CLOSE_PANEL", CloseZeven);
		ZEventCenter.AddEventListener("EV_PROP_TIPS_UPDATE",UpdateFace);

		id = ALDAREX.GameDataMgr.propData.curTipsID;	
		tipsType = ALDAREX.GameDataMgr.propData.curtipsType;
		// Each case sets the name and prefixes the info with an NGUI colour tag. A type with no
		// case leaves both labels as they were.
		switch (tipsType) {
			case TIPS_TYPE.TP_Monster:
				JSCMonstersCfg cfg1 = CfgMgr.Instance.GetMonstersCfg(id);
				view.Label_Name_txt.text = cfg1.name;
				view.Label_Info_txt.text = EString.EFormat("[E5D4B2FF]{0}",cfg1.resume);
				break;
			case TIPS_TYPE.TP_Prop:
				JSCItemCfg cfg3 = CfgMgr.Instance.GetItemCfg(id);
				view.Label_Name_txt.text = cfg3.name;
				view.Label_Info_txt.text = EString.EFormat("[E5D4B2FF]{0}",cfg3.descrip);
				break;
			case TIPS_TYPE.TP_Skill:
				// Skill tips look up the skill on the currently selected hero rather than in a
				// config by id alone.
				HeroUnit heroUnit = ALDAREX.GameDataMgr.heroData.GetHeroUnit(ALDAREX.GameDataMgr.heroData.CurSeleteHeroId);
				SkillData si = heroUnit.GetSkillInfo((uint)id);
				view.Label_Name_txt.text = si.cfg.name;
				view.Label_Info_txt.text = EString.EFormat("[E5D4B2FF]{0}",si.SkillDescribe());
				break;
			case TIPS_TYPE.TP_Hero:
				JSCHerosCfg cfg4 = CfgMgr.Instance.GetHerosCfg(id);
				view.Label_Name_txt.text = cfg4.name;
				view.Label_Info_txt.text = EString.EFormat("[E5D4B2FF]{0}",cfg4.tipresume);
				break;

			case TIPS_TYPE.TP_HallofFame:
				JSCHallofFameItemsCfg cfg5 = CfgMgr.Instance.GetHallofFameItemsCfg(id);
				view.Label_Name_txt.text = cfg5.name;
				view.Label_Info_txt.text = EString.EFormat("[E5D4B2FF]{0}",cfg5.description);
				break;
			case TIPS_TYPE.TP_Pet:
				JSCPetsCfg cfg6 = CfgMgr.Instance.GetPetsCfg(id);
				view.Label_Name_txt.text = cfg6.name;
				view.Label_Info_txt.text = EString.EFormat("[E5D4B2FF]{0}",cfg6.tipresume);
				break;
			
			case TIPS_TYPE.TP_Info:
				view.Label_Name_txt.text = ALDAREX.GameDataMgr.propData.tipsStr;
				view.Label_Info_txt.text = ALDAREX.GameDataMgr.propData.tipsInfoStr;
				break;
			case TIPS_TYPE.TP_Beauty:
				JSCBeauty9NameCfg cfg = CfgMgr.Instance.GetBeauty9NameCfg(id);
				view.Label_Name_txt.text = cfg.name;
				view.Label_Info_txt.text = EString.EFormat("[E5D4B2FF]{0}",cfg.tips);
				break;
			case TIPS_TYPE.TP_LoyaltySoul:
				JSCZCSoulTypeCfg zcCfg = CfgMgr.Instance.GetZCSoulTypeCfg(id);
				view.Label_Name_txt.text = zcCfg.name;
				view.Label_Info_txt.text = EString.EFormat("[E5D4B2FF]{0}",JSUtil.FormatUIString(400305,ALDAREX.GameDataMgr.loyaltySoulData.GetAttitudeNameByList(zcCfg.strengthen_type),ALDAREX.GameDataMgr.loyaltySoulData.GetAttitudeNameByList(zcCfg.star_type)));
				break;
		}
		
		
		TipsPos();
		
	}
	
	public void TipsPos(){
		// Moves the tip to the stored world position, then clamps local x to [−900, 450] and y to
		// [−500, 250] and sets z to 0. For example, a local x of 600 becomes 450, while a y of
		// −100 is kept.
		view.Position_go.transform.position = ALDAREX.GameDataMgr.propData.curtipsPos;
		float x;
		if(view.Position_go.transform.localPosition.x < -900){
			x = -900;
		}else if(view.Position_go.transform.localPosition.x > 450){
			x = 450;
		}else{
			x = view.Position_go.transform.localPosition.x;
		}
		float y;
		if(view.Position_go.transform.localPosition.y < -500){
			y = -500;
		}else if(view.Position_go.transform.localPosition.y > 250){
			y = 250;
		}else{
			y = view.Position_go.transform.localPosition.y;
		}
		view.Position_go.transform.localPosition = new Vector3(x,y,0);
	}

	public override void OnInit() {
		
		
	}

}

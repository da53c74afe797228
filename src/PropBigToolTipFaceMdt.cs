//==============================================
//描述: 物品道具放大TIP
//==============================================

using UnityEngine;
using CEvent;
using UI;
using ZMG;

/// <summary>
/// Enlarged tip for a prop. SetData must run before OnOpen, which reads tipsType. Only
/// TipsType.prop fills the panel, using propData.curPropID; any other value leaves Obj_Prop_go
/// hidden.
/// </summary>
public class PropBigToolTipFaceMdt : MediatorBase<PropBigToolTipFaceView> {
	public int id = 0;
	public enum TipsType {
		prop = 1,
	}
	public TipsType tipsType = TipsType.prop;
	
	public override PanelVO uiData {
		get { return PanelData.GetPanelVO(PanelID.PropBigToolTipFace); }
	}

	public override int needPanelNum{
		get{ return 2;}
	}
	
	public override void OnDestroy() {
		
	
	}
	
	public override void OnClose(){
		ALDAREX.GameDataMgr.propData.curPropNum = 0;
	}
	
	public void SetData(int type){
		tipsType = (TipsType)type;
	}

	public override void OnOpen() {
		view.Obj_Prop_go.SetActive(false);
		
		// Resets the info panel one depth above this view so it draws on top.
		JSUtil.ResetPanel(view.Info_pn,view.depth + 1);
		//道具
		if(tipsType == TipsType.prop){
			view.Obj_Prop_go.SetActive(true);
			id = ALDAREX.GameDataMgr.propData.curPropID;
			
			view.InsIcon_inicon.SetIconType(() => {
				view.InsIcon_inicon.GoodsIcon.Initialize((uint)id);
			});
			PropUnit unit = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)id);
			view.Info_txt.text = unit.Describe;
			// A nonzero curPropNum overrides the count. OnClose resets it to 0 so it cannot carry
			// into later tips.
			if(ALDAREX.GameDataMgr.propData.curPropNum != 0){
				view.Label_num_txt.text = ALDAREX.GameDataMgr.propData.curPropNum + "";
			}else{
				view.Label_num_txt.text = unit.num + "";
			}
			JSUtil.SetNameStr(view.Lable_name_txt,unit);
		}
	}
	
	public override void OnInit() {
		UIEventListener.Get(view.Sprite_Bace_sp.gameObject).onClick += (GameObject go) => {	
			ALDAREX.FaceCenter.ClosePropBigToolTipFace();
		};
	}

}

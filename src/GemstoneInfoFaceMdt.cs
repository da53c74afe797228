/*
 * Shows details for the gemstone selected in equipData and offers one action. Opened from the bag,
 * it inlays the gemstone into the selected equipment; otherwise it takes the gemstone off. OnOpen
 * reads the equipment, gemstone, mode and slot from shared game data, and OnClickFunction sends
 * the matching request and closes the panel.
 */
using UnityEngine;
using CEvent;
using UI;
using ZMG;

public class GemstoneInfoFaceMdt : MediatorBase<GemstoneInfoFaceView> {
	
	private string equipID;
	
	private uint id;
	private InstanceIconItem InsIcon_inicon;
	public override PanelVO uiData {
		get { return PanelData.GetPanelVO(PanelID.GemstoneInfoFace); }
	}
	
	public override void OnClose() {
		ALDAREX.GameDataMgr.propData.curPropNum = 0;
	}
	
	private EQUIP_GEMSTONE_TYPE type;
	private EquipUnit equipUnit;
	private GemstoneUnit gemstoneUnit;
	public override void OnOpen() {
		equipID = ALDAREX.GameDataMgr.equipData.CurSeleteEquipId;
		equipUnit = ALDAREX.GameDataMgr.equipData.GetEquipUnit(equipID);
		id = (uint)ALDAREX.GameDataMgr.equipData.CurSeleteGemstoneID;
		type = ALDAREX.GameDataMgr.equipData.CurSeleteGemstoneType;
		gemstoneUnit = (GemstoneUnit)ALDAREX.GameDataMgr.propData.GetPropUnitInCfg(id);
		
		InsIcon_inicon.SetIconType(delegate() {
			InsIcon_inicon.GoodsIcon.Initialize(id);
		});
		view.Info_txt.text = gemstoneUnit.GetGamstoneAttStr();
		// A nonzero curPropNum overrides the displayed count. OnClose resets it to 0, so the
		// override lasts for one opening.
		if(ALDAREX.GameDataMgr.propData.curPropNum != 0){
			view.Label_num_txt.text = ALDAREX.GameDataMgr.propData.curPropNum + "";
		}else{
			view.Label_num_txt.text = gemstoneUnit.num + "";
		}
		JSUtil.SetNameStr(view.Lable_name_txt,gemstoneUnit);
		
		// In BAG mode the target slot comes from equipUnit.GetGemstonePos(); in the other mode it
		// is the slot the selected gemstone occupies.
		if(type == EQUIP_GEMSTONE_TYPE.BAG){
			pos = (uint)equipUnit.GetGemstonePos();
			view.Function_txt.text = JSUtil.FormatUIString(2002);
		}else{
			pos = (uint)ALDAREX.GameDataMgr.equipData.CurSeleteGemstonePos;
			view.Function_txt.text = JSUtil.FormatUIString(2027);
		}
	}
	
	public override void OnDestroy() {
		InsIcon_inicon = null;
		equipUnit = null;
		gemstoneUnit = null;
	}
	
	public override void OnInit() {
		// The icon wrapper is created once here and reused by every OnOpen.
		InsIcon_inicon = new InstanceIconItem(view.InsIcon_go.transform,IconType.Icon_goods);
		
		UIEventListener.Get(view.Sprite_Bace_sp.gameObject).onClick = OnclickClose;
		UIEventListener.Get(view.Function_btn.gameObject).onClick = OnClickFunction;
	}
	private uint pos;
	private void OnClickFunction(GameObject go){
		if(type == EQUIP_GEMSTONE_TYPE.BAG){
			// A pos of 0 means no slot is available: an error text is shown, nothing is sent and
			// the panel stays open.
			if(pos != 0){
				ZEventCenter.DispatchEvent(new ZEvent("EQUIP_GEMSTONE_BUTTON_UPDATE"));
				MsgEquip.Instance.ReqEquipGemstonePut(equipID,id,pos);
				OnclickClose(null);
			}else{
				FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR_CODE,0,JSUtil.FormatUIString(40845));
			}
		}else{
			// Both branches dispatch EQUIP_GEMSTONE_BUTTON_UPDATE before sending the request, then
			// close.
			ZEventCenter.DispatchEvent(new ZEvent("EQUIP_GEMSTONE_BUTTON_UPDATE"));
			MsgEquip.Instance.ReqEquipGemstoneTack(equipID,pos);
			OnclickClose(null);
		}
	}
	
	private void OnclickClose(GameObject go) {
		ALDAREX.FaceCenter.CloseGemstoneInfoFace();
	}
}

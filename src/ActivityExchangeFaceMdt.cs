/*
 * Runs an exchange dialog for one activity exchange entry. On open it reads the selected
 * ActivityExchangeUnit, works out how many exchanges the player may make, fills in the fixed item
 * and cost details, and shows the current count and total costs. The plus and minus buttons move
 * curExchangeNum by 1, 10 or 100 inside limitMinNum..limitMaxNum. Holding a 10 or 100 button
 * repeats the step through ZUpdate, which runs while the panel is registered with AllUpdate
 * between OnOpen and OnClose. The buy button sends a request chosen by exchange type and then
 * closes the panel.
 */
using UnityEngine;
using UI;
using ZMG;
using CEvent;
/// <summary>
/// 活动兑换  
/// </summary>
public class ActivityExchangeFaceMdt : MediatorBase<ActivityExchangeFaceView>,IZUpdate {

	private InstanceIconItem Icon;
	private PropData data;
	private ActivityExchangeUnit curUnit;
	/// <summary>
	/// Inclusive range for curExchangeNum. Every step method clamps to it, and SetDataInit resets
	/// both to at least 1 on each open.
	/// </summary>
	private int limitMaxNum;
	private int limitMinNum;
	private int curExchangeNum;
	private int curCostNum;

	/// <summary>
	/// Held state of the repeating buttons, set by the onPress handlers and polled each frame in
	/// ZUpdate.
	/// </summary>
	private bool isAddTenPress = false;
	private bool isCutTenPress = false;

	private bool isAddHundredPress = false;
	private bool isCutHundredPress = false;
	/// <summary>
	/// Seconds since the last repeat step. Both 10-step buttons share tenPressTime, and both
	/// 100-step buttons share HundredPressTime.
	/// </summary>
	float tenPressTime = 0;
	float HundredPressTime = 0;

	public override PanelVO uiData {
		get {
			return PanelData.GetPanelVO(PanelID.ActivityExchangeFace);
		}
	}
	
	public override void OnClose() {
		AllUpdate.RemoveUpdate(this);
	}
	
	/// <summary>
	/// SetDataInit must run first, because SetInfoInit and UpdateFace read curExchangeNum and
	/// UpdateFace colours the costs from the buy button state that SetDataInit sets.
	/// </summary>
	public override void OnOpen() {
		curUnit = ALDAREX.GameDataMgr.activityData.curExchangeUnit;
		SetDataInit();
		SetInfoInit();
		UpdateFace();
		AllUpdate.AddUpdate(this);
	}

	
	/// <summary>
	/// Single steps react to clicks, while the 10 and 100 steps react to press and release so they
	/// can repeat while held.
	/// </summary>
	public override void OnInit() {
		Icon = new InstanceIconItem(view.Icon_inicon,IconType.Icon_goods);
		data = ALDAREX.GameDataMgr.propData;
		UIEventListener.Get (view.Button_Addone_go).onClick = AddOne;
		UIEventListener.Get (view.Button_Addten_go).onPress = AddTenPress;

		UIEventListener.Get (view.Button_Cutone_go).onClick = CutOne;
		UIEventListener.Get (view.Button_Cutten_go).onPress = CutTenPress;

		UIEventListener.Get (view.Button_Buy_btn.gameObject).onClick = OnBuyBtn;
		UIEventListener.Get (view.Button_Cancel_btn.gameObject).onClick = OnCancel;
		UIEventListener.Get (view.Button_close_go.gameObject).onClick = OnCancel;

		UIEventListener.Get (view.Button_AddHundred_go).onPress = AddHundredPress;
		UIEventListener.Get (view.Button_CutHundred_go).onPress = CutHundredPress;
	}

	public override void OnDestroy(){

		Icon = null;		
		data = null;
	}

	void AddOne(GameObject go){

		// At the maximum the count stays the same, but the view is still refreshed.
		curExchangeNum = Mathf.Min (curExchangeNum+1, limitMaxNum);
		UpdateFace ();
	}
	void CutOne(GameObject go){
		curExchangeNum = Mathf.Max (curExchangeNum-1, limitMinNum);
		UpdateFace ();
	}

	void CutTenPress(GameObject go,bool ispress){
		isCutTenPress = ispress;
		// Starting the timer at -0.2 delays the first repeat. The press applies one step at once,
		// ZUpdate repeats when the timer reaches 0.1 (0.3 seconds after the press), and then
		// repeats every 0.1 seconds. Release resets the timer to 0.
		tenPressTime = isCutTenPress?-0.2f:0;
		if(isCutTenPress)  CutTen ();
	}

	void AddTenPress(GameObject go,bool ispress){
		isAddTenPress = ispress;
		tenPressTime =isAddTenPress?-0.2f:0;
		if(isAddTenPress)  AddTen ();
	}

	void AddTen(){
		curExchangeNum = Mathf.Min (curExchangeNum+10, limitMaxNum);
		UpdateFace ();
	}
	void CutTen(){
		curExchangeNum = Mathf.Max (curExchangeNum-10, limitMinNum);
		UpdateFace ();
	}

	void CutHundredPress(GameObject go,bool ispress){
		isCutHundredPress = ispress;
		// Uses the same timing scheme as the 10-step buttons, on HundredPressTime.
		HundredPressTime =isCutHundredPress?-0.2f:0;
		if(isCutHundredPress) CutHundred();
	}
	void AddHundredPress(GameObject go,bool ispress){
		isAddHundredPress = ispress;
		HundredPressTime =isAddHundredPress?-0.2f:0;
		if(isAddHundredPress)AddHundred ();
	}

	void AddHundred(){
		curExchangeNum = Mathf.Min (curExchangeNum+100, limitMaxNum);
		UpdateFace ();
	}
	void CutHundred(){
		curExchangeNum = Mathf.Max (curExchangeNum-100, limitMinNum);
		UpdateFace ();
	}
	void OnCancel(GameObject go)
	{

		ALDAREX.FaceCenter.CloseActivityExchangeFace ();
	}

	void SetDataInit(){
		// A numLimit of -1 means no limit and becomes int.MaxValue, so it never wins the Min
		// below.
		int maxnum = curUnit.numLimit ==-1?int.MaxValue : curUnit.numLimit;

		ExchangeType type = curUnit.type;

		// Charge-mall exchanges are bounded by the remaining charge integral divided by the first
		// cost, using integer division. For example, 250 points at 30 each allows 8 exchanges,
		// which is then compared with numLimit.
		if (type == ExchangeType.chargeMall) {
			limitMaxNum = Mathf.Min (maxnum, (int)ALDAREX.GameDataMgr.chargeMallData.leftChargeIntegral / curUnit.needItem01Num);
			
		} else if(curUnit.needItem02ID == 0){
			// Single-cost exchange: bounded by numLimit and by what propData.GetMaxCount returns
			// for the first cost item and amount.
			limitMaxNum = Mathf.Min (maxnum, data.GetMaxCount (curUnit.needItem01ID, curUnit.needItem01Num)); 
		}else{
			// Two-cost exchange: the smallest of numLimit and the counts for both cost items.
			limitMaxNum = Mathf.Min (new int[]{
				maxnum,
				data.GetMaxCount (curUnit.needItem01ID, curUnit.needItem01Num), 
				data.GetMaxCount (curUnit.needItem02ID, curUnit.needItem02Num)
			}); 
		}

		// Both branches start the count at 1. When the maximum is 0 or less, the range is pinned
		// to 1..1 so the steppers cannot move, and the buy button is disabled, which UpdateFace
		// then shows as red cost text.
		if (limitMaxNum > 0) {
			curExchangeNum = 1;
			limitMinNum = 1;
			view.Button_Buy_btn.state =UIButtonColor.State.Normal;
			view.Button_Buy_btn.isEnabled = true;
		} else {
			curExchangeNum = 1;
			limitMinNum = 1;
			limitMaxNum = 1;	
			view.Button_Buy_btn.state =UIButtonColor.State.Disabled;		
			view.Button_Buy_btn.isEnabled = false;
		}
	}

	/// <summary>
	/// Fills the parts that stay fixed while the panel is open: title, item name, owned amount,
	/// item icon, cost currency icons and the limit tip.
	/// </summary>
	void SetInfoInit(){
		PropUnit unit =  data. GetPropUnitInCfg ((uint)curUnit.itemID,0u);
		view.Title_txt.text = curUnit.titleText == 0 ? 
			JSUtil.FormatUIString(40850):
			JSUtil.FormatUIString(31);
		JSUtil.SetNameStr (view.name_txt,unit);
			
		// For item ID 4000002 the owned amount is the player's Copper formatted by
		// JSUtil.NumToString; any other item shows its prop count.
		if (curUnit.itemID == 4000002) {
			view.had_txt.text = JSUtil.NumToString (ALDAREX.GameDataMgr.playerData.Copper, 1);
		} else {
			view.had_txt.text = data.GetPropUnitCount ((uint)curUnit.itemID).ToString ();
		}

		// The icon starts at itemNum times the current count, and UpdateFace sets this number
		// again after every change.
		Icon.SetIconType (() => {
			Icon.GoodsIcon.Initialize (unit.id);
			Icon.GoodsIcon.SetGoodNum ((uint)curUnit.itemNum * (uint)curExchangeNum);
			Icon.GoodsIcon.SetTipsFace (true);
		});

		switch (curUnit.type) {
		case ExchangeType.chargeMall:
			view.moneyType1_sp.spriteName = "icon_cjscjifen";
			break;
		default:
			PropUnit moneyUnit1 =  data. GetPropUnitInCfg ((uint)curUnit.needItem01ID,0u);
			view.moneyType1_sp.spriteName = moneyUnit1.config.largeIcon;
			break;
		}
		if (curUnit.needItem02ID != 0) {
			view.money02_go.SetActive (true);
			PropUnit moneyUnit02 =  data. GetPropUnitInCfg ((uint)curUnit.needItem02ID,0u);
			view.moneyType2_sp.spriteName = moneyUnit02.config.largeIcon;
		} else {
			view.money02_go.SetActive (false);
		}
		// A positive numLimit shows the limit in green, 0 shows a red message, and a negative
		// value such as -1 shows a different green message.
		if (curUnit.numLimit > 0) {
			view.tips_txt.text = JSUtil.GetGreenTxt(curUnit.titleText == 0 ? 
				JSUtil.FormatUIString(40859 ,curUnit.numLimit) : 
				JSUtil.FormatUIString(7023,curUnit.numLimit));
		} else if (curUnit.numLimit == 0) {
			view.tips_txt.text = JSUtil.GetRedTxt(JSUtil.FormatUIString(40865));		
		} else {
			view.tips_txt.text = JSUtil.GetGreenTxt(JSUtil.FormatUIString(40864));
		}

	}

	/// <summary>
	/// Called after every count change. Each cost is the per-exchange amount times the count
	/// (needItem01Num 20 and count 3 gives 60). The costs are wrapped in NGUI red colour markup
	/// when the buy button is disabled.
	/// </summary>
	void UpdateFace(){
		if (view.Button_Buy_btn.state == UIButtonColor.State.Disabled) {
			view.Type1_txt.text = EString.EFormat ("[ff0000]{0}[-]",(curUnit.needItem01Num * curExchangeNum).ToString());
		} else {
			view.Type1_txt.text = (curUnit.needItem01Num * curExchangeNum).ToString();
		}
		if (curUnit.needItem02ID != 0) {
			if (view.Button_Buy_btn.state == UIButtonColor.State.Disabled) {
				view.Type2_txt.text = EString.EFormat ("[ff0000]{0}[-]",(curUnit.needItem02Num * curExchangeNum).ToString());
			} else {
				view.Type2_txt.text = (curUnit.needItem02Num * curExchangeNum).ToString ();
			}
		}

		view.Label_center_txt.text = curExchangeNum.ToString ();

		Icon.SetIconType (() => {
			Icon.GoodsIcon.Initialize ((uint)curUnit.itemID);
			Icon.GoodsIcon.SetGoodNum ((uint)curUnit.itemNum * (uint)curExchangeNum);
		});	

		if(curUnit.type == ExchangeType.XianShiZheKou){
			view.Buy_txt.text = JSUtil.FormatUIString (31);
		}
		else{
			view.Buy_txt.text = JSUtil.FormatUIString (40850);
		}
	}

	/// <summary>
	/// The else-if chain lets only one held button repeat at a time, checked in the order add 10,
	/// cut 10, add 100, cut 100.
	/// </summary>
	public void ZUpdate ()
	{
		if (isAddTenPress) {
			tenPressTime += Time.deltaTime;
			if(tenPressTime >= 0.1f){
				AddTen ();
				tenPressTime = 0;
			}
		} else if (isCutTenPress) {
			tenPressTime += Time.deltaTime;
			if(tenPressTime >= 0.1f){
				CutTen ();
				tenPressTime = 0;
			}
		} else if (isAddHundredPress) {
			HundredPressTime += Time.deltaTime;
			if(HundredPressTime >= 0.1f){
				AddHundred ();
				HundredPressTime = 0;
			}
		} else if (isCutHundredPress) {
			HundredPressTime += Time.deltaTime;
			if(HundredPressTime >= 0.1f){
				CutHundred ();
				HundredPressTime = 0;
			}
		}
	}

	void OnBuyBtn(GameObject go){
		// A non-zero activityID must still be active; otherwise a floating message is shown and
		// the panel stays open.
		if(curUnit.activityID != 0 && !ALDAREX.GameDataMgr.activityData.isHaveActivity(curUnit.activityID)){
			FloatTextMgr.FloatText(FLOAT_TEXT_ID.STR, 0, new object[] { JSUtil.FormatUIString(10000) });
			return;
		}
		// Only these three types send a request; any other type just closes the panel.
		switch (curUnit.type) {
		case ExchangeType.moneyTree:
			MsgActivity.Instance.ReqMoneyTreeExchange (curUnit.activityID, curUnit.id, curExchangeNum);
			break;
		case ExchangeType.chargeMall:
			MsgChargeMall.Instance.ReqExchange((uint)curUnit.activityID,(uint)curUnit.id,(uint)curExchangeNum);
			break;
		case ExchangeType.XianShiZheKou:
			MsgActivity.Instance.ResTiaoZhanGouMai ((uint)ALDAREX.GameDataMgr.activityData.curSeleteTaskUnit.paramater2, (uint)curUnit.id,(uint)curUnit.activityID ,curExchangeNum);
			break;
		}
		OnCancel (null);
	}
}

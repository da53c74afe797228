/*
 * Drives the GM command panel. Pressing Enter in the input or clicking OK reads the input text.
 * Commands that begin with "CD ", "cd " or "Cd " run locally through ClientDebug, and any other
 * text goes to the server with MsgMisc.ReqGM. Each accepted command is then added to a rolling log
 * shown in info_txt, and the input is cleared.
 */
using System.Collections.Generic;
using CEvent;
using UnityEngine;
using DRARIRO;
using UI;

/// <summary>
/// GM UI MED
/// </summary>
public class GMMdt:MediatorBase<GmUIPanel> {
	
	public override PanelVO uiData
	{
		get { return PanelData.GetPanelVO(PanelID.GM); }
	}

	public override void OnClose() {
		
	}
	UIInput input;
	public override void OnOpen() {
		
	}
	public override void OnInit() {
		input = view.input_txt.GetComponent<UIInput> ();
		input.onSubmit.Add (new EventDelegate (OnSubmit));
		UIEventListener.Get (view.ok_btn.gameObject).onClick = OnOkClickHander;
		UIEventListener.Get (view.close_btn.gameObject).onClick = OnCloseClickHander;
	}
	void OnSubmit(){
		OnOkClickHander (null);
	}
	void OnCloseClickHander(GameObject go){

		ALDAREX.FaceCenter.CloseGM ();
	}

	void OnOkClickHander(GameObject go){
		string commandText = view.input_txt.text;
		// Empty text and the literal hint string are ignored, so nothing is sent or logged.
		if (commandText.Length >0  && commandText !="在此输入") {
			if (commandText.StartsWith ("CD ") || commandText.StartsWith ("cd ") || commandText.StartsWith ("Cd ")) {
				ClientDebug(commandText);
			} else {				
				MsgMisc.Instance.ReqGM (commandText);
			}
			AddLog (commandText);
			input.value = string.Empty;
		}

	}

	/// <summary>
	/// Splits on single spaces: token 1 picks the subcommand and token 2 is its argument, so "cd
	/// guide 12" finishes guide 12. With fewer than two tokens nothing happens and nothing is
	/// logged, while an unknown subcommand logs a failure message. Numeric arguments go through
	/// int.Parse or uint.Parse, which throw on non-numeric text.
	/// </summary>
	void ClientDebug(string gmStr){
		string[] strArr = gmStr.Split (' ');
		string errorText = "";
		if (strArr.Length >= 2) {
			switch(strArr[1])
			{
				case "open":
					ZEventCenter.DispatchEvent(new ZEvent("BATTLE_START",int.Parse(strArr[2])));
					break;
				case "close":
					ZEventCenter.DispatchEvent(new ZEvent("BATTLE_ENDED",int.Parse(strArr[2])));
					break;
				case "ip":
					ZEventCenter.DispatchEvent(new CEvent.ZEvent("GM_INPUT_IP",strArr[2]));
					break;
				case "huifang":
					MsgArena.Instance.ReqGetReplayData(strArr[2]);
					break;
				case "10037":
					// Sums the strengthen cost for levels 1 through 9 of one fixed equip unit and
					// logs the total.
					int tonStarMaterialNumber = 0;
					for (int j = 1; j < 10;j++){
						tonStarMaterialNumber +=(int)ALDAREX.GameDataMgr.equipData.GetEquipUnit("5745a01d6edbefe0100f8974").GetEquipStrengthenCost((uint)j);
					}
					EDebug.Log(EString.EFormat("强化花费{0}",tonStarMaterialNumber));
					break;
				case "guide":
					// With exactly one argument only that guide is finished; otherwise all guides
					// are.
					if(strArr.Length == 3){
						ALDAREX.GameDataMgr.guideData.GM_FinishGuideByID(uint.Parse(strArr[2]));
					}else{
						ALDAREX.GameDataMgr.guideData.GM_FinishGuideAll();
					}
					break;
				case "guideremove":
					if(strArr.Length != 3) break;
					ALDAREX.GameDataMgr.guideData.GM_RemoveGuideGroup(uint.Parse(strArr[2]));
					break;
				case "getlog":
					// Needs a file name. An optional fourth token replaces the default upload
					// destination, and a second upload named "none" follows in every case.
					if(strArr.Length <= 2) break;
					string fileName = strArr[2];
					if(strArr.Length > 3){
						string address = strArr[3];
						EDebug.UploadLogFile(fileName,address);
					}else{
						EDebug.UploadLogFile(fileName, "gm-logs@mail.example");
					
					}
					EDebug.UploadLogFile("none", "gm-logs@mail.example");
					break;
				case "pass":
					OnYijiantongguan();
					break;

				case "fps":
					Application.targetFrameRate = int.Parse(strArr[2]);					
					break;
				case "triggerGuide":
					ALDAREX.GuideMgr.OpenGuide(ALDAREX.GameDataMgr.guideData.GetGuideVO(int.Parse(strArr[2]), true));
					break;
				case "campfight":
					ALDAREX.GameDataMgr.campFightData.cfState = int.Parse(strArr[2]);
					// The state is also written to PlayerPrefs under "campfightState", so it
					// persists.
					PlayerPrefs.SetInt("campfightState", ALDAREX.GameDataMgr.campFightData.cfState);
					break;		
				default:
					errorText = "没有该指令";
					break;
			}
		}
		if (!string.IsNullOrEmpty(errorText))
		{
			EDebug.Log(EString.EFormat("使用 {1} 指令失败，请检查\n{0}", errorText, gmStr));
		}
	}

	T[] GetAllObj<T>() where T : UnityEngine.Object{
		UnityEngine.Object[] objs = UnityEngine.Object.FindObjectsOfType<T>();
		return (T[])objs;
	}

	/// <summary>
	/// Records the player's level and exp, plus each fighting hero with a heroID above 0, into
	/// winData. It then reports the current map as finished with 3 stars, 1000 copper and state 1
	/// through ReqChapterExit.
	/// </summary>
	void OnYijiantongguan(){
		EDebug.Log ("操作一键通关");
		//应用英雄数据
		ALDAREX.GameDataMgr.winData.Assin (ALDAREX.GameDataMgr.playerData.Level, ALDAREX.GameDataMgr.playerData.Exp);
		for (int i = 0; i < ALDAREX.GameDataMgr.playerData.Fighting.Length; i++) {
			if (ALDAREX.GameDataMgr.playerData.Fighting [i].heroID > 0) {
				HeroUnit heroData = ALDAREX.GameDataMgr.heroData.GetHeroUnit ((uint)ALDAREX.GameDataMgr.playerData.Fighting [i].heroID);
				ALDAREX.GameDataMgr.winData.SetWinHeroData (new WinUIData.WinHeroData (heroData.id, heroData.lv, heroData.exp));
			}
		}

		ALDAREX.LevelMgr.reqFinishData.id = ALDAREX.GameDataMgr.levelData.curMapID;
		ALDAREX.LevelMgr.reqFinishData.stars = 3;
		ALDAREX.LevelMgr.reqFinishData.copper = 1000;
		ALDAREX.LevelMgr.reqFinishData.state = 1;
		MsgLevel.Instance.ReqChapterExit (ALDAREX.LevelMgr.reqFinishData);
	}

	List<string> outs = new List<string>();
	/// <summary>
	/// Keeps at most 19 entries, so the 20th add removes the oldest. The view is redrawn only while
	/// the panel is open.
	/// </summary>
	public void AddLog(string log)
	{
		if (!string.IsNullOrEmpty(log))
		{
			outs.Add(log);
			if (outs.Count > 19)
				outs.RemoveAt(0);
			if (this.isOpen)
				ShowLog();
		}
	}
	/// <summary>
	/// Rebuilds the whole text on each call, one entry per line.
	/// </summary>
	void ShowLog()
	{
		string logText = string.Empty;
		for (int i = 0; i < outs.Count; i++){
			logText += outs[i] + "\n";
		}
		view.info_txt.text = logText;
	}
}

/*
 * Runs a feedback form with two category toggles, bug (2) and suggest (1). OnOpen hooks the
 * input's change event so suggestLab follows the typed text, subscribes to the send reply and
 * selects the bug category. Send requires non-empty text and passes the category value and text to
 * MsgGameSuggest. The reply shows a float text, empties the input and restores the hint label.
 */
using System.Collections.Generic;
using UI;
using UnityEngine;
using ZMG;
using CEvent;

public class GameSuggestFaceMdt : MediatorBase<GameSuggestUIPanel> {
	/// <summary>
	/// These values are sent as the category code through a uint cast.
	/// </summary>
	enum toggleType
	{
		bug = 2,
		suggest = 1,
	}
	
    /// <summary>
    /// -1 matches neither toggle, so the first selection in OnOpen is never skipped; on later opens
    /// it keeps the previous category.
    /// </summary>
    int curTogValue = -1;
    Dictionary<GameObject, MToggleItem> toggleDic = new Dictionary<GameObject, MToggleItem>();

    string suggestLab;

    public override PanelVO uiData {
        get {
            return PanelData.GetPanelVO(PanelID.GameSuggestFace);
        }
    }
	
    public override void OnDestroy() {
        base.OnDestroy();
        ItemBase.ClearItemBase(toggleDic);
    }

    public override void OnClose() {
        CEvent.ZEventCenter.RemoveEventListener("EV_GAMESUGGEST_SEND", ResSendInfo);
    }

    public override void OnOpen() {
        EventDelegate.Add(view.Panel_content_ip.onChange, change);
        CEvent.ZEventCenter.AddEventListener("EV_GAMESUGGEST_SEND", ResSendInfo);

        OnClickToggleBtn(view.Button_bug_go);
    }

    public override void OnInit() {
        MToggleItem mtoggleitem1 = new MToggleItem(view.Button_bug_go.gameObject, null, (int)toggleType.bug);
        toggleDic.Add(view.Button_bug_go.gameObject, mtoggleitem1);
        UIEventListener.Get(view.Button_bug_go).onClick = OnClickToggleBtn;

        MToggleItem mtoggleitem2 = new MToggleItem(view.Button_suggest_go.gameObject, null, (int)toggleType.suggest);
        toggleDic.Add(view.Button_suggest_go.gameObject, mtoggleitem2);
        UIEventListener.Get(view.Button_suggest_go).onClick = OnClickToggleBtn;
        // Custom font colours are set on the suggest toggle only.
        mtoggleitem2.SetFontStateColor(new Color(255f, 255f, 255f), new Color(230f / 255f, 212 / 255f, 158 / 255f), new Color(255f, 255f, 255f), new Color(129f / 255f, 94 / 255f, 68 / 255f));

        UIEventListener.Get(view.Button_send_go).onClick = OnClickSendBtn;

        UIEventListener.Get(view.Button_close_go).onClick = OnClickCloseBtn;
    }


    void OnClickToggleBtn(GameObject go) {
        // Clicking the already selected toggle does nothing, so typed text is kept.
        if (curTogValue == toggleDic[go].ToggleValue) {
            return;
        }
        curTogValue = toggleDic[go].ToggleValue;
        view.Panel_content_ip.value = "";
		view.title_txt.text = curTogValue == (int)toggleType.bug ? JSUtil.FormatUIString ((int)UITxt.GAMESUGGEST_BUGEXPLAIN) : JSUtil.FormatUIString ((int)UITxt.GAMESUGGEST_GAMESUGGEST);
        UpdateInputShow();
        var enm = toggleDic.GetEnumerator();
        while (enm.MoveNext()) {
            enm.Current.Value.UpdateView((curTogValue == enm.Current.Value.ToggleValue));
        }
    }

    /// <summary>关闭按钮</summary>
    void OnClickCloseBtn(GameObject go) {
        ALDAREX.FaceCenter.CloseGameSuggestFace();
    }

    /// <summary>玩家反馈按钮</summary>
    void OnClickSendBtn(GameObject go) {
        // suggestLab stays null until the first change callback; null or empty shows the
        // must-not-be-empty float text.
        if(string.IsNullOrEmpty(suggestLab)){
			FloatTextMgr.FloatText((FLOAT_TEXT_ID)1, 0, JSUtil.FormatUIString((int)UITxt.GAMESUGGEST_SUGGESTNOEMPTY));
			return;
		}
        MsgGameSuggest.Instance.ReqSuggest((uint)curTogValue, suggestLab);
    }

    void ResSendInfo(ZEvent ev) {
		FloatTextMgr.FloatText((FLOAT_TEXT_ID)1, 0, JSUtil.FormatUIString ((int)UITxt.GAMESUGGEST_GAMESENDOK));
        view.Panel_content_ip.value = "";
        UpdateInputShow();
    }

    /// <summary>
    /// Values other than 1 or 2, such as -1, leave the label unchanged.
    /// </summary>
    void UpdateInputShow() {
        switch (curTogValue)
		{
			case (int)toggleType.suggest:
				view.Label_content_txt.text = JSUtil.FormatUIString((int)UITxt.GAMESUGGEST_GAMESUGGEST);
				break;
			case (int)toggleType.bug:
				view.Label_content_txt.text = JSUtil.FormatUIString((int)UITxt.GAMESUGGEST_BUGEXPLAIN);
				break;
		}
    }
    /// <summary>
    /// Called on every input change and copies the current text.
    /// </summary>
    void change() {
        suggestLab = view.Panel_content_ip.value;
    }
}

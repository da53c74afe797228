/*
 * Runs a help panel that lists FAQ entries as toggles and lets the player praise the shown answer.
 * OnInit reads a "start-end" range from a UI text and creates one toggle per integer in it. Each
 * toggle value plus 20 serves both as the request key for praise info and as the UI text id of the
 * answer. OnOpen subscribes to two events and requests info for the first entry. ResPraiseInfo
 * then fills the count, the button state, the answer text and the toggle highlight, and OnClose
 * unsubscribes.
 */
using System.Collections.Generic;
using UI;
using UnityEngine;
using DRARIRO;
using CEvent;

public class GameHelperFaceMdt : MediatorBase<GameHelperUIPanel> {
    int curTogValue;
    Dictionary<GameObject, MToggleItem> toggleDic = new Dictionary<GameObject, MToggleItem>();

    public override PanelVO uiData {
        get {
            return PanelData.GetPanelVO(PanelID.GameHelperFace);
        }
    }

    public override int needPanelNum {
        get {
            return 4;
        }
    }

    public override void OnInit() {
        UIEventListener.Get(view.Button_parise_go).onClick = OnClickPraiseBtn;

        // The text must hold two integers around a '-': "1-5" creates toggles 1 to 5, each
        // labelled with UI text 1 to 5; a non-number makes int.Parse throw, and a text without '-'
        // leaves faqStr[1] out of range.
        string[] faqStr  = JSUtil.SplitStr(JSUtil.FormatUIString((int)UITxt.GAMEHELPER_FAQ_LIBRARY), '-');
        int str = int.Parse(faqStr[0]);
        int end = int.Parse(faqStr[1]);
        for (int i = str; i <= end; ++i) {
            // Clones the hidden template into the grid; the clone is the dictionary key that
            // OnClickToggleBtn uses to find its toggle.
            GameObject go = GameObject_Instantiate.Instantiate(view.Button_toggleItem_go);
            GameObject_Hierarchy.ChangeParent(go, view.Grid_toggle_grd.gameObject, true);
            go.SetActive(true);
            UIEventListener.Get(go).onClick = OnClickToggleBtn;
            MToggleItem mtoggleitem = new MToggleItem(go, null, i);
            mtoggleitem.SetToggleName(JSUtil.FormatUIString(i));
            mtoggleitem.SetFontStateColor(new Color(255f, 255f, 255f), new Color(230f / 255f, 212 / 255f, 158 / 255f), new Color(255f, 255f, 255f), new Color(129f / 255f, 94 / 255f, 68 / 255f));
            toggleDic.Add(go, mtoggleitem);
        }
        // Asks the grid to lay out the newly added children.
        view.Grid_toggle_grd.repositionNow = true;
        UIEventListener.Get(view.Button_parise_go).onClick = OnClickPraiseBtn;
        UIEventListener.Get(view.Button_close_go).onClick = OnClickCloseBtn;
    }

    public override void OnOpen() {
        // The content and toggle panels sit one above the base panel and the person panel two
        // above, so they draw over it.
        view.Panel_content_pn.depth = view.panel.depth + 1;
        view.Panel_person_pn.depth = view.panel.depth + 2;
        view.Panel_toggle_pn.depth = view.panel.depth + 1;
        CEvent.ZEventCenter.AddEventListener("EV_GAMEHELPER_INFO", ResPraiseInfo);
        CEvent.ZEventCenter.AddEventListener("EV_GAMEHELPER_PRAISE", ResPraise);
        view.Panel_toggle_pn.transform.GetComponent<UIScrollView>().ResetPosition();
        // Re-reads the range start, so each open starts again at the first entry; the highlight
        // only updates once the info reply arrives.
        curTogValue = int.Parse(JSUtil.SplitStr(JSUtil.FormatUIString((int)UITxt.GAMEHELPER_FAQ_LIBRARY), '-')[0]);
        MsgGameHelper.Instance.ReqPraiseInfo((uint)GetContextId(curTogValue));
    }

    public override void OnClose() {
        CEvent.ZEventCenter.RemoveEventListener("EV_GAMEHELPER_INFO", ResPraiseInfo);
        CEvent.ZEventCenter.RemoveEventListener("EV_GAMEHELPER_PRAISE", ResPraise);
    }

    public override void OnDestroy() {
        base.OnDestroy();
        ItemBase.ClearItemBase(toggleDic);
    }

    void ResPraise(ZEvent ev) {
        SetBtnState(false);
        // Adds one to the shown count locally instead of requesting the info again.
        view.Label_parise_txt.text = (view.Label_parise_txt.intText + 1).ToString();
    }

    void ResPraiseInfo(ZEvent ev) {
        // arg carries the praise count; arg1 of 0 means the player has not praised yet, which
        // enables the button.
        uint count = (uint)ev.arg;
        uint isSelf = (uint)ev.arg1;
        view.Label_parise_txt.text = count.ToString();
        SetBtnState(isSelf == 0);
        view.Label_content_txt.text = JSUtil.FormatUIString(GetContextId(curTogValue));
        var enm = toggleDic.GetEnumerator();
        while (enm.MoveNext()) {
            // Highlights only the toggle whose value matches the current selection.
            enm.Current.Value.UpdateView((curTogValue == enm.Current.Value.ToggleValue));
        }
    }

    /// <summary>关闭按钮</summary>
    void OnClickCloseBtn(GameObject go) {
        ALDAREX.FaceCenter.CloseGameHelperFace();
    }

    void OnClickToggleBtn(GameObject go) {
        // The selection changes at once, but the answer text and highlight wait for the reply.
        curTogValue = toggleDic[go].ToggleValue;
        MsgGameHelper.Instance.ReqPraiseInfo((uint)GetContextId(curTogValue));
    }

    /// <summary>点赞</summary>
    void OnClickPraiseBtn(GameObject go) {
        MsgGameHelper.Instance.ReqPraise((uint)GetContextId(curTogValue));
    }

    void SetBtnState(bool isState) {
        view.Label_parise_state_txt.text = isState ? JSUtil.FormatUIString((int)UITxt.GAMEHELPER_PRAISE) : JSUtil.FormatUIString((int)UITxt.GAMEHELPER_PRAISED);
        // A red channel of 0 tints the button as disabled, and turning off the collider blocks
        // further clicks.
        view.Button_parise_go.GetComponent<UISprite>().color = new Color(isState ? 1 : 0, 1, 1);
        view.Button_parise_go.transform.Find("Sprite").GetComponent<UISprite>().color = new Color(isState ? 1 : 0, 1, 1);
        view.Button_parise_go.GetComponent<BoxCollider>().enabled = isState;
    }
	
	/// <summary>
	/// Example: toggle 3 maps to 23.
	/// </summary>
	int GetContextId(int key){
		return key + 20;
	}
}

/*
 * Drives the shared confirm dialog. On open it reads the pending request from
 * GameDataMgr.dialogData, sizes the background, sets the text, lays out up to three buttons (OK,
 * Reset, Cancel) for the requested DialogType, stores the callbacks and clears the request. The
 * OK, Reset and Cancel buttons close the dialog through FaceCenter.CloseDialogFace before running
 * their callback, and the close button runs none. Two optional check boxes keep their state in the
 * static checkState and in curLoginCheckState. The second box reports its state through the static
 * LoginCheckStateMethod. While the dialog is open, EV_DIALOG_SETCONTENT can replace the body text.
 */
using System;
using UnityEngine;
using CEvent;
using UI;

public class DialogFaceMdt : MediatorBase<DialogFaceView>
{
    /// <summary>
    /// Static tips check-box state: -1 hides the box, 0 shows it unticked and 1 ticked. OnClose
    /// turns 1 into raidersTurntableData.haveNotTips = 1 and resets the state to -1, so a caller
    /// has to set it again before each opening.
    /// </summary>
    public static int checkState = -1;
    /// <summary>
    /// Same states for the current-login check box; SetData sets it to 0 or -1 from
    /// dialogData.isCurLoginTip.
    /// </summary>
    private int curLoginCheckState = -1;
    /// <summary>
    /// One-shot flag: only a Middle_Sure layout consumes it, dispatching EV_CAPTURE_SCREENSHOT and
    /// clearing it.
    /// </summary>
    public static bool isCutImage = false;
    /// <summary>
    /// Receives the current-login box's ticked state after every click on that box; OnClose and
    /// OnDestroy drop it.
    /// </summary>
    public static System.Action <bool> LoginCheckStateMethod = null;
    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.DialogFace);
        }
    }
    /// <summary>
    /// Height pairs for the tall (type 0) and short (type 1) layouts used by SetBackGroundHW; the
    /// widths there are fixed at 742 and 734.
    /// </summary>
    int background_height_max = 561;
    int ditu_height_max = 553;
    int labelFile_up_pos = 200;
    int background_height_min = 400;
    int ditu_height_min = 390;
    int labelFile_down_pos = 20;
    /// <summary>
    /// Indexed by layout type, so only types 0 and 1 are valid; any other value throws in
    /// SetBackGroundHW.
    /// </summary>
    float[] file_pos_arr = new float[2] { 219, 133 };
    public override void OnDestroy()
    {
        // Dropping the callbacks releases the caller closures they capture once the mediator is
        // destroyed.
        OkCall = null;
        ResetCall = null;
        CancelCall = null;
        LoginCheckStateMethod = null;
    }

    public override void OnClose()
    {
        ZEventCenter.RemoveEventListener("EV_DIALOG_SETCONTENT", SetContent);
        ALDAREX.GameDataMgr.dialogData.Clear();
        // A ticked tips box is written through to the turntable data only here, on close,
        // whichever button closed the dialog.
        if (checkState == 1)
        {
            ALDAREX.GameDataMgr.raidersTurntableData.haveNotTips = 1;
        }
        checkState = -1;
        LoginCheckStateMethod = null;
        curLoginCheckState = -1;
    }
    public override void OnOpen()
    {
        UIEventListener.Get(view.OKBtn_sp.gameObject).onClick = OnClick_Ok;
        UIEventListener.Get(view.ReSetBtn_sp.gameObject).onClick = OnClick_Reset;
        UIEventListener.Get(view.CancelBtn_sp.gameObject).onClick = OnClick_Cancel;
        UIEventListener.Get(view.CloseBtn_sp.gameObject).onClick = OnClick_Close;
        ZEventCenter.AddEventListener("EV_DIALOG_SETCONTENT", SetContent);
        DialogData data = ALDAREX.GameDataMgr.dialogData;
        // All display data comes from the shared dialogData request, which is cleared after use so
        // a stale request cannot reappear on the next open.
        SetData(data.content, data.dialogType, data.backCalls, data.parms, data.isCloseBtn, data.isLeft, data.type, data.layerz);
        SetOffsetY(ALDAREX.GameDataMgr.dialogData.offsetY);
        // Must follow SetData, which still reads dialogData.isCurLoginTip.
        data.Clear();

    }
    public override int needPanelNum
    {
        get
        {
            return 3;
        }
    }

    /// <summary>
    /// Type 0 is the tall layout with the extra Sprite_ditu01 panel shown and the text at y 200.
    /// Type 1 is the short layout with that panel hidden and the text at y 20.
    /// </summary>
    public void SetBackGroundHW(int type)
    {
        // Initial position from file_pos_arr; both handled types replace it below.
        view.content_txt.transform.localPosition = new Vector3(0, file_pos_arr[type], 0);
        switch (type)
        {
            case 0:
                view.SpriteBG_sp.SetDimensions(742, background_height_max);
                view.Sprite_ditu_sp.SetDimensions(734, ditu_height_max);
                view.Sprite_ditu01_sp.gameObject.SetActive(true);
                view.content_txt.transform.localPosition = new Vector3(0, labelFile_up_pos, 0);
                break;
            case 1:
                view.SpriteBG_sp.SetDimensions(742, background_height_min);
                view.Sprite_ditu_sp.SetDimensions(734, ditu_height_min);
                view.content_txt.transform.localPosition = new Vector3(0, labelFile_down_pos, 0);
                view.Sprite_ditu01_sp.gameObject.SetActive(false);
                break;
        }
    }
    public void SetOffsetY(float y)
    {
        view.mTransform.localPosition = new Vector3(0, y, 0);

    }

    /// <summary>
    /// Callers choose the buttons through dialogType. strs supplies labels only for None and
    /// Center_rest, and isLeft affects only None. Depth comes from layerz as the z position.
    /// </summary>
    public void SetData(string content,
        DialogType dialogType = DialogType.Cancel_Sure,
        System.Action[] backCalls = null,
        string[] strs = null,
        bool isCloseBtn = false,
        bool isLeft = true,
        int type = 0,
        int layerz = 0)
    {
        SetBackGroundHW(type);
        view.mTransform.localPosition = new Vector3(view.mTransform.localPosition.x, view.mTransform.localPosition.y, layerz);
        view.content_txt.text = content;

        view.CloseBtn_sp.gameObject.SetActive(isCloseBtn);

        // Callbacks are cleared first so a request with fewer callbacks never inherits ones from
        // an earlier dialog.
        OkCall = null;
        CancelCall = null;
        ResetCall = null;
        // Mapping by length: 1 gives OK only, and 2 gives OK and Cancel. 3 gives OK, Reset and
        // Cancel in that order. 4 or more gives OK only, since neither later branch matches.
        if (backCalls != null && backCalls.Length > 0)
        {
            if (backCalls.Length >= 1)
            {
                OkCall = backCalls[0];
            }
            if (backCalls.Length == 2)
            {
                CancelCall = backCalls[1];
            }
            else if (backCalls.Length == 3)
            {
                ResetCall = backCalls[1];
                CancelCall = backCalls[2];
            }

        }
        //重置
        float[] threeBtns = new float[3] { -340, -40, 260 };
        //取消确定
        float[] twoBtns = new float[2] { -194, 127 };
        // threeBtns holds the x positions left, middle and right (-340, -40, 260). twoBtns holds
        // left and right (-194, 127). Each case places its buttons by index into these arrays.
        switch (dialogType)
        {
            case DialogType.None:
                // With null or empty strs, None changes no button and leaves whatever state the
                // view already had.
                if (strs != null && strs.Length > 0)
                {
                    // Exactly two labels give a two-button layout. Any other count uses three
                    // buttons and needs at least three entries, or strs[2] throws. With isLeft
                    // false the sides mirror: strs {A, B} shows OK "B" at x 127 and Cancel "A" at
                    // x -194.
                    bool isTwo = strs.Length == 2;
                    view.OKBtn_sp.gameObject.SetActive(true);
                    view.CancelBtn_sp.gameObject.SetActive(true);
                    if (isTwo)
                    {
                        view.OKBtn_sp.transform.localPosition = new Vector3(isLeft ? twoBtns[0] : twoBtns[1], 0, 0);
                        view.OKLabel_txt.text = isLeft ? strs[0] : strs[1];
                        view.ReSetBtn_sp.gameObject.SetActive(false);
                        view.CancelBtn_sp.transform.localPosition = new Vector3(isLeft ? twoBtns[1] : twoBtns[0], 0, 0);
                        view.CancelLabel_txt.text = isLeft ? strs[1] : strs[0];
                    }
                    else
                    {
                        // Reset always sits in the middle with strs[1]; only OK and Cancel swap
                        // sides.
                        view.ReSetBtn_sp.gameObject.SetActive(true);
                        view.OKBtn_sp.transform.localPosition = new Vector3(isLeft ? threeBtns[0] : threeBtns[2], 0, 0);
                        view.OKLabel_txt.text = isLeft ? strs[0] : strs[2];
                        view.ReSetBtn_sp.transform.localPosition = new Vector3(threeBtns[1], 0, 0);
                        view.Reset_Label_txt.text = strs[1];
                        view.CancelBtn_sp.transform.localPosition = new Vector3(isLeft ? threeBtns[2] : threeBtns[0], 0, 0);
                        view.CancelLabel_txt.text = isLeft ? strs[2] : strs[0];
                    }
                }
                break;
            // The single-button cases show only OK, at the left, right or middle. Its label is UI
            // string 1002 in the Sure cases and 1001 in the Close cases.
            case DialogType.Left_Sure:
                view.OKBtn_sp.transform.localPosition = new Vector3(threeBtns[0], 0, 0);
                view.OKLabel_txt.text = JSUtil.FormatUIString(1002);
                view.OKBtn_sp.gameObject.SetActive(true);
                view.ReSetBtn_sp.gameObject.SetActive(false);
                view.CancelBtn_sp.gameObject.SetActive(false);
                break;
            case DialogType.Right_Sure:
                view.OKBtn_sp.transform.localPosition = new Vector3(threeBtns[2], 0, 0);
                view.OKLabel_txt.text = JSUtil.FormatUIString(1002);
                view.ReSetBtn_sp.gameObject.SetActive(false);
                view.CancelBtn_sp.gameObject.SetActive(false);
                view.OKBtn_sp.gameObject.SetActive(true);
                break;
            case DialogType.Middle_Sure:
                view.OKBtn_sp.transform.localPosition = new Vector3(threeBtns[1], 0, 0);
                view.OKLabel_txt.text = JSUtil.FormatUIString(1002);
                view.OKBtn_sp.gameObject.SetActive(true);
                view.ReSetBtn_sp.gameObject.SetActive(false);
                view.CancelBtn_sp.gameObject.SetActive(false);
                // Consumed here so the screenshot is requested once for each time the flag is set.
                if (isCutImage)
                {
                    ZEventCenter.DispatchEvent(new ZEvent("EV_CAPTURE_SCREENSHOT"));
                    isCutImage = false;

                }
                break;
            case DialogType.Left_Close:
                view.OKBtn_sp.transform.localPosition = new Vector3(threeBtns[0], 0, 0);
                view.OKLabel_txt.text = JSUtil.FormatUIString(1001);
                view.ReSetBtn_sp.gameObject.SetActive(false);
                view.CancelBtn_sp.gameObject.SetActive(false);
                view.OKBtn_sp.gameObject.SetActive(true);
                break;
            case DialogType.Right_Close:
                view.OKBtn_sp.transform.localPosition = new Vector3(threeBtns[2], 0, 0);
                view.OKLabel_txt.text = JSUtil.FormatUIString(1001);
                view.ReSetBtn_sp.gameObject.SetActive(false);
                view.CancelBtn_sp.gameObject.SetActive(false);
                view.OKBtn_sp.gameObject.SetActive(true);
                break;
            case DialogType.Middle_Close:
                view.OKBtn_sp.gameObject.SetActive(true);
                view.OKBtn_sp.transform.localPosition = new Vector3(threeBtns[1], 0, 0);
                view.OKLabel_txt.text = JSUtil.FormatUIString(1001);
                view.ReSetBtn_sp.gameObject.SetActive(false);
                view.CancelBtn_sp.gameObject.SetActive(false);
                break;
            // The two-button cases differ only in OK's side and the UI strings used. The name
            // order gives the left-to-right order, with OK taking the Sure, Yes or Play slot. For
            // example, Cancel_Sure puts Cancel at -194 and OK at 127.
            case DialogType.Sure_Cancel:
                view.OKBtn_sp.gameObject.SetActive(true);
                view.CancelBtn_sp.gameObject.SetActive(true);
                view.OKBtn_sp.transform.localPosition = new Vector3(twoBtns[0], 0, 0);
                view.OKLabel_txt.text = JSUtil.FormatUIString(1002);
                view.ReSetBtn_sp.gameObject.SetActive(false);
                view.CancelBtn_sp.transform.localPosition = new Vector3(twoBtns[1], 0, 0);
                view.CancelLabel_txt.text = JSUtil.FormatUIString(1006);

                break;
            case DialogType.Cancel_Sure:
                view.OKBtn_sp.gameObject.SetActive(true);
                view.CancelBtn_sp.gameObject.SetActive(true);
                view.OKBtn_sp.transform.localPosition = new Vector3(twoBtns[1], 0, 0);
                view.OKLabel_txt.text = JSUtil.FormatUIString(1002);
                view.ReSetBtn_sp.gameObject.SetActive(false);
                view.CancelBtn_sp.transform.localPosition = new Vector3(twoBtns[0], 0, 0);
                view.CancelLabel_txt.text = JSUtil.FormatUIString(1006);
                break;
            case DialogType.View_ExitREC:
                view.OKBtn_sp.gameObject.SetActive(true);
                view.CancelBtn_sp.gameObject.SetActive(true);
                view.OKBtn_sp.transform.localPosition = new Vector3(twoBtns[1], 0, 0);
                view.OKLabel_txt.text = JSUtil.FormatUIString(36); ;
                view.ReSetBtn_sp.gameObject.SetActive(false);
                view.CancelBtn_sp.transform.localPosition = new Vector3(twoBtns[0], 0, 0);
                view.CancelLabel_txt.text = JSUtil.FormatUIString(37); ;
                break;
            case DialogType.Yes_No:
                view.OKBtn_sp.gameObject.SetActive(true);
                view.CancelBtn_sp.gameObject.SetActive(true);
                view.OKBtn_sp.transform.localPosition = new Vector3(twoBtns[0], 0, 0);
                view.OKLabel_txt.text = JSUtil.FormatUIString(1003);
                view.ReSetBtn_sp.gameObject.SetActive(false);
                view.CancelBtn_sp.transform.localPosition = new Vector3(twoBtns[1], 0, 0);
                view.CancelLabel_txt.text = JSUtil.FormatUIString(1004);
                break;
            case DialogType.No_Yes:
                view.OKBtn_sp.transform.localPosition = new Vector3(twoBtns[1], 0, 0);
                view.OKLabel_txt.text = JSUtil.FormatUIString(1003);
                view.ReSetBtn_sp.gameObject.SetActive(false);
                view.OKBtn_sp.gameObject.SetActive(true);
                view.CancelBtn_sp.gameObject.SetActive(true);
                view.CancelBtn_sp.transform.localPosition = new Vector3(twoBtns[0], 0, 0);
                view.CancelLabel_txt.text = JSUtil.FormatUIString(1004);
                break;
            case DialogType.Play_Cancel:
                view.OKBtn_sp.transform.localPosition = new Vector3(twoBtns[0], 0, 0);
                view.OKLabel_txt.text = JSUtil.FormatUIString(1007);
                view.ReSetBtn_sp.gameObject.SetActive(false);
                view.OKBtn_sp.gameObject.SetActive(true);
                view.CancelBtn_sp.gameObject.SetActive(true);
                view.CancelBtn_sp.transform.localPosition = new Vector3(twoBtns[1], 0, 0);
                view.CancelLabel_txt.text = JSUtil.FormatUIString(1006);
                break;
            case DialogType.Cancel_Play:
                view.OKBtn_sp.transform.localPosition = new Vector3(twoBtns[1], 0, 0);
                view.OKLabel_txt.text = JSUtil.FormatUIString(1007);
                view.ReSetBtn_sp.gameObject.SetActive(false);
                view.OKBtn_sp.gameObject.SetActive(true);
                view.CancelBtn_sp.gameObject.SetActive(true);
                view.CancelBtn_sp.transform.localPosition = new Vector3(twoBtns[0], 0, 0);
                view.CancelLabel_txt.text = JSUtil.FormatUIString(1006);
                break;
            case DialogType.Close_Sure:
                view.OKBtn_sp.transform.localPosition = new Vector3(twoBtns[1], 0, 0);
                view.OKLabel_txt.text = JSUtil.FormatUIString(1002);
                view.ReSetBtn_sp.gameObject.SetActive(false);
                view.OKBtn_sp.gameObject.SetActive(true);
                view.CancelBtn_sp.gameObject.SetActive(true);
                view.CancelBtn_sp.transform.localPosition = new Vector3(twoBtns[0], 0, 0);
                view.CancelLabel_txt.text = JSUtil.FormatUIString(1001);
                break;
            case DialogType.Sure_Close:
                view.OKBtn_sp.transform.localPosition = new Vector3(twoBtns[0], 0, 0);
                view.OKLabel_txt.text = JSUtil.FormatUIString(1002);
                view.ReSetBtn_sp.gameObject.SetActive(false);
                view.OKBtn_sp.gameObject.SetActive(true);
                view.CancelBtn_sp.gameObject.SetActive(true);
                view.CancelBtn_sp.transform.localPosition = new Vector3(twoBtns[1], 0, 0);
                view.CancelLabel_txt.text = JSUtil.FormatUIString(1001);
                break;
            // Only the middle Reset button shows, labelled strs[0], so strs must be non-null and
            // non-empty here. Its callback comes from the second of three backCalls.
            case DialogType.Center_rest:
                view.OKBtn_sp.gameObject.SetActive(false);
                view.CancelBtn_sp.gameObject.SetActive(false);
                view.ReSetBtn_sp.gameObject.SetActive(true);
                view.ReSetBtn_sp.transform.localPosition = new Vector3(threeBtns[1], 0, 0);
                view.Reset_Label_txt.text = strs[0];
                break;
        }
        // Whichever of Cancel and OK sits further left gets sprite tongyonganniuhuang and the
        // other gets axgan_zonghong, so the colour follows position rather than role. Positions
        // are compared even for hidden buttons.
        if (view.CancelBtn_sp.transform.localPosition.x < view.OKBtn_sp.transform.localPosition.x)
        {
            view.CancelBtn_sp.spriteName = "tongyonganniuhuang";
            view.OKBtn_sp.spriteName = "axgan_zonghong";
        }
        else
        {
            view.CancelBtn_sp.spriteName = "axgan_zonghong";
            view.OKBtn_sp.spriteName = "tongyonganniuhuang";
        }
        // The tips box shows only when a caller set checkState to 0 or 1.
        view.HaveTips_go.SetActive(checkState >= 0);
        view.TipsCheck_sp.gameObject.SetActive(checkState == 1);

        view.CurLoginTips_go.SetActive(ALDAREX.GameDataMgr.dialogData.isCurLoginTip);
        // The login box always starts unticked when shown.
        curLoginCheckState = ALDAREX.GameDataMgr.dialogData.isCurLoginTip ? 0 : -1;
        view.CurLoginTipsCheck_sp.gameObject.SetActive(curLoginCheckState == 1);
    }
    #region LocalEvent
    System.Action OkCall;
    System.Action ResetCall;
    System.Action CancelCall;
    #endregion
    #region Onclick
    /// <summary>
    /// OK, Reset and Cancel each close the dialog first through OnClick_Close, then invoke their
    /// callback if one was set.
    /// </summary>
    void OnClick_Ok(GameObject obj)
    {
        OnClick_Close(obj);
        if (OkCall != null)
        {
            OkCall();
        }
    }
    void OnClick_Reset(GameObject obj)
    {
        OnClick_Close(obj);
        if (ResetCall != null)
        {
            ResetCall();
        }
    }
    void OnClick_Cancel(GameObject obj)
    {
        OnClick_Close(obj);
        if (CancelCall != null)
        {
            CancelCall();
        }
    }
    /// <summary>
    /// Also the close button's handler, which runs no callback.
    /// </summary>
    void OnClick_Close(GameObject obj)
    {
        ALDAREX.FaceCenter.CloseDialogFace();
    }
    #endregion
    #region newClick
    /// <summary>
    /// The check-box listeners are bound once at init, while the four button listeners are rebound
    /// on every OnOpen.
    /// </summary>
    public override void OnInit()
    {
        UIEventListener.Get(this.view.HaveTips_go).onClick = new System.Action<GameObject>(this.OnClickTips);
        UIEventListener.Get(this.view.CurLoginTips_go).onClick = new System.Action<GameObject>(this.OnClickCurLoginTips);
    }
    public void OnClickTips(GameObject go)
    {
        // A state of -1 ignores clicks, so once shown the box only toggles between 0 and 1.
        if (checkState == 0)
        {
            checkState = 1;
            this.view.TipsCheck_sp.gameObject.SetActive(true);
        }
        else if (checkState == 1)
        {
            checkState = 0;
            this.view.TipsCheck_sp.gameObject.SetActive(false);
        }
    }

    public void OnClickCurLoginTips(GameObject go)
    {
        if (curLoginCheckState == 0)
        {
            curLoginCheckState = 1;
            this.view.CurLoginTipsCheck_sp.gameObject.SetActive(true);
        }
        else if (curLoginCheckState == 1)
        {
            curLoginCheckState = 0;
            this.view.CurLoginTipsCheck_sp.gameObject.SetActive(false);
        }
        // Reported on every click, passing true only when the box is now ticked.
        if(LoginCheckStateMethod != null)
        {
            LoginCheckStateMethod(curLoginCheckState == 1);
        }
    }
    #endregion
    /// <summary>
    /// Listener for EV_DIALOG_SETCONTENT, live between OnOpen and OnClose. A null argument leaves
    /// the text unchanged; any other argument is shown through ToString.
    /// </summary>
    void SetContent(ZEvent ev)
    {
        if (ev.arg != null)
        {
            this.view.content_txt.text = ev.arg.ToString();
        }
    }
}

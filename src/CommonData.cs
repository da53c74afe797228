/*
 * Groups the shared dialog models the UI fills before opening a common popup: a box rewards view,
 * preview entries, a two-choice prompt, a sign-in dialog and a reward chest button bar. The
 * reusable units keep their data between uses, and Reset puts their texts, items and callbacks
 * back to defaults.
 */
using System;
using System.Collections.Generic;

public class CommonData
{
    public CommonBoxRewardsUnit curBoxReward;
    public string floatTipsStr;
    public List<CommonPreviewUnit> previewUnitList;
    public string previewStr;

    public CommonSelectTypeUnit curSelectTypeUnit;

    public CheckInDialogUnit checkInDialogUnit; //签到界面使用

    public RewardsBaoXiangBtnUnit rewardsBaoXiangBtnUnit;

    /// <summary>
    /// curSelectTypeUnit is not created here and stays null until assigned.
    /// </summary>
    public
    CommonData()
    {
        curBoxReward = new CommonBoxRewardsUnit();
        previewUnitList = new List<CommonPreviewUnit>();
        checkInDialogUnit = new CheckInDialogUnit();
        rewardsBaoXiangBtnUnit = new RewardsBaoXiangBtnUnit();
    }
}


public class CommonBoxRewardsUnit
{
    public List<Items> propItems;
    public string tipsStr;
    public bool btnState;
    public string btnStr;
    public Action btnClick;
    public string downTipsStr = "";

    /// <summary>
    /// The list must exist before Reset, which clears it and then restores the default tip and
    /// button texts.
    /// </summary>
    public CommonBoxRewardsUnit()
    {
        propItems = new List<Items>();
        Reset();
    }

    /// <summary>
    /// Also clears btnClick, so the button has no action until a caller sets one again.
    /// </summary>
    public void Reset()
    {
        propItems.Clear();
        tipsStr = JSUtil.FormatUIString(50069);
        btnState = true;
        btnStr = JSUtil.FormatUIString(1001);
        btnClick = null;
        downTipsStr = "";
    }
}

public class CommonPreviewUnit
{
    public PROP_QUATILY tipsLevel;
    public string tipsStr;
    public bool isLookName;
    public List<Items> propItems = new List<Items>();

    public CommonPreviewUnit()
    {
    }
}


public class CommonSelectTypeUnit
{
    public string tipsStr;
    public Action leftBtnClick;
    public string leftBtnStr;
    public string leftBtnInfoStr;
    public string leftBtnInfo02Str;
    public Action rightBtnClick;
    public string rightBtnStr;
    public string rightBtnInfoStr;
    public string rightBtnInfo02Str;

	public CommonSelectTypeUnit(){}
}


public class CheckInDialogUnit
{
    public List<Items> propItems;
    public string[] parms;
    public Action btnClick;
    public string downTipsStr;
    public string centerTipsStr;
    public buttonState buttonState;

    /// <summary>
    /// Uses the same order as CommonBoxRewardsUnit: create the list first, then call Reset.
    /// </summary>
    public CheckInDialogUnit()
    {
        propItems = new List<Items>();
        Reset();
    }

    public void Reset()
    {
        propItems.Clear();
        btnClick = null;
        downTipsStr = "";
        centerTipsStr = "";
        this.buttonState = global::buttonState.Default;
        // Each Reset builds a fresh two-string array from UI strings 24 and 23.
        parms = new string[] { JSUtil.FormatUIString(24), JSUtil.FormatUIString(23) };
    }
}


public class RewardsBaoXiangBtnUnit
{
    public int btnNum;
    public string btn01Str = "";
    public Action btn01Click;
    public string btn02Str = "";
    public Action btn02Click;
    public string btn03Str = "";
    public Action btn03Click;

    public RewardsBaoXiangBtnUnit()
    {
    }

    /// <summary>
    /// Returns all three button slots to empty text with no action, and btnNum to 0.
    /// </summary>
    public void Reset()
    {
        btnNum = 0;
        btn01Str = "";
        btn01Click = null;
        btn02Str = "";
        btn02Click = null;
        btn03Str = "";
        btn03Click = null;
    }
}

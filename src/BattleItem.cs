/*
 * Displays one arena battle log entry: result sprite, rank change, rival icon, level, name, power
 * and time since the fight. SetData keeps the BattleLog so the two button handlers can use its
 * rivalID and videoID. Checking info registers a one-shot listener for GET_OTHEE_PLAYER_DATA,
 * requests the rival's data, and opens the team view when it arrives. Replays are gated by a
 * static flag shared by every row.
 */
using UnityEngine;

using SharpKit.JavaScript;
using UI;
using ZMG;

[JsType(JsMode.Clr, "~/Assets/Scripts/JavaScript/SharpKitGeneratedFiles.javascript")]
[ExecuteInEditMode]
public class BattleItem : ItemBase
{
    [SerializeField]
    UILabel WinCount;
    [SerializeField]
    UILabel LoseCount;
    [SerializeField]
    UISprite Win;
    [SerializeField]
    InstanceIconItem Icon;
    [SerializeField]
    UIButton CheckInfobtn;
    [SerializeField]
    UIButton ReplayInfobtn;
    UISprite arrows_sp;
    [SerializeField]
    UILabel LvNum;
    [SerializeField]
    UILabel Name;
    [SerializeField]
    UILabel FightingNum;
    [SerializeField]
    UILabel FightingLable;
    [SerializeField]
    UILabel TimerLable;

    BattleLog battleLog;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        WinCount = mTransform.Find("WinIcon/WinCount_txt").GetComponent<UILabel>();
        LoseCount = mTransform.Find("WinIcon/LoseCount_txt").GetComponent<UILabel>();
        Win = mTransform.Find("WinIcon/Win").GetComponent<UISprite>();
        Icon = new InstanceIconItem(mTransform.Find("Icons/Icon1"), IconType.Icon_player);
        CheckInfobtn = mTransform.Find("CheckInfobtn").GetComponent<UIButton>();
        ReplayInfobtn = mTransform.Find("ReplayInfobtn").GetComponent<UIButton>();

        arrows_sp = mTransform.Find("WinIcon/arrows_sp").GetComponent<UISprite>();
        LvNum = mTransform.Find("LvNum").GetComponent<UILabel>();
        Name = mTransform.Find("Name").GetComponent<UILabel>();
        FightingNum = mTransform.Find("FightingNum").GetComponent<UILabel>();
        FightingLable = mTransform.Find("FightingLable").GetComponent<UILabel>();
        TimerLable = mTransform.Find("TimerLable").GetComponent<UILabel>();

        UIEventListener.Get(CheckInfobtn.gameObject).onClick = OnCheckInfo;
        UIEventListener.Get(ReplayInfobtn.gameObject).onClick = OnReplayInfo;
    }

    /// <summary>
    /// Static, so one replay request from any row blocks the others. This class sets it false after
    /// requesting and never sets it back to true.
    /// </summary>
    public static bool CanPlayREC = true;

    public override void OnDestroy()
    {
        base.OnDestroy();
        WinCount = null;
        LoseCount = null;
        Win = null;
        Icon.OnDestroy();
        Icon = null;
        CheckInfobtn = null;
        ReplayInfobtn = null;

        arrows_sp = null;
        LvNum = null;
        Name = null;
        FightingNum = null;
        FightingLable = null;
        TimerLable = null;
    }

    public void SetData(BattleLog battleLog)
    {
        this.battleLog = battleLog;
        // The replay button appears only when the log carries a non-empty videoID.
        ReplayInfobtn.gameObject.SetActive(!string.IsNullOrEmpty(battleLog.videoID));
        // type 0 is shown as a loss and any other value as a win. For example, changeRank 12 shows
        // "-12" in LoseCount on a loss and "+12" in WinCount otherwise, with the unused label
        // emptied.
        if (battleLog.type == 0)
        {
            Win.spriteName = "shibai";
            LoseCount.text = "-" + battleLog.changeRank;
            WinCount.text = string.Empty;
            arrows_sp.spriteName = "xiajiantou";
        }
        else
        {
            Win.spriteName = "shengli";
            arrows_sp.spriteName = "shangjiantou";
            WinCount.text = "+" + battleLog.changeRank;
            LoseCount.text = string.Empty;
        }
        Icon.SetIconType(() =>
        {
            Icon.PlayerIcon.InitHeadOrFrame(battleLog.head, battleLog.headFrame);
        });
        LvNum.text = JSUtil.FormatUIString(7,battleLog.lv);
        Name.text = battleLog.rivalName;
        FightingNum.text = "" + battleLog.rivalPower;
        // Passes the gap between server time and battleTime, rounded to int, to FormatStrTime;
        // serverTime 1000 and battleTime 940 give 60.
        TimerLable.text = Mathf.RoundToInt((float)(TimeMgr.serverTime - battleLog.battleTime)).FormatStrTime();
    }

    void GetOtherPlayerDataBack(CEvent.ZEvent ev)
    {
        // Removed before acting so one reply opens the team view only once.
        CEvent.ZEventCenter.RemoveEventListener("GET_OTHEE_PLAYER_DATA", GetOtherPlayerDataBack);
        ALDAREX.FaceCenter.OpenTeamFace(battleLog.rivalID, false);
    }

    void OnCheckInfo(GameObject go)
    {
        // Registered before the request goes out so the reply event is caught whenever it is
        // raised.
        CEvent.ZEventCenter.AddEventListener("GET_OTHEE_PLAYER_DATA", GetOtherPlayerDataBack);
        MsgHero.Instance.ReqCheckPlayerInfo(battleLog.rivalID);
    }

    void OnReplayInfo(GameObject go)
    {
        if (CanPlayREC)
        {
            // Records PanelID.ArenaFace as the exit panel in level data before the replay data is
            // requested.
            ALDAREX.GameDataMgr.levelData.ExitToPanelID = PanelID.ArenaFace;
            MsgArena.Instance.ReqGetReplayData(battleLog.videoID);
            CanPlayREC = false;
        }
        else
        {
            // While the flag is false, a click only shows a floating text message.
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.ExpMoneyAdd, 0, JSUtil.FormatUIString(59002));
        }
    }
}

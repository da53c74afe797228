/*
 * Drives the arena result panel: SetData stores the win flag, OnOpen wires buttons, subscribes to
 * the result and box events, asks for a check and schedules the three reward boxes. A
 * "PVP_ARENA_RESULT" event runs RefreshData, which settles the win flag, requests box opening on a
 * win and fills the view. OnBoxFinish staggers the box animations and then enables box clicks. The
 * "FightArenaResultOpenBox" event sets isBoxData, which OnClick_Box requires before revealing
 * items; its position tween ends in OnFinish, which opens the other boxes and then lets the mask
 * close the panel. Every tracked delayed call goes into delayCallIds, and OnClose stops them.
 */
using UnityEngine;
using ZMG;
using UI;
using CEvent;
using System.Collections.Generic;

public class ArenaResultFaceMdt : MediatorBase<ArenaResultFaceView> 
{
    /// <summary>
    /// Win flag first set by SetData, then narrowed by RefreshData; it decides which boxes play
    /// "dump", whether Share shows and which result root is used.
    /// </summary>
    bool isWin;

    /// <summary>
    /// Position tween of the box the player clicked; OnFinish is attached to its onFinished and
    /// detaches itself there.
    /// </summary>
    TweenPosition iconTween;
    GameObject currentBoxObj;
    /// <summary>
    /// Set only by the box-open event and cleared by RefreshData; while false, box clicks only show
    /// a floating message.
    /// </summary>
    bool isBoxData;

    /// <summary>
    /// Ids of delayed calls still pending, kept so OnClose can stop them before the view goes away.
    /// </summary>
    List<uint> delayCallIds = new List<uint>();
    /// <summary>
    /// Share cooldown gate: cleared by a share and set back 15 seconds later or on the next OnOpen.
    /// </summary>
    bool isShare = true;
    
    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.ArenaResultFace); }
    }

    /// <summary>
    /// Drops the tween and box references so they do not outlive the destroyed view.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        iconTween = null;
        currentBoxObj = null;
    }
    public override void OnClose()
    {
        // Stops every tracked delayed call so no box, sound or cooldown callback runs against a
        // closed panel.
        for (int i = 0; i < delayCallIds.Count; i++)
        {
            BehaviourUtil.StopCoroutine(delayCallIds[i]);
        }
        delayCallIds.Clear();
        // Removes the same two handlers OnOpen adds, so reopening does not register them twice.
        CEvent.ZEventCenter.RemoveEventListener("PVP_ARENA_RESULT", RefreshData);
        CEvent.ZEventCenter.RemoveEventListener("FightArenaResultOpenBox", OpenBoxData);
    }

    public override void OnInit()
    {
        JSUtil.SetAnchor(view.loseBG, 443, -537, -2, 2, this.go, 2);
        JSUtil.SetAnchor(view.BG_go.GetComponent<UITexture>(), 443, -537, -2, 2, this.go, 2);
        // The full-screen mask uses symmetric offsets, unlike the two backgrounds above, which
        // share the same anchor values.
        JSUtil.SetAnchor(view.fullmask_go.GetComponent<UITexture>(), 540, -540, -2, 2, this.go, 2);
    }
    public override void OnOpen()
    {
        // Cleared here so a flag left from an earlier fight cannot turn this result into a loss in
        // RefreshData.
        ALDAREX.GameDataMgr.arenaData.isWinAndCheat = false;

        // Box panel is drawn two depth steps above the view.
        view.box_pn.depth = view.depth + 2;
        
        UIEventListener.Get(view.TatisticsBtn_sp.gameObject).onClick = OnClick_TatisticsBtn;
        UIEventListener.Get(view.ShareBtn_sp.gameObject).onClick = OnClick_ShareBtn;
        UIEventListener.Get(view.BackBtn_sp.gameObject).onClick = OnClick_BackBtn;
        // The mask ignores taps until OnFinish gives it OnClick_Close after a box is opened.
        UIEventListener.Get(view.fullmask_go).onClick = null;

        CEvent.ZEventCenter.AddEventListener("PVP_ARENA_RESULT", RefreshData);
        CEvent.ZEventCenter.AddEventListener("FightArenaResultOpenBox", OpenBoxData);

        // Dispatched only after both listeners are added, so a synchronous reply still reaches
        // RefreshData.
        CEvent.ZEventCenter.DispatchEvent(new ZEvent("REQCHECKFINISH"));

        view.win_go.SetActive(false);
        view.lose_go.SetActive(false);

        JSUtil.ChangeShader(view.Boxs_go, new Color(0, 0, 0), false, "Custom/HanGuoJueSe", "JusGameShader/Characters/CharactersTemplateWithNormal");

        // Statistics hides when the opponent type is 1; Share also needs isWin as stored by
        // SetData at this point.
        view.TatisticsBtn_sp.gameObject.SetActive(ALDAREX.GameDataMgr.playerData.currentOtherPlayer.type != 1u);
        view.ShareBtn_sp.gameObject.SetActive(ALDAREX.GameDataMgr.playerData.currentOtherPlayer.type != 1u && isWin);

        // Boxes start once the panel's scale tween ends; with duration 0.5 and delay 0.2,
        // OnBoxFinish runs 0.7 seconds after opening.
        float boxAnimTime = view.box_pn.GetComponent<TweenScale>().duration + view.box_pn.GetComponent<TweenScale>().delay;
        delayCallIds.Add(BehaviourUtil.DelayCall(boxAnimTime, OnBoxFinish));

        // The level-up panel opens only if a level was gained and it is not already opening.
        if (ALDAREX.GameDataMgr.playerData.IsUpLv && !ALDAREX.GameDataMgr.playerData.IsUpLvFaceOpening)
        {
            ALDAREX.FaceCenter.OpenZhanDuiShengJi();
        }

        // All three boxes start hidden; OnBoxFinish shows them one after another.
        view.baoxiang1_ani.gameObject.SetActive(false);
        view.baoxiang2_ani.gameObject.SetActive(false);
        view.baoxiang3_ani.gameObject.SetActive(false);

        view.fullmask_go.SetActive(false);

        isShare = true;

        JSUtil.ChangeShader(view.Boxs_go, new Color(1f, 1f, 1f), false, "SNDM-MH", "JusGameShader/Characters/CharactersTemplateWithNormal");
    }

    void RefreshData(ZEvent ev)
    {
        // Missing win data forces a loss even if SetData passed true.
        if (ALDAREX.GameDataMgr.arenaData.arenaWinData == null)
        {
            isWin = false;
        }

        // A cheat flag also turns a win into a loss, so rewards and box requests are skipped.
        isWin = isWin && !ALDAREX.GameDataMgr.arenaData.isWinAndCheat;

        // Reset before the request so a box click cannot use the answer of an earlier fight.
        isBoxData = false;
        if(isWin)
            MsgArena.Instance.ReqArenaOpenBox();
        //开始给界面赋值
        SetDataView();
    }

    /// <summary>
    /// Timeline from call: box 1 at 0s, its light 0.5s, box 2 at 0.4s, light 0.9s, box 3 at 0.8s,
    /// light 1.2s, clicks at 1.5s; box 1 always plays "dump" and boxes 2 and 3 only on a win.
    /// </summary>
    void OnBoxFinish()
    {
        //第一个宝箱开始动画
        delayCallIds.Add(BehaviourUtil.DelayCall(0, () => {
            view.baoxiang1_ani.gameObject.SetActive(true);
            view.baoxiang1_ani.Play("dump");
            if (isWin)
            {
                SoundMgr.PlaySound(249);
            }

            // The mask becomes active with the first box but has no click handler until OnFinish.
            view.fullmask_go.SetActive(true);
        }));

        //第一个宝箱光动画
        delayCallIds.Add(BehaviourUtil.DelayCall(0.5f, () =>
        {
            view.kaibaoxiang1_particle.Play();
        }));
        //第二个宝箱动画
        delayCallIds.Add(BehaviourUtil.DelayCall(0.4f, () =>
        {
            view.baoxiang2_ani.gameObject.SetActive(true);
            if (isWin)
            {
                view.baoxiang2_ani.Play("dump");
            }
        }));

        //第二个宝箱光动画
        delayCallIds.Add(BehaviourUtil.DelayCall(0.9f, () =>
        {
            view.kaibaoxiang2_particle.Play();
        }));

        //第三个宝箱动画
        delayCallIds.Add(BehaviourUtil.DelayCall(0.8f, () =>
        {
            view.baoxiang3_ani.gameObject.SetActive(true);
            if (isWin)
            {
                view.baoxiang3_ani.Play("dump");
            }
        }));

        //第三个宝箱光动画
        delayCallIds.Add(BehaviourUtil.DelayCall(1.2f, () =>
        {
            view.kaibaoxiang3_particle.Play();
        }));

        //开启点击
        delayCallIds.Add(BehaviourUtil.DelayCall(1.5f, () => {
            // Clicks are enabled only after every box has shown, so an early tap cannot start a
            // reveal mid-animation.
            UIEventListener.Get(view.Icon1_go.gameObject).onClick = OnClick_Box;
            UIEventListener.Get(view.Icon2_go.gameObject).onClick = OnClick_Box;
            UIEventListener.Get(view.Icon3_go.gameObject).onClick = OnClick_Box;
        }));
    }

    void OnFinish()
    {
        // Detached first so a later finish of the same tween does not rerun this handler.
        EventDelegate.Remove(iconTween.onFinished, OnFinish);

        // The clicked box already played "open" in OnClick_Box; only the other two are opened and
        // tweened here.
        if (currentBoxObj != view.Icon1_go) 
        {
            (view.Icon1_go.GetComponent<TweenPosition>()).enabled = true;
            (view.Icon1_inicon.GetComponent<TweenScale>()).enabled = true;
            view.baoxiang1_ani.Play("open");
        }

        if (currentBoxObj != view.Icon2_go)
        {
            (view.Icon2_go.GetComponent<TweenPosition>()).enabled = true;
            (view.Icon2_inicon.GetComponent<TweenScale>()).enabled = true;
            view.baoxiang2_ani.Play("open");
        }

        if (currentBoxObj != view.Icon3_go)
        {
            (view.Icon3_go.GetComponent<TweenPosition>()).enabled = true;
            (view.Icon3_inicon.GetComponent<TweenScale>()).enabled = true;
            view.baoxiang3_ani.Play("open");
        }

        // Box 1's tween timing is used as the wait for all boxes before the mask can close the
        // panel.
        TweenPosition tp = view.Icon1_go.GetComponent<TweenPosition>();
        BehaviourUtil.DelayCall(tp.duration + tp.delay, ()=>
        {
            // From here a tap on the full-screen mask hides the box panel.
            UIEventListener.Get(view.fullmask_go).onClick = OnClick_Close;
        });
    }

    void OnClick_Close(GameObject obj)
    {
        view.box_pn.gameObject.SetActive(false);
    }

    void OpenBoxData(ZEvent ev)
    {
        isBoxData = true;
    }

    public void OnClick_Box(GameObject obj)
    {
        // Click handlers stay attached on this path, so the player can tap again once the box
        // event arrives.
        if (!isBoxData)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.ATTENTION, 0, JSUtil.FormatUIString(50074));
            return;
        }

        GameObjectVisitor.FindChild(obj, "shengli_jiesuan").SetActive(true);

        Item[] vs = ALDAREX.GameDataMgr.arenaData.itemList;

        // Exactly three items are needed; on null or another count the click is not consumed and
        // clicks stay enabled.
        if (vs == null || vs.Length != 3)
        {
            EDebug.LogError("物品个数不对！" + vs);
            return;
        }

        currentBoxObj = obj;
        SoundMgr.PlaySound(250);
        // vs[0] always goes to the clicked box and the item normally in that slot moves to slot 1;
        // clicking box 3 shows vs[2], vs[1], vs[0] on boxes 1 to 3.
        if (view.Icon1_go == currentBoxObj)
        {
            (view.Icon1_inicon.GetComponent<TweenScale>()).enabled = true;
            view.baoxiang1_ani.Play("open");

            uint item1_id = vs[0].itemID;
            uint item1_num = vs[0].itemNum;
            // Ids and counts are copied into locals before the lambda so each icon keeps its own
            // values.
            view.Icon1.SetIconType(() => {
                view.Icon1.GoodsIcon.Initialize(item1_id);
                view.Icon1.GoodsIcon.SetGoodNum(item1_num);
                view.Icon1.GoodsIcon.SetName();
            });

            uint item2_id = vs[1].itemID;
            uint item2_num = vs[1].itemNum;
            view.Icon2.SetIconType(() => {
                view.Icon2.GoodsIcon.Initialize(item2_id);
                view.Icon2.GoodsIcon.SetGoodNum(item2_num);
                view.Icon2.GoodsIcon.SetName();
            });

            uint item3_id = vs[2].itemID;
            uint item3_num = vs[2].itemNum;
            view.Icon3.SetIconType(() => {
                view.Icon3.GoodsIcon.Initialize(item3_id);
                view.Icon3.GoodsIcon.SetGoodNum(item3_num);
                view.Icon3.GoodsIcon.SetName();
            });

        }
        else if (view.Icon2_go == currentBoxObj)
        {
            (view.Icon2_inicon.GetComponent<TweenScale>()).enabled = true;
            view.baoxiang2_ani.Play("open");

            uint item1_id = vs[1].itemID;
            uint item1_num = vs[1].itemNum;
            view.Icon1.SetIconType(() => {
                view.Icon1.GoodsIcon.Initialize(item1_id);
                view.Icon1.GoodsIcon.SetGoodNum(item1_num);
                view.Icon1.GoodsIcon.SetName();
            });

            uint item2_id = vs[0].itemID;
            uint item2_num = vs[0].itemNum;
            view.Icon2.SetIconType(() =>
            {
                view.Icon2.GoodsIcon.Initialize(item2_id);
                view.Icon2.GoodsIcon.SetGoodNum(item2_num);
                view.Icon2.GoodsIcon.SetName();
            });

            uint item3_id = vs[2].itemID;
            uint item3_num = vs[2].itemNum;
            view.Icon3.SetIconType(() =>
            {
                view.Icon3.GoodsIcon.Initialize(item3_id);
                view.Icon3.GoodsIcon.SetGoodNum(item3_num);
                view.Icon3.GoodsIcon.SetName();
            });
        }
        else if (view.Icon3_go == currentBoxObj)
        {
            (view.Icon3_inicon.GetComponent<TweenScale>()).enabled = true;
            view.baoxiang3_ani.Play("open");

            uint item1_id = vs[2].itemID;
            uint item1_num = vs[2].itemNum;
            view.Icon1.SetIconType(() => { 
                view.Icon1.GoodsIcon.Initialize(item1_id);
                view.Icon1.GoodsIcon.SetGoodNum(item1_num);
                view.Icon1.GoodsIcon.SetName();
            });

            uint item2_id = vs[1].itemID;
            uint item2_num = vs[1].itemNum;
            view.Icon2.SetIconType(() =>
            {
                view.Icon2.GoodsIcon.Initialize(item2_id);
                view.Icon2.GoodsIcon.SetGoodNum(item2_num);
                view.Icon2.GoodsIcon.SetName();
            });

            uint item3_id = vs[0].itemID;
            uint item3_num = vs[0].itemNum;
            view.Icon3.SetIconType(() =>
            {
                view.Icon3.GoodsIcon.Initialize(item3_id);
                view.Icon3.GoodsIcon.SetGoodNum(item3_num);
                view.Icon3.GoodsIcon.SetName();
            });
        }

        iconTween = currentBoxObj.GetComponent<TweenPosition>();
        // The clicked box rises to y 330, keeping its target x and setting z to 0.
        iconTween.to = new Vector3(iconTween.to.x, 330, 0);
        iconTween.enabled = true;

        EventDelegate.Add(iconTween.onFinished, OnFinish);

        // All box clicks are removed so only one box can be picked per result.
        UIEventListener.Get(view.Icon1_go.gameObject).onClick = null;
        UIEventListener.Get(view.Icon2_go.gameObject).onClick = null;
        UIEventListener.Get(view.Icon3_go.gameObject).onClick = null;
    }

    public override void SetData(params object[] datas) {
        // Null or empty data leaves isWin at its prior value; a non-bool first entry throws
        // InvalidCastException.
        if (datas == null || datas.Length <= 0)
        {
            return;
        }

        this.isWin = (bool)datas[0];
    }

    void SetDataView()
    {
        // Stops quietly when the win root is absent, leaving the view untouched.
        if(view.win_go == null)
        {
            return;
        }

        if (isWin)
        {
            view.win_go.SetActive(true);
            view.lose_go.SetActive(false);

            // The experience group and the buttons move under the visible win or lose root so they
            // show with that result.
            view.TeamAddEXP_go.transform.parent = view.win_go.transform;
            view.BackBtn_sp.transform.parent = view.win_go.transform;
            view.TatisticsBtn_sp.transform.parent = view.win_go.transform;
            view.ShareBtn_sp.transform.parent = view.win_go.transform;
            view.player01_win_txt.text = ALDAREX.GameDataMgr.playerData.Name;
            view.player01_lose_txt.text = string.Empty;
            view.player02_txt.text = ALDAREX.GameDataMgr.playerData.currentOtherPlayer.name;
            view.player02_lose_txt.text = string.Empty;

            // Rank shown as the gain from maxRank down to challengerRank: maxRank 12 and
            // challengerRank 5 show "+7"; otherwise the badge hides.
            if (ALDAREX.GameDataMgr.arenaData.challengerRank < ALDAREX.GameDataMgr.arenaData.maxRank)
            {
                view.UpHightRank_sp.gameObject.SetActive(true);
                view.UpHightRank_txt.text = "+" + (ALDAREX.GameDataMgr.arenaData.maxRank - ALDAREX.GameDataMgr.arenaData.challengerRank);
            }
            else
            {
                view.UpHightRank_sp.gameObject.SetActive(false);
            }

            float time = float.Parse(JSUtil.FormatUIString(19), System.Globalization.CultureInfo.InvariantCulture);
            // The box panel is shown only on a win; a loss leaves it hidden.
            view.box_pn.gameObject.SetActive(true);
            view.TeamAddEXP_go.GetComponent<TweenScale>().enabled = true;
        }
        else
        {
            view.win_go.SetActive(false);
            view.BackBtn_sp.transform.parent = view.lose_go.transform;
            view.TatisticsBtn_sp.transform.parent = view.lose_go.transform;
            view.ShareBtn_sp.transform.parent = view.lose_go.transform;
            view.lose_go.SetActive(true);
            // On a loss the buttons' scale tweens are removed and the experience group's is
            // stopped (a later win plays it), with scales set to 1, so they show at full size
            // without the pop-in.
            TweenScale tweenScale_ = view.TeamAddEXP_go.GetComponent<TweenScale>();
            if (tweenScale_ != null)
            {
                tweenScale_.enabled = false;
            }
            view.TeamAddEXP_go.transform.localScale = Vector3.one;
            view.TeamAddEXP_go.transform.parent = view.lose_go.transform;

            // Each button's scale tween is destroyed, not just disabled, and scale set to 1 so it
            // stays at full size.
            TweenScale tweenScale_1 = view.BackBtn_sp.GetComponent<TweenScale>();
            if (tweenScale_1 != null)
            {
                GameObject.Destroy(tweenScale_1);
            }
            view.BackBtn_sp.transform.localScale = Vector3.one;
            TweenScale tweenScale_2 = view.TatisticsBtn_sp.GetComponent<TweenScale>();
            if (tweenScale_2 != null)
            {
                GameObject.Destroy(tweenScale_2);
            }
            view.TatisticsBtn_sp.transform.localScale = Vector3.one;
            TweenScale tweenScale_3 = view.ShareBtn_sp.GetComponent<TweenScale>();
            if (tweenScale_3 != null)
            {
                GameObject.Destroy(tweenScale_3);
            }
            view.ShareBtn_sp.transform.localScale = Vector3.one;

            // Names move to the loss labels and the win labels are cleared, the reverse of the win
            // branch.
            view.player01_lose_txt.text = ALDAREX.GameDataMgr.playerData.Name;
            view.player01_win_txt.text = string.Empty;
            view.player02_lose_txt.text = ALDAREX.GameDataMgr.playerData.currentOtherPlayer.name;
            view.player02_txt.text = string.Empty;
        }
        
        // Reward labels are filled only when win data exists; otherwise they keep their earlier
        // text.
        if (ALDAREX.GameDataMgr.arenaData.arenaWinData != null)
        {
            view.EXPLabel_txt.text = ALDAREX.GameDataMgr.arenaData.arenaWinData.addExp.ToString();
            view.CoinsLabel_txt.text = ALDAREX.GameDataMgr.arenaData.arenaWinData.addCopper.ToString();
            view.ShenWangLabel_txt.text = ALDAREX.GameDataMgr.arenaData.arenaWinData.addHonor.ToString();
        }

        view.LvLabel_txt.text = JSUtil.FormatUIString(8, ALDAREX.GameDataMgr.playerData.Level);
        // A zero UpExp shows a full bar instead of dividing by zero.
        view.ExpBar_sp.fillAmount = ALDAREX.GameDataMgr.playerData.UpExp == 0 ? 1 : ALDAREX.GameDataMgr.playerData.Exp / ALDAREX.GameDataMgr.playerData.UpExp;
        // At or above MaxLevel the percentage text is empty; below it the ratio is multiplied by
        // 100 and rounded.
        view.Lv_Exp_txt.text = ALDAREX.GameDataMgr.playerData.Level < ALDAREX.GameDataMgr.playerData.MaxLevel ? Mathf.RoundToInt((ALDAREX.GameDataMgr.playerData.Exp / ALDAREX.GameDataMgr.playerData.UpExp) * 100) + "%" : "";
    }

    void OnClick_ShareBtn(GameObject obj) 
    {
        // During the 15-second cooldown a tap only shows a floating message.
        if (!isShare)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.ATTENTION, 0, JSUtil.FormatUIString(50137));
            return;
        }
        string str =
            ALDAREX.GameDataMgr.liaoTianData.GetJumpChatContent(9,
                EString.EFormat("{0}$@&{1}$@&{2}", 9, ALDAREX.GameDataMgr.playerData.Name, ALDAREX.GameDataMgr.playerData.currentOtherPlayer.name));

        // Sends the chat content, built from 9, the player's name and the opponent's name joined
        // by "$@&", with the opponent's videoId.
        MsgArena.Instance.Req11157(str, ALDAREX.GameDataMgr.playerData.currentOtherPlayer.videoId);
        isShare = false;
        // Tracked in delayCallIds, so closing the panel cancels the reset; OnOpen sets isShare
        // back to true.
        delayCallIds.Add(BehaviourUtil.DelayCall(15, ()=>
        {
            isShare = true;
        }));
    }

    void OnClick_TatisticsBtn(GameObject obj) 
    {
        // The statistics panel gets the current win flag as its only argument.
        ALDAREX.FaceCenter.OpenHurtInfoFace(new object[]{this.isWin});
    }

    void OnClick_BackBtn(GameObject obj) 
    {
        // Leaves the level through LevelMgr with false as its only argument.
        ALDAREX.LevelMgr.ExitCheckPoint(false);
    }
}

/*
 * Drives a three-difficulty chapter info panel. Opening it subscribes to the enter-count event and
 * auto-selects the hardest checkpoint of the current chapter that LevelMgr reports as open. Each
 * difficulty click handler sets _curCheck and, if its checks pass, levelData.curMapID; UpdatePanel
 * then fills the labels, reward icons and button tints from that checkpoint, and the enter button
 * enters whatever curMapID holds. Sweeping is a chain of one-shot listeners: sweep request, its
 * reply, an enter-count request, and that reply opening the sweep face. UpdatePanel,
 * RefreshSweepBtnState and the sweep handler all read _curCheck, so a difficulty must have been
 * selected first.
 */
using System.Collections.Generic;
using Ixlarel.Asset;
using UnityEngine;
using ZMG;

/// <summary>
/// 太虚 界面
/// </summary>
public class TaixuInfoFaceMdt : UI.MediatorBase<TaixuInfoUIPanel>
{
    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.TaxuhanjingInfoFace); }
    }

    public override int needPanelNum
    {
        get
        {
            return 1;
        }
    }

    /// <summary> 通用物品list </summary>
    private List<InstanceIconItem> iconList = new List<InstanceIconItem>();
    /// <summary> 章节 </summary>
    private ChapterUnit _chapter;

    /// <summary>
    /// Checkpoint of the selected difficulty; written by the three difficulty click handlers and
    /// read by UpdatePanel, the sweep chain and the sweep-button refresh.
    /// </summary>
    private CheckPointUnit _curCheck;

    public override void OnInit()
    {
        UIEventListener.Get(view.Button_sweep_go, SOUND_TYPE.SWITCH_TAB_BTN).onClick = OnClickSweepBtn;
        UIEventListener.Get(view.Button_close_go).onClick = OnClickCloseBtn;
        UIEventListener.Get(view.Button_simple_go).onClick = OnClickSimpleBtn;
        UIEventListener.Get(view.Button_ordinary_go).onClick = OnClickOrdinaryBtn;
        UIEventListener.Get(view.Button_difficulty_go).onClick = OnClickDifficultyBtn;
        UIEventListener.Get(view.Button_enter_go, SOUND_TYPE.SWITCH_TAB_BTN).onClick = OnClickEnterBtn;

        // One InstanceIconItem is made per existing child of the grid, so the number of reward
        // slots is fixed by the grid's children, not by any reward list.
        for (int i = 0; i < view.Grid_grd.transform.childCount; i++)
        {
            InstanceIconItem item = new InstanceIconItem(view.Grid_grd.transform.GetChild(i), IconType.Icon_goods);
            iconList.Add(item);
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        for (int i = 0; i < iconList.Count; i++)
        {
            iconList[i].Clear();
        }
        iconList.Clear();
    }

    public override void OnOpen()
    {
        // ResUpdateUI stays subscribed while the panel is open, so every enter-count reply,
        // including the one the sweep chain asks for, refreshes the remaining-count label and the
        // sweep button.
        CEvent.ZEventCenter.AddEventListener("EV_TAIXU_ENTER_COUNT", ResUpdateUI);
        _chapter = ALDAREX.GameDataMgr.levelData.GetChapterUnit(ALDAREX.GameDataMgr.levelData.curChapterId);
        // Walks the chapter's checkpoints from last to first and stops at the first one IsOpening
        // accepts, so the hardest open difficulty gets selected; e.g. with index 2 closed and
        // index 1 open, the ordinary tab is chosen. An open checkpoint at index 3 or higher
        // matches no button yet still ends the loop, and if none is open nothing is selected.
        for (int i = _chapter.chckArr.Length - 1; i >= 0; i--)
        {
            var check = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit((uint)_chapter.chckArr[i]);
            if (ALDAREX.LevelMgr.IsOpening(check))
            {
                switch (i)
                {
                    case 0:
                        OnClickSimpleBtn(view.Button_simple_go);
                        break;
                    case 1:
                        OnClickOrdinaryBtn(view.Button_ordinary_go);
                        break;
                    case 2:
                        OnClickDifficultyBtn(view.Button_difficulty_go);
                        break;
                    default:
                        break;
                }
                break;
            }
        }
    }

    public override void OnClose()
    {
        // ResEnterCount is removed here as well, so a sweep still waiting for its enter-count
        // reply when the panel closes no longer opens the sweep face.
        CEvent.ZEventCenter.RemoveEventListener("EV_TAIXU_ENTER_COUNT", ResEnterCount);
        CEvent.ZEventCenter.RemoveEventListener("EV_TAIXU_ENTER_COUNT", ResUpdateUI);
    }

    private void UpdatePanel()
    {
        view.Label_action_txt.text = _curCheck.cfg.action.ToString();
        // The title string id is 422 plus the chapter's index, e.g. index 3 gives id 425.
        view.Label_tile_txt.text = JSUtil.FormatUIString((uint)(422 + _chapter.cfg.index));
        // Shows the player's own power, green when it meets the checkpoint requirement and red
        // otherwise; with 5000 required and 4800 held, a red 4800 appears beside 5000.
        view.Label_power_txt.text = _curCheck.cfg.power <= ALDAREX.GameDataMgr.playerData.Power ? JSUtil.GetGreenTxt(ALDAREX.GameDataMgr.playerData.Power.ToString()) : JSUtil.GetRedTxt(ALDAREX.GameDataMgr.playerData.Power.ToString());
        view.Label_com_power_txt.text =  _curCheck.cfg.power.ToString();

        int[] iconIDs = JSUtil.GetArticle_Int(_curCheck.cfg.rewardArr);
        // Slots are filled in order with the reward ids and the rest are cleared; with 5 slots and
        // 3 ids, slots 3 and 4 are cleared. Each filled goods icon has its tip face enabled.
        for (int i = 0; i < iconList.Count; i++)
        {
            if (i < iconIDs.Length)
            {
                iconList[i].SetIconType((uint)iconIDs[i],icon => { (icon as UI_Icon_goods).SetTipsFace(true); });
            }
            else
            {
                iconList[i].Clear();
            }
        }

        JSCLootCfg lootCfg = CfgMgr.Instance.GetLootCfg(_curCheck.cfg.dropId);
        view.Label_reward_num_txt.text = EString.EFormat("x{0}", lootCfg.maxcount1);

        // Passing null works because ResUpdateUI ignores its event argument and reads the current
        // count from levelData.
        ResUpdateUI(null);
        SetButtonState();
    }

    private void ResUpdateUI(CEvent.ZEvent ev)
    {
        RefreshSweepBtnState();
        view.Label_surp_count_txt.text = ALDAREX.GameDataMgr.levelData.enter_surp_cound.ToString();
    }

    private void ResSweep(CEvent.ZEvent ev)
    {
        CEvent.ZEventCenter.RemoveEventListener("EV_CHPATER_SWEEP", ResSweep);
        // Stores the reply's result list in levelData, then chains a one-shot enter-count request
        // whose reply reaches ResEnterCount.
        ALDAREX.GameDataMgr.levelData.SweepDataList = ev.arg as List<ResChapterFinishData>;
        CEvent.ZEventCenter.AddEventListener("EV_TAIXU_ENTER_COUNT", ResEnterCount);
        MsgLevel.Instance.ReqTaixuEnterCount();
    }

    private void ResEnterCount(CEvent.ZEvent ev)
    {
        CEvent.ZEventCenter.RemoveEventListener("EV_TAIXU_ENTER_COUNT", ResEnterCount);
        ALDAREX.FaceCenter.OpenSceneSweepFace(_curCheck, 1, 0, 0);
    }

    private void RefreshSweepBtnState()
    {
        // Collider and tint follow the same check: when sweeping isn't available, clicks are
        // blocked and the sprite's red channel drops to 0.
        bool isOpening = ALDAREX.LevelMgr.IsSweepOpening(_curCheck, false, false);
        view.Button_sweep_go.transform.GetComponent<BoxCollider>().enabled = isOpening;
        view.Button_sweep_go.transform.GetComponent<UISprite>().color = new Color(isOpening == true ? 1 : 0, 1f, 1f, 1f);
    }

    private void OnClickSweepBtn(GameObject go)
    {
        // All three checks run before the listener is registered, so a rejected click leaves no
        // subscription behind.
        if (!ALDAREX.LevelMgr.IsSweepOpening(_curCheck, true, false)) return;
        if (!ALDAREX.LevelMgr.CanEnterCP_bigCount(_curCheck, 1, true)) return;
        if (!ALDAREX.LevelMgr.CanEnterCP_action(_curCheck, 1, true)) return;

        // The listener is added before the request so the reply is not missed; ResSweep removes it
        // again, making it one-shot.
        CEvent.ZEventCenter.AddEventListener("EV_CHPATER_SWEEP", ResSweep);
        MsgLevel.Instance.ReqChapterSweep(_curCheck.id, 1,1);
    }

    private void OnClickCloseBtn(GameObject go)
    {
        ALDAREX.FaceCenter.CloseTaixuInfoFace();
    }

    private void OnClickSimpleBtn(GameObject go)
    {
        _curCheck = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit((uint)_chapter.chckArr[0]);
        // Easy only needs this level check; ordinary and hard also require IsOpening_topCheck.
        if (!ALDAREX.LevelMgr.IsOpening_lv(_curCheck))
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.BTN_NOT_OPEN, 0, JSUtil.FormatUIString((uint)127, _curCheck.cfg.need_role_level));
            return;
        }

        SetSeleteBtnState(0);
        // curMapID is written only after the checks pass, so the enter button keeps the last
        // accepted checkpoint.
        ALDAREX.GameDataMgr.levelData.curMapID = _curCheck.id;
        UpdatePanel();
    }

    private void OnClickOrdinaryBtn(GameObject go)
    {
        _curCheck = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit((uint)_chapter.chckArr[1]);
        if (!ALDAREX.LevelMgr.IsOpening_lv(_curCheck))
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.BTN_NOT_OPEN, 0, JSUtil.FormatUIString((uint)127, _curCheck.cfg.need_role_level));
            return;
        }

        // Second gate that easy lacks; ordinary and hard each show their own string id when it
        // fails.
        if (!ALDAREX.LevelMgr.IsOpening_topCheck(_curCheck))
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.BTN_NOT_OPEN, 0, JSUtil.FormatUIString((uint)20013));
            return;
        }

        SetSeleteBtnState(1);
        ALDAREX.GameDataMgr.levelData.curMapID = _curCheck.id;
        UpdatePanel();
    }

    private void OnClickDifficultyBtn(GameObject go)
    {
        _curCheck = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit((uint)_chapter.chckArr[2]);
        if (!ALDAREX.LevelMgr.IsOpening_lv(_curCheck))
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.BTN_NOT_OPEN, 0, JSUtil.FormatUIString((uint)127, _curCheck.cfg.need_role_level));
            return;
        }

        if (!ALDAREX.LevelMgr.IsOpening_topCheck(_curCheck))
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.BTN_NOT_OPEN, 0, JSUtil.FormatUIString((uint)20014));
            return;
        }

        SetSeleteBtnState(2);
        ALDAREX.GameDataMgr.levelData.curMapID = _curCheck.id;
        UpdatePanel();
    }

    //进入
    private void OnClickEnterBtn(GameObject go)
    {
        // Uses levelData.curMapID, the id set by the last difficulty click that passed its checks.
        ALDAREX.LevelMgr.EnterCheckPoint(ALDAREX.GameDataMgr.levelData.curMapID);
    }

    //选择了那个按钮
    private void SetSeleteBtnState(int nandu)
    {
        // Exactly one highlight shows for 0, 1 or 2; any other value hides all three.
        view.Sprite_simple_sp.gameObject.SetActive(nandu == 0);
        view.Sprite_ordinary_sp.gameObject.SetActive(nandu == 1);
        view.Sprite_difficulty_sp.gameObject.SetActive(nandu == 2);
    }

    /// <summary>
    /// 设置按钮颜色
    /// </summary>
    private void SetButtonState()
    {
        // Tints follow IsOpening for the first three checkpoints, a different check from the click
        // handlers' IsOpening_lv; a closed difficulty gets a red channel of 0 but its collider
        // stays on, so clicking it still shows the handler's own message.
        bool state_easy = ALDAREX.LevelMgr.IsOpening(ALDAREX.GameDataMgr.levelData.GetCheckPointUnit((uint)_chapter.chckArr[0]));
        bool state_normal = ALDAREX.LevelMgr.IsOpening(ALDAREX.GameDataMgr.levelData.GetCheckPointUnit((uint)_chapter.chckArr[1]));
        bool state_hard = ALDAREX.LevelMgr.IsOpening(ALDAREX.GameDataMgr.levelData.GetCheckPointUnit((uint)_chapter.chckArr[2]));
        view.Button_simple_go.GetComponent<UISprite>().color = new Color(state_easy ? 1 : 0, 1f, 1f, 1f); 
        view.Button_ordinary_go.GetComponent<UISprite>().color = new Color(state_normal ? 1 : 0, 1f, 1f, 1f);
        view.Button_difficulty_go.GetComponent<UISprite>().color = new Color(state_hard ? 1 : 0, 1f, 1f, 1f);
    }
}

/*
 * Renders one stage node on the map. OnAwake caches its widgets, builds four portrait slots from
 * the headItem_go template and indexes the six background sprites by sprite name. SetSceneView
 * binds a GveSceneData, positions the node and picks its background, then redraws the state badge,
 * portraits, requirement texts and active buffs. Those redraw methods read _sceneData without a
 * null check, so they rely on SetSceneView having stored a non-null value first. ZUpdate refreshes
 * the cooldown label and buff timers. A click on the collider goes to EnterFightScene, which can
 * block by scene state before it dispatches EV_GVEREQENTERSCENE.
 */
using UnityEngine;
using System.Collections.Generic;
using UI;
using ZMG;

public class GveSceneItem : ItemBase
{
    private UISprite SceneBG00_sp;
    private UISprite SceneBG01_sp;
    private UISprite SceneBG02_sp;
    private UISprite SceneBG03_sp;
    private UISprite SceneBG04_sp;
    private UISprite SceneBG05_sp;
    private UISprite BossSprite_sp;
    private UILabel sceneTile_txt;
    private UISprite sceneTileBg_sp;

    private UIGrid buff_grd;
    private GameObject buffItem_go;

    private UIGrid Tips_grd;
    private UILabel timeTips_txt;
    private UILabel needEnterTipsTile_txt;
    private UILabel needEnterTipsContent_txt;
    private UILabel challengeTipsTile_txt;
    private UILabel challengeTipsContent_txt;
    private UILabel beforeTipsTile_txt;
    private UILabel beforeTipsContent_txt;

    private GameObject Head_go;
    private GameObject headItem_go;
    private GameObject headIcon00_go;
    private GameObject headIcon01_go;
    private GameObject headIcon02_go;
    private GameObject headIcon03_go;

    private GameObject sceneState_go;
    private GameObject Win_go;
    private UILabel win_txt;
    private GameObject DontOpen_go;
    private UILabel dontopen_txt;
    private GameObject CD_go;
    private UILabel cd_txt;

    private GameObject BoxCollder_go;
    private GameObject HelpInfo_go;

    /// <summary>
    /// Portrait parent slots in display order; entry i holds the item stored at _headItemList[i].
    /// </summary>
    private List<GameObject> _headGoList = new List<GameObject>();
    private List<GveHeadItem> _headItemList = new List<GveHeadItem>();

    /// <summary>
    /// Set by SetBuffTips when at least one active buff is shown; ZUpdate ticks buff timers only
    /// while it is true.
    /// </summary>
    private bool isNeedUpdate = false;
    /// <summary>
    /// Buff item pool that grows on demand; spare items are hidden and reused, not destroyed.
    /// </summary>
    private List<GveBuffItem> _buffItemList = new List<GveBuffItem>();

    /// <summary>
    /// Maps each background's sprite name to its object so cfg.point_bg chooses which one is shown.
    /// </summary>
    private Dictionary<string, GameObject> _sceneBgDic = new Dictionary<string, GameObject>();

    GveData _data;
    GveSceneData _sceneData;
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        SceneBG00_sp = mTransform.Find("SceneBG00_sp").GetComponent<UISprite>();
        SceneBG01_sp = mTransform.Find("SceneBG01_sp").GetComponent<UISprite>();
        SceneBG02_sp = mTransform.Find("SceneBG02_sp").GetComponent<UISprite>();
        SceneBG03_sp = mTransform.Find("SceneBG03_sp").GetComponent<UISprite>();
        SceneBG04_sp = mTransform.Find("SceneBG04_sp").GetComponent<UISprite>();
        SceneBG05_sp = mTransform.Find("SceneBG05_sp").GetComponent<UISprite>();
        BossSprite_sp = mTransform.Find("BossSprite_sp").GetComponent<UISprite>();

        sceneTile_txt = mTransform.Find("sceneTile_txt").GetComponent<UILabel>();
        sceneTileBg_sp = mTransform.Find("sceneTileBg_sp").GetComponent<UISprite>();

        buff_grd = mTransform.Find("buff_grd").GetComponent<UIGrid>();

        Tips_grd = mTransform.Find("Tips_grd").GetComponent<UIGrid>();
        timeTips_txt = mTransform.Find("Tips_grd/timeTips_txt").GetComponent<UILabel>();
        needEnterTipsTile_txt = mTransform.Find("Tips_grd/needEnterTipsTile_txt").GetComponent<UILabel>();
        needEnterTipsContent_txt = mTransform.Find("Tips_grd/needEnterTipsTile_txt/needEnterTipsContent_txt").GetComponent<UILabel>();
        challengeTipsTile_txt = mTransform.Find("Tips_grd/challengeTipsTile_txt").GetComponent<UILabel>();
        challengeTipsContent_txt = mTransform.Find("Tips_grd/challengeTipsTile_txt/challengeTipsContent_txt").GetComponent<UILabel>();
        beforeTipsTile_txt = mTransform.Find("Tips_grd/beforeTipsTile_txt").GetComponent<UILabel>();
        beforeTipsContent_txt = mTransform.Find("Tips_grd/beforeTipsTile_txt/beforeTipsContent_txt").GetComponent<UILabel>();

        Head_go = mTransform.Find("Head_go").gameObject;
        headItem_go = mTransform.Find("Head_go/headItem_go").gameObject;
        headIcon00_go = mTransform.Find("Head_go/headIcon00_go").gameObject;
        headIcon01_go = mTransform.Find("Head_go/headIcon01_go").gameObject;
        headIcon02_go = mTransform.Find("Head_go/headIcon02_go").gameObject;
        headIcon03_go = mTransform.Find("Head_go/headIcon03_go").gameObject;

        sceneState_go = mTransform.Find("sceneState_go").gameObject;
        Win_go = mTransform.Find("sceneState_go/Win_go").gameObject;
        win_txt = mTransform.Find("sceneState_go/Win_go/win_txt").GetComponent<UILabel>();
        DontOpen_go = mTransform.Find("sceneState_go/DontOpen_go").gameObject;
        dontopen_txt = mTransform.Find("sceneState_go/DontOpen_go/dontopen_txt").GetComponent<UILabel>();
        CD_go = mTransform.Find("sceneState_go/CD_go").gameObject;
        cd_txt = mTransform.Find("sceneState_go/CD_go/cd_txt").GetComponent<UILabel>();

        BoxCollder_go = mTransform.Find("BoxCollder_go").gameObject;
        HelpInfo_go = mTransform.Find("HelpInfo_go").gameObject;
        buffItem_go = mTransform.Find("buffItem_go").gameObject;

        _data = ALDAREX.GameDataMgr.gveData;


        _headGoList.Add(headIcon00_go);
        _headGoList.Add(headIcon01_go);
        _headGoList.Add(headIcon02_go);
        _headGoList.Add(headIcon03_go);
        // One GveHeadItem per slot, so at most four portraits can ever be displayed.
        for (int i = 0; i < _headGoList.Count; i++)
        {
            GameObject go = NGUITools.AddChild(_headGoList[i], headItem_go);
            GveHeadItem gi = new GveHeadItem();
            gi.OnAwake(go);



            _headItemList.Add(gi);
        }


        // Keys are the sprite names the six sprites have at awake time; Dictionary.Add throws if
        // two of them share a name.
        _sceneBgDic.Add(SceneBG00_sp.spriteName, SceneBG00_sp.gameObject);
        _sceneBgDic.Add(SceneBG01_sp.spriteName, SceneBG01_sp.gameObject);
        _sceneBgDic.Add(SceneBG02_sp.spriteName, SceneBG02_sp.gameObject);
        _sceneBgDic.Add(SceneBG03_sp.spriteName, SceneBG03_sp.gameObject);
        _sceneBgDic.Add(SceneBG04_sp.spriteName, SceneBG04_sp.gameObject);
        _sceneBgDic.Add(SceneBG05_sp.spriteName, SceneBG05_sp.gameObject);

        UIEventListener.Get(BoxCollder_go).onClick = EnterFightScene;
        UIEventListener.Get(HelpInfo_go).onClick = OpenHelpInfoFace;
    }


    public override void OnDestroy()
    {
        base.OnDestroy();
        SceneBG00_sp = null;
        SceneBG01_sp = null;
        SceneBG02_sp = null;
        SceneBG03_sp = null;
        SceneBG04_sp = null;
        SceneBG05_sp = null;
        BossSprite_sp = null;
        sceneTile_txt = null;
        sceneTileBg_sp = null;

        buff_grd = null;

        Tips_grd = null;
        timeTips_txt = null;
        needEnterTipsTile_txt = null;
        needEnterTipsContent_txt = null;
        challengeTipsTile_txt = null;
        challengeTipsContent_txt = null;
        beforeTipsTile_txt = null;
        beforeTipsContent_txt = null;

        Head_go = null;
        headItem_go = null;
        headIcon00_go = null;
        headIcon01_go = null;
        headIcon02_go = null;
        headIcon03_go = null;

        sceneState_go = null;
        Win_go = null;
        win_txt = null;
        DontOpen_go = null;
        dontopen_txt = null;
        CD_go = null;
        cd_txt = null;

        BoxCollder_go = null;

        HelpInfo_go = null;
        buffItem_go = null;

        _headGoList.Clear();
        _sceneBgDic.Clear();

        ClearItemBase<GveHeadItem>(_headItemList);

        ClearItemBase<GveBuffItem>(_buffItemList);

        isNeedUpdate = false;
    }

    public void SetSceneView(GveSceneData sceneData)
    {
        _sceneData = sceneData;
        // Every background is hidden first so only the one named by point_bg comes back on; with a
        // null sceneData all stay hidden and the rest of the view keeps its old content.
        foreach (KeyValuePair<string, GameObject> kvp in _sceneBgDic)
        {
            kvp.Value.SetActive(false);
        }
        if (sceneData != null)
        {
            sceneTile_txt.text = sceneData.cfg.name;

            mTransform.localPosition = sceneData.scenePos;

            BossSprite_sp.spriteName = sceneData.cfg.boss_spritename;
            // An unknown point_bg leaves all backgrounds hidden and hides the boss sprite too.
            if (_sceneBgDic.ContainsKey(sceneData.cfg.point_bg))
            {
                _sceneBgDic[sceneData.cfg.point_bg].SetActive(true);
                _sceneBgDic[sceneData.cfg.point_bg].transform.localScale = Vector3.one * sceneData.cfg.point_size;
                BossSprite_sp.transform.localScale = Vector3.one * sceneData.cfg.boss_size;
                BossSprite_sp.gameObject.SetActive(true);
            }
            else
            {
                BossSprite_sp.gameObject.SetActive(false);
            }

            // _sceneData must already be assigned here, because HideColor and the three methods
            // after it read it.
            SetColor(sceneData.sceneState);
            SetHeadIcon();
            SetTxtTips();
            SetBuffTips();
        }
    }

    public void SetColor(GveSceneState sceneState)
    {
        // At most one of the Win, CD and DontOpen badges ends up visible; any other state, such as
        // Chellenging_Scene, hides all three.
        switch (sceneState)
        {
            case GveSceneState.WinNoCD_Scene:
                HideColor(true, false, false);
                break;
            case GveSceneState.WinCDing:
                HideColor(false, true, false);
                break;
            case GveSceneState.DontOpen_Scene:
                HideColor(false, false, true);
                break;
            default:
                HideColor(false, false, false);
                break;
        }
    }

    public void SetHeadIcon()
    {
        // Winners fill slots first, then challengers. Example: 1 winner and 2 challengers put the
        // winner in slot 0 with the flag true, challengers 0 and 1 in slots 1 and 2 through index
        // i - 1, and slot 3 gets false from Hide's test. Entries past the fourth are not shown.
        for (int i = 0; i < _headItemList.Count; i++)
        {
            _headItemList[i].Hide(i < _sceneData.winnerList.Count + _sceneData.chellengingList.Count);
            if (i < _sceneData.winnerList.Count)
            {
                _headItemList[i].SetIconView(_sceneData.winnerList[i].headID, _sceneData.winnerList[i].headFrameID, true, _sceneData.winnerList[i].chellengeRoleName);
            }
            else if (i < _sceneData.winnerList.Count + _sceneData.chellengingList.Count)
            {
                _headItemList[i].SetIconView(_sceneData.chellengingList[i - _sceneData.winnerList.Count].headID, _sceneData.chellengingList[i - _sceneData.winnerList.Count].headFrameID, false, _sceneData.chellengingList[i - _sceneData.winnerList.Count].chellengeRoleName);
            }
        }
    }

    public void SetTxtTips()
    {
        // The challenge row is always shown. When an earlier scene must be entered first, it shows
        // text 200312 coloured by isNeedEnterBeforeSceneOk; otherwise it shows win progress.
        challengeTipsTile_txt.gameObject.SetActive(true);
        needEnterTipsTile_txt.gameObject.SetActive(_sceneData.isNeedEnterBeforeScene);
        if (_sceneData.isNeedEnterBeforeScene)
        {
            string tipsContent2 = JSUtil.FormatUIString(200312);
            challengeTipsContent_txt.text = _sceneData.isNeedEnterBeforeSceneOk ? JSUtil.GetGreenTxt(tipsContent2) : JSUtil.GetRedTxt(tipsContent2);

            string tipsContent = JSUtil.FormatUIString(200258, _sceneData.needEnterBeforeSceneCfg.name);
            needEnterTipsContent_txt.text = _sceneData.isNeedEnterBeforeSceneOk ? JSUtil.GetGreenTxt(tipsContent) : JSUtil.GetRedTxt(tipsContent);
        }
        else
        {
            // A passed scene shows need_win_times out of need_win_times in green. An unpassed one
            // shows winnerCount out of need_win_times, green only once winnerCount reaches the
            // target. Template 200334 is used when both isFBEnd and isChapterEnd are set, else
            // 200327 for a chapter end, else 200260.
            string tips = "";
            if (_sceneData.isPassed)
            {
                if (_sceneData.isFBEnd && _sceneData.isChapterEnd)
                {
                    tips = JSUtil.FormatUIString(200334, _sceneData.cfg.need_win_times, JSUtil.FormatUIString(600035, _sceneData.cfg.need_win_times, _sceneData.cfg.need_win_times));
                }
                else
                {
                    tips = JSUtil.FormatUIString(_sceneData.isChapterEnd ? 200327 : 200260, _sceneData.cfg.need_win_times, JSUtil.FormatUIString(600035, _sceneData.cfg.need_win_times, _sceneData.cfg.need_win_times));
                }
                challengeTipsContent_txt.text = JSUtil.GetGreenTxt(tips);
            }
            else
            {
                if (_sceneData.isFBEnd && _sceneData.isChapterEnd)
                {
                    tips = JSUtil.FormatUIString(200334, _sceneData.cfg.need_win_times, JSUtil.FormatUIString(600035, _sceneData.winnerCount, _sceneData.cfg.need_win_times));
                }
                else
                {
                    // Example: need_win_times 3 and winnerCount 1 put 1 and 3 into template
                    // 600035, and the line is red because 1 < 3.
                    tips = JSUtil.FormatUIString(_sceneData.isChapterEnd ? 200327 : 200260, _sceneData.cfg.need_win_times, JSUtil.FormatUIString(600035, _sceneData.winnerCount, _sceneData.cfg.need_win_times));
                }
                challengeTipsContent_txt.text = _sceneData.winnerCount >= _sceneData.cfg.need_win_times ? JSUtil.GetGreenTxt(tips) : JSUtil.GetRedTxt(tips);
            }
        }

        // The prerequisite row shows how many required earlier scenes are done: the full count in
        // green when met, or BeforeLimitSceneOkNum() out of the count in red.
        beforeTipsTile_txt.gameObject.SetActive(_sceneData.isHaveBeforeLimitScene);
        if (_sceneData.isHaveBeforeLimitScene)
        {
            if (_sceneData.isBeforeLimitSceneOk)
            {
                string tips = JSUtil.FormatUIString(200257, _sceneData.beforLimitSceneIDList.Count, JSUtil.FormatUIString(600035, _sceneData.beforLimitSceneIDList.Count, _sceneData.beforLimitSceneIDList.Count));
                beforeTipsContent_txt.text = JSUtil.GetGreenTxt(tips);
            }
            else
            {
                string tips = JSUtil.FormatUIString(200257, _sceneData.beforLimitSceneIDList.Count, JSUtil.FormatUIString(600035, _sceneData.BeforeLimitSceneOkNum(), _sceneData.beforLimitSceneIDList.Count));
                beforeTipsContent_txt.text = JSUtil.GetRedTxt(tips);
            }
        }

        // Rows were toggled above, so the grid must lay out again or hidden rows leave gaps.
        Tips_grd.repositionNow = true;
    }

    public void SetBuffTips()
    {
        // Cleared here and set again only if an active buff is found below, so ZUpdate stops
        // ticking when none remain.
        isNeedUpdate = false;

        for (int i = 0; i < _buffItemList.Count; i++)
        {
            _buffItemList[i].mTransform.gameObject.SetActive(false);
        }

        // BuffDic is keyed by the scene ID as uint, and each entry holds that scene's GveBuffInfo
        // values.
        if (_data.BuffDic.ContainsKey((uint)_sceneData.sceneID))
        {
            int buffIndex = 0;
            foreach (KeyValuePair<uint, GveBuffInfo> kvp in _data.BuffDic[(uint)_sceneData.sceneID])
            {
                if (kvp.Value.isActive)
                {
                    isNeedUpdate = true;
                    // The pool grows only when the next active buff has no item yet. Example: with
                    // 2 pooled items, the third active buff creates a new child under buff_grd.
                    if ((_buffItemList.Count - 1) < buffIndex)
                    {
                        GameObject go = NGUITools.AddChild(buff_grd.gameObject, buffItem_go);
                        GveBuffItem gf = new GveBuffItem();
                        gf.OnAwake(go);
                        _buffItemList.Add(gf);
                    }
                    _buffItemList[buffIndex].mTransform.gameObject.SetActive(true);
                    _buffItemList[buffIndex].SetBuffView(kvp.Value, 0, false);
                    buffIndex++;
                }
            }

            // The grid is shown whenever the scene has a buff entry, even if none of its buffs are
            // active and all items stay hidden.
            buff_grd.gameObject.SetActive(true);
            buff_grd.repositionNow = true;
            
        }
        else
        {
            buff_grd.gameObject.SetActive(false);
          
        }
    }

    public void HideColor(bool iswin, bool iswinCd, bool isDontOpen)
    {
        // Won and cooling-down scenes share a dimmed look: grey title (200/255 per channel) with
        // black boss and title background; other states use white.
        bool isWinCo = iswin || iswinCd;
        sceneTile_txt.color = isWinCo ? new Color(200f/255f,200f/255f,200f/255f): Color.white;
        BossSprite_sp.color = sceneTileBg_sp.color = isWinCo ? Color.black : Color.white;

        if (_sceneBgDic.ContainsKey(_sceneData.cfg.point_bg))
        {
            // The active background takes the boss sprite's colour, so it dims together with it.
            _sceneBgDic[_sceneData.cfg.point_bg].GetComponent<UISprite>().color = BossSprite_sp.color;
        }


        Win_go.SetActive(iswin);
        CD_go.SetActive(iswinCd);
        DontOpen_go.SetActive(isDontOpen);


        // Badges were toggled above, so the badge grid lays out again.
        sceneState_go.GetComponent<UIGrid>().repositionNow = true;
    }

    public void ZUpdate()
    {
        if (_sceneData != null && _sceneData.sceneState == GveSceneState.WinCDing)
        {
            // Remaining cooldown is cast to int, so fractions of a second are dropped from the
            // label.
            cd_txt.text = JSUtil.FormatUIString(200259, (int)_sceneData.leftCDTime());
        }
        // Visible buff items tick their timers; any whose buffInfo is no longer active after
        // UpdateTime is hidden, and the grid closes the gap.
        if (isNeedUpdate)
        {
            for (int i = 0; i < _buffItemList.Count; i++)
            {
                if(_buffItemList[i].mTransform.gameObject.activeSelf)
                {
                    _buffItemList[i].UpdateTime();
                    if(!_buffItemList[i].buffInfo.isActive)
                    {
                        _buffItemList[i].mTransform.gameObject.SetActive(false);
                        buff_grd.repositionNow = true;
                    }
                }
            }
            
            
            
        }
    }

    public void EnterFightScene(GameObject go)
    {
        if (_sceneData == null)
        {
            return;
        }
        // Won and cooling-down scenes always refuse. A locked scene checks the prerequisite count
        // first and then the required earlier scene. A scene being challenged refuses once
        // chellengingCount reaches max_gamer, e.g. 4 of 4. Any other state goes straight to the
        // dispatch.
        switch (_sceneData.sceneState)
        {
            case GveSceneState.WinNoCD_Scene:
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.SHOW_TEXT_ONLY, 0, JSUtil.FormatUIString(200267));
                return;
            case GveSceneState.WinCDing:
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.SHOW_TEXT_ONLY, 0, JSUtil.FormatUIString(200259, (int)_sceneData.leftCDTime()));
                return;
            case GveSceneState.DontOpen_Scene:
                if (!_sceneData.isBeforeLimitSceneOk)
                {
                    ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.SHOW_TEXT_ONLY, 0, JSUtil.FormatUIString(200268, _sceneData.beforLimitSceneIDList.Count));
                    return;
                }
                if (!_sceneData.isNeedEnterBeforeSceneOk)
                {
                    ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.SHOW_TEXT_ONLY, 0, JSUtil.FormatUIString(200258, _sceneData.needEnterBeforeSceneCfg.name));
                    return;
                }
                // A locked scene whose two conditions are both met falls through and still sends
                // the enter request.
                break;
            case GveSceneState.Chellenging_Scene:
                if (_sceneData.chellengingCount >= _sceneData.cfg.max_gamer)
                {
                    ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.SHOW_TEXT_ONLY, 0, JSUtil.FormatUIString(200269, _sceneData.cfg.max_gamer));
                    return;
                }
                break;
            default:
                break;
        }
        // The enter request carries only the scene's config ID as uint.
        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_GVEREQENTERSCENE", (uint)_sceneData.cfg.id));
    }

    public void OpenHelpInfoFace(GameObject go)
    {
        ALDAREX.FaceCenter.OpenHelpFace("","");
    }
}

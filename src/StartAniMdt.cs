/*
 * Plays caption lines for an intro or ending animation panel, then finishes it. The type field
 * selects the mode: OnInit splits the demo subtitle config into ending lines (type 2) and lines
 * matching type. RefreshView lays those lines out as labels that fade in one per second. A delayed
 * call or the jump button then runs OnJumpClick. In start mode it closes the panel and sends
 * completion events; in mode 2 it enters checkpoint 100 and records guide id 999999. In mode 2 the
 * sound is muted on open and restored on close, and the mask fades in.
 */
using System.Collections.Generic;
using Ixlarel.Asset;
using UI;
using UnityEngine;
using CEvent;
using ZMG;

public class StartAniMdt : MediatorBase<StartAniPanel>
{
    /// <summary>
    /// Mode: 2 plays the ending lines; any other value plays config lines whose type equals this
    /// value.
    /// </summary>
    public int type = 1;

    private List<string> startList;
    private List<string> endList;
    private List<UILabel> infoTxtList;
    private Transform infoTr;
    private TweenAlpha maskTA;
    /// <summary>
    /// Handle from BehaviourUtil.DelayCall; OnJumpClick stops it when positive, so a jump click
    /// prevents the later end callback.
    /// </summary>
    private uint delayID;

    public override void OnDestroy()
    {
        base.OnDestroy();
        infoTxtList = null;
        infoTr = null;
        maskTA = null;
    }

    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.StartAniFace);
        }
    }

    public override void OnClose()
    {
        SoundMgr.mute = false;
    }

    public override int needPanelNum
    {
        get
        {
            return 1;
        }
    }

    public override void OnOpen()
    {
        // Mode 2 mutes sound and closes the combat face before showing; OnClose unmutes.
        if (type == 2)
        {
            SoundMgr.mute = true;
            ALDAREX.FaceCenter.CloseCombatFace();
        }
        view.jump_btn.gameObject.SetActive(false);
        RefreshView();
    }

    public override void OnInit()
    {
        JSUtil.SetAnchor(view.mask_sp, 540, -540, -2, 2, go, 2);
        Dictionary<int, JSCDemoSubtitleCfg> tempStoryDic = CfgMgr.Instance.GetDemoSubtitleCfgDic();
        startList = new List<string>();
        endList = new List<string>();
        infoTxtList = new List<UILabel>();
        // Type 2 entries always go to endList, so in mode 2 startList stays empty; other entries
        // join startList only when they match type.
        foreach (KeyValuePair<int, JSCDemoSubtitleCfg> keyValue in tempStoryDic)
        {
            if (keyValue.Value.type == 2)
            {
                endList.Add(keyValue.Value.infotext);
            }
            else if (keyValue.Value.type == type)
            {
                startList.Add(keyValue.Value.infotext);
            }
        }
        tempStoryDic = null;
        infoTr = view.infotxt_go.transform;
        // All existing children of the caption container are hidden; labels created later are
        // parented to it.
        for (int i = 0; i < view.infotxt_go.transform.childCount; i++)
        {
            view.infotxt_go.transform.GetChild(i).gameObject.SetActive(false);
        }
        maskTA = view.mask_sp.GetComponent<TweenAlpha>();
        maskTA.enabled = false;
        UIEventListener.Get(view.jump_btn.gameObject).onClick = OnJumpClick;
    }

    private void RefreshView()
    {
        // OnInit runs again here, so the lists and infoTxtList are rebuilt from config on each
        // open and every label below is a new instance.
        OnInit();
        GameObject tempObj = AssetMgr.GetLoadedAsset<GameObject>("UI/StartAni/infotxt.prefab");
        UILabel tempInfoLab = tempObj.GetComponent<UILabel>();
        if (type != 2)
        {
            // Start mode shows the mask fully opaque at once, without tweening.
            view.mask_sp.alpha = 1;
            // Lines are centred vertically: with 5 lines halfCount is 2, so y runs 200, 100, 0,
            // -100, -200.
            int halfCount = startList.Count/2;
            TweenAlpha alpha = null;
            for (int i = 0; i < startList.Count; i++)
            {
                // A label is created only when the list has no entry at index i yet, so the list
                // grows one label at a time.
                if (i == infoTxtList.Count) infoTxtList.Add(Object.Instantiate(tempInfoLab));
                UILabel tempLab = infoTxtList[i];
                tempLab.text = startList[i];
                tempLab.transform.parent = infoTr;
                tempLab.transform.localPosition = new Vector3(0, (halfCount - i) * 100, 0);
                tempLab.transform.localScale = Vector3.one;
                alpha = tempLab.GetComponent<TweenAlpha>();
                // Line i starts fading after i+1 seconds and takes 1 second.
                alpha.delay = (i + 1)*1;
                alpha.duration = 1;
                alpha.ResetToBeginning();
                alpha.PlayForward();
            }
            // The end callback fires one second after the last line finishes: with 5 lines that
            // line has delay 5 and duration 1, giving 7 seconds.
            delayID = BehaviourUtil.DelayCall(alpha.duration + alpha.delay + 1, PlayViewEnd);
        }
        else
        {
            TweenAlpha alpha = null;
            int halfCount = endList.Count/2;
            for (int i = 0; i < endList.Count; i++)
            {
                if (i == infoTxtList.Count) infoTxtList.Add(Object.Instantiate(tempInfoLab));
                UILabel tempLab = infoTxtList[i];
                tempLab.text = endList[i];
                tempLab.transform.parent = infoTr;
                tempLab.transform.localPosition = new Vector3(0, (halfCount - i) * 100, 0);
                tempLab.transform.localScale = Vector3.one;
                alpha = tempLab.GetComponent<TweenAlpha>();
                alpha.ResetToBeginning();
                alpha.delay = (i + 1)*1;
                alpha.duration = 1;
                alpha.PlayForward();
            }
            delayID = BehaviourUtil.DelayCall(alpha.duration + alpha.delay + 1, PlayViewEnd);
            // Labels beyond the ending lines are hidden.
            for (int i = endList.Count; i < infoTxtList.Count; i++)
            {
                infoTxtList[i].gameObject.SetActive(false);
            }
            PlayViewMask();
        }
    }

    private void PlayViewEnd()
    {
        OnJumpClick(null);
    }

    private void OnJumpClick(GameObject go)
    {
        if (delayID > 0) BehaviourUtil.StopCoroutine(delayID);
        if (type != 2)
        {
            ALDAREX.FaceCenter.CloseStartAni();
            ZEventCenter.DispatchEvent(new ZEvent("Story_START_ANI_COMPLETE"));
            ZEventCenter.DispatchEvent(new ZEvent("START_ANI_COMPLETE"));
        }
        else
        {
            view.jump_btn.gameObject.SetActive(false);
            // Mode 2 enters checkpoint 100 with no fight type, then records guide id 999999
            // through MsgGuide and in the guide data.
            ALDAREX.GameDataMgr.levelData.EnterCheckPoint(100, FunctionFightType.FFT_None);
            MsgGuide.Instance.ReqSaveGuideID(999999u);
            ALDAREX.GameDataMgr.guideData.ActivedGuideGroup(999999u);
        }
    }

    private void PlayViewMask()
    {
        // Mask fades from transparent to opaque over 0.8 s; OnInit disabled the tween, so enabling
        // it here starts the fade.
        maskTA.from = 0;
        maskTA.to = 1;
        maskTA.duration = 0.8f;
        maskTA.ResetToBeginning();
        maskTA.enabled = true;
    }
}

/*
 * Drives one reward chest: OnAwake caches the chest's child objects, adds up the open animator's
 * clip lengths into delayTime and hooks the collider click to OpenRewardBox. SetBoxView binds a
 * GveRewardBox and switches between open and closed visuals by isAlreadyGet, and Play slides the
 * item down from startPos with a randomised tween. OpenRewardBox checks falseBoxID against the Gve
 * list or the quick-sweep list, chosen by isGve, then throttles clicks through lastOpenBoxTime on
 * the shared GveData. It then either requests a paid reward or claims the first queued true reward
 * through MsgGve.
 */
using UnityEngine;
using ZMG;

public class GveRewardBoxItem : UI.ItemBase
{
    private GameObject boxCollider_go;

    private GameObject guangquan_go;
    private GameObject UI_zhanyitongguan_baoxiang_kai_go;
    private GameObject UI_zhanyitongguan_baoxiang_guan_go;
    private Animator UI_zhanyitongguan_baoxiang_kai_Animator;
    BoxCollider boxEnabled;

    /// <summary>
    /// 1-based slot index taken from the bound box; 0 means nothing is bound, and OpenRewardBox
    /// reports any value outside 1..Count as an error.
    /// </summary>
    public int falseBoxID = 0;
    /// <summary>
    /// Sum in seconds of every clip on the open animator; OpenRewardBox ignores clicks that come
    /// sooner than twice this value after the last open.
    /// </summary>
    float delayTime = 0;
    GveData _data;
    GveRewardBox _falseBox;
    string[] str = { JSUtil.FormatUIString(1006), JSUtil.FormatUIString(1007) };
    Vector3 startPos = new Vector3(0, 1034, 0);
    TweenPosition tp;
    bool isGve=true;
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        boxCollider_go = mTransform.Find("boxCollider_go").gameObject;
        boxEnabled = boxCollider_go.GetComponent<BoxCollider>();
        UI_zhanyitongguan_baoxiang_kai_go = mTransform.Find("boxeff/boxeff_go/UI_zhanyitongguan_baoxiang_kai_go").gameObject;
        UI_zhanyitongguan_baoxiang_guan_go = mTransform.Find("boxeff/boxeff_go/UI_zhanyitongguan_baoxiang_guan_go").gameObject;
        guangquan_go = mTransform.Find("boxeff/boxeff_go/UI_zhanyitongguan_baoxiang_kai_go/shilihongbao (1)/guangquan_go").gameObject;
        UI_zhanyitongguan_baoxiang_kai_Animator = UI_zhanyitongguan_baoxiang_kai_go.GetComponent<Animator>();
        _data = ALDAREX.GameDataMgr.gveData;
        // Example: clips of 0.5 and 1.0 seconds give delayTime 1.5, so a new open is accepted only
        // more than 3 seconds after the previous one.
        AnimationClip[] acs = UI_zhanyitongguan_baoxiang_kai_Animator.runtimeAnimatorController.animationClips;
        for (int i = 0; i < acs.Length; i++)
        {
            delayTime += acs[i].length;
        }
        tp = mTransform.GetComponent<TweenPosition>();

        UIEventListener.Get(boxEnabled.gameObject).onClick = OpenRewardBox;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        boxCollider_go = null;
        guangquan_go = null;
        UI_zhanyitongguan_baoxiang_kai_go = null;
        UI_zhanyitongguan_baoxiang_guan_go = null;
        UI_zhanyitongguan_baoxiang_kai_Animator = null;
        boxEnabled = null;
        falseBoxID = 0;
        delayTime = 0;
        tp = null;

    }

    public void Play()
    {
        mTransform.localPosition = startPos;
        tp.from = startPos;
        tp.to = Vector3.zero;
        // Random delay and duration per chest make several chests land one after another instead
        // of together.
        tp.delay = UnityEngine.Random.Range(0.1f, 0.5f);
        tp.duration = UnityEngine.Random.Range(0.4f, 0.8f);
        JSUtil.PlayTw(tp);
    }

    public void SetBoxView(GveRewardBox falseBox,bool isGve)
    {
        this.isGve = isGve;
        _falseBox = falseBox;
        falseBoxID = (int)_falseBox.boxID;
        // A claimed box shows the open model with its animator off and no glow ring; an unclaimed
        // one shows the closed model and the ring, with the animator on.
        guangquan_go.SetActive(!falseBox.isAlreadyGet);
        UI_zhanyitongguan_baoxiang_kai_Animator.enabled = !falseBox.isAlreadyGet;
        UI_zhanyitongguan_baoxiang_kai_go.SetActive(falseBox.isAlreadyGet);
        UI_zhanyitongguan_baoxiang_guan_go.SetActive(!falseBox.isAlreadyGet);

    }
    

    public void OpenRewardBox(GameObject go)
    {
        if (falseBoxID > 0 && falseBoxID <= (isGve ? _data.falseRewardList.Count : ALDAREX.GameDataMgr.quickSweepData.falseRewardList.Count))
        {
            // Minus 1 because falseBoxID is 1-based while the list is 0-based.
            if ((isGve ? _data.falseRewardList[falseBoxID - 1].isAlreadyGet : ALDAREX.GameDataMgr.quickSweepData.falseRewardList[falseBoxID - 1].isAlreadyGet))
            {
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.SHOW_TEXT_ONLY, 0, JSUtil.FormatUIString(200318));
                return;
            }
            // The timestamp is stored before any branch below runs, so a click that then fails the
            // gold check still restarts the throttle.
            if (TimeMgr.serverTime - _data.lastOpenBoxTime > delayTime*2)
            {
                _data.lastOpenBoxTime = TimeMgr.serverTime;
                // With no true reward queued, the click becomes a paid open: nextOpenMoneyNum of
                // -1 and too little gold each show a message, otherwise the server is asked.
                if (_data.trueRewardList.Count <= 0)
                {
                    if (ALDAREX.GameDataMgr.gveData.nextOpenMoneyNum == -1)
                    {
                        ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.SHOW_TEXT_ONLY, 0, JSUtil.FormatUIString(200318));
                    }
                    else if ((int)ALDAREX.GameDataMgr.playerData.Gold < ALDAREX.GameDataMgr.gveData.nextOpenMoneyNum)
                    {
                        ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.SHOW_TEXT_ONLY, 0, JSUtil.FormatUIString(20008));
                    }
                    else
                    {
                        MsgGve.Instance.ReqMoneyReward((uint)falseBoxID,isGve);
                    }

                }
                else if (_data.trueRewardList.Count > 0)
                {
                    // Claims the head of trueRewardList and also sends the clicked slot's ID.
                    MsgGve.Instance.ReqGetReward(_data.trueRewardList[0].boxID, (uint)falseBoxID);
                }
            }
        }
        else
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.SHOW_TEXT_ONLY, 0, "ErrorType:" + falseBoxID);
        }
    }
}

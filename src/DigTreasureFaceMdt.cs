/*
 * Runs a treasure draw panel over digTreasureData. OnOpen subscribes to data events, fills the
 * background, prop counters, preview grid and score box grid, and registers ZUpdate; OnClose
 * reverses all of that. A draw event locks the buttons and starts a hop animation that ZUpdate
 * advances: the selection icon moves between random preview slots at intervals from NextJumpTime,
 * then lands on endGridID, shows cached rewards and, after a delay, unlocks and refreshes. ZUpdate
 * also refreshes the countdown and cycles atlas frames on type 2 preview items. Item wrappers are
 * pooled across refreshes and freed only in OnDestroy.
 */
using System;
using UnityEngine;
using UI;
using CEvent;
using System.Collections.Generic;
using System.Linq;
using ZMG;

public class DigTreasureFaceMdt : MediatorBase<DigTreasureFaceView>, IZUpdate
{
    /// <summary>
    /// Draw sizes; each is both the count sent with the reward request and the number of consume
    /// props required before that request is sent.
    /// </summary>
    private const int ONCE = 1;
    private const int TEN = 10;
    private TexturesStaticLoad bgAssets;
    public const string bgPngLoadName = "{0}_ud";
    //总跳动次数
    public const int MAX_JUMP_COUNT = 17;
    //速度上限
    public const float LOW_JUMPTIME = 0.12f;
    //选择背景的Shader相关信息
    private string shaderName = "Unlit/Transparent Colored New";
    private string rgbKey = "_MainTex";
    private string aKey = "_texA";
    private Vector2 rgbTiling = new Vector2(1f, 0.5f);
    private Vector2 aTiling = new Vector2(1f, 0.5f);
    private Vector2 rgbOffset = Vector2.zero;
    private Vector2 aOffset = new Vector2(0f, 0.5f);
    /// <summary>
    /// Label colour used when no free draws are left; free draws switch the label to green instead.
    /// </summary>
    private Color drawNormalColor = new Color(110f / 255f, 63f / 255f, 16f / 255f);

    /// <summary>
    /// Animation state: isCanPlay says whether ZUpdate advances the hop, stayT is the time spent on
    /// the current slot, jumpT the wait before the next hop, and curJumpCount the hops made,
    /// starting at -1 so the first MoveNext yields 0.
    /// </summary>
    private bool isCanPlay = false;
    private float stayT = 0f;
    private float jumpT = 0f;
    private int curJumpCount = 0;
    private DigTreasureData data;
    /// <summary>
    /// Shop entry opened when props run short; goodID is refreshed from data on every prop count
    /// refresh and is checked for zero before the shop is opened.
    /// </summary>
    private GoodInfo goodInfo = new GoodInfo();
    private List<DigBoxUnit> boxUnitList = new List<DigBoxUnit>();
    private List<DigTreasureBoxItem> boxItemList = new List<DigTreasureBoxItem>();
    private List<DigTreasurePreviewItem> previewItemList = new List<DigTreasurePreviewItem>();
    /// <summary>
    /// Handles of pending delayed calls, stopped on close so the post-draw refresh never runs
    /// against a closed panel.
    /// </summary>
    private List<uint> delayIDList = new List<uint>();
    /// <summary>
    /// spIndex walks effNameList, while lastUpTime and gapUpTime space the frame changes by server
    /// time.
    /// </summary>
    private int spIndex = 0;
    private double lastUpTime = 0;
    private double gapUpTime = 0.06;
    Shader shader = null;

    /// <summary>
    /// effNameList holds the atlas sprites used as animation frames, and effItemIndexList holds the
    /// preview slots whose data type is 2.
    /// </summary>
    private List<string> effNameList = new List<string>();
    private List<int> effItemIndexList = new List<int>();
    public override int needPanelNum
    {
        get
        {
            return 2;
        }
    }
    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.DigTreasureFace);
        }
    }

    public override void OnInit()
    {
        shader = Shader.Find(shaderName);

        bgAssets = view.mTransform.GetComponent<TexturesStaticLoad>();
        data = ALDAREX.GameDataMgr.digTreasureData;
        goodInfo.goodID = data.goodID;
        goodInfo.canShop = 1;
        goodInfo.leftTimes = -1;

        //帮助说明
        UIEventListener.Get(view.HelpInfo_sp.gameObject).onClick = OpenHelpFace;
        UIEventListener.Get(view.Button_DrawOne_sp.gameObject).onClick = GetOnceBtn;
        UIEventListener.Get(view.Button_DrawTen_sp.gameObject).onClick = GetTenBtn;
        UIEventListener.Get(view.DrawOnePropAdd_sp.gameObject).onClick = BuyPropBtn;
        UIEventListener.Get(view.DrawTenPropAdd_sp.gameObject).onClick = BuyPropBtn;
        UIEventListener.Get(view.BreakTwBtn_go).onClick = BreakDrawTween;
        UIEventListener.Get(view.CloseBtn_go).onClick = OnClickCloseBtn;

        // Collect every sprite in the liuguang atlas whose name contains tx1_, in atlas order, as
        // the frame sequence ZUpdate cycles.
        List<UISpriteData> list = view.liuguang_sp.atlas.spriteList;
        for (int ii = 0; ii < list.Count; ii++)
        {
            if (list[ii].name.Contains("tx1_"))
            {
                effNameList.Add(list[ii].name);
            }
        }
    }

    public override void OnOpen()
    {
        delayIDList.Clear();
        // Park the aim marker at the preview grid's position before any draw.
        view.AimSelectIconPos_tf.localPosition = view.PreviewList_grd.transform.localPosition;
        //这里重写一遍是为了解决UITexture，红色ICON上的的Weight和Height一致的问题
        JSUtil.ResetPanel(view.BoxList_pn, view.depth + 1);
        JSUtil.ResetPanel(view.PreviewList_pn, view.depth + 1);
        JSUtil.ResetPanel(view.limitTitle_pn, view.depth + 2010);

        ZEventCenter.AddEventListener("EV_DIGREFALLINFO", ResetView);
        ZEventCenter.AddEventListener("EV_DIGADDPROP", RefConsumePorpNum);
        ZEventCenter.AddEventListener("EV_DIGGETBOX", ResetView);
        ZEventCenter.AddEventListener("EV_DIGDEAW", PlayDrawTween);

        ZEventCenter.AddEventListener("EV_HUODONGGUANLI_UPDATA",ResetView);
        ZEventCenter.AddEventListener("USING_PROP", RefConsumePorpNum);
        ZEventCenter.AddEventListener("EV_DIGLIMITBTN", LimitAllBtn);

        // OnClose sets boxUnitList to null, so it is fetched unconditionally here before ResetView
        // reads it.
        data.ComperChange();
        boxUnitList = data.GetBoxSort();
        ResetView(null);
        AllUpdate.AddUpdate(this);
    }

    public override void OnClose()
    {
        // Cancel any delayed post-draw refresh still pending.
        for (int i = 0; i < delayIDList.Count; i++)
        {
            BehaviourUtil.StopCoroutine(delayIDList[i]);
        }
        delayIDList.Clear();

        boxUnitList = null;
        AllUpdate.RemoveUpdate(this);
        ZEventCenter.RemoveEventListener("EV_DIGDEAW", PlayDrawTween);
        ZEventCenter.RemoveEventListener("EV_DIGREFALLINFO", ResetView);
        ZEventCenter.RemoveEventListener("EV_DIGADDPROP", RefConsumePorpNum);
        ZEventCenter.RemoveEventListener("EV_DIGGETBOX", ResetView);
        ZEventCenter.RemoveEventListener("EV_HUODONGGUANLI_UPDATA", ResetView);

        ZEventCenter.RemoveEventListener("USING_PROP", RefConsumePorpNum);
        ZEventCenter.RemoveEventListener("EV_DIGLIMITBTN", LimitAllBtn);

        // ResetJump clears isCanPlay, so the following call always unlocks the buttons and hides
        // the break button for the next open.
        ResetJump();
        LimitAllBtn(isCanPlay);
    }


    public override void OnDestroy()
    {
        shader = null;
        bgAssets = null;
        // goodInfo is restored from data before data is dropped; pooled items are cleared here
        // only, not on close.
        goodInfo.goodID = data.goodID;
        goodInfo.canShop = 1;
        goodInfo.leftTimes = -1;
        spIndex = 0;
        lastUpTime = 0;
        effNameList.Clear();
        ItemBase.ClearItemBase<DigTreasurePreviewItem>(previewItemList);
        ItemBase.ClearItemBase<DigTreasureBoxItem>(boxItemList);
        data = null;
    }

    private void ResetView(ZEvent ev)
    {
        // The box list is re-sorted only when ComperChange reports a change.
        if (data.ComperChange())
        {
            boxUnitList = data.GetBoxSort();
        }

        // With no current activity the panel shows a floating message and closes itself without
        // refreshing anything.
        if (data.curActivityUnit == null)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.NORMAL_FLOAT, 0, JSUtil.FormatUIString(200379));
            OnClickCloseBtn(null);
            return;
        }
        ResetBg();
        RefConsumePorpNum(null);
        ResetPreviewView();
        ResetBoxView(null);
    }

    private void ResetBg()
    {
        if (data.bgCfg != null)
        {
            view.titleBg_sp.spriteName = data.bgCfg.titlePic;
            view.PersonBg_sp.spriteName = data.bgCfg.characterPic;
            view.ActivityBg.mainTexture = bgAssets.GetTexture(data.bgCfg.bg);
        }
        // freeTimes above zero switches the one-draw label to its green outlined style at size 38;
        // zero or less uses drawNormalColor, no effect and size 40.
        view.DrawOneDes_txt.text = data.freeTimes <= 0 ? JSUtil.FormatUIString(200391) : JSUtil.FormatUIString(40969);
        view.DrawOneDes_txt.color = data.freeTimes <= 0 ? drawNormalColor : Color.green;
        view.DrawOneDes_txt.effectStyle = data.freeTimes <= 0 ? UILabel.Effect.None : UILabel.Effect.Outline8;
        view.DrawOneDes_txt.fontSize = data.freeTimes <= 0 ? 40 : 38;
        view.titleDes_txt.text = JSUtil.FormatUIString(200378, data.consumeIntgerOnceNum);
        view.CurIntger_txt.text = JSUtil.FormatUIString(129) + data.curIntger.ToString();
    }

    /// <summary>
    /// 装备消耗道具
    /// </summary>
    public void RefConsumePorpNum(ZEvent ev)
    {
        // A missing prop leaves the count at 0; a throwaway PropUnit with the same id is built
        // only to read its config icon.
        int curCount = 0;
        string iconName = "";
        PropUnit pu = ALDAREX.GameDataMgr.propData.GetPropUnit((uint)data.consumePropID);
        if (pu != null)
        {
            iconName = pu.config == null ? "" : pu.config.largeIcon;
            curCount = (int)pu.num;
        }
        else
        {
            PropUnit temp = new PropUnit();
            temp.id = (uint)data.consumePropID;
            iconName = temp.config == null ? "" : temp.config.largeIcon;
        }

        goodInfo.goodID = data.goodID;
        // Each counter turns green and shows its red point once the count covers the draw; with 7
        // props the one-draw counter is green with its point shown, and the ten-draw counter is
        // red with its point hidden.
        view.DrawOneNum_txt.text = JSUtil.FormatUIString(500127, curCount, ONCE);
        view.DrawOneNum_txt.color = curCount >= ONCE ? Color.green : Color.red;
        view.DrawOneRedPoint_go.SetActive(curCount >= ONCE);
        view.DrawTenNum_txt.text = JSUtil.FormatUIString(500127, curCount, TEN);
        view.DrawTenNum_txt.color = curCount >= TEN ? Color.green : Color.red;
        view.DrawTenRedPoint_go.SetActive(curCount >= TEN);

        view.consumeTenBg_sp.spriteName = view.consumeOneBg_sp.spriteName = iconName;
    }

    /// <summary>
    /// 生成预览列表
    /// </summary>
    private void ResetPreviewView()
    {
        effItemIndexList.Clear();
        // Pooling: wrappers are created only for indexes past the existing pool; with 5 pooled and
        // 8 entries, 3 are added, and with 3 entries, items 3 and 4 are hidden instead.
        int startPoint = previewItemList.Count;
        for (int i = startPoint; i < data.previewList.Count; i++)
        {
            GameObject go = NGUITools.AddChild(view.PreviewList_grd.gameObject, view.previewItem_go);
            DigTreasurePreviewItem item = new DigTreasurePreviewItem();
            item.OnAwake(go);
            previewItemList.Add(item);
        }
        for (int i = 0; i < data.previewList.Count; i++)
        {
            previewItemList[i].mTransform.gameObject.SetActive(true);
            previewItemList[i].ResetPreviewView(data.previewList[i]);
            // Type 2 slots are recorded so ZUpdate can animate their flow sprite.
            if (data.previewList[i].type == 2)
            {
                effItemIndexList.Add(i);
            }
        }

        for (int i = data.previewList.Count; i < previewItemList.Count; i++)
        {
            previewItemList[i].mTransform.gameObject.SetActive(false);
        }
        // Ask the grid to lay out again, since its active children may have changed.
        view.PreviewList_grd.repositionNow = true;
    }

    /// <summary>
    /// 生成积分列表
    /// </summary>
    private void ResetBoxView(ZEvent ev)
    {
        // Same pooling as the preview grid, over the sorted boxUnitList.
        int startPoint = boxItemList.Count;
        for (int i = startPoint; i < boxUnitList.Count; i++)
        {
            GameObject go = NGUITools.AddChild(view.BoxList_grd.gameObject, view.IntegralBoxItem_go);
            DigTreasureBoxItem item = new DigTreasureBoxItem();
            item.OnAwake(go);
            boxItemList.Add(item);
        }
        for (int i = 0; i < boxUnitList.Count; i++)
        {
            boxItemList[i].mTransform.gameObject.SetActive(true);
            boxItemList[i].ResetBoxView(boxUnitList[i]);
        }

        for (int i = boxUnitList.Count; i < boxItemList.Count; i++)
        {
            boxItemList[i].mTransform.gameObject.SetActive(false);
        }
        view.BoxList_grd.repositionNow = true;
    }

    private void PlayDrawTween(ZEvent ev)
    {
        // Restart the hop count and lock every button before ZUpdate starts moving the icon.
        ResetJump();
        isCanPlay = true;
        LimitAllBtn(isCanPlay);
    }

    private void BreakDrawTween(GameObject go)
    {
        isCanPlay = false;
        // Setting the count to the maximum makes the next MoveNext pass it, so the icon lands on
        // the result at once.
        curJumpCount = MAX_JUMP_COUNT;
        MoveNext();
    }

    public void LimitAllBtn(ZEvent ev)
	{
		// Only an event carrying an argument changes the lock; the argument is cast to Boolean.
		if(ev != null && ev.arg != null)
		{
			LimitAllBtn((Boolean)ev.arg);
		}
	}

	void LimitAllBtn(Boolean isLimit)
	{
        // Locking disables the colliders and darkens the sprites of the help, draw and add
        // buttons, shows the break button and a blocking backdrop, and disables each box item
        // collider.
        view.HelpInfo_box.enabled = view.Button_DrawOne_box.enabled = view.DrawOnePropAdd_box.enabled = view.Button_DrawTen_box.enabled = view.DrawTenPropAdd_box.enabled = !isLimit;
        view.HelpInfo_sp.color = view.Button_DrawOne_sp.color = view.DrawOnePropAdd_sp.color = view.Button_DrawTen_sp.color = view.DrawTenPropAdd_sp.color = (isLimit) ? Color.black : Color.white;

		view.BreakTwBtn_go.SetActive(isLimit);
		view.LimitBack_go.SetActive(isLimit);

        for (int i = 0; i < boxItemList.Count; i++)
            boxItemList[i].IntegralBox_sp.GetComponent<BoxCollider>().enabled = !isLimit;
    }

    private void GetOnceBtn(GameObject go)
    {
        // Free draws are spent first; otherwise one prop is needed, and without it the shop opens
        // if a good is configured.
        if (data.freeTimes > 0)
        {
            MsgDigTreasure.Instance.ReqGetReward(data.activityID, ONCE);
        }else
        {
            PropUnit pu = ALDAREX.GameDataMgr.propData.GetPropUnit((uint)data.consumePropID);
            if (pu != null && pu.num >= ONCE)
            {
                MsgDigTreasure.Instance.ReqGetReward(data.activityID, ONCE);
            }
            else
            {
                //1.无运营道具2.有运营道具
                if (goodInfo.goodID != 0)
                    ALDAREX.FaceCenter.OpenBuyShopFace(goodInfo);
            }
        }
    }

    private void GetTenBtn(GameObject go)
    {   
        // The ten draw has no free path and needs ten props.
        PropUnit pu =ALDAREX.GameDataMgr.propData.GetPropUnit((uint)data.consumePropID);
        if (pu != null && pu.num >= TEN)
        {
            MsgDigTreasure.Instance.ReqGetReward(data.activityID, TEN);
        }else
        {
            if (goodInfo.goodID != 0)
                ALDAREX.FaceCenter.OpenBuyShopFace(goodInfo);
        }
    }

    private void BuyPropBtn(GameObject go)
    {
        if (goodInfo.goodID != 0)
            ALDAREX.FaceCenter.OpenBuyShopFace(goodInfo);
    }

    public void ZUpdate()
    {
        // Remaining time clamps at 0 once server time passes the activity end.
        int endTime = data.activityEndTime >= ZMG.TimeMgr.serverTime ? (int)(data.activityEndTime - ZMG.TimeMgr.serverTime) : 0;
        view.DownTime_txt.text = JSUtil.FormatUIString(50080, JSUtil.FormatStrTime_CH_day(endTime));
        if (isCanPlay)
        {
            // stayT accumulates frame time until it reaches jumpT, so a hop happens on whole
            // frames; at 60 frames per second a 0.02 wait spans two frames.
            if (stayT >= jumpT)
            {
                MoveNext();
            }
            else
            {
                stayT += Time.deltaTime;
            }
        }

        // Frames advance only once server time has moved on by gapUpTime since the last change;
        // spIndex wraps to 0 after the last name.
        if (ZMG.TimeMgr.serverTime - lastUpTime >= gapUpTime)
        {
            for (int i = 0; i < effItemIndexList.Count; i++)
            {
                // The index guard keeps a recorded slot from reaching past the pool.
                if (effItemIndexList[i] < previewItemList.Count)
                {
                    previewItemList[effItemIndexList[i]].liuguang_sp.spriteName = effNameList[spIndex];
                }
            }

            lastUpTime = ZMG.TimeMgr.serverTime;
            spIndex++;
            if (spIndex >= effNameList.Count)
            {
                spIndex = 0;
            }
        }
    }

    private void ResetJump()
    {
        stayT            = 0f;
        jumpT            = 0f;
        // Set to -1 so the first MoveNext moves to count 0.
        curJumpCount     = -1;
        isCanPlay        = false;
        view.SelectIcon_go.SetActive(true);
    }

    private void MoveNext()
    {
        // Each hop resets stayT and derives the next wait from the new count; a random slot is
        // picked on every hop, and the last hop overrides it.
        stayT = 0;
        curJumpCount++;
        jumpT = NextJumpTime(curJumpCount, MAX_JUMP_COUNT);
        int selectNum = UnityEngine.Random.Range(0, data.previewList.Count);
        // Past MAX_JUMP_COUNT the run ends: counts 0 to 17 give 18 random hops, and the nineteenth
        // call stops play and lands on endGridID minus one, clamped into the preview range, so
        // endGridID 3 lands on slot 2 and 0 lands on slot 0.
        if (curJumpCount > MAX_JUMP_COUNT)
        {
            ResetJump();
            selectNum = Mathf.Clamp(data.endGridID - 1, 0, data.previewList.Count - 1);
            PopRewardFace();
            // After 1.4 seconds the buttons follow isCanPlay, which is false unless another draw
            // has started, and the view refreshes from data; the handle is kept so OnClose can
            // stop it.
            delayIDList.Add(BehaviourUtil.DelayCall(1.4f, () =>
            {
                LimitAllBtn(isCanPlay);
                ResetView(null); 
            }));
        }

        view.SelectIcon_tf.localPosition = previewItemList[selectNum].mTransform.localPosition;
    }
    
    private float NextJumpTime(int count, int allCount)
    {
        // The wait is LOW_JUMPTIME + 0.4x² - 0.4x with x = count/allCount: 0.12 at count 0 and at
        // 17, and about 0.02 at count 8 (x ≈ 0.47), so hops speed up toward the middle and slow
        // again at the end.
        float x = ((float)count / allCount);
        float a = -0.4f;
        float c = 0.4f;
        return LOW_JUMPTIME - (a * x * x + c * x) ;
    }

    private void PopRewardFace()
    {
        // Rewards are added to prop data; more than one opens the draw reward face and exactly one
        // opens the single reward face, and the cache is then cleared so they are shown once.
        if(data.cacheRewardList.Count > 0)
        {
            ALDAREX.GameDataMgr.propData.AddRewardsList(data.cacheRewardList);
            if (data.cacheRewardList.Count > 1)
            {
                ALDAREX.FaceCenter.OpenRewardsDrawFace();
            }
            else if (data.cacheRewardList.Count == 1)
            {
                ALDAREX.FaceCenter.OpenRewardsFace();
            }
            data.cacheRewardList.Clear();
        }
    }

    public void OpenHelpFace(GameObject go)
    {
        ALDAREX.FaceCenter.OpenHelpFace(JSUtil.FormatUIString(200389), JSUtil.FormatUIString(200390));
    }

    void OnClickCloseBtn(GameObject go)
    {
        ALDAREX.FaceCenter.CloseDigTreasureFace();
    }
}

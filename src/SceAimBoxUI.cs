/*
 * Shows one chapter reward box at a time and lets the player page left and right through the
 * chapter reward list. Two reward item views trade roles on each page turn: the shown one is
 * filled from the current config, and the other is first placed one page width to the side. The
 * per-frame update then slides the shown item toward the origin while the other keeps a fixed 1280
 * offset. SetData must run before the panel opens, because UpdatePanel reads curCfg and index. A
 * claim sends a request, and the later push event closes this panel, queues the box's rewards and
 * opens the rewards face.
 */
using UnityEngine;
using ZMG;
using Ixlarel.Asset;

/// <summary>
/// 关卡宝箱节点页面
/// </summary>
public class SceAimBoxUI : UI.MediatorBase<SceAimBoxUIPanel>, IZUpdate
{

    /// <summary>
    ///  奖励节点
    /// </summary>
    private class UIRewardItem : UI.ItemBase
    {
        /// <summary>
        /// The config last passed to UpdateItem; the claim click reads its checkpoint_id.
        /// </summary>
        public JSCChapterRewardCfg data;
        UISprite spriteImage;
        UISprite spriteTip;
        UISprite spriteForground;
        UILabel labelSlider;
        UILabel labelTermDes;
        UILabel labelButton;
        GameObject objButton;

        public override void OnAwake(GameObject viewGO)
        {
            base.OnAwake(viewGO);
            spriteImage = mTransform.Find("Sprite_image").GetComponent<UISprite>();
            spriteTip = mTransform.Find("Sprite_tip").GetComponent<UISprite>();
            spriteForground = mTransform.Find("Sprite_slider/Sprite_forground").GetComponent<UISprite>();
            labelSlider = mTransform.Find("Sprite_slider/Label_slider").GetComponent<UILabel>();
            labelTermDes = mTransform.Find("Label_termDes").GetComponent<UILabel>();
            labelButton = mTransform.Find("Button_Receive/Label").GetComponent<UILabel>();
            objButton = mTransform.Find("Button_Receive").gameObject;

            // The click is wired once here, so UpdateItem can be called again on the same item
            // without registering the handler twice.
            UIEventListener.Get(objButton).onClick = OnClickReceiveRewardsBtn;

        }

        public void UpdateItem(JSCChapterRewardCfg data)
        {
            this.data = data;
            spriteImage.spriteName = data.uiImage;
            spriteImage.MakePixelPerfect();
            spriteImage.transform.localPosition = JSUtil.GetVector3(data.uiImage_pos);
            spriteTip.spriteName = data.uiTile;
            spriteTip.MakePixelPerfect();
            spriteTip.transform.localPosition = JSUtil.GetVector3(data.uiTile_pos);
            // Progress is the passed checkpoint count over the total for the chapter named by
            // checkpoint_id; for example, 3 of 5 passed fills the bar to 0.6 and shows "3/5".
            ChapterUnit chapter = ALDAREX.GameDataMgr.levelData.GetChapterUnit(data.checkpoint_id);
            int _openCheckpoint = chapter.passCheckLen;
            int _totalCheckpoint = chapter.checkLen;
            // Multiplying by 1.0f makes the division floating point; integer division would give 0
            // for any partial progress.
            spriteForground.fillAmount = 1.0f * _openCheckpoint / _totalCheckpoint;
            labelSlider.text = EString.EFormat("{0}/{1}", _openCheckpoint, _totalCheckpoint);
            // Until every checkpoint is passed, the condition text shows and the button stays
            // hidden; after that, the text is cleared and the button appears.
            labelTermDes.text = _openCheckpoint >= _totalCheckpoint ? "" : data.termDes;
            objButton.SetActive(_openCheckpoint >= _totalCheckpoint);
            RewardBoxUnit unit = ALDAREX.GameDataMgr.boxRewardData.GetRewardBoxUnit((uint)data.reward);
            // The button state gets true only when count is exactly 0, and the label picks one UI
            // string for count <= 0 and another otherwise.
            JSUtil.SetButtonState(objButton, unit.count == 0);
            labelButton.text = unit.count <= 0 ? JSUtil.FormatUIString(266) : JSUtil.FormatUIString(28);
        }

        void OnClickReceiveRewardsBtn(GameObject go)
        {
            ALDAREX.GameDataMgr.heroData.CacheBeforHeroList();
            // The result comes back later as EV_CHAPTER_PUSH_AIM_BOX, which the outer panel
            // handles in PushCheckAimBoxData.
            MsgLevel.Instance.ReqRewardCheckAimBox((uint)data.checkpoint_id);
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            this.spriteImage = null;
            this.spriteTip = null;
            this.spriteForground = null;
            this.labelSlider = null;
            this.labelTermDes = null;
            this.labelButton = null;
            this.objButton = null;
        }

    }



    /// <summary>
    /// The horizontal gap, in local units, between the shown and hidden item while a page slides.
    /// </summary>
    public const int ITEM_POS_X = 1280;

    public override PanelVO uiData { get { return PanelData.GetPanelVO(PanelID.SceAimBoxFace); } }

    //当前展示的章节奖励下标
    int index;

    //数据配置
    JSCChapterRewardCfg curCfg;

    /// <summary>
    /// curShow is the item on screen and refreshed by UpdatePanel; curHide is the off-screen one.
    /// The two are swapped on every arrow click.
    /// </summary>
    UIRewardItem curShow;
    UIRewardItem curHide;

    public void SetData(JSCChapterRewardCfg data)
    {
        this.curCfg = data;
        this.index = data.index;
    }

    public override void OnInit()
    {
        UIEventListener.Get(view.Button_left_go).onClick = OnClickLeftBtn;
        UIEventListener.Get(view.Button_right_go).onClick = OnClickRightBtn;

        // Both wrappers are built once over the two fixed child objects and reused for every page.
        curShow = new UIRewardItem();
        curShow.OnAwake(view.Obj_item01_go);
        curHide = new UIRewardItem();
        curHide.OnAwake(view.Obj_item02_go);
    }

    public override void OnOpen()
    {
        // Puts the inner panel one depth above this panel.
        view.Panel_tager_pn.depth = view.panel.depth + 1;

        // The update hook and the event listener are both removed again in OnClose.
        AllUpdate.AddUpdate(this);
        CEvent.ZEventCenter.AddEventListener("EV_CHAPTER_PUSH_AIM_BOX", PushCheckAimBoxData);
        UpdatePanel();
    }

    /// <summary>
    /// 换页动画
    /// </summary>
    public void ZUpdate() {
        // Each frame, Lerp moves the shown item 5*deltaTime of its remaining distance toward x =
        // 0; at 60 fps the factor is about 0.083, so x = 1280 becomes about 1173 after the first
        // frame.
        if(curShow.mTransform.localPosition.x != 0) {
            Vector3 newLocalPosition = curShow.mTransform.localPosition;
            newLocalPosition = Vector3.Lerp(newLocalPosition, Vector3.zero, Time.deltaTime* 5);
            curShow.mTransform.localPosition = newLocalPosition;
            // The hidden item stays on whichever side it already sits, one page width away, so the
            // old page slides out in step with the new one.
            if(curHide.mTransform.localPosition.x > curShow.mTransform.localPosition.x)
                curHide.mTransform.localPosition = new Vector3(newLocalPosition.x + ITEM_POS_X, newLocalPosition.y, newLocalPosition.z);
            else
                curHide.mTransform.localPosition = new Vector3(newLocalPosition.x - ITEM_POS_X, newLocalPosition.y, newLocalPosition.z);
        }
    }

    public override void OnClose()
    {
        AllUpdate.RemoveUpdate(this);
        CEvent.ZEventCenter.RemoveEventListener("EV_CHAPTER_PUSH_AIM_BOX", PushCheckAimBoxData);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        // The two item wrappers are torn down after the base mediator.
        curShow.OnDestroy();
        curShow = null;
        curHide.OnDestroy();
        curHide = null;
    }

    void UpdatePanel()
    {
        // The arrows hide at the ends of the list: left at index 0, right at index
        // ChapterRewardLen - 1.
        view.Button_left_go.SetActive(index > 0);
        view.Button_right_go.SetActive(index < ALDAREX.GameDataMgr.levelData.ChapterRewardLen - 1);

        curShow.UpdateItem(curCfg);
    }

    void PushCheckAimBoxData(CEvent.ZEvent ev)
    {
        // The listener is removed first, so one claim result is handled once, before the panel
        // closes.
        CEvent.ZEventCenter.RemoveEventListener("EV_CHAPTER_PUSH_AIM_BOX", PushCheckAimBoxData);
        ALDAREX.FaceCenter.CloseCheckAimBoxFace();

        // Each reward of the box named by the shown config is copied into a new PropUnit and
        // queued before the rewards face opens.
        RewardBoxUnit rewardBoxUnit = ALDAREX.GameDataMgr.boxRewardData.GetRewardBoxUnit((uint)curCfg.reward);
        for (int i = 0; i < rewardBoxUnit.Rewards.Length; i++)
        {
            PropUnit propUnit = new PropUnit();
            propUnit.id = rewardBoxUnit.Rewards[i].id;
            propUnit.num = rewardBoxUnit.Rewards[i].num;
            ALDAREX.GameDataMgr.propData.AddRewardsList(propUnit);
        }
        ALDAREX.FaceCenter.OpenRewardsFace();
    }

    void OnClickLeftBtn(GameObject go)
    {
        // The field is decremented and then clamped, so index 0 becomes -1 and then 0 again.
        index = Mathf.Max(0, --index);
        // The new page starts at -1280. After the swap the old page sits at x = 0, which is
        // greater, so ZUpdate keeps it 1280 to the right and it slides out rightward.
        curHide.mTransform.localPosition = new Vector3(-ITEM_POS_X, 0, 0);

        UIRewardItem temp = curShow;
        curShow = curHide;
        curHide = temp;

        // The config is fetched for the new index, and UpdatePanel refreshes the arrows and fills
        // the newly shown item.
        curCfg = ALDAREX.GameDataMgr.levelData.GetChapterRewardCfgByIndex(index);
        UpdatePanel();
    }

    void OnClickRightBtn(GameObject go)
    {
        // The increment is clamped at the last index; with 5 entries, index 4 becomes 5 and then
        // 4.
        index = Mathf.Min(ALDAREX.GameDataMgr.levelData.ChapterRewardLen - 1, ++index);
        // Mirrors the left click: the new page enters from the right and the old page leaves to
        // the left.
        curHide.mTransform.localPosition = new Vector3(ITEM_POS_X, 0, 0);

        UIRewardItem temp = curShow;
        curShow = curHide;
        curHide = temp;

        curCfg = ALDAREX.GameDataMgr.levelData.GetChapterRewardCfgByIndex(index);
        UpdatePanel();
    }


}

/*
 * Shows one hero in a rotating hall carousel. InitModeView must set the hero and room IDs before
 * the room info event arrives, because UpdateFaceView uses them to find the hero data, name color,
 * sprite and red point. UpdateOnMoveMode derives the depth and scale from the item's position in
 * the ring and tweens the model sprite to that scale. A click opens a panel chosen by the hero's
 * state.
 */
using UnityEngine;
using ZMG;

public class ShowHeroItem : UI.ItemBase {

    [HideInInspector] public UISprite namebg_sp;            //角色名背景
    [HideInInspector] public UILabel heroName_txt;        //角色名
    [HideInInspector] public UISprite modeSprite_sp;      //角色模型

    public int roomID;
    public int heroID;

    public HallMapData data;

    public TweenPosition twPos;	  //模型动画组件
    public TweenScale twScale;
    public TweenScale SptwScale;

    public GoldenBodyData heroData;

    /// <summary>
    /// True after InitModeView, so the next move snaps to the target scale with zero duration
    /// instead of animating.
    /// </summary>
    private bool isNewMode = false;

    /// <summary>
    /// Depth drop for each step away from the front slot.
    /// </summary>
    private int gapDepth = 3;

    /// <summary>
    /// Base depths for the widgets; the notify point and the name text share the top value, and the
    /// hero sprite sits lowest.
    /// </summary>
    private int depth_Nf = 53;
    private int depth_Txt = 53;
    private int depth_NameSp = 52;
    private int depth_HeroSp = 51;

    /// <summary>
    /// Scale drop for each step on the far half of the ring; the near half uses a literal 0.1f.
    /// </summary>
    private float DeScale_Mode = 0.1f;

    private NotifyItem notifyItem = null;

    public override void OnAwake(GameObject viewGO) {
        base.OnAwake(viewGO);
        data = ALDAREX.GameDataMgr.hallMapData;
        twPos = mTransform.GetComponent<TweenPosition>();
        namebg_sp = mTransform.Find("namebg_sp").GetComponent<UISprite>();
        heroName_txt = mTransform.Find("heroName_txt").GetComponent<UILabel>();
        modeSprite_sp = mTransform.Find("modeSprite_sp").GetComponent<UISprite>();
        SptwScale = modeSprite_sp.GetComponent<TweenScale>();

        // Added at awake and removed in OnDestroy, so every live item refreshes on each room info
        // event.
        CEvent.ZEventCenter.AddEventListener("EV_RES_ROOMINFO", UpdateFaceView);

        //点击事件监听添加
        UIEventListener.Get(mTransform.gameObject).onClick = OnClickOpenInfoFace;
        notifyItem = new NotifyItem(mTransform.Find("NotifyPoint_go").gameObject);
    }

    /// <summary>
    /// 初始化界面元素
    /// </summary>
    /// <param name="heroID"></param>
    /// <param name="roomID"></param>
    public void InitModeView(int heroID, int roomID) {
        this.heroID = heroID;
        this.roomID = roomID;
        isNewMode = true;
    }
    /// <summary>
    /// 刷新界面元素
    /// </summary>
    public void UpdateFaceView(CEvent.ZEvent ev) {
        // Relies on the roomID and heroID set by InitModeView.
        heroData = ALDAREX.GameDataMgr.hallMapData.hallMap_Dic[roomID].RoomShowHerosDic[heroID];
        GoldBodyUtil.Instance.ChangeModeNameColor(heroData, heroName_txt);
        GoldBodyUtil.Instance.ChangeHeroBgSprite(heroData, modeSprite_sp, true);
        RefNotfShow();
    }

    private void RefNotfShow()
    {
        // Only heroes the player owns can show a red point.
        if (ALDAREX.GameDataMgr.heroData.IsHaveHero((uint)heroID))
        {
            notifyItem.SetShowState(ALDAREX.GameDataMgr.hallMapData.hallMap_Dic[roomID].isHeroHaveRedPoint(heroID));
        }
        else
        {
            notifyItem.SetShowState(false);
        }
    }

    /// <summary>
    /// 更新动画
    /// </summary>
    /// <param name="modeIndex"></param>
    /// <param name="heroMaxNum"></param>
    public void UpdateOnMoveMode(int modeIndex, int heroMaxNum) {
        int Depth = 0;
        float Scale = 0;
        // With heroMaxNum 5: index 1 gives Depth 3 and Scale 0.9, index 3 gives Depth 6 and Scale
        // 0.8, and index 4 gives Depth 3 and Scale 0.9. The sides mirror each other, and index 0
        // is at the front with scale 1.
        if (((modeIndex % heroMaxNum) <= heroMaxNum / 2d))
        {
            Depth = modeIndex * gapDepth;
            Scale = 1 - modeIndex * 0.1f;
        }
        else {
            Depth = (heroMaxNum - modeIndex) * gapDepth;
            Scale = 1 - (heroMaxNum - modeIndex) * DeScale_Mode;
        }
        // The same Depth is subtracted from every base depth, so the stacking between this item's
        // widgets stays the same.
        notifyItem.SetDepth(depth_Nf - Depth);
        heroName_txt.depth = depth_Txt - Depth;
        namebg_sp.depth = depth_NameSp - Depth;
        modeSprite_sp.depth = depth_HeroSp - Depth;
        //动画
        //Scale
        SptwScale.from = isNewMode ? new Vector3(Scale, Scale, Scale) : modeSprite_sp.transform.localScale;
        // The tween starts from the current scale, or from the target itself on the first move
        // after InitModeView.
        SptwScale.to = new Vector3(Scale, Scale, Scale);
        //duration
        SptwScale.duration = isNewMode ? 0 : twPos.duration;
        //ResetToBeginning
        SptwScale.ResetToBeginning();
        //trigger
        SptwScale.enabled = true;
        // Cleared so that later moves animate over the position tween's duration.
        isNewMode = false;
    }

    /// <summary>
    /// 打开角色详细信息界面
    /// </summary>
    /// <param name="go"></param>
    public void OnClickOpenInfoFace(GameObject go) {
        // heroData stays null until the first room info refresh, so a click before then does
        // nothing.
        if (heroData != null) {
            switch (heroData.State) {
                case GoldenBodyState.Lock :
					ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.SystemTip, 0, JSUtil.FormatUIString(60316));
                    break;
                case GoldenBodyState.NeedBuy :
                    ALDAREX.FaceCenter.OpenGoldBodyBuyFace(heroData);
                    break;
                case GoldenBodyState.BuyOK:
                case GoldenBodyState.Equiping:
                    ALDAREX.FaceCenter.OpenGoldBodyRoleInfoFace(heroData);
                    break;
                // These states are not expected here and are only logged.
                case GoldenBodyState.UnLock :
                case GoldenBodyState.Error:
                    EDebug.LogError("ShowHerosDic状态赋值异常");
                    break;
            }
        }
    }

    public override void OnDestroy() {
        base.OnDestroy();
        // The IDs are set to -1 so they no longer match a real room or hero.
        roomID = -1;
        heroID = -1;
        data = null;
        twPos = null;
        namebg_sp = null;
        heroName_txt = null;
        isNewMode = false;
        notifyItem.Clear();
        notifyItem = null;
        // Removes the listener added in OnAwake.
        CEvent.ZEventCenter.RemoveEventListener("EV_RES_ROOMINFO", UpdateFaceView);
    }
}

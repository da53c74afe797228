/*
 * Mediator for a recruitment panel with four tabs (card draw, prayer, a time-limited soul box and
 * a pet-gain window). It turns button clicks into MsgCard or MsgMingGe requests and replays the
 * results when the server answers through ZEventCenter events. OnInit wires the buttons once.
 * OnOpen resets the view, picks the starting tab from FaceToggle and registers the event listeners
 * that OnClose removes again. A draw result arrives as a ONECARD or TENCARD event and goes to
 * CardOne or CardTen, which start a chain of delayed calls (PlayCardOne or PlayCardTen, then
 * PlayIConTween, PlayHeroTween and PlayHeroTweenEnd). The chain pauses on each hero until the
 * confirm button resumes it through ModleClike, and it ends in PalyTweenEnd. The flags isCanClose,
 * isCanBackUp and isLockingView and the field clickTime are shared by the handlers to block
 * closing, route the back key and debounce clicks; ZUpdate refreshes countdown labels each frame.
 */
using ZMG;
using CEvent;
using UI;
using UnityEngine;
using System;

/// <summary>
/// Registered with AllUpdate in OnOpen so that ZUpdate runs every frame while the panel is open,
/// and removed again in OnClose.
/// </summary>
public class CardFaceMdt : MediatorBase<CardFaceView>, IZUpdate
{
    /// <summary>
    /// Tab identifiers. SetData stores one before opening, and the switch in OnOpen picks the
    /// matching toggle and handler. SendCloseEvent has branches only for Card and Pray, so the back
    /// key does nothing special on the other two tabs.
    /// </summary>
    public enum CardToggle
    {
        Card = 0,
        Pray,
        SoulBox,
        PetGain
    }
    /// <summary>
    /// True while the pet-gain window prefab loads asynchronously. Every tab handler and the card,
    /// prayer and soul box preview clicks return early while it is set.
    /// </summary>
    bool isLockingView;
    /// <summary>
    /// Time.time of the last draw, prayer or soul box click, or of the last server-driven soul box
    /// refresh. Tab switches and soul box buttons ignore input that comes within 0.5 s of it.
    /// </summary>
    private float clickTime;
    /// <summary>
    /// When true, SendCloseEvent leaves a finished result view back to the tab's main view.
    /// PalyTweenEnd sets it; it is cleared when a draw result arrives or when the result view is
    /// left.
    /// </summary>
    private bool isCanBackUp = true;
	/// <summary>
	/// Toggle matching the starting tab; OnOpen switches it on after running the tab handler.
	/// </summary>
	private UIToggle _curToggle = null;
	private CardToggle FaceToggle;
	/// <summary>
	/// Position in the ten-card reveal. PlayCardOne sets it to -1 so that the increment in
	/// PlayHeroTween leaves 0, which sends ModleClike into its single-card branch.
	/// </summary>
	public int index;
	/// <summary>
	/// Backs CanClosePanle. It is false from the moment a draw result arrives until the player
	/// leaves the result view.
	/// </summary>
	private bool isCanClose = false;
	PropUnit cardCommonProp;
	PropUnit cardEliteProp;
	/// <summary>
	/// Hero shown by PlayHeroTween, set just before that call is made or scheduled.
	/// </summary>
	uint heroID;
	private bool isCardUpdateTime = false;
	private bool isElite = false;
	/// <summary>
	/// Whether the latest result was a ten-draw. The card and prayer tabs both use it to pick tip
	/// texts, the pray-again cost and which reveal BreakEffect starts.
	/// </summary>
	private bool isPrayTen = false;
	private bool isPrayUpdateTime = false;
	/// <summary>
	/// Set by PrayAgainClick so that the next prayer result skips the 5 s prayer effect and reveals
	/// at once; it is cleared when it is consumed.
	/// </summary>
	private bool isPrayAgenTen = false;
	/// <summary>
	/// Formatted soul box countdown, rebuilt each frame by ZUpdate.
	/// </summary>
	private string Soulboxdowntime = null;
	/// <summary>
	/// Featured soul box hero loaded by ToggleSoulBox. UpdateSoulBox reads its intelligence to
	/// choose the maximum of the SSS lucky bar.
	/// </summary>
	HeroUnit hero;
    /// <summary>
    /// Prop configs of the featured soul box heroes, resolved from cardData hit ids in OnOpen. The
    /// SSS one is null when its id is 0, and the display code prefers it whenever it is present.
    /// </summary>
    PropUnit soulBoxHitProp;
    PropUnit soulBoxSSSHitProp;

    /// <summary>
    /// Red-dot wrappers created in OnInit, switched by the refresh methods and cleared in
    /// OnDestroy.
    /// </summary>
    NotifyItem CardFree_ny;
    NotifyItem PrayFree_ny;
    NotifyItem CommonFree_ny;
    NotifyItem CommonTenFree_ny;
    NotifyItem EliteFree_ny;
    NotifyItem EliteTenFree_ny;
    NotifyItem PrayOneFree_ny;
    NotifyItem SoulBoxToggle_ny;
    NotifyItem SoulBoxOne_ny;
    NotifyItem SoulBoxFive_ny;
    /// <summary>
    /// Scale tween on the duplicate-hero piece text, replayed by PlayHeroTweenEnd.
    /// </summary>
    TweenScale HeroCardNum_ts;
    /// <summary>
    /// Handle of the delayed OpenFateFace call. OnClose stops it so the fate face cannot open after
    /// the panel has closed.
    /// </summary>
    uint _behaviour_open_fate_id;
    /// <summary>
    /// Same object as ALDAREX.GameDataMgr.cardData, cached in OnInit; only the integral reward
    /// display reads it.
    /// </summary>
    private CardData data;
    public override PanelVO uiData { get { return PanelData.GetPanelVO(PanelID.CardFace); } }

	/// <summary>
	/// PlayerPrefs key that holds the short date string from the last time the ads face opened.
	/// </summary>
	string CardAdsDate_key = "CardAdsDate";
	/// <summary>
	/// The panel manager checks this before closing. It is false while a draw result is on screen.
	/// </summary>
	public override bool CanClosePanle { get { return isCanClose; } }

	/// <summary>
	/// Back or close request. While a result view is up (isCanBackUp), it returns to the card or
	/// prayer main view through the same handlers as their back buttons, and those handlers make
	/// the panel closable again. It does not close the panel itself.
	/// </summary>
	public override void SendCloseEvent()
	{
        if (isCanBackUp)
        {
            switch (FaceToggle)
            {
                case CardToggle.Card:
                    CarBackClick(null);
                    break;
                case CardToggle.Pray:
                    PraySureClick(null);
                    break;
            }
        }
    }
	/// <summary>
	/// Sets the data.
	/// </summary>
	/// <param name="toggle">toggle.</param>
	public void SetData(CardToggle toggle)
	{
		// Must be called before OnOpen, which reads FaceToggle to pick the starting tab.
		FaceToggle = toggle;
	}
	/// <summary>
	/// 面板关闭时调用
	/// </summary>
	public override void OnClose()
	{
        // Stops the pending fate face call first, then undoes what OnOpen set up: the per-frame
        // update, the 3D bindings and each listener it added.
        BehaviourUtil.StopCoroutine(_behaviour_open_fate_id);
		AllUpdate.RemoveUpdate(this);
		ClearCard ();
		view.hero3D_fbx.UnBind ();
        view.SoulBoxhero3D_fbx.UnBind();
        view.Texture_furnace_fbx.UnBind ();
		ZEventCenter.RemoveEventListener("EV_CARD_FACEINFO", UpdateCardFace);
		ZEventCenter.RemoveEventListener("EV_PRAY_FACEINFO", UpdatePrayFace);
		ZEventCenter.RemoveEventListener("EV_CARD_ONECARD", CardOne);
		ZEventCenter.RemoveEventListener("EV_CARD_TENCARD", CardTen);
		ZEventCenter.RemoveEventListener("EV_PRAY_ONECARD", CardOne);
		ZEventCenter.RemoveEventListener("EV_PRAY_TENCARD", CardTen);
		ZEventCenter.RemoveEventListener("EV_SOUL_BOX", UpdateSoulBox);
		ZEventCenter.RemoveEventListener("EV_HUODONGGUANLI_UPDATA", OnDelActivity);
		ZEventCenter.RemoveEventListener("EV_BACK_SOUL_BOX", BackUpdateSoulBox);
        // Reset so that the next opening starts with the tabs unlocked.
        isLockingView = false;
    }
	/// <summary>
	/// 面板开启时调用
	/// </summary>
	public override void OnOpen() 
    {
        // Replays the slide-in tweens and asks the server for fresh draw info, which comes back as
        // EV_CARD_FACEINFO.
        UIDongHua();
        MsgCard.Instance.ReqFaceInfo();
		view.CarBack_btn.gameObject.SetActive (false);

		AllUpdate.AddUpdate(this);
		view.hero3D_fbx.Bind();
        view.SoulBoxhero3D_fbx.Bind ();
		view.Texture_furnace_fbx.Bind ();
		// Loads the default reward model under the fixed id 31415926. LoadModelFinish then places
		// it using the monster config with that same id.
		UIModelDisplayMgr.Instance.AttachObject (UIModelDisplayType.CardReward, 31415926, LoadModelFinish);
		// Start state with no result shown: closing is allowed, the upper halves are visible, and
		// the result halves, effects and confirm button are hidden.
		isCanClose = true;
		view.CardTips_txt.gameObject.SetActive(false);
		view.Obj_CardDown_go.SetActive(false);
		view.Obj_CardUp_go.SetActive(true);
        view.ScheduleRe_go.SetActive (true);
        view.Obj_PrayDown_go.SetActive(false);
		view.Obj_PrayUp_go.SetActive(true);
		view.chouka_ps.gameObject.SetActive (false);
        view.jiuguan_chouka_ss_ps.gameObject.SetActive (false);
        view.CardIcon_ps.gameObject.SetActive (false);
		view.qiyuan_ps.gameObject.SetActive (false);
        view.PrayBox_go.SetActive(false);
        view.CardSure_btn.gameObject.SetActive (false);
		view.Obj_PublicUp_go.SetActive (true);
        // Red dots: the card tab dot is on when any of the four common or elite free hints is on.
        CommonFree_ny.SetShowState(ALDAREX.GameDataMgr.cardData.CommonFreeRedHint());
        EliteFree_ny.SetShowState(ALDAREX.GameDataMgr.cardData.EliteFreeRedHint());
        CardFree_ny.SetShowState(ALDAREX.GameDataMgr.cardData.EliteFreeRedHint() || ALDAREX.GameDataMgr.cardData.CommonFreeRedHint() || ALDAREX.GameDataMgr.cardData.CommonTenFreeRedHint() || ALDAREX.GameDataMgr.cardData.EliteTenFreeRedHint());
        CommonTenFree_ny.SetShowState(ALDAREX.GameDataMgr.cardData.CommonTenFreeRedHint());
        EliteTenFree_ny.SetShowState(ALDAREX.GameDataMgr.cardData.EliteTenFreeRedHint());
        // Ten-prayer price from config 19; PrayTenClick checks gold against the same value.
        view.PrayTenCost_txt.text = EString.EFormat("{0}", CfgMgr.Instance.GetAllConfigCfg(19).int_value);
        view.hero3D_fbx.gameObject.SetActive (false);
		// Function 20 gates the prayer tab and function 66 the pet tab. A locked tab is greyed,
		// set off and disabled so it cannot be clicked. The soul box tab is hidden entirely when
		// its activity is absent.
		bool isOpen = ALDAREX.GameDataMgr.functionData.IsOpenFunction(20);
        bool isOpenSoulBox = ALDAREX.GameDataMgr.activityData.isHaveActivity(ActitityType.SoulBox);
        if(isOpen)
        {
            // Prayer info is requested only when the prayer function is open.
            MsgMingGe.Instance.ReqqiFu();
        }
		view.Toggle_Pray_tog.GetComponent<UISprite>().color = isOpen ? Color.white : Color.gray;
        PrayFree_ny.SetShowState(isOpen && ALDAREX.GameDataMgr.cardData.PrayFreeRedHint());
        PrayOneFree_ny.SetShowState(isOpen && ALDAREX.GameDataMgr.cardData.PrayFreeRedHint());
        view.Toggle_Pray_tog.Set (isOpen);
		view.Toggle_Pray_tog.enabled = isOpen;

        bool isOpenPetGain = ALDAREX.GameDataMgr.functionData.IsOpenFunction(66);
        view.Toggle_bulie_tog.GetComponent<UISprite>().color = isOpenPetGain ? Color.white : Color.gray;
        view.Toggle_bulie_tog.Set(isOpenPetGain);
        view.Toggle_bulie_tog.enabled = isOpenPetGain;

        view.Toggle_SoulBox_tog.GetComponent<UISprite>().color = isOpenSoulBox ? Color.white : Color.gray;
        view.Toggle_SoulBox_tog.Set(isOpenSoulBox);
        view.Toggle_SoulBox_tog.enabled = isOpenSoulBox;
        view.Toggle_SoulBox_tog.gameObject.SetActive(isOpenSoulBox);
        // The featured props are resolved here, before the tab switch below, because ToggleSoulBox
        // and UpdateSoulBox dereference them.
        if (isOpenSoulBox)
        {
            SoulBoxToggle_ny.SetShowState(ALDAREX.GameDataMgr.cardData.SoulboxOneRedHint());
            ALDAREX.GameDataMgr.cardData.SetSoulBoxActivityID();
            soulBoxHitProp = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)ALDAREX.GameDataMgr.cardData.SShitHeroID, 0);
            if (ALDAREX.GameDataMgr.cardData.SSShitHeroID != 0)
                soulBoxSSSHitProp = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)ALDAREX.GameDataMgr.cardData.SSShitHeroID, 0);
            else
                soulBoxSSSHitProp = null;
        }
        else
        {
            SoulBoxToggle_ny.SetShowState(false);
        }
        // Runs the starting tab's handler. The handler can still return early through its
        // debounce, lock or function check and leave its view unchanged, but _curToggle is set
        // either way.
        switch (FaceToggle)
        {
            case CardToggle.Card:
                _curToggle = view.Toggle_Card_tog;
                ToggleCard(null);
                break;
            case CardToggle.Pray:
                _curToggle = view.Toggle_Pray_tog;
                TogglePray(null);
                break;
            case CardToggle.SoulBox:
                _curToggle = view.Toggle_SoulBox_tog;
                ToggleSoulBox(null);
                break;
            case CardToggle.PetGain:
                _curToggle = view.Toggle_bulie_tog;
                TogglePetGain(null);
                break;
        }
        // Switches the chosen toggle on after its handler ran, so the tab strip matches
        // FaceToggle.
        _curToggle.value = true;
        // Listeners are added last and removed one for one in OnClose. The prayer one and ten
        // events share CardOne and CardTen, which branch on FaceToggle.
        ZEventCenter.AddEventListener("EV_CARD_FACEINFO", UpdateCardFace);
		ZEventCenter.AddEventListener("EV_PRAY_FACEINFO", UpdatePrayFace);
		ZEventCenter.AddEventListener("EV_CARD_ONECARD", CardOne);
		ZEventCenter.AddEventListener("EV_CARD_TENCARD", CardTen);
		ZEventCenter.AddEventListener("EV_PRAY_ONECARD", CardOne);
		ZEventCenter.AddEventListener("EV_PRAY_TENCARD", CardTen);
		ZEventCenter.AddEventListener("EV_SOUL_BOX", UpdateSoulBox);
		ZEventCenter.AddEventListener("EV_HUODONGGUANLI_UPDATA", OnDelActivity);
		ZEventCenter.AddEventListener("EV_BACK_SOUL_BOX", BackUpdateSoulBox);
    }

	/// <summary>
	/// Scheduled 1 s after init. It opens the ads face at most once per stored date string, and
	/// only for players at level 10 or above. On the first run, with no key, it stores today's
	/// string and opens. Otherwise both strings are split on '/' and compared as integers: field 2
	/// first, then field 0, then field 1. It opens and stores only when today is strictly greater
	/// at the first field that differs. Example: stored "3/4/20" and today "3/5/20" have equal
	/// fields 2 and 0, field 1 is 5 &gt; 4, so it opens.
	/// </summary>
	void OnAdsShow()
	{
        if (ALDAREX.GameDataMgr.playerData.Level < 10)
        {
            return;
        }
		if (!PlayerPrefs.HasKey(CardAdsDate_key))
		{
			PlayerPrefs.SetString (CardAdsDate_key,JSDateUtil.ToShortDateString(TimeMgr.serverTime).ToString ());
			ALDAREX.FaceCenter.OpenCardAdsUIFace ();
		} else 
		{
            // int.Parse needs each of the three fields to be numeric.
            string[] today = JSDateUtil.ToShortDateString(TimeMgr.serverTime).ToString().Split (new char[]{'/'});
            string[] old = PlayerPrefs.GetString(CardAdsDate_key).Split(new char[]{'/'});
			EDebug.Log ("old:" + PlayerPrefs.GetString (CardAdsDate_key).ToString());
			EDebug.Log ("New:" + JSDateUtil.ToShortDateString(TimeMgr.serverTime).ToString());
			if (int.Parse(today[2]) > int.Parse(old[2]))
			{
				PlayerPrefs.SetString (CardAdsDate_key, JSDateUtil.ToShortDateString(TimeMgr.serverTime).ToString ());
				ALDAREX.FaceCenter.OpenCardAdsUIFace ();
			}else if(int.Parse(today[2]) == int.Parse(old[2]))
			{
				if (int.Parse(today[0]) > int.Parse(old[0])) 
				{
					PlayerPrefs.SetString (CardAdsDate_key,JSDateUtil.ToShortDateString(TimeMgr.serverTime).ToString ());
					ALDAREX.FaceCenter.OpenCardAdsUIFace ();
				} else if (int.Parse(today[0]) == int.Parse(old[0])) 
				{
					if (int.Parse(today[1]) > int.Parse(old[1])) 
					{
						PlayerPrefs.SetString (CardAdsDate_key, JSDateUtil.ToShortDateString(TimeMgr.serverTime).ToString ());
						ALDAREX.FaceCenter.OpenCardAdsUIFace ();		
					}
				}
			}
		}

	}
	/// <summary>
	/// 打开界面动画
	/// </summary>
	private void UIDongHua()
	{
		// For each of the five panels, the tween's start position is set first so no frame shows
		// the old spot. The tween is then rewound and enabled so the slide plays again.
		this.view.CommonCard_go.transform.localPosition = this.view.CommonCard_go.GetComponent<TweenPosition> ().from;
		this.view.CommonCard_go.GetComponent<TweenPosition>().ResetToBeginning ();
		this.view.CommonCard_go.GetComponent<TweenPosition>().enabled = true;

		this.view.EliteCard_go.transform.localPosition = this.view.EliteCard_go.GetComponent<TweenPosition> ().from;
		this.view.EliteCard_go.GetComponent<TweenPosition>().ResetToBeginning ();
		this.view.EliteCard_go.GetComponent<TweenPosition>().enabled = true;

		this.view.qiYuan_go.transform.localPosition = this.view.qiYuan_go.GetComponent<TweenPosition> ().from;
		this.view.qiYuan_go.GetComponent<TweenPosition>().ResetToBeginning ();
		this.view.qiYuan_go.GetComponent<TweenPosition>().enabled = true;

		this.view.hunXia_go.transform.localPosition = this.view.hunXia_go.GetComponent<TweenPosition> ().from;
		this.view.hunXia_go.GetComponent<TweenPosition>().ResetToBeginning ();
		this.view.hunXia_go.GetComponent<TweenPosition>().enabled = true;

		this.view.zhaoMu_go.transform.localPosition = this.view.zhaoMu_go.GetComponent<TweenPosition> ().from;
		this.view.zhaoMu_go.GetComponent<TweenPosition>().ResetToBeginning ();
		this.view.zhaoMu_go.GetComponent<TweenPosition>().enabled = true;
	}
	/// <summary>
	/// 初始化
	/// </summary>
	public override void OnInit()
	{
        // delayID is reused later for the delayed prayer reveal; this first value belongs to the
        // ads check.
        delayID = BehaviourUtil.DelayCall(1f, OnAdsShow);
        data = ALDAREX.GameDataMgr.cardData;

        // Notify items are built once per mediator lifetime from the view's red-dot objects.
        CardFree_ny = new NotifyItem(view.CardFree_ny.transform);
        PrayFree_ny = new NotifyItem(view.PrayFree_ny.transform);
        CommonFree_ny = new NotifyItem(view.CommonFree_ny.transform);
        CommonTenFree_ny = new NotifyItem(view.CommonTenFree_ny.transform);
        EliteFree_ny = new NotifyItem(view.EliteFree_ny.transform);
        EliteTenFree_ny = new NotifyItem(view.EliteTenFree_ny.transform);
        PrayOneFree_ny = new NotifyItem(view.PrayOneFree_ny.transform);

        SoulBoxToggle_ny = new NotifyItem(view.SoulBoxToggle_ny.transform);
        SoulBoxOne_ny = new NotifyItem(view.SoulBoxOne_ny.transform);
        SoulBoxFive_ny = new NotifyItem(view.SoulBoxFive_ny.transform);

        // Kept so PlayHeroTweenEnd can replay the piece-count pop without looking it up each time.
        HeroCardNum_ts = view.HeroCardNum_txt.GetComponent<TweenScale>();

        // Soul box info is requested once at init when the activity exists, after the activity id
        // is set in cardData.
        if (ALDAREX.GameDataMgr.activityData.isHaveActivity(ActitityType.SoulBox))
        {
            ALDAREX.GameDataMgr.cardData.SetSoulBoxActivityID();
            MsgCard.Instance.ReqSoulBoxInfo();
        }

        // Click handlers are attached once here; OnOpen and OnClose only manage the ZEventCenter
        // listeners.
        UIEventListener.Get(view.CommonCardOne_btn.gameObject).onClick = CommonCardOneClick;
		UIEventListener.Get(view.CommonCardTen_btn.gameObject).onClick = CommonCardTenClick;
		UIEventListener.Get(view.EliteCardOne_btn.gameObject).onClick = EliteCardOneClick;
		UIEventListener.Get(view.EliteCardTen_btn.gameObject).onClick = EliteCardTenClick;
		UIEventListener.Get(view.CardAgainOne_btn.gameObject).onClick = CardAgainOneClick;
		UIEventListener.Get(view.CardAgainTen_btn.gameObject).onClick = CardAgainTenClick;
		UIEventListener.Get(view.CarBack_btn.gameObject).onClick = CarBackClick;
		UIEventListener.Get(view.CardSure_btn.gameObject).onClick = CarSureClick;

		UIEventListener.Get(view.PrayOne_btn.gameObject).onClick = PrayOneClick;
		UIEventListener.Get(view.PrayTen_btn.gameObject).onClick = PrayTenClick;
		UIEventListener.Get(view.PraySure_btn.gameObject).onClick = PraySureClick;
		UIEventListener.Get(view.PrayAgain_btn.gameObject).onClick = PrayAgainClick;

		UIEventListener.Get(view.Toggle_Card_tog.gameObject).onClick = ToggleCard;
		UIEventListener.Get (view.Toggle_Pray_tog.gameObject).onClick = TogglePray;
        UIEventListener.Get(view.Toggle_SoulBox_tog.gameObject).onClick = ToggleSoulBox;
        UIEventListener.Get(view.Toggle_bulie_tog.gameObject).onClick = TogglePetGain;

        UIEventListener.Get (view.CardPreview_go).onClick = OnClickCardPreview;
		UIEventListener.Get(view.PrayPreview_go).onClick = OnClickPrayPreview;
        UIEventListener.Get(view.JumpMingge_go).onClick = OnClickJumpMingGe;
        UIEventListener.Get(view.SoulPreview_go).onClick = OnClickSoulBoxPreview;

        UIEventListener.Get(view.SoulBoxOne_btn.gameObject).onClick = SoulBoxOneClick;
        UIEventListener.Get(view.SoulBoxFive_btn.gameObject).onClick = SoulBoxFiveClick;
        UIEventListener.Get(view.SoulboxHelp_go.gameObject).onClick = OnHelpClick;

        // Clicking the prayer box while the prayer effect plays skips it through BreakEffect.
        UIEventListener.Get(view.PrayBox_go.gameObject).onClick = BreakEffect;
    }
	/// <summary>
	/// 销毁
	/// </summary>
	public override void OnDestroy()
	{
        // The pre-draw hero snapshot is cleared, each notify item is cleared and nulled, the pet
        // window is destroyed if it was ever loaded, and ClearCard resets the card slots and
        // effects last.
        ALDAREX.GameDataMgr.cardData.beforeHeroList.Clear();
        CardFree_ny.Clear();
        CardFree_ny = null;
        PrayFree_ny.Clear();
        PrayFree_ny = null;
        CommonFree_ny.Clear();
        CommonFree_ny = null;
        CommonTenFree_ny.Clear();
        CommonTenFree_ny = null;
        EliteFree_ny.Clear();
        EliteFree_ny = null;
        EliteTenFree_ny.Clear();
        EliteTenFree_ny = null;
        PrayOneFree_ny.Clear();
        PrayOneFree_ny = null;
        SoulBoxToggle_ny.Clear();
        SoulBoxToggle_ny = null;
        SoulBoxOne_ny.Clear();
        SoulBoxOne_ny = null;
        SoulBoxFive_ny.Clear();
        SoulBoxFive_ny = null;

        if (petGainView != null)
        {
            petGainView.OnDestroy();
            petGainView = null;
        }
		HeroCardNum_ts = null;
		
        cardCommonProp = null;
        cardEliteProp = null;
		_curToggle = null;
        data = null;
        hero = null;
		ClearCard();
	}

    /// <summary>
    /// All four tab handlers share the same guards: they ignore clicks while the pet window loads,
    /// while a result is shown (isCanClose false) and within 0.5 s of clickTime. They then clear
    /// the cards, set FaceToggle, show only their own content root, play their own tab tween
    /// forward and rewind the other three.
    /// </summary>
    private void ToggleCard(GameObject go)
    {
        if (isLockingView)
        {
            return;
        }

        if (!isCanClose || Time.time - clickTime < 0.5f)
        {
            return;
        }
        view.Toggle_Card_tog.value = true;
        ClearCard();
        FaceToggle = CardToggle.Card;
        view.Obj_Card_go.SetActive(true);
        view.Obj_Pray_go.SetActive(false);
        SetPetGainShowState(false);
        view.Obj_SoulBox_go.SetActive(false);
        view.Toggle_Card_tp.PlayForward();
        view.Toggle_Pray_tp.ResetToBeginning();
        view.Toggle_bulie_tp.ResetToBeginning();
        view.Toggle_SoulBox_tp.ResetToBeginning();
        // Rebuilds the labels from cached cardData without a new server request.
        UpdateCardFace(null);
    }

    private void TogglePray(GameObject go)
    {
        if (isLockingView)
        {
            return;
        }

        // The function check comes before the other guards, so a locked prayer tab returns
        // whatever the other flags are.
        if (!ALDAREX.GameDataMgr.functionData.IsOpenFunction(20,true))
		{
			return;
		}
        if (!isCanClose || Time.time - clickTime < 0.5f)
        {
            return;
        }
        // Reset so the prayer result labels start in the one-prayer form.
        isPrayTen = false;
		view.Toggle_Pray_tog.value = true;
		ClearCard();
        FaceToggle = CardToggle.Pray;
		view.Obj_Card_go.SetActive(false);
		view.Obj_Pray_go.SetActive(true);
        SetPetGainShowState(false);
        view.Obj_SoulBox_go.SetActive(false);
		view.Toggle_Card_tp.ResetToBeginning();
		view.Toggle_Pray_tp.PlayForward();
        view.Toggle_bulie_tp.ResetToBeginning();
        view.Toggle_SoulBox_tp.ResetToBeginning();

        // Re-attaches the default model, because the soul box tab swaps in a hero model.
        UIModelDisplayMgr.Instance.AttachObject (UIModelDisplayType.CardReward, 31415926, LoadModelFinish);
        UpdatePrayFace(null);
    }
    private void ToggleSoulBox(GameObject go)
    {
        if (isLockingView)
        {
            return;
        }

        if (!isCanClose || Time.time - clickTime < 0.5f)
        {
            return;
        }
        view.Toggle_SoulBox_tog.value = true;
        ClearCard();
        FaceToggle = CardToggle.SoulBox;
        view.Obj_Card_go.SetActive(false);
        view.Obj_Pray_go.SetActive(false);
        SetPetGainShowState(false);
        view.Obj_SoulBox_go.SetActive(true);
        view.Toggle_Card_tp.ResetToBeginning();
        view.Toggle_Pray_tp.ResetToBeginning();
        view.Toggle_bulie_tp.ResetToBeginning();
        view.Toggle_SoulBox_tp.PlayForward();

        // The featured hero is the SSS one when its prop exists, else the regular one. It is
        // stored in hero for UpdateSoulBox. Once its model loads, the callback applies the hero's
        // offsets, turns the gaoliang shader on and plays animation F.
        hero = soulBoxSSSHitProp != null ? ALDAREX.GameDataMgr.heroData.GetHeroUnit((uint)soulBoxSSSHitProp.config.hero_id) : ALDAREX.GameDataMgr.heroData.GetHeroUnit((uint)soulBoxHitProp.config.hero_id);
        UIModelDisplayMgr.Instance.AttachObject(UIModelDisplayType.CardReward, (int)hero.id, delegate () 
        {
            UIModelDisplayMgr.Instance.SetTransform(hero.OffsetPos, hero.OffsetRot, UIModelDisplayType.CardReward, (int)hero.id);
            UIModelDisplayMgr.Instance.ChangeGaoliangShader(UIModelDisplayType.CardReward, (int)hero.id, true);
            UIModelDisplayMgr.Instance.PlayAniamtion(UIModelDisplayType.CardReward, (int)hero.id, AnimationRunner.AniType.F);
        }, true);
        // Passing null keeps the debounce time unchanged.
        UpdateSoulBox(null);
    }
    private void TogglePetGain(GameObject go)
    {
        if (isLockingView)
        {
            return;
        }

        if (!ALDAREX.GameDataMgr.functionData.IsOpenFunction(66, true))
        {
            return;
        }
        if (!isCanClose || Time.time - clickTime < 0.5f)
        {
            return;
        }
        // ClearCard also closes the pet window, so it has to run before SetPetGainShowState(true)
        // reopens it. This tab has no label refresh of its own.
        view.Toggle_bulie_tog.value = true;
        ClearCard();
        FaceToggle = CardToggle.PetGain;
        view.Obj_Card_go.SetActive(false);
        view.Obj_Pray_go.SetActive(false);
        view.Obj_SoulBox_go.SetActive(false);
        SetPetGainShowState(true);
        view.Toggle_Card_tp.ResetToBeginning();
        view.Toggle_Pray_tp.ResetToBeginning();
        view.Toggle_SoulBox_tp.ResetToBeginning();
        view.Toggle_bulie_tp.PlayForward();
     }

	/// <summary>
	/// 打开祈愿的预览界面
	/// </summary>
	/// <param name="go">Go.</param>
	private void OnClickPrayPreview(GameObject go)
	{
        if (isLockingView)
        {
            return;
        }
		// The opened face reads previewType; this panel uses 1 for the card preview, 2 for prayer
		// and 3 for the soul box.
		ALDAREX.GameDataMgr.cardData.previewType = 2;
		ALDAREX.FaceCenter.OpenPrayPreviewFace ();
	}
    /// <summary>
    /// 进入命格
    /// </summary>
    /// <param name="go"></param>
    private void OnClickJumpMingGe(GameObject go)
    {
        ALDAREX.FaceCenter.OpenMingGeFace();
    }
    /// <summary>
    /// 打开抽卡的预览界面
    /// </summary>
    /// <param name="go">Go.</param>
    private void OnClickCardPreview(GameObject go)
    {
        if (isLockingView)
        {
            return;
        }
        // With neither featured prop loaded, the soul box return listener is dropped first,
        // because BackUpdateSoulBox dereferences soulBoxHitProp whenever the SSS prop is null.
        if (soulBoxHitProp == null && soulBoxSSSHitProp == null)
        {
            ZEventCenter.RemoveEventListener("EV_BACK_SOUL_BOX", BackUpdateSoulBox);
        }
        ALDAREX.GameDataMgr.cardData.previewType = 1;
		ALDAREX.FaceCenter.OpenCardPreviewFace ();
	}

    private void OnClickSoulBoxPreview(GameObject go)
    {
        if (isLockingView)
        {
            return;
        }
        ALDAREX.GameDataMgr.cardData.previewType = 3;
        ALDAREX.FaceCenter.OpenCardPreviewFace();
    }

	/// <summary>
	/// 更新抽卡面板
	/// </summary>
	private void UpdateCardFace(ZEvent e)
	{
        view.EliteBubble_txt.text = ALDAREX.GameDataMgr.cardData.eliteTenStrNoRed;
        view.eliteInvevit_txt.text = EString.EFormat("{0}", ALDAREX.GameDataMgr.cardData.eliteOne);

        CommonTenFree_ny.SetShowState(ALDAREX.GameDataMgr.cardData.CommonTenFreeRedHint());
        EliteTenFree_ny.SetShowState(ALDAREX.GameDataMgr.cardData.EliteTenFreeRedHint());
        CommonFree_ny.SetShowState(ALDAREX.GameDataMgr.cardData.CommonFreeRedHint());
        EliteFree_ny.SetShowState(ALDAREX.GameDataMgr.cardData.EliteFreeRedHint());
        CardFree_ny.SetShowState(ALDAREX.GameDataMgr.cardData.EliteFreeRedHint() || ALDAREX.GameDataMgr.cardData.CommonFreeRedHint() || ALDAREX.GameDataMgr.cardData.CommonTenFreeRedHint() || ALDAREX.GameDataMgr.cardData.EliteTenFreeRedHint());
 
		// The common countdown stops until something sets the flag again.
		isCardUpdateTime = false;
        // Prop units of the common and elite draw items, re-read on every refresh; their num
        // decides the cost text, colour and sprites below.
        cardCommonProp = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg(1130005, 0);
        cardEliteProp = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg(1130006, 0);

		// commonTime is the number of free common draws left: the config 38 limit minus commonFree
		// used. Example: limit 5 with 2 used shows "3/5" with the free text and no sprite. At 0
		// left, the cost shows the item count over 1, in red when the count is below 1.
		int commonTime = (int)(CfgMgr.Instance.GetAllConfigCfg(38).int_value - ALDAREX.GameDataMgr.cardData.commonFree);
        int timeTen = CfgMgr.Instance.GetAllConfigCfg(38).int_value;

		if (commonTime > 0) 
		{
			view.CommonCardOneCost_txt.text = JSUtil.FormatUIString(40304);
			view.CommonCardOneCost_sp.spriteName = "null";
			view.CommonCardTime_txt.text = JSUtil.FormatUIString(40303,EString.EFormat("{0}/{1}",commonTime,timeTen));
		} else 
		{
			if (cardCommonProp.num >= 1)
			{
				view.CommonCardOneCost_txt.text = EString.EFormat("{0}/{1}",cardCommonProp.num,1);
			}
			else
			{
				view.CommonCardOneCost_txt.text = EString.EFormat("[ff0000]{0}[-]/{1}",cardCommonProp.num,1);
			}

			view.CommonCardOneCost_sp.spriteName = "icon_zhaomulingdiji";
			view.CommonCardTime_txt.text = JSUtil.FormatUIString(40306);
		}
		// The ten-draw common cost is always paid in items: the count over 10, in red below 10.
		if (cardCommonProp.num >= 10)
		{
			view.CommonCardTenCost_txt.text = EString.EFormat("{0}/{1}",cardCommonProp.num,10);
		}
		else
		{
			view.CommonCardTenCost_txt.text = EString.EFormat("[ff0000]{0}[-]/{1}",cardCommonProp.num,10);
		}
		
		view.CommonCardTenCost_sp.spriteName = "icon_zhaomulingdiji";

		// eliteFree of 0 means a free elite draw is available, which matches the free request in
		// EliteCardOneClick. Otherwise one draw costs one item if any is held, else the gold price
		// from config 41.
		int eliteTime = (int)ALDAREX.GameDataMgr.cardData.eliteFree;
		view.EliteCardTime_txt.text = JSUtil.FormatUIString(40306);

		if (eliteTime == 0)
        {
            view.EliteCardOneCost_txt.text = JSUtil.FormatUIString(40304); 
			view.EliteCardOneCost_sp.spriteName = "null";
		} 
		else if (cardEliteProp.num > 0) 
		{
			view.EliteCardOneCost_txt.text = EString.EFormat("{0}",1);
			view.EliteCardOneCost_sp.spriteName = "icon_zhaomlinggaoji";
		} else 
		{
			view.EliteCardOneCost_txt.text = EString.EFormat("{0}",CfgMgr.Instance.GetAllConfigCfg(41).int_value);
			view.EliteCardOneCost_sp.spriteName = "icon_yuanbao";
		}
		// A ten elite draw costs 10 items when at least 10 are held, otherwise the gold price from
		// config 45. Unlike the common case, no partial item count is shown.
		if (cardEliteProp.num >= 10)
		{
			view.EliteCardTenCost_txt.text = EString.EFormat("{0}",10);
			view.EliteCardTenCost_sp.spriteName = "icon_zhaomlinggaoji";
		}
		else
		{
			view.EliteCardTenCost_txt.text = EString.EFormat("{0}",CfgMgr.Instance.GetAllConfigCfg(45).int_value);
			view.EliteCardTenCost_sp.spriteName = "icon_yuanbao";
		}

        // Reward slot i shows the dictionary entry with key i+1, so the keys must run from 1 to
        // Count and view.IntegralRewards needs at least Count slots.
        view.Label_integral_txt.text = JSUtil.FormatUIString(500167, data.integralNow);
        for (int i = 0; i < data.IntegralRewardUnitDic.Count; i++)
        {
            view.IntegralRewards[i].UpdateItem(data.IntegralRewardUnitDic[i+1]);
        }

		CardDownUpdate ();
	}
	/// <summary>
	/// 更新祈愿面板
	/// </summary>
	private void UpdatePrayFace(ZEvent e)
	{
        PrayFree_ny.SetShowState(ALDAREX.GameDataMgr.cardData.PrayFreeRedHint());
        PrayOneFree_ny.SetShowState(ALDAREX.GameDataMgr.cardData.PrayFreeRedHint());
		view.PrayOneCost_sp.gameObject.SetActive(true);
        view.PrayInfo_txt.text = JSUtil.FormatUIString(60021,10 - ALDAREX.GameDataMgr.cardData.prayInvevit);
		int prayTime = (int)(CfgMgr.Instance.GetAllConfigCfg(16).int_value - ALDAREX.GameDataMgr.cardData.prayGetTimes);
		int prayTime0 = CfgMgr.Instance.GetAllConfigCfg(16).int_value;
		// The prayer countdown stops until something sets the flag again.
		isPrayUpdateTime = false;
		if (prayTime > 0) 
		{
			view.PrayOneCost_txt.text = JSUtil.FormatUIString(40304);
			view.PrayOneCost_sp.gameObject.SetActive(false);
			view.PrayFreeNum_txt.text = JSUtil.FormatUIString(40303,EString.EFormat("{0}/{1}",prayTime,prayTime0));
		} else 
		{
			view.PrayOneCost_txt.text = EString.EFormat("{0}",CfgMgr.Instance.GetAllConfigCfg(18).int_value);
			view.PrayFreeNum_txt.text = JSUtil.FormatUIString(40306);
		}
	
		// Keeps the result view's again-button text matched to the new numbers.
		PrayDownUpdate ();
	}

    /// <summary>
    /// Runs on EV_BACK_SOUL_BOX. It re-attaches the featured hero model the same way ToggleSoulBox
    /// does, but through a local that does not update the hero field.
    /// </summary>
    private void BackUpdateSoulBox (ZEvent e)
    {
        HeroUnit hero = soulBoxSSSHitProp != null ? ALDAREX.GameDataMgr.heroData.GetHeroUnit((uint)soulBoxSSSHitProp.config.hero_id) : ALDAREX.GameDataMgr.heroData.GetHeroUnit((uint)soulBoxHitProp.config.hero_id);
        UIModelDisplayMgr.Instance.AttachObject(UIModelDisplayType.CardReward, (int)hero.id, delegate ()
        {
            UIModelDisplayMgr.Instance.SetTransform(hero.OffsetPos, hero.OffsetRot, UIModelDisplayType.CardReward, (int)hero.id);
            UIModelDisplayMgr.Instance.ChangeGaoliangShader(UIModelDisplayType.CardReward, (int)hero.id, true);
            UIModelDisplayMgr.Instance.PlayAniamtion(UIModelDisplayType.CardReward, (int)hero.id, AnimationRunner.AniType.F);
        }, true);
    }
    /// <summary>
    /// 更新宝匣
    /// </summary>
    /// <param name="e"></param>
    private void UpdateSoulBox(ZEvent e)
    {
        // Each cost label turns red when Gold is below its price.
        if (ALDAREX.GameDataMgr.playerData.Gold >= ALDAREX.GameDataMgr.cardData.soulBoxOneCost)
        {
            view.SoulBoxOneCost_txt.text = EString.EFormat("{0}", ALDAREX.GameDataMgr.cardData.soulBoxOneCost);
        }
        else
        {
            view.SoulBoxOneCost_txt.text = EString.EFormat("[ff0000]{0}[-]", ALDAREX.GameDataMgr.cardData.soulBoxOneCost);
        }
        if (ALDAREX.GameDataMgr.playerData.Gold >= ALDAREX.GameDataMgr.cardData.soulBoxFiveCost)
        {
            view.SoulBoxFiveCost_txt.text = EString.EFormat("{0}", ALDAREX.GameDataMgr.cardData.soulBoxFiveCost);
        }
        else
        {
            view.SoulBoxFiveCost_txt.text = EString.EFormat("[ff0000]{0}[-]", ALDAREX.GameDataMgr.cardData.soulBoxFiveCost);
        }
        view.HitHeroName_txt.text = soulBoxSSSHitProp == null ? EString.EFormat("{0}", soulBoxHitProp.config.name) : EString.EFormat("{0}", soulBoxSSSHitProp.config.name);
        SoulBoxToggle_ny.SetShowState(ALDAREX.GameDataMgr.cardData.SoulboxOneRedHint());
        SoulBoxOne_ny.SetShowState(ALDAREX.GameDataMgr.cardData.SoulboxOneRedHint());
        SoulBoxFive_ny.SetShowState(ALDAREX.GameDataMgr.cardData.SoulboxFiveRedHint());
        view.SoulboxVip_txt.text = JSUtil.FormatUIString(40835, ALDAREX.GameDataMgr.vipData.GetSoulBox());

        // Bar fill is cur divided by max as a float, for example 30 of 100 gives 0.3. The label
        // repeats both numbers with the regular hero's name.
        view.SoulboxBar_sp.fillAmount = (float)ALDAREX.GameDataMgr.cardData.curSouBoxLucky / ALDAREX.GameDataMgr.cardData.souBoxLuckyMax;
        view.SoulboxBar_txt.text = JSUtil.FormatUIString(40868, soulBoxHitProp.config.name,
            ALDAREX.GameDataMgr.cardData.curSouBoxLucky, ALDAREX.GameDataMgr.cardData.souBoxLuckyMax);
        // The SSS bar shows only when both an SSS prop and the loaded hero exist. Intelligence 21
        // uses souBoxSSSLuckyMax and 23 uses souBoxExLuckyMax; any other value leaves the bar as
        // it was last set.
        if (soulBoxSSSHitProp != null && hero != null)
        {
            view.SoulboxBarSSS_go.SetActive(true);
            switch (hero.config.intelligence)
            {
                case 21:
                    view.SoulboxBarSSS_sp.fillAmount = (float)ALDAREX.GameDataMgr.cardData.curSouBoxSSSLucky / ALDAREX.GameDataMgr.cardData.souBoxSSSLuckyMax;
                    view.SoulboxBarSSS_txt.text = JSUtil.FormatUIString(40868, soulBoxSSSHitProp.config.name,
                    ALDAREX.GameDataMgr.cardData.curSouBoxSSSLucky, ALDAREX.GameDataMgr.cardData.souBoxSSSLuckyMax);
                    break;
                case 23:
                    view.SoulboxBarSSS_sp.fillAmount = (float)ALDAREX.GameDataMgr.cardData.curSouBoxSSSLucky / ALDAREX.GameDataMgr.cardData.souBoxExLuckyMax;
                    view.SoulboxBarSSS_txt.text = JSUtil.FormatUIString(40868, soulBoxSSSHitProp.config.name,
                    ALDAREX.GameDataMgr.cardData.curSouBoxSSSLucky, ALDAREX.GameDataMgr.cardData.souBoxExLuckyMax);
                    break;
            }
        }
        else
        {
            view.SoulboxBarSSS_go.SetActive(false);
        }
        // Only server-driven refreshes (a non-null event) restart the 0.5 s click debounce.
        if(e != null)
            clickTime = Time.time;
    }
    /// <summary>
    /// 更新活动
    /// </summary>
    /// <param name="ev"></param>
    private void OnDelActivity(ZEvent ev)
    {
        // When the soul box activity has ended, its tab is hidden and the panel falls back to the
        // card tab. ToggleCard's guards can still stop that switch.
        if (!ALDAREX.GameDataMgr.activityData.isHaveActivity(ActitityType.SoulBox))
        {
            view.Toggle_SoulBox_tog.gameObject.SetActive(false);
            _curToggle = view.Toggle_Card_tog;
            ToggleCard(null);
        }
    }

	/// <summary>
	/// Fills the result view's draw-again buttons by copying the cost text and sprites from the
	/// main card panel, so UpdateCardFace must have set those first. The tip has four variants
	/// chosen by isElite and isPrayTen, and the elite info lines show only for elite draws.
	/// </summary>
	private void CardDownUpdate()
	{
        view.CardAgainOneInfo_txt.gameObject.SetActive (isElite);
        view.CardAgainTenInfo_txt.gameObject.SetActive (isElite);

        view.CardAgainOneInfo_txt.text = ALDAREX.GameDataMgr.cardData.eliteOneStr;
        view.CardAgainTenInfo_txt.text = ALDAREX.GameDataMgr.cardData.eliteTenStr;

		if (isElite)
		{
            if (isPrayTen)
            {
                view.CardTips_txt.text = JSUtil.FormatUIString(40650);
            }
            else
            {
                view.CardTips_txt.text = JSUtil.FormatUIString(40649);
            }
			view.CardAgainOneCost_txt.text = view.EliteCardOneCost_txt.text;
			view.CardAgainOneCost_sp.spriteName = view.EliteCardOneCost_sp.spriteName;
			view.CardAgainTenCost_txt.text = view.EliteCardTenCost_txt.text;
			view.CardAgainTenCost_sp.spriteName = view.EliteCardTenCost_sp.spriteName;
		} else 
		{
            if (isPrayTen)
            {
                view.CardTips_txt.text = JSUtil.FormatUIString(40648);
            }
            else
            {
                view.CardTips_txt.text = JSUtil.FormatUIString(40647);
            }
			view.CardAgainOneCost_txt.text = view.CommonCardOneCost_txt.text;
			view.CardAgainOneCost_sp.spriteName = view.CommonCardOneCost_sp.spriteName;
			view.CardAgainTenCost_txt.text = view.CommonCardTenCost_txt.text;
			view.CardAgainTenCost_sp.spriteName = view.CommonCardTenCost_sp.spriteName;
		}
	}

	private void PrayDownUpdate()
	{
		// For a ten prayer, the again button takes the ten price copied from PrayTenCost_txt and
		// the free counter is hidden. For one prayer it keeps the one-prayer cost set by
		// UpdatePrayFace.
		if (isPrayTen) 
		{
			view.PrayFreeNum_txt.gameObject.SetActive(false);
			view.PrayOneCost_sp.gameObject.SetActive(true);
			view.PrayOneCost_txt.text = view.PrayTenCost_txt.text;
			view.PrayAgain_txt.text = JSUtil.FormatUIString(40311);
		} else 
		{
			view.PrayAgain_txt.text = JSUtil.FormatUIString(40310);
			view.PrayFreeNum_txt.gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// Handles a one-draw result. It blocks closing and back-key return until PalyTweenEnd, hides
	/// the public area and the main halves, and starts the reveal. On the soul box tab only the
	/// flags and the public area change.
	/// </summary>
	private void CardOne(ZEvent e)
	{
		ClearCard ();
		isCanClose = false;
        isCanBackUp = false;
        isPrayTen = false;
		view.Obj_PublicUp_go.SetActive (false);
		switch (FaceToggle)
		{
		case CardToggle.Card:
			view.CardTips_txt.gameObject.SetActive(true);
			view.Obj_CardUp_go.SetActive(false);
			view.Obj_CardDown_go.SetActive(false);
            view.ScheduleRe_go.SetActive (false);
			PlayCardOne();

			// The result buttons are filled now so they are ready when PalyTweenEnd shows them.
			CardDownUpdate();
			break;
		case CardToggle.Pray:
			view.Obj_PrayUp_go.SetActive(false);
			view.PrayOneCost_txt.gameObject.SetActive(false);
			view.Obj_PrayDown_go.SetActive(false);
			// After pray-again the reveal starts at once. Otherwise the prayer effect and sound
			// 253 play and PlayCardOne is delayed 5 s; clicking PrayBox cancels that delay through
			// BreakEffect.
			if (isPrayAgenTen) 
			{
				PlayCardOne();
				isPrayAgenTen = false;
			} else {
                SoundMgr.PlaySound(253);
                UIModelDisplayMgr.Instance.PlayAniamtion(UIModelDisplayType.CardReward, 31415926, AnimationRunner.AniType.unfree);
                view.qiyuan_ps.gameObject.SetActive(true);
                view.PrayBox_go.SetActive(true);
                delayID = BehaviourUtil.DelayCall( 5f,PlayCardOne);
            }
			PrayDownUpdate();
			break;
        case CardToggle.SoulBox:
            break;
		}
	}
    
	/// <summary>
	/// Same flow as CardOne for ten results, with isPrayTen set to true. The card branch refreshes
	/// labels through UpdateCardFace, which also runs CardDownUpdate.
	/// </summary>
	private void CardTen(ZEvent e)
	{
		ClearCard ();
		isCanClose = false;
        isCanBackUp = false;
        isPrayTen = true;
		view.Obj_PublicUp_go.SetActive (false);
		switch (FaceToggle)
		{
		case CardToggle.Card:
			view.CardTips_txt.gameObject.SetActive(true);	
			view.Obj_CardUp_go.SetActive(false);
			view.Obj_CardDown_go.SetActive(false);
            view.ScheduleRe_go.SetActive (false);
			PlayCardTen();

			UpdateCardFace(null);
			break;
		case CardToggle.Pray:
			view.Obj_PrayUp_go.SetActive(false);
			view.PrayOneCost_txt.gameObject.SetActive(false);
			view.Obj_PrayDown_go.SetActive(false);
			if (isPrayAgenTen) 
			{
				isPrayAgenTen = false;
				PlayCardTen();
			} else {
                SoundMgr.PlaySound(253);
                UIModelDisplayMgr.Instance.PlayAniamtion(UIModelDisplayType.CardReward, 31415926, AnimationRunner.AniType.unfree);
                view.PrayBox_go.SetActive(true);
                delayID =  BehaviourUtil.DelayCall(5f, PlayCardTen);
				view.qiyuan_ps.gameObject.SetActive(true);
			}

			UpdatePrayFace(null);
			break;
        case CardToggle.SoulBox:
            break;
        }
	}

    /// <summary>
    /// The owned-hero list is taken before the request so that PlayHeroTween and OpenFateFace can
    /// tell new heroes from duplicates. A free draw is used while commonFree is below config 38,
    /// then one item, and otherwise a not-enough message shows.
    /// </summary>
    private void CommonCardOneClick(GameObject go)
    {
        clickTime = Time.time;
        isElite = false;
        ALDAREX.GameDataMgr.cardData.beforeHeroList = ALDAREX.GameDataMgr.heroData.GetHeroList(HERO_COUNTRY.HERO_COUNTRY_NONE);
        if (ALDAREX.GameDataMgr.cardData.commonFree < CfgMgr.Instance.GetAllConfigCfg(38).int_value)
        {
            MsgCard.Instance.ReqOneCard(0, 1);
            return;
        }
        if (cardCommonProp.num > 0)
        {
            MsgCard.Instance.ReqOneCard(cardCommonProp.id, 1);
        }
        else
        {
            ZMG.FloatTextMgr.FloatText((FLOAT_TEXT_ID)JSTempID.FLOAT_TEXT_ID_NOT_ENOUFG, (int)PROP_TYPE.PT_UNKNOW, JSUtil.FormatUIString(40615));
        }
    }
    
    private void CommonCardTenClick(GameObject go)
    {
        clickTime = Time.time;
        isElite = false;
        ALDAREX.GameDataMgr.cardData.beforeHeroList = ALDAREX.GameDataMgr.heroData.GetHeroList(HERO_COUNTRY.HERO_COUNTRY_NONE);
        if (cardCommonProp.num >= 10)
        {
            MsgCard.Instance.ReqTenCard(cardCommonProp.id);
        }
        else
        {
            ZMG.FloatTextMgr.FloatText((FLOAT_TEXT_ID)JSTempID.FLOAT_TEXT_ID_NOT_ENOUFG, (int)PROP_TYPE.PT_UNKNOW, JSUtil.FormatUIString(40615));
        }
    }
    
    /// <summary>
    /// Payment order: the free draw when eliteFree is 0, then one item, then gold if IsGoldFulfil
    /// passes. No request is sent when the gold check fails.
    /// </summary>
    private void EliteCardOneClick(GameObject go)
    {
        clickTime = Time.time;
        isElite = true;
        ALDAREX.GameDataMgr.cardData.beforeHeroList = ALDAREX.GameDataMgr.heroData.GetHeroList(HERO_COUNTRY.HERO_COUNTRY_NONE);
        if (ALDAREX.GameDataMgr.cardData.eliteFree == 0)
        {
            MsgCard.Instance.ReqOneCard(1, 1);
        }
        else if (cardEliteProp.num > 0)
        {
            MsgCard.Instance.ReqOneCard(cardEliteProp.id, 1);
        }
        else
        {
            if (ALDAREX.GameDataMgr.playerData.IsGoldFulfil((uint)CfgMgr.Instance.GetAllConfigCfg(41).int_value))
            {
                MsgCard.Instance.ReqOneCard(ItemData.GOLD, 1);
            }
        }
    }
    
    /// <summary>
    /// Ten elite draws use 10 items when held, else gold from config 45, and send nothing if gold
    /// is short.
    /// </summary>
    private void EliteCardTenClick(GameObject go)
    {
        clickTime = Time.time;
        isElite = true;
        ALDAREX.GameDataMgr.cardData.beforeHeroList = ALDAREX.GameDataMgr.heroData.GetHeroList(HERO_COUNTRY.HERO_COUNTRY_NONE);
        if (cardEliteProp.num >= 10)
        {
            MsgCard.Instance.ReqTenCard(cardEliteProp.id);
        }
        else
        {
            if (ALDAREX.GameDataMgr.playerData.IsGoldFulfil((uint)CfgMgr.Instance.GetAllConfigCfg(45).int_value))
            {
                MsgCard.Instance.ReqTenCard(ItemData.GOLD);
            }
        }
    }
    /// <summary>
    /// Hides the hero model and repeats the last draw kind, which isElite decides.
    /// </summary>
    private void CardAgainOneClick(GameObject go)
    {
        view.hero3D_fbx.gameObject.SetActive(false);
		if (isElite) 
		{
            EliteCardOneClick(null);
		} else 
		{
            CommonCardOneClick(null);
		}
	}

	private void CardAgainTenClick(GameObject go)
	{
        view.hero3D_fbx.gameObject.SetActive(false);
		if (isElite) 
		{
            EliteCardTenClick(null);
		} else 
		{
            CommonCardTenClick(null);
		}
	}

	/// <summary>
	/// Leaves the card result view for the main view and makes the panel closable again.
	/// SendCloseEvent also reaches it.
	/// </summary>
	private void CarBackClick(GameObject go)
	{
		view.Obj_PublicUp_go.SetActive (true);
        view.hero3D_fbx.gameObject.SetActive(false);
        view.Obj_CardUp_go.SetActive(true);
        view.ScheduleRe_go.SetActive (true);
        view.CardTips_txt.gameObject.SetActive(false);
        view.Obj_CardDown_go.SetActive(false);
        ClearCard();
        isCanBackUp = false;
        isCanClose = true;

    }

	/// <summary>
	/// Skips the prayer effect. It stops sound 253 and the pending reveal held in delayID, returns
	/// the default model to animation F, and starts the reveal that matches isPrayTen.
	/// </summary>
	private void BreakEffect(GameObject go)
	{
        SoundMgr.StopSoundByID(253);
        view.qiyuan_ps.gameObject.SetActive(false);
        BehaviourUtil.StopCoroutine(delayID);
        UIModelDisplayMgr.Instance.PlayAniamtion(UIModelDisplayType.CardReward, 31415926, AnimationRunner.AniType.F);
        if (isPrayTen) 
		{
			PlayCardTen();
		} else 
		{
			PlayCardOne();
		}
	}

    /// <summary>
    /// Shows OneList[0]. A hero result hides the small card and goes to PlayHeroTween. A non-hero
    /// result plays the card scale tween and calls PalyTweenEnd when it finishes.
    /// </summary>
    public void PlayCardOne()
    {
		view.PrayBox_go.SetActive(false);
        SoundMgr.PlaySound(239);
		index = -1;
		view.cardone.Init (ALDAREX.GameDataMgr.cardData.OneList[0].id, ALDAREX.GameDataMgr.cardData.OneList[0].num);
		if (view.cardone.type == PROP_TYPE.PT_HERO)
		{
			view.cardone.ts.ResetToBeginning();
			view.cardone.ts.PlayForward();
			view.zhezhao_go.SetActive(true);
			// Drops any finish callback left on this tween by an earlier reveal, so the hero path
			// does not also fire PalyTweenEnd.
			view.cardone.ts.onFinished.Clear();

			heroID = (uint)view.cardone.prop.hero_id;
			view.cardone.gameObject.SetActive(false);
			PlayHeroTween();
		} else 
		{
			view.CardIcon_ps.gameObject.SetActive(true);
			view.cardone.gameObject.SetActive(true);
			view.cardone.ts.ResetToBeginning();
			view.cardone.ts.PlayForward();
			view.cardone.ts.SetOnFinished(()=>
			{
				PalyTweenEnd();
			});
		}
    }
    /// <summary>
    /// 结束动画
    /// </summary>
	public void PalyTweenEnd()
	{
        switch (FaceToggle)
        {
            case CardToggle.Card:
                MsgCard.Instance.ReqFaceInfo();
                view.Obj_CardDown_go.SetActive(true);
                for (int j = 0; j < view.cards.Length; j++)
                {
                    view.cards[j].gameObject.transform.localScale = Vector3.one;
                    view.cards[j].gameObject.SetActive(true);
                    view.cards[j].gameObject.transform.localPosition = view.cards[j].tp.to;
                }
                break;
            case CardToggle.Pray:
                UpdatePrayFace(null);
                view.Obj_PrayDown_go.SetActive(true);

                break;
            case CardToggle.SoulBox:
                break;
        }
        isCanClose = false;
        isCanBackUp = true;
        view.PrayOneCost_txt.gameObject.SetActive(true);
        view.zhezhao_go.SetActive(false);
	}

    /// <summary>
    /// Fills all slots from TenList, so TenList needs at least cards.Length entries. Each slot is
    /// hidden at zero scale with rewound tweens and no old callbacks, and then the chain starts at
    /// index 0.
    /// </summary>
    public void PlayCardTen()
    {
        view.PrayBox_go.SetActive(false);
        index = 0;
        view.CardIcon_go.SetActive(true);
        for (int i = 0; i < view.cards.Length; i++)
        {
            view.cards[i].mTransform.localScale = Vector3.zero;
            view.cards[i].Init(ALDAREX.GameDataMgr.cardData.TenList[i].id, ALDAREX.GameDataMgr.cardData.TenList[i].num);
            view.cards[i].gameObject.SetActive(false);
            view.cards[i].tp.ResetToBeginning();
            view.cards[i].ts.ResetToBeginning();
            view.cards[i].ts.onFinished.Clear();
        }
        PlayIConTween();

    }

	/// <summary>
	/// Reveals cards[index] and schedules the next step 0.2 s later. If the next card is a hero, it
	/// schedules PlayHeroTween and returns without advancing, and the chain then waits for the
	/// confirm button. Otherwise the next icon follows, or PalyTweenEnd after the last card.
	/// </summary>
	private void PlayIConTween() 
	{
        if (index < view.cards.Length)
        {
            SoundMgr.PlaySound(239);
            view.cards[index].gameObject.SetActive(true);
            view.cards[index].tp.PlayForward();
            view.cards[index].ts.PlayForward();
            // Captured in a local so the finish callback lights this card's effect, not whatever
            // index holds when the tween ends.
            CardItem item = view.cards[index];
            view.cards[index].ts.SetOnFinished(delegate ()
            {
                if (item.teXiao != null)
                {
                    item.teXiao.gameObject.SetActive(true);
                }
            });
            // Example with 10 cards and a hero in slot 3: at index 2, PlayHeroTween is scheduled
            // and its increment makes index 3. After the confirm click, ModleClike calls back in
            // at 3, which shows that card as an icon and carries on.
            if ((index < view.cards.Length - 1))
            {
                if (view.cards[index + 1].type == PROP_TYPE.PT_HERO)
                {
                    heroID = (uint)view.cards[index + 1].prop.hero_id;
                    BehaviourUtil.DelayCall(0.2f, PlayHeroTween);
                    return;
                }
            }
            // At the last slot (index 9 of 10), the end is scheduled and index becomes 10.
            if (index == view.cards.Length - 1)
            {
                BehaviourUtil.DelayCall(0.2f, PalyTweenEnd);
            }
            else
            {
                BehaviourUtil.DelayCall(0.2f, PlayIConTween);
            }
            index++;

        }

	}

	/// <summary>
	/// Fills the hero details for heroID from its hero unit and active skill, loads its model and
	/// plays heroTs. The increment keeps index in step with the icon chain.
	/// </summary>
	private void PlayHeroTween()
	{
        SoundMgr.PlaySound(238);
		index++;
		HeroUnit hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(heroID);
		view.HeroType_sp.spriteName = HeroData.GetHeroType(hero.HeroType);
		view.HeroType_sp.MakePixelPerfect();
		HeroData.SetGrade(view.HeroQuality01_sp,view.HeroQuality02_sp,hero.IntelligenceTip);
		SkillData skill = hero.GetzhudongSkill (); 

        // A hero already owned before the draw shows its piece-conversion text instead of being
        // new.
        if (ALDAREX.GameDataMgr.cardData.beforeHeroList.Contains(hero))
        {
            view.HeroCardNum_txt.gameObject.SetActive(true);
            view.HeroCardNum_txt.text = JSUtil.FormatUIString(40314, hero.config.piece_change);
        }
        else
        {
            view.HeroCardNum_txt.gameObject.SetActive(false);
        }
              
		view.HeroName_sp.spriteName = hero.config.heroshow;
		view.HeroName_sp.MakePixelPerfect();

		view.HeroSkillName_txt.text = skill.cfg.name;
		view.HeroSkillInfo_txt.text = skill.cfg.skillbrief;
		view.HeroSkillIcon_sp.spriteName = skill.cfg.icon;

        view.showHero_go.gameObject.SetActive(false);
        view.zhezhao_go.SetActive(true);
        view.hero3D_fbx.gameObject.SetActive(true);
        // IntelligenceTip of 5 or more uses the ss draw effect; lower values use the normal one.
        if (hero.IntelligenceTip >= 5)
        {
            view.jiuguan_chouka_ss_ps.gameObject.SetActive(true);
        }
        else
        {
            view.chouka_ps.gameObject.SetActive(true);
        }
		CreatModel (heroID);      
		view.heroTs.ResetToBeginning();
		view.heroTs.PlayForward();
		// Timings follow heroTs. Example: delay 1 s and duration 2 s hide the icon and mask at 0.5
		// s, play the intro animation, effect and voice at 2.2 s, and call PlayHeroTweenEnd at 2.5
		// s.
		BehaviourUtil.DelayCall(view.heroTs.duration + view.heroTs.delay - 0.5f, PlayHeroTweenEnd);

        //播放英雄开场
        BehaviourUtil.DelayCall(view.heroTs.duration + view.heroTs.delay - 0.8f, delegate () 
        {
            UIModelDisplayMgr.Instance.PlayAniamtion(UIModelDisplayType.CardReward, (int)heroID, AnimationRunner.AniType.wait);
            ALDAREX.GameDataMgr.heroData.PlayTake001Effect((int)heroID, view.hero3D_fbx.gameObject, 99);
            SoundMgr.PlaySound (hero.config.line);
        });

        BehaviourUtil.DelayCall(view.heroTs.delay - 0.5f, delegate ()
        {
            view.CardIcon_go.SetActive(false);
            view.zhezhao_go.SetActive(false);
        });
	}

	/// <summary>
	/// Shows the hero panel and the confirm button, then opens the fate face 1.8 s later. The
	/// handle is kept so OnClose can stop it.
	/// </summary>
	private void PlayHeroTweenEnd()
    {
        HeroCardNum_ts.ResetToBeginning();
        HeroCardNum_ts.PlayForward();
        view.showHero_go.gameObject.SetActive(true);
		view.CardSure_btn.gameObject.SetActive(true);

        _behaviour_open_fate_id = BehaviourUtil.DelayCall(1.8f, OpenFateFace);
    }

    void OpenFateFace()
    {
        // Only heroes missing from the pre-draw snapshot get the fate face, filled with
        // GetFateIds(heroID, 1, 0).
        if(!ALDAREX.GameDataMgr.cardData.beforeHeroList.Contains(ALDAREX.GameDataMgr.heroData.GetHeroUnit(heroID)))
            ALDAREX.FaceCenter.OpenHeroActiveFateFace(ALDAREX.GameDataMgr.heroData.GetFateIds(heroID, 1, 0).ToArray());
    }

    /// <summary>
    /// Loads the hero model under the hero's id, then applies its offsets, the gaoliang shader and
    /// animation F.
    /// </summary>
    private void CreatModel(uint id)
    {
        HeroUnit hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(id);
        UIModelDisplayMgr.Instance.AttachObject(UIModelDisplayType.CardReward, (int)hero.id, delegate () 
        {
            UIModelDisplayMgr.Instance.SetTransform(hero.OffsetPos, hero.OffsetRot, UIModelDisplayType.CardReward, (int)hero.id);
            UIModelDisplayMgr.Instance.ChangeGaoliangShader(UIModelDisplayType.CardReward, (int)hero.id, true);
            UIModelDisplayMgr.Instance.PlayAniamtion(UIModelDisplayType.CardReward, (int)hero.id, AnimationRunner.AniType.F);
        }, true);
    }

	private void CarSureClick(GameObject go)
	{
		// The button is hidden first so a second click cannot advance the chain twice.
		view.CardSure_btn.gameObject.SetActive(false);
		ModleClike ();
	}

	/// <summary>
	/// Resumes after a hero is confirmed by hiding the effects and the model. In a ten draw (index
	/// &gt; 0) it goes on with the icon chain, or ends if index has reached cards.Length. In a one
	/// draw it shows the single card and ends.
	/// </summary>
	private void ModleClike()
	{
		view.zhezhao_go.SetActive(false);
        view.chouka_ps.gameObject.SetActive (false);
        view.jiuguan_chouka_ss_ps.gameObject.SetActive (false);
		view.qiyuan_ps.gameObject.SetActive (false);
		if (index > 0) 
		{
			view.CardIcon_go.SetActive(true);
			view.hero3D_fbx.gameObject.SetActive(false);
			if (index == view.cards.Length)
			{
				PalyTweenEnd();
				return;
			}
			PlayIConTween();
		} else 
		{
			view.cardone.gameObject.SetActive(true);
			view.CardIcon_go.SetActive(true);
			view.hero3D_fbx.gameObject.SetActive(false);
			PalyTweenEnd();
		}

	}

	private void PrayOneClick(GameObject go)
	{
        // Uses a free prayer (argument 0) while config 16 minus prayGetTimes is positive.
        // Otherwise it uses a paid prayer (1) if gold covers config 18. clickTime updates even
        // when nothing was sent.
        if (CfgMgr.Instance.GetAllConfigCfg(16).int_value - ALDAREX.GameDataMgr.cardData.prayGetTimes > 0)
		{
			MsgMingGe.Instance.ReqqiFuYiCi (0);
		} else 
		{
			if (ALDAREX.GameDataMgr.playerData.IsGoldFulfil((uint)CfgMgr.Instance.GetAllConfigCfg(18).int_value)) 
			{
				MsgMingGe.Instance.ReqqiFuYiCi (1);
			} 
		}
        clickTime = Time.time;
    }

    private void PrayTenClick(GameObject go)
	{
		// Sends the request and updates clickTime only when gold covers config 19.
		if (ALDAREX.GameDataMgr.playerData.IsGoldFulfil((uint)CfgMgr.Instance.GetAllConfigCfg(19).int_value))
        {
			MsgMingGe.Instance.ReqqiFuShiCi ();
            clickTime = Time.time;
        }
	}

	/// <summary>
	/// Leaves the prayer result view. It restores the upper half, resets isPrayTen, refreshes the
	/// labels and makes the panel closable again.
	/// </summary>
	private void PraySureClick(GameObject go)
	{
		view.Obj_PublicUp_go.SetActive (true);
		view.Obj_PrayUp_go.SetActive(true);
		view.PrayOneCost_txt.gameObject.SetActive(true);
		view.Obj_PrayDown_go.SetActive(false);
		isPrayTen = false;
		UpdatePrayFace (null);
        isCanBackUp = false;
        isCanClose = true;
		ClearCard();
	}

	private void PrayAgainClick(GameObject go)
	{
        // Set before the request so that the coming result skips the prayer effect; the draw size
        // repeats isPrayTen.
        isPrayAgenTen = true;
        if (isPrayTen)
		{
			PrayTenClick(null);
		} else 
		{
			PrayOneClick(null);
		}
	}

    /// <summary>
    /// Debounced by 0.5 s and gated by function 62. It sends 1 for one draw when gold covers the
    /// cost. clickTime updates after the checks even if no request went out.
    /// </summary>
    void SoulBoxOneClick(GameObject go)
    {
        if (Time.time - clickTime < 0.5f)
        {
            return;
        }

        if (!ALDAREX.GameDataMgr.functionData.IsOpenFunction(62, true))
        {
            return;
        }
        if (ALDAREX.GameDataMgr.playerData.IsGoldFulfil((uint)ALDAREX.GameDataMgr.cardData.soulBoxOneCost))
        {
            MsgCard.Instance.ReqSoulBox(1);
        }
        clickTime = Time.time;
    }

    void SoulBoxFiveClick(GameObject go)
    {
        if (Time.time - clickTime < 0.5f)
        {
            return;
        }

        if (!ALDAREX.GameDataMgr.functionData.IsOpenFunction(62, true))
        {
            return;
        }
        if (ALDAREX.GameDataMgr.playerData.IsGoldFulfil((uint)ALDAREX.GameDataMgr.cardData.soulBoxFiveCost))
        {
            // Argument 2 requests the five-draw, priced at soulBoxFiveCost.
            MsgCard.Instance.ReqSoulBox(2);
        }
        clickTime = Time.time;
    }

    private void OnHelpClick(GameObject go)
    {
        ALDAREX.FaceCenter.OpenHelpFace(JSUtil.FormatUIString(40833), JSUtil.FormatUIString(40834));
    }

    /// <summary>
    /// 清除卡牌
    /// </summary>
    public void ClearCard()
	{
		if (view.cards != null) 
		{
			for (int i = 0; i < view.cards.Length; i++) 
			{
                view.cards[i].Clear();
			}		
		}
        if (view.cardone != null)
		    view.cardone.Clear();
        view.chouka_ps.gameObject.SetActive(false);
        view.CardIcon_ps.gameObject.SetActive(false);
        view.qiyuan_ps.gameObject.SetActive(false);

        SetPetGainShowState(false);
    }

    /// <summary>
    /// Loaded on the first opening of the pet tab and kept until OnDestroy destroys it.
    /// </summary>
    PetGainWindow petGainView;
    /// <summary>
    /// Opening reuses a loaded window. Otherwise it loads the prefab asynchronously, parents it
    /// under the panel and opens it one depth above the panel, keeping the tabs locked until the
    /// load is done. Closing acts only on a loaded window.
    /// </summary>
    private void SetPetGainShowState(bool isState)
    {
        if (isState)
        {
            if (petGainView != null)
            {
                petGainView.OpenWindow(view.panel.depth + 1);
            }
            else
            {
                isLockingView = true;
                Ixlarel.Asset.AssetMgr.LoadAssetAsync("UI/PetsUI/PetGain/PetGainWindow.prefab", (ao) =>
                {
                    GameObject windowObject = GameObject_Instantiate.Instantiate((GameObject)ao.GetAsset());
                    GameObject_Hierarchy.ChangeParent(windowObject, view.mTransform.gameObject);
                    petGainView = new PetGainWindow();
                    petGainView.OnAwake(windowObject);
                    petGainView.OpenWindow(view.panel.depth + 1);
                    isLockingView = false;
                });
            }
        }
        else
        {
            if (petGainView != null)
            {
                petGainView.CloseWindow();
            }
        }
    }

    /// <summary>
    /// Handle of the last stored delayed call (the ads check, then the 5 s prayer reveals);
    /// BreakEffect stops whatever it holds.
    /// </summary>
    private uint delayID;
    /// <summary>
    /// 独立计时
    /// </summary>
    public void ZUpdate()
    {
		if (isCardUpdateTime) 
		{
			if (ALDAREX.GameDataMgr.cardData.commonCardTimeLeft > 0)
			{
				view.CommonCardTime_txt.text = JSUtil.FormatUIString(40307,JSUtil.GetTime((int)ALDAREX.GameDataMgr.cardData.commonCardTimeLeft));
			} else 
			{
				isCardUpdateTime = false;
				UpdateCardFace(null);
			}
		}

		if (isPrayUpdateTime) 
		{
			if (ALDAREX.GameDataMgr.cardData.prayTimeLeft > 0)
			{
				view.PrayFreeNum_txt.text = JSUtil.FormatUIString(40307,JSUtil.GetTime((int)ALDAREX.GameDataMgr.cardData.prayTimeLeft));
			} else 
			{
				isPrayUpdateTime = false;
				UpdatePrayFace(null);
			}
		}

        if (FaceToggle == CardToggle.SoulBox)
        {

            // endTime is compared with serverTime before subtracting, so the shown time stops at 0
            // once the activity has ended.
            Soulboxdowntime = JSUtil.GetRedTxt(JSUtil.FormatStrTime_CH_day(ALDAREX.GameDataMgr.cardData.endTime >= TimeMgr.serverTime ? (int)(ALDAREX.GameDataMgr.cardData.endTime - TimeMgr.serverTime) : 0));
            view.Soulboxdowntime_txt.text = JSUtil.FormatUIString(50141, Soulboxdowntime);//时间
        }
    }

	/// <summary>
	/// Callback for the default model. It reads position and rotation from the monster config with
	/// the same fixed id, places the model at scale 0.6 with the gaoliang shader off, and plays
	/// animation F.
	/// </summary>
	private void LoadModelFinish()
    {
        JSCMonstersCfg cfg = CfgMgr.Instance.GetMonstersCfg(31415926);
        UIModelDisplayMgr.Instance.ChangeGaoliangShader(UIModelDisplayType.CardReward, cfg.id, false);
        UIModelDisplayMgr.Instance.SetTransform(JSUtil.GetVector3(cfg.offsetPos), JSUtil.GetVector3(cfg.offsetRob), UIModelDisplayType.CardReward, cfg.id, 0.6f);
        UIModelDisplayMgr.Instance.PlayAniamtion(UIModelDisplayType.CardReward, cfg.id, AnimationRunner.AniType.F);
    }
}

/*
 * Drives one row of a boss list. OnAwake looks up the row's child widgets by path, registers the
 * row for per-frame ZUpdate ticks and wires the invite and reward buttons. UpdateView then fills
 * the labels from a BossUnit and picks which buttons and badges show. While progress is 1, ZUpdate
 * counts down to survivalTime against TimeMgr.serverTime. When that time passes, it asks MsgBoss
 * to remove the boss unless progress is then 2. A reward claim is sent through MsgBoss and
 * answered by an event whose items are queued into the rewards list before the rewards face opens.
 */
using UnityEngine;
using ZMG;

public class FriendBossItem: IZUpdate{

    public const string PATH = "UI/FriendBossUI/FriendBossItem.prefab";

    public BossUnit bossUt;
    public GameObject gameObject;
    private UISprite _sprite_bg01;
    private UISprite _sprite_bg02;
    private UILabel _label_time;
    private UILabel _label_name;
    private UILabel _label_lv;
    private UILabel _label_hp;
    private UISprite _sprite_hp;
    private GameObject _button_invitation;
    private GameObject _button_reward;
    private UISprite _sprite_invitationed;       // 已被邀请
    private UISprite _sprite_friend_invitation;  // 好友发起
    /// <summary>
    /// Gates ZUpdate: it is set only by UpdateView when progress is 1, and cleared when the
    /// countdown expires or another progress value is shown.
    /// </summary>
    private bool _isTime;
    /// <summary>
    /// Compared directly with TimeMgr.serverTime, so it is in the same units; the remaining time
    /// shown is the difference truncated to an int.
    /// </summary>
    private double _aimSerTime;

    /// <summary>
    /// Time.time of the last accepted reward click; it starts at 0, so the first click is accepted
    /// once more than one second of game time has passed.
    /// </summary>
    private float onClickTime;//防止奖励领取过快时卡死问题

    /// <summary>
    /// Must run before UpdateView or SetSeleteState, because every widget field stays null until
    /// these lookups run; a missing child path makes Find return null and the following
    /// GetComponent throw.
    /// </summary>
    public void OnAwake(GameObject go) {
        // Registering before any data is harmless because ZUpdate returns at once while _isTime is
        // false.
        AllUpdate.AddUpdate(this);
        gameObject = go;
        _sprite_bg01               = gameObject.transform.Find("SpriteBG").GetComponent<UISprite>();
        _sprite_bg02               = gameObject.transform.Find("SpriteBG/SpriteBG (1)").GetComponent<UISprite>();
        _label_time                = go.transform.Find("Label_time_txt"         ).GetComponent<UILabel>();
        _label_name                = go.transform.Find("Label_name_txt"         ).GetComponent<UILabel>();
        _label_lv                  = go.transform.Find("Label_lv_txt"           ).GetComponent<UILabel>(); 
        _label_hp                  = go.transform.Find("Sprite_bossHp/Label_hp_txt"    ).GetComponent<UILabel>(); 
        _sprite_hp                 = go.transform.Find("Sprite_bossHp/Sprite_bossHp_sp").GetComponent<UISprite>();  
        _button_invitation         = go.transform.Find("Button_invitation_go"   ).gameObject;  
        _button_reward             = go.transform.Find("Button_reward_go"       ).gameObject;   
        _sprite_invitationed       = go.transform.Find("Sprite_invitationed_sp").GetComponent<UISprite>();
        _sprite_friend_invitation  = go.transform.Find("Sprite_friend_invitation_sp").GetComponent<UISprite>();
        UIEventListener.Get(_button_invitation      ).onClick = OnInvitationFriend;
        UIEventListener.Get(_button_reward          ).onClick = OnReceiveReward;
    }

    public void ZUpdate() {
        if (!_isTime) {
            return;
        }
        // Example: with _aimSerTime 1000 and serverTime 940.5 the label shows GetTime(59); once
        // serverTime reaches 1000 it shows GetTime(0), and clearing _isTime first means the
        // removal request goes out only once.
        if (_aimSerTime <= TimeMgr.serverTime) {  // 倒计时结束，界面回归之前
            _isTime = false;
            _label_time.text = JSUtil.GetTime(0);
            // The stored BossUnit is checked at expiry, so a boss whose progress is 2 at that
            // moment stays in the list.
            if (bossUt.progress != 2) {
                MsgBoss.Instance.RemoveBoss(bossUt.bossId);
            }
        }
        else {
            _label_time.text = JSUtil.GetTime((int)(_aimSerTime - TimeMgr.serverTime));
        }
    }

    /// <summary>
    /// Calling this again with a new unit restarts or stops the countdown, because _aimSerTime and
    /// _isTime are both reset here.
    /// </summary>
    public void UpdateView(BossUnit bossUt) {
        this.bossUt = bossUt;
        gameObject.name = bossUt.bossId;
        _label_name.text = CfgMgr.Instance.GetMonstersCfg((int)bossUt.monsterID).name;
        _label_lv.text   = JSUtil.FormatUIString((int)UITxt.BOSS_ITEM_LV, bossUt.lv);
        if (bossUt.progress == 1) {
            _aimSerTime = bossUt.survivalTime;
            _isTime = true;
            // The float multiply avoids integer division: hp 300 and maxHp 1200 give a fill of
            // 0.25 and GetPercent(0.25).
            _sprite_hp.fillAmount = 1.0f * bossUt.hp / bossUt.maxHp;
            _label_hp.text = JSUtil.GetPercent(1.0f * bossUt.hp / bossUt.maxHp);
        }
        else {
            _sprite_hp.fillAmount = 0;
            _label_hp.text = "{0}%".EFormat(0);
            _isTime = false;
            _label_time.text = JSUtil.FormatUIString((int)UITxt.BOSS_ITEM_PERIOD_OF_VALIDITY);
        }
        // Reward button only at progress 2; invite button only at progress 1 with invited 1;
        // invited badge at progress 1 with invited 2; friend-started badge at progress 1 when
        // isOwner is 0; every other combination hides them.
        _button_reward.SetActive(bossUt.progress == 2);
        _button_invitation.SetActive(bossUt.progress == 1 && bossUt.invited == 1);
        _sprite_invitationed.gameObject.SetActive(bossUt.progress == 1 && bossUt.invited == 2);
        _sprite_friend_invitation.gameObject.SetActive(bossUt.progress == 1 && bossUt.isOwner == 0);
    }

    /// <summary>
    /// Leaving the update list first stops ZUpdate from touching the labels that are nulled below.
    /// </summary>
    public void OnDestroy() {
        AllUpdate.RemoveUpdate(this);
        Object.Destroy(gameObject);
        gameObject = null;
        _sprite_bg01               = null;
        _sprite_bg02               = null;
        _label_time                = null;
        _label_name                = null;
        _label_lv                  = null;
        _label_hp                  = null;
        _sprite_hp                 = null;
        _button_invitation         = null;
        _button_reward             = null;
        _sprite_invitationed       = null;
        _sprite_friend_invitation  = null;
    }
    #region Event
    private void OnInvitationFriend(GameObject go) {    // 邀请好友击杀BOSS
        MsgBoss.Instance.ReqInvitationFriend(bossUt.bossId);
    }
    private void OnReceiveReward(GameObject go) {       // 领取BOSS首杀奖励
		// At or above the reward cap, only a float text is shown and no request is sent.
		if(ALDAREX.GameDataMgr.bossData.CurRewardCount >= ALDAREX.GameDataMgr.bossData.MAX_REWARD_COUNT){
			FloatTextMgr.FloatText((FLOAT_TEXT_ID)1, 0, JSUtil.FormatUIString((int)UITxt.BOSS_REWARD_FAST));
			return;
		}
		
		// Allows at most one request per second: clicks at 5.0, 5.6 and 6.2 send requests at 5.0
		// and 6.2 only.
		if(Time.time - onClickTime > 1f){
			onClickTime = Time.time;
			ALDAREX.GameDataMgr.heroData.CacheBeforHeroList();
			// The listener is added before the request so the reply cannot arrive unheard; one
			// listener is added for each accepted click.
			CEvent.ZEventCenter.AddEventListener("EV_BOSS_RECEIVE_REWARD", ResReceiveReward);
			MsgBoss.Instance.ReqReceiveReward(bossUt.bossId);
		}
    }

    /// <summary>
    /// Unsubscribes first so each subscription handles one reply; ev.arg must be a
    /// List&lt;Items&gt;, or the cast throws.
    /// </summary>
    private void ResReceiveReward(CEvent.ZEvent ev) {
       CEvent.ZEventCenter.RemoveEventListener("EV_BOSS_RECEIVE_REWARD", ResReceiveReward);
       System.Collections.Generic.List<Items> li = (System.Collections.Generic.List<Items>)ev.arg;
       for (int i = 0; i < li.Count; ++i) {
           PropUnit pu = new PropUnit();
           pu.id = li[i].id;
           pu.num = li[i].num;
           ALDAREX.GameDataMgr.propData.AddRewardsList(pu);
       }
       ALDAREX.FaceCenter.OpenRewardsFace();
    }
    #endregion
    /// <summary>
    /// Both background layers switch together between the selected and normal sprite names.
    /// </summary>
    public void SetSeleteState(bool isSelete) {
        _sprite_bg01.spriteName = isSelete ? "bstzlistbgpicXZ" : "bstzlistbgpic";
        _sprite_bg02.spriteName = isSelete ? "bstzlistbgpicXZ" : "bstzlistbgpic";
    }
}

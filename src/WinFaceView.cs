/*
 * Plays the staged result screen. OnAwake snapshots reward totals and pre-battle player values,
 * builds a goods icon per Trophies child, and queues tweens in tweenList. Some tweens slide the
 * mission rows; zero-length alpha tweens on the root act as delayed callbacks for the star effects
 * and the tap prompt. open() plays them. After the prompt, OnClick loads up to four hero rows and
 * waits for a tap, which switches to the reward page, schedules Reward two seconds later and
 * starts ZUpdate. ZUpdate counts experience and copper up and animates the level bar.
 */
using UnityEngine;
using System.Collections.Generic;
using UI;
using Ixlarel.Asset;
using ZMG;
using EDataType = System.UInt32;

public class WinFaceView : WinUIPanel, IZUpdate
{
    /// <summary>
    /// Hero rows created in OnClick; cleared there, in OnDestroy and by the mediator's OnDestroy.
    /// </summary>
    public List<UI.ItemBase> items = new List<UI.ItemBase>();

    // UI动画相关
    public List<UITweener> tweenList;

    /// <summary>
    /// Parallel lists: index i in both belongs to child i of Trophies_go.
    /// </summary>
    private List<InstanceIconItem> _rewardList;
    private List<TweenScale> _rewardTSList;

    /// <summary>
    /// Displayed level and experience, starting from the winData snapshot and advanced by ZUpdate.
    /// </summary>
    private EDataType _player_level;
    private float _player_exp;
    /// <summary>
    /// Experience still to be fed into the level bar; starts at the battle's roleExp and drains at
    /// _exp_speed.
    /// </summary>
    private float _sum_exp;

    /// <summary>
    /// Counters shown in the labels. Each grows by its speed times the frame time.
    /// </summary>
    private float _exp;
    private float _copper;
    private float _exp_speed;
    private float _cop_speed;
    int count;

    /// <summary>
    /// Seconds over which each counter should reach its total; both are 1.
    /// </summary>
    private float _exp_time;
    private float _cop_time;

    // Use this for initialization
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        #region 资源初始化
        _exp_time = 1f;
        _cop_time = 1f;

        _exp = 0;
        _copper = 0;
        // Dividing the total by the duration makes the counter reach it in about one second; for
        // example, roleExp 300 gives 300 per second, about 5 per frame at 60 fps.
        _exp_speed = ALDAREX.LevelMgr.resFinishData.roleExp / _exp_time;
        // The speed includes reqFinishData.copper, while ZUpdate caps the copper counter at
        // addCopper alone. When reqFinishData.copper is positive, the counter therefore reaches
        // that cap in under a second.
        _cop_speed = (ALDAREX.LevelMgr.resFinishData.addCopper + ALDAREX.LevelMgr.reqFinishData.copper) / _cop_time;

        _player_exp = ALDAREX.GameDataMgr.winData.playerExp;
        _player_level = ALDAREX.GameDataMgr.winData.playerLv;
        _sum_exp = ALDAREX.LevelMgr.resFinishData.roleExp;

        _rewardList = new List<InstanceIconItem>(); ;

        _rewardTSList = new List<TweenScale>();

        // The star effects stay hidden until the pingfeng callbacks decide which ones to show.
        pingfenuieff1_go.SetActive(false);
        pingfenuieff2_go.SetActive(false);
        pingfenuieff3_go.SetActive(false);
        Sprite_click_sp.gameObject.SetActive(false);
        #endregion

        #region 奖励初始化

        // Each child must carry a TweenScale; Reward plays it when that slot's icon is filled.
        for (int i = 0; i < Trophies_go.transform.childCount; ++i)
        {
            GameObject go = Trophies_go.transform.GetChild(i).gameObject;
            InstanceIconItem ii = new InstanceIconItem(go, IconType.Icon_goods);
            TweenScale ts = (Trophies_go.transform.GetChild(i)).GetComponent<TweenScale>();

            _rewardTSList.Add(ts);
            _rewardList.Add(ii);
        }
        #endregion

        #region 考评动画初始化
        
        // Every helper below appends to this list, and PlayTween starts whatever it holds.
        tweenList = new List<UITweener>();

        CombatWin_sp.gameObject.SetActive(false);
        // Timeline once open() runs: the mission rows slide in after 1 s, over 0.2, 0.4 and 0.6 s.
        // The star callbacks fire at 1, 1.2 and 1.4 s, and Click_sp at 2 s.
        MoveCallBack(0, 0.8f, CombatWin_sps);
        GetMovePosition(Mission1_go, 0.2f, 1);
        GetMovePosition(Mission2_go, 0.4f, 1);
        GetMovePosition(Mission3_go, 0.6f, 1);


        MoveCallBack(0, 1f, pingfeng01);
        MoveCallBack(0, 1.2f, pingfeng02);
        MoveCallBack(0, 1.4f, pingfeng03);

        MoveCallBack(0, 2, Click_sp);
        // Scales the tap prompt from 0 to 0.9 over 0.1 s after a 0.2 s delay.
        MoveScale(Sprite_click_sp.gameObject, Vector3.zero, Vector3.one * 0.9f, 0.1f, 0.2f, null, UITweener.Method.Linear);
        #endregion

    }


    #region 播放序列测试

    public void CombatWin_sps()
    {
        
    }

    /// <summary>
    /// Adds another TweenScale to the prompt before OnClick runs. OnClick then clears tweenList, so
    /// this tween is not played by the later PlayTween.
    /// </summary>
    public void Click_sp()
    {
        Sprite_click_sp.gameObject.SetActive(true);
        MoveScale(Sprite_click_sp.gameObject, Vector3.zero, Vector3.one * 0.9f, 0.1f, 0.2f, null, UITweener.Method.Linear);
        OnClick();
    }
    /// <summary>
    /// Plays sound 245 and always shows the first star effect; the next two callbacks show theirs
    /// only if reqFinishData.stars reaches 2 and 3.
    /// </summary>
    public void pingfeng01()
    {
        SoundMgr.PlaySound(245);
        pingfenuieff1_go.SetActive(true);

    }
    public void pingfeng02()
    {
        SoundMgr.PlaySound(245);
        if (ALDAREX.LevelMgr.reqFinishData.stars>=2)
        {
            pingfenuieff2_go.SetActive(true);
        }

    }
    public void pingfeng03()
    {
        SoundMgr.PlaySound(245);
        if (ALDAREX.LevelMgr.reqFinishData.stars == 3)
        {
            pingfenuieff3_go.SetActive(true);    
        }
    }

    #endregion

    public void OnClick()
    {
        // Fixed four slots for the hero rows, filled in the order the sorted ids are handed out.
        GameObject[] posArr = new GameObject[4] { WinHeroIcon1_go, WinHeroIcon2_go, WinHeroIcon3_go, WinHeroIcon4_go };

        List<int> herosID = ALDAREX.GameDataMgr.playerData.GetHeroIDList_fighting4();
        herosID.Sort(PlayerData.SortByHurt);

        ItemBase.ClearItemBase(items);

        // The load callbacks share this counter instead of using i: the nth load to complete goes
        // into slot n with the nth sorted hero id.
        int index = 0;
        for (int i = 0; i < herosID.Count; ++i)
        {
            AssetMgr.LoadAssetAsync("UI/WinUI/WinHeroIcon.prefab", (ao) =>
            {
                GameObject go = GameObject_Instantiate.Instantiate((GameObject)ao.GetAsset());

                go.ChangeParent(posArr[index]);

                WinHeroItem item = new WinHeroItem();
                item.OnAwake(go);
                item.Init((uint)herosID[index], ALDAREX.LevelMgr.resFinishData.heroExp);

                items.Add(item);

                index++;
            });
        }
        // Emptying the list means the tap's PlayTween starts only the Reward timer added inside
        // the handler.
        tweenList.Clear();
        Sprite_click_sp.gameObject.SetActive(true);

        // Added with '+='. The handler clears onClick at its end, so it runs at most once.
        UIEventListener.Get(Sprite_click_sp.gameObject).onClick += delegate(GameObject go)
        {
            SoundMgr.PlaySound(246);
            Obj_GradeStar_go.SetActive(false);
            Obj_Reward_go.SetActive(true);
            // Opens the level-up panel only when the player levelled up and that panel is not
            // already opening.
            if (ALDAREX.GameDataMgr.playerData.IsUpLv && !ALDAREX.GameDataMgr.playerData.IsUpLvFaceOpening)
            {
                ALDAREX.FaceCenter.OpenZhanDuiShengJi();
            }
            MoveCallBack(0, 2, Reward);
            PlayTween();
            UIEventListener.Get(Sprite_click_sp.gameObject).onClick = null;
            // ZUpdate is registered only here, so the counters start once the reward page is
            // visible.
            AllUpdate.AddUpdate(this);
        };
    }

    public void RemoveUpdate()
    {
        AllUpdate.RemoveUpdate(this);
    }
    /// <summary>
    /// Runs two seconds after the tap, through the timer the tap handler queued.
    /// </summary>
    public void Reward()
    {
        ALDAREX.GameDataMgr.bossData.OpenBossTipPanel();

        CheckPointUnit cUnit = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit();

        // The chapter-end animation plays only when all of these hold: player level 10 or higher,
        // the checkpoint is a stage, it became first-passed in this run, it is the last checkpoint
        // of its chapter, and that chapter has a non-empty description.
        if (ALDAREX.GameDataMgr.playerData.Level >= 10 && cUnit.cfg.type == (byte)CheckPointUnit.CheckPointSigne.ISSTAGE && cUnit.state == CHECK_POINT_STATE.FIRST_PASS && ALDAREX.GameDataMgr.levelData.beforeEnterCheckState != CHECK_POINT_STATE.FIRST_PASS)
        {
            ChapterUnit chapterUnit = ALDAREX.GameDataMgr.levelData.GetChapterUnit(cUnit.cfg.chapter_id);
            if (chapterUnit.chckArr[chapterUnit.chckArr.Length - 1] == ALDAREX.GameDataMgr.levelData.curMapID)
            {
                if (!string.IsNullOrEmpty(chapterUnit.cfg.des))
                {
                    ALDAREX.FaceCenter.OpenCheckStartAndEndAniFace(ALDAREX.GameDataMgr.levelData.curChapterId, 1);
                }
            }
        }

        // Stops at the first icon slot beyond the reward list; any remaining slots are left
        // unfilled.
        for (int i = 0; i < _rewardList.Count; ++i)
        {
            if (i >= ALDAREX.LevelMgr.resFinishData.itemList.Count)
            {
                return;
            }

            // SetIconType hands the slot index back as ii, and all of the slot's setup happens
            // inside that callback.
            _rewardList[i].SetIconType(i, (ii) =>
            {
                // A reward counts as doubled when the current checkpoint has double rewards open
                // and the item is neither of the two holiday drop items.
                bool isDouble = ALDAREX.GameDataMgr.levelData.IsOpenDoubleRewardByCurCheck() && ALDAREX.LevelMgr.resFinishData.itemList[ii].id != ALDAREX.GameDataMgr.activityData.GetHolidayActivityDropProp()
                    && ALDAREX.LevelMgr.resFinishData.itemList[ii].id != ALDAREX.GameDataMgr.newHolidayPackData.DropitemID;
                _rewardList[ii].GoodsIcon.Initialize(ALDAREX.LevelMgr.resFinishData.itemList[ii].id);
                // The shown count is the base amount: a doubled 10 shows as 5 with the double
                // marker, and since uint division truncates, 7 shows as 3.
                uint p = isDouble ? ALDAREX.LevelMgr.resFinishData.itemList[ii].num / 2 : ALDAREX.LevelMgr.resFinishData.itemList[ii].num;
                _rewardList[ii].GoodsIcon.SetGoodNum(p);
                _rewardList[ii].GoodsIcon.SetTipsFace(true);
                _rewardList[ii].GoodsIcon.SetDoubleActive(isDouble, true);
                // Staggers the icons and their sound by 0.2 s per slot: 0, 0.2, 0.4 s and so on.
                _rewardTSList[ii].delay = ii * 0.2f;
                BehaviourUtil.DelayCall(ii * 0.2f, () => { SoundMgr.PlaySound(248); });
                _rewardTSList[ii].PlayForward();
                count++;
            });
        }

    }

    /// <summary>
    /// Tween finish callbacks are cleared before the lists are emptied. The winData snapshot that
    /// OnAwake read is cleared last.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();

        for (int i = 0; i < tweenList.Count; ++i)
        {
            tweenList[i].onFinished.Clear();
        }
        tweenList.Clear();

        for (int i = 0; i < _rewardList.Count; ++i)
        {
            _rewardList[i].OnDestroy();
        }
        _rewardList.Clear();

        for (int i = 0; i < _rewardTSList.Count; ++i)
        {
            _rewardTSList[i].onFinished.Clear();
        }
        _rewardTSList.Clear();

        ItemBase.ClearItemBase(items);

        AllUpdate.RemoveUpdate(this);

        ALDAREX.GameDataMgr.winData.Clear();
    }
    /// <summary>
    /// Called by the mediator's OnOpen; it plays the tweens that OnAwake queued.
    /// </summary>
    public void open()
    {
        count = 0;
        PlayTween();
    }
    /// <summary>
    /// Both counters are clamped to their totals. Below level 100, the bar drains _sum_exp into
    /// _player_exp. For example, at 80 of 100 with 50 to add at 50 per second, it reaches 100 after
    /// 0.4 s, goes up a level and restarts at 0; any overflow past the threshold is dropped. Once
    /// _sum_exp is used up, it snaps to the player's real level and experience.
    /// </summary>
    public void ZUpdate()
    {
        _exp += Time.deltaTime * _exp_speed;
        _copper += Time.deltaTime * _cop_speed;

        if (_exp >= ALDAREX.LevelMgr.resFinishData.roleExp)
        {
            _exp = ALDAREX.LevelMgr.resFinishData.roleExp;
        }
        EXPLabel_txt.text = EString.EFormat("{0}", (int)_exp);

        if (_copper >= ALDAREX.LevelMgr.resFinishData.addCopper)
        {
            _copper = ALDAREX.LevelMgr.resFinishData.addCopper;
        }
        CoinsLabel_txt.text = EString.EFormat("{0}", (int)_copper);
        // At level 100 or higher only the level text is shown and the bar stays empty.
        if (_player_level >= 100)
        {
            LvLabel_txt.text = EString.EFormat("lv.{0}", _player_level);
            ExpBar_sp.fillAmount = 0;
            return;
        }

        if (_sum_exp > 0)
        {
            _sum_exp -= Time.deltaTime * _exp_speed;
            _player_exp += Time.deltaTime * _exp_speed;

            if (_player_exp >= CfgMgr.Instance.GetLeadUpgradeCfg((int)_player_level).damExp)
            {
                _player_level++;
                _player_exp = 0;
            }
        }
        else
        {
            _player_level = ALDAREX.GameDataMgr.playerData.Level;
            _player_exp = ALDAREX.GameDataMgr.playerData.Exp;
        }

        LvLabel_txt.text = EString.EFormat("lv.{0}", _player_level);
        ExpBar_sp.fillAmount = (1f * _player_exp / CfgMgr.Instance.GetLeadUpgradeCfg((int)_player_level).damExp);
    }


    #region UI动画相关

    /// <summary>
    /// 播放UI动画列表
    /// </summary>
    public void PlayTween()
    {
        for (int i = 0; i < tweenList.Count; ++i)
        {
            tweenList[i].PlayForward();
        }
    }

    /// <summary>
    /// 获得移动位置控件
    /// </summary>
    public void GetMovePosition(GameObject go, float duration, float delay, EventDelegate.Callback call = null)
    {
        TweenPosition tp = go.GetComponent<TweenPosition>();
        tp.duration = duration;
        tp.delay = delay;
        Vector3 from = tp.from;
        from.x = 1218f;
        tp.from = from;
        if (call != null)
        {
            tp.SetOnFinished(call);
        }
        tp.ResetToBeginning();
        tweenList.Add(tp);
    }
    /// <summary>
    /// Like GetMovePosition, but it keeps the existing TweenScale's from, to and current pose.
    /// </summary>
    public void GetMoveScale(GameObject go, float duration, float delay, EventDelegate.Callback call = null)
    {
        TweenScale tp = go.GetComponent<TweenScale>();
        tp.duration = duration;
        tp.delay = delay;
        if (call != null)
        {
            tp.SetOnFinished(call);
        }
        tweenList.Add(tp);
    }
    /// <summary>
    /// Adds a new, disabled tween that moves the object up by toUp from 'from'; for example, from
    /// (0,10,0) with toUp 20 ends at (0,30,0).
    /// </summary>
    protected void MovePosition(GameObject go, Vector3 from, float toUp, float duration, float delay, EventDelegate.Callback call = null, UITweener.Method method = UITweener.Method.Linear)
    {
        TweenPosition tp = go.AddComponent<TweenPosition>();

        tp.method = method;
        tp.enabled = false;

        tp.from = from;
        tp.to = new Vector3(from.x, from.y + toUp, from.z);
        tp.duration = duration;
        tp.delay = delay;
        if (call != null)
        {
            tp.SetOnFinished(call);
        }
        tweenList.Add(tp);
    }
    protected void MovePosition(GameObject go, Vector3 from, Vector3 to, float duration, float delay, EventDelegate.Callback call = null, UITweener.Method method = UITweener.Method.Linear)
    {
        TweenPosition tp = go.AddComponent<TweenPosition>();

        tp.method = method;
        tp.enabled = false;

        tp.from = from;
        tp.to = to;
        tp.duration = duration;
        tp.delay = delay;
        if (call != null)
        {
            tp.SetOnFinished(call);
        }
        tweenList.Add(tp);
    }
    /// <summary>
    /// Each call adds a new component, so repeated calls on one object stack several TweenScale
    /// components.
    /// </summary>
    protected void MoveScale(GameObject go, Vector3 from, Vector3 to, float duration, float delay, EventDelegate.Callback call = null, UITweener.Method method = UITweener.Method.Linear)
    {
        TweenScale tp = go.AddComponent<TweenScale>();

        tp.method = method;
        tp.enabled = false;

        tp.from = from;
        tp.to = to;

        tp.duration = duration;
        tp.delay = delay;
        if (call != null)
        {
            tp.SetOnFinished(call);
        }
        tweenList.Add(tp);
    }
    protected void MoveAlpha(GameObject go, float from, float to, float duration, float delay, EventDelegate.Callback call = null, UITweener.Method method = UITweener.Method.Linear)
    {
        TweenAlpha tp = go.AddComponent<TweenAlpha>();

        tp.method = method;
        tp.enabled = false;

        tp.from = from;
        tp.to = to;

        tp.duration = duration;
        tp.delay = delay;
        if (call != null)
        {
            tp.SetOnFinished(call);
        }
        tweenList.Add(tp);
    }
    /// <summary>
    /// Timer trick: a zero-change alpha tween on the root whose finish callback fires after 'delay'
    /// plus 'duration' once PlayTween starts it.
    /// </summary>
    public void MoveCallBack(float duration, float delay, EventDelegate.Callback call)
    {
        TweenAlpha tp = mTransform.gameObject.AddComponent<TweenAlpha>();
        tp.enabled = false;
        tp.from = 1;
        tp.to = 1;
        tp.duration = duration;
        tp.delay = delay;
        if (call != null)
        {
            tp.SetOnFinished(call);
        }
        tweenList.Add(tp);
    }
    #endregion
}

/*
 * Plays a timed versus intro for a cross boss fight, then animates the HP loss on both sides.
 * OnOpen fills both portraits, bars and hero slots from the shared crossBossData. It also
 * precomputes the explosion steps and queues timed effects through DelayCall, which records ids so
 * OnClose can stop them. Each frame ZUpdate runs FirstUITw, which places the panels from the time
 * since openTime. When the intro phases are over it hands off to SecendUITw, which drains the
 * right bar and then the left bar from the time since startDropHpTime. When draining ends,
 * OnFinish plays the exit tweens and replaces this face with the results face.
 */
using UnityEngine;
using System.Collections.Generic;

public class CrossBossBattleFaceMdt : UI.MediatorBase<CrossBossBattleFaceView>, IZUpdate
{
    /// <summary>
    /// Read in OnOpen. The Pre fields are written straight to fillAmount, so they are fractions
    /// from 0 to 1; the Hp fields feed the damage numbers.
    /// </summary>
    private CrossBossData data;
    private InstanceIconItem selfIcon;
    private InstanceIconItem plunderIcon;
    /// <summary>
    /// Set in OnInit to (int)(100 / 8) = 12. Each explosion list grows to 13 systems, one per entry
    /// in the 13-entry step list that a full drop from 1 to 0 gives.
    /// </summary>
    private int maxBoomCount;
    /// <summary>
    /// Length of the explosion track: |840 - 320| = 520 local units.
    /// </summary>
    private float boomDistance;
    /// <summary>
    /// One explosion step as a fill fraction: 8 / 100 = 0.08.
    /// </summary>
    private float minBoomDistance;
    /// <summary>
    /// The shake tween's rest positions, captured each frame in MoveState.end and put back when a
    /// bar enters its follow phase.
    /// </summary>
    private Vector3 rightShakePos;
    private Vector3 leftShakePos;
    private double openTime;
    /// <summary>
    /// Never assigned in this class, so it stays 0 and the slide-in starts the moment the face
    /// opens.
    /// </summary>
    private double delayMove;
    /// <summary>
    /// How long each panel overshoots past centre at the slide-in speed: 150 / xPos_start * 0.2.
    /// For example, xPos_start 640 gives 0.046875 s.
    /// </summary>
    private double durationBack;
    private float MoveDistance;
    private float xPos_start;
    /// <summary>
    /// Never assigned in this class, so alphaDelay puts both panels at x = 0.
    /// </summary>
    private float xPos_end;
    /// <summary>
    /// Seconds from open to the start of the HP phase. Every DelayCall in OnOpen is timed from
    /// here.
    /// </summary>
    private float startTime;
    private float flashDuration;
    /// <summary>
    /// Server time at which the intro ends. It equals the end of moveState's alphaBg window, so
    /// dropState's clock starts exactly when MoveState.end begins.
    /// </summary>
    private double startDropHpTime;
    /// <summary>
    /// Phases picked by dropState. error covers every gap where no phase matches, and SecendUITw
    /// does nothing then.
    /// </summary>
    private enum DropState
    {
        error,
        rightCommon,
        rightFollowHp,
        leftCommon,
        leftFollowHp,
        end
    }
    /// <summary>
    /// Back-to-back intro phases picked by moveState; each window starts where the previous one
    /// ends.
    /// </summary>
    private enum MoveState
    {
        delay,
        startMove,
        backDelay,
        backMove,
        alphaDelay,
        alphaBg,
        end
    }

    public override int needPanelNum   { get { return 2; } }
    public override PanelVO uiData     { get { return PanelData.GetPanelVO(PanelID.CrossBossBattleFace); } }

    /// <summary>
    /// Ids from BehaviourUtil.DelayCall, kept so OnClose can stop every pending callback.
    /// </summary>
    private List <uint> IDList                              = new List<uint>();
    private float dropBoomPre                               = 8f;
    /// <summary>
    /// Seconds between explosions and per front-bar step. The shake tween lasts two thirds of it
    /// (0.08 s).
    /// </summary>
    private float dropBoomDurtion                           = 0.12f;
    /// <summary>
    /// Fill values at each explosion step, descending from the old fill to the new one.
    /// </summary>
    private List<float> boomLList                           = new List<float>();
    private List<float> boomRList                           = new List<float>();
    private List<ParticleSystem> boomLEffList               = new List<ParticleSystem>();
    private List<ParticleSystem> boomREffList               = new List<ParticleSystem>();
    /// <summary>
    /// Explosion x range: a full bar maps to 320 and an empty bar to 840, negated on the left side.
    /// </summary>
    private float boomStart                                 = 320f;
    private float boomEnf                                   = 840f;
    private float shakeSpacingX                             = 5f;
    private float shakeSpacingY                             = 5.5f;
    private double durationMove                             = 0.2f;
    private double backDelay                                = 0.1f;
    private double alphaBgDelay                             = 0.1f;
    private double alphaBgMove                              = 0.15f;
    /// <summary>
    /// The background stripes widen in x from 1 to 1.4 during alphaBg.
    /// </summary>
    private double alphaBgMaxScale                          = 1.4d;
    /// <summary>
    /// The VS badge shrinks from 3 to 1 while the panels slide in.
    /// </summary>
    private double VsBgMaxScale                             = 3d;
    /// <summary>
    /// How far each panel overshoots past centre before springing back.
    /// </summary>
    private float xPos_back                                 = 150;
    /// <summary>
    /// The red flash stays on for 2 * 3.5 = 7 flash durations.
    /// </summary>
    private float loopCount                                 = 3.5f;
    /// <summary>
    /// Pause after the last drain before OnFinish starts.
    /// </summary>
    public  double stayTime                                 = 0.2f;
    /// <summary>
    /// Time waited after the exit tweens start before the results face replaces this one.
    /// </summary>
    private double finishStay                               = 0.2f;

    public override void OnInit()
    {
        view.leftAttDes_txt.text    = JSUtil.FormatUIString(109);
        view.rightAttDes_txt.text   = JSUtil.FormatUIString(109);

        selfIcon    = new InstanceIconItem(view.leftUIIcon_go, IconType.Icon_player);
        plunderIcon = new InstanceIconItem(view.rightUIIcon_go, IconType.Icon_player);

        // With dropBoomPre 8 this gives 12 slots, a 0.08 fill step and a 520-unit track.
        maxBoomCount    = (int) (100f / dropBoomPre);
        minBoomDistance = dropBoomPre / 100f;
        boomDistance    = Mathf.Abs(boomEnf - boomStart);

        // The template systems from the view are the first list entries; AddBoomPsList clones the
        // rest beside them.
        boomLEffList.Add(view.leftBoomEff_ps);
        boomREffList.Add(view.rightBoomEff_ps);
    }

    public void AddBoomPsList(List<ParticleSystem> list, ParticleSystem ps)
    {
        // Clones until the list holds maxBoomCount + 1 systems. On a later open the list is
        // already full, so nothing is cloned.
        for (int i = list.Count; i <= maxBoomCount; ++i)
        {
            GameObject go = GameObject_Instantiate.Instantiate(ps.gameObject);
            GameObject_Hierarchy.ChangeParent(go, ps.transform.parent.gameObject, true);
            go.transform.localPosition = ps.transform.localPosition;
            list.Add(go.GetComponent<ParticleSystem>());
        }
    }

    /// <summary>
    /// Recursively records a step every 0.08 of fill, then the end value. For example, start 0.9
    /// and end 0.7 give [0.9, 0.82, 0.7], because 0.74 - 0.7 &lt; 0.08 stops the recursion. Equal
    /// or rising values give just [end].
    /// </summary>
    public void AddBoomTime(float startAmount, float endAmount, List<float> list)
    {
        if (startAmount - endAmount >= minBoomDistance)
        {
            list.Add(startAmount);
            AddBoomTime(startAmount - minBoomDistance, endAmount, list);
        }
        else
        {
            list.Add(endAmount);
        }
    }

    public void AddDelayPlayBoomEff(List<float> list, List<ParticleSystem> ps, bool isLeft)
    {
        // Pairs explosion i with step i and schedules it dropBoomDurtion after the previous one.
        // Right explosions start when the right hit ends; left ones start after the right trailing
        // bar has finished.
        for (int i = 0; i < ps.Count; ++i)
        {
            if (i < list.Count)
            {
                // Left explosions are placed and scheduled only on a strike back.
                if (!isLeft || ( isLeft && data.isStrikeBack))
                {
                    float needShowAmount    = 1f - list[i];
                    float delayTime         = (float)((isLeft ? startTime + rightDelay + dropHPRightTime_bg : startTime + rightDelay) + (i * dropBoomDurtion));
                    // Maps the step's fill onto the track. For example, fill 0.9 gives 520 * 0.1 +
                    // 320 = 372, and -372 on the left.
                    float localPosX         = isLeft ? -(boomDistance * needShowAmount + boomStart) : boomDistance * needShowAmount + boomStart;
                    ps[i].transform.localPosition = new Vector3(localPosX, ps[i].transform.localPosition.y, 0);
                    // Copied into a local so each callback plays its own system.
                    ParticleSystem boomPs   = ps[i];
                    DelayCall(delayTime, delegate ()
                    {
                        boomPs.Play();
                    });
                }
            }
            else
            {
                // Slots beyond the step count are cleared, which removes particles left from an
                // earlier open.
                ps[i].Clear();
            }
        }
    }

    public override void OnOpen()
    {
        // Resetting to 0 makes OnFinish start the exit tweens again on this open.
        finishT = 0;

        // -100 can never equal a real step count, so the first drain frame always counts as a new
        // step and shakes.
        lastLCount = -100;
        lastRCount = -100;
        view.leftShakeTwPos.from = new Vector3(shakeSpacingX, shakeSpacingY, 0);
        view.leftShakeTwPos.to = new Vector3(-shakeSpacingX, -shakeSpacingY, 0);
        view.leftShakeTwPos.duration = dropBoomDurtion * 2 / 3;

        view.rightShakeTwPos.from = new Vector3(shakeSpacingX, shakeSpacingY, 0);
        view.rightShakeTwPos.to = new Vector3(-shakeSpacingX, -shakeSpacingY, 0);
        view.rightShakeTwPos.duration = dropBoomDurtion * 2 / 3;

        IDList.Clear();
        JSUtil.SetAnchor(view.mTransform.Find("Texture").GetComponent<UIWidget>(), 540, -540, -2, -2, go);

        data = ALDAREX.GameDataMgr.crossBossData;
        // Both flags stay off while this face runs; the results face turns them back on when it
        // closes.
        data.isCanOpenLiveFace = false;
        data.isCanPlayKillEff = false;

        if (data.selfData != null)
        {
            selfIcon.SetIconType(delegate ()
            {
                selfIcon.PlayerIcon.InitHeadOrFrame(data.selfData.headID, data.selfData.headFrameID);
            });
            view.leftLV_txt.text    = JSUtil.FormatUIString(7, data.selfData.roleLv);
            view.leftroleName_txt.text = data.selfData.roleName;
            view.leftSLName_txt.text = data.selfData.sociatyName;
            view.leftAttNum_txt.text = JSUtil.FormatIntToString(data.selfData.rolePower);
        }
        view.leftSliderUp_sp.fillAmount     = data.oldSelfPre;
        view.leftFollow_sp.fillAmount       = data.oldSelfPre;
        ResetTeamInfo(view.LeftTeamList, data.selfFight);

        if (data.plunderData != null)
        {
            plunderIcon.SetIconType(delegate ()
            {
                plunderIcon.PlayerIcon.InitHeadOrFrame(data.plunderData.headID, data.plunderData.headFrameID);
            });
            view.rightLV_txt.text       = JSUtil.FormatUIString(7, data.plunderData.roleLv);
            view.rightroleName_txt.text = data.plunderData.roleName;
            view.rightSLName_txt.text   = data.plunderData.sociatyName;
            view.rightAttNum_txt.text   = JSUtil.FormatIntToString(data.plunderData.rolePower);
        }
        view.rightSliderUp_sp.fillAmount    = data.oldOtherPre;
        view.rightFollow_sp.fillAmount      = data.oldOtherPre;
        ResetTeamInfo(view.RightTeamList, data.enemyFight);

        view.leftDeHpNum_go.gameObject.SetActive(false);
        view.rightDeHpNum_go.gameObject.SetActive(false);
        view.leftIconList_grd.repositionNow     = true;
        view.rightIconList_grd.repositionNow    = true;

        Vector3[] vs = NGUITools.GetSides(ZMG.GlobalGOMgr.uiCamera, 0, go.transform);
        // Half the screen width in the panel's space. For example, sides at -640 and 640 give 640,
        // which is where the panels start offscreen.
        xPos_start  = (Mathf.Abs(vs[0].x) + Mathf.Abs(vs[2].x) )/ 2;
        durationBack = xPos_back / xPos_start * durationMove;
        flashDuration = view.rightRedFlashTA.duration;
        // The hit on the right lasts two scale-tween durations, and the right bar only starts
        // draining after it.
        rightDelay = view.rightScale.duration * 2;
        view.leftTf.transform.localPosition     = new Vector3(-xPos_start, view.leftTf.transform.localPosition.y, view.leftTf.transform.localPosition.z);
        view.rightTf.transform.localPosition    = new Vector3(xPos_start, view.rightTf.transform.localPosition.y, view.rightTf.transform.localPosition.z);
        view.mTransform.Find("leftInfo_go/leftBG").GetComponent<UISprite>().width = (int)xPos_start + 200;
        view.mTransform.Find("rightInfo_go/rightBG").GetComponent<UISprite>().width = (int)xPos_start + 200;

        // The exit tweens slide the info panels from centre to offscreen. They start in OnFinish.
        view.leftInfoTwpos.duration = (float)durationMove;
        view.leftInfoTwpos.from = Vector3.zero;
        view.leftInfoTwpos.to = new Vector3(-xPos_start, 0, 0);

        view.rightInfoTwpos.duration = (float)durationMove;
        view.rightInfoTwpos.from = Vector3.zero;
        view.rightInfoTwpos.to = new Vector3(xPos_start, 0, 0);

        openTime = ZMG.TimeMgr.serverTime;
        // Sum of every intro phase length, which matches the last boundary in moveState.
        startDropHpTime = openTime + delayMove + durationMove + durationBack * 2 + backDelay + alphaBgDelay + alphaBgMove;
        startTime = (float) (startDropHpTime - openTime);

        boomLList.Clear();
        boomRList.Clear();
        // Explosions and drain timings are built only for a side whose HP changed.
        if (data.oldOtherHp != data.newOtherHp)
        {
            AddBoomPsList(boomREffList, view.rightBoomEff_ps);
            AddBoomTime(data.oldOtherPre, data.newOtherPre, boomRList);
            // The front bar drains one step per dropBoomDurtion, and the trailing bar gets two
            // extra steps to catch up. The right side comes first, as the left explosions wait for
            // its trailing bar.
            dropHpRightTime = boomRList.Count * dropBoomDurtion;
            // For example, 3 steps give 0.36 s of front drain and 0.6 s for the trailing bar.
            dropHPRightTime_bg = (boomRList.Count + 2) * dropBoomDurtion;
            AddDelayPlayBoomEff(boomRList, boomREffList, false);
        }

        if (data.oldSelfHp != data.newSelfHp)
        {
            AddBoomPsList(boomLEffList, view.leftBoomEff_ps);
            AddBoomTime(data.oldSelfPre, data.newSelfPre, boomLList);
            dropHpLeftTime = boomLList.Count * dropBoomDurtion;
            dropHPLeftTime_bg = (boomLList.Count + 2) * dropBoomDurtion;
            AddDelayPlayBoomEff(boomLList, boomLEffList, true);
        }

        // At the start of the HP phase the right side is hit: scale pulse, red flash and particle
        // burst.
        DelayCall(startTime, delegate ()
        {
            view.rightScale.ResetToBeginning();
            view.rightScale.enabled = true;
            view.rightRedFlashTA.gameObject.SetActive(true);
            view.rightRedFlashTA.ResetToBeginning();
            view.rightRedFlashTA.enabled = true;

            view.righteff_ps.Clear();
            view.righteff_ps.Play();
        });

        // When the right hit ends, the right damage number appears with the step count and step
        // time, and the left counterattack pulse starts on a strike back.
        DelayCall((float)(startTime + rightDelay), delegate ()
        {
            view.rightScale.enabled = false;
            view.rightScale.transform.localScale = view.rightScale.from;
            ALDAREX.JSTextMgr.SetText(TEXT_ID.Text_CrossBossFighting, new Vector3(400, 195, 0), view.depth + 1,
              0, Mathf.Abs((int)(data.newOtherHp - data.oldOtherHp)),0f, dropBoomDurtion, boomRList.Count);
            if (data.isStrikeBack)
            {
                view.leftScale.ResetToBeginning();
                view.leftScale.enabled = true;
                view.leftRedFlashTA.gameObject.SetActive(true);
                view.leftRedFlashTA.ResetToBeginning();
                view.leftRedFlashTA.enabled = true;

                view.lefteff_ps.Clear();
                view.lefteff_ps.Play();
            }
        });

        DelayCall((float)(startTime + rightDelay * 2), delegate ()
        {
            view.leftScale.enabled = false;
            view.leftScale.transform.localScale = view.leftScale.from;
        });

        // The left damage number waits for the right trailing bar, which is when the left
        // explosions start.
        DelayCall((float)(startTime + rightDelay + dropHPRightTime_bg), delegate ()
        {
            if (data.isStrikeBack)
            {
                ALDAREX.JSTextMgr.SetText(TEXT_ID.Text_CrossBossFighting, new Vector3(-410, -277, 0), view.depth + 1,
                0, Mathf.Abs((int)(data.newSelfHp - data.oldSelfHp)),0f, dropBoomDurtion, boomLList.Count);
            }
        });

        DelayCall((float)(startTime + flashDuration * 2 * loopCount), delegate ()
        {
            view.rightRedFlashTA.gameObject.SetActive(false);
            view.rightRedFlashTA.ResetToBeginning();
            view.rightRedFlashTA.enabled = false;
        });

        DelayCall((float)(startTime + rightDelay + (flashDuration * 2 * loopCount)), delegate ()
        {
            view.leftRedFlashTA.gameObject.SetActive(false);
            view.leftRedFlashTA.ResetToBeginning();
            view.leftRedFlashTA.enabled = false;
        });

        // Registers ZUpdate, which OnClose unregisters.
        AllUpdate.AddUpdate(this);
    }

    /// <summary>
    /// Wraps BehaviourUtil.DelayCall and records the id so OnClose can cancel the callback.
    /// </summary>
    public void DelayCall(float delayTime, System.Action callBack)
    {
        uint id = BehaviourUtil.DelayCall(delayTime, callBack);
        IDList.Add(id);
    }

    /// <summary>
    /// Shows slot i only when fightList has a hero with heroID &gt; 0 at that index. All other
    /// slots, and every slot when fightList is null, are hidden.
    /// </summary>
    public void ResetTeamInfo(List<InstanceIconItem> list, Response16311.Fighting[] fightList)
    {
        for (int i = 0; i < list.Count; i++)
        {
            if (fightList != null && i < fightList.Length && fightList[i].heroID > 0)
            {
                list[i].mTransform.gameObject.SetActive(true);
                // The slot index reaches the callback as ii instead of being captured. A for
                // loop's i is a single shared variable whose value would have moved on if the
                // callback runs later.
                list[i].SetIconType(i, delegate(int ii)
                {
                    list[ii].HeroIcon.InitializeLocal((uint)fightList[ii].heroID);
                    list[ii].HeroIcon.SetQuatily(fightList[ii].evolveLevel);
                    list[ii].HeroIcon.SetActiveStars(fightList[ii].star, fightList[ii].awakeLv);
                });
            }
            else
            {
                list[i].mTransform.gameObject.SetActive(false);
            }
        }
    }

    public override void OnClose()
    {
        for (int i = 0; i < IDList.Count; ++i)
        {
            BehaviourUtil.StopCoroutine(IDList[i]);
        }
        IDList.Clear();
        AllUpdate.RemoveUpdate(this);
    }

    public override void OnDestroy()
    {
        boomLEffList.Clear();
        boomREffList.Clear();
        selfIcon.Clear();
        plunderIcon.Clear();
    }

    #region 动画逻辑
    /// <summary>
    /// Classifies the time since open into consecutive windows: delay, then slide-in plus
    /// overshoot, hold, spring-back, pause, and stripe widening. After the last window it returns
    /// end.
    /// </summary>
    private MoveState moveState()
    {
        double alreadyTime = ZMG.TimeMgr.serverTime - openTime;

        if (alreadyTime <= delayMove)
            return MoveState.delay;

        if (alreadyTime > delayMove && alreadyTime <= delayMove + durationMove + durationBack)
            return MoveState.startMove;

        if (alreadyTime > (delayMove + durationMove + durationBack) && alreadyTime <= (delayMove + durationMove + durationBack + backDelay))
            return MoveState.backDelay;

        if (alreadyTime > (delayMove + durationMove + durationBack + backDelay) && alreadyTime <= (delayMove + durationMove + durationBack * 2 + backDelay))
            return MoveState.backMove;

        if (alreadyTime > (delayMove + durationMove + durationBack * 2 + backDelay) && alreadyTime <= (delayMove + durationMove + durationBack * 2 + backDelay + alphaBgDelay))
            return MoveState.alphaDelay;

        if (alreadyTime > (delayMove + durationMove + durationBack * 2 + backDelay + alphaBgDelay) && alreadyTime <= (delayMove + durationMove + durationBack * 2 + backDelay + alphaBgDelay + alphaBgMove))
            return MoveState.alphaBg;

        return MoveState.end;
    }
    public void FirstUITw()
    {
        float dt = (float)(ZMG.TimeMgr.serverTime - openTime);
        var state = moveState();
        switch (state)
        {
            case MoveState.delay:
                break;
            case MoveState.startMove:
                // Linear from -xPos_start through 0 at durationMove to +150 at the end of the
                // window. For example, with xPos_start 640 the left panel reaches 150 at about
                // 0.247 s. The right panel mirrors it.
                view.leftTf.transform.localPosition = new Vector3(AFunction(dt - delayMove, -xPos_start, durationMove, -xPos_start), 0, 0);
                view.rightTf.transform.localPosition = new Vector3(AFunction(dt - delayMove, xPos_start, durationMove, xPos_start), 0, 0);
                // The scale falls by 10 per second: 3 at the start, 1 at durationMove, and below 1
                // during the overshoot.
                view.VS_go.transform.localScale = Vector3.one * AFunction(dt - delayMove, VsBgMaxScale - 1, durationMove, VsBgMaxScale);
                break;
            case MoveState.backDelay:
                // Holds both panels at the overshoot position the slide-in ended on.
                view.leftTf.transform.localPosition = new Vector3(AFunction(delayMove + durationMove + durationBack, -xPos_start, durationMove, -xPos_start), 0, 0);
                view.rightTf.transform.localPosition = new Vector3(AFunction(delayMove + durationMove + durationBack, xPos_start, durationMove, xPos_start), 0, 0);
                break;
            case MoveState.backMove:
                // Runs the slide-in clock backwards. t starts at delayMove + durationMove +
                // durationBack and falls by durationBack, so with delayMove 0 the panels return to
                // x 0 and the VS badge to scale 1.
                var t = (delayMove + durationMove + durationBack) * 2 + backDelay - dt;
                view.leftTf.transform.localPosition = new Vector3(AFunction(t, -xPos_start, durationMove, -xPos_start), 0, 0);
                view.rightTf.transform.localPosition = new Vector3(AFunction(t, xPos_start, durationMove, xPos_start), 0, 0);
                view.VS_go.transform.localScale = Vector3.one * AFunction(t, VsBgMaxScale - 1, durationMove, VsBgMaxScale);
                break;
            case MoveState.alphaDelay:
                view.leftTf.transform.localPosition = new Vector3(-xPos_end, view.leftTf.transform.localPosition.y, 0);
                view.rightTf.transform.localPosition = new Vector3(xPos_end, view.leftTf.transform.localPosition.y, 0);
                break;
            case MoveState.alphaBg:
                // Grows linearly from 1 to 1.4 over alphaBgMove, since the negative distance makes
                // AFunction increase.
                var scale = AFunction(dt - (delayMove + durationMove + durationBack * 2 + backDelay + alphaBgDelay), 1 - alphaBgMaxScale, alphaBgMove, 1);

                view.leftBGAlpha_go.transform.localScale = new Vector3(scale, 1, 1);
                view.rightBGAlpha_go.transform.localScale = view.leftBGAlpha_go.transform.localScale;
                break;
            case MoveState.end:
                view.leftBGAlpha_go.SetActive(false);
                view.rightBGAlpha_go.SetActive(false);
                // Captured every frame of end, before SecendUITw restarts any shake.
                rightShakePos = view.rightShakeTwPos.transform.localPosition;
                leftShakePos = view.leftShakeTwPos.transform.localPosition;
                SecendUITw();
                break;
            default:
                break;
        }
    }

    //公式：-(distance / 振福时间) * 当前已执行时间 + 起始位置
    public float AFunction(double alreadyTime,double  distance,double moveLong,double initPos)
    {
        double pos = 0;
        double speed = distance / moveLong;
        double time = alreadyTime;
        double t0 = initPos;
        pos = -speed * time + t0;
        return (float)pos;
    }

    #region 掉血动画逻辑
    private DropState dropState()
    {
        // Time since the intro ended. The right drain waits rightDelay, the left drain waits
        // spaceTime.
        double alreadyTime = ZMG.TimeMgr.serverTime - startDropHpTime;
        double spaceTime = rightDelay + dropHPRightTime_bg;
        // end comes after the right drain, plus the left trailing drain on a strike back, plus
        // stayTime. It is checked first, so it overrides every later window.
        double bigSpace = data.isStrikeBack ? rightDelay + dropHPRightTime_bg +  dropHPLeftTime_bg + stayTime : rightDelay + dropHPRightTime_bg + stayTime;

        if (alreadyTime > bigSpace)
            return DropState.end;

        if (alreadyTime > rightDelay && alreadyTime <= rightDelay + dropHpRightTime)
            return DropState.rightCommon;

        if (alreadyTime > rightDelay + dropHpRightTime && alreadyTime <= spaceTime)
            return DropState.rightFollowHp;

        if (alreadyTime > spaceTime && alreadyTime <= (spaceTime + dropHpLeftTime))
            return DropState.leftCommon;

        if (alreadyTime > spaceTime + dropHpLeftTime && alreadyTime <= (spaceTime + dropHPLeftTime_bg))
            return DropState.leftFollowHp;

        // Reached before rightDelay and in any gap before end, such as the stay after the left
        // trailing bar.
        return DropState.error;
    }

    /// <summary>
    /// Two right scale-tween durations, set in OnOpen. It separates the start of the right hit from
    /// the start of the right drain.
    /// </summary>
    public double rightDelay;
    //掉血基线
    public double dropHpLeftTime;
    //掉血基线
    public double dropHpRightTime;
    //背景掉血基线
    public double dropHPLeftTime_bg;
    //背景掉血基线
    public double dropHPRightTime_bg;

    /// <summary>
    /// Number of whole 0.08 steps already drained on each side. A change in the count triggers one
    /// shake.
    /// </summary>
    int lastRCount;
    int lastLCount;
    float rightHpPre;
    float rightFollowHpPre;
    float leftHpPre;
    float leftFollowHpPre;

    /// <summary>
    /// Applies one frame of the HP phase picked by dropState. The front bar drops in 0.08 steps
    /// while a trailing bar eases down behind it; then the left side follows.
    /// </summary>
    public void SecendUITw()
    {
        double alreadyTime = ZMG.TimeMgr.serverTime - startDropHpTime;
        double spaceTime = rightDelay + dropHPRightTime_bg; 

        var state = dropState();
        switch (state)
        {
            case DropState.rightCommon:

                // Linear value from the old fill to the new fill over dropHpRightTime.
                rightHpPre = AFunction(alreadyTime - rightDelay, data.oldOtherPre - data.newOtherPre, dropHpRightTime, data.oldOtherPre);

                // Whole steps drained so far. For example, old 0.9 and a current value of 0.789
                // give (int)(0.111 / 0.08) = 1, so the bar shows 0.82, which matches the explosion
                // list.
                int count0 = (int)((data.oldOtherPre - rightHpPre) / (dropBoomPre / 100));
                if (lastRCount != count0)
                {
                    lastRCount = count0;
                    view.rightShakeTwPos.ResetToBeginning();
                    view.rightShakeTwPos.enabled = true;
                }
                view.rightSliderUp_sp.fillAmount = data.oldOtherPre - count0 * (dropBoomPre / 100);

                rightFollowHpPre = CrossBossData.ExponentialDecline(data.oldOtherPre, data.newOtherPre, (float)dropHPRightTime_bg, (float)(alreadyTime - rightDelay));
                // Values under 0.01 are shown as an empty bar.
                view.rightFollow_sp.fillAmount = rightFollowHpPre < 0.01 ? 0 : rightFollowHpPre;
                break;
            case DropState.rightFollowHp:
                // The front bar snaps to its final fill and the shake target returns to its rest
                // position while the trailing bar keeps easing.
                view.rightSliderUp_sp.fillAmount = data.newOtherPre;
                view.rightShakeTwPos.transform.localPosition = rightShakePos;

                rightFollowHpPre = CrossBossData.ExponentialDecline(data.oldOtherPre, data.newOtherPre, (float)dropHPRightTime_bg, (float)(alreadyTime - rightDelay));
                view.rightFollow_sp.fillAmount = rightFollowHpPre < 0.01 ? 0 : rightFollowHpPre;
                break;
            case DropState.leftCommon:

                // Same stepped drain as the right side, timed from spaceTime.
                leftHpPre = AFunction(alreadyTime - spaceTime, data.oldSelfPre - data.newSelfPre, dropHpLeftTime, data.oldSelfPre);

                int count1 = (int)((data.oldSelfPre - leftHpPre) / (dropBoomPre / 100));
                // Skips the shake when the left HP did not change.
                if (lastLCount != count1 && data.oldSelfPre != data.newSelfPre )
                {
                    lastLCount = count1;
                    view.leftShakeTwPos.ResetToBeginning();
                    view.leftShakeTwPos.enabled = true;
                }
                view.leftSliderUp_sp.fillAmount = data.oldSelfPre - count1 * (dropBoomPre / 100);

                leftFollowHpPre = CrossBossData.ExponentialDecline(data.oldSelfPre, data.newSelfPre, (float)dropHPLeftTime_bg, (float)(alreadyTime - spaceTime));
                view.leftFollow_sp.fillAmount = leftFollowHpPre < 0.01 ? 0 : leftFollowHpPre;
                break;
            case DropState.leftFollowHp:
                view.leftSliderUp_sp.fillAmount = data.newSelfPre;
                view.leftShakeTwPos.transform.localPosition = leftShakePos;

                leftFollowHpPre = CrossBossData.ExponentialDecline(data.oldSelfPre, data.newSelfPre, (float)dropHPLeftTime_bg, (float)(alreadyTime - spaceTime));
                view.leftFollow_sp.fillAmount = leftFollowHpPre < 0.01 ? 0 : leftFollowHpPre;
                break;
            case DropState.end:
                OnFinish();
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Seconds spent in OnFinish since this open, summed from Time.deltaTime. Reset to 0 in OnOpen.
    /// </summary>
    double finishT = 0;
    /// <summary>
    /// Called every frame of DropState.end. The first call starts both exit tweens. Once more than
    /// 0.4 s (durationMove + finishStay) has passed, it closes this face and opens the results
    /// face.
    /// </summary>
    public void OnFinish()
    {
        if (finishT == 0)
        {
            view.leftInfoTwpos.ResetToBeginning();
            view.leftInfoTwpos.enabled = true;
            view.rightInfoTwpos.ResetToBeginning();
            view.rightInfoTwpos.enabled = true;
        }
        else if (finishT > 0 && finishT > (durationMove + finishStay))
        {
            ALDAREX.FaceCenter.CloseCrossBattleFace();
            ALDAREX.FaceCenter.OpenCrossBattleResultsFace();
        }
        finishT += Time.deltaTime;
    }
    #endregion	

    #endregion

    /// <summary>
    /// Per-frame entry from AllUpdate. FirstUITw leads on to SecendUITw and OnFinish.
    /// </summary>
    public void ZUpdate()
    {
        FirstUITw();
    }
}

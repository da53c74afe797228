/*
 * Runs the daily turntable face. On open, a countdown of WAIT_TIME_PLAY ticks starts. At zero, or
 * on the start button, Play asks DailyTurntableMgr for a result and sets the total angles of the
 * outer and inner rings. ZUpdate turns both rings, speeding up and then slowing down. Once both
 * stop, it waits WAIT_TIME_END, loads the tip item with the NPC count and type, and closes the
 * face three seconds later. Closing resets the rings and button, dispatches CurentGroupDeath_NPC,
 * and sets IsTimeLock back to true.
 */
using UI;
using UnityEngine;
using CEvent;
using Ixlarel.Asset;
using DRARIRO;

public class DailyZhuanpanFaceMdt : MediatorBase<DailyDekaronZhuanpanUIPanel>, IZUpdate
{
    public const int WAIT_TIME_PLAY = 10;
    public const int WAIT_TIME_END = 1;//副本结束前的1秒
    public const int WAIT_TIME_CREAT_NPC = 0;//npc出生时间
    public const int ROTATE_ADD_SPEED = 5;//加速时的加速度
    public const int NULL_ROTATE_QUANSHU = 2;//转空转的圈数
    public const int MIN_ROTATE_SPEED = 40;//最小转速

    public override PanelVO uiData => PanelData.GetPanelVO(PanelID.DailyZhuanpanFace);

    private float _waiceAngle;
    private float _neiceAngle;

    private bool _is_close_panel;
    private float _wait_close_time;

    private bool _isStartTime; 
    private int _waitTime;
    private float _curTime;

    // 是否正在播放外圈
    private bool _is_wai_play;
    // 外圈已经播放的角度
    private float _cur_wai_angle;
    // 播放总角度
    private float _sum_wai_angle;
    // 当前转速
    private float _cur_wai_speed;

    // 是否正在播放内圈
    private bool _is_nei_play;
    // 内圈已经播放的角度
    private float _cur_nei_angle;
    // 播放总角度
    private float _sum_nei_angle;
    // 当前转速
    private float _cur_nei_speed;

    public override void OnInit()
    {   
        // Degrees per segment: 8 segments would give 45 degrees each.
        _waiceAngle = 360f / ALDAREX.DailyTurntableMgr.WaiceScaleNum;
        _neiceAngle = 360f / ALDAREX.DailyTurntableMgr.NeiceScaleNum;
        //角标适配问题
        JSUtil.SetAnchor(view.mTransform.Find("TextureBG").GetComponent<UITexture>(), 336, -448, -2, 2, go, 2);
        UIEventListener.Get(view.Button_start_go, 251).onClick = OnStartRotationBtn;
    }

    public override void OnOpen()
    {
        AllUpdate.AddUpdate(this);

        // Each open resets the close wait, the countdown and its flags.
        _is_close_panel = false;
        _wait_close_time = WAIT_TIME_END;
        _curTime = Time.deltaTime;
        _waitTime = WAIT_TIME_PLAY;
        _isStartTime = true;

        UpdatePanel();

        // Unlocked here and locked again in OnClose.
        GameMgr.instance.IsTimeLock = false;
    }

    private void UpdatePanel()
    {
        view.Label_count_txt.text = ALDAREX.DailyTurntableMgr.SurpCount.ToString();
    }

    public void ZUpdate()
    {
        CountdownPlay();
        Rotate();
        WaitClosePanel();
    }

    public override void OnClose()
    {
        // The event is dispatched through a zero-delay call rather than directly inside OnClose.
        BehaviourUtil.JSDelayCall(0, DispatchEvent);

        AllUpdate.RemoveUpdate(this);

        // Both rings go back to zero rotation and the button is re-enabled.
        view.Sprite_waiquan_sp.transform.rotation = Quaternion.Euler(Vector3.zero);
        view.Sprite_neiquan_sp.transform.rotation = Quaternion.Euler(Vector3.zero);
        SetButtonState(true);

        GameMgr.instance.IsTimeLock = true;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    private void DispatchEvent()
    {
        ZEventCenter.DispatchEvent(new ZEvent("CurentGroupDeath_NPC"));
    }

    public void Play()
    {
        // 生成转盘数据
        ALDAREX.DailyTurntableMgr.PlayRotate();

        // Two full turns, plus the segment offset, plus a half turn: NumIndex 3 with 45-degree
        // segments gives 720 + 135 + 180 = 1035 degrees.
        _sum_wai_angle = 720 + ALDAREX.DailyTurntableMgr.CurTurntableData.NumIndex * _waiceAngle + 180;
        _sum_nei_angle = 720 + ALDAREX.DailyTurntableMgr.CurTurntableData.RoundIndex * _neiceAngle; // 内圈为了与指针不重名 逆时针播放防止重名 角度为负
        // Both rings start every play from angle 0 and speed 0.
        _is_wai_play = true;
        _is_nei_play = true;
        _cur_wai_angle = 0;
        _cur_nei_angle = 0;
        _cur_wai_speed = 0;
        _cur_nei_speed = 0;
    }

    /// <summary>
    /// 等待关闭界面 一秒后关闭界面 将路线还原
    /// </summary>
    private void WaitClosePanel()
    {
        if (!_is_close_panel) return;
        // Counts down by frame time; at zero the flag is cleared so the tip is loaded only once.
        _wait_close_time -= Time.deltaTime;
        if (_wait_close_time <= 0)
        {
            _is_close_panel = false;
            AssetMgr.LoadAssetAsync("UI/DailyDekaronUI/DailyTishiItem.prefab", ao =>
            {
                GameObject go = GameObject_Instantiate.Instantiate((GameObject)ao.GetAsset());
                // The tip is parented to this face's parent, not to the face itself.
                GameObject_Hierarchy.ChangeParent(go, view.mTransform.parent.gameObject, true);
                DailyTishiItem item = new DailyTishiItem();
                item.OnAwake(go);
                item.Init(ALDAREX.DailyTurntableMgr.CurTurntableData.npcNum, ALDAREX.DailyTurntableMgr.CurTurntableData.npcType);

                // The face closes three seconds after the tip is created.
                BehaviourUtil.DelayCall(3f, ALDAREX.FaceCenter.CloseDailyZhuanpanFace);
            });
        }
    }

    /// <summary>
    /// 倒计时方法
    /// </summary>
    private void CountdownPlay()
    {
        if (!_isStartTime)
            return;

        // Ticks at most once per frame, once a second of Time.time has passed since the last tick.
        // Reaching 0 stops the countdown, plays sound 251 and starts the turn as if the button
        // were pressed.
        if (Time.time - _curTime >= 1)
        {
            _curTime = Time.time;
            _waitTime--;
            if (_waitTime == 0)
            {
                _isStartTime = false;

                ZMG.SoundMgr.PlaySound(251);
                OnStartRotationBtn(view.Button_start_go);
            }
            // Runs on every tick, including the one that reaches 0.
            view.Label_time_txt.text = JSUtil.FormatUIString(3009, _waitTime);
        }
    }

    private void Rotate()
    {
        if (_is_wai_play)
        {
            if (_cur_wai_angle < _sum_wai_angle)
            {
                // Speed grows by ROTATE_ADD_SPEED each frame until half the total angle is passed.
                // After that it shrinks by the same step each frame, but not below
                // MIN_ROTATE_SPEED. The angle advances by speed times frame time.
                if (_cur_wai_angle > _sum_wai_angle / 2)
                    _cur_wai_speed = Mathf.Max(MIN_ROTATE_SPEED, _cur_wai_speed -= ROTATE_ADD_SPEED);
                else
                    _cur_wai_speed += ROTATE_ADD_SPEED;
                _cur_wai_angle += _cur_wai_speed * Time.deltaTime;
            }
            else
            {
                _is_wai_play = false;
                // Snaps to the exact total, so the ring stops there even if the last frame
                // overshot.
                _cur_wai_angle = _sum_wai_angle;
                // Whichever ring finishes last sets the close flag.
                if (!_is_wai_play && !_is_nei_play)
                {
                    _is_close_panel = true;
                }                  
            }

            view.Sprite_waiquan_sp.transform.rotation = Quaternion.Euler(new Vector3(0, 0, _cur_wai_angle));
        }

        if (_is_nei_play)
        {
            if (_cur_nei_angle < _sum_nei_angle)
            {
                if (_cur_nei_angle > _sum_nei_angle / 2)
                    _cur_nei_speed = Mathf.Max(MIN_ROTATE_SPEED, _cur_nei_speed -= ROTATE_ADD_SPEED); //减速
                else
                    _cur_nei_speed += ROTATE_ADD_SPEED; //加速
                _cur_nei_angle += _cur_nei_speed * Time.deltaTime;
            }
            else
            {
                _is_nei_play = false;
                _cur_nei_angle = _sum_nei_angle;
                if (!_is_wai_play && !_is_nei_play)
                {
                    _is_close_panel = true;
                }                  
            }

            // The inner ring's angle is applied negated.
            view.Sprite_neiquan_sp.transform.rotation = Quaternion.Euler(new Vector3(0, 0, -_cur_nei_angle));
        }            
    }

    /// <summary>
    /// 设置开始按钮状态
    /// </summary>
    private void SetButtonState(bool isState)
    {
        // Disabling sets red to 0 and turns off the collider, so the button takes no clicks.
        view.Button_start_go.GetComponent<UISprite>().color = new Color(isState ? 1 : 0, 1, 1);
        view.Button_start_go.GetComponent<BoxCollider>().enabled = isState;
    }

    private void OnStartRotationBtn(GameObject go)
    {
        // Stops the countdown so it can't start a second play, and disables the button once
        // playing starts.
        _isStartTime = false;
        Play();
        SetButtonState(false);

        UpdatePanel();
    }
}

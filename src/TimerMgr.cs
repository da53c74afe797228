/*
 * Runs frame-driven countdown timers. Begin adds a Timer stamped with Time.time to a shared list;
 * ZUpdate, registered with AllUpdate when the singleton is first created, fires callBack each time
 * the interval has elapsed and counts down runTimes, and once runTimes reaches zero calls finished
 * and drops the timer. End and IsPlaying look timers up in the same list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class TimerMgr : IZUpdate
{
    // 计时器列表
    private List<Timer> timerList = new List<Timer>();
    
    private static TimerMgr _instance;
    /// <summary>
    /// 单例
    /// </summary>
    public static TimerMgr instance {
        get {
            if (_instance == null) {
                _instance = new TimerMgr();
                _instance.Init();
            }

            return _instance;
        }
    }

    /// <summary>
    /// 一些初始化
    /// </summary>
    private void Init() {
        AllUpdate.AddUpdate(this);
    }

    /// <summary>
    /// 计时中心，在类初始化时regedit，在Update中执行计时器列表并按计时完成度执行回调，通过指定执行次数和最后回调维持计时器是否结束执行
    /// </summary>
    /// <param name="time">时间，如1则表示每1秒回调一次callBack</param>
    /// <param name="callBack">回调函数(非必须)</param>
    /// <param name="runTimes">指定执行次数(默认1次)</param>
    /// <param name="finished">执行完成回调函数(非必须，只会在runTimes=0时执行)</param>
    /// <returns></returns>
    public Timer Begin(float time, Action callBack = null, int runTimes = 1, Action finished = null) {
        // With runTimes 0 no callBack fires and finished runs on the next update; a negative
        // runTimes never reaches 0, so the timer repeats until End removes it.
        Timer timer = new Timer();
        timer.runTimes = runTimes;
        timer.beginTime = Time.time;
        timer.time = time;
        timer.callBack = callBack;
        timer.finished = finished;

        timerList.Add(timer);
        return timer;
    }

    /// <summary>
    /// 结束执行指定计时器
    /// </summary>
    /// <param name="timer"></param>
    public void End(Timer timer) {
        if(IsPlaying(timer))
            timerList.Remove(timer);
    }

    /// <summary>
    /// 计时器是否正在执行
    /// </summary>
    /// <param name="timer"></param>
    /// <returns></returns>
    public bool IsPlaying(Timer timer) {
        return timerList.Contains(timer);
    }

    /// <summary>
    /// 计时器执行函数
    /// </summary>
    public void ZUpdate() { 
        if(timerList.Count > 0) {
            for (int i = 0; i < timerList.Count; i++) {
                Timer timer = timerList[i];
                // finished runs one update after the last callBack; i-- keeps the element shifted
                // into this slot from being skipped.
                if (timer.runTimes == 0) {
                    if(timer.finished != null)
                        timer.finished();

                    timerList.RemoveAt(i);
                    i--;
                    continue;
                }
                if(Time.time - timer.beginTime >= timer.time) {
                    // The next interval counts from this frame: with time 1 and a frame at 1.03,
                    // the next callBack comes at 2.03 or later.
                    timer.beginTime = Time.time;
                    timer.runTimes -= 1;
                    if(timer.callBack != null)
                        timer.callBack();
                }
            }
        }
    }

    public class Timer
    {
        public string id;
        public int runTimes; // 运行次数
        public int times; // 在运行次数内的计数器
        public float beginTime; //开始计时时间点
        public float time; // 计时时间
        public Action callBack;
        public Action finished;
    }
}

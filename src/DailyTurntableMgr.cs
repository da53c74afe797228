/*
 * Runs a daily wheel of five spins. Init registers the open-panel listener and draws all five spin
 * results in advance. PlayRotate hands the results out one per call and broadcasts each one, and
 * Clear undoes what Init set up. CurCount is the shared cursor into the prebuilt list, so the
 * calls must go in this order: Init, then PlayRotate at most MAX_ZHUANPAN_COUNT times, then Clear
 * before the next Init.
 */
using CEvent;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 每日转盘 管理类
/// </summary>
public class DailyTurntableMgr
{
    /// <summary>
    /// 每日可抽的总次数
    /// </summary>
    public const int MAX_ZHUANPAN_COUNT = 5;

    /// <summary>
    /// 占卜次数
    /// </summary>
    public int CurCount { get; private set; }

    /// <summary>
    /// 剩余次数
    /// </summary>
    public int SurpCount { get { return MAX_ZHUANPAN_COUNT - CurCount; } }

    /// <summary>
    /// 外策规模的显示种类数
    /// </summary>
    public int WaiceScaleNum { get{ return _waiceNpcNum.Length; } }

    /// <summary>
    /// 内策类型总种数
    /// </summary>
    public int NeiceScaleNum { get { return _neiceNpcType.Length; } }

    /// <summary>
    /// 当前转盘　显示数据
    /// </summary>
    public TurntableUnit CurTurntableData { get; private set; }
    
    /// <summary>
    /// 转盘中的位置下标 和 对应NPc个数
    /// </summary>
    private int[] _waiceNpcNum = new int[] { 2, 4, 6, 8, 9, 10, 13, 14, 16, 17, 18, 20 };

    /// <summary>
    /// 内策类型种类数组
    /// 0(文)偏文，2(英)英，3(施)施，4(半)外势，1(外)偏外 （不需反序）
    /// </summary>
    private int[] _neiceNpcType = new int[] { 1, 1, 10, 4, 3, 2, 2, 1 };
    /// <summary>
    /// 每次占卜的数据集合
    /// </summary>
    private List<TurntableUnit> _zhuanpanList;
    /// <summary>
    /// Handle returned by BehaviourUtil.DelayCall for the pending panel open, kept so Clear can
    /// stop it; Clear resets it to 0.
    /// </summary>
    private uint openPanelDelayId = 0;
    /// <summary>
    /// 构造方法
    /// </summary>
    public DailyTurntableMgr()
    {
        // The spin list stays null until Init builds it.
        CurCount = 0;
    }

    /// <summary>
    /// 提前构建好 每次占卜的数据
    /// </summary>
    public void Init()
    {
        //开启占卜　面板
        ZEventCenter.AddEventListener("EV_DAILY_OPEN_ZHUANPAN", OpenZhuanpanPanel);

        _zhuanpanList = new List<TurntableUnit>();
        // Rounds 0 to 3 are drawn at random; round 4 is fixed.
        for (int i = 0; i < MAX_ZHUANPAN_COUNT; i++) 
        {
            TurntableUnit unit = new TurntableUnit();
            // The fifth round always gets type _neiceNpcType[2], which is 10, with NumIndex 12 and
            // one NPC.
            if (i == 4)
            {
                //最后一次占卜数据
                unit.RoundIndex = 2;
                unit.npcType = _neiceNpcType[unit.RoundIndex];
                unit.NumIndex = 12;
                unit.npcNum = 1;
            }
            else 
            {
                //内策
                int wdx = UnityEngine.Random.Range(0, _waiceNpcNum.Length);
                unit.NumIndex = wdx;
                unit.npcNum = _waiceNpcNum[wdx];

                // The drawn NPC count caps which type values this round may take: up to 9 NPCs
                // allows types up to 4, up to 16 allows types up to 2, and more allows only 1.
                // Example: wdx 6 gives 13 NPCs, so the cap is 2.
                int outScaleNum = 0;
                if (unit.npcNum <= 9)
                    outScaleNum = 4;
                else if (unit.npcNum <= 16)
                    outScaleNum = 2;
                else
                    outScaleNum = 1;

                // 1 偏文。3 英雄。5汉施。7 外族,8偏外。  ->　0,1,2,3,4
                List<int> tempIndexList = new List<int>();
                for (int j = 0; j < _neiceNpcType.Length; j++)
                {
                    tempIndexList.Add(_neiceNpcType[j]);
                }
                int index = 0;
                // Redraws until the type at the drawn index fits the cap. With cap 2, index 5
                // (type 2) ends the loop while index 2 (type 10) retries. Each try removes one
                // list entry, so the draw's upper bound drops by one per retry, while the test
                // reads the full _neiceNpcType array.
                do
                {
                    index = Random.Range(0, tempIndexList.Count);
                    tempIndexList.RemoveAt(index);
                } while (_neiceNpcType[index] > outScaleNum);//大于的外策　不能逽这个种类

                tempIndexList.Clear();

                unit.RoundIndex = index;
                unit.npcType = _neiceNpcType[index];
            }

            //加入到集合里
            _zhuanpanList.Add(unit);
        }
    }

    /// <summary>
    /// 播放转盘占卜动画
    /// </summary>
    public void PlayRotate()
    {
        // Incrementing first makes CurCount - 1 the index of this spin: the first call reads entry
        // 0 and reports SurpCount 4. Init must run beforehand, and at most five calls fit, since
        // the list holds five entries.
        CurCount++;
        //播放当前次数下的占卜动画
        CurTurntableData = _zhuanpanList[CurCount - 1];
        // Listeners receive the type, the position index and the spins left, in that order.
        ZEventCenter.DispatchEvent(new ZEvent("EV_DAILY_ZHUANPAN_PLAY_END", CurTurntableData.npcType, CurTurntableData.NumIndex, SurpCount));
    }

    /// <summary>
    /// 清空数据　每天第1次有效占卜  开始
    /// </summary>
    public void Clear()
    {
        ZEventCenter.RemoveEventListener("EV_DAILY_OPEN_ZHUANPAN", OpenZhuanpanPanel);

        // After Clear the list is null, so Init must run again before PlayRotate.
        CurCount = 0;
        if (_zhuanpanList != null)
        {
            _zhuanpanList.Clear();
            _zhuanpanList = null;
        }
        BehaviourUtil.StopCoroutine(openPanelDelayId);
        openPanelDelayId = 0;
    }

    /// <summary>
    /// 开启占卜　面板
    /// </summary>
    /// <param name="ev"></param>
    private void OpenZhuanpanPanel(ZEvent ev)
    {
        // Each event overwrites the stored handle, so Clear can stop only the latest delayed open.
        openPanelDelayId = BehaviourUtil.DelayCall(3, ALDAREX.FaceCenter.OpenDailyZhuanpanFace);
    }
}

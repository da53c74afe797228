using UI;
using UnityEngine;
using Ixlarel.Asset;
using CEvent;

/// <summary>
/// Display data for one checkpoint or chest node in a chapter view.
/// </summary>
public class FightingViewItemData
{
    public int checkPointId = 0;
    /// <summary>
    /// 章节中关卡第几颗星,1开始
    /// </summary>
    public int star;
    public string name;
    /// <summary>
    /// 是否是宝箱
    /// </summary>
    public bool isBox;
    /// <summary>
    /// Icon大图名称
    /// </summary>
    public string tileName;
    /// <summary>
    /// 章节表数据
    /// </summary>
    public JSCChapterCfg chapterCfg;
    /// <summary>
    /// 章节表级别
    /// </summary>
    public int level;
    /// <summary>
    /// 1 已打通, 2 进行打通，3，还未打通
    /// </summary>
    public int state;
    public int index;
}

/*
 * Holds one GVE chapter's data, built from config when ChapterID is set: its type, time limit,
 * whether it is the last chapter of its type, the selectable power limits with their display
 * texts, and its scenes. Every set of ChapterID first clears all of this, so setting 0 leaves an
 * empty chapter with no cfg. The start time, the scenes' server data and their passed flags are
 * cleared separately through ClearServerData and ClearPassedData.
 */
using System;
using System.Collections.Generic;
using ZMG;

/// <summary>
/// 任务数据管理
/// </summary>
public class GveChapterData
{
    private int _chapterID = 0;
    public int ChapterID
    {
        get { return _chapterID; }
        set
        {
            // Clearing first keeps the lists and scene collections from mixing two chapters.
            ClearAll();

            _chapterID = value;

            if (_chapterID != 0)
            {
                cfg = CfgMgr.Instance.GetGVEChapterCfg(_chapterID);
            }
            if (cfg != null)
            {
                fbType = cfg.fuben_type;
                maxChapterTime = cfg.chapter_time;
                // endChapterAtType must already hold a name for this fuben_type, or the lookup
                // throws KeyNotFoundException.
                isFBEnd = cfg.chapter_name == endChapterAtType[cfg.fuben_type];

                string[] chapterPower = JSUtil.SplitStr_commn(cfg.apply_power);
                if (chapterPower != null && chapterPower.Length > 0)
                {
                    for (int i = 0; i < chapterPower.Length; i++)
                    {
                        reqLimitPower.Add(int.Parse(chapterPower[i]));
                    }
                }
                // The suggested power is always offered: if it is missing it is added and the
                // config error is logged. After sorting, entries 0 and 5000 with suggest_power
                // 3000 become [0, 3000, 5000].
                if(!reqLimitPower.Contains(cfg.suggest_power))
                {
                    reqLimitPower.Add(cfg.suggest_power);
                    EDebug.LogError("表GVE_chapter：申请战力列表:apply_power字段内战力不包含推荐战力:suggest_power数值");
                }
                reqLimitPower.Sort();

                // reqLimitPowerDes stays index-aligned with reqLimitPower; a limit of 0 gets text
                // 200231, and any other limit gets text 200230 with the formatted number.
                for (int i = 0; i < reqLimitPower.Count; i++)
                {
                    if (reqLimitPower[i] == 0)
                    {
                        reqLimitPowerDes.Add(JSUtil.FormatUIString(200231));
                    }
                    else
                    {
                        reqLimitPowerDes.Add(JSUtil.FormatUIString(200230, JSUtil.FormatIntToString(reqLimitPower[i])));
                    }
                }

                Dictionary<int, JSCGVECheckpointCfg>.Enumerator dicEt = CfgMgr.Instance.GetGVECheckpointCfgDic().GetEnumerator();
                while (dicEt.MoveNext())
                {
                    // Each checkpoint of this chapter becomes a scene in both SceneDic and
                    // SceneList; a repeated ID is logged and skipped.
                    if (dicEt.Current.Value.chapter_id == cfg.id)
                    {
                        if(!SceneDic.ContainsKey(dicEt.Current.Value.id))
                        {
                            GveSceneData sceneData = new GveSceneData();
                            sceneData.sceneID = dicEt.Current.Value.id;
                            sceneData.isFBEnd = this.isFBEnd;
                            SceneDic.Add(dicEt.Current.Value.id, sceneData);
                            SceneList.Add(sceneData);
                        }else
                        {
                            EDebug.LogError(EString.EFormat("GVE_checkopint ID：{0}配表重复", dicEt.Current.Value.id));
                        }
                    }
                }
                dicEt.Dispose();
            }
        }
    }

    /// <summary>
    /// 玩家是否可加入
    /// </summary>
    public bool isCanJoinChapter()
    {
        // Without a chapter config nobody can join. Otherwise the player may go one difficulty
        // above the highest cleared chapter of this type, e.g. up to 3 after clearing 2, or up to
        // 1 when none is cleared.
        if (null == cfg)
        {
            return false;
        }
        JSCGVEChapterCfg lastCfg = ALDAREX.GameDataMgr.gveData.GetMaxCustomsCfgByType(fbType);
        return lastCfg == null ? cfg.difficult_type <= 1 : cfg.difficult_type <= lastCfg.difficult_type + 1;
    }


    public double leftChapterTime()
    {
        // Remaining time, floored at 0: maxChapterTime 600, started at 1000, with server time 1250
        // leaves 350.
        double leftTime = maxChapterTime - (TimeMgr.serverTime - startChapterTime);
        return leftTime > 0 ? leftTime : 0;
    }

    /// <summary>
    /// Sorted power limits; reqLimitPowerDes holds their texts at the same indexes.
    /// </summary>
    public List<int> reqLimitPower = new List<int>();
    public List<string> reqLimitPowerDes = new List<string>();
    private void ClearAll()
    {
        _chapterID = 0;
        maxChapterTime = 0;
        startChapterTime = 0;
        isFBEnd = false;
        cfg = null;
        fbType = 0;

        reqLimitPower.Clear();
        reqLimitPowerDes.Clear();
        SceneDic.Clear();
        SceneList.Clear();
    }

    public JSCGVEChapterCfg cfg = null;

    public List<GveSceneData> SceneList = new List<GveSceneData>();
    public Dictionary<int, GveSceneData> SceneDic = new Dictionary<int, GveSceneData>();

    //章节最大持续时间
    public double maxChapterTime = 0;
    //章节开始
    public double startChapterTime = 0;
    public int fbType = 0;
    /// <summary>
    /// True when this chapter's name equals the end-chapter name for its type; copied into each
    /// scene.
    /// </summary>
    public bool isFBEnd = false;
    
    //副本结束章节名次
    public Dictionary<int, string> endChapterAtType = new Dictionary<int, string>();

    //清理因服务器时间排序手动清除
    public void ClearServerData()
    {
        // Scenes are reset through both collections.
        startChapterTime = 0;
        Dictionary<int, GveSceneData>.Enumerator dicEt = SceneDic.GetEnumerator();
        while (dicEt.MoveNext())
        {
            dicEt.Current.Value.ClearServerData();
        }
        dicEt.Dispose();

        for (int i = 0; i < SceneList.Count; i++)
        {
            SceneList[i].ClearServerData();
        }
    }

    //清理场景是否挑选－防止切换场景死循环
    public void ClearPassedData()
    {
        Dictionary<int, GveSceneData>.Enumerator dicEt = SceneDic.GetEnumerator();
        while (dicEt.MoveNext())
        {
            dicEt.Current.Value.isPassed = false;
        }
        dicEt.Dispose();

        for (int i = 0; i < SceneList.Count; i++)
        {
            SceneList[i].isPassed = false;
        }
    }
}

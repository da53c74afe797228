// Written from the callers of the first commit because the combat engine was not in it.
using System.Collections.Generic;
using UnityEngine;
using CEvent;

namespace ZMG
{
    /// <summary>
    /// The team skill of a fight: heroes' casts fill its rage; when full it is used for skillonetime
    /// seconds, during which each press adds exp and every upnumber step raises its level.
    /// </summary>
    public static class TeamSkillMgr
    {
        public enum TeamSkillType
        {
            Fire = 1,
            Wind = 2,
            Thunder = 3,
            Water = 4,
        }

        public const int maxRage = 4;

        public static List<TeamSkill> skillList = new List<TeamSkill>();
        public static TeamSkill curSelectSkill;
        public static int residueDegree;
        public static int allTimes;
        public static int rage;
        public static bool isUseingSkill;
        public static int accExp;
        public static int level;
        public static int curRatio;
        public static int maxRatio;
        public static string effectid;
        public static float gradePoint;
        private static float startTime;
        private static uint endDelayID;

        /// <summary>
        /// Picks the team skill of the checkpoint and returns its index in skillList.
        /// </summary>
        public static int GetCurSkill(int checkPointID)
        {
            if (skillList.Count == 0)
            {
                foreach (JSCSuperskillCfg cfg in CfgMgr.Instance.GetSuperskillCfgDic().Values)
                    skillList.Add(new TeamSkill(cfg));
            }
            int index = 0;
            curSelectSkill = skillList[index];
            effectid = curSelectSkill.mpJson.ui_effectid;
            maxRatio = JSUtil.GetArticle_Int(curSelectSkill.mpJson.upnumber).Length;
            rage = 0;
            isUseingSkill = false;
            return index;
        }

        public static void AddRage()
        {
            if (rage < maxRage)
                rage++;
        }

        /// <summary>
        /// Starts the skill when the rage is full and uses remain.
        /// </summary>
        public static bool UseSkill()
        {
            if (isUseingSkill || rage < maxRage || residueDegree <= 0)
                return false;
            rage = 0;
            residueDegree--;
            accExp = 0;
            level = 0;
            curRatio = 0;
            isUseingSkill = true;
            startTime = Time.time;
            endDelayID = BehaviourUtil.DelayCall(curSelectSkill.mpJson.skillonetime, OnSkillEnd);
            return true;
        }

        public static void AddExp()
        {
            if (!isUseingSkill)
                return;
            accExp++;
            int[] upnumber = JSUtil.GetArticle_Int(curSelectSkill.mpJson.upnumber);
            int newLevel = 0;
            while (newLevel < upnumber.Length && accExp >= upnumber[newLevel])
                newLevel++;
            ZEventCenter.DispatchEvent(new ZEvent("TEAM_SKILL_ADDEXP", accExp));
            if (newLevel > level)
            {
                level = curRatio = newLevel;
                ZEventCenter.DispatchEvent(new ZEvent("TEAM_SKILL_ADDLEVEL", level));
            }
        }

        /// <summary>
        /// The share of the skill's time gone, 0 to 1.
        /// </summary>
        public static float progress
        {
            get { return isUseingSkill ? Mathf.Clamp01((Time.time - startTime) / curSelectSkill.mpJson.skillonetime) : 0f; }
        }

        public static float progresslei
        {
            get { return progress; }
        }

        public static void OnGameWin()
        {
            BehaviourUtil.StopCoroutine(endDelayID);
            isUseingSkill = false;
        }

        private static void OnSkillEnd()
        {
            isUseingSkill = false;
            ZEventCenter.DispatchEvent(new ZEvent("TEAM_SKILL_END"));
        }
    }
}

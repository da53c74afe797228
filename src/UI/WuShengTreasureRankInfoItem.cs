/*
 * Shows one leaderboard row from a Response17051.RankInfo, putting rank, role name and integral
 * into three labels. OnAwake finds those labels under mTransform and must run before UpdateFace,
 * and OnDestroy drops the label references.
 */
using UnityEngine;

namespace UI
{
    public class WuShengTreasureRankInfoItem : ItemBase
    {
        /// <summary>
        /// 排名文本
        /// </summary>
        UILabel RankInfoRank_txt;
        /// <summary>
        /// 名字文本
        /// </summary>
        UILabel RankInfoName_txt;
        /// <summary>
        /// 积分文本
        /// </summary>
        UILabel RankInfoNum_txt;

        public override void OnAwake(GameObject viewGO)
        {
            base.OnAwake(viewGO);

            RankInfoRank_txt = mTransform.Find("RankInfoRank_txt").GetComponent<UILabel>();

            RankInfoName_txt = mTransform.Find("RankInfoName_txt").GetComponent<UILabel>();

            RankInfoNum_txt = mTransform.Find("RankInfoNum_txt").GetComponent<UILabel>();

        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            RankInfoRank_txt = null;
            RankInfoName_txt = null;
            RankInfoNum_txt = null;
        }

        /// <summary>
        /// Each call overwrites all three labels, so a reused row shows only the latest entry. Rank
        /// and integral are written with plain ToString.
        /// </summary>
        public void UpdateFace(Response17051.RankInfo rankInfo)
        {
            RankInfoRank_txt.text = rankInfo.rank.ToString();
            RankInfoName_txt.text = rankInfo.roleName;
            RankInfoNum_txt.text = rankInfo.integral.ToString();
        }


    }
}

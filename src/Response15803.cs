using UnityEngine;

/// <summary>
/// 像雕像列表
/// </summary>
public class Response15803:Message {
	/// <summary>
	/// The stats added by the statues, with per-hero progress listed in statueList.
	/// </summary>
	public uint type;//类型
	public uint att;//增加的攻击
	public uint ph_def;//增加的物防
	public uint mag_def;//增加的魔防
    public uint hp;//增加的生命
	public StatueList[] statueList;//雕像列列表
	public class StatueList{
		public uint id;//id
		public uint star;//星级
		public uint star_per;//星级进度
		public uint pinzhi;//品质等级
		public uint pinzhi_per;//品质进度
		public uint soul;//魂阶
		public uint soul_per;//魂阶进度
		public uint wuhun;//武魂
		public uint wuhun_per;//武魂进度
		public uint yuanfen;//缘分
		public uint yuanfen_per;//缘分进度
		public uint statueNum;//已点亮雕像
		public uint statueNum_per;//已点亮雕像进度
		/// <summary>
		/// The progress of a one-click light-up or breakthrough.
		/// </summary>
		public uint all_per;//一键点亮或者一键突破进度
		public uint heroID;//英雄ID
		/// <summary>
		/// The state of each statue for this hero, with the same values as Response15807.
		/// </summary>
		public HeroStatueList[] heroStatueList;
		public class HeroStatueList
		{
			public uint id;//雕像ID
			public uint state;//雕像状态
		}
	}
}

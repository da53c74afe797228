/*
 * Holds the state of the Kruunu mode: attribute buffs, reset counts, star totals and sweep
 * rewards. KruunuData owns one KruunuAttrInfo and one KruunuSweepData. NotifyKruunu reports
 * whether the mode is open and resets are still below the VIP level's tower_free.
 * KruunuAttrInfo.GetBuffData merges the stored buffs with up to two VIP buffs into a reused list,
 * and ToCSObj copies that list into an array.
 */
using System.Collections.Generic;

public class KruunuAttrDataCSObj
{
	public AttrBuffData[] attrBuffData;
}

public class KruunuData
{
	public KruunuAttrInfo kruunuAttrInfo;
	public KruunuSweepData kruunuSweepData;
	public bool IsFightWin;
    

	public KruunuData()
	{
		kruunuAttrInfo = new KruunuAttrInfo();
		kruunuSweepData = new KruunuSweepData();
	}

	/// <summary>
	/// True only while the mode is open and resetCount is below tower_free for the current VIP
	/// level. With tower_free 2, a resetCount of 1 gives true and 2 gives false.
	/// </summary>
	public bool NotifyKruunu(CEvent.ZEvent e = null)
	{
		if (!ALDAREX.GameDataMgr.functionData.IsOpenKruunu(false))
			return false;
		JSCVipCfg cfg = ALDAREX.GameDataMgr.vipData.GetVipUnit(ALDAREX.GameDataMgr.playerData.VipLevel).cfg;
		return ALDAREX.GameDataMgr.kruunuData.kruunuAttrInfo.resetCount < cfg.tower_free;
	}
}

public class KruunuInfo
{
	public uint mapId;
	public uint mapStar;
	public uint isBuyBuff;
	public uint isXing;
	public GroupData[] groupDatas;

	public uint hightStar;
	public uint pageStar;
	public uint isBox;
}

public class GroupData
{
	public uint groupID;
	public uint customID;
	public uint star;
	
	public Level level;
}

public class Level
{
	public uint low;
	//中
	public uint middle;
	//高
	public uint high;
}

public class KruunuAttrInfo
{
	public List<AttrBuffData> buffData;
	public uint resetCount;
	public uint star;
	public uint sweepBuffTimes = 1;
	public uint historyStar;
	public uint presentStar;
	public uint pentacleBoxFlag;
	public uint boxFlag;

	public KruunuAttrInfo()
	{
		buffData = new List<AttrBuffData>();
		vipBuffID01 = new AttrBuffData();
		vipBuffID02 = new AttrBuffData();
		buffListAndVip = new List<AttrBuffData>();
	}

	public void Reset()
	{
		buffData.Clear();
	}

	/// <summary>
	/// These three objects are reused on every GetBuffData call, so a returned list and its VIP
	/// entries change on the next call; callers should copy what they keep.
	/// </summary>
	AttrBuffData vipBuffID01;
	AttrBuffData vipBuffID02;
	List<AttrBuffData> buffListAndVip;
	public List<AttrBuffData> GetBuffData()
	{
		buffListAndVip.Clear();

		for (int i = 0; i < buffData.Count; i++)
		{
			buffListAndVip.Add(buffData[i]);
		}


		// Reads the VIP config at VipLevel + 1; when none exists, only the stored buffs are
		// returned.
		JSCVipCfg vipcfg = CfgMgr.Instance.GetVipCfg((int)ALDAREX.GameDataMgr.playerData.VipLevel + 1);
		if (vipcfg == null)
			return buffListAndVip;
		if (vipcfg.tower_damage_bonus > 0)
		{
			// The count is fixed at 1, and buffID carries the bonus value from the VIP config.
			vipBuffID01.buffCount = 1;
			vipBuffID01.buffID = (uint)vipcfg.tower_damage_bonus;
			buffListAndVip.Add(vipBuffID01);
		}

		if (vipcfg.tower_damage_reduce> 0)
		{
			vipBuffID02.buffCount = 1;
			vipBuffID02.buffID = (uint)vipcfg.tower_damage_reduce;
			buffListAndVip.Add(vipBuffID02);
		}
		return buffListAndVip;
	}

	public KruunuAttrDataCSObj ToCSObj()
	{
		KruunuAttrDataCSObj csobj = new KruunuAttrDataCSObj();
		List<AttrBuffData> buffListAndVip = GetBuffData();
		if (buffListAndVip != null)
		{
			// The array holds the same AttrBuffData objects as the list, not copies.
			csobj.attrBuffData = new AttrBuffData[buffListAndVip.Count];
			for (int i = 0; i < buffListAndVip.Count; i++)
			{
				csobj.attrBuffData[i] = buffListAndVip[i];
			}
		}
		return csobj;
	}
	/// <summary>
	/// 判断列表是否包含某个属性id.包含就返回数组下标,不包含就返回-1
	/// </summary>
	/// <param name="buffId"></param>
	/// <returns></returns>
	public int IsBuffData(int buffId)
	{
		// Searches only buffData, so VIP buffs added by GetBuffData are never matched.
		for (int i = 0; i < buffData.Count; i++)
		{
			if (buffData[i].buffID == buffId)
			{
				return i;
			}

		}
		return -1;
	}
}

public class AttrBuffData
{
	public uint buffID;
	public uint buffCount;
}


public class KruunuSweepData
{
	//扫荡奖励列表
	public Reward[] rewardList;
	//每层的小怪个数
	public uint small;
	//每层的精英个数
	public uint large;
	//每层的BOSS个数
	public uint super;
	//扫荡的星星加成
	public uint addStar;

	public class Reward
	{
		//每层的id
		public uint groupID;
		//每层的id
		public uint customID;
		//奖励铜钱
		public uint addCopper;
		//奖励声望
		public uint addHonor;
		//暴击
		public uint crit;
		//层数
		public int layer;
		//获得物品的ID
		public uint itemId;
		//获得物品的的数量
		public uint itemNum;
	}

}

public class KruunuWinData
{
	//奖励铜钱
	public uint addCopper;
	//奖励声望
	public uint addHonor;
	//暴击
	public uint crit;
	public uint addStar;
}

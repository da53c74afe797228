/*
 * Wraps chapter and checkpoint configs with per-player progress. ChapterUnit parses its checkpoint
 * ids and box rewards from its config on first use, then counts passed checkpoints by looking each
 * id up in levelData. CheckPointUnit starts as UNOPEN with zero stars and entries, and Reset
 * returns it there. LevelDataCSObj carries the same progress fields.
 */
using System.Collections.Generic;


public class ChapterUnit
{
	public JSCChapterCfg cfg;
	public int id;
	private int[] _checkArr;

	private List<BoxUnit> _boxRewards;
	public int[] chckArr
	{
		get
		{
			// Parsed once and cached, so later changes to cfg.checkPoints are not seen.
			if (_checkArr == null)
			{
				_checkArr = JSUtil.GetArticle_Int(cfg.checkPoints);
			}
			return _checkArr;
		}
	}
	public BoxUnit[] boxRewards
	{
		get
		{
			if (_boxRewards == null)
			{
				_boxRewards = new List<BoxUnit>();
				// A box is kept only when its reward id is positive, so the result holds zero to
				// three boxes in slot order.
				if (cfg.boxRewards1 > 0)
				{
					_boxRewards.Add(new BoxUnit(cfg.boxRewards1, cfg.starNum1));
				}

				if (cfg.boxRewards2 > 0)
				{
					_boxRewards.Add(new BoxUnit(cfg.boxRewards2, cfg.starNum2));
				}

				if (cfg.boxRewards3 > 0)
				{
					_boxRewards.Add(new BoxUnit(cfg.boxRewards3, cfg.starNum3));
				}
			}
			// Returns a new array on each call, so edits to it leave the cache untouched.
			return _boxRewards.ToArray();
		}
	}
	public int checkLen { get { return chckArr.Length; } }
	public int passCheckLen
	{
		get
		{
			int passCount = 0;
			for (int i = 0; i < chckArr.Length; i++)
			{
				// Rescans every checkpoint on each read; for example, a value of 3 in a
				// 5-checkpoint chapter means three are PASS.
				CheckPointUnit unit = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit((uint)chckArr[i]);
				if (unit.state == CHECK_POINT_STATE.PASS)
				{
					passCount++;
				}
			}
			return passCount;
		}
	}

	public ChapterUnit(JSCChapterCfg _cfg)
	{
		cfg = _cfg;
		id = _cfg.id;
	}

	public class BoxUnit
	{
		public int id;
		public int stars;

		public BoxUnit(int id, int stars)
		{
			this.id = id;
			this.stars = stars;
		}
	}

}

public class CheckPointUnit
{
	public JSCCheckpointCfg cfg;
    public uint  restCount;
	public uint id;
	public uint stars; //星星个数（0、1、2、3）
	public uint starStatus; //当前关卡最高星级成就是否达成
	public uint surpEnterCount; // 剩余挑战次数
	public CHECK_POINT_STATE state;

	// cfg.type of a chapter's large checkpoint (LevelMgr.CanEnterCP_largeCheckPoint: type 6).
	public enum CheckPointSigne { ISSTAGE = 6 }

	public CheckPointUnit(uint checkId)
	{
		id = checkId;
		cfg = CfgMgr.Instance.GetCheckpointCfg((int)checkId);
		stars = 0;
		surpEnterCount = 0;
		state = CHECK_POINT_STATE.UNOPEN;
	}

	/// <summary>
	/// Clears progress but keeps id, cfg and starStatus.
	/// </summary>
	public void Reset()
	{
		stars = 0;
		surpEnterCount = 0;
		state = CHECK_POINT_STATE.UNOPEN;
        restCount = 0;
    }
}

public class LevelDataCSObj
{
	public uint id;
	public uint stars;
	public uint surpEnterCount;
	public CHECK_POINT_STATE state;
}

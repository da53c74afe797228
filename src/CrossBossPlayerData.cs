/*
 * One player's entry in the cross-server boss fight, with HP, help link, union and inspire state.
 * Several setters read or publish shared state in crossBossData, so assignment order matters:
 * RoleID sets IsMe, which SociatyID and IsHaveBossBelong then read. The colour and state methods
 * compare this entry against the local player's registered selfData to decide what the UI shows.
 */
using UnityEngine;

public class CrossBossPlayerData
{
	public enum PlunderState
	{
		Error,
		Die,
		Plunder,
		CanHelp,
		OtherHelp,
		SelfHelp
	}

	private Color greenColor = new Color(0.003921569f, 1f, 0f);

	private Color defaultColor = Color.white;

	private Color otherHaveHelperColor = new Color(1f, 0.80784315f, 0.3882353f);

	private uint _roleID;

	public uint score;

	public uint rank;

	private bool _isHaveBossBelong;

	public bool isHaveInspireBuff;

	public bool isHaveHelpBuff;

	public string sociatyName;

	public uint rolePower;

	public uint headFrameID;

	public uint headID;

	public bool isDie;

	private uint _roleLeftHP;

	public uint helpRoleID;

	private uint _helpLeftHp;

	public string roleName;

	public uint roleLv;

	public uint helpMaxHp;

	private uint _sociatyID;

	private uint _inspireCount;

	public float InspirePre;

	public uint RoleID
	{
		get
		{
			return _roleID;
		}
		set
		{
			_roleID = value;
			// Setting the local player's ID registers this entry as selfData and pushes the
			// current isDie value, so isDie should be set before RoleID.
			IsMe = ALDAREX.GameDataMgr.playerData.ID == _roleID;
			if (IsMe)
			{
				ALDAREX.GameDataMgr.crossBossData.selfData = this;
				ALDAREX.GameDataMgr.crossBossData.OnlyChangeDieState(isDie);
			}
		}
	}

	public bool IsHaveBossBelong
	{
		get
		{
			return _isHaveBossBelong;
		}
		set
		{
			// Only for the local player, and only on an actual change, a tip is pushed: 1001 when
			// gaining the flag, 1002 when losing it.
			if (IsMe && _isHaveBossBelong != value)
			{
				ALDAREX.GameDataMgr.crossBossData.PushHelpOrAtt(new SmallTipsInfo
				{
					type = (uint)(value ? 1001 : 1002)
				});
			}
			_isHaveBossBelong = value;
			// Setting false leaves any earlier topPlayer in place.
			if (_isHaveBossBelong)
			{
				ALDAREX.GameDataMgr.crossBossData.topPlayer = this;
			}
		}
	}

	public uint RoleLeftHP
	{
		get
		{
			if (_roleLeftHP < 0)
			{
				return 0u;
			}
			return _roleLeftHP;
		}
		set
		{
			_roleLeftHP = value;
		}
	}

	public uint HelpLeftHp
	{
		get
		{
			if (_helpLeftHp < 0)
			{
				return 0u;
			}
			return _helpLeftHp;
		}
		set
		{
			_helpLeftHp = value;
		}
	}

	public uint SociatyID
	{
		get
		{
			return _sociatyID;
		}
		set
		{
			_sociatyID = value;
			// Reads IsMe, so RoleID must be assigned first; the local player is never counted as a
			// fellow union member.
			IsOneSociaty = _sociatyID == ALDAREX.GameDataMgr.shiLiData.unionID && !IsMe;
		}
	}

	public uint InspireCount
	{
		get
		{
			return _inspireCount;
		}
		set
		{
			_inspireCount = value;
			float inspireTotal = 0f;
			// Adds guwu_up for levels 1 through the count, e.g. count 2 with values 5 and 10 gives
			// InspirePre 0.15; a count of 0 gives 0.
			for (int i = 1; i <= _inspireCount; i++)
			{
				inspireTotal += CfgMgr.Instance.GetCrossBossGuwuCfg(i).guwu_up;
			}
			InspirePre = inspireTotal / 100f;
		}
	}

	public bool IsMe;

	public bool IsOneSociaty;

	public float SelfHpFillAmount()
	{
		// Own HP as a share of own power plus helper max; when both are 0 the float division
		// yields NaN or infinity, not an exception.
		return RoleLeftHP / (float)(rolePower + helpMaxHp);
	}

	public float HelpHpFillAmount()
	{
		// Own plus helper HP over the same total, so this bar can be drawn behind the self bar.
		return (RoleLeftHP + HelpLeftHp) / (float)(rolePower + helpMaxHp);
	}

	/// <summary>
	/// Green when the local player has a helper or when this player is the one the local player
	/// helps; black when dead.
	/// </summary>
	public Color SelfHPColor()
	{
		if (isDie)
		{
			return Color.black;
		}
		CrossBossData crossBossData = ALDAREX.GameDataMgr.crossBossData;
		if (IsMe)
		{
			if (crossBossData.GetHelpWhoName(RoleID) != crossBossData.defaultHelpName)
			{
				return greenColor;
			}
		}
		else if (ALDAREX.GameDataMgr.crossBossData.selfData != null && RoleID == ALDAREX.GameDataMgr.crossBossData.selfData.helpRoleID)
		{
			return greenColor;
		}
		return defaultColor;
	}

	/// <summary>
	/// Like SelfHPColor, but also green when the local player has a nonzero helpRoleID or when this
	/// player's helper is the local player.
	/// </summary>
	public Color HelpHPColor()
	{
		if (isDie)
		{
			return Color.black;
		}
		CrossBossData crossBossData = ALDAREX.GameDataMgr.crossBossData;
		if (IsMe)
		{
			if (crossBossData.GetHelpWhoName(RoleID) != crossBossData.defaultHelpName)
			{
				return greenColor;
			}
			if (helpRoleID != 0)
			{
				return greenColor;
			}
		}
		else
		{
			if (ALDAREX.GameDataMgr.crossBossData.selfData != null && RoleID == ALDAREX.GameDataMgr.crossBossData.selfData.helpRoleID)
			{
				return greenColor;
			}
			if (ALDAREX.GameDataMgr.crossBossData.selfData != null && helpRoleID == ALDAREX.GameDataMgr.crossBossData.selfData.RoleID)
			{
				return greenColor;
			}
		}
		return defaultColor;
	}

	public PlunderState PlayerState
	{
		// Checks run in order: dead, then other union (Plunder), then no helper, then helped by
		// the local player. The local player's own entry returns Plunder unless dead, since
		// IsOneSociaty is false for it.
		get
		{
			CrossBossData crossBossData = ALDAREX.GameDataMgr.crossBossData;
			if (crossBossData != null)
			{
				if (isDie)
				{
					return PlunderState.Die;
				}
				if (!IsOneSociaty)
				{
					return PlunderState.Plunder;
				}
				if (helpRoleID == 0)
				{
					return PlunderState.CanHelp;
				}
				if (ALDAREX.GameDataMgr.crossBossData.isMe(helpRoleID))
				{
					return PlunderState.SelfHelp;
				}
				return PlunderState.OtherHelp;
			}
			// Reached only when crossBossData is missing.
			return PlunderState.Error;
		}
	}
}

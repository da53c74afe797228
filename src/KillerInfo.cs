/*
 * Kill announcement for the boss fight. Setters act on values already assigned: the union-ID
 * setters wrap the current names in green or red, and KillNum reads Type and those names to build
 * the tip. Type, the names, the union IDs and then KillNum must be set in that order. Assigning a
 * union ID twice wraps the name twice.
 */
using System;
using System.Collections.Generic;

public class KillerInfo
{
	public string killSpriteName = "";

	public string killEffName = "";

	public uint Type;

	private uint _killerUnionID;

	public string killerName;

	public string killerUnionName;

	private uint _shutDownUnionID;

	public string shutDownName;

	public string shutDownUnionName;

	private uint _killNum;

	public bool isOneSocationWithKiller;

	public bool isOneSocationWithShutDown;

	public string tipConnet;

	public int soundID;

	public uint KillerUnionID
	{
		get
		{
			return _killerUnionID;
		}
		set
		{
			_killerUnionID = value;
			// Green when the killer shares the local union, red otherwise.
			isOneSocationWithKiller = ALDAREX.GameDataMgr.shiLiData.unionID == _killerUnionID;
			killerName = ((!isOneSocationWithKiller) ? JSUtil.GetRedTxt(killerName) : JSUtil.GetGreenTxt(killerName));
		}
	}

	public uint ShutDownUnionID
	{
		get
		{
			return _shutDownUnionID;
		}
		set
		{
			_shutDownUnionID = value;
			isOneSocationWithShutDown = ALDAREX.GameDataMgr.shiLiData.unionID == _shutDownUnionID;
			// Same colouring rule for the player who was shut down.
			shutDownName = ((!isOneSocationWithShutDown) ? JSUtil.GetRedTxt(shutDownName) : JSUtil.GetGreenTxt(shutDownName));
		}
	}

	public uint KillNum
	{
		get
		{
			return _killNum;
		}
		set
		{
			_killNum = value;
			int textId = 0;
			switch (Type)
			{
			case 16u:
				// Takes the first named config whose killed_min to killed_max range holds KillNum.
				// With killed_min 4 and KillNum 4, the sprite is "1004", the sound is 104906 and
				// the effect index is 0.
				foreach (KeyValuePair<int, JSCCrossBossKillCfg> item in CfgMgr.Instance.GetCrossBossKillCfgDic())
				{
					if (item.Value.is_named != 1 || KillNum < item.Value.killed_min || KillNum > item.Value.killed_max)
					{
						continue;
					}
					textId = item.Value.info;
					killSpriteName = (item.Value.killed_min + 1000).ToString();
					soundID = item.Value.killed_min + 104902;
					// Only counts 3 to 6 pick an effect; other counts keep the previous
					// killEffName.
					switch (KillNum)
					{
					case 3u:
						killEffName = ALDAREX.GameDataMgr.crossBossData.effPrefabName[3];
						break;
					case 4u:
						killEffName = ALDAREX.GameDataMgr.crossBossData.effPrefabName[0];
						break;
					case 5u:
						killEffName = ALDAREX.GameDataMgr.crossBossData.effPrefabName[1];
						break;
					case 6u:
						killEffName = ALDAREX.GameDataMgr.crossBossData.effPrefabName[2];
						break;
					}
					break;
				}
				tipConnet = JSUtil.FormatUIString(textId, killerName, shutDownName);
				// With no matching config, textId stays 0 and an error is logged after formatting.
				if (textId == 0)
				{
					EDebug.LogError(EString.EFormat("{0}连杀文本未配置!", _killNum), false);
				}
				break;
			// Type 17 ignores the count and uses fixed sound, sprite, effect and text.
			case 17u:
				soundID = 104914;
				killSpriteName = "666";
				killEffName = ALDAREX.GameDataMgr.crossBossData.effPrefabName[4];
				tipConnet = JSUtil.FormatUIString(200211, killerName, shutDownName);
				break;
			}
		}
	}

	public bool IsShutDownType()
	{
		return Type == 17;
	}
}

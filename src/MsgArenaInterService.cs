/*
 * Client-side handler for the cross-server arena: it sends arena requests through JsClient and
 * turns the server's responses into state on ALDAREX.GameDataMgr.arenaInterServiceData and a few
 * related data stores. Init registers one handler per message id, so it must run before any Req
 * method's reply can be handled. Each Req builds a request object and sends it under its id. The
 * matching Res handler ignores any reply whose code is not 0, copies the payload into the shared
 * data, then raises a ZEvent so the UI can refresh. Res15001 builds our player and the opponent
 * list that Res15003 replaces, Res15007 fills in, and Res15009 and Res15005 depend on.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using System.Security.Cryptography;
using System.Linq;
using CEvent;
using ZMG;
 
/// <summary>
/// 跨服竞技场（全民比武）
/// </summary>
public class MsgArenaInterService
{
	/// <summary>
	/// Backing field for the lazily created single instance; stays null until Instance is first
	/// read.
	/// </summary>
	protected static MsgArenaInterService _instance;
    /// <summary>
    /// 单例.
    /// </summary>
    public static MsgArenaInterService Instance
    {
        get
        {
            // Creates the instance on first access; every later read returns the same object.
            if (_instance == null)
            {
				_instance = new MsgArenaInterService();
            } 
            return _instance;
        }
    }

	#region 初始化
	/// <summary>
	/// Registers this service's handlers with JsClient. Ids 15001 to 15017 are replies to the Req
	/// methods below, while 15000 is a server push with no matching request.
	/// </summary>
	public void Init()
	{
		//初始化推送事件
		JsClient.instance.AddEventListener("15000", Push15000);
		JsClient.instance.AddEventListener("15001", Res15001);
		JsClient.instance.AddEventListener("15003", Res15003);
		JsClient.instance.AddEventListener("15005", Res15005);
		JsClient.instance.AddEventListener("15007", Res15007);
		JsClient.instance.AddEventListener("15009", Res15009);
		JsClient.instance.AddEventListener("15011", Res15011);
		JsClient.instance.AddEventListener("15013", Res15013);
		JsClient.instance.AddEventListener("15015", Res15015);
		JsClient.instance.AddEventListener("15017", Res15017);
	}
	#endregion

	#region 15000 请求已领奖的中立积分
	/// <summary>
	/// 请求已领奖的中立积分
	/// </summary>
	public void Push15000(ServerMessage serverMsg)
	{
		// Non-zero codes are ignored, so a failed push leaves the stored honor list and integral
		// as they were.
		if (serverMsg.code == 0)
		{
			Push15000 proto = (serverMsg.msgBody as Push15000);
			
			// Rebuilds the claimed-honor list from scratch on every push, so entries from an
			// earlier push never linger.
			ALDAREX.GameDataMgr.arenaInterServiceData.integralList = new List<uint>();
			
			if(proto.honorList != null && proto.honorList.Length > 0)
            {
				for (int i = 0; i < proto.honorList.Length; i++)
				{
					ALDAREX.GameDataMgr.arenaInterServiceData.integralList.Add(proto.honorList[i]);
                }
            }
			// The current integral is taken from the same push, so list and total stay consistent
			// with each other.
			ALDAREX.GameDataMgr.arenaInterServiceData.integral = proto.honor;
			ZEventCenter.DispatchEvent(new ZEvent("PVP_ARENAINTERSERVICE_Notify_Integral"));
		}
	}
	#endregion

	#region 15001 请求竞技场数据
	/// <summary>
	/// 请求竞技场数据
	/// </summary>
	public void Req15001()
	{
		// The request carries no fields; the server answers with the whole arena state for this
		// player.
		Request15001 proto = new Request15001();

		JsClient.instance.Request("15001", proto);
	}
	/// <summary>
	/// 请求竞技场数据
	/// </summary>
	public void Res15001(ServerMessage serverMsg)
	{
		if (serverMsg.code == 0)
		{
			// Both other cross-server modes are flagged off whenever an arena reply succeeds, even
			// if the season turns out not to be open.
			ALDAREX.GameDataMgr.crossCityWarData.isCrossCity = false;
			ALDAREX.GameDataMgr.crossArena5V5Data.isCrossArena5V5 = false;
			Response15001 proto = (serverMsg.msgBody as Response15001);
			// Without a season block nothing is stored, no view is opened and no event is raised.
			if(proto != null && proto.season != null)
			{
				//判断是否开启跨服竞技场
				ALDAREX.GameDataMgr.arenaInterServiceData.openArenaInterServiceTime = proto.season.startAt;
				ALDAREX.GameDataMgr.arenaInterServiceData.closeArenaInterServiceTime = proto.season.endAt;	

				// 1:尚未开始 2:已经结束 3:正常开启
				if (proto.season.status == 1)
				{
					// Season not started: the player is told, and the method returns before the
					// arena view opens.
					ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.NOTIFY, 0, JSUtil.FormatUIString(50546));
					return;
				}
                else if (proto.season.status == 2)
				{
					// Season ended: same early return, so neither the view nor the update event
					// fires.
					ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.NOTIFY, 0, JSUtil.FormatUIString(50547));
					return;
				}

				// A missing data block still falls through to open the view with only the season
				// times updated.
				if (proto.data != null)
				{
					//请求已经开启的跨服竞技场
					ALDAREX.GameDataMgr.arenaInterServiceData.challengeTimes = proto.data.challengeTimes;
					ALDAREX.GameDataMgr.arenaInterServiceData.buyTimes = proto.data.buyTimes;
					ALDAREX.GameDataMgr.arenaInterServiceData.matchingServiceIds = proto.data.serverIDs;

					// Claimed-honor list is rebuilt the same way as in Push15000.
					ALDAREX.GameDataMgr.arenaInterServiceData.integralList = new List<uint>();
					if (proto.data.honorList != null && proto.data.honorList.Length > 0)
					{
						for (int i = 0; i < proto.data.honorList.Length; i++)
						{
							ALDAREX.GameDataMgr.arenaInterServiceData.integralList.Add(proto.data.honorList[i]);
						}
					}

					ALDAREX.GameDataMgr.arenaInterServiceData.integral = proto.data.honor;
					// The server sends canLvUp as a number; any non-zero value counts as true.
					ALDAREX.GameDataMgr.arenaInterServiceData.canLvUp = proto.data.canLvUp != 0;
					// lvUpDes maps an arena level to a rank value. Dictionary.Add throws if two
					// entries share an arenaLv.
					ALDAREX.GameDataMgr.arenaInterServiceData.lvUpDes = new Dictionary<uint, int>();
					if (proto.data.lvUpDes != null && proto.data.lvUpDes.Length > 0)
					{
						for (int i = 0; i < proto.data.lvUpDes.Length; i++)
						{
							ALDAREX.GameDataMgr.arenaInterServiceData.lvUpDes.Add(proto.data.lvUpDes[i].arenaLv, proto.data.lvUpDes[i].rank);
						}
					}
					// Our player record combines local profile fields from playerData and
					// loginData with rank, power, score and level from the reply.
					ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData = new AISPlayerData();
					ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData.roleId = ALDAREX.GameDataMgr.playerData.ID;
					ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData.name = ALDAREX.GameDataMgr.playerData.Name;
					ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData.unionId = ALDAREX.GameDataMgr.playerData.UnionID;
					ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData.unionName = ALDAREX.GameDataMgr.playerData.UnionName;
					ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData.icon = ALDAREX.GameDataMgr.playerData.Icon;
					ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData.rank = proto.data.rank;
					ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData.higthRank = proto.data.maxRank;
					ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData.lv = ALDAREX.GameDataMgr.playerData.Level;
					ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData.vipLv = ALDAREX.GameDataMgr.playerData.VipLevel;
					ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData.exp = ALDAREX.GameDataMgr.playerData.Exp;
					ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData.power = proto.data.power;
					ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData.serviceId = ALDAREX.GameDataMgr.loginData.CurrentServerUnit.server_id;
					ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData.serviceName = ALDAREX.GameDataMgr.loginData.CurrentServerUnit.name;
					ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData.score = proto.data.score;
					ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData.arenaLv = proto.data.arenaLv;
					ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData.fightOfficeType = (uint)ALDAREX.GameDataMgr.playerData.Office;
					// Two fixed groups: team 1 goes to index 0 and team 2 to index 1. A Fighting
					// with team 3 fails the bounds check below and is dropped.
					ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData.heroGroups = new Dictionary<int, AISHeroInfo>[2];
					ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData.heroGroups[0] = new Dictionary<int, AISHeroInfo>();
					ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData.heroGroups[1] = new Dictionary<int, AISHeroInfo>();

					if (proto.data.fightingList != null && proto.data.fightingList.Length > 0)
					{
						for (int i = 0; i < proto.data.fightingList.Length; i++)
						{
							//没上阵的是没有HeroId的
							if (proto.data.fightingList[i].heroID > 0)
							{
								Fighting Fighting = new Fighting();
								Fighting.heroID = proto.data.fightingList[i].heroID;
								Fighting.location = proto.data.fightingList[i].location;
								Fighting.star = proto.data.fightingList[i].star;
								Fighting.heroAwakenLv = (int)proto.data.fightingList[i].awakeLv;
								Fighting.evolveLevel = proto.data.fightingList[i].evolveLevel;
								Fighting.team = proto.data.fightingList[i].team;
								Fighting.power = proto.data.fightingList[i].power;

								// Our heroes reuse the local HeroUnit from heroData, so their
								// stats come from the client rather than the reply.
								AISHeroInfo info = new AISHeroInfo(Fighting.heroID, ALDAREX.GameDataMgr.heroData.GetHeroUnit((uint)Fighting.heroID), Fighting);
								// A hero is kept only if its location is open, its team fits the
								// two groups, and it is not already in that group. For a repeated
								// heroID the first entry wins.
								if (ALDAREX.GameDataMgr.arenaInterServiceData.IsOpenLocation((int)Fighting.location)
									&& Fighting.team <= ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData.heroGroups.Length
									&& !ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData.heroGroups[Fighting.team - 1].ContainsKey(Fighting.heroID))
								{
									ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData.heroGroups[Fighting.team - 1].Add(Fighting.heroID, info);
								}
							}
						}
					}
					else
					{
						// Logged only when the list is missing or empty, and parsing carries on
						// with both groups empty.
						EDebug.LogError("服务器返回我方数据为空。严重错误");
					}

					// 构建对手队伍
					if (proto.data.enemyList != null && proto.data.enemyList.Length > 0)
					{
						// 排序队伍隐藏对手排名
						Response15001.Data1.Enemy temp = null;
						// Bubble sort by ascending rank in place on the reply array. Example:
						// ranks [5,2,9] become [2,5,9], because the i=1 pass swaps 2 ahead of 5
						// and leaves 9 in place.
						for (int i = 1; i < proto.data.enemyList.Length; ++i)
						{
							for (int j = proto.data.enemyList.Length - 1; j >= i; --j)
							{
								if(proto.data.enemyList[j].rank < proto.data.enemyList[j- 1].rank)
								{
									temp = proto.data.enemyList[j];
									proto.data.enemyList[j] = proto.data.enemyList[j - 1];
									proto.data.enemyList[j - 1] = temp;
								}
							}
						}
						
						// The opponent array is replaced as a whole, so it is rebuilt fresh on
						// every 15001 reply.
						ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerGroupDatas = new AISPlayerData[proto.data.enemyList.Length];
						for(int i = 0; i < proto.data.enemyList.Length; i++)
						{
							ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerGroupDatas[i] = new AISPlayerData();
							ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerGroupDatas[i].name = proto.data.enemyList[i].name;
							ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerGroupDatas[i].serviceName = proto.data.enemyList[i].server;
							ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerGroupDatas[i].lv = proto.data.enemyList[i].lv;
							ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerGroupDatas[i].score = proto.data.enemyList[i].score;
							ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerGroupDatas[i].rank = proto.data.enemyList[i].rank;
							ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerGroupDatas[i].arenaLv = proto.data.enemyList[i].arenaLv;
							ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerGroupDatas[i].power = proto.data.enemyList[i].power;
							ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerGroupDatas[i].vipLv = proto.data.enemyList[i].vipLv;
							ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerGroupDatas[i].serviceId = proto.data.enemyList[i].serverID;
							ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerGroupDatas[i].exp = proto.data.enemyList[i].exp;
							ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerGroupDatas[i].unionId = proto.data.enemyList[i].unionID;
							ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerGroupDatas[i].unionName = proto.data.enemyList[i].unionName;
							ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerGroupDatas[i].roleId = proto.data.enemyList[i].roleID;
							ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerGroupDatas[i].icon = proto.data.enemyList[i].icon;
							ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerGroupDatas[i].fightNation = proto.data.enemyList[i].fightNation;
							ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerGroupDatas[i].fightOfficeType = proto.data.enemyList[i].fightOfficeType;

							// Each opponent gets the same two team groups as our player.
							ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerGroupDatas[i].heroGroups = new Dictionary<int, AISHeroInfo>[2];
							ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerGroupDatas[i].heroGroups[0] = new Dictionary<int, AISHeroInfo>();
							ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerGroupDatas[i].heroGroups[1] = new Dictionary<int, AISHeroInfo>();

							if (proto.data.enemyList[i].fightingList != null && proto.data.enemyList[i].fightingList.Length > 0)
							{
								for (int j = 0; j < proto.data.enemyList[i].fightingList.Length; j++)
								{
									//没上阵的是没有HeroId的
									if (proto.data.enemyList[i].fightingList[j].heroID > 0)
									{
										Fighting Fighting = new Fighting();
										Fighting.heroID = proto.data.enemyList[i].fightingList[j].heroID;
										Fighting.location = proto.data.enemyList[i].fightingList[j].location;
										Fighting.star = proto.data.enemyList[i].fightingList[j].star;

										Fighting.heroAwakenLv = (int)proto.data.enemyList[i].fightingList[j].awakeLv;
										Fighting.evolveLevel = proto.data.enemyList[i].fightingList[j].evolveLevel;
										Fighting.team = proto.data.enemyList[i].fightingList[j].team;
										Fighting.power = proto.data.enemyList[i].fightingList[j].power;
										if (ALDAREX.GameDataMgr.arenaInterServiceData.IsOpenLocation((int)Fighting.location)
											&& (Fighting.team <= ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerGroupDatas[i].heroGroups.Length))
										{
											// Opponents get a bare HeroUnit built from the id
											// only; detailed stats are filled in later by
											// Res15007. Unlike our side, there is no duplicate
											// check before Add.
											ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerGroupDatas[i].heroGroups[Fighting.team - 1].Add(Fighting.heroID, new AISHeroInfo(Fighting.heroID, new HeroUnit((uint)Fighting.heroID), Fighting));
										}
									}
								}
							}
						}
					}
				}
				// Opens the arena view before raising the update event, so listeners in that view
				// already exist when the event arrives.
				ALDAREX.FaceCenter.OpenArenaInterServiceFace();
				ZEventCenter.DispatchEvent(new ZEvent("QS_ARENA_UPDATE_15001"));
			}
		}
	}
	#endregion

	#region 15003 重新匹配对手
	/// <summary>
	/// 重新匹配对手
	/// </summary>
	public void Req15003()
	{
		// Empty request; the server chooses a new set of opponents.
		Request15003 proto = new Request15003();
		
		JsClient.instance.Request("15003", proto);
	}
	/// <summary>
	/// 重新匹配对手
	/// </summary>
	public void Res15003(ServerMessage serverMsg)
	{
		if (serverMsg.code == 0)
		{
			Response15003 proto = (serverMsg.msgBody as Response15003);
			// A null or empty list leaves the previous opponents in place, yet the 15003 event
			// below still fires.
			if (proto != null && proto.enemyList != null && proto.enemyList.Length > 0)
			{
				// 排序队伍隐藏对手排名
				Response15003.Enemy temp = null;
				// Same ascending-by-rank bubble sort as in Res15001.
				for (int i = 1; i < proto.enemyList.Length; ++i)
				{
					for (int j = proto.enemyList.Length - 1; j >= i; --j)
					{
						if (proto.enemyList[j].rank < proto.enemyList[j - 1].rank)
						{
							temp = proto.enemyList[j];
							proto.enemyList[j] = proto.enemyList[j - 1];
							proto.enemyList[j - 1] = temp;
						}
					}
				}

				// Replaces the whole opponent array, dropping any detail that Res15007 had added
				// to earlier opponents.
				ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerGroupDatas = new AISPlayerData[proto.enemyList.Length];
				for(int i = 0; i < proto.enemyList.Length; i++)
				{
					ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerGroupDatas[i] = new AISPlayerData();
					ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerGroupDatas[i].name = proto.enemyList[i].name;
					ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerGroupDatas[i].serviceName = proto.enemyList[i].server;
					ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerGroupDatas[i].lv = proto.enemyList[i].lv;
					ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerGroupDatas[i].score = proto.enemyList[i].score;
					ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerGroupDatas[i].rank = proto.enemyList[i].rank;
					ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerGroupDatas[i].arenaLv = proto.enemyList[i].arenaLv;
					ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerGroupDatas[i].power = proto.enemyList[i].power;
					ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerGroupDatas[i].vipLv = proto.enemyList[i].vipLv;
					ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerGroupDatas[i].serviceId = proto.enemyList[i].serverID;
					ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerGroupDatas[i].exp = proto.enemyList[i].exp;
					ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerGroupDatas[i].unionId = proto.enemyList[i].unionID;
					ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerGroupDatas[i].unionName = proto.enemyList[i].unionName;
					ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerGroupDatas[i].roleId = proto.enemyList[i].roleID;
					ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerGroupDatas[i].icon = proto.enemyList[i].icon;
					ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerGroupDatas[i].fightNation = proto.enemyList[i].fightNation;
					ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerGroupDatas[i].fightOfficeType = proto.enemyList[i].fightOfficeType;

					ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerGroupDatas[i].heroGroups = new Dictionary<int, AISHeroInfo>[2];
					ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerGroupDatas[i].heroGroups[0] = new Dictionary<int, AISHeroInfo>();
					ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerGroupDatas[i].heroGroups[1] = new Dictionary<int, AISHeroInfo>();

					if(proto.enemyList[i].fightingList != null && proto.enemyList[i].fightingList.Length > 0)
					{
						for(int j = 0; j < proto.enemyList[i].fightingList.Length; j++)
						{
							Fighting Fighting = new Fighting();
							Fighting.heroID = proto.enemyList[i].fightingList[j].heroID;
							Fighting.location = proto.enemyList[i].fightingList[j].location;
							Fighting.star = proto.enemyList[i].fightingList[j].star;
							
							Fighting.evolveLevel = proto.enemyList[i].fightingList[j].evolveLevel;
							Fighting.team = proto.enemyList[i].fightingList[j].team;
							Fighting.power = proto.enemyList[i].fightingList[j].power;
							Fighting.heroAwakenLv = (int)proto.enemyList[i].fightingList[j].awakeLv;
							// Unlike Res15001, the heroID check is folded into this condition and
							// there is no team bounds check.
							if (Fighting.heroID > 0 && ALDAREX.GameDataMgr.arenaInterServiceData.IsOpenLocation((int)Fighting.location))
							{
								// A repeated heroID within a team overwrites the earlier entry, so
								// the last one wins here, whereas Res15001 keeps the first.
								if (ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerGroupDatas[i].heroGroups[(int)Fighting.team - 1].ContainsKey(Fighting.heroID))
								{
									ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerGroupDatas[i].heroGroups[(int)Fighting.team - 1][Fighting.heroID] = new AISHeroInfo(Fighting.heroID, new HeroUnit((uint)Fighting.heroID), Fighting);
								}
								else
								{
									ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerGroupDatas[i].heroGroups[(int)Fighting.team - 1].Add(Fighting.heroID, new AISHeroInfo(Fighting.heroID, new HeroUnit((uint)Fighting.heroID), Fighting));
								}
							}
						}
					}
				}
			}
			// Raised on every successful reply, whether or not new opponents arrived.
			ZEventCenter.DispatchEvent(new ZEvent("PVP_ARENAINTERSERVICE_15003"));
		}
	}
	#endregion

	#region 15005 提交竞技场比赛结果
	/// <summary>
	/// 提交竞技场比赛结果
	/// </summary>
	/// <param name="enemyRoleID">对手id</param>
	public void Req15005(uint isWin,uint enemyRoleID,uint enemyServerID,string battle,string des)
	{
		// Carries the fight outcome, the opponent's role and server ids, the battle string and the
		// description.
		Request15005 proto = new Request15005();
		proto.enemyRoleID = enemyRoleID;
		proto.enemyServerID = enemyServerID;
		proto.isWin = isWin;
		proto.battle = battle;
		proto.des = des;
		
		//考虑到只提交一次不返回错误的验证问题，这里没有使用原来的通用的做法，而是单独做了一些验证
		//验证和服务器访问使用的是相同的加密规则：32位小写MD5加密 "&isWin=1&enemyRoleID=yyy&enemyServerID=zzz&battle=x1,y1,z1&des=w1|w2&sign=xx"
		string s = "";
		// Builds key=value pairs joined by '&' in a fixed order: isWin, enemyRoleID,
		// enemyServerID, battle, des, then sign. Any change to order or spelling changes the hash.
		// Example: isWin=1&enemyRoleID=7&enemyServerID=3&battle=...&des=...&sign=...
		s += EString.EFormat("{0}={1}&", "isWin", proto.isWin);
		s += EString.EFormat("{0}={1}&", "enemyRoleID", proto.enemyRoleID);
		s += EString.EFormat("{0}={1}&", "enemyServerID", proto.enemyServerID);
		s += EString.EFormat("{0}={1}&", "battle", proto.battle);
		s += EString.EFormat("{0}={1}&", "des", proto.des);
		// The last pair puts the shared sign key into the hashed text; the key itself is not sent
		// as its own field.
		s += EString.EFormat("{0}={1}", "sign", "YOUR_SIGN_KEY");
		
		s = System.Text.Encoding.UTF8.GetString(System.Text.Encoding.UTF8.GetBytes(s));
		
		// The hash of the assembled string becomes the request's sign field.
		s = Util.MD5Encrypt(s);
		proto.sign = s;
		
		JsClient.instance.Request("15005", proto);
	}
	/// <summary>
	/// 提交竞技场比赛结果
	/// </summary>
	public void Res15005(ServerMessage serverMsg)
	{
		if (serverMsg.code == 0)
		{
			Response15005 proto = (serverMsg.msgBody as Response15005);
			// serverMsg.self is read as the original request, so isWin comes from what was sent,
			// not from the reply.
			Request15005 self = (serverMsg.self as Request15005);
			bool isCheater = false;
			// Scans our player's per-round hurt records; one entry with isCheat equal to 1 marks
			// the whole fight.
			if (ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData != null)
			{
				for (int i = 0; i < ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData.hurtRoundInfoList.Count; i++)
				{
					if (ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData.hurtRoundInfoList[i].isCheat == 1)
					{
						isCheater = true;
						break;
					}
				}
			}
			if (isCheater)
			{
				//作弊处理
				ZEventCenter.DispatchEvent(new ZEvent("PVP_ArenaResult_15005", 0u, 0, 0u, 0u));
			}
			else
			{
				// Event arguments in order: win flag from the request, then score, rank and added
				// arena honor from the reply.
				ZEventCenter.DispatchEvent(new ZEvent("PVP_ArenaResult_15005", self.isWin, proto.score, proto.rank, proto.addArenaHonor));
			}
		}
	}
	#endregion

	#region 15007 请求混合竞技对手英雄
	/// <summary>
	/// 请求混合竞技对手英雄
	/// </summary>
	/// <param name="heroArray">英雄id列表</param>
	public void Req15007(uint enemyRoleID, uint enemyServerID, List<object> heroArray)
	{
		Request15007 proto = new Request15007();
		proto.enemyRoleID = enemyRoleID;
		proto.enemyServerID = enemyServerID;
		// heroArray is a List of object, so the ids are sent as an object array.
		proto.heroIDs = heroArray.ToArray();

		JsClient.instance.Request("15007", proto);
	}
	/// <summary>
	/// 请求混合竞技对手英雄
	/// </summary>
	public void Res15007(ServerMessage serverMsg)
	{
		if (serverMsg.code == 0)
		{
			Response15007 proto = (serverMsg.msgBody as Response15007);
			Request15007 self = (serverMsg.self as Request15007);
			if (proto != null)
			{
				#region 解析科技
				// Replaces the shared shiLiData hero property list with the reply's entries, each
				// built with a 0 middle argument.
				if (proto.unionST != null)
				{
					ALDAREX.GameDataMgr.shiLiData.heroproList.Clear();
					for (int i = 0, count = proto.unionST.Length; i < count; i++)
					{
						ShiliScienceInfo info = new ShiliScienceInfo(proto.unionST[i].id, 0, proto.unionST[i].lv);
						ALDAREX.GameDataMgr.shiLiData.heroproList.Add(info);
					}
				}
				#endregion
				#region 阵法
				// Both formation lists are cleared even when the reply has no embattle block, so
				// they end up empty in that case.
				ALDAREX.GameDataMgr.embattleData.NodeData.Clear();
				ALDAREX.GameDataMgr.embattleData.TreeData.Clear();
				if (proto.embattle != null)
				{
					if (proto.embattle.embattle != null && proto.embattle.isActivatedList != null)
					{
						for (int i = 0, count = proto.embattle.embattle.Length; i < count; i++)
						{
							// Only nodes with a level above 0 are stored; an unlearned node at
							// level 0 is skipped.
							if (proto.embattle.embattle[i].lv > 0)
							{
								EmBattleCombatNodeData data = new EmBattleCombatNodeData(proto.embattle.embattle[i].id, proto.embattle.embattle[i].lv);
								ALDAREX.GameDataMgr.embattleData.NodeData.Add(data);
							}
						}
						for (int i = 0, count = proto.embattle.isActivatedList.Length; i < count; i++)
						{
							// Only tree entries with isActivated above 0 are stored.
							if (proto.embattle.isActivatedList[i].isActivated > 0)
							{
								EmBattleCombatTreeData data = new EmBattleCombatTreeData(proto.embattle.isActivatedList[i].id, proto.embattle.isActivatedList[i].isActivated);
								ALDAREX.GameDataMgr.embattleData.TreeData.Add(data);
							}
						}
					}
				}
				#endregion
				#region 英雄
				//更新自己的英雄信息
				if (proto.heroList != null && proto.heroList.Length > 0)
				{
					// Our hero entries are updated through CreateAISHeroInfo, which writes into
					// the heroUnit of the entry found in the team group.
					AISPlayerData info = ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData;
					for (int i = 0, count = proto.heroList.Length; i < count; ++i)
					{
						AISHeroInfo heroInfo = new AISHeroInfo();
						// team 1 looks in heroGroups[0] and team 2 in heroGroups[1]. If the hero
						// is not found, a new AISHeroInfo is filled instead, and it is not added
						// to any group.
						if (info.heroGroups.Length >= proto.heroList[i].team - 1 && info.heroGroups[proto.heroList[i].team - 1].ContainsKey((int)proto.heroList[i].heroID))
						{
							heroInfo = info.heroGroups[proto.heroList[i].team - 1][(int)proto.heroList[i].heroID];
						}
						heroInfo = CreateAISHeroInfo(heroInfo, proto.heroList[i]);
					}
					ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData = info;
				}
				//更新对手英雄信息
				AISPlayerData t_info;
				// Looks for the opponent that the original request named.
				for (int i = 0; i < ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerGroupDatas.Length; i++)
				{
					t_info = ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerGroupDatas[i];
					// A match needs both the role id and the server id from the request.
					if (t_info.roleId == self.enemyRoleID && t_info.serviceId == self.enemyServerID)
					{
						if (proto.enemyHeroList != null)
						{
							for (int j = 0, count = proto.enemyHeroList.Length; j < count; ++j)
							{
								// Same lookup and fill pattern as our side, applied to this
								// opponent's groups.
								AISHeroInfo heroInfo = new AISHeroInfo();
								if (t_info.heroGroups.Length >= proto.enemyHeroList[j].team - 1 && t_info.heroGroups[proto.enemyHeroList[j].team - 1].ContainsKey((int)proto.enemyHeroList[j].heroID))
								{
									heroInfo = t_info.heroGroups[proto.enemyHeroList[j].team - 1][(int)proto.enemyHeroList[j].heroID];
								}
								heroInfo = CreateAISHeroInfo(heroInfo, proto.enemyHeroList[j]);
							}
						}
						// Stores the reply's talent array on the opponent and marks this opponent
						// as the current one for the fight.
						t_info.giftRightArrList = proto.giftRightArr;
						ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerData = t_info;
						// The event fires only when an opponent matches. If none matches, handling
						// ends silently.
						ZEventCenter.DispatchEvent(new ZEvent("PVP_ARENAINTERSERVICE_15007"));
						return;
					}
				}
				#endregion
			}
		}
	}

	/// <summary>
	/// Writes the server's hero detail into heroInfo.heroUnit, creating the unit from the hero id
	/// if there is none yet, then returns the same heroInfo.
	/// </summary>
	private AISHeroInfo CreateAISHeroInfo(AISHeroInfo heroInfo, Response15007.HeroInfo rHeroInfo)
	{
		if (heroInfo.heroUnit == null)
		{
			heroInfo.heroUnit = new HeroUnit(rHeroInfo.heroID);
		}
		heroInfo.heroUnit.id = rHeroInfo.heroID;
		heroInfo.heroUnit.state = (HERO_STATE)rHeroInfo.state;
		heroInfo.heroUnit.lv = rHeroInfo.lv;
		heroInfo.heroUnit.exp = rHeroInfo.exp;
		heroInfo.heroUnit.starLevel = rHeroInfo.starLevel;
		heroInfo.heroUnit.soulLevel = rHeroInfo.soulLevel;
		// location and evolveLevel arrive as numbers and are cast straight to the HERO_LINEUP and
		// HERO_EVOLVE_LEVEL enums.
		heroInfo.heroUnit.lineup = (HERO_LINEUP)rHeroInfo.location;
		heroInfo.heroUnit.quatily = (HERO_EVOLVE_LEVEL)rHeroInfo.evolveLevel;
		heroInfo.heroUnit.power = rHeroInfo.power;
		heroInfo.heroUnit.godEquipStarLv = rHeroInfo.heavenStars;

		if (rHeroInfo.equipList != null)
		{
			for (int i = 0; i < rHeroInfo.equipList.Length; i++)
			{
				EquipUnit info = new EquipUnit();
				info.id = rHeroInfo.equipList[i].itemID;
				info.equipId = rHeroInfo.equipList[i].equipID;
				info.heroId = rHeroInfo.equipList[i].heroID;
				info.strengthenLv = rHeroInfo.equipList[i].strengthenLevel;
				info.refineLv = rHeroInfo.equipList[i].refineLevel;
				info.strengthenCurExp = rHeroInfo.equipList[i].strengthenValue;
				info.refineCurExp = rHeroInfo.equipList[i].refineValue;
				info.state = rHeroInfo.equipList[i].state;
				info.starsLv = rHeroInfo.equipList[i].starLevel;
				// Each equip is assigned into the hero by its EquipType, so a later equip with the
				// same type takes that slot.
				heroInfo.heroUnit.AssinEquipData(info, info.EquipType);
			}
		}

		if (rHeroInfo.skillList != null)
		{
			for (int i = 0; i < rHeroInfo.skillList.Length; i++)
			{
				// Only skills already in the unit's skillList are updated and set to state 1; a
				// skill id missing from the list is ignored.
				for (int j = 0; j < heroInfo.heroUnit.skillList.Count; j++)
				{
					if (heroInfo.heroUnit.skillList[j].id == rHeroInfo.skillList[i].skillID)
					{
						heroInfo.heroUnit.skillList[j].level = rHeroInfo.skillList[i].level;
						heroInfo.heroUnit.skillList[j].state = 1;
					}
				}
			}
		}

		// attInfo is read without a null check, so every hero entry is expected to include it.
		heroInfo.heroUnit.attack = rHeroInfo.attInfo.attack;
		heroInfo.heroUnit.phy_def = rHeroInfo.attInfo.phy_def;
		heroInfo.heroUnit.mag_def = rHeroInfo.attInfo.mag_def;
		heroInfo.heroUnit.hp = rHeroInfo.attInfo.hp;
		heroInfo.heroUnit.hitrate = rHeroInfo.attInfo.hitrate;
		heroInfo.heroUnit.dodge = rHeroInfo.attInfo.dodge;
		heroInfo.heroUnit.destroy = rHeroInfo.attInfo.destory;
		heroInfo.heroUnit.block = rHeroInfo.attInfo.block;
		heroInfo.heroUnit.crit = rHeroInfo.attInfo.crit;
		heroInfo.heroUnit.anticrit = rHeroInfo.attInfo.anticrit;

		// crit_hurt is overwritten only by a positive value; 0 keeps the unit's existing crit
		// damage.
		if (rHeroInfo.attInfo.crit_hurt > 0)
		{
			heroInfo.heroUnit.crit_hurt = rHeroInfo.attInfo.crit_hurt;
		}

		heroInfo.heroUnit.damage_reflect = rHeroInfo.attInfo.damage_reflect;
		heroInfo.heroUnit.heal_bonus = rHeroInfo.attInfo.heal_bonus;
		heroInfo.heroUnit.damage_bonus = rHeroInfo.attInfo.damage_bonus;
		heroInfo.heroUnit.damage_reduce = rHeroInfo.attInfo.damage_reduce;
		heroInfo.heroUnit.real_damage = rHeroInfo.attInfo.real_damage;
		heroInfo.heroUnit.firm = rHeroInfo.attInfo.firm;
		heroInfo.heroUnit.pure = rHeroInfo.attInfo.pure;
		heroInfo.heroUnit.stubborn = rHeroInfo.attInfo.stubborn;
		heroInfo.heroUnit.hitrate_per = rHeroInfo.attInfo.hitrate_per;
		heroInfo.heroUnit.dodge_per = rHeroInfo.attInfo.dodge_per;
		heroInfo.heroUnit.destory_per = rHeroInfo.attInfo.destory_per;
		heroInfo.heroUnit.block_per = rHeroInfo.attInfo.block_per;
		heroInfo.heroUnit.crit_per = rHeroInfo.attInfo.crit_per;
		heroInfo.heroUnit.anticrit_per = rHeroInfo.attInfo.anticrit_per;

		// A missing petInfo removes any pet, so a reused unit never keeps a pet the server no
		// longer reports.
		if (rHeroInfo.petInfo != null)
		{
			heroInfo.heroUnit.wearPet = new PetUnit(rHeroInfo.petID, rHeroInfo.petInfo.petItemID);
			heroInfo.heroUnit.wearPet.Assin(rHeroInfo.petInfo);
		}
		else
		{
			heroInfo.heroUnit.wearPet = null;
		}

		if (rHeroInfo.secretBookList != null)
		{
			for (int i = 0; i < rHeroInfo.secretBookList.Length; i++)
			{
				// Each secret book is placed by its 1-based position: position 1 goes to
				// armsBookList[0] and position 3 to armsBookList[2].
				ArmsBookUnit data = new ArmsBookUnit(rHeroInfo.secretBookList[i].excelID);
				data.Assin(rHeroInfo.secretBookList[i]);

				heroInfo.heroUnit.armsBookList[rHeroInfo.secretBookList[i].position - 1] = data;
			}
		}

		return heroInfo;
	}
	#endregion

	#region 15009 刷新竞技场战力
	/// <summary>
	/// 刷新竞技场战力
	/// </summary>
	public void Req15009(Fighting[] fightings)
	{
		Request15009 proto = new Request15009();
		// Sends only heroID, location and team for each hero; the server works out the power of
		// that lineup.
		proto.fightingList = new Request15009.Fighting[fightings.Length];
		for (int i = 0; i < proto.fightingList.Length; ++i)
		{
			proto.fightingList[i] = new Request15009.Fighting();
			proto.fightingList[i].heroID = fightings[i].heroID;
			proto.fightingList[i].location = fightings[i].location;
			proto.fightingList[i].team = fightings[i].team;
		}

		JsClient.instance.Request("15009", proto);
	}
	/// <summary>
	/// 刷新竞技场战力
	/// </summary>
	public void Res15009(ServerMessage serverMsg)
	{
		if (serverMsg.code == 0)
		{
			Response15009 proto = (serverMsg.msgBody as Response15009);
			// Only our player's power changes. It assumes Res15001 already created ourPlayerData.
			ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData.power = proto.power;
			ZEventCenter.DispatchEvent(new ZEvent("PVP_ARENAINTERSERVICE_15009"));
		}
	}
	#endregion

	#region 15011 请求排名奖励信息
	/// <summary>
	/// 请求排名奖励信息
	/// </summary>
	public void Req15011()
	{
		Request15011 proto = new Request15011();

		JsClient.instance.Request("15011", proto);
	}
	/// <summary>
	/// 请求排名奖励信息
	/// </summary>
	public void Res15011(ServerMessage serverMsg)
	{
		if (serverMsg.code == 0)
		{
			Response15011 proto = (serverMsg.msgBody as Response15011);
			// The list is still sent, empty, when the reply has no items, so listeners always
			// receive a list.
			List<PropUnit> items = new List<PropUnit> ();
			if(proto.itemList != null)
			{
				for(int i = 0; i < proto.itemList.Length; i++)
				{
					PropUnit unit = new PropUnit();
					unit.id = proto.itemList[i].itemID;
					unit.num = proto.itemList[i].itemNum;
					items.Add(unit);
				}
			}
			ZEventCenter.DispatchEvent(new ZEvent("PVP_ARENAINTERSERVICE_15011", items));
		}
	}
	#endregion

	#region 15013 领取积分奖励
	/// <summary>
	/// 领取积分奖励
	/// </summary>
	/// <param name="id">领取奖励的区域id</param>
	public void Req15013(uint id)
	{
		Request15013 proto = new Request15013();
		// id selects which score reward tier to claim.
		proto.id = id;

		JsClient.instance.Request("15013", proto);
	}
	/// <summary>
	/// 领取积分奖励
	/// </summary>
	public void Res15013(ServerMessage serverMsg)
	{
		if (serverMsg.code == 0)
		{
			Response15013 proto = (serverMsg.msgBody as Response15013);
			Request15013 self = (serverMsg.self as Request15013);
			if(proto.itemList != null)
			{
				for(int i = 0; i < proto.itemList.Length; i++)
				{
					PropUnit unit = new PropUnit();
					unit.id = proto.itemList[i].itemID;
					unit.num = proto.itemList[i].itemNum;
					
					// Each granted item is queued in propData's reward list, which the rewards
					// view opened below then shows.
					ALDAREX.GameDataMgr.propData.AddRewardsList(unit);
				}
			}

			List<uint> integralList = new List<uint>();
			if(proto.honorList != null)
            {
				for (int i = 0; i < proto.honorList.Length; i++)
				{
					// Removes repeated honor ids while keeping their first order. Example:
					// [100,200,100] becomes [100,200].
					if (!integralList.Contains(proto.honorList[i]))
					{
						integralList.Add(proto.honorList[i]);
					}
				}
			}
			// The stored claimed list is replaced wholesale with the reply's deduplicated list.
			ALDAREX.GameDataMgr.arenaInterServiceData.integralList = integralList;
			ALDAREX.FaceCenter.OpenRewardsFace();
			ZEventCenter.DispatchEvent(new ZEvent("PVP_ARENAINTERSERVICE_15013", integralList));
		}
	}
	#endregion

	#region 15015 等级排行榜
	/// <summary>
	/// 等级排行榜
	/// </summary>
	/// <param name="arenaLv">请求的竞技场段位</param>
	public void Req15015(int arenaLv)
	{
		Request15015 proto = new Request15015();
		// The rank board is requested for a single arena level.
		proto.arenaLv = arenaLv;

		JsClient.instance.Request("15015", proto);
	}
	/// <summary>
	/// 等级排行榜
	/// </summary>
	public void Res15015(ServerMessage serverMsg)
	{
		if (serverMsg.code == 0)
		{
			Response15015 proto = (serverMsg.msgBody as Response15015);
			
			List<AISRankInfo> rankList = new List<AISRankInfo>();
			// A missing or empty board still raises the event with an empty list.
			if(proto.rankList != null && proto.rankList.Length > 0)
            {
				for(int i = 0; i < proto.rankList.Length; i++)
				{
					AISRankInfo info = new AISRankInfo();
					info.name = proto.rankList[i].name;
					info.lv = proto.rankList[i].lv;
					info.vipLv = proto.rankList[i].vipLv;
					info.power = proto.rankList[i].power;
					info.server = proto.rankList[i].server;
					info.serverID = proto.rankList[i].serverID;
					info.roleID = proto.rankList[i].roleID;
					info.score = proto.rankList[i].score;
					info.rank = proto.rankList[i].rank;
					info.arenaLv = proto.rankList[i].arenaLv;
					info.leader = new AISRankInfo.Leader();
					// Each rank entry's leader is read directly, so the server is expected to send
					// one for every row.
					info.leader.heroID = proto.rankList[i].leader.heroID;
					info.leader.star = proto.rankList[i].leader.star;
					info.leader.heroAwakenLv = proto.rankList[i].leader.awakeLv;
					info.leader.evolveLevel = proto.rankList[i].leader.evolveLevel;
					info.head = proto.rankList[i].head;
					info.headFrame = proto.rankList[i].headFrame;
					rankList.Add(info);
				}
			}
			
			// Event arguments: the built list, then arenaLv, power and rank taken from the reply.
			ZEventCenter.DispatchEvent(new ZEvent("PVP_ARENAINTERSERVICE_15015", rankList, proto.arenaLv, proto.power, proto.rank));
		}
	}
	#endregion

	#region 15017 对战记录
	/// <summary>
	/// 对战记录
	/// </summary>
	public void Req15017()
	{
		// Empty request; the server returns this player's recent fight records.
		Request15017 proto = new Request15017();

		JsClient.instance.Request("15017", proto);
	}
	/// <summary>
	/// 对战记录
	/// </summary>
	public void Res15017(ServerMessage serverMsg)
	{
		if (serverMsg.code == 0)
		{
			Response15017 proto = (serverMsg.msgBody as Response15017);

			List<AISRecord> recordList = new List<AISRecord>();
			if(proto != null && proto.records != null && proto.records.Length > 0)
            {
				for (int i = 0; i < proto.records.Length; i++)
				{
					
					// Only records whose battle string contains '*' are kept; any other record is
					// skipped entirely.
					if (proto.records[i].battle.Contains("*"))
					{
						AISRecord info = new AISRecord();
						info.isWin = proto.records[i].isWin;
						info.scoreChange = proto.records[i].scoreChange;
						info.time = proto.records[i].time;
						info.battle = proto.records[i].battle;

						// The raw battle string is kept and also parsed into the record's own
						// fields.
						info.Parse(proto.records[i].battle);
                        info.des = proto.records[i].des;
						info.power = proto.records[i].power;
						info.lv = proto.records[i].lv;
						info.name = proto.records[i].name;
						info.roleID = proto.records[i].roleID;
						info.serverID = proto.records[i].serverID;
						info.head = proto.records[i].head;
						info.headFrame = proto.records[i].headFrame;
						info.leader = new AISRecord.Leader();
						info.leader.heroID = proto.records[i].leader.heroID;
						info.leader.star = proto.records[i].leader.star;
						info.leader.heroAwakenLv = proto.records[i].leader.awakeLv;
						info.leader.evolveLevel = proto.records[i].leader.evolveLevel;

						recordList.Add(info);
					}
				}
			}

			// Sorts by time, newest first. Example: times 10, 30, 20 end up ordered 30, 20, 10,
			// and equal times compare as 0.
			recordList.Sort((a, b) =>
			{
				return a.time > b.time ? -1 : a.time == b.time ? 0 : 1;
			});
			ZEventCenter.DispatchEvent(new ZEvent("PVP_ARENAINTERSERVICE_15017", recordList));
		}
	}
	#endregion
}

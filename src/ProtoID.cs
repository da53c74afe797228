/// <summary>
/// Holds the message codes of the client–server protocol as public const strings, grouped by game
/// feature under Chinese headers. Each value is a decimal code, except PRO_UPLEVL and
/// PRO_VIP_000001, whose values are their own names. Every name beginning REQ_ has an odd value and
/// every name containing PUSH has an even one; other names follow no parity rule. The struct has no
/// instance state, so callers read members as ProtoID.NAME. Because the members are const, the
/// compiler copies each value into the code that uses it, so changing a value means rebuilding
/// every caller. Two values, 10702 and 16395, are each declared under two names.
/// </summary>
public struct ProtoID
{
	//模块定义：
	//玩家与装备
	public const string PRO_LOGIN = "10001";
	/// <summary>
	/// This code and the others in the player group are odd and fall between 10001 and 10083. The
	/// same group's pushes further down (10002–10012 and 10018) are even.
	/// </summary>
	public const string PRO_PLAYER_INIT = "10003";
	public const string PRO_PROP_USING = "10005";
	public const string PRO_EQUIP_STRENGTHEN = "10007";
	public const string PRO_EQUIP_REFINE = "10009";
	public const string PRO_BAOWU_STRENGTHEN = "10011";
	public const string PRO_BAOWU_REFINE = "10013";
	public const string PRO_EQUIP_PUT = "10015";
	public const string PRO_EQUIP_TAKE = "10017";
	/// <summary>
	/// Declared next to the 10015/10017 put and take codes, but its value is 10081. That puts it
	/// between the game-init codes 10079 and 10083 declared below, so declaration order does not
	/// follow numeric order.
	/// </summary>
	public const string PRO_EQUIP_ONEKEY_TAKE = "10081";
	public const string PRO_BOX_USING = "10019";
	/// <summary>
	/// In the 100xx band, codes from several groups interleave. 10021–10027 are chapter codes,
	/// 10029 is this exchange, 10031 is a chapter count and 10033 is the other-player lookup. 10035
	/// is the hero skill time, 10037 is the one-key strengthen and 10039–10043 are recovery codes.
	/// </summary>
	public const string PRO_EXCHANGE = "10029";
	public const string PRO_YIJIAN_STRENGTHEN = "10037";
	public const string PRO_YIJIAN_HUANZHUANG = "00000";
	/// <summary>
	/// This star code (14551) and the gem-stone codes 14601–14609 below are in the 14xxx range, far
	/// from the 10xxx equipment codes around them. A search by number band for equipment messages
	/// has to cover both ranges.
	/// </summary>
	public const string PRO_EQUIP_UPSTARS = "14551";
	public const string PRO_EQUIP_GENSTONE_PUT = "14601";
	public const string PRO_EQUIP_GENSTONE_TACK = "14603";
	public const string PRO_EQUIP_GENSTONE_ONEKEY_PUT = "14605";
	public const string PRO_EQUIP_GENSTONE_COMPOSE = "14607";
	/// <summary>
	/// 10065 comes right after 10063, the equipment-rebirth code declared in the recovery group,
	/// not next to the other equipment codes.
	/// </summary>
	public const string PRO_EQUIP_UPGRADE = "10065";
	public const string PRO_EQUIP_ONECLICKUNINSTALL = "14609";
	/// <summary>
	/// The pushes from here on are even. With 10014 and 10016 from the chapter group and 10018
	/// below, they fill every even slot from 10002 to 10018; 10020, the daily push, follows.
	/// </summary>
	public const string PRO_PLAYER_PUSH = "10002";
	public const string PRO_PLAYER_PUSH_UNIT = "10004";
	public const string PRO_PROP_PUSH = "10006";
	public const string PRO_EQUIP_PUSH = "10008";
	public const string PRO_EQUIP_DELETE = "10010";
	public const string PRO_EQUIP_UPDATE = "10012";
	public const string PRO_PUSH_10018 = "10018";
	public const string PRO_PLAYER_CHANGEHEADICON = "10053";
	/// <summary>
	/// This value is the member's own name, not a number. Parsing it with int.Parse throws
	/// FormatException, and it can never equal any of the numeric codes.
	/// </summary>
	public const string PRO_UPLEVL = "PRO_UPLEVL";
	/// <summary>
	/// The initialisation requests 10071–10083 step by two. The one gap, 10081, is the one-key
	/// take-off code declared earlier in this group.
	/// </summary>
	public const string PRO_PLAYER_GAME_INIT = "10071";
	public const string PRO_PLAYER_PVP_INIT = "10073";
	public const string PRO_PLAYER_MAIL_INIT = "10075";
	public const string PRO_PLAYER_CHAT_INIT = "10077";
	public const string PRO_PLAYER_SOCIETY_INIT = "10079";
	public const string PRO_PLAYER_GAME_INIT_02 = "10083";
	/// <summary>
	/// 20000 is the highest numeric code in the struct and the only one at or above 20000; the next
	/// highest is 19011.
	/// </summary>
	public const string PUSH_PLAYER_GETOUTGAME = "20000";
	//英雄
	public const string PRO_HERO_LIST = "10301";
	/// <summary>
	/// The hero requests use odd codes from 10301 to 10339, and the pushes declared lower in this
	/// group use even codes from 10302 to 10314. 10336 (awaken) is even but is not named as a push,
	/// so parity cannot tell requests from pushes in this group.
	/// </summary>
	public const string PRO_HERO_INFO = "10303";
	public const string PRO_HERO_SAVE_LINEUP = "10305";
	public const string PRO_HERO_WUHUN = "10307";
	public const string PRO_HERO_WUHUN_SHENGJI = "10309";
	public const string PRO_HERO_JINHUA_SHENGJI = "10315";
	public const string PRO_HERO_JINHUA_SHENGXING = "10317";
	public const string PRO_HERO_PEIYANG = "10319";
	public const string PRO_HERO_PEIYANG_PROP = "10321";
	public const string PRO_HERO_PEIYANG_YUANBAO = "10323";
	public const string PRO_HERO_PEIYANG_SAVE = "10325";
	public const string PRO_HERO_SHENGJI = "10327";
	public const string PRO_HERO_ONLINE_INFO = "10329";
	public const string PRO_HERO_WUHUN_SHENGJI_ONEKEY = "10339";
	/// <summary>
	/// The skill codes 10501–10505 form their own band above the 103xx hero codes. The skill-time
	/// code on a later line (10035) sits in the player band instead.
	/// </summary>
	public const string PRO_HERO_BUY_SKILLPOINT = "10501";
	public const string PRO_HERO_LEARN_SKILL = "10503";
	public const string PRO_HERO_LEARN_SKILL_ALL = "10505";
	public const string PRO_HERO_SKILL_TIME = "10035";
	public const string PRO_HERO_COMPOSE = "10331";
	/// <summary>
	/// 10471 and its push 10472 lie between the hero-star codes (10451–10457) and the skill codes
	/// that start at 10501.
	/// </summary>
	public const string PRO_HERO_ZHANHUN_UP = "10471";
	public const string PRO_HERO_SLOT_BUY = "10335";
	public const string PRO_HERO_AWAKEN = "10336";
	/// <summary>
	/// 16101 is far above the other hero codes, just below the 16111–16115 codes of the later 勇武战令
	/// section.
	/// </summary>
	public const string PRO_HERO_FLYUP = "16101";
	public const string PRO_HERO_ZHUANHUN_PUSH = "10472";
	/// <summary>
	/// Every hero push from here to 10314 is even, directly after the odd hero requests
	/// 10301–10309.
	/// </summary>
	public const string PRO_HERO_PUSH_INFO = "10302";
	public const string PRO_HERO_PUSH_INFO_LIST = "10314";
	public const string PRO_HERO_PUSH_ATTRIBUTE = "10304";
	public const string PRO_HERO_PUSH_INFO_UNIT = "10306";
	public const string PRO_HERO_PUSH_SKILL = "10308";
	public const string PRO_ALLHERO_PUSH_ATTRIBUTE = "10310";
	public const string PRO_ALLHERO_PUSH_INFO_UNIT = "10312";
	/// <summary>
	/// The god-equipment codes 10401–10409 step by two, and the run continues outside this group.
	/// 10411 is the god-equipment recovery code, and 10413–10421 are REQ_GODUPSTAR_OPERATE through
	/// REQ_GODGEMEQUIP_ONEEQUIP near the end of the struct.
	/// </summary>
	public const string PRO_GODEQUIP_STRENG = "10401";
	public const string PRO_GODEQUIP_AWAKEN = "10403";
	public const string PRO_GODEQUIP_REFINEINFO = "10405";
	public const string PRO_GODEQUIP_REFINE = "10407";
	public const string PRO_GODEQUIP_REFINESURE = "10409";
	/// <summary>
	/// 14301 and its push 14302 are consecutive; the other lucky-draw codes from 14303 to 14313 are
	/// odd.
	/// </summary>
	public const string PRO_LUCKYDRAW_INFO = "14301";
	public const string PRO_LUCKYDRAW_PUSH_INFO = "14302";
	public const string PRO_LUCKYDRAW_AGAIN = "14303";
	public const string PRO_LUCKYDRAW_REFRESH = "14305";
	public const string PRO_LUCKYDRAW_START = "14307";
	public const string PRO_LUCKYDRAW_SHOWDOWN = "14309";
	public const string PRO_LUCKYDRAW_BIGSHOWDOWN = "14311";
	public const string PRO_LUCKYDRAW_BUY = "14313";
	public const string PRO_KINGINVESTMENT_REWARD = "14501";
	public const string PRO_KINGINVESTMENT_PUSH = "14502";
	public const string PRO_KINGINVESTMENT_INFO = "14503";
	/// <summary>
	/// The turntable codes 12677–12685 interleave with the soul-box codes. 12675 and 12683 belong
	/// to PRO_SOUL_BOX and PRO_SOUL_BOX_INFO, so this band is shared by two features.
	/// </summary>
	public const string PRO_RAIDERSTURNTABLE_INFO = "12677";
	public const string PRO_RAIDERSTURNTABLE_TURNTABLE = "12679";
	public const string PRO_RAIDERSTURNTABLE_TURNTABLE_TEN = "12685";
	public const string PRO_RAIDERSTURNTABLE_REFRESH = "12681";
	/// <summary>
	/// 15311 takes the next odd value after the integral-draw requests 15301–15309 declared just
	/// below. The refresh-type code 16341 sits between the VIP codes (16331–16334) and the handbook
	/// codes (16351+); neither is near the other turntable codes.
	/// </summary>
	public const string PRO_RAIDERSTURNTABLE_REWARDBOX = "15311";
	public const string PRO_RAIDERSTURNTABLE_REFRESHTYPE = "16341";
	/// <summary>
	/// 15300 is the even push of this group. The requests 15301–15309 are odd, and 15311, declared
	/// above as a turntable reward box, takes the next odd value.
	/// </summary>
	public const string PRO_INTEGRALDRAW_PUSH = "15300";
	public const string PRO_INTEGRALDRAW_INFO = "15301";
	public const string PRO_INTEGRALDRAWONCE_TURN = "15303";
	public const string PRO_INTEGRALDRATEN_TURN = "15305";
	public const string PRO_INTEGRALDRAWEXCHANGE_INFO = "15307";
	public const string PRO_INTEGRALDRAWBOX_REWARD = "15309";
	//关卡
	public const string PRO_CHAPTER_ENTER = "10021";
	/// <summary>
	/// Exit (10023) and sweep (10027) are declared before the reward box (10025), so declaration
	/// order does not follow numeric order in this group.
	/// </summary>
	public const string PRO_CHAPTER_EXIT = "10023";
	public const string PRO_CHAPTER_SWEEP = "10027";
	public const string PRO_CHAPTER_REWARD_BOX = "10025";
	/// <summary>
	/// 10031, 10049 and 10057 fall among the player and guide codes, not next to the 10021–10027
	/// chapter codes.
	/// </summary>
	public const string PRO_TAIXU_ENTER_COUNT = "10031";
	public const string PRO_MINGJIANGCE_ENTER_COUNT = "10049";
	public const string PRO_REWARD_SPECIAL_BOX = "10057";
	/// <summary>
	/// 12063 and 12065 lie inside the shop band 12051–12069 rather than with the other chapter
	/// codes.
	/// </summary>
	public const string PRO_CHAPTER_REST_COUNT = "12063";
	public const string PRO_CHAPTER_GET_REST_COUNT = "12065";
	/// <summary>
	/// 13701 and its push 13702 are the only 137xx values in the struct.
	/// </summary>
	public const string PRO_CHAPTER_AIM_BOX = "13701";
	public const string PRO_CHAPTER_PUSH_AIM_BOX = "13702";
	/// <summary>
	/// This name starts with PPO_ rather than PRO_, and any reference must use that spelling.
	/// </summary>
	public const string PPO_CHAPTER_PUSH_BOX = "10016";
	public const string PRO_CHAPTER_PUSH_INFO = "10014";
	public const string PRO_DAILY_PUSH_INFO = "10020";
	//竞技场
	public const string PRO_ARENA_SEARCH = "10801";
	/// <summary>
	/// 10802, 10804 and 10806 are the even codes of the arena band 10801–10819. The last two are
	/// named only by their values.
	/// </summary>
	public const string PRO_ARENA_HIGHT_RANK_REWARD = "10802";
	public const string PRO_ARENA_FIGHT = "10803";
	public const string PRO_10804 = "10804";
	public const string PRO_ARENA_FIGHT_RESULT = "10805";
	public const string PRO_10806 = "10806";
	public const string PRO_ARENA_OPEN_CHEST = "10807";
	public const string PRO_ARENA_GET_INTEGRAL_REWARD = "10809";
	public const string PRO_ARENA_GET_INTEGRAL_INFO = "10811";
	public const string PRO_ARENA_BATTLE_INFO = "10813";
	public const string PRO_ARENA_BATTLE_REPLAY = "10815";
	public const string PRO_ARENA_BATTLE_GET_REPLAY = "10817";
	/// <summary>
	/// 10819 ends the 108xx arena band. The arena video code 11157 and the cross-server arena codes
	/// 15000–15021 are declared elsewhere.
	/// </summary>
	public const string PRO_ARENA_10819 = "10819";
	//排行榜
	public const string PRO_TOP_INFO_FIGHT_POWER = "10851";
	/// <summary>
	/// The ranking codes 10851–10859 start an odd run up to 10877 that is spread over several
	/// places. 10861 is PRO_ZHANLIBIPIN_10861 and 10863 is Res10863. 10865–10871 are the
	/// cross-server worship codes, 10873/10875 are the cross-boss rank requests below, and 10877 is
	/// the peak-trial rank.
	/// </summary>
	public const string PRO_TOP_INFO_ARENA = "10853";
	public const string PRO_TOP_INFO_LEVEL = "10855";
	public const string PRO_TOP_INFO_CHECK_POINT = "10857";
	public const string PRO_TOP_INFO_GROUP = "10859";
	/// <summary>
	/// 12255 falls in the 122xx part of the shili band (12245–12271), not in the ranking band it is
	/// declared with.
	/// </summary>
	public const string Res12255 = "12255";
	public const string Res10863 = "10863";
	public const string PRO_TOP_INFO_PEAKTRIAL = "10877";
	/// <summary>
	/// 11157 falls inside the chat band 11151–11179.
	/// </summary>
	public const string PRO_ARENA_VIDEO_11157 = "11157";
	/// <summary>
	/// 10033 is in the 100xx player band. The cross-server lookup, 14111, is declared in the escort
	/// group.
	/// </summary>
	public const string PRO_CHECK_OTHER_PLAYER_INFO = "10033";
	public const string REQ_CROSSBOSS_PERSION_RANK_INFO = "10873";
	public const string REQ_CROSSBOSS_UNION_RANK_INFO = "10875";
	/// <summary>
	/// 15000 is the even entry of the cross-server arena codes. 15001–15017 follow in odd steps,
	/// and the run continues with 15019 and 15021 in the sweep section.
	/// </summary>
	public const string PRO_ARENAINTERSERVICE_15000 = "15000";
	public const string PRO_ARENAINTERSERVICE_15001 = "15001";
	public const string PRO_ARENAINTERSERVICE_15003 = "15003";
	public const string PRO_ARENAINTERSERVICE_15005 = "15005";
	public const string PRO_ARENAINTERSERVICE_15007 = "15007";
	public const string PRO_ARENAINTERSERVICE_15009 = "15009";
	public const string PRO_ARENAINTERSERVICE_15011 = "15011";
	public const string PRO_ARENAINTERSERVICE_15013 = "15013";
	public const string PRO_ARENAINTERSERVICE_15015 = "15015";
	public const string PRO_ARENAINTERSERVICE_15017 = "15017";
	/// <summary>
	/// The grab requests 15101–15119 are odd and named by their values. The even codes 15102–15110
	/// below carry PUSH in their names.
	/// </summary>
	public const string PRO_GRABINTERSERVICE_15101 = "15101";
	public const string PRO_GRABINTERSERVICE_15103 = "15103";
	public const string PRO_GRABINTERSERVICE_15105 = "15105";
	public const string PRO_GRABINTERSERVICE_15107 = "15107";
	public const string PRO_GRABINTERSERVICE_15109 = "15109";
	public const string PRO_GRABINTERSERVICE_15111 = "15111";
	public const string PRO_GRABINTERSERVICE_15113 = "15113";
	public const string PRO_GRABINTERSERVICE_15115 = "15115";
	public const string PRO_GRABINTERSERVICE_15117 = "15117";
	public const string PRO_GRABINTERSERVICE_15119 = "15119";
	public const string PRO_GRABINTERSERVICE_PUSH_15102 = "15102";
	public const string PRO_GRABINTERSERVICE_PUSH_15104 = "15104";
	public const string PRO_GRABINTERSERVICE_PUSH_15106 = "15106";
	public const string PRO_GRABINTERSERVICE_PUSH_15108 = "15108";
	public const string PRO_GRABINTERSERVICE_PUSH_15110 = "15110";
	//布阵
	public const string PRO_EMBATTLE_INFO = "10701";
	/// <summary>
	/// Shares the value 10702 with PUSH_EMBATTLE_LIST, declared later, so both names identify one
	/// message. C# rejects duplicate constant case labels, so the two names cannot both be cases in
	/// one switch.
	/// </summary>
	public const string PRO_EMBATTLE_PUSH_10702 = "10702";
	public const string PRO_EMBATTLE_STATISTICS = "10703";
	public const string PRO_EMBATTLE_RESET = "10705";
	public const string PRO_EMBATTLE_RETROACTIVE = "10707";
	//任务
	public const string PRO_TASK = "10901";
	/// <summary>
	/// 10902 is the even push of the task group; the requests 10901, 10903, 10905 and 10907 are
	/// odd.
	/// </summary>
	public const string PRO_TASK_PUSH = "10902";
	public const string PRO_TASK_REWARD = "10903";
	public const string PRO_TASK_OPENBOX = "10905";
	public const string PRO_TASK_ONEKEY = "10907";
	//回收
	public const string PRO_EQUIP_RECOVERY = "10039";
	/// <summary>
	/// The recovery codes are spread out. 10039–10043 are in the player band, 10411 is in the
	/// god-equipment run, and 10063 sits next to 10065, the equipment upgrade.
	/// </summary>
	public const string PRO_TREASURE_RECOVERY = "10041";
	public const string PRO_HERO_RECOVERY = "10043";
	public const string PRO_GODEQUIP_RECOVERY = "10411";
	public const string PRO_EQUIPREBORN_RECOVERY = "10063";
	//夺宝
	public const string PRO_ROB_SELECT_OTHER = "11051";
	/// <summary>
	/// The rob codes from 11051 to 11063 are odd; 11052, the last member of this group, is the only
	/// even one.
	/// </summary>
	public const string PRO_ROB_ROBOT_GET = "11053";
	public const string PRO_ROB_FUBEN_ENTER = "11055";
	public const string PRO_ROB_FUBEN_GET = "11057";
	public const string PRO_ROB_NONWAR_USE = "11059";
	public const string PRO_ROB_LOG = "11061";
	public const string PRO_ROB_BUY_NONWAR = "11063";
	public const string PRO_11052 = "11052";
	//GM
	public const string PRO_GM = "11101";
	/// <summary>
	/// 19011 and the GM codes 19001–19005 at the end of the struct are the only 19xxx values. 11101
	/// above is far from them.
	/// </summary>
	public const string PRO_19011 = "19011";
	//鸿蒙协议
	public const string KRUUNU_12001 = "12001";                      //12001;//登录数据请求
	/// <summary>
	/// From 12009 on, every value in this 12001–12031 run is odd, whether its comment calls it a
	/// request or a response. 12004, a request, is also declared before 12003, so neither parity
	/// nor order shows direction here.
	/// </summary>
	public const string KRUUNU_12002 = "12002";						 //12002;//登录数据响应
    public const string KRUUNU_12004 = "12004";                      //12004;//鸿蒙SDK账户登录协议请求
    public const string KRUUNU_12003 = "12003";                      //12003;//鸿蒙SDK账户转登录协议请求
    public const string KRUUNU_12005 = "12005";                      //12005;//鸿蒙SDK账户登录协议响应
    public const string KRUUNU_12006 = "12006";	                     //12006;//SDK绑定/解绑账户协议请求
    public const string KRUUNU_12007 = "12007";                      //12007;//SDK绑定/解绑账户协议响应
    public const string KRUUNU_12009 = "12009";                      //12009;//修改游客的名字请求无响应
    public const string KRUUNU_12011 = "12011";                      //12011;//名字修改记录请求
    public const string KRUUNU_12013 = "12013";                      //12013;//名字修改记录响应
    public const string KRUUNU_12015 = "12015";                      //12015;//名字修改记录推送
	public const string KRUUNU_12017 = "12017";						 //12017游戏公告请求
	public const string KRUUNU_12019 = "12019";						 //12019游戏公告响应
	public const string KRUUNU_12021 = "12021";						 //12021绑定响应
	public const string KRUUNU_12023 = "12023";						 //12023修改游客的名字响应
	/// <summary>
	/// 12025/12027 and 12029/12031 carry the same comments, so only the names and values tell the
	/// two pairs apart.
	/// </summary>
	public const string KRUUNU_12025 = "12025";						 //12025Token重新登录请求
	public const string KRUUNU_12027 = "12027";						 //12027Token重新登录响应
	public const string KRUUNU_12029 = "12029";						 //12029Token重新登录请求
	public const string KRUUNU_12031 = "12031";						 //12031Token重新登录响应
	//冥格
	public const string PRO_MINGGE_MINGGELIEBIAO = "10952";		    //10952;//冥格列表请求
    /// <summary>
    /// Even codes 10952–10958 and odd codes 10951–10969 interleave here. The comments call 10952 a
    /// request, so parity does not show direction. 10971, the daily-task sweep code in the sweep
    /// section, takes the next odd value after 10969.
    /// </summary>
    public const string PRO_MINGGE_SHANCHUZHUANGBEI = "10954";       	// 10954;//删除装备
    public const string PRO_MINGGE_GENGXINMINGGE = "10956";	            // 10956;//刷新冥格
    public const string PRO_MINGGE_ZHUANGBEIMINGGE = "10951";       	// 10951;//镶嵌冥格
    public const string PRO_MINGGE_XIEXIAMINGGE = "10953";		        // 10953;//卸下冥格
    public const string PRO_MINGGE_SHENGJIMINGGE = "10955";		        // 10955;//升级冥格
    public const string PRO_MINGGE_FENGJIEMINGGE = "10957";             // 10957;//分解冥格
    public const string PRO_MINGGE_YIJIEFENGJIE = "10965";              // 10965;//冥格一键分解
    public const string PRO_MINGGE_YIJIEZHUANGBEI = "10967";            // 10967;//冥格一键装备
    public const string PRO_MINGGE_YINGXIONGMINGGESHUAXIN = "10958";    // 10958;//英雄冥格刷新
    public const string PRO_MINGGE_QIFUJIEMIANXINXI = "10959";			// 10959;//请求祈福界面信息
    public const string PRO_MINGGE_QIFUYICI = "10961";					// 10961;//请求一次祈福
    public const string PRO_MINGGE_QIFUSHICI = "10963";					// 10963;//请求十次祈福
    public const string PRO_MINGGE_XIEZAI = "10969";					// 10969;//卸载英雄所有冥格
	//聊天
	public const string PRO_LIAOTIAN_XINXITUISONG = "11152";		    //11152 聊天-消息推送
    /// <summary>
    /// The chat and group codes from 11151 to 11179 are mostly odd. 11152 and 11154 are pushes, and
    /// 11156, also even, is commented as a request. The arena video code 11157 sits inside this
    /// band.
    /// </summary>
    public const string PRO_LIAOTIAN_SILIAO = "11151";		            //11151 聊天-私聊请求
    public const string PRO_LIAOTIAN_SHIJIE = "11153";		            //11153 聊天-世界请求
    public const string PRO_LIAOTIAN_SHILI = "11155";		            //11155 聊天-实力聊天请求
    public const string PRO_LIAOTIAN_CAMPFIGHT = "11159";		        //11159 聊天-阵营战聊天请求
    public const string PRO_CREATGROUPID_11161 = "11161";		        //11161;//创建群组
    public const string PRO_CREATGROUPID_11163 = "11163"; 		        //11163;//群组信息
    public const string PRO_CREATGROUPID_11165 = "11165";		        //11165;//群聊聊天
    public const string PRO_JOINGROUPID_11167 = "11167";			    //11167;//加入群
    public const string PRO_JOINGROUPID_11169 = "11169";			    //11169;//群员
    public const string PRO_JOINGROUPID_11171 = "11171";			    //11171;//群员数量
    public const string PRO_GETGROUPID_11173 = "11173";			        //11173;//查询公会信息
    public const string PRO_LIAOTIAN_KUAFU = "11177";                   //11177;//聊天-跨服聊天请求
    public const string PRO_LIAOTIAN_GVETEAMCHAT = "11179";             //11179;//请求世界Boss队伍聊天
    public const string PRO_LIAOTIAN_XITONGTUISONG = "11154";		    //11154 系统推送

    public const string PRO_LIAOTIAN_11156 = "11156";                   //聊天-副本聊天请求
    //商店协议
    public const string PRO_SHOP_12051 = "12051";                       //12051;//商店列表请求
    /// <summary>
    /// 12052 is the only even shop code. 12061 is odd although its comment calls it a push. The
    /// chapter rest-count codes 12063 and 12065 lie inside this 12051–12069 band.
    /// </summary>
    public const string PRO_SHOP_12052_PUSH = "12052";                  //12052;//商店列表推送
    public const string PRO_SHOP_12053 = "12053";                       //12053;//商店刷新请求
    public const string PRO_SHOP_12055 = "12055";                       //12055;//商店购买请求
    public const string PRO_SHOP_12057 = "12057";                       //12057;//获取随机盘商店请求
    public const string PRO_SHOP_12059 = "12059";                       //12059;//随机商店购买物品请求
    public const string PRO_SHOP_12061 = "12061";                       //12061;//随机商店单个商品刷新推送
    public const string PRO_SHOP_12067 = "12067";                       //兑换商店商品购买请求
    public const string PRO_SHOP_12069 = "12069";                       //随机商店商品刷新请求
	//实力
    public const string PRO_SHILI_12179 = "12179";                      //12179;//实力信息请求
    /// <summary>
    /// The shili codes spread from 12179 to 12271 and share that band with other features. 12182
    /// (red packet), 12184 (name-change push), 12217–12223 (dice) and 12225–12243 (red packets) all
    /// lie inside it.
    /// </summary>
    public const string PRO_SHILI_12181 = "12181";                      //12181;//请求升级实力建筑
    public const string PRO_SHILI_12183 = "12183";                      //12183;//请求升级英雄
    public const string PRO_SHILI_12185 = "12185";                      //12185;//请求科技升级
    public const string PRO_SHILI_12187 = "12187";                      //12187;//请求升级科技列表
    public const string PRO_SHILI_12189 = "12189";                      //12189;//请求联盟列表
    public const string PRO_SHILI_12191 = "12191";                      //12191;//请求全部战报
    public const string PRO_SHILI_12193 = "12193";                      //12193;//请求邀请联盟
    public const string PRO_SHILI_12195 = "12195";                      //12195;//回复联盟邀请
    public const string PRO_SHILI_12197 = "12197";                      //12197;//请求科技升级后属性
    public const string PRO_SHILI_12199 = "12199";                      //12199;//请求升级后实力建筑文本
    public const string PRO_SHILI_12201 = "12201";                      //12201;//请求实力捐献
    public const string PRO_SHILI_12203 = "12203";                      //12203;//请求捐献信息
    public const string PRO_SHILI_12205 = "12205";                      //12205;//新的联盟邀请通知
    public const string PRO_SHILI_12207 = "12207";                      //12207;//联盟其他成员列表
    public const string PRO_SHILI_12209 = "12209";                      //12209;//请求玩家今日金钱状态

	public const string PRO_SHILI_12211 = "12211";                      //12211;//联盟录用
    public const string PRO_SHILI_12213 = "12213";                      //12213;//联盟创建
    public const string PRO_SHILI_12215 = "12215";                      //12215;//联盟修改宣言
    /// <summary>
    /// 12216 is the even push after the odd requests 12211–12215.
    /// </summary>
    public const string PUSH_SHILI_12216 = "12216";                     //12216;//推送实力红点信息

	//摇骰子 
    public const string PRO_YAOSHAIZI_12217 = "12217";                  //12217;//请求关卡信息
    /// <summary>
    /// The dice codes 12217–12223 are odd and sit between 12215 and the red-packet block that
    /// starts at 12225.
    /// </summary>
    public const string PRO_YAOSHAIZI_12219 = "12219";                  //12219;//请求重置骰子
    public const string PRO_YAOSHAIZI_12221 = "12221";                  //12221;//请求首次获得骰子的请求
    public const string PRO_YAOSHAIZI_12223 = "12223";                  //12223;//请求摇骰子

    public const string PRO_SHILI_12245 = "12245";                      //12245;//修改联盟资料
    public const string PRO_SHILI_12247 = "12247";                      //12247;//联盟职位变动通知
    public const string PRO_SHILI_12249 = "12249";                      //12249;//请求检查玩家联盟内今日捐献状态
    public const string PRO_SHILI_12251 = "12251";                      //12251;//实力升级推送建筑等级
    /// <summary>
    /// 12257 and 12261 have no description. Res12255 and the codes 12265–12271 surround them in the
    /// same band.
    /// </summary>
    public const string PRO_SHILI_12257 = "12257";
    public const string PRO_SHILI_12261 = "12261";
    public const string LEVELUP_BUILD = "12265";
    public const string LEVELUP_SCIENCE = "12267";
    public const string REQ_CHANGESHILINAME = "12269";
    /// <summary>
    /// 12184 sits next to PRO_SHILI_12183 and the red-packet request 12182, far from
    /// REQ_CHANGESHILINAME at 12269.
    /// </summary>
    public const string PUSH_CHANGESHILINAME = "12184";
    public const string REQ_UNIONTODAYINFO = "12271";

	/** 好友系统 */
	public const string PRO_BUDDY_ADDBUDDY = "12301";                   //12301;//02.好友系统--申请加好友服务器
    /// <summary>
    /// 12302, 12304 and 12306 are the buddy group's pushes and its only even codes; every buddy
    /// request from 12301 to 12329 is odd.
    /// </summary>
    public const string PRO_BUDDY_BUDDYLIST_PUSH = "12302";             //12302;//推送----03.好友系统--好友列表服务器推送协议
    public const string PRO_BUDDY_ADDBUDDYBYNAME = "12303";             //12303;//02.好友系统--输入昵称添加好友服务器
    public const string PRO_BUDDY_ACCEPTLIST_PUSH = "12304";            //12304;//推送07.好友系统--等待接受列表服务器推送协议
    public const string PRO_BUDDY_ACCEPTBUDDY = "12305";                //12305;//06.好友系统--接受好友服务器
    public const string PRO_BUDDY_DELETEBUDDY_PUSH = "12306";           //12306;//推送10.好友系统--被删除好友列表服务器推送协议
    public const string PRO_BUDDY_REMOVEBUDDY = "12307";                //12307;//09.好友系统--删除好友 服务器
    public const string PRO_BUDDY_ADDBLACK = "12309";                   //12309;//11.好友系统--加入黑名单服务器
    public const string PRO_BUDDY_REMOVEBLACK = "12311";                //12311;//13.好友系统--移出黑名单服务器
    public const string PRO_BUDDY_AWAY = "12313";                       //12313;//15.好友系统--一键赠送好友爱心服务器
    public const string PRO_BUDDY_ONEKEYAWAY = "12315";                 //12315;//17.好友系统--赠送好友爱心服务器
    public const string PRO_BUDDY_GET = "12317";                        //12317;//18.好友系统--接收好友爱心服务器
    public const string PRO_BUDDY_ONEKEYGET = "12319";                  //12319;//20.好友系统--一键接收好友爱心服务器
    public const string PRO_BUDDY_RECOMMENDLIST = "12321";              //12321;//21.好友系统--好友推荐列表服务器
    public const string PRO_BUDDY_BUTTYLIST = "12323";                  //12323;//23.好友系统--好友列表查询服务器
    public const string PRO_BUDDY_WAITINGLIST = "12325";                //12325;//25.好友系统--申请好友列表查询服务器
    public const string PRO_BUDDY_REJECT = "12327";                     //12327;//27.好友系统--拒绝好友服务器
    public const string PRO_BUDDY_ONEKEYADDBUDDY = "12329";             //12329;//03.好友系统--一键接收好友服务器

    //VIP
    public const string PRO_VIP_000001 = "PRO_VIP_000001";              //PRO_VIP_000001;//VIP推送
    /// <summary>
    /// Unlike the member declared just before, whose value is its own name and cannot be parsed as
    /// a number, 13501 is numeric. 13601 is the only 136xx value in the struct.
    /// </summary>
    public const string PRO_VIP_13501 = "13501";                        //13501;//VIP信息请求
    public const string PRO_VIP_13601 = "13601";                        //13601;//购买VIP礼包
    public const string PRO_VIP_13502 = "13502";                        //13502;//vip开放信息
    /// <summary>
    /// 16331 and 16333 are odd requests, and their manual pushes 16332 and 16334 are the even
    /// values right after them.
    /// </summary>
    public const string RES_VIP_16331 = "16331";                        //16331;//vip礼包购买请求
    public const string RES_VIP_16333 = "16333";                        //16333;//vip每日奖励领取请求
    public const string PUSH_VIP_16332 = "16332";                       //16332;//vip礼包购买手动推送
    public const string PUSH_VIP_16334 = "16334";                       //16334;//vip每日奖励领取手动推送

	//势力红包
    public const string PRO_SHILIHONGBAO_12225 = "12225";               //12225;//探测实力红包
    /// <summary>
    /// The red-packet codes from 12225 to 12243 are all odd. 12182, the last member of this group,
    /// lies in the 1218x part of the shili band instead.
    /// </summary>
    public const string PRO_SHILIHONGBAO_12227 = "12227";               //12227;//进入实力红包坐标
    public const string PRO_SHILIHONGBAO_12229 = "12229";               //12229;//查看实力红包记录
    public const string PRO_SHILIHONGBAO_12231 = "12231";               //12231;//给予玩家红包
    public const string PRO_SHILIHONGBAO_12233 = "12233";               //12233;//抢联盟红包
    public const string PRO_SHILIHONGBAO_12235 = "12235";               //12235;//退出实力红包
    public const string PRO_SHILIHONGBAO_12237 = "12237";			    //12237;//刷新全局实力红包列表
    public const string PRO_SHILIHONGBAO_12239 = "12239";               //12239;//查看其他界面信息
    public const string PRO_SHILIHONGBAO_12241 = "12241";               //12241;//对自己的联盟红包抢红包
    public const string PRO_SHILIHONGBAO_12243 = "12243";               //12243;//查看领取记录
    public const string PRO_SHILIHONGBAO_12182 = "12182";               //12182;//请求实力红包

	//抽卡
    public const string PRO_CARD_FACEINFO = "12401";                    //12401;//抽卡界面刷新
    public const string PRO_CARD_ONECARD = "12403";                     //12403;//单抽
    public const string PRO_CARD_TENCARD = "12405";                     //12405;//十连抽
	//二期新增
    public const string PRO_SOUL_BOX = "12675";		                    //12675;//灵魂宝匣
    /// <summary>
    /// 12683 sits between the turntable codes 12681 and 12685, and PRO_SOUL_BOX (12675) sits just
    /// below the turntable's 12677.
    /// </summary>
    public const string PRO_SOUL_BOX_INFO = "12683";	                //12683;//灵魂宝匣宝匣信息
	//签到
    public const string PRO_QIANDAO_12601 = "12601";	                //12601;//签到
    /// <summary>
    /// The sign-in codes 12601–12605 are odd and interleave with 12602 and 12604 of the
    /// activity-management group.
    /// </summary>
    public const string PRO_QIANDAO_12603 = "12603";	                //12603;//签到补签
    public const string PRO_QIANDAO_12605 = "12605";	                //12605;//签到信息

	//邮件系统
    public const string PRO_YOUJIAN_12101 = "12101";	                //12101;//邮件列表请求
    /// <summary>
    /// 12102 is even but commented as a request. 12152, the red-point response, is far above the
    /// rest. 12105 and 12109 carry the same comment but are different codes.
    /// </summary>
    public const string PRO_YOUJIAN_12102 = "12102";	                //12102;//邮件查看请求
    public const string PRO_YOUJIAN_12103 = "12103";	                //12103;//邮件删除请求
    public const string PRO_YOUJIAN_12105 = "12105";	                //12105;//邮件领取请求
    public const string PRO_YOUJIAN_12107 = "12107";	                //12107;//邮件新建推送
    public const string PRO_YOUJIAN_HONGDIAN_12152 = "12152";	        //12152;//邮件红点响应
    public const string PRO_YOUJIAN_12109 = "12109";	                //12109;//邮件领取请求
    public const string PRO_YOUJIAN_12111 = "12111";	                //12111;//邮件领取所有请求
	//新手引导
    public const string PRO_GUIDE_LISTPUSH = "10054";	                //10054;//新手引导
    /// <summary>
    /// The guide codes 10051–10059 interleave with 10053 (head icon) and 10057 (special box) from
    /// other groups; 10054 is the only even guide code.
    /// </summary>
    public const string PRO_GUIDE_SAVELIST = "10055";	                //10055;//保存新手引导
    public const string PRO_GUIDE_CREATEROLE = "10051";	                //10051;//建立角色
    public const string PRO_GUIDE_ROLENAMETIMES = "10059";              //10059;//检测角色名字是否可用与修改次数

	//月卡
    public const string PRO_YUEKA_HUOQU_12651 = "12651";                //12651;//获取月卡信息
    public const string PRO_YUEKA_LINGQU_12653 = "12653";               //12653;//领取月卡信息
    public const string PRO_YUEKA_GOUMAI_12655 = "12655";               //12655;//购买月卡信息

	//VIP礼包
    public const string PRO_VIPLIBAO_12661 = "12661";                   //12661;//获取VIP礼包
    public const string PRO_VIPLIBAO_12663 = "12663";                   //12663;//领取VIP礼包
    public const string PRO_VIPLIBAO_12665 = "12665";                   //12665;//购买VIP礼包

	//成长基金
	public const string PRO_CHENGZHANGJIJIN_12801 = "12801";	    //12801;//请求成长基金活动信息
	/// <summary>
	/// The growth-fund codes 12801–12805 and the login rewards 12817/12819 share the 128xx–129xx
	/// band with many small activity groups that run up to 12928.
	/// </summary>
	public const string PRO_CHENGZHANGJIJIN_12803 = "12803";	    //12803;//请求成长基金活动购买
	public const string PRO_CHENGZHANGJIJIN_12805 = "12805";	    //12805;//请求领取成长基金奖励

	//超级成长基金
    public const string PRO_CHAOJICHENGZHANGJIJIN_12671 = "12671";	    //12671;//请求超级成长基金信息
    /// <summary>
    /// 12672, declared two lines down, is even and sits between the two odd codes 12671 and 12673.
    /// </summary>
    public const string PRO_CHAOJICHENGZHANGJIJIN_12673 = "12673";	    //12673;//请求超级成长基金领取

    public const string PRO_CHAOJICHENGZHANGJIJIN_12672 = "12672";	    //12672;//请求超级成长基金奖励界面
    //登陆奖励
    public const string PRO_DENGLUJIANGLI_12817 = "12817";	        //12817;//请求登录奖励
    public const string PRO_DENGLUJIANGLI_12819 = "12819";	        //12819;//请求领取登录奖励
	//活动管理
    public const string PRO_HUODONGGUANLI_12602 = "12602";	        //12602;//请求活动列表
    public const string PRO_HUODONGGUANLI_12604 = "12604";	        //12604;//请求点击活动进入界面
    /// <summary>
    /// 12697 is the only 1269x value in the struct, far from the other activity-management codes
    /// 12602 and 12604.
    /// </summary>
    public const string PRO_HUODONG_NEWTIPS = "12697";              //12697;//活动由非开启转为开启状态推送协议

    //充值返利
    public const string PRO_CHONGZHIFANLI_12841 = "12841";	        //12841;//充值返利界面
    public const string PRO_CHONGZHIFANLI_12843 = "12843";	        //12843;//充值返利领取

    //双倍充值
    public const string PRO_DOUBLERECHANGE_INFO = "12687";          //12687;//双倍充值界面
    /// <summary>
    /// 12686 (push), 12687 and 12689 sit just after the turntable's 12685.
    /// </summary>
    public const string PRO_DOUBLERECHANGE_REWARD = "12689";        //12689;//双倍充值 领取奖励
    public const string PRO_DOUBLERECHANGE_PUSH = "12686";          //12686;//双倍充值推送消息

    //限额直购
    public const string PRO_XIAOECHONGZHI_12831 = "12831";	        //12831;//请求商品列表
    public const string PRO_XIAOECHONGZHI_12833 = "12833";	        //12833;//限额直购领取
	//激活码
    public const string PRO_ACTIVE_13401 = "13401";	                //13401;//请求激活码信息
    /// <summary>
    /// 13402 is even but commented as a request, directly after 13401.
    /// </summary>
    public const string PRO_ACTIVE_13402 = "13402";	                //13402;//请求领取激活码奖励
	//充值累计领取
    public const string PRO_LEIJICHONGZHI_12867 = "12867";	        //12867;//充值累计领取信息
    public const string PRO_LEIJICHONGZHI_12869 = "12869";	        //12869;//充值累计领取
    //冲级达人
    public const string PRO_RUSHLEVEL_12891 = "12891";	            //12891;//冲级达人界面信息
    public const string PRO_RUSHLEVEL_12893 = "12893";	            //12893;//冲级达人领取
	//消费送钱
    public const string PRO_SBJG_12895 = "12895";	                //12895;//消费送钱界面信息
    public const string PRO_SBJG_12897 = "12897";	                //12897;//消费送钱领取
	//累计消费
    public const string PRO_LJXF_12903 = "12903";	                //12903;//累计消费界面信息
    /// <summary>
    /// The small activity groups from 12891 to 12928 are declared apart from each other. 12909
    /// (JHM), 12911/12912 and 12917/12918 all fall inside the range.
    /// </summary>
    public const string PRO_LJXF_12905 = "12905";	                //12905;//累计消费领取活动奖励
    public const string PRO_LJXF_12907 = "12907";	                //12907;//累计消费领取

	//检机门
    public const string PRO_JHM_12909 = "12909";	                //12909;//检机门
    //新的挑战
    public const string PRO_TIAOZHAN_13901 = "13901";	            //13901;//新的挑战获奖信息
    /// <summary>
    /// 13901–13903 are consecutive rather than stepping by two, and all three are requests.
    /// </summary>
    public const string PRO_TIAOZHAN_13902 = "13902";	            //13902;//新的挑战领取
    public const string PRO_TIAOZHAN_13903 = "13903";	            //13903;//新的挑战领取记录
	//豪华签到
    public const string PRO_HAOHUAQIANDAO_12899 = "12899";	        //12899;//豪华签到信息
    public const string PRO_HAOHUAQIANDAO_12901 = "12901";	        //12901;//豪华签到领取
    //消费排行
    public const string PRO_XIAOFEIPAIHANG_12919 = "12919";	        //12919;//消费排行界面信息
    /// <summary>
    /// The consumption-rank codes 12919–12925 are odd, and the egg codes 12926–12928 follow them
    /// directly.
    /// </summary>
    public const string PRO_XIAOFEIPAIHANG_12921 = "12921";	        //12921;//消费排行领取活动奖励
    public const string PRO_XIAOFEIPAIHANG_12923 = "12923";	        //12923;//消费排行领取排行奖励
    public const string PRO_XIAOFEIPAIHANG_12925 = "12925";         //12925;//取活动的时间

	//试炼场
    public const string PRO_PROVINGGROUNDS_14031 = "14031";	        //14031;//试炼场：请求列表
    /// <summary>
    /// The proving-ground codes 14031–14051 are odd. 12071, the last member of the group, lies in
    /// the shop band next to 12069 instead.
    /// </summary>
    public const string PRO_PROVINGGROUNDS_14033 = "14033";	        //14033;//试炼场：请求挑战
    public const string PRO_PROVINGGROUNDS_14035 = "14035";	        //14035;//试炼场：请求战斗结果
    public const string PRO_PROVINGGROUNDS_14037 = "14037";	        //14037;//试炼场：请求排名
    public const string PRO_PROVINGGROUNDS_14039 = "14039";	        //14039;//试炼场：请求战报
    public const string PRO_PROVINGGROUNDS_14041 = "14041";	        //14041;//试炼场：请求商店信息
    public const string PRO_PROVINGGROUNDS_14043 = "14043";	        //14043;//试炼场：请求商店交换
    public const string PRO_PROVINGGROUNDS_14045 = "14045";	        //14045;//试炼场：请求解锁
    public const string PRO_PROVINGGROUNDS_14047 = "14047";	        //14047;//试炼场：对应英雄上阵布阵
    public const string PRO_PROVINGGROUNDS_14049 = "14049";	        //14049;//试炼场：检查挑战次数
    public const string PRO_PROVINGGROUNDS_14051 = "14051";	        //14051;//试炼场：获得相关英雄
    public const string PRO_PROVINGGROUNDS_12071 = "12071";	        //12071;//试炼场

	//名将传
    public const string PRO_HALLOFFAME_14401 = "14401";	            //14401;//名将传：请求列表
    /// <summary>
    /// The hall-of-fame requests 14401–14413 are odd, and the even codes 14402–14406 are the pushes
    /// declared with PUSH_ names.
    /// </summary>
    public const string PRO_HALLOFFAME_14403 = "14403";	            //14403;//名将传：请求英灵炼化
    public const string PRO_HALLOFFAME_14405 = "14405";	            //14405;//名将传：请求英灵领取
    public const string PRO_HALLOFFAME_14407 = "14407";	            //14407;//名将传：请求装备列表
    public const string PRO_HALLOFFAME_14409 = "14409";	            //14409;//名将传：请求消灭灵魂王
    public const string PRO_HALLOFFAME_14411 = "14411";	            //14411;//名将传：向支援玩家请求英灵炼化
    public const string PRO_HALLOFFAME_14413 = "14413";	            //14413;//名将传：同意帮忙英灵炼化的玩家请求
    public const string PUSH_HALLOFFAME_14402 = "14402";	        //14402;//名将传：推送英灵列表推送
    public const string PUSH_HALLOFFAME_14404 = "14404";	        //14404;//名将传：推送英灵炼化的推送
    public const string PUSH_HALLOFFAME_14406 = "14406";	        //14406;//名将传：推送英灵列表
	//推荐组队
	public const string PRO_RECOMMENDTEAM_14201 = "14201";	        //14201;//请求推荐组队
	/// <summary>
	/// Both 14201 and 14203 are odd, even though the comment calls 14203 a response.
	/// </summary>
	public const string PRO_RECOMMENDTEAM_14203 = "14203";	        //14203;//专属队伍响应

    //boos副本
    public const string PRO_BOSS_12501 = "12501";                   //12501;//请求boss副本列表
    /// <summary>
    /// The boss codes 12501–12510 are consecutive. The comments describe the even codes 12502–12510
    /// as requests too, so parity does not show direction here.
    /// </summary>
    public const string PRO_BOSS_12503 = "12503";                   //12503;//请求英雄排名
    public const string PRO_BOSS_12505 = "12505";						//12505;//请求攻击boss
    public const string PRO_BOSS_12509 = "12509";                      //12509;//请求复活
    public const string PRO_BOSS_12502 = "12502";                      //12502;//请求清除cd时间
    public const string PRO_BOSS_12504 = "12504";                      //12504;//请求英雄上阵
    public const string PRO_BOSS_12506 = "12506";                      //12506;//请求伤害英雄
    public const string PRO_BOSS_12507 = "12507";                      //12507;//请求重置boss 
    public const string PRO_BOSS_12508 = "12508";                      //12508;//请求boss战斗
    public const string PRO_BOSS_12510 = "12510";                      //12510;//请求boss死亡后继续攻击

	//真炎监牢
    public const string PRO_JIANIANHUA_12701 = "12701";               //12701;//请求真炎监牢信息
    /// <summary>
    /// 12701–12705 are consecutive and 12707 follows; all six are commented as requests.
    /// </summary>
    public const string PRO_JIANIANHUA_12702 = "12702";               //12702;//请求进入监牢
    public const string PRO_JIANIANHUA_12703 = "12703";               //12703;//请求监牢战斗
    public const string PRO_JIANIANHUA_12704 = "12704";               //12704;//请求监牢战斗结果
    public const string PRO_JIANIANHUA_12705 = "12705";               //12705;//请求挑战宝箱
    public const string PRO_JIANIANHUA_12707 = "12707";					//12707;//请求锁妖塔死亡后奖励

	//势力boss
	public const string PRO_SHILIFUBENBOSSINFO = "13001";               //13001;//势力副本boss信息
    /// <summary>
    /// 13001–13003 are consecutive, with the death push 13002 between the info and reset requests.
    /// </summary>
    public const string PRO_SHILIFUBENBOSSDEATH_PUSH = "13002";         //13002;//势力副本boss死亡推送
    public const string PRO_SHILIFUBENBOSSRESET = "13003";              //13003;//势力副本boss点击重置
	//战力赠送或者索取
	public const string PRO_FIGHTFOR_13101 = "13101";					//13101;//索取或者赠送列表

	/// <summary>
	/// The fight-for codes 13101–13109 are odd. 13102, the list request declared lower beside the
	/// 战力比拼 codes, is the only even one.
	/// </summary>
	public const string PRO_FIGHTFOR_13103 = "13103";					//13103;//赠送选择列表
	public const string PRO_FIGHTFOR_13105 = "13105";					//13105;//赠送战力
	public const string PRO_FIGHTFOR_13107 = "13107";					//13107;//索取战力
	public const string PRO_FIGHTFOR_13109 = "13109";					//13109;//推送好友
	//阵营战
	public const string PRO_CAMPFIGHT_13201 = "13201";					//13201;//请求阵营战信息
    /// <summary>
    /// The camp-fight codes 13201–13235 are odd. 13202, the data request at the end of the group,
    /// is the only even one.
    /// </summary>
    public const string PRO_CAMPFIGHT_13203 = "13203";					//13203;//申请主帅
    public const string PRO_CAMPFIGHT_13205 = "13205";                  //13205;//报名
    public const string PRO_CAMPFIGHT_13207 = "13207";                  //13207;//报名列表
    public const string PRO_CAMPFIGHT_13209 = "13209";                  //13209;//撤防申请列表
    public const string PRO_CAMPFIGHT_13211 = "13211";                  //13211;//称号升降
    public const string PRO_CAMPFIGHT_13213 = "13213";                  //13213;//撤防
    public const string PRO_CAMPFIGHT_13215 = "13215";                  //13215;//兵力布阵
    public const string PRO_CAMPFIGHT_13217 = "13217";                  //13217;//取消称号
    public const string PRO_CAMPFIGHT_13223 = "13223";                  //13223;//排行榜
    public const string PRO_CAMPFIGHT_13225 = "13225";                  //13225;//修改主帅宣言
    public const string PRO_CAMPFIGHT_13227 = "13227";                  //13227;//主帅公告
    public const string PRO_CAMPFIGHT_13229 = "13229";                  //13229;//进入战场
    public const string PRO_CAMPFIGHT_13231 = "13231";                  //13231;//出战
    public const string PRO_CAMPFIGHT_13233 = "13233";                  //13233;//撤出战场
    public const string PRO_CAMPFIGHT_13235 = "13235";                  //13235;//协助出战
    public const string PRO_CAMPFIGHT_13202 = "13202";					//13202;//数据请求

    /// <summary>
    /// 12851 and 12853 fall between the recharge-rebate codes (12841/12843) and 12855–12861. The
    /// 10861 push lies in the ranking run 10851–10877 instead.
    /// </summary>
    public const string PRO_ZHANLIBIPIN_12851 = "12851";                //战力比拼信息
    public const string PRO_ZHANLIBIPIN_12853 = "12853";                //战力比拼领奖
    public const string PRO_ZHANLIBIPIN_10861 = "10861";                //推送战力比拼信息
    public const string PRO_FIGHTFOR_13102 = "13102";                   //13102;//索取列表
    /// <summary>
    /// 12855–12861 are all odd, including 12857 and 12861, which the comments call pushes.
    /// </summary>
    public const string PRO_12855 = "12855";                            //抢购坐骑
    public const string PRO_12857 = "12857";                            //抢购坐骑限购推送
    public const string PRO_12859 = "12859";                            //兑换限购
    public const string PRO_12861 = "12861";                            //兑换限购  限购推送
    /// <summary>
    /// 13301 and 13302 are the only 133xx values in the struct.
    /// </summary>
    public const string PRO_13301 = "13301";                            //势力副本扫荡
    public const string PRO_13302 = "13302";                            //势力副本数据推送
	/// <summary>
	/// 13801 and 13803 have no description and are the only 138xx values.
	/// </summary>
	public const string PRO_13801 = "13801";
	public const string PRO_13803 = "13803";
    /// <summary>
    /// 12911 and 12912 sit in the 129xx activity band, not near the rob codes 11051–11063.
    /// </summary>
    public const string PRO_12911 = "12911";                            //夺宝
    public const string PRO_12912 = "12912";                            //夺宝次数购买上限

    /// <summary>
    /// 14071 and 14073 follow the proving-ground codes 14031–14051 in value.
    /// </summary>
    public const string PRO_14071 = "14071";                        //购买次数
    public const string PRO_14073 = "14073";                        //演武BUFF查看阵型请求

	/// <summary>
	/// The hero-star codes 10451–10457 lie between the god-equipment run, which ends at 10421, and
	/// 10471.
	/// </summary>
	public const string PRO_HEROSTAR_10451 = "10451";	//10451;//将星界面请求
	public const string PRO_HEROSTAR_10453 = "10453";	//10453;//将星升级
	public const string PRO_HEROSTAR_10455 = "10455";	//10455;//将星升阶
	public const string PRO_HEROSTAR_10457 = "10457";	//10457;//将星开孔

	//护镖系统
	public const string PRO_BIAOCHE_14101 = "14101";                    //护镖信息请求
    /// <summary>
    /// The escort codes 14101–14113 are odd except 14102, 14104 and 14110, which the comments
    /// describe as reward, speed-up and battle report. 14111, the cross-server player lookup, sits
    /// inside the run.
    /// </summary>
    public const string PRO_BIAOCHE_14103 = "14103";                    //开始护镖
    public const string PRO_BIAOCHE_14105 = "14105";                    //刷新品质
    public const string PRO_BIAOCHE_14107 = "14107";                    //请求劫镖列表信息
    public const string PRO_BIAOCHE_14109 = "14109";                    //劫镖
    public const string PRO_CHECK_OTHER_PLAYERINFO_CROSSSERVER_14111 = "14111";//查看其他玩家信息请求
	public const string PRO_BIAOCHE_14113 = "14113";//鲜花祝福界面信息请求
	public const string PRO_BIAOCHE_14102 = "14102";//押镖收取奖励
	public const string PRO_BIAOCHE_14104 = "14104";//加速护镖
    public const string PRO_BIAOCHE_14110 = "14110";//护镖战报


    //砸蛋协议
    public const string PRO_OPENEGG_12926 = "12926";//砸蛋获取信息请求
    public const string PRO_OPENEGG_12927 = "12927";//砸蛋领取挖到的道具请求
    public const string PRO_OPENEGG_12928 = "12928";//每日疲劳恢复领取请求

	//全民福利
	public const string PRO_NATIONALWELFARE_INFO = "15501";     //全民福利-请求全民福利信息
    /// <summary>
    /// 15501–15511 span two features: the welfare and quiz codes 15501–15507 here and the
    /// recharge-doubling codes 15508–15511 below.
    /// </summary>
    public const string PRO_NATIONALWELFARE_PUSH = "15502";     //推送-全民福利信息推送
    public const string PRO_NATIONALWELFARE_REWARD = "15503";   //全民福利-领取
    public const string PRO_CHALLENGE_INFO = "15505";           //演武答题信息
    public const string PRO_CHALLENGE_REWARD = "15507";         //演武答题奖励

	//充值翻倍
    public const string PRO_HOLIDAYRECHANGE_PUSH = "15508";//充值翻倍推送请求
    public const string PRO_HOLIDAYRECHANGE_INFO = "15509"; //充值翻倍-请求充值翻倍信息
    public const string PRO_HOLIDAYRECHANGE_REWARD = "15511";//充值翻倍领取请求

	//聚宝盆活动
    public const string PRO_MONEYTREE_INFO = "15201";//请求聚宝盆信息
    public const string PRO_MONEYTREE_ACTION = "15203";//请求聚宝盆操作
    public const string PRO_MONEYTREE_EXCHANGEO = "15205";//购买兑换品
    public const string PRO_MONEYTREE_REWARDBOX = "15207";//领取宝箱

	//物品兑换
    public const string PRO_ITMES_EXCHANGE_INFO = "17061";  //物品兑换信息
    /// <summary>
    /// 17061 and 17063 sit between the 1705x treasure codes and the 1707x arms-book codes.
    /// </summary>
    public const string PRO_ITEMS_EXCHANGE_REWARD = "17063"; //物品兑换请求

    //武僵系统
    public const string PRO_PET_15601 = "15601";    //请求武僵UI展示信息界面
    /// <summary>
    /// The odd codes 15601–15623 are operations and the even codes 15602–15610 are their returns.
    /// The later returns 15625–15631 are odd, so parity does not show direction in this group.
    /// </summary>
    public const string PRO_PET_15603 = "15603";    //进阶操作
    public const string PRO_PET_15605 = "15605";    //养成操作
    public const string PRO_PET_15607 = "15607";    //突破操作请求
    public const string PRO_PET_15609 = "15609";    //如魂操作
    public const string PRO_PET_15611 = "15611";    //领悟操作
    public const string PRO_PET_15613 = "15613";    //合成操作
    public const string PRO_PET_15615 = "15615";    //自动合成操作
    public const string PRO_PET_15617 = "15617";    //振臂操作
    public const string PRO_PET_15619 = "15619";    //请求领悟UI的刷新信息
    public const string PRO_PET_15621 = "15621";    //请求刷新领悟技能操作
    public const string PRO_PET_15623 = "15623";    //进阶升星
    public const string PRO_PET_15602 = "15602";    //Pet进阶信息请求返回
    public const string PRO_PET_15604 = "15604";    //Pet进阶请求返回
    public const string PRO_PET_15606 = "15606";    //养成操作
    public const string PRO_PET_15608 = "15608";    //突破操作请求返回
    public const string PRO_PET_15610 = "15610";    //如魂操作请求返回
    public const string PRO_PET_15625 = "15625";    //领悟操作请求返回
    public const string PRO_PET_15627 = "15627";    //武僵合成操作请求返回
    public const string PRO_PET_15629 = "15629";    //武僵自动合成操作请求返回
    public const string PRO_PET_15631 = "15631";    //武僵振臂操作返回
    
    //奇兵活动
    public const string ACHIEVEMENT_INFO = "15701";//奇兵活动信息
    /// <summary>
    /// 15702 and 15706 are the even pushes of this group; 15701, 15703 and 15705 are odd.
    /// </summary>
    public const string ACHIEVEMENT_PUSH = "15702";//奇兵活动信息推送
    public const string ACHIEVEMENT_REWARD = "15703";//奇兵活动信息领取奖励
    public const string ACHIEVEMENT_UPLV = "15705";//奇兵活动信息赠送活跃度
    public const string ACHIEVEMENT_PUSH_POWER = "15706";//奇兵活动战力提升推送

	/// <summary>
	/// 12917 and its push 12918 sit inside the 129xx activity band.
	/// </summary>
	public const string REQ_LIMIT_GIFT_STATE = "12917";//请求限时礼包信息
    public const string PUSH_LIMIT_GIFT_STATE = "12918";

	public const string RES_GAMESUGGEST= "15851";
	//装备
	public const string RES_EQUIP_HEROLIST = "15801";
	//阵法
	public const string RES_ROOM_INFO = "15803";
	/// <summary>
	/// 15801–15813 form one odd run across three small groups: equipment (15801), room
	/// (15803/15805) and goldbody (15807–15813).
	/// </summary>
	public const string RES_ROOM_HERO_INFO = "15805";
	//金钢护体
	public const string RES_BUY_GOLDBODY = "15807";
	public const string RES_EQUIP_GOLDBODY = "15809";
	public const string RES_REDPOINT_GOLDBODY = "15811";
	public const string RES_BUYEQUIP_GOLDBODY = "15813";

	//跨服攻城
	public const string  PRO_CROSSCITYWAR_INTO          ="15871";//跨服攻城进入
    /// <summary>
    /// The cross-city codes 15871–15899 are all odd, including 15881, which the comment calls a
    /// push.
    /// </summary>
    public const string  PRO_CROSSCITYWAR_INFO          ="15873";//跨服攻城信息请求
    public const string  PRO_CROSSCITYWAR_CITY_INFO     ="15875";//跨服攻城单个城市信息
    public const string  PRO_CROSSCITYWAR_OCCUPY        ="15877";//跨服攻城占领
    public const string  PRO_CROSSCITYWAR_FIGHT         ="15879";//跨服攻城战斗
    public const string  PRO_CROSSCITYWAR_FIGHT_END     ="15881";//跨服攻城战斗结束推送
    public const string  PRO_CROSSCITYWAR_ADJUST        ="15883";//跨服攻城调整据点
    public const string  PRO_CROSSCITYWAR_MORE_TIME     ="15885";//跨服攻城购买行动时间
    public const string  PRO_CROSSCITYWAR_GIVEUP_CITY   ="15887";//跨服攻城放弃据点
    public const string  PRO_CROSSCITYWAR_RANK_INFO     ="15889";//跨服攻城排行累计
    public const string  PRO_CROSSCITYWAR_BUY_FOG       ="15891";//跨服攻城开启城市迷雾
    public const string  PRO_CROSSCITYWAR_BUY_ROBTIME   ="15893";//跨服攻城购买攻城时间
    public const string  PRO_CROSSCITYWAR_BUFF_LIST     ="15895";//跨服攻城BUFF列表
    public const string  PRO_CROSSCITYWAR__REWARD_BUFF  ="15897";//跨服攻城抢占BUFF领奖
    public const string  PRO_CROSSCITYWAR_AEGISTIME     ="15899";//跨服攻城开启佑佑

	
	/// <summary>
	/// The worship codes 10865–10871 fill the odd ranking run between Res10863 and the cross-boss
	/// requests 10873/10875.
	/// </summary>
	public const string PRO_CROSSRANK_INFO 		="10865"; //请求跨服膜拜基础信息
	public const string PRO_CROSSRANK_ROLEINFO  = "10867";//请求跨服膜拜角色信息
	public const string PRO_CROSSRANK_WORSHIP 	= "10869";//请求膜拜
	public const string PRO_CROSSRANK_REWARD	= "10871";//请求领取膜拜奖励

	//图腾
	public const string PRO_TOTEM_INFO = "15901";   //查看图腾信息协议
	/// <summary>
	/// 15902 is the only even totem code; 15901 and 15903–15913 are odd.
	/// </summary>
	public const string PRO_TOTEMINFO_PUSH = "15902";//图腾等级信息推送
    public const string PRO_TOTEM_GROWUP = "15903"; //图腾升级
    public const string PRO_RUNE_GROWUP = "15905";  //符文强化
    public const string PRO_RUNESHOP_INFO = "15907";//查看符文商店
    public const string PRO_RUNESHOP_TURNONE = "15909";//符文商店单抽
    public const string PRO_RUNESHOP_TURNTEN = "15911";//符文商店十连抽
    public const string PRO_RUNE_RESOLVE = "15913"; //符文炼化
	//等级礼包
    public const string REQ_LIMIT_LVGIFT_STATE = "16001";//等级礼包请求
    /// <summary>
    /// 16001–16003 are consecutive, with the manual push 16002 between the two requests.
    /// </summary>
    public const string PUSH_LIMIT_LVGIFT_STATE = "16002";//等级礼包手动推送
    public const string REQ_LVGIFT_DOWNTIME = "16003";//等级礼包倒计时请求

	//战神秘宝
    public const string PRO_SECRETTREASURE_INFO = "15951";//战神秘宝信息请求
    /// <summary>
    /// The secret-treasure codes 15951–15955 sit between the totem run, which ends at 15913, and
    /// the level-gift codes that start at 16001.
    /// </summary>
    public const string PRO_SECRETTREASURE_ONE = "15953";//战神秘宝单抽请求
    public const string PRO_SECRETTREASURE_TEN = "15955";//战神秘宝十连抽请求
	
	//武圣秘宝
	public const string PRO_WUSHENGTREASURE_INFO = "17051";//武圣秘宝信息
	/// <summary>
	/// 17051–17055 follow the same info, single-draw and ten-draw layout as the secret-treasure
	/// codes 15951–15955.
	/// </summary>
	public const string PRO_WUSHENGTREASURE_ONE = "17053";//武圣秘宝单抽
	public const string PRO_WUSHENGTREASURE_TEN = "17055";//武圣秘宝十连抽

	//金系列的5倍
	public const string REQ_GOLDX5_STATE = "16051";//五倍金币请求
    public const string PUSH_GOLDX5_STATE = "16052";//五倍金币推送
    
	//勇武战令
    public const string PUSH_PETADVREDPOINT = "16112";//勇武战令购买信息推送		#
    /// <summary>
    /// 16111, 16113 and 16115 are odd requests. Their push, 16112, is declared first.
    /// </summary>
    public const string REQ_PETADVINFO = "16111";//勇武战令购买信息请求		#
    public const string REQ_PETADVADDPET = "16113";//勇武战令购买协议请求		#
    public const string REQ_PETADVGETREWARD = "16115";//勇武战令奖励领取		#
    
	//国槐方的宝物
    public const string REQ_GODWILLTREASURE_INFO = "16151"; //国槐方的宝物信息请求		#
    /// <summary>
    /// 16152 and 16156 are the pushes; the requests 16151, 16153, 16155 and 16159 are odd.
    /// </summary>
    public const string PUSH_GODWILLTREASURE_REWARDLIST = "16152"; //国槐方的宝物礼包信息推送		#
    public const string REQ_GODWILLTREASURE_PURCHASERITEMS = "16153";//国槐方的宝物礼包购买请求		#
    public const string REQ_GODWILLTREASURE_RECEIVECHEST = "16155";//国槐方的宝物豪华礼包领取			#
    public const string PUSH_GODWILLTREASURE_RECRIVETASKREWARD = "16156";//国槐方的宝物领取任务奖励推送		#
    public const string REQ_GODWILLTREASURE_REFRESHREWARD = "16159";//国槐方的宝物刷新礼包请求		#
	
	//头像系统
    public const string PRO_RESHEAD 	= "16201";//头像客户端响应
    /// <summary>
    /// 16202 is even and commented as obtaining a head icon, while 16201 and 16203 are odd.
    /// </summary>
    public const string PRO_USEHEAD	 	= "16203";//使用头像
    public const string PRO_GAINHEAD 	= "16202";//获得头像

	//国家冲级活动
    public const string REQ_NATIONALMAININFO = "16251"; //国家冲级请求主界面信息			#
    public const string REQ_NATIONALGETREWARD = "16253";//国家冲级请求奖励			#
    public const string REQ_NATIONALJIFENBAOXIANG = "16255";//国家冲级积分宝箱请求			#
  
	//累计充值
    public const string REQ_RECHARGE_INFO = "16271";//累计充值请求界面信息			#
    /// <summary>
    /// 16272, 16274 and 16276 are the pushes; 16271, 16273, 16275 and 16277 are the requests.
    /// </summary>
    public const string PUSH_RECHARGE_REWARDSTATE = "16272";//累计充值助力阶段信息推送			#
    public const string REQ_RECHARGE_TIME = "16273";//累计充值请求倒计时			#
    public const string PUSH_RECHARGE_REDENVELOPESSTATE = "16274";//累计充值红包信息推送			#
    public const string REQ_RECHARGE_REWARD = "16275";//累计充值请求领取红包奖励			#
    public const string PUSH_RECHARGE_STAGE = "16276";//累计充值助力阶段变动推送			#
    public const string REQ_RECHARGE_RECEIVEREBATEBONUS = "16277";//累计充值领取返利奖励			#
  
	//限时推图
	public const string PRO_GET_PUSHMAP_INFO = "16291";//限时推图信息请求
    /// <summary>
    /// 16292 is the push, between the odd requests 16291, 16293 and 16295.
    /// </summary>
    public const string PRO_SERVER_PUSH = "16292";//限时推图推送
    public const string PRO_ENTER_PUSHMAP = "16293";//进入限时推图请求
    public const string PRO_GET_PUSHMAP_AWARD = "16295";//领取限时推图奖励请求

	//兑换码领取红包
    public const string PUSH_REDENVELOPES_IMINFO = "14004";//红包主界面消息推送
    /// <summary>
    /// 14002–14009 mix parity. 14002 is even but commented as a request, so direction cannot be
    /// read from the value here.
    /// </summary>
    public const string REQ_REDENVELOPES_GRAB = "14005";//请求领取红包
    public const string REQ_REDENVELOPES_IMINFO = "14007";//请求查看红包信息
    public const string REQ_REDENVELOPES_OUT = "14009";//退出界面
    public const string PRO_14002 = "14002";//请求我发的红包信息
    public const string PRO_14003 = "14003";//请求其他领取信息

	//跨服世界Boss
    public const string REQ_ISBOSSOPEN = "16301";  //请求当前Boss是否开启		#
    /// <summary>
    /// Across 16301–16327, every REQ_ code is odd and every PUSH_ code is even, alternating at each
    /// step up to 16322.
    /// </summary>
    public const string PUSH_ALLRANKINFO = "16302";//个人贡献排行、行会排行、消灭最多排行全部信息		#
    public const string REQ_GETINSPIREBUFF = "16303";//请求活力值		#
    public const string PUSH_HELPORATTINFO = "16304";//协助次数、鼓舞次数信息推送		#
    public const string REQ_ADDINSPIREBUFF = "16305";//请求鼓舞		#
    public const string PUSH_KILLINFO = "16306";//展示战斗信息		#
    public const string REQ_WARPAPER = "16307";//请求世界boss日志信息		#
    public const string PUSH_WARPAPER = "16308";//世界boss日志信息推送		#
    public const string REQ_MAINWARINFO = "16309";//请求boss界面信息		#
    public const string PUSH_CB_ISDIE = "16310"; //推送Boss死亡倒计时		#
    public const string REQ_CB_ATTOTHER = "16311"; //查看别人的阵型信息		#
    public const string PUSH_CB_CANJOIN = "16312"; //推送可以加入行动的次数		#
    public const string REQ_CB_HELPOTHER = "16313";  //协助世界boss击杀怪物请求	#		#
    public const string PUSH_CB_DONTJOIN = "16314";//将剩余次数信息为0	#		#
    public const string REQ_CB_ATTBOSS = "16315";  //攻击世界boss请求		#
    public const string PUSH_CB_HURTBOSSList = "16316";//规定时间内的前几位玩家的伤害	#		#
    public const string REQ_CB_ISDIE = "16317";    //请求世界boss是否死亡	#		#
    public const string PUSH_CB_SERVERGIFT  = "16318";//区服鼓舞值达标	#		#
    public const string REQ_CB_FUHUO = "16319";    //请求复活		#
    public const string PUSH_CB_SELFGIFT = "16320";//鼓舞buff值	#		#
    public const string REQ_CB_DONTHELP = "16321"; //请求取消自动协助世界boss	#		#
    public const string PUSH_CB_HATREDLIST = "16322";
    public const string REQ_CB_CANJOIN = "16323";  //请求行动		#
    public const string REQ_CB_QUIT = "16325";     //拒绝协助		#
    public const string REQ_CB_YERSTERDAYGIFTINFO = "16327";//昨日鼓舞信息		#
  
	//充值榜活动
    public const string PRO_RECHARGERANKING_INFO = "16371";//充值榜请求界面信息
    /// <summary>
    /// 16371 and 16373 follow the server-back codes 16361–16368 and come before the hallows codes
    /// that start at 16381.
    /// </summary>
    public const string PRO_RECHARGERANKING_ONEANDTEN = "16373";//充值榜一抽和十连抽请求
  
	//开服续充
    public const string PRO_GRABINSERVERBACK_INFO = "16361";//请求开服续充界面信息
    /// <summary>
    /// 16361 and 16363 are requests and 16366 and 16368 are pushes, but 16368 is declared before
    /// 16363.
    /// </summary>
    public const string PUSH_GRABINSERVERBACK_BUY = "16368";//购买奖励推送协议
    public const string PRO_GRABINSERVERBACK_RECEIVE = "16363";//购买奖励领取协议
    public const string PUSH_GRABINSERVERBACK_INFO = "16366";//抢购信息推送协议
  
	//万圣宝箱
    public const string REQ_OPEN_HALLOWSBOX = "16383";//万圣宝箱-请求打开宝箱
    /// <summary>
    /// 16381–16399 are odd except the push 16384. 16395 is declared here and again as
    /// REQ_HALLOWS_ONEKEY_UNPUT, and 16397 and 16399 continue this run later in the struct.
    /// </summary>
    public const string REQ_GET_HALLOWSLIST = "16381";//图腾进阶-获取万圣列表
    public const string PUSH_GET_HALLOWSLIST = "16384";//图腾进阶-万圣列表推送
    public const string REQ_GET_HALLOWSINFO = "16385";//图腾进阶-请求万圣详细信息
    public const string REQ_MAKE_FORGING = "16387";//图腾进阶-请求万圣进阶
    public const string REQ_PUT_HALLOWS = "16389";//图腾进阶-装备万圣
    public const string REQ_UNPUT_HALLOWS = "16391";//图腾进阶-卸下万圣
    public const string REQ_RECOVERY_HALLOWS = "16393";//图腾进阶-万圣回收
    /// <summary>
    /// Same value as REQ_HALLOWS_ONEKEY_UNPUT, declared later, so both names identify one message
    /// and cannot both be case labels in one switch.
    /// </summary>
    public const string REQ_ONEKEY_UNPUT_HALLOWS = "16395";//图腾进阶-万圣一键脱
  
	//图鉴系统
    public const string PRO_RES_HANDBOOK = "16351"; //图鉴系统-请求图鉴信息
    /// <summary>
    /// 16351–16354 sit between the turntable refresh-type code 16341 and the server-back codes that
    /// start at 16361.
    /// </summary>
    public const string PRO_RES_HBLEVEL = "16353"; //图鉴系统-请求图鉴升级
    public const string PRO_PUSH_ALLHB = "16354"; //图鉴系统-推送图鉴信息
  
   //周末GVE活动
    public const string REQ_GVEISOFFLINE = "16401";//请求玩家是否掉线？
    /// <summary>
    /// Across 16401–16424, REQ_ codes are odd and PUSH_ codes even, alternating at each step. From
    /// 16425 to 16439 only odd REQ_ codes are declared, and the GVE sweep code 16441 follows.
    /// </summary>
    public const string PUSH_GVEALLFBINFO = "16402";//队伍界面推送脚本？
    public const string REQ_GVEWEEKINFO = "16403";//请求选择时间界面的信息
    public const string PUSH_GVETEAMPLAYERINFOCHANGE = "16404";//推送脚本：队伍人物信息有加入或删除玩家时推送？
    public const string REQ_GVERESETLINEINFO = "16405";//请求重置线路
    public const string PUSH_GVEPLAYERREQJIONTEAM = "16406";//玩家请求入队
    public const string REQ_GVECREATFB = "16407";//请求创建副本
    public const string PUSH_GVELEADERAUDIOJOIN = "16408";
    public const string REQ_GVECHANGETEAMLEADER = "16409";//用于队长转移队伍
    public const string PUSH_GVEREQERISCANJION = "16410";
    public const string REQ_GVEAREADYCREATTEAMLIST = "16411";
    public const string PUSH_GVEINVITATIONFRIENDJOIN = "16412";
    public const string REQ_GVEREQJIONTEAM = "16413";//请求入队
    public const string PUSH_GVEWEEKINFO = "16414";
    public const string REQ_GVEREADYINTEAMFACE = "16415";//用于进入到准备阵型界面时。
    public const string PUSH_GVEBEGINFIGHTOK = "16416";
    public const string REQ_GVEINVITATIONFRIEND = "16417";//队长邀请好友加入队伍
    public const string PUSH_GVEFBFAIL = "16418";
    public const string REQ_GVEBEGINFIGHTING = "16419";
    public const string PUSH_GVECHAPTERFAIL = "16420";
    public const string REQ_GVEAUDIO = "16421";
    public const string PUSH_FBWINANDREWARD = "16422";
    public const string REQ_GVEDONTJIONTEAM = "16423";
    public const string PUSH_GVEGETOUTTEAM = "16424";
    public const string REQ_GVEWILLENTERSCENE = "16425";
    public const string REQ_GVEOUTSCENE = "16427";
    public const string REQ_GVESELFQUITTEAM = "16429";
    public const string REQ_GVEGETREWARD = "16431";
    public const string REQ_GVECLEARREQLIST = "16433";
    public const string REQ_GVEISOPEN = "16435";
    public const string REQ_GVELOOKOTHERTEAMINFO = "16437";
    public const string REQ_GVEGETMONEYREWARD = "16439";
  
	//龙炉活动
    public const string REQ_DIGALLINFO = "16701"; //请求龙炉系统信息
    /// <summary>
    /// The dragon-furnace codes 16701–16705 are odd requests, and 16702 is the only push.
    /// </summary>
    public const string PUSH_DIGFREETIME = "16702"; //龙炉提示推送
    public const string REQ_DIGDRAW = "16703"; //龙炉进行投掷骰子
    public const string REQ_DIGGETBOX = "16705"; //领取骰子奖励
  
	//三期开服活动 龙跃凯旋
    public const string REQ_NEWSERVERALLINFO = "16751";	//请求新服双旦活动信息
    public const string PUSH_NEWSERVERSTATE = "16752";	//新服双旦活动状态变化推送
  
	//厂家充值赠送活动
    public const string REQ_CHARGEMALLINFO = "16951";	//请求厂家充值赠送活动信息
    public const string REQ_CHARGEMALLEXCHANGE = "16953";	//请求兑换厂家充值赠送礼包

	//厂家签到活动
    public const string REQ_OPPOSIGNWEEKINFO = "17031";	//签到周详情请求
    public const string PUSH_OPPOSIGNWEEKINFO = "17032";	//签到信息推送
    public const string REQ_OPPOCOMMONSIGN = "17033";	//普通的签到请求
    public const string REQ_OPPOVIPSIGN = "17035";	//签到VIP签到领取请求


	//全民特惠活动 #
	public const string REQ_LEVEL_SPECIAL_STATE = "16451";//全民特惠请求		#
    /// <summary>
    /// 16451 and its push 16452 sit between the GVE sweep code 16441 and the 1646x requests below.
    /// </summary>
    public const string PUSH_LEVEL_SPECIAL_STATE = "16452";//全民特惠手动推送		#

	//进击的BOSS活动
	public const string REQ_VIP_DATA = "16463";	//请求
	/// <summary>
	/// This part declares codes without group headers; in it every REQ_ value is odd and every
	/// PUSH_ value even. 10413–10421 continue the god-equipment run, while 16801–16831, 17001–17095
	/// and 17311–17333 belong to their own bands.
	/// </summary>
	public const string REQ_VIP_BUY = "16465";	//回复
	public const string REQ_BUYCHEAPPACK_DATA = "16481";
	public const string REQ_RECEIVEBOX_DATA = "16483";
	public const string REQ_MAIN_DATA = "16485";
	public const string REQ_DONATEITEM_DATA = "16487";
	public const string REQ_RANK_DATA = "16489";
	public const string REQ_REQCUMULATIVELOGIN_DATA = "16501";
	public const string REQ_ECUMULATIVE_REQRECEIV = "16503";
	public const string REQ_ENJOYANDCHALLENGEINFO = "16505";
	public const string REQ_BUYENJOYANDCHALLENGE = "16507";
	public const string REQ_EVERYDARRECHARGE = "16509";
	public const string REQ_RECEIVEEVERYDARRECHARGE = "16511";
	public const string REQ_CHECKINGIFTMAIN_DATA = "16521";
	public const string PUSH_CHECKINGIFTMAIN_DATA = "16522";
	public const string REQ_CHECKIN = "16523";
	public const string REQ_CANSUPPLEMENT = "16525";
	public const string REQ_RECEIVEAPRIZE = "16527";
	public const string REQ_GODUPSTAR_OPERATE = "10413";
	public const string REQ_GODADVANCE_OPERATE = "10415";
	public const string REQ_GODGEMEQUIP_OPERATE = "10417";
	public const string REQ_GODGEMEQUIP_UNINSTALL = "10419";
	public const string REQ_GODGEMEQUIP_ONEEQUIP = "10421";
	public const string REQ_INTEGRAL_INFO = "17001";
	public const string REQ_INTEGRAL_EXCHANGE = "17003";
	public const string REQ_GIVEAWAYSSS_17011 = "17011";
	public const string REQ_GIVEAWAYSSSEXCHANGE_17013 = "17013";
	public const string REQ_BEAUTYINFO_16801 = "16801";
	public const string PUSH_BEAUTYINFO_16802 = "16802";
	public const string REQ_BEAUTYPATRONIZE_16803 = "16803";
	public const string REQ_BEAUTYUPSTAR_16805 = "16805";
	public const string REQ_BEAUTYBOOKCOVER_16807 = "16807";
	public const string REQ_BEAUTYREBIRTH_16809 = "16809";
	public const string REQ_BEAUTYTIILEINFO_16811 = "16811";
	public const string REQ_REQOPENTITLE_16813 = "16813";
	public const string PUSH_BEAUTYTITLE_16814 = "16814";
	public const string REQ_CANCELTHESEAL_16815 = "16815";
	public const string REQ_CROSSSERVICEISOPEN_16821 = "16821";
	public const string REQ_CITYBOSSINFO_16823 = "16823";
	public const string PUSH_CITYBOSSINFO_16824 = "16824";
	public const string REQ_BOSSDETAILEDINFO_16825 = "16825";
	public const string REQ_ATTACKBOSS_16827 = "16827";
	public const string REQ_ATTACKBOSSFINISH_16829 = "16829";
	public const string REQ_BUGATTACKTIMES_16831 = "16831";
	public const string REQ_NEWFIRSTRECHARGE_17041 = "17041";
	public const string REQ_RECEIVEFIRSTRECHAR_17043 = "17043";
	public const string REQ_STARQUESTMAIN_17091 = "17091";
	public const string PUSH_STARQUESTMAIN_17092 = "17092";
	public const string REQ_STARQUESTLOTTERY_17093 = "17093";
	public const string REQ_STARQUESTCLEARANECE_17095 = "17095";
	public const string REQ_ARMSBOOKSINFO_17071 = "17071";
	public const string PUSH_ARMSBOOKSINFO_17072 = "17072";
	public const string REQ_ARMSBOOKSUPGRADE_17073 = "17073";
	public const string REQ_ARMSBOOKASCENDSTAR_17075 = "17075";
	public const string REQ_EQUIPAEMSBOOK_17077 = "17077";
	public const string REQ_UNINSTALLARMSBOOK_17079 = "17079";
	public const string REQ_REBIRTHARMSBOOK_17081 = "17081";
	public const string REQ_BREAKDOWNARMSBOOK_17083 = "17083";
	public const string REQ_REPLACEARMSBOOK_17085 = "17085";
	public const string REQ_SINGLEREBATEINFO_17311 = "17311";
	public const string REQ_SINGLEREBATEDRAW_17313 = "17313";
	public const string REQ_YUBIEXCHANGEINFO_17321 = "17321";
	public const string REQ_YUBIEXCHANGEDRAW_17323 = "17323";
	public const string REQ_EXPENDREBATEINFO_17331 = "17331";
	public const string REQ_EXPENDREBATEDRAW_17333 = "17333";
	public const string REQ_RECHARGELIMIT_10821 = "10821";
	public const string PUSH_GAMEDURCATION_10824 = "10824";
	//制霸之路
	public const string PRO_CURR_LAYER	= "16471";	//是否在制霸之路 响应请求
	/// <summary>
	/// 16472 and 16474 are the pushes of this group. 16475 is odd and uses a RES_ prefix, although
	/// its comment calls it a push.
	/// </summary>
	public const string PUSH_NEW_CHAPTER	= "16472";	//制霸之路是否在新的关卡 推送
	public const string PRO_SAVE_TEAM	= "16473";	//制霸之路保存队长
	public const string PUSH_NEW_CUSTOM	= "16474";	//制霸之路改变队伍信息
	public const string RES_BATTLE_FINISH	= "16475";	//制霸之路巅峰之巅战斗信息推送
	public const string PRO_GIVE_UP	= "16477";	//制霸之路放弃关卡 响应请求
	
	//无限试炼
	public const string PRO_ENDLESS_LAYER = "10085";//无限试炼 请求层数信息

	//奇遇探险活动
	public const string PRO_EXPLORE_LAYER = "16851";//请求奇遇探险层数信息
	/// <summary>
	/// 16852 and 16854 are the pushes, and every other explore code from 16851 to 16865 is odd.
	/// </summary>
	public const string PUSH_EXPLORE_LAYER = "16852";//推送奇遇探险层数信息
	public const string PRO_EXPLORE_CLICK_FOG = "16853";//探险之路点击迷雾方块请求
	public const string PUSH_EXPLORE_REPLY_ACTION = "16854";//探险之路点击迷雾方块响应推送 （对应《协议appendix_ProExploreClickFog》）
	public const string PRO_EXPLORE_ENTER_EVENT = "16855";//请求进入宝箱事件
	public const string PRO_EXPLORE_END_EVENT = "16857";//请求开启宝箱事件
	public const string PRO_EXPLORE_END_SWEEP = "16859";//请求扫荡结算
	public const string PRO_EXPLORE_BUY_ACTION = "16861";//请求购买行动点
	public const string PRO_EXPLORE_RESET = "16863";//请求重置地图
	public const string PRO_EXPLORE_TOP_INFO = "16865";//请求最快通过记录


	//扫荡活动
    public const string PRO_QUICKSWEEP_GVE = "16441";//GVE扫荡剩余次数请求
    /// <summary>
    /// 10087 follows the endless-trial layer request 10085, and 10971 below takes the next odd
    /// 109xx value after the mingge codes.
    /// </summary>
    public const string PRO_QUICKSWEEP_ENDLESS = "10087";//无限试炼扫荡信息请求
    public const string PRO_QUICKSWEEP_TASK_MINGGE = "10971";//日常任务扫荡信息请求

    /// <summary>
    /// 15019 and 15021 extend the cross-server arena run 15001–15017.
    /// </summary>
    public const string PRO_QS_CHECK_ARENA_15019 = "15019"; //检查演武场挑战次数
    public const string PRO_QS_BUY_ARENA_15021 = "15021"; //购买演武挑战次数


	/// <summary>
	/// Same value, 16395, as REQ_ONEKEY_UNPUT_HALLOWS in the hallows group. 16397 and 16399 below
	/// take the next odd values of that run.
	/// </summary>
	public const string REQ_HALLOWS_ONEKEY_UNPUT ="16395";//万圣一键脱-请求
    public const string REQ_HALLOWS_SLIM ="16397";//万圣洗炼-请求（解锁）
    public const string REQ_HALLOWS_SLIM_FIXED ="16399";//万圣洗炼-请求（修正）



	//龙骑士官阶系统
	public const string REQ_OFFICE_LIST = "16541"; //龙骑士官阶-请求列表
    /// <summary>
    /// The officer-rank codes 16541–16557 are all odd.
    /// </summary>
    public const string REQ_OFFICE_DETAIL = "16543"; //龙骑士官阶-请求单个官阶详情
    public const string REQ_OFFICE_BEGIN_UNLOCK = "16545"; //龙骑士官阶-开启题目
    public const string REQ_OFFICE_OPEN_TASK = "16547"; //龙骑士官阶-开启任务
    public const string REQ_OFFICE_SUBMIT_ITEM = "16549"; //龙骑士官阶-提交道具
    public const string REQ_OFFICE_FINAL_UNLOCK = "16551";//龙骑士官阶-解锁此官阶
    public const string REQ_OFFICE_LEVRL = "16553"; //龙骑士官阶-升级
    public const string REQ_OFFICE_SELECT_HERO = "16555"; //龙骑士官阶-选择英雄
    public const string REQ_OFFICE_CANCEL_UNLOCK = "16557"; //龙骑士官阶-下架

	//战鼓系统：军团战鼓
    public const string REQ_DRUM_JUNTUAN_INFO = "16631"; //军团战鼓信息
    /// <summary>
    /// 16631–16639 span two groups: the legion codes 16631–16635 with their push 16632, and the
    /// hero codes 16637/16639.
    /// </summary>
    public const string REQ_DRUM_JUNTUAN_LEVEL = "16633"; //军团战鼓升级
    public const string REQ_DRUM_JUNTUAN_BOX = "16635"; //军团宝箱
    public const string PUSH_DRUM_JUNTUAN_INFO = "16632"; //军团战鼓信息推送

	//战鼓系统：英雄战鼓
    public const string REQ_HERO_DRUM_LEVELUP = "16637"; //英雄战鼓升级
    public const string REQ_HERO_DRUM_STARUP = "16639"; //英雄战鼓升星

	/// <summary>
	/// A second name for 10702, already declared as PRO_EMBATTLE_PUSH_10702; comparing a code
	/// against either name gives the same result.
	/// </summary>
	public const string PUSH_EMBATTLE_LIST ="10702";//布阵信息推送


	//武魂系统
    public const string REQ_OPEN_LOYALTYSOUL_BOX = "16901"; //武魂-请求宝箱抽取
    /// <summary>
    /// The loyalty-soul codes 16901–16915 are odd requests, and 16902 is the list push.
    /// </summary>
    public const string PUSH_LOYALTYSOULLIST = "16902"; //武魂-武魂列表推送
    public const string REQ_PUT_LOYALTYSOUL = "16903"; //武魂-请求装备武魂
    public const string REQ_UNPUT_LOYALTYSOUL = "16905"; //武魂-请求卸下武魂
    public const string REQ_STARLEVEL_LOYALTYSOUL = "16907"; //武魂-请求武魂升星
    public const string REQ_STRENGTH_LOYALTYSOUL = "16909"; //武魂-请求武魂突破
    public const string REQ_GIFT_LOYALTY = "16911"; //武魂-请求赠送武魂
    public const string REQ_RECOVERY_LOYALTYSOUL = "16913"; //武魂-请求武魂回收
    public const string REQ_REBORN_LOYALTYSOUL = "16915"; //武魂-请求武魂重置

	//巅峰竞技场
    public const string PRO_CROSSARENA5V5_INTO = "16601"; //进入巅峰竞技场
    /// <summary>
    /// The 5v5 arena codes 16601–16621 are all odd, whether they are requests or results.
    /// </summary>
    public const string PRO_CROSSARENA5V5_SIGN = "16603"; //报名
    public const string PRO_CROSSARENA5V5_GROUP_INFO = "16605"; //巅峰竞技场分组信息
    public const string PRO_CROSSARENA5V5_FIGNTING = "16609"; //战斗
    public const string PRO_CROSSARENA5V5_FIGNTING_END = "16611"; //战斗结果
    public const string PRO_CROSSARENA5V5_RANK = "16613"; //巅峰竞技场排行信息
    public const string PRO_CROSSARENA5V5_RECORD = "16615"; //战报请求
    public const string PRO_CROSSARENA5V5_ROLEINFO = "16617"; //巅峰竞技场相关玩家信息
    public const string PRO_CROSSARENA5V5_CLOSE_SIGN = "16619"; //报名界面关闭
    public const string PRO_CROSSARENA5V5_ONEKEYFIGHT = "16621"; //一键挑战

	//内部GM相关
	public const string REQ_19001 = "19001"; //完成引导到任意关卡
    /// <summary>
    /// 19001–19005 and PRO_19011 make up the 19xxx band, and all four values are odd.
    /// </summary>
    public const string REQ_19003 = "19003"; //解锁重生界面
    public const string REQ_19005 = "19005"; //神秘婚礼块数控制

}

/// <summary>
/// 定义所有面板事件
/// </summary>
public class PanelEventID
{
    #region 基础功能
    /// <summary>
    /// Each member of this class is a public const string, so C# fixes its value at compile time
    /// and embeds it in every assembly that reads it. Changing a value here therefore needs all
    /// referencing code to be rebuilt before old and new text stop mixing. This key's text is the
    /// same as its identifier.
    /// </summary>
    public const string EV_PLAYER_INFO = "EV_PLAYER_INFO";

      /// <summary>
      /// As with most keys in the 基础功能 region, the stored text repeats the field name letter for
      /// letter. The identifier and the literal can be searched for interchangeably.
      /// </summary>
      public const string EV_PLAYER_POWERROLL = "EV_PLAYER_POWERROLL";

      /// <summary>
      /// Because it is const, this key can be used directly as a case label in a switch over event
      /// strings, which a static readonly field could not.
      /// </summary>
      public const string EV_PLAYER_CHANGEICON_OK = "EV_PLAYER_CHANGEICON_OK";

      /// <summary>
      /// Holds the literal of its own name. Equal strings compare equal under C# ordinal
      /// comparison, so code that compares against this constant also matches any other source of
      /// the same text.
      /// </summary>
      public const string EV_PUSH_CHECKPOINT_COUNT = "EV_PUSH_CHECKPOINT_COUNT";


      /// <summary>
      /// The value keeps the spelling UPDARA exactly as written. Text compared against it must use
      /// the same letters, so referencing this constant is the dependable way to match it.
      /// </summary>
      public const string EV_VIP_UPDARA = "EV_VIP_UPDARA";

      /// <summary>
      /// Shares the EV_VIP_ prefix with the keys in the later VIP region, so a
      /// StartsWith("EV_VIP_") test also picks up this key and EV_VIP_UPDARA from the 基础功能 region.
      /// </summary>
      public const string EV_VIP_SETVIPLV = "EV_VIP_SETVIPLV";

      /// <summary>
      /// The string is the identifier unchanged. It is a separate value from EV_CHANGE_PASSWORD
      /// below, so code that handles both must name both.
      /// </summary>
      public const string EV_FAST_LOGIN = "EV_FAST_LOGIN";

      public const string EV_CHANGE_PASSWORD = "EV_CHANGE_PASSWORD";

      /// <summary>
      /// Another key whose value and name coincide. Nothing in this class ties a key to a payload
      /// type; only the text is defined here.
      /// </summary>
      public const string EV_CAPTURE_SCREENSHOT = "EV_CAPTURE_SCREENSHOT";

	  /// <summary>
	  /// Indented with a tab rather than spaces. That has no effect on the compiled value.
	  /// </summary>
	  public const string EV_GETOUTGAME = "EV_GETOUTGAME";

      /// <summary>
      /// Last member of the 基础功能 region. The region directives only group members in editors and
      /// change nothing at run time.
      /// </summary>
      public const string EV_WHITE_LIST = "EV_WHITE_LIST";
    #endregion

    #region 英雄
    /// <summary>
    /// Opens the 英雄 region. That region is not closed until after the 积分转盘 keys, so the 神装, 随机将领,
    /// 天子投资, 掠夺转盘 and 积分转盘 subregions all sit inside it.
    /// </summary>
    public const string EV_HERO_LIST = "EV_HERO_LIST";

    /// <summary>
    /// This key and EV_HERO_REQ_INFO below differ only by the REQ_ segment. They are unequal
    /// strings, so a comparison with one never matches the other.
    /// </summary>
    public const string EV_HERO_INFO = "EV_HERO_INFO";

    /// <summary>
    /// Kept distinct from EV_HERO_INFO by the inserted REQ_. Neither is a prefix of the other, so
    /// prefix tests also keep them apart.
    /// </summary>
    public const string EV_HERO_REQ_INFO = "EV_HERO_REQ_INFO";

    /// <summary>
    /// The text equals the field name. Like every member here it is also implicitly static, so it
    /// is read as PanelEventID.EV_HERO_ATTRIBUTE without any instance.
    /// </summary>
    public const string EV_HERO_ATTRIBUTE = "EV_HERO_ATTRIBUTE";

    /// <summary>
    /// A plain name-equals-value key in the hero group. Its value contains no part shared with the
    /// later PT_SAVE_TEAM key, so the two are separate strings.
    /// </summary>
    public const string EV_HERO_SAVE_FIGHTING = "EV_HERO_SAVE_FIGHTING";

    /// <summary>
    /// The last hero key without a summary. Its value is again its own identifier.
    /// </summary>
    public const string EV_HERO_ONLINE = "EV_HERO_ONLINE";

    /// <summary>
    /// 表示进化升级
    /// </summary>
    public const string EV_HERO_JINHUA_SHENGJI = "EV_HERO_JINHUA_SHENGJI";

    /// <summary>
    /// 表示进化升星
    /// </summary>
    public const string EV_HERO_JINHUA_SHENGXING = "EV_HERO_JINHUA_SHENGXING";


    /// <summary>
    /// 表示武将强化
    /// </summary>
    public const string EV_HERO_SHENGJI = "EV_HERO_SHENGJI";

    /// <summary>
    /// 表示武将武魂
    /// </summary>
    public const string EV_HERO_WUHUN = "EV_HERO_WUHUN";

    /// <summary>
    /// 武将武魂升级
    /// </summary>
    public const string EV_HERO_WUHUN_SHENGJI = "EV_HERO_WUHUN_SHENGJI";

    /// <summary>
    /// 表示武将培养
    /// </summary>
    public const string EV_HERO_PEIYANG = "EV_HERO_PEIYANG";

    /// <summary>
    /// This key and the next two extend the text of EV_HERO_PEIYANG, so a
    /// StartsWith("EV_HERO_PEIYANG") test matches four keys: the base key, _PROP, _YUANBAO and
    /// _SAVE.
    /// </summary>
    public const string EV_HERO_PEIYANG_PROP = "EV_HERO_PEIYANG_PROP";

    /// <summary>
    /// Follows the same EV_HERO_PEIYANG_ pattern as _PROP and _SAVE. Each of the three is a
    /// separate string value.
    /// </summary>
    public const string EV_HERO_PEIYANG_YUANBAO = "EV_HERO_PEIYANG_YUANBAO";

    /// <summary>
    /// Closes the three-member EV_HERO_PEIYANG_ family. Code that must react to all four 培养 keys
    /// has to list them, because equality on the base key matches only itself.
    /// </summary>
    public const string EV_HERO_PEIYANG_SAVE = "EV_HERO_PEIYANG_SAVE";

    /// <summary>
    /// 表示购买武将培养技能点
    /// </summary>
    public const string EV_HERO_BUY_SKILLPOINT = "EV_HERO_BUY_SKILLPOINT";

    /// <summary>
    /// 表示武将学习技能
    /// </summary>
    public const string EV_HERO_LEARN_SKILL = "EV_HERO_LEARN_SKILL";

    /// <summary>
    /// 表示武将技能
    /// </summary>
    public const string EV_HERO_PUSH_SKILL = "EV_HERO_PUSH_SKILL";

    /// <summary>
    /// 表示武将技能倒计时时间
    /// </summary>
    public const string EV_HERO_SKILL_TIME = "EV_HERO_SKILL_TIME";

    /// <summary>
    /// 表示武将合成
    /// </summary>
    public const string EV_HERO_COMPOSE = "EV_HERO_COMPOSE";

    /// <summary>
    /// 武将战魂推送
    /// </summary>
    public const string EV_HERO_ZHANHUN_PUSH = "EV_HERO_ZHANHUN_PUSH";

    /// <summary>
    /// 武将战魂升级
    /// </summary>
    public const string EV_HERO_ZHANHUN_UPGRADE = "EV_HERO_ZHANHUN_UPGRADE";







    #region 一件替换


    /// <summary>
    /// 一键强化
    /// </summary>
    public const string EV_TEAM_YIJIAN_STRENGTHEN = "EV_TEAM_YIJIAN_STRENGTHEN";

    /// <summary>
    /// 一键换装
    /// </summary>
    public const string EV_TEAM_YIJIAN_HUANZHUANG = "EV_TEAM_YIJIAN_HUANZHUANG";

    #endregion

    /// <summary>
    /// 开启阵营加成
    /// </summary>
    public const string EV_TEAM_BUY_SLOT = "EV_TEAM_BUY_SLOT";

    /// <summary>
    /// 表示武将觉醒
    /// </summary>
    public const string EV_HERO_AWAKEN = "EV_HERO_AWAKEN";

    /// <summary>
    /// 神将飞升
    /// </summary>
    public const string EV_HERO_FLYUP = "EV_HERO_FLYUP";

    



    #region 神装key

    #region 神装强化界面接口

    //神装强化key

    public const string EV_GODEQUIP_STRENG = "EV_GODEQUIP_STRENG";

    #endregion

    #region 神装觉醒界面接口

    //神装觉醒key

    public const string EV_GODEQUIP_AWAKEN = "EV_GODEQUIP_AWAKEN";

    #endregion

    #region  神装洗练

    //神装洗练（洗练拉取）

    public const string EV_GODEQUIP_REFINEINFO = "EV_GODEQUIP_REFINEINFO";

    //神装洗练（洗练洗练）

    public const string EV_GODEQUIP_REFINE = "EV_GODEQUIP_REFINE";

    //神装洗练（洗练确定）

    public const string EV_GODEQUIP_REFINESURE = "EV_GODEQUIP_REFINESURE";
    #endregion

    #endregion

    #region 随机将领key

    //信物扭蛋拉取协议key

    public const string EV_LUCKYDRAW_INFO = "EV_LUCKYDRAW_INFO";

    /// <summary>
    /// Extends EV_LUCKYDRAW_INFO with _PUSH. A StartsWith on the shorter key therefore also accepts
    /// this one, while an equality test keeps them apart.
    /// </summary>
    public const string EV_LUCKYDRAW_INFO_PUSH = "EV_LUCKYDRAW_INFO_PUSH";

    //信物扭蛋再次洗练协议key:

    public const string EV_LUCKYDRAW_AGAIN = "EV_LUCKYDRAW_AGAIN";

    //信物扭蛋刷新协议key:

    public const string EV_LUCKYDRAW_REFRESH = "EV_LUCKYDRAW_REFRESH";

    //信物扭蛋开始洗魂协议key:

    public const string EV_LUCKYDRAW_START = "EV_LUCKYDRAW_START";

    //信物扭蛋结算协议key:

    public const string EV_LUCKYDRAW_SHOWDOWN = "EV_LUCKYDRAW_SHOWDOWN";

    //信物扭蛋领取大奖协议key:

    public const string EV_LUCKYDRAW_BIGSHOWDOWN = "EV_LUCKYDRAW_BIGSHOWDOWN";

    //信物扭蛋购买协议key:

    public const string EV_LUCKYDRAW_BUY = "EV_LUCKYDRAW_BUY";

    //信物扭蛋大奖开启:

    public const string EV_LUCKYDRAW_OPENBIG   = "EV_LUCKYDRAW_OPENBIG";
    #endregion

    #region 天子投资
    /// <summary>
    /// Opens the 天子投资 group of three EV_KINGINVESTMENT_ keys. The value is the identifier itself.
    /// </summary>
    public const string EV_KINGINVESTMENT_REWARD = "EV_KINGINVESTMENT_REWARD";

    /// <summary>
    /// The _PUSH member of the EV_KINGINVESTMENT_ trio. None of the three is a prefix of another.
    /// </summary>
    public const string EV_KINGINVESTMENT_PUSH = "EV_KINGINVESTMENT_PUSH";

    /// <summary>
    /// Last 天子投资 key. After it come the 掠夺转盘 keys, still nested inside the open 英雄 region.
    /// </summary>
    public const string EV_KINGINVESTMENT_INFO = "EV_KINGINVESTMENT_INFO";
    #endregion

    #region 掠夺转盘
    //掠夺转盘-基础信息
    public const string EV_RAIDERSTURNTABLE_INFO = "EV_RAIDERSTURNTABLE_INFO";

    //掠夺转盘-转盘
    public const string EV_RAIDERSTURNTABLE_TURNTABLE = "EV_RAIDERSTURNTABLE_TURNTABLE";

    //掠夺转盘-刷新
    public const string EV_RAIDERSTURNTABLE_REFRESH = "EV_RAIDERSTURNTABLE_REFRESH";
    #endregion

    #region 积分转盘

    /// <summary>
    /// 积分转盘推送key:
    /// </summary>
    public const string EV_INTEGRALDRAW_PUSH = "EV_INTEGRALDRAW_PUSH";

    /// <summary>
    /// 积分转盘基础信息拉取key:
    /// </summary>
    public const string EV_INTEGRALDRAW_INFO = "EV_INTEGRALDRAW_INFO";

    /// <summary>
    /// 积分转盘转一次协议key:
    /// </summary>
    public const string EV_INTEGRALDRAW_TURNONCE = "EV_INTEGRALCIRCLEDRAW_TURNONCE";

    /// <summary>
    /// 积分转盘转十次协议key:
    /// </summary>
    public const string EV_INTEGRALDRAW_TURNTEN = "EV_INTEGRALCIRCLEDRAW_TURNTEN";

    /// <summary>
    /// 积分兑换协议key:
    /// </summary>
    public const string EV_INTEGRALDRAW_EXCHANGE = "EV_INTEGRALCIRCLEDRAW_EXCHANGE";

    /// <summary>
    /// 积分领取积分宝箱协议key:
    /// </summary>
    public const string EV_INTEGRALDRAW_INTEGRALBOX = "EV_INTEGRALCIRCLEDRAW_INTEGRALBOX";
    #endregion
    #endregion

    #region 新增英雄界面Key

    /// <summary>
    /// The only member of the 新增英雄界面Key region. Unlike most keys it has no EV_ prefix in either
    /// name or value.
    /// </summary>
    public const string LOCKOPENCREATEROLE = "LOCKOPENCREATEROLE";

    #endregion

    /// <summary>
    /// Declared outside any named region, between 新增英雄界面Key and the item region. Its value has no
    /// EV_ prefix.
    /// </summary>
    public const string ONOPENNEWPANEL = "ONOPENNEWPANEL";

    /// <summary>
    /// Also declared outside a region. Its text begins with GUIDE_, a prefix no other key in this
    /// class uses.
    /// </summary>
    public const string GUIDE_ON_CLOSE_PANEL = "GUIDE_ON_CLOSE_PANEL";

    #region 系列 道具/装备/宝物/神器

    /// <summary>
    /// 使用道具成功接受协议
    /// </summary>
    public const string USING_PROP = "USING_PROP";

    /// <summary>
    /// 奖励道具返回key:
    /// </summary>
    public const string REWARDS_PROP = "REWARDS_PROP";

    /// <summary>
    /// 推送装备，宝物 key：
    /// </summary>
    public const string PUSH_EQUIP = "PUSH_EQUIP";

    /// <summary>
    /// 表示装备强化
    /// </summary>
    public const string EQUIP_STRENGTHEN = "EQUIP_STRENGTHEN";

    /// <summary>
    /// 装备精炼
    /// </summary>
    public const string EQUIP_REFINE = "EQUIP_REFINE";


    /// <summary>
    /// 装备升星
    /// </summary>
    public const string EQUIP_UPSTARS = "EQUIP_UPSTARS";

    /// <summary>
    /// 宝物强化
    /// </summary>
    public const string BAOWU_STRENGTHEN = "BAOWU_STRENGTHEN";

    /// <summary>
    /// 宝物精炼
    /// </summary>
    public const string BAOWU_REFINE = "BAOWU_REFINE";

    /// <summary>
    /// 表示装备升级推送过来的
    /// </summary>
    public const string UPDATE_EQUIP = "UPDATE_EQUIP";

    /// <summary>
    /// 穿装
    /// </summary>
    public const string EQUIP_PUT = "EQUIP_PUT";

    /// <summary>
    /// 兑换
    /// </summary>
    public const string GOD_EQUIP_EXCHANGE = "GOD_EQUIP_EXCHANGE";

    /// <summary>
    /// 装备宝石
    /// </summary>
    public const string EQUIP_GEMSTONE_PUT = "EQUIP_GEMSTONE_PUT";

    /// <summary>
    /// 拆卸宝石
    /// </summary>
    public const string EQUIP_GEMSTONE_TACK = "EQUIP_GEMSTONE_TACK";

    /// <summary>
    /// 宝石一键装备
    /// </summary>
    public const string EQUIP_GEMSTONE_ONEKEY_PUT = "EQUIP_GEMSTONE_ONEKEY_PUT";

    /// <summary>
    /// 宝石一键卸载
    /// </summary>
    public const string EQUIP_UNINSTALL_ONECLICK_PUT = "EQUIP_UNINSTALL_ONECLICK_PUT";

    /// <summary>
    /// 宝石合成
    /// </summary>
    public const string EQUIP_GEMSTONE_COMPOSE = "EQUIP_GEMSTONE_COMPOSE";

    /// <summary>
    /// 宝石置换
    /// </summary>
    public const string EQUIP_GEMSTONE_CHANGE = "EQUIP_GEMSTONE_CHANGE";

    /// <summary>
    /// 刷新宝石界面按钮状态
    /// </summary>
    public const string EQUIP_GEMSTONE_BUTTON_UPDATE = "EQUIP_GEMSTONE_BUTTON_UPDATE";


    /// <summary>
    /// 装备升阶
    /// </summary>
    public const string EQUIP_UPGRADE = "EQUIP_UPGRADE";

    /// <summary>
    /// 宝石置换关闭
    /// </summary>
    public const string EQUIPNEXTCLOSE = "EQUIPNEXTCLOSE";

    /// <summary>
    /// 装备类型代子
    /// </summary>
    public const string USING_BAOWUDAIZI = "USING_DAIZI";

    /// <summary>
    /// 装备类型代子选择界面常有刷新
    /// </summary>
    public const string REWAED_CHOICE_UPDATE = "REWAED_CHOICE_UPDATE";




    #endregion

    #region 副本 测试编号 645/7020

    /// <summary>
    /// 章节详细信息返回
    /// 错误 7021
    /// 
    /// 全服推送 24006
    /// </summary>
    public const string EV_CHAPTER_INFO = "EV_CHAPTER_INFO";

    /// <summary>
    /// 进入关卡 
    /// 错误 7039
    /// 
    /// 全服推送 24006
    /// </summary>
    public const string EV_CHAPTER_ENTER = "EV_CHAPTER_ENTER";

    /// <summary>
    /// 退出关卡 
    /// 错误 7051
    /// </summary>
    public const string EV_CHAPTER_EXIT = "EV_CHAPTER_EXIT";


    /// <summary>
    /// 普通副本扫荡 
    /// 错误 7025
    /// </summary>
    public const string EV_CHAPTER_SWEEP = "EV_CHPATER_SWEEP";


    /// <summary>
    /// 推送宝箱  
    /// </summary>
    public const string EV_CHAPTER_PUSH_BOX = "EV_CHAPTER_PUSH_BOX";

    /// <summary>
    /// 宝箱奖励
    /// 错误 7048
    /// </summary>
    public const string EV_CHAPTER_REWARD_BOX = "EV_CHAPTER_REWARD_BOX";

    //进入副本次数更新
    public const string EV_TAIXU_ENTER_COUNT = "EV_TAIXU_ENTER_COUNT";

    /// <summary>
    /// 增加名将册副本进入次数
    /// </summary>
    public const string EV_MINGJIANGCE_ENTER_COUNT = "EV_MINGJIANGCE_ENTER_COUNT";

    /// <summary>
    /// 查看各个副本的剩余次数
    /// </summary>
    public const string EV_CHAPTER_REST_COUNT = "EV_CHAPTER_REST_COUNT";
    /// <summary>
    /// Sits beside EV_CHAPTER_REST_COUNT. The extra GET_ segment keeps the strings unequal, and
    /// neither starts with the other.
    /// </summary>
    public const string EV_CHAPTER_GET_REST_COUNT = "EV_CHAPTER_GET_REST_COUNT";

    /// <summary>
    /// 推送日常副本剩余次数
    /// </summary>
    public const string EV_DAILY_PUSH_INFO = "EV_DAILY_PUSH_INFO";


    /// <summary>
    /// 领取日常副本奖励
    /// </summary>
    public const string EV_CHAPTER_PUSH_AIM_BOX = "EV_CHAPTER_PUSH_AIM_BOX";

    #endregion

    #region  竞技场相关
    /// <summary>
    /// 竞技场key
    /// </summary>
    public const string PVP_ARENA_INFO = "PVP_ARENA_INFO";

    /// <summary>
    /// 天梯积分领取key
    /// </summary>
    public const string PVP_AREAN_INTEGRAL_INFO = "PVP_AREAN_INTEGRAL_INFO";

    /// <summary>
    /// 领取天梯积分奖励key
    /// </summary>
    public const string PVP_AREAN_GET_INTEGRAL_REWARD = "PVP_AREAN_GET_INTEGRAL_REWARD";

    /// <summary>
    /// 竞技场-查看敌方的详细信息key
    /// </summary>
    public const string GET_OTHEE_PLAYER_DATA = "GET_OTHEE_PLAYER_DATA";

    /// <summary>
    /// 竞技场开宝箱key
    /// </summary>
    public const string PVP_ARENA_RESULT_OPEN_BOX = "PVP_ARENA_RESULT_OPEN_BOX";

    /// <summary>
    /// 战斗竞技场key
    /// </summary>
    public const string PVP_ARENA_BATTLE_INFO = "PVP_ARENA_BATTLE_INFO";

    /// <summary>
    /// 打开竞技场返回key
    /// </summary>
    public const string PVP_ARENA_REWARD = "PVP_ARENA_REWARD";

    /// <summary>
    /// The value mixes upper and lower case. String equality in C# is ordinal and case-sensitive by
    /// default, so an all-capital spelling of this text would not match it.
    /// </summary>
    public const string PVP_ARENA_ResArenaInfo = "PVP_ARENA_ResArenaInfo";

	/// <summary>
	/// Carries the KRUUNU_ prefix used by the 库伦乌相关 region, but is declared inside the 竞技场相关
	/// region. Region placement has no effect on the value.
	/// </summary>
	public const string KRUUNU_UpdateInfo_Buff = "KRUUNU_UpdateInfo_Buff";
	/// <summary>
	/// The numeric tail is part of the literal only. Nothing in this class interprets it, and the
	/// key matches solely on its full text.
	/// </summary>
	public const string KRUUNU_UpdateInfo_12009 = "KRUUNU_UpdateInfo_12009";
	/// <summary>
	/// Has no feature prefix at all, so prefix tests for KRUUNU_ or PVP_ do not include it even
	/// though it sits among those keys.
	/// </summary>
	public const string UpdateBuffDataState = "UpdateBuffDataState";
    //完成竞技场前置副本战斗key
    public const string PVP_ARENA_FINISH = "PVP_ARENA_FINISH";

    /// <summary>
    /// 获取竞技场战斗结果key
    /// </summary>
    public const string PVP_ARENA_RESULT = "PVP_ARENA_RESULT";

    /// <summary>
    /// 获取竞技场战斗回放数据key
    /// </summary>
    public const string GET_REPLAYDATA = "GET_REPLAYDATA";

    /// <summary>
    /// First of the PVP_ARENAINTERSERVICE_ keys that end in a number. In each of these the value is
    /// the identifier unchanged, digits included.
    /// </summary>
    public const string PVP_ARENAINTERSERVICE_15003 = "PVP_ARENAINTERSERVICE_15003";//拉取竞技场信息数据返回

    /// <summary>
    /// Its numeric suffix differs from its neighbours. Each of these keys is a separate string, and
    /// nothing here orders or groups them by that number.
    /// </summary>
    public const string PVP_ARENAINTERSERVICE_15007 = "PVP_ARENAINTERSERVICE_15007";//领取竞技场红包奖励

    /// <summary>
    /// Same naming pattern as the keys around it. The trailing digits are only characters of the
    /// string.
    /// </summary>
    public const string PVP_ARENAINTERSERVICE_15009 = "PVP_ARENAINTERSERVICE_15009";//发布竞技场红包

    /// <summary>
    /// Its trailing comment sits after an extra space but is an ordinary line comment. The value is
    /// still the identifier.
    /// </summary>
    public const string PVP_ARENAINTERSERVICE_15011 = "PVP_ARENAINTERSERVICE_15011"; //领取竞技场红包   通知领取红包给目标玩家

    /// <summary>
    /// One of seven numbered PVP_ARENAINTERSERVICE_ keys. Any one of them is matched only by its
    /// full string.
    /// </summary>
    public const string PVP_ARENAINTERSERVICE_15013 = "PVP_ARENAINTERSERVICE_15013";// 挑战玩家

    /// <summary>
    /// A prefix test on "PVP_ARENAINTERSERVICE_" matches this key and every other key in that
    /// family, including the two _Notify_ keys and REFRESH_LOCATION.
    /// </summary>
    public const string PVP_ARENAINTERSERVICE_15015 = "PVP_ARENAINTERSERVICE_15015";//竞技场挑战通知 被挑战玩家

    /// <summary>
    /// Last of the numbered PVP_ARENAINTERSERVICE_ keys in this run. The value again equals the
    /// name.
    /// </summary>
    public const string PVP_ARENAINTERSERVICE_15017 = "PVP_ARENAINTERSERVICE_15017";//竞技场开宝箱

    /// <summary>
    /// The only PVP_ARENAINTERSERVICE_ key in this run with a word suffix instead of a number. It
    /// still equals its name.
    /// </summary>
    public const string PVP_ARENAINTERSERVICE_REFRESH_LOCATION = "PVP_ARENAINTERSERVICE_REFRESH_LOCATION";
    /// <summary>
    /// Uses mixed case, PVP_ArenaResult_, unlike the all-capital PVP_ARENA_RESULT key above.
    /// Case-sensitive comparison keeps the two families apart.
    /// </summary>
    public const string PVP_ArenaResult_15005 = "PVP_ArenaResult_15005";//战斗结果返回

    /// <summary>
    /// 查看战报书页
    /// </summary>
    public const string PVP_ARENAINTERSERVICE_Notify_BattleLog = "PVP_ARENAINTERSERVICE_Notify_BattleLog";

    /// <summary>
    /// 推送竞技场积分
    /// </summary>
    public const string PVP_ARENAINTERSERVICE_Notify_Integral = "PVP_ARENAINTERSERVICE_Notify_Integral";

    #endregion

    #region 新掠夺相关
    /// <summary>
    /// Opens the GRABINTERSERVICE_ keys. Their values repeat their identifiers, digits included.
    /// </summary>
    public const string GRABINTERSERVICE_15101 = "GRABINTERSERVICE_15101";//拉取新掠夺信息数据返回

    /// <summary>
    /// Its number is only part of the text. Declaration order of const fields has no effect on
    /// their values.
    /// </summary>
    public const string GRABINTERSERVICE_15103 = "GRABINTERSERVICE_15103";//开宝箱

    /// <summary>
    /// Keys in this region are not declared in order of their numeric suffixes, which changes
    /// nothing in how they compare.
    /// </summary>
    public const string GRABINTERSERVICE_15105 = "GRABINTERSERVICE_15105";//重置sweat次数

    /// <summary>
    /// Follows its neighbour by one in the suffix. The two remain unrelated strings.
    /// </summary>
    public const string GRABINTERSERVICE_15106 = "GRABINTERSERVICE_15106";//领取开服掠夺奖励

    /// <summary>
    /// Declared before the lower-numbered GRABINTERSERVICE_15108, showing that position here does
    /// not follow the numbers.
    /// </summary>
    public const string GRABINTERSERVICE_15117 = "GRABINTERSERVICE_15117"; //收取掠夺水晶

    /// <summary>
    /// Another GRABINTERSERVICE_ key whose value is its own name.
    /// </summary>
    public const string GRABINTERSERVICE_15119 = "GRABINTERSERVICE_15119"; //掠夺上次排名信息推送

    /// <summary>
    /// A StartsWith("GRABINTERSERVICE_") test covers all nine keys in this region.
    /// </summary>
    public const string GRABINTERSERVICE_15108 = "GRABINTERSERVICE_15108";// 新掠夺  -- 帮忙

    /// <summary>
    /// Numeric suffix only; the text carries no other structure.
    /// </summary>
    public const string GRABINTERSERVICE_15110 = "GRABINTERSERVICE_15110";//请求战斗

    /// <summary>
    /// Last key of the 新掠夺相关 region.
    /// </summary>
    public const string GRABINTERSERVICE_15111 = "GRABINTERSERVICE_15111";//战斗结果返回
    #endregion


    #region 西域探宝

    /// <summary>
    /// 拉取进入西域探宝后所有数据返回
    /// </summary>
    public const string GISA_PALY_LIGHT = "GISA_PALY_LIGHT";

    /// <summary>
    /// 拉取挑战BOSS数据返回
    /// </summary>
    public const string GISA_PALY_HP = "GISA_PALY_HP";

    #endregion

    #region 库伦乌相关
    /// <summary>
    /// First key in the 库伦乌相关 region. It shares the KRUUNU_ prefix with the two KRUUNU_UpdateInfo_
    /// keys declared in the arena region.
    /// </summary>
    public const string KRUUNU_SetData = "KRUUNU_SetData";

    /// <summary>
    /// Mixed-case value. Case-sensitive matching means the exact capitalisation shown is required.
    /// </summary>
    public const string KRUUNU_SweepData = "KRUUNU_SweepData";// 扫荡

    /// <summary>
    /// Same KRUUNU_ pattern as its neighbours. The value equals the identifier.
    /// </summary>
    public const string KRUUNU_OpenBox = "KRUUNU_OpenBox";// 开宝箱

    /// <summary>
    /// No descriptive comment is attached. The value again repeats the field name.
    /// </summary>
    public const string KRUUNU_CloseHideBox = "KRUUNU_CloseHideBox";

    /// <summary>
    /// The KRUUNU_OpenBuyBuff text is distinct from the KRUUNU_UpdateInfo_Buff key in the arena
    /// region, even though both mention Buff.
    /// </summary>
    public const string KRUUNU_OpenBuyBuff = "KRUUNU_OpenBuyBuff";

    // 回复血包领取成功
    public const string KRUUNU_OpenShuXingJiaCheng = "KRUUNU_OpenShuXingJiaCheng";

    #endregion

    #region 战斗返回数据
    /// <summary>
    /// 库伦乌副本战斗返回结果
    /// </summary>
    public const string FightWinData = "FightWinData";

    //竞技场战斗返回
    public const string FightWinData_Arena = "FightWinData_Arena";

    //竞技场战斗开宝箱
    public const string FightArenaResultOpenBox = "FightArenaResultOpenBox";

    /// <summary>
    /// Completes the FightWinData family. A StartsWith("FightWinData") test matches this key,
    /// FightWinData and FightWinData_Arena, but not FightArenaResultOpenBox.
    /// </summary>
    public const string FightWinData_ROB = "FightWinData_ROB";


    #endregion

    #region 封妖塔相关

    /// <summary>
    /// 推送信息
    /// </summary>
    public const string PROVINGGROUNDS_14031 = "PROVINGGROUNDS_14031";

    /// <summary>
    /// 申请挑战
    /// </summary>
    public const string PROVINGGROUNDS_14033 = "PROVINGGROUNDS_14033";

    /// <summary>
    /// 放弃当前层
    /// </summary>
    public const string PROVINGGROUNDS_14035 = "PROVINGGROUNDS_14035";

    /// <summary>
    /// 重置
    /// </summary>
    public const string PROVINGGROUNDS_14037 = "PROVINGGROUNDS_14037";

    /// <summary>
    /// 打开宝箱
    /// </summary>
    public const string PROVINGGROUNDS_14039 = "PROVINGGROUNDS_14039";

    /// <summary>
    /// 推送刷新次数
    /// </summary>
    public const string PROVINGGROUNDS_14045 = "PROVINGGROUNDS_14045";

    /// <summary>
    /// 副本恢复
    /// </summary>
    public const string PROVINGGROUNDS_14049 = "PROVINGGROUNDS_14049";

    /// <summary>
    /// 恢复隐藏宝箱
    /// </summary>
    public const string PROVINGGROUNDS_14051 = "PROVINGGROUNDS_14051";

    /// <summary>
    /// 进入战斗后数据值
    /// </summary>
    public const string PROVINGGROUNDS_12071 = "PROVINGGROUNDS_12071";

    #endregion

    #region 名人堂

    /// <summary>
    /// 关闭
    /// </summary>
    public const string HALLOFGAMECHALLENGE_PANEL = "HALLOFGAMECHALLENGE_PANEL";
    /// <summary>
    /// 英雄升级要调用的事件
    /// </summary>
    public const string HALLOFGAMECHALLENGE_CLEARLEVELUP = "HALLOFGAMECHALLENGE_CLEARLEVELUP";

    /// <summary>
    /// 拉取
    /// </summary>
    public const string HALLOFGAMECHALLENGE_14403 = "HALLOFGAMECHALLENGE_14403";



    /// <summary>
    /// 扫荡
    /// </summary>
    public const string RECOMMENDTEAM_12081 = "RECOMMENDTEAM_12081";

    /// <summary>
    /// 名人堂拉取
    /// </summary>
    public const string HALLOFFAME_14401 = "HALLOFFAME_14401";

    /// <summary>
    /// 副本类型推送--------名人堂这边也会收到
    /// </summary>
    public const string HALLOFFAME_14413 = "HALLOFFAME_14413";


    #endregion

    #region 阵容编辑 音效类型
    /// <summary>
    /// Opens six mixed-case Embattle keys. Each value equals its identifier exactly.
    /// </summary>
    public const string Embattle_UpLevel = "Embattle_UpLevel";
    /// <summary>
    /// Has no underscore after Embattle, so a StartsWith("Embattle_") test skips it and
    /// EmbattleFloatTextShow, while a StartsWith("Embattle") test matches all six.
    /// </summary>
    public const string EmbattleInfo = "EmbattleInfo";
    /// <summary>
    /// The second of the two Embattle keys without an underscore.
    /// </summary>
    public const string EmbattleFloatTextShow = "EmbattleFloatTextShow";
    /// <summary>
    /// Extends the Embattle_ family. The value's capitalisation must be reproduced exactly to
    /// match.
    /// </summary>
    public const string Embattle_UpDataAttitudeInfoPanel = "Embattle_UpDataAttitudeInfoPanel";
    /// <summary>
    /// Embattle_SetLiZi is a prefix of nothing else here. Embattle_SetNodeLiZi differs from it in
    /// the middle of the text, not at the end.
    /// </summary>
    public const string Embattle_SetLiZi = "Embattle_SetLiZi";
    /// <summary>
    /// Last Embattle key of the region. Its value equals its name.
    /// </summary>
    public const string Embattle_SetNodeLiZi = "Embattle_SetNodeLiZi";

    #endregion

    #region 日常任务，资源找回

    /// <summary>
    /// 日常任务信息协议key:
    /// </summary>
    public const string TOP_INFO = "TOP_INFO";

    /// <summary>
    /// 日常任务错误信息协议key:
    /// </summary>
    public const string TOP_INFO_ERROR = "TOP_INFO_ERROR";

    /// <summary>
    /// 资源找回协议key:
    /// </summary>
    public const string TOP_UNION_INFO = "TOP_UNION_INFO";

    // 拉取任务数据返回key
    public const string TASK_REQ = "TASK_REQ";

    // 领取任务奖励key
    public const string TASK_REWARD = "TASK_REWARD";

    // 打开宝箱key
    public const string TASK_OPENBOX = "TASK_OPENBOX";

    // 推送数据
    public const string TASK_PUSH = "TASK_PUSH";

    //装备分解
    public const string RECOVERY_EQUIP = "RECOVERY_EQUIP";

    //宝具分解
    public const string RECOVERY_TREASURE = "RECOVERY_TREASURE";

    //武将分解
    public const string RECOVERY_HERO = "RECOVERY_HERO";

    //神将碎片找回
    public const string RECOVERY_GOD_EQUIP = "RECOVERY_GOD_EQUIP";

    //武器-技能 找回
    public const string RECOVERY_EQUIP_EQUIP = "RECOVERY_EQUIP_EQUIP";

    //等待回收
    public const string RECOVERY_WAIT = "RECOVERY_WAIT";

    #endregion

    #region 掠夺

    /// <summary>
    /// 领取兵书
    /// </summary>
    public const string EV_ROB_COMPOSE = "EV_ROB_COMPOSE";

    /// <summary>
    /// 一键掠夺
    /// </summary>
    public const string EV_ROB_ONEKEY = "EV_ROB_ONEKEY";

    /// <summary>
    /// 一键掠夺结束
    /// </summary>
    public const string EV_ROB_ONEKEY_FINISH = "EV_ROB_ONEKEY_FINISH";

    /// <summary>
    /// 拉取掠夺对方信息
    /// </summary>
    public const string EV_ROB_REQUST_OTHER = "EV_ROB_REQUST_OTHER";

    /// <summary>
    /// 进入掠夺副本
    /// </summary>
    public const string EV_ROB_FUBEN_ENTER = "EV_ROB_FUBEN_ENTER";

    /// <summary>
    /// 拉取日志信息
    /// </summary>
    public const string EV_ROB_LOG_ENTER = "EV_ROB_LOG_ENTER";

    /// <summary>
    /// 使用免战符
    /// </summary>
    public const string EV_ROB_NONWAR_USE = "EV_ROB_NONWAR_USE";

    /// <summary>
    /// 购买免战符
    /// </summary>
    public const string EV_ROB_BUYNONWAR = "EV_ROB_BUYNONWAR";

    /// <summary>
    /// 日志信息推送
    /// </summary>
    public const string EV_ROB_LOG_PUSH = "EV_ROB_LOG_PUSH";

    #endregion

    #region 名将-命格
    /// <summary>
    /// The trailing comments in this region are the only descriptions these keys carry. The values
    /// themselves repeat the identifiers.
    /// </summary>
    public const string EV_MINGGE_BEIBAOLEIBIAO = "EV_MINGGE_BEIBAOLEIBIAO";//命格页面打开背包的类表信息协议

    /// <summary>
    /// The later EV_MINGGE_ZHUANGBEI is a prefix of this key's text, so a StartsWith on that
    /// shorter key also accepts this one.
    /// </summary>
    public const string EV_MINGGE_ZHUANGBEIMINGGE = "EV_MINGGE_ZHUANGBEIMINGGE";//命格页面佩戴命格协议
    /// <summary>
    /// A plain EV_MINGGE_ key whose value is its name.
    /// </summary>
    public const string EV_MINGGE_SHENGJI = "EV_MINGGE_SHENGJI";//命格页面----升级信息协议

    /// <summary>
    /// Distinct from EV_MINGGE_FENGJIECHENGGONG below. Neither string is a prefix of the other.
    /// </summary>
    public const string EV_MINGGE_YIJIEFENGJIE = "EV_MINGGE_YIJIEFENGJIE";//命格页面----一键封阶协议
    public const string EV_MINGGE_FENGJIECHENGGONG = "EV_MINGGE_FENGJIECHENGGONG";//命格页面----封阶成功协议
    public const string EV_MINGGE_QIFUXINXI = "EV_MINGGE_QIFUXINXI";//命格页面----气脉详细信息

    /// <summary>
    /// Also begins with the text of EV_MINGGE_ZHUANGBEI. Only equality tests tell these keys apart.
    /// </summary>
    public const string EV_MINGGE_ZHUANGBEICHENGGONG = "EV_MINGGE_ZHUANGBEICHENGGONG";//命格页面----装备列表

    public const string EV_MINGGE_YIJIANZHUANGBEI = "EV_MINGGE_YIJIANZHUANGBEI";//命格页面----一键装备

    /// <summary>
    /// The shortest of the ZHUANGBEI keys, and a prefix of two others in this region. Code matching
    /// it should compare for equality rather than test by prefix.
    /// </summary>
    public const string EV_MINGGE_ZHUANGBEI = "EV_MINGGE_ZHUANGBEI";//命格页面----装备

    #endregion

    #region 聊天
    /// <summary>
    /// The chat keys here use EV_LIAOTIAN_. The later chat region uses EV_CHAT_, so no single
    /// prefix covers both groups.
    /// </summary>
    public const string EV_LIAOTIAN_XIAOXITUISONG = "EV_LIAOTIAN_XIAOXITUISONG";//聊天新消息推送
    public const string EV_LIAOTIAN_XITONGTUISONG = "EV_LIAOTIAN_XITONGTUISONG";//聊天界面系统消息推送
    public const string EV_LIAOTIAN_FASONGBIAOQING = "EV_LIAOTIAN_FASONGBIAOQING";//聊天显示表情


    /// <summary>
    /// Another EV_LIAOTIAN_ key. Its value equals its name.
    /// </summary>
    public const string EV_LIAOTIAN_QIPAO = "EV_LIAOTIAN_QIPAO";//全局气泡消息

    #endregion

    #region 探皇
    /// <summary>
    /// One of a pair of EV_TANHUANG_ keys with no descriptive comment. The value equals the
    /// identifier.
    /// </summary>
    public const string EV_TANHUANG_UP = "EV_TANHUANG_UP";
    /// <summary>
    /// Pairs with EV_TANHUANG_UP. The two strings differ only in their last word.
    /// </summary>
    public const string EV_TANHUANG_DOWN = "EV_TANHUANG_DOWN";
    #endregion

    #region 商店
    /// <summary>
    /// Opens the 商店 keys. Each is a separate string, even where names overlap.
    /// </summary>
    public const string EV_SHOP_ITEMS = "EV_SHOP_ITEMS";//商店商品 
    public const string EV_SHOP_BUYED_ITEMS = "EV_SHOP_BUYED_ITEMS";//商品购买

    public const string EV_SHOP_EXCHANGE_TILI_JINGLI = "EV_SHOP_EXCHANGE_TILI_JINGLI";//购买体力 或者精力
    /// <summary>
    /// The literal ends with a space after TIMES. It is equal only to text that has the same
    /// trailing space, so code should reference this constant rather than retype the string.
    /// </summary>
    public const string EV_SHOP_EXCHANGE_TIMES = "EV_SHOP_EXCHANGE_TIMES ";//商店购买次数
    /// <summary>
    /// Its value has no trailing space, unlike EV_SHOP_EXCHANGE_TIMES above.
    /// </summary>
    public const string EV_SHOP_EXCHANGE_COPPER = "EV_SHOP_EXCHANGE_COPPER";//获取铜钱兑换次数
    #endregion

    #region 势力
    public const string EV_SHILI_JIARULIEBIAO = "EV_SHILI_JIARULIEBIAO";//加入列表
    public const string EV_SHILI_CHENGYUAN = "EV_SHILI_CHENGYUAN";//成员
    public const string EV_SHILI_CHENGYUANGONGGAO = "EV_SHILI_CHENGYUANGONGGAO";//成员公告
    /// <summary>
    /// The name and value use EV_SHELI_ rather than EV_SHILI_, so a StartsWith("EV_SHILI_") test
    /// does not include this key.
    /// </summary>
    public const string EV_SHELI_SHENGQINGJIEMIAN = "EV_SHELI_SHENGQINGJIEMIAN";//申请界面

    public const string EV_SHILI_UPDATA_JUNQI = "EV_SHILI_UPDATA_JUNQI";//军旗信息
    public const string EV_SHILI_UPDATA_JIBAI = "EV_SHILI_UPDATA_JIBAI";//祭拜信息
    public const string EV_SHILI_JIBAIFAJIANG = "EV_SHILI_JIBAIFAJIANG";//祭拜  发放奖励
    public const string EV_SHILI_UPDATA_CHAZHAO = "EV_SHILI_UPDATA_CHAZHAO";//查找军团
    public const string EV_SHILI_UPDATA_SHIJIAN = "EV_SHILI_UPDATA_SHIJIAN";//更新势力事件LOG
    public const string EV_SHILI_JIBAICHENGGONG = "EV_SHILI_JIBAICHENGGONG";//祭拜成功

    public const string EV_SHILI_UPDATAXINXI = "EV_SHILI_UPDATAXINXI";//势力信息
    public const string EV_SHILI_UPDATABUILD = "EV_SHILI_UPDATABUILD";//军团建筑
    public const string EV_SHILI_UPDATASCIENCE = "EV_SHILI_UPDATASCIENCE";//军团科技
    /// <summary>
    /// Last key of the 势力 region. The EV_SHILI_ prefix recurs in the 势力副本 region, so a prefix test
    /// also catches EV_SHILI_GETAWARD and EV_SHILI_RESTBOSS.
    /// </summary>
    public const string EV_SHILI_CHANGESLNAME = "EV_SHILI_CHANGESLNAME";//军团更名
    #endregion

    #region 势力红包
    public const string EV_SLHB_SHETUANHONGBAO = "EV_SLHB_SHETUANHONGBAO";//发红包
    public const string EV_SLHB_LINGQUSHETUAN = "EV_SLHB_LINGQUSHETUAN";//领取奖励
    public const string EV_SLHB_QIANGHONGBAO = "EV_SLHB_QIANGHONGBAO";//抢红包
    public const string EV_SLHB_FAHONGBAO = "EV_SLHB_FAHONGBAO";//发红包状态
    public const string EV_SLHB_GONGHUIPAIHANG = "EV_SLHB_GONGHUIPAIHANG";//军团排行
    public const string EV_SLHB_FAHONGBAOPAIHANG = "EV_SLHB_FAHONGBAOPAIHANG";//军团发红包
    public const string EV_SLHB_QIANGHONGBAOPAIHANG = "EV_SLHB_QIANGHONGBAOPAIHANG";//军团抢红包

    /// <summary>
    /// Closes the EV_SLHB_ group of eight keys. Each value equals its identifier.
    /// </summary>
    public const string EV_SLHB_DANGEHONGBAOJILU = "EV_SLHB_DANGEHONGBAOJILU";//当个红包记录
    #endregion

    #region 势力副本
    public const string EV_SHILIFUBEN_BOSSINFO = "EV_SHILIFUBEN_BOSSINFO";//BOSS信息
    public const string EV_SHILIFUBEN_BOSSDEATH = "EV_SHILIFUBEN_BOSSDEATH";//BOSS死亡推送
    /// <summary>
    /// Declared in the 势力副本 region but with the EV_SHILI_ prefix of the 势力 region rather than
    /// EV_SHILIFUBEN_.
    /// </summary>
    public const string EV_SHILI_GETAWARD = "EV_SHILI_GETAWARD";//领取奖励头衔推送 
    public const string EV_SHILI_RESTBOSS = "EV_SHILI_RESTBOSS";//BOSS刷新
    #endregion

    #region 摇色子
    /// <summary>
    /// The field name ends in INTO but the stored text ends in INFO. Code comparing with the
    /// literal "EV_YAOSHAIZI_INTO" will not match this key.
    /// </summary>
    public const string EV_YAOSHAIZI_INTO = "EV_YAOSHAIZI_INFO";//进入摇色子界面
    public const string EV_YAOSHAIZI_START = "EV_YAOSHAIZI_START";//点击开始
    public const string EV_YAOSHAIZI_ZHUANYUN = "EV_YAOSHAIZI_ZHUANYUN";//色子转圈
    public const string EV_YAOSHAIZI_REWARDS = "EV_YAOSHAIZI_REWARDS";//领取奖励
    #endregion

    #region 好友
    /// <summary>
    /// A prefix of EV_BUDDY_ADDBUDDYBYNAME's text, so equality rather than StartsWith is needed to
    /// tell the two apart.
    /// </summary>
    public const string EV_BUDDY_ADDBUDDY = "EV_BUDDY_ADDBUDDY";//添加好友
    public const string EV_BUDDY_BUDDYLIST_PUSH = "EV_BUDDY_BUDDYLIST_PUSH";//好友列表推送


    public const string EV_BUDDY_ADDBUDDYBYNAME = "EV_BUDDY_ADDBUDDYBYNAME";//添加好友按昵称


    public const string EV_BUDDY_ACCEPTLIST_PUSH = "EV_BUDDY_ACCEPTLIST_PUSH";//添加好友请求推送
    public const string EV_BUDDY_ACCEPTBUDDY = "EV_BUDDY_ACCEPTBUDDY";//确认好友请求

    public const string EV_BUDDY_REMOVEBUDDY = "EV_BUDDY_REMOVEBUDDY";//删除好友
    public const string EV_BUDDY_ADDBLACK = "EV_BUDDY_ADDBLACK";//添加黑名单
    public const string EV_BUDDY_REMOVEBLACK = "EV_BUDDY_REMOVEBLACK";//黑名单中移除

    public const string EV_BUDDY_AWAY = "EV_BUDDY_AWAY";//送好友体力精力
    public const string EV_BUDDY_ONEKEYAWAY = "EV_BUDDY_ONEKEYAWAY";//一键送好友体力精力

    /// <summary>
    /// EV_BUDDY_GET is not a prefix of EV_BUDDY_ONEKEYGET, because ONEKEY comes before GET in that
    /// value.
    /// </summary>
    public const string EV_BUDDY_GET = "EV_BUDDY_GET";//领取好友体力精力
    public const string EV_BUDDY_ONEKEYGET = "EV_BUDDY_ONEKEYGET";//一键领取好友体力精力

    public const string EV_BUDDY_RECOMMENDLIST = "EV_BUDDY_RECOMMENDLIST";//推荐列表
    public const string EV_BUDDY_BUTTYLIST = "EV_BUDDY_BUTTYLIST";//好友列表
    public const string EV_BUDDY_WAITINGLIST = "EV_BUDDY_WAITINGLIST";//等待列表
    /// <summary>
    /// Last of the EV_BUDDY_ keys. All of them hold their own identifier as text.
    /// </summary>
    public const string EV_BUDDY_REJECTBUDDY = "EV_BUDDY_REJECTBUDDY";//拒绝好友请求
    #endregion

    #region VIP
    /// <summary>
    /// Every key in this VIP region starts with EV_VIP_, as do EV_VIP_UPDARA and EV_VIP_SETVIPLV in
    /// 基础功能.
    /// </summary>
    public const string EV_VIP_PUSH_VIP = "EV_VIP_PUSH_VIP";//VIP礼包推送更新  标记VIP购买标志状态变化
    public const string EV_VIP_RECHARGE = "EV_VIP_RECHARGE";//VIP充值接口
    public const string EV_VIP_BUY_REWARD_BAG = "EV_VIP_BUY_REWARD_BAG";//VIP购买礼包
    public const string EV_VIP_FIRST_RECHARGE_REWARDS = "EV_VIP_FIRST_RECHARGE_REWARDS";//VIP第一次充值送元宝
    public const string EV_VIP_BUY_LEVEL_REWARD = "EV_VIP_BUY_LEVEL_REWARD";//领取VIP等级奖励
    public const string EV_VIP_CREATE_LOAD = "EV_VIP_CREATE_LOAD";//管理VIP的守卫组件副本的load
    public const string EV_VIP_UPDATE_GIFT = "EV_VIP_UPDATE_GIFT";//VIP刷新
    public const string EV_VIP_UPDATE_ITEM = "EV_VIP_UPDATE_ITEM";//VIP特权 进链接   刷新
    public const string EV_VIP_UPDATE_MAIN = "EV_VIP_UPDATE_MAIN";//VIP整体刷新
    public const string EV_VIP_UPDATE_TIME = "EV_VIP_UPDATE_TIME";//VIP冷却时间减小
    #endregion

    #region 将领招募
    public const string EV_CARD_FACEINFO = "EV_CARD_FACEINFO";//拉取抽卡面板信息
    public const string EV_CARD_ONECARD = "EV_CARD_ONECARD";//抽一张
    public const string EV_CARD_TENCARD = "EV_CARD_TENCARD";//抽10张
    /// <summary>
    /// The EV_PRAY_ keys mirror the three EV_CARD_ keys above: FACEINFO, ONECARD and TENCARD.
    /// </summary>
    public const string EV_PRAY_FACEINFO = "EV_PRAY_FACEINFO";//拉取祈愿面板信息
    public const string EV_PRAY_ONECARD = "EV_PRAY_ONECARD";//抽一张
    public const string EV_PRAY_TENCARD = "EV_PRAY_TENCARD";//抽10张


    /// <summary>
    /// EV_SOUL_BOX and EV_BACK_SOUL_BOX differ at their start, so neither is a prefix of the other.
    /// </summary>
    public const string EV_SOUL_BOX = "EV_SOUL_BOX";//魂玉宝箱
    public const string EV_BACK_SOUL_BOX = "EV_BACK_SOUL_BOX";//魂玉返还
    #endregion

    #region 签到有奖
    public const string EV_QIANDAO_UPDATA = "EV_QIANDAO_UPDATA";//每日签到信息拉取
    public const string EV_QIANDAO_QIANDAOFAJIANG = "EV_QIANDAO_QIANDAOFAJIANG";//签到发奖
    public const string EV_QIANDAO_LEIJIFAJIANG = "EV_QIANDAO_LEIJIFAJIANG";//累计发奖
    public const string EV_QIANDAO_UPDATAVIP = "EV_QIANDAO_UPDATAVIP";//领取VIP奖励
    #endregion 

    #region 邮件
    public const string EV_YOUJIAN_UPDATA = "EV_YOUJIAN_UPDATA";//邮件更新
    public const string EV_YOUJIAN_YIJIANLINGQU = "EV_YOUJIAN_YIJIANLINGQU";//一键领取
    public const string EV_YOUJIAN_LINGQU = "EV_YOUJIAN_LINGQU";//单个领取
    #endregion

    #region 伪度
    /// <summary>
    /// The only member of the 伪度 region.
    /// </summary>
    public const string EV_WEIDU_UPDATA = "EV_WEIDU_UPDATA";//伪度更新，贪人超时，退回主界面
    #endregion

    #region 更改名字Key
    public const string EV_CHANGE_ROLE_NAME = "EV_CHANGE_ROLE_NAME";//更改玩家名字请求
    /// <summary>
    /// Extends the text of EV_CHANGE_ROLE_NAME, as do _LOSE and _TIMES. A StartsWith on the request
    /// key matches all four.
    /// </summary>
    public const string EV_CHANGE_ROLE_NAME_OK = "EV_CHANGE_ROLE_NAME_OK";//更改玩家名字返回
    public const string EV_CHANGE_ROLE_NAME_LOSE = "EV_CHANGE_ROLE_NAME_LOSE";//更改失败
    public const string EV_CHANGE_ROLE_NAME_TIMES = "EV_CHANGE_ROLE_NAME_TIMES";//更新免费次数（显示用）
    #endregion
    //活动
    #region 活动
    public const string EV_ACTIVITY_UPDATE = "EV_ACTIVITY_UPDATE";//活动界面
    #endregion

    #region 月卡
    public const string EV_HUODONG_UPDATA_YUEKA = "EV_HUODONG_UPDATA_YUEKA";//活动月卡，推送更新
    public const string EV_HUODONG_YUEKA_LINGQU = "EV_HUODONG_YUEKA_LINGQU";//活动月卡，领取奖励
    #endregion

    #region VIP礼包相关
    public const string EV_VIPLIBAO_SETPANEL = "EV_VIPLIBAO_SETPANEL";//每周礼包相关设置
    public const string EV_VIPLIBAO_LINGQU = "EV_VIPLIBAO_LINGQU";//领取完每日奖励
    public const string EV_VIPLIBAO_MEIZHOU_GOUMAI = "EV_VIPLIBAO_MEIZHOU_GOUMAI";//减少剩余次数
    #endregion

    #region 成长基金相关
    public const string EV_CHENGZHANGJIJIN_UPDATA_PANEL = "EV_CHENGZHANGJIJIN_UPDATA_PANEL";//成长基金相关设置
    public const string EV_CHENGZHANGJIJIN_LINGQU = "EV_CHENGZHANGJIJIN_LINGQU";//领取完奖励
    public const string EV_CHENGZHANGJIJIN_GOUMAI_CHENGGONG = "EV_CHENGZHANGJIJIN_GOUMAI_CHENGGONG";//购买成功 红点刷新
    #endregion

    #region 登陆相关
    public const string EV_DENGLUJIANGLI_UPDATA_PANEL = "EV_DENGLUJIANGLI_UPDATA_PANEL";//登陆奖励相关设置
    public const string EV_DENGLUJIANGLI_LINGQU = "EV_DENGLUJIANGLI_LINGQU";//领取完奖励
    #endregion

    #region 充值返利相关
    public const string EV_CHONGZHIFANLI_UPDATA = "EV_CHONGZHIFANLI_UPDATA";//充值返利相关设置
    public const string EV_CHONGZHIFANLI_LINGJIANG = "EV_CHONGZHIFANLI_LINGJIANG";//领取完奖励
    #endregion

    #region 双倍充值相关
    /// <summary>
    /// The value keeps the spelling RECHANGE exactly, as do the other two EV_DOUBLERECHANGE_ keys.
    /// </summary>
    public const string EV_DOUBLERECHANGE_INFO = "EV_DOUBLERECHANGE_INFO";//双倍充值相关设置
    public const string EV_DOUBLERECHANGE_REWAED = "EV_DOUBLERECHANGE_REWAED";//领取完奖励
    public const string EV_DOUBLERECHANGE_PUSH = "EV_DOUBLERECHANGE_PUSH";//双倍充值推送
    #endregion

    #region 限额充值相关
    public const string EV_XIAOECHONGZHI_UPDATA = "EV_XIAOECHONGZHI_UPDATA";//限额充值相关设置
    public const string EV_XIAOECHONGZHI_LINGJIANG = "EV_XIAOECHONGZHI_LINGJIANG";//领取完奖励
    #endregion

    #region 累计充值相关
    /// <summary>
    /// Declared in the 累计充值相关 region but with an EV_ACTIVE_ prefix rather than EV_LEIJICHONGZHI_.
    /// </summary>
    public const string EV_ACTIVE_RECEIVE_SE_STATE = "EV_ACTIVE_RECEIVE_SE_STATE";//领取完成功进行状态设置

    public const string EV_LEIJICHONGZHI_UPDATA = "EV_LEIJICHONGZHI_UPDATA";//累计充值相关设置
    public const string EV_LEIJICHONGZHI_LINGJIANG = "EV_LEIJICHONGZHI_LINGJIANG";//领取完奖励
    #endregion

    #region 推图相关

    public const string EV_RUSHLEVEL = "EV_RUSHLEVEL";//开始推图请求
    public const string EV_SHUABAOJIUGUAN = "EV_SHUABAOJIUGUAN";
    public const string EV_LEIJIXIAOFEI = "EV_LEIJIXIAOFEI";
    public const string EV_JIHUOMA = "EV_JIHUOMA";
    /// <summary>
    /// Shares the letters HHQD with EV_HHQDLINGJIANG in the next region. Neither value is a prefix
    /// of the other.
    /// </summary>
    public const string EV_UPDARAHHQD = "EV_UPDARAHHQD";
    #endregion

    #region 合区庆典相关
    public const string EV_HHQDLINGJIANG = "EV_HHQDLINGJIANG";//合区庆典领奖
    #endregion

    #region 新手支付相关
    /// <summary>
    /// The only member of the 新手支付相关 region. The value equals the identifier.
    /// </summary>
    public const string EV_EXPENSE = "EV_EXPENSE";
    #endregion

    #region 摇钱树相关
    /// <summary>
    /// Without an EV_ prefix, unlike most keys around it.
    /// </summary>
    public const string UPDATE_MONEYTREE = "UPDATE_MONEYTREE";//刷新摇钱树数据
    #endregion

    #region 世界BOSS

    public const string EV_BOSS_INVITATION_FRIEND = "EV_BOSS_INVITATION_FRIEND";        //Boss邀请好友

    public const string EV_BOSS_PUSH_UNIT_INFO = "EV_BOSS_PUSH_UNIT_INFO";              //推送Boss基本信息

    public const string EV_BOSS_RECEIVE_REWARD = "EV_BOSS_RECEIVE_REWARD";              //领取Boss奖励

    public const string EV_BOSS_PUSH_NEW_TRIGGER = "EV_BOSS_PUSH_NEW_TRIGGER";          //推送新增Boss信息

    public const string EV_BOSS_INFO_LIST = "EV_BOSS_INFO_LIST";                        //推送Boss信息列表

    public const string EV_BOSS_PUSH_REMOVE = "EV_BOSS_PUSH_REMOVE";                    //推送移除Boss

    public const string EV_BOSS_PUSH_DIE = "EV_BOSS_PUSH_DIE";                          //推送Boss死亡

    public const string EV_BOSS_SWEEP = "EV_BOSS_SWEEP";                                //扫荡Boss

    /// <summary>
    /// EV_BOSS_BOX and EV_REWARDS_BOSS_BOX share only the BOSS_BOX ending. A StartsWith("EV_BOSS_")
    /// test excludes the latter.
    /// </summary>
    public const string EV_BOSS_BOX = "EV_BOSS_BOX";                                      //领取Boss宝箱信息

    /// <summary>
    /// The only key in the 世界BOSS region outside the EV_BOSS_ prefix.
    /// </summary>
    public const string EV_REWARDS_BOSS_BOX = "EV_REWARDS_BOSS_BOX";                      //领取Boss宝箱奖励

    #endregion

    #region 跨服军衔赛

    /// <summary>
    /// Opens four EV_KFJNH_ keys. Each equals its own name.
    /// </summary>
    public const string EV_KFJNH_UPDATA = "EV_KFJNH_UPDATA";//初始化跨服军衔赛
    public const string EV_KFJNH_XINXI_UPDATA = "EV_KFJNH_XINXI_UPDATA";//跨服军衔赛玩家信息
    public const string EV_KFJNH_QUANMUBIAOJIANGLI = "EV_KFJNH_QUANMUBIAOJIANGLI";//跨服军衔赛达标奖励
    public const string EV_KFJNH_SHOPBUY = "EV_KFJNH_SHOPBUY";//跨服军衔赛商店购买
    #endregion

    #region 争霸赛

    /// <summary>
    /// Opens the EV_FIGHTFOR_ keys of the 争霸赛 region.
    /// </summary>
    public const string EV_FIGHTFOR_COUNTRY_INFO = "EV_FIGHTFOR_COUNTRY_INFO";//初始化争霸赛信息

    public const string EV_FIGHTFOR_RECORD = "EV_FIGHTFOR_RECORD";//点击查看争霸赛的日志记录

    public const string EV_FIGHTFOR_OFFICE_LIST = "EV_FIGHTFOR_OFFICE_LIST";//查看职位列表

    public const string EV_FIGHTFOR_RESIGN = "EV_FIGHTFOR_RESIGN";//辞去职位

    public const string EV_FIGHTFOR_REST_ENTER_COUNT = "EV_FIGHTFOR_REST_ENTER_COUNT";//刷新次数

    public const string EV_FIGHTFOR_BALANCE_SALARY = "EV_FIGHTFOR_BALANCE_SALARY";//点击查看工资详情

    #endregion
    #region 阵营聊天
    public const string EV_CAMPFIGHT_PERSONINFOR = "EV_CAMPFIGHT_PERSONINFOR";//转移国家成功
    public const string EV_CAMPFIGHT_COUNTRY_TEAM = "EV_CAMPFIGHT_COUNTRY_TEAM";//某城市信息
    public const string EV_CAMPFIGHT_CITY_TEAM = "EV_CAMPFIGHT_CITY_TEAM";//请求目标城市信息应答
    public const string EV_CAMPFIGHT_TEAM_PLAYER = "EV_CAMPFIGHT_TEAM_PLAYER";//队伍信息请求应答
    public const string EV_CAMPFIGHT_CHANGE_ENEMY = "EV_CAMPFIGHT_CHANGE_ENEMY";//请求更换仇人应答
    public const string EV_CAMPFIGHT_BUY_PERSON_BUFF = "EV_CAMPFIGHT_BUY_PERSON_BUFF";//购买个人战斗buff应答
    public const string EV_CAMPFIGHT_BUY_TEAM_BUFF = "EV_CAMPFIGHT_BUY_TEAM_BUFF";//购买队伍战斗buff应答
    public const string EV_CAMPFIGHT_PERSON_RANKING = "EV_CAMPFIGHT_PERSON_RANKING";//获取国家排行榜
    /// <summary>
    /// Sits in the 阵营聊天 region without the EV_CAMPFIGHT_ prefix. EV_BUY_ENTERCOUNT below does the
    /// same.
    /// </summary>
    public const string EV_ACTIVE_TIME = "EV_ACTIVE_TIME";//活动时间推送
    public const string EV_BUY_ENTERCOUNT = "EV_BUY_ENTERCOUNT";//购买次数
    public const string EV_CAMPFIGHT_CITY_INFO = "EV_CAMPFIGHT_CITY_INFO";//获取城市队伍基本信息应答
    public const string EV_CAMPFIGHT_CHANGE_CITY = "EV_CAMPFIGHT_CHANGE_CITY";//更换目标城市应答
    #endregion

    #region 战力比拼
    public const string EV_ZHANLIBIPIN_PAIHANGBANG = "EV_ZHANLIBIPIN_PAIHANGBANG";//拉取排行榜
    public const string EV_ZHANLIBIPIN_PAIHANGJIANGLI = "EV_ZHANLIBIPIN_PAIHANGJIANGLI";//拉取排行榜奖励
    public const string EV_ZHANLIBIPIN_DADAOJIANGLI = "EV_ZHANLIBIPIN_DADAOJIANGLI";//领取达到标准的奖励
    #endregion

    #region 活动管理
    public const string EV_HUODONGGUANLI_UPDATA = "EV_HUODONGGUANLI_UPDATA";//活动管理更新
    #endregion

    #region 活动推送
    public const string EV_HUODONG_ADD = "EV_HUODONG_ADD";//活动信息添加推送
    public const string EV_HUODONG_REMOVE = "EV_HUODONG_REMOVE";//活动信息移除推送
    #endregion

    #region 限时宝箱
    /// <summary>
    /// 拉取限时宝箱
    /// </summary>
    public const string EV_XSBX_12855 = "EV_XSBX_12855";
    /// <summary>
    /// 监听宝箱购买成功协议推送的key
    /// </summary>
    public const string EV_XSBX_12857 = "EV_XSBX_12857";
    /// <summary>
    /// 监听宝箱挂机时间增加多少的key
    /// </summary>
    public const string EV_XSBX_12859 = "EV_XSBX_12859";

    /// <summary>
    /// 监听宝箱挂机时间增加多少的key
    /// </summary>
    public const string EV_XSBX_12861 = "EV_XSBX_12861";

    /// <summary>
    /// 监听错误信息订阅key
    /// </summary>
    public const string EV_XSBX_ERROR = "EV_XSBX_ERROR";

    #endregion

    #region 破冰战

    /// <summary>
    /// The numeric tail is literal text. This key and EV_BCS_13302 are unrelated strings apart from
    /// their shared prefix.
    /// </summary>
    public const string EV_BCS_13301 = "EV_BCS_13301";

    public const string EV_BCS_13302 = "EV_BCS_13302";

    /// <summary>
    /// The third EV_BCS_ key uses a word instead of a number.
    /// </summary>
    public const string EV_BCS_MSG = "EV_BCS_MSG";

    #endregion
    #region 摇一摇
    /// <summary>
    /// 摇一摇基础面板信息拉取
    /// </summary>
    public const string EV_SHAKE_13801 = "EV_SHAKE_13801";

    /// <summary>
    /// 摇一次
    /// </summary>
    public const string EV_SHAKE_13803 = "EV_SHAKE_13803";

    #endregion

    #region 即将开启更新
    /// <summary>
    /// 即将开启
    /// </summary>
    public const string EV_JIJIANGKAIFANG_UPDATA = "EV_JIJIANGKAIFANG_UPDATA";

    #endregion

    #region 限时抢购
    /// <summary>
    /// 限时抢购协议更新
    /// </summary>
    public const string EV_XIANSHIGOUMAI_13903 = "EV_XIANSHIGOUMAI_13903";

    #endregion

    #region 挑战听皇
    //挑战类型更新
    public const string EV_TIAOZHANLEIXING_UPDATE = "EV_TIAOZHANLEIXING_UPDATE";
    #endregion

    #region 游戏小助手
    //游戏小助手请求点赞
    public const string EV_GAMEHELPER_PRAISE = "EV_GAMEHELPER_PRAISE";

    //游戏小助手信息
    public const string EV_GAMEHELPER_INFO = "EV_GAMEHELPER_INFO";

    //游戏建议反馈
    public const string EV_GAMESUGGEST_SEND = "EV_GAMESUGGEST_SEND";
    #endregion

    #region 加载图标组件
    /// <summary>
    /// The sole member of the 加载图标组件 region, with a UI_ prefix.
    /// </summary>
    public const string UI_TILE_VISIBLE = "UI_TILE_VISIBLE";
    #endregion

    #region 超级礼包
    //每次拉取充值信息
    public const string REFRESH_SUPERGIFTINFO = "EV_12911";

    //购买成功
    public const string BUYED_SUPERGIFTINFO = "EV_12912";
    #endregion

    #region 将领升星
    /// <summary>
    /// 星宿信息
    /// </summary>
    public const string EV_HEROSTAR_INFO = "EV_HEROSTAR_INFO";
    /// <summary>
    /// 激活星宿
    /// </summary>
    public const string EV_HEROSTAR_ACTIVE = "EV_HEROSTAR_ACTIVE";
    /// <summary>
    /// 运星
    /// </summary>
    public const string EV_HEROSTAR_ARTIFICE = "EV_HEROSTAR_ARTIFICE";
    #endregion

    #region 漕运

    /// <summary>
    /// The field is named EV_BIAOCHE_START but holds text starting with PRO_. Code comparing with
    /// the field's own name as a literal will not match it.
    /// </summary>
    public const string EV_BIAOCHE_START = "PRO_BIAOCHE_START";      //打开漕运主界面时拉取的信息    

    /// <summary>
    /// Also stored under PRO_ rather than EV_. It is distinct from PRO_BIAOCHE_PERSON_INFOR, whose
    /// text inserts PERSON_.
    /// </summary>
    public const string EV_BIAOCHE_INFOR = "PRO_BIAOCHE_INFOR";         //官押的基本信息

    /// <summary>
    /// A third PRO_ value in the 漕运 region.
    /// </summary>
    public const string EV_BIAOCHE_LIST = "PRO_BIAOCHE_LIST";           //护送的列表

    /// <summary>
    /// Unlike its neighbours, the value here keeps the EV_ prefix. The region therefore splits
    /// between five PRO_BIAOCHE_ values and three EV_BIAOCHE_ values.
    /// </summary>
    public const string EV_BIAOCHE_REMOVE = "EV_BIAOCHE_REMOVE";            //护送的列表

    /// <summary>
    /// EV_ valued like EV_BIAOCHE_REMOVE and EV_BIAOCHE_SERVERLIST. A StartsWith("PRO_BIAOCHE_")
    /// test excludes these three.
    /// </summary>
    public const string EV_BIAOCHE_OPENCROSSSERVER = "EV_BIAOCHE_OPENCROSSSERVER";  //跨服战开启

    public const string EV_BIAOCHE_SERVERLIST = "EV_BIAOCHE_SERVERLIST"; //跨服战排行榜

    /// <summary>
    /// Stored as PRO_BIAOCHE_PERSON_INFOR, which differs from PRO_BIAOCHE_INFOR by the PERSON_
    /// segment.
    /// </summary>
    public const string EV_BIAOCHE_PERSON_INFOR = "PRO_BIAOCHE_PERSON_INFOR";//个人信息添加key

    /// <summary>
    /// The last PRO_ value in the region. Its stored text also differs from its name's EV_ prefix.
    /// </summary>
    public const string EV_BIAOCHE_PERSON_CART = "PRO_BIAOCHE_PERSON_CART";//个人信息添加key
    #endregion

    #region 锦囊

    /// <summary>
    /// Declared in the 锦囊 region yet shares the EV_LUCKYDRAW_ prefix of the 随机将领 keys, so a prefix
    /// test for those keys also matches it.
    /// </summary>
    public const string EV_LUCKYDRAW_REWARD_UPDATE = "EV_LUCKYDRAW_REWARD_UPDATE";
    #endregion

    #region 金蛋活动
    // 再来一次更新key

    public const string EV_OPENEGG_INFO = "EV_OPENEGG_INFO";
    // 砸蛋key
    public const string EV_OPENEGG_OPENEGG = "EV_OPENEGG_OPENEGG";
    // 领奖key

    public const string EV_OPENEGG_OPENBOX = "EV_OPENEGG_OPENBOX";
    #endregion
    #region 节日活动
    // 节日活动更新key

    public const string EV_HOLIDAYACTIVITY_UPDATE = "EV_HOLIDAYACTIVITY_UPDATE";
    #endregion

    #region 勤王战key
    /// <summary>
    /// 拉取勤王战基础信息
    /// </summary>
    public const string EV_NATIONALWELFARE_INFO = "EV_NATIONALWELFARE_INFO";
    /// <summary>
    /// 领取奖励的key
    /// </summary>
    public const string EV_NATIONALWELFARE_REWARD = "EV_NATIONALWELFARE_REWARD";


    #endregion
    #region 春节挑战key
    /// <summary>
    /// 拉取挑战信息
    /// </summary>
    public const string EV_CHALLENGE_INFO = "EV_CHALLENGE_INFO";
    /// <summary>
    /// 领取奖励的key
    /// </summary>
    public const string EV_CHALLENGE_REWARD = "EV_CHALLENGE_REWARD";
    #endregion
    #region 节日充值key
    /// <summary>
    /// 拉取节日充值信息
    /// </summary>
    public const string EV_HOLIDAYRECHANGE_INFO = "EV_HOLIDAYRECHANGE_INFO";
    /// <summary>
    /// 领取奖励的key
    /// </summary>
    public const string EV_HOLIDAYRECHANGE_REWARD = "EV_HOLIDAYRECHANGE_REWARD";
    #endregion

    #region 宝具洞府

    /// <summary>
    /// 结果集
    /// </summary>
    public const string EV_PET_LIST = "EV_PET_LIST";

    /// <summary>
    /// 宝具信息
    /// </summary>
    public const string EV_PET_INFO = "EV_PET_INFO";

    /// <summary>
    /// 宝具合成
    /// </summary>
    public const string EV_PET_COMPOSE = "EV_PET_COMPOSE";

    /// <summary>
    /// 宝具获得
    /// </summary>
    public const string EV_PET_GAIN = "EV_PET_GAIN";

    /// <summary>
    /// 宝具获得打开
    /// </summary>
    public const string EV_PET_OPEN_GAIN_TYPE = "EV_PET_OPEN_GAIN_TYPE";


    /// <summary>
    /// 宝具宝箱数据
    /// </summary>
    public const string EV_PET_REWARD_BOX = "EV_PET_REWARD_BOX";

    /// <summary>
    /// 卸下
    /// </summary>
    public const string EV_PET_UNLOAD = "EV_PET_UNLOAD";

    /// <summary>
    /// 佩戴
    /// </summary>
    public const string EV_PET_WEAR = "EV_PET_WEAR";

    /// <summary>
    /// 升级
    /// </summary>
    public const string EV_PET_UP_LEVEL = "EV_PET_UP_LEVEL";

    /// <summary>
    /// 升星
    /// </summary>
    public const string EV_PET_UP_STAR = "EV_PET_UP_STAR";

    /// <summary>
    /// 历练
    /// </summary>
    public const string EV_PET_UP_TRAIN = "EV_PET_UP_TRAIN";

    /// <summary>
    /// 突破
    /// </summary>
    public const string EV_PET_BREACH = "EV_PET_BREACH";

    /// <summary>
    /// 分解
    /// </summary>
    public const string EV_PET_RESOLVE = "EV_PET_RESOLVE";

    /// <summary>
    /// 装备转生
    /// </summary>
    public const string EV_PET_BEREBORN = "EV_PET_BEREBORN";

    /// <summary>
    /// 装备觉醒
    /// </summary>
    public const string EV_PET_AWAKENING = "EV_PET_AWAKENING";

    /// <summary>
    /// 转生历练
    /// </summary>
    public const string EV_PET_TRAINING = "EV_PET_TRAINING";

    /// <summary>
    /// 转生突破
    /// </summary>
    public const string EV_PET_BREAKTHROUGH = "EV_PET_BREAKTHROUGH";

    /// <summary>
    /// 历练一键换装
    /// </summary>
    public const string EV_PET_TRAININGUSERPETS = "EV_PET_TRAININGUSERPETS";

    #endregion

    #region 成就系统
    /// <summary>
    /// 拉取成功
    /// </summary>
    public const string EV_ACHIEVEMENT_UPDATA = "EV_ACHIEVEMENT_UPDATA";

    /// <summary>
    /// 成就升级
    /// </summary>
    public const string EV_ACHIEVEMENT_UPLV = "EV_ACHIEVEMENT_UPLV";

    #endregion

    #region 道具提示

    /// <summary>
    /// 道具提示更新
    /// </summary>
    public const string EV_PROP_TIPS_UPDATE = "EV_PROP_TIPS_UPDATE";
    #endregion

    #region 跨服城战
    /// <summary>
    /// First of three EV_CROSSCITYWAR_ keys. The third is indented with a tab, which does not
    /// affect it.
    /// </summary>
    public const string EV_CROSSCITYWAR_UPDATE_FACE = "EV_CROSSCITYWAR_UPDATE_FACE";

    public const string EV_CROSSCITYWAR_UPDATEEMBATTLE = "EV_CROSSCITYWAR_UPDATEEMBATTLE";

	public const string EV_CROSSCITYWAR_JUMP = "EV_CROSSCITYWAR_JUMP";
    #endregion

    #region 跨服排行

    /// <summary>
    /// EV_CROSSRANK_UPDATE and EV_CROSSRANK_ROLEINFO are the two keys of the 跨服排行 region.
    /// </summary>
    public const string EV_CROSSRANK_UPDATE = "EV_CROSSRANK_UPDATE";

    public const string EV_CROSSRANK_ROLEINFO = "EV_CROSSRANK_ROLEINFO";
    #endregion

    #region 宝物洞府改版

    /// <summary>
    /// 60级之前的个人密藏洞府排行榜
    /// </summary>
    public const string EV_SECRETTREASURE_UPDATE = "EV_SECRETTREASURE_UPDATE";

    /// <summary>
    /// 60级之后的武圣洞府排行榜
    /// </summary>
    public const string EV_WUSHENGTREASURE_UPDATE = "EV_WUSHENGTREASURE_UPDATE";
    #endregion

    #region 副本封魔更名啊更名
    /// <summary>
    /// The only member of its region. Its value equals its name.
    /// </summary>
    public const string EV_CHANGETILENAME = "EV_CHANGETILENAME";
    #endregion

    #region 军团资源大战
    /// <summary>
    /// 请求出战软
    /// </summary>
    public const string EV_RES_EQUIPHEROLIST = "EV_RES_EQUIPHEROLIST";

    /// <summary>
    /// Declared in the 军团资源大战 region without its EV_RES_ prefix.
    /// </summary>
    public const string EV_ONMOVEINGEND = "EV_ONMOVEINGEND";

    /// <summary>
    /// EV_RES_ROOMINFO differs from EV_RES_ROOM_HERO_INFO by an underscore and HERO_. Neither is a
    /// prefix of the other.
    /// </summary>
    public const string EV_RES_ROOMINFO = "EV_RES_ROOMINFO";

    public const string EV_RES_ROOM_HERO_INFO = "EV_RES_ROOM_HERO_INFO";

    /// <summary>
    /// 请求购买金身
    /// </summary>
    public const string EV_RES_BUY_GOLDBODY = "EV_RES_BUY_GOLDBODY";

    /// <summary>
    /// 请求装备金身
    /// </summary>
    public const string EV_RES_EQUIP_GOLDBODY = "EV_RES_EQUIP_GOLDBODY";



    /// <summary>
    /// 请求购买失败回调
    /// </summary>
    public const string EV_RES_BUY_GOLDBODYFAIL = "EV_RES_BUY_GOLDBODYFAIL";

       /// <summary>
    /// 请求装备失败回调
    /// </summary>
    public const string EV_RES_EQUIP_GOLDBODYFAIL = "EV_RES_EQUIP_GOLDBODYFAIL";

    /// <summary>
    /// Starts a run of gold-body UI keys with no EV_RES_ prefix.
    /// </summary>
    public const string EV_ONCLICKBODYTOGGLE = "EV_ONCLICKBODYTOGGLE";

    /// <summary>
    /// EV_OPENGOLDBODYINFO and EV_CLOSEGOLDBODYINFO below differ only in their verb.
    /// </summary>
    public const string EV_OPENGOLDBODYINFO = "EV_OPENGOLDBODYINFO";

    public const string EV_CLOSEGOLDBODYINFO = "EV_CLOSEGOLDBODYINFO";

    public const string EV_CLICKOK = "EV_CLICKOK";

    /// <summary>
    /// Closes the 军团资源大战 region. The value equals its name.
    /// </summary>
    public const string EV_GOLDBODYREFREDPOIND = "EV_GOLDBODYREFREDPOIND";

    #endregion

    #region 图腾
    /// <summary>
    /// 拉取图腾信息
    /// </summary>
    public const string EV_TOTEMINFO = "EV_TOTEMINFO";
    /// <summary>
    /// 图腾推送
    /// </summary>
    public const string EV_TOTEMINFO_PUSH = "EV_TOTEMINFO_PUSH";
    /// <summary>
    /// 升级图腾
    /// </summary>
    public const string EV_TOTEMGROWUP = "EV_TOTEMGROWUP";
    /// <summary>
    /// 升级图腾符文
    /// </summary>
    public const string EV_RUNEGROWUP = "EV_RUNEGROWUP";
    //符文商店基础信息
    public const string EV_RUNESHOPINFO = "EV_RUNESHOPINFO";
    /// <summary>
    /// 符文商店抽奖一次
    /// </summary>
    public const string EV_RUNESHOPTURNONE = "EV_RUNESHOPTURNONE";
    /// <summary>
    /// 符文商店抽奖10次
    /// </summary>
    public const string EV_RUNESHOPTURNTEN = "EV_RUNESHOPTURNTEN";
    /// <summary>
    /// 符文分解
    /// </summary>
    public const string EV_RUNERESOLVE = "EV_RUNERESOLVE";

    /// <summary>
    /// Declared in the 图腾 region without the totem or rune naming used around it.
    /// </summary>
    public const string EV_LOGINTOGGLECLICK = "EV_LOGINTOGGLECLICK";

    #endregion

    #region 全服喇叭
    /// <summary>
    /// The success and error keys here come in pairs. Each pair holds two distinct strings, so
    /// handling both outcomes means comparing against both.
    /// </summary>
    public const string REQ_BULLETIN_SUCCESS = "REQ_BULLETIN_SUCCESS";
    public const string REQ_BULLETIN_ERROR = "REQ_BULLETIN_ERROR";

    /// <summary>
    /// REQ_BULLETIN_SUCCESS is not a prefix of this key, because STOP comes right after BULLETIN.
    /// </summary>
    public const string REQ_BULLETINSTOP_SUCCESS = "REQ_BULLETINSTOP_SUCCESS";
    public const string REQ_BULLETINSTOP_ERROR = "REQ_BULLETINSTOP_ERROR";

    public const string REQ_UPDATESTATUE_SUCCESS = "REQ_UPDATESTATUE_SUCCESS";
    public const string REQ_UPDATESTATUE_FAIL = "REQ_UPDATESTATUE_FAIL";
    /// <summary>
    /// ONACTIVITYEND is a suffix of ONGOLDX5ACTIVITYEND, so an EndsWith test on this key would
    /// accept both.
    /// </summary>
    public const string ONACTIVITYEND = "ONACTIVITYEND";

    public const string REQ_UPDATEGOLDX5STATUE_SUCCESS = "REQ_UPDATEGOLDX5STATUE_SUCCESS";
    public const string REQ_UPDATEGOLDX5STATUE_FAIL = "REQ_UPDATEGOLDX5STATUE_FAIL";
    public const string ONGOLDX5ACTIVITYEND = "ONGOLDX5ACTIVITYEND";
    /// <summary>
    /// The only key in the 全服喇叭 region with a PUSH prefix.
    /// </summary>
    public const string PUSHGOLDX5BUYOK = "PUSHGOLDX5BUYOK";
    
   #endregion

    #region 宠物广告位
    /// <summary>
    /// Opens the 宠物广告位 keys, all with an EV_ prefix and values equal to their names.
    /// </summary>
    public const string EV_UPDATE_SCEENCGRIDLIST = "EV_UPDATE_SCEENCGRIDLIST";
    public const string EV_SELECT_ADVTIME = "EV_SELECT_ADVTIME";
    /// <summary>
    /// Extends the text of EV_SELECT_ADVTIME with OK, so a StartsWith on that key matches both.
    /// </summary>
    public const string EV_SELECT_ADVTIMEOK = "EV_SELECT_ADVTIMEOK";
    public const string EV_PUSHPETADVHAVEREDPOINT = "EV_PUSHPETADVHAVEREDPOINT";
    public const string EV_PETADVINFOOK = "EV_PETADVINFOOK";
    public const string EV_ADDADVPETOK = "EV_ADDADVPETOK";
    public const string EV_ADVPETGETREWARD = "EV_ADVPETGETREWARD";
    public const string EV_ISUPDATEADVMAP = "EV_ISUPDATEADVMAP";
    public const string EV_RESETSELECEPETTIME = "EV_RESETSELECEPETTIME";
    public const string EV_RESETUNSELECEPETTIME = "EV_RESETUNSELECEPETTIME";
    /// <summary>
    /// Last key of the 宠物广告位 region.
    /// </summary>
    public const string EV_LISTENERPETADVSTATE = "EV_LISTENERPETADVSTATE";
    #endregion

    #region UI引导
    /// <summary>
    /// 神将飞升面板再次打开
    /// </summary>
    public const string EV_HeroFlyUpFaceReOpen = "EV_HeroFlyUpFaceReOpen";
    /// <summary>
    /// 是否需要改变主界面的newshow
    /// </summary>
    public const string EV_HeroFlyIsChangeMainUI = "EV_HeroFlyIsChangeMainUI";
    /// <summary>
    /// 飞升设置名字
    /// </summary>
    public const string EV_HeroFlyShowName = "EV_HeroFlyShowName";
    /// <summary>
    /// 特效播放
    /// </summary>
    public const string EV_HeroFlyPlayyPS = "EV_HeroFlyPlayyPS";
    /// <summary>
    /// 改换模型
    /// </summary>
    public const string EV_HeroFlyChangeModel = "EV_HeroFlyChangeModel";
    #endregion

    #region 天降财宝

    /// <summary>
    /// This region mixes EV_GODWILLTREASURE_ and PUSHGODWILLTREASURE_ prefixes, so no single prefix
    /// test covers all five keys.
    /// </summary>
    public const string EV_GODWILLTREASURE_UPDATA = "EV_GODWILLTREASURE_UPDATA";//天降财宝更新

    /// <summary>
    /// Begins with PUSH and no underscore, unlike the EV_ keys beside it.
    /// </summary>
    public const string PUSHGODWILLTREASURE_REWARDLIST = "PUSHGODWILLTREASURE_REWARDLIST";//推送天降财宝发奖励

    public const string EV_GODWILLTREASURE_PURCHASERITEMS = "EV_GODWILLTREASURE_PURCHASERITEMS";//推送天降财宝刷新

    public const string PUSHGODWILLTREASURE_RECRIVETASKREWARD = "PUSHGODWILLTREASURE_RECRIVETASKREWARD";//推送天降财宝刷新

    public const string EV_GODWILLTREASURE_REFRESHREWARD = "EV_GODWILLTREASURE_REFRESHREWARD";//推送天降财宝刷新返回
    #endregion

    #region 换皮---更换头像
    /// <summary>
    /// 更换成功
    /// </summary>
    public const string EV_PLAYER_CHANGEHEAD_SUC = "EV_PLAYER_CHANGEHEAD_SUC";

    /// <summary>
    /// 发送平台事件
    /// </summary>
    public const string EV_PLAYER_CHANGEHEADTEXT_OK = "EV_PLAYER_CHANGEHEADTEXT_OK";
    #endregion

    #region 国覆•天下相关

    /// <summary>
    /// 拉取国覆•天下面板信息
    /// </summary>
    public const string EV_NATIONALMAININFO = "EV_NATIONALMAININFO";

    /// <summary>
    /// 拉取奖励信息
    /// </summary>
    public const string EV_NATIONALGETREWARD = "EV_NATIONALGETREWARD";

    /// <summary>
    /// 积分宝箱信息
    /// </summary>
    public const string EV_NATIONALJIFENBAOXIANG = "EV_NATIONALJIFENBAOXIANG";

    /// <summary>
    /// 刷新界面
    /// </summary>
    public const string EV_NATIONALTASKREF = "EV_NATIONALTASKREF";
    #endregion

    #region 军团资源战，西域探宝，跨服矿战

    /// <summary>
    /// 领取协议
    /// </summary>
    public const string EV_PUSHMAP_AWARD = "EV_PUSHMAP_AWARD";
    
    /// <summary>
    /// 进入协议
    /// </summary>
    public const string EV_PUSHMAP_ENTER = "EV_PUSHMAP_ENTER";

    /// <summary>
    /// 充值信息
    /// </summary>
    public const string EV_RECHARGEINFO = "EV_RECHARGEINFO";

    
    /// <summary>
    /// 领取成功
    /// </summary>
    public const string EV_PUSHMAP_AWARD_FINISH = "EV_PUSHMAP_AWARD_FINISH";
    
    #endregion
    #region 红包


    /// <summary>
    /// 红包面板信息监听key
    /// </summary>
    public const string EV_REDENVELOPESINFO = "EV_REDENVELOPESINFO";

    /// <summary>
    /// 红包面板领取key
    /// </summary>
    public const string EV_RECEIVEUIINFO = "EV_RECEIVEUIINFO";
    #endregion

	#region log表相关
	/// <summary>
	/// The three 日志表 keys are tab-indented, which changes nothing about them.
	/// </summary>
	public const string EV_CITYWARSTARTINFO = "EV_CITYWARSTARTINFO";
	public const string EV_RESBATTLESTARTINFO = "EV_RESBATTLESTARTINFO";
	public const string EV_CROSSMINESSTARTING = "EV_CROSSMINESSTARTING";
	#endregion
    #region 红包填充
    /// <summary>
    /// The value is "EV_14002", not the field's name. Searching for the identifier text finds the
    /// declaration but not the stored string.
    /// </summary>
    public const string EV_HONGBAOTUISONG = "EV_14002";
    /// <summary>
    /// Its value is one character away from EV_HONGBAOTUISONG's, differing only in the final digit.
    /// </summary>
    public const string EV_HONGBAOJILU = "EV_14003";
    #endregion
    #region 新版跨服战
    /// <summary>
    /// 判断跨服战是否正在活动中
    /// </summary>
    public const string EV_CSCANJOINING = "EV_CSCANJOINING";
    /// <summary>
    /// 拉取跨服BOSS开战状态
    /// </summary>
    public const string EV_CROSSBOSSPVPNF = "EV_CROSSBOSSPVPNF";
    /// <summary>
    /// 通知跨服boss战战报
    /// </summary>
    public const string EV_CROSSBOSSWARPAPERNF = "EV_CROSSBOSSWARPAPERNF";
    /// <summary>
    /// Opens a long run of EV_CS keys with no descriptive comments. Each value repeats its
    /// identifier.
    /// </summary>
    public const string EV_CSGETGUWUINFO = "EV_CSGETGUWUINFO";
    public const string EV_CSRESWARPAPEROK = "EV_CSRESWARPAPEROK";
    public const string EV_CSPUSHWARPAPEROK = "EV_CSPUSHWARPAPEROK";
    public const string EV_CSRESALLRANKINFOOK = "EV_CSRESALLRANKINFOOK";
    public const string EV_CSRESPLUNDEROK = "EV_CSRESPLUNDEROK";
    public const string EV_CSREHELPOTHEROK = "EV_CSREHELPOTHEROK";
    public const string EV_CSRESATTBOSSOK = "EV_CSRESATTBOSSOK";
    public const string EV_CSRESDONTHELPOK = "EV_CSRESDONTHELPOK";
    public const string EV_CSRESROLEISDIEOK = "EV_CSRESROLEISDIEOK";
    public const string EV_CSPUSHALLRANKINFOOK = "EV_CSPUSHALLRANKINFOOK";
    public const string EV_CSRESFUHUOOK = "EV_CSRESFUHUOOK";
    /// <summary>
    /// EV_CSSELFISDIE and EV_CSRESROLEISDIEOK both mention dying but are unrelated strings.
    /// </summary>
    public const string EV_CSSELFISDIE = "EV_CSSELFISDIE";
    public const string EV_CSPUSHHELPORATTTXT = "EV_CSPUSHHELPORATTTXT";
    public const string EV_CSPUSHGETOUTUNION = "EV_CSPUSHGETOUTUNION";
    public const string EV_CSRESCANOPENMAINUI = "EV_CSRESCANOPENMAINUI";
    public const string EV_CSINSPIRESUREOK = "EV_CSINSPIRESUREOK";
    public const string EV_CSPUSHHURTBOSSLIST = "EV_CSPUSHHURTBOSSLIST";
    public const string EV_CSPUSHCBACTIVITYOVER = "EV_CSPUSHCBACTIVITYOVER";
    public const string EV_CSPUSHCBKILLINFO = "EV_CSPUSHCBKILLINFO";
    public const string EV_CSPUSHSERVERGIFTINFO = "EV_CSPUSHSERVERGIFTINFO";
    public const string EV_CSPUSHSELFGIFTINFO = "EV_CSPUSHSELFGIFTINFO";
    public const string EV_CSREQYERSTERDAYGIFTINFO = "EV_CSREQYERSTERDAYGIFTINFO";
    /// <summary>
    /// Last EV_CS key before the region closes.
    /// </summary>
    public const string EV_CSPUSHPAOMADENG = "EV_CSPUSHPAOMADENG";
     #endregion
    /// <summary>
    /// 全服抢夺
    /// </summary>
    public const string EV_GRABINSERVERBACK_INFO = "EV_GRABINSERVERBACK_INFO";

    #region 法宝

    /// <summary>
    /// First of five 法宝 keys. Each equals its identifier.
    /// </summary>
    public const string EV_UPDATEHALLOWSFORINGSHOW = "EV_UPDATEHALLOWSFORINGSHOW";

    public const string EV_UPDATEHALLOWSINFOSHOW = "EV_UPDATEHALLOWSINFOSHOW";

    public const string EV_RECOVERY_HALLOWS_BACK = "EV_RECOVERY_HALLOWS_BACK";

    public const string EV_REFRESHINFO_HALLOWS = "EV_REFRESHINFO_HALLOWS";

    public const string EV_CLOSE_HALLOWS = "EV_CLOSE_HALLOWS";

    #endregion

    #region 排行榜活动
    /// <summary>
    /// 充值排行榜活动信息
    /// </summary>
    public const string EV_RECHARGERANK_INFO = "EV_RECHARGERANK_INFO";

    /// <summary>
    /// 充值排行榜面板状态
    /// </summary>
    public const string EV_RECHARGERANK_TURN = "EV_RECHARGERANK_TURN";

    /// <summary>
    /// 消费排行榜活动信息
    /// </summary>
    public const string EV_CONSUMPTIONRANK_INFO = "EV_CONSUMPTIONRANK_INFO";

    /// <summary>
    ///消费排行榜面板状态
    /// </summary>
    public const string EV_CONSUMPTIONRANK_TURN = "EV_CONSUMPTIONRANK_TURN";

    #endregion
    #region 新主界面调用
    /// <summary>
    /// 点击之后更新红点
    /// </summary>
    public const string EV_CLICK_UPDATE = "EV_CLICK_UPDATE";

    /// <summary>
    /// PT_FACE_UPDATE in the 江湖新手引导 region holds the same text, "EV_FACE_UPDATE". The two constants
    /// are equal, so any equality test treats them as one key, and one switch cannot list both as
    /// case labels.
    /// </summary>
    public const string EV_FACE_UPDATE = "EV_FACE_UPDATE";

    /// <summary>
    /// Unlike EV_FACE_UPDATE, no other constant here shares this value.
    /// </summary>
    public const string EV_LEVEL_UPDATE = "EV_LEVEL_UPDATE";
    /// <summary>
    /// 红点更新
    /// </summary>
    public const string EV_RED_UPDATE = "EV_RED_UPDATE";

    /// <summary>
    /// 关闭时打开活动面板
    /// </summary>
    public const string EV_OPEN_ACTIVE = "EV_OPEN_ACTIVE";

    #endregion

    #region 组队副本
    /// <summary>
    /// Opens the 组队副本 keys. Most use EV_GVE, but some in this region use EV_GVH or no group marker
    /// at all.
    /// </summary>
    public const string EV_GVETEAMINFOCHANGE = "EV_GVETEAMINFOCHANGE";
    public const string EV_GVESCENEINFOCHANGE = "EV_GVESCENEINFOCHANGE";
    public const string EV_GVEBUFFINFOCHANGE = "EV_GVEBUFFINFOCHANGE";
    public const string EV_GVEUPDATEALLDATA = "EV_GVEUPDATEALLDATA";
    public const string EV_GVEWEEKINFO = "EV_GVEWEEKINFO";
    public const string EV_GVEINVATIONFRIENDSENDOK = "EV_GVEINVATIONFRIENDSENDOK";
    public const string EV_GVEINVITATIONFRIENDTIPS = "EV_GVEINVITATIONFRIENDTIPS";
    public const string EV_GVEDOOTHERTHING = "EV_GVEDOOTHERTHING";
    public const string EV_GVEREQENTERSCENE = "EV_GVEREQENTERSCENE";
    /// <summary>
    /// Declared among the GVE keys without the GVE marker, as is EV_COERCEQUITFIGHTING below.
    /// </summary>
    public const string EV_FIGHTINGBACK = "EV_FIGHTINGBACK";
    public const string EV_COERCEQUITFIGHTING = "EV_COERCEQUITFIGHTING";
    public const string EV_GVEOPENFIGHTFACE = "EV_GVEOPENFIGHTFACE";
    /// <summary>
    /// Uses EV_GVH rather than EV_GVE, as do the three keys after it. A StartsWith("EV_GVE") test
    /// therefore skips these four.
    /// </summary>
    public const string EV_GVHAVECHATCONTENT = "EV_GVHAVECHATCONTENT";
    public const string EV_GVHCHANGESELECTFBTYPE = "EV_GVHCHANGESELECTFBTYPE";
    public const string EV_GVHCHANGESELECTTOGTYPE = "EV_GVHCHANGESELECTTOGTYPE";
    public const string EV_GVHCHANGEPOWERTOGTYPE = "EV_GVHCHANGEPOWERTOGTYPE";
    public const string EV_GVEREFTEAMLIST = "EV_GVEREFTEAMLIST";
    public const string EV_GVEHAVEPLAYERJIONTEAMRED = "EV_GVEHAVEPLAYERJIONTEAMRED";
    public const string EV_GVEJIONTEAMREQSENDOK = "EV_GVEJIONTEAMREQSENDOK";
    public const string EV_GVEAUDIOOTHERJOIN = "EV_GVEAUDIOOTHERJOIN";
    public const string EV_GVERELINE = "EV_GVERELINE";
    public const string EV_GVECREATFBOK = "EV_GVECREATFBOK";
    public const string EV_GVELOADPOWERITEMOK = "EV_GVELOADPOWERITEMOK";
    public const string EV_GVEAUDITINFOHAVECHANGE = "EV_GVEAUDITINFOHAVECHANGE";
    public const string EV_GVEFBCHELLENGEFAIL = "EV_GVEFBCHELLENGEFAIL";
    public const string EV_GVECHAPTERCHELLENGEFAIL = "EV_GVECHAPTERCHELLENGEFAIL";
    public const string EV_GVESCENECANENTER = "EV_GVESCENECANENTER";
    public const string EV_GVEGETREWARDE = "EV_GVEGETREWARDE";
    public const string EV_GVEOPENOPREATIONUI = "EV_GVEOPENOPREATIONUI";
    public const string EV_GVEBEGINDOWNTIMESHOW = "EV_GVEBEGINDOWNTIMESHOW";
    /// <summary>
    /// Another key in this region without the GVE marker.
    /// </summary>
    public const string EV_EXITCHECKPOINTSCENE = "EV_EXITCHECKPOINTSCENE";
    public const string EV_GVEOPENLOOKOTHERFACE = "EV_GVEOPENLOOKOTHERFACE";
    public const string EV_GVEHIDEINVATIONINFO = "EV_GVEHIDEINVATIONINFO";
    /// <summary>
    /// Ends the 组队副本 region with an EV_UNION key.
    /// </summary>
    public const string EV_UNIONTODAYACTIVITYINFO = "EV_UNIONTODAYACTIVITYINFO";
    #endregion

    #region 其他
    /// <summary>
    /// The 其他 region groups unrelated keys. EV_DIG, EV_NEWSERVER and EV_CHARGE families sit side by
    /// side here.
    /// </summary>
    public const string EV_SELECTHISTORYACC = "EV_SELECTHISTORYACC";
    public const string EV_DIGREFALLINFO = "EV_DIGREFALLINFO";
    public const string EV_DIGDEAW = "EV_DIGDEAW";
    public const string EV_DIGGETBOX = "EV_DIGGETBOX";
    public const string EV_DIGADDPROP = "EV_DIGADDPROP";
    public const string EV_DIGLIMITBTN = "EV_DIGLIMITBTN";
    public const string EV_NEWSERVERALLINFO = "EV_NEWSERVERALLINFO";
    public const string EV_PUSHNEWSERVERALLINFO = "EV_PUSHNEWSERVERALLINFO";
    /// <summary>
    /// EV_NEWSEVERRANK keys spell NEWSEVER, while EV_NEWSERVERALLINFO spells NEWSERVER, so one
    /// prefix test cannot cover both.
    /// </summary>
    public const string EV_NEWSEVERRANKSELECTTOG = "EV_NEWSEVERRANKSELECTTOG";
    public const string EV_NEWSEVERRANKLIMITTOG = "EV_NEWSEVERRANKLIMITTOG";
    public const string EV_CHARGEPROP = "EV_CHARGEPROP";
    public const string EV_CHARGEEXCHANGE = "EV_CHARGEEXCHANGE";
    public const string EV_OPPOEVERYDAYSIGNINFO = "EV_OPPOEVERYDAYSIGNINFO";
    public const string EV_OPPOGOTOGAMECENTER = "EV_OPPOGOTOGAMECENTER";
    public const string EV_BUGVIPITEMBACK = "EV_BUGVIPITEMBACK";
    public const string EV_MAINFACEUPDATE = "EV_MAINFACEUPDATE";
    public const string EV_RANKFACEUPDATE = "EV_RANKFACEUPDATE";
    public const string EV_RETURNGIFTSFACE_UPDATE = "EV_RETURNGIFTSFACE_UPDATE";
    /// <summary>
    /// Last key of the 其他 region.
    /// </summary>
    public const string EV_CHECKINMAIN_UPDATE = "EV_CHECKINMAIN_UPDATE";
    #endregion

    #region 庆典相关
    /// <summary>
    /// 领取每日奖励
    /// </summary>
    public const string GOD_GEMS_COMPOSE = "GOD_GEMS_COMPOSE";

    /// <summary>
    /// 领取累计奖励
    /// </summary>
    public const string GOD_GEMS_CHANGE = "GOD_GEMS_CHANGE";

    /// <summary>
    /// 神圣美鼎洗练
    /// </summary>
    public const string GOD_ADVANCE_OPENWINDOW = "GOD_ADVANCE_OPENWINDOW";

    /// <summary>
    /// 神圣美鼎强化
    /// </summary>
    public const string GOD_ADVANCE_UPGRADE = "GOD_ADVANCE_UPGRADE";

    /// <summary>
    /// 红点更新
    /// </summary>
    public const string GOD_ADVANCE_UPDATEREDPOINT = "GOD_ADVANCE_UPDATEREDPOINT";

    /// <summary>
    /// 神圣美鼎升星
    /// </summary>
    public const string GOD_UPSTAR_OPENWINDOW = "GOD_UPSTAR_OPENWINDOW";

    /// <summary>
    /// 神圣美鼎升星绑定物品
    /// </summary>
    public const string GOD_UPSTAR_OPERATING = "GOD_UPSTAR_OPERATING";

    /// <summary>
    /// 关闭拉取
    /// </summary>
    public const string GOD_GEM_EQUIP = "GOD_GEM_EQUIP";

    /// <summary>
    /// No summary; the value equals the name. It shares the GOD_GEM_ prefix with GOD_GEM_EQUIP and
    /// GOD_GEM_BUTTONUPDATE.
    /// </summary>
    public const string GOD_GEM_UNINSTALL = "GOD_GEM_UNINSTALL";

    public const string GOD_GEM_BUTTONUPDATE = "GOD_GEM_BUTTONUPDATE";

    /// <summary>
    /// Closes the 庆典相关 region.
    /// </summary>
    public const string GOD_CLOSEUPSTAR = "GOD_CLOSEUPSTAR";
    #endregion


    /// <summary>
    /// Declared between regions, outside any group.
    /// </summary>
    public const string ACTIVITY_GIVEAWAY_MAIN = "ACTIVITY_GIVEAWAY_MAIN";
    #region 后宫相关
    #region 主界面设置
    /// <summary>
    /// 更新后宫主界面
    /// </summary>
    public const string HAREM_UPDATABEAUTYMAIN = "HAREM_UPDATABEAUTYMAIN";
    #endregion

    #region 提升之后的特效处理
    /// <summary>
    /// The HAREM_ keys are spread across several small nested regions inside 后宫相关.
    /// </summary>
    public const string HAREM_UPSTAREFFECT = "HAREM_UPSTAREFFECT";
    #endregion
    /// <summary>
    /// 升星成功
    /// </summary>
    public const string HAREM_OPENSTARSUCCESS = "HAREM_OPENSTARSUCCESS";
    #region 刷新升级的星宿
    public const string HAREM_RESFRESHUPLV = "HAREM_RESFRESHUPLV";
    #endregion
    #region
    /// <summary>
    /// Sits in a region directive that has no label.
    /// </summary>
    public const string HAREM_BOOKCOVERBEAUTY = "HAREM_BOOKCOVERBEAUTY";
    #endregion

    #region 魂玉重生
    public const string HAREM_REBORNBEAUTY = "HAREM_REBORNBEAUTY";
    #endregion

    #region 主界面关注的整个icon
    /// <summary>
    /// 激活icon
    /// </summary>
    public const string HAREM_MAINICONACTIVATION = "HAREM_MAINICONACTIVATION";
    /// <summary>
    /// 跳转
    /// </summary>
    public const string HAREM_MAINICONJUMP = "HAREM_MAINICONJUMP";
    #endregion

    #region 由一个icon跳转到抢夺之后的刷新
    /// <summary>
    /// 一个icon跳转到抢夺之后的刷新
    /// </summary>
    public const string HAREN_SNATCHBEAUTY = "HAREN_SNATCHBEAUTY";
    #endregion

    #region 更新后宫的模型
    /// <summary>
    /// The HAREN_SNATCHBEAUTY key above uses HAREN_, so a StartsWith("HAREM_") test matches this
    /// key but skips that one.
    /// </summary>
    public const string HAREM_UPDATEBOSSMODEL = "HAREM_UPDATEBOSSMODEL";
    #endregion

    #region 切在前后城移动摄像机
    public const string HAREM_CROSSCITYMOVECAMERA = "HAREM_CROSSCITYMOVECAMERA";
    #endregion

    #region 关闭后宫主界面
    public const string HAREM_CLOSESINGLEBEAUTY = "HAREM_CLOSESINGLEBEAUTY";

    #endregion

    #region 英雄属性精炼
    /// <summary>
    /// Last member of the 后宫相关 region, which closes right after it.
    /// </summary>
    public const string HAREM_ATTRIBUTESSPRING = "HAREM_ATTRIBUTESSPRING";
    #endregion
    #endregion
    #region 新手引导。。
    /// <summary>
    /// 首充
    /// </summary>
    public const string ACTIVITY_NEWFIRSTRECHARGE = "ACTIVITY_NEWFIRSTRECHARGE";
    /// <summary>
    /// 其他活动
    /// </summary>
    public const string ACTIVITY_STARQUEST_MAIN = "ACTIVITY_STARQUEST_MAIN";
    /// <summary>
    /// 星鉴主界面
    /// </summary>
    public const string ACTIVITY_STARQUEST_FORCEMAIN = "ACTIVITY_STARQUEST_FORCEMAIN";
    #endregion
    #region 军备赛
    /// <summary>
    /// 主界面更新
    /// </summary>
    public const string ARMSCOURT_UPDATAMAIN = "ARMSCOURT_UPDATAMAIN";
    #region 每个塔的
    /// <summary>
    /// 关闭每个塔的
    /// </summary>
    public const string ARMSCOURT_CLOSEEVERONE_TOWLV = "ARMSCOURT_CLOSEEVERONE_TOWLV";
    #endregion
    #region 炮塔碎片信息更新
    /// <summary>
    /// Uses AMRSCOURT_ while the rest of the 军备赛 region uses ARMSCOURT_, so a prefix test on either
    /// form covers only part of the region.
    /// </summary>
    public const string AMRSCOURT_UPDATATARIN = "AMRSCOURT_UPDATATARIN";
    #endregion

    #region 分解炮塔
    /// <summary>
    /// Another AMRSCOURT_ key. AMRSCOURT_RECOVERYDE and AMRSCOURT_RECOVERYRE differ only in their
    /// last two letters.
    /// </summary>
    public const string AMRSCOURT_RECOVERYDE = "AMRSCOURT_RECOVERYDE";
    #endregion

    #region 分解碎片
    public const string AMRSCOURT_RECOVERYRE = "AMRSCOURT_RECOVERYRE";
    #endregion

    #region 红点设置
    /// <summary>
    /// Returns to the ARMSCOURT_ spelling.
    /// </summary>
    public const string ARMSCOURT_REDPOINT = "ARMSCOURT_REDPOINT";
    #endregion
    #endregion
    #region 鱼笔兑换
    /// <summary>
    /// The only member of the 鱼笔兑换 region.
    /// </summary>
    public const string YUBIEXCHANGE_UPDATAMAIN = "YUBIEXCHANGE_UPDATAMAIN";
    #endregion
	#region 实名制
	/// <summary>
	/// 已认证实名制
	/// </summary>
	public const string CERTIFICATION_HAVE="CERTIFICATION_HAVE";
	
	/// <summary>
	/// 未认证实名制
	/// </summary>
	public const string CERTIFICATION_DONTHAVE="CERTIFICATION_DONTHAVE";

    /// <summary>
    /// 认证实名制成功
    /// </summary>
    public const string CERTIFICATION_SUCCESS = "CERTIFICATION_SUCCESS";

    /// <summary>
    /// 认证实名制失败
    /// </summary>
    public const string CERTIFICATION_FAILURE = "CERTIFICATION_FAILURE";

	#endregion
	
	#region 用户时长限制
	
    /// <summary>
    /// 用户实时玩时间接口
    /// </summary>
    public const string GAMEDURCATION = "GAMEDURCATION";
	
    /// <summary>
    /// 获取验证码成功的eventID
    /// </summary>
    public const string GETSECURITYCODE_SUCCESS = "GETSECURITYCODE_SUCCESS";
	
    /// <summary>
    /// 获取验证码失败的eventID
    /// </summary>
    public const string GETSECURITYCODE_FAILURE = "GETSECURITYCODE_FAILURE";

    /// <summary>
    /// 绑定成功的eventID
    /// </summary>
    public const string BINDINGIPHONE_SUCCESS = "BINDINGIPHONE_SUCCESS";

    /// <summary>
    /// 绑定失败的eventID
    /// </summary>
    public const string BINDINGIPHONE_FAILURE = "BINDINGIPHONE_FAILURE";

	#endregion

	#region 渠道相关
	/// <summary>
	/// A mixed-case key in the 渠道相关 region. Its value equals its identifier.
	/// </summary>
	public const string CurrentChannel = "CurrentChannel";//当前渠道
	#endregion 

    #region 江湖新手引导相关

    /// <summary>
    /// Holds "EV_FACE_UPDATE", the same string as EV_FACE_UPDATE in the 新主界面调用 region. Comparing
    /// against either constant gives the same result.
    /// </summary>
    public const string PT_FACE_UPDATE = "EV_FACE_UPDATE";
    /// <summary>
    /// 保存布阵事件
    /// </summary>
    public const string PT_SAVE_TEAM = "PT_SAVE_TEAM";
    /// <summary>
    /// 战斗结算
    /// </summary>
    public const string PT_BATTLE_FINISH = "PT_BATTLE_FINISH";
    /// <summary>
    /// 刷新checklist
    /// </summary>
    public const string PT_UPDATE_CHECKLIST = "PT_UPDATE_CHECKLIST";
    #endregion

    #region 奇门八卦
    /// <summary>
    /// 刷新层级信息
    /// </summary>
    public const string PT_EA_UPDATE_LAYER_INFO = "PT_UPDATE_LAYER_INFO";
    /// <summary>
    /// 刷新地图
    /// </summary>
    public const string PT_EA_UPDATE_MAP_INFO = "PT_EA_UPDATE_MAP_INFO";
    /// <summary>
    /// 刷新行动力
    /// </summary>
    public const string PT_EA_UPDATE_ACTION = "PT_EA_UPDATE_ACTION";
    /// <summary>
    /// 刷新探寻结果
    /// </summary>
    public const string PT_EA_UPDATE_EXPLORE = "PT_EA_UPDATE_EXPLORE";
    /// <summary>
    /// 关闭所有面板
    /// </summary>
    public const string PT_EA_CLOSE_FACE = "PT_EA_CLOSE_FACE";

    #endregion

    #region 主动冒泡相关
    //江湖 觉醒之后更新布阵界面
    public const string QS_RES_DATA_UPDATE = "QS_RES_DATA_UPDATE";
    //封妖塔 创建房间，重置勾选
    public const string QS_PROVINGGROUND_UPDATE = "QS_PROVINGGROUND_UPDATE";
    //封妖塔 放弃当前层，重置勾选
    public const string QS_PROVINGGROUND_GIVE_UP = "QS_PROVINGGROUND_GIVE_UP";
    //封妖塔 更新一键开宝箱状态
    public const string QS_KRUUNU_AWARD = "QS_KRUUNU_AWARD";
    //势力副本 更新宝箱状态
    public const string QS_GVE_UPDATE = "QS_GVE_UPDATE";
    //宠物洞府 红点
    public const string QS_PET_FINISH_UPDATE = "QS_PET_FINISH_UPDATE";
    //更新竞技场【玩家数据获取】
    public const string QS_ARENA_UPDATE = "QS_ARENA_UPDATE";
    //竞技场已打开
    public const string QS_ARENA_UPDATE_15001 = "QS_ARENA_UPDATE_15001";
    //竞技场已获取首层数据
    public const string QS_ARENA_UPDATE_15003 = "QS_ARENA_UPDATE_15003";
    //跨服竞技场新一轮匹配
    public const string QS_ARENA_UPDATE_15021 = "QS_ARENA_UPDATE_15021";
    //竞技场红点
    public const string QS_ARENA_UPDATE_BUTTON = "QS_ARENA_UPDATE_BUTTON";
    #endregion
    #region 魂戒
    // 很衣变更
    public const string EV_SLIM_HALLOWS = "EV_SLIM_HALLOWS";
    // 更新材料
    public const string EV_SLIM_SUCCESSPANEL_UPDATE = "EV_SLIM_SUCCESSPANEL_UPDATE";
    #endregion

    #region 对话系统

    /// <summary>
    /// 设置一组对话事件
    /// </summary>
    public const string EV_DIALOG_SETCONTENT = "EV_DIALOG_SETCONTENT";
    #endregion

    #region 官职系统

    /// <summary>
    /// 切换页签事件
    /// </summary>
    public const string EV_OFFICE_UPDATEVIEW = "EV_OFFICE_UPDATEVIEW";
    /// <summary>
    /// 开启/获取任务
    /// </summary>
    public const string EV_OFFICE_OPEN_TASK = "EV_OFFICE_OPEN_TASK";
    /// <summary>
    /// 升级基础官职
    /// </summary>
    public const string EV_OFFICE_LEVEL_UP = "EV_OFFICE_LEVEL_UP";
    /// <summary>
    /// EV_OFFICE_UNLOCK is not a prefix of EV_OFFICE_CANCEL_UNLOCK, because CANCEL_ comes before
    /// UNLOCK there.
    /// </summary>
    public const string EV_OFFICE_UNLOCK = "EV_OFFICE_UNLOCK";
    public const string EV_OFFICE_CANCEL_UNLOCK = "EV_OFFICE_CANCEL_UNLOCK";

    #endregion
    #region 讲武
    /// <summary>
    /// 主界面刷新
    /// </summary>
    public const string EV_DRUM_JUMTUAN_UPDATEVIEW="EV_DRUM_JUMTUAN_UPDATEVIEW";
    /// <summary>
    /// 开启宝箱
    /// </summary>
    public const string EV_OPEN_DRUM_BOX="EV_OPEN_DRUM_BOX";
    /// <summary>
    /// 挑战一关
    /// </summary>
    public const string EV_OPEN_DRUM_LEVEL="EV_OPEN_DRUM_LEVEL";
    /// <summary>
    /// 刷新自己的队列
    /// </summary>
    public const string EV_HERO_DRUM_UPDATE="EV_HERO_DRUM_UPDATE";
    /// <summary>
    /// No summary. The value equals its name, which shares the DRUM word with the other 讲武 keys.
    /// </summary>
    public const string EV_SECOND_CONFIRM_DRUM="EV_SECOND_CONFIRM_DRUM";
    #endregion

    #region 聊天
    /// <summary>
    /// A second 聊天 region whose key uses EV_CHAT_ instead of the EV_LIAOTIAN_ prefix of the first.
    /// </summary>
    public const string EV_CHAT_WORLDSHOUT_SEND = "EV_CHAT_WORLDSHOUT_SEND";
    #endregion

    #region
    /// <summary>
    /// 御魂副界面
    /// </summary>
    public const string EV_LOYALTYSOUL_RECOVERY = "EV_LOYALTYSOUL_RECOVERY";

    /// <summary>
    /// 御魂重生主界面
    /// </summary>
    public const string EV_LOYALTYSOUL_REBRON = "EV_LOYALTYSOUL_REBRON";


    /// <summary>
    /// 御魂添加
    /// </summary>
    public const string EV_LOYALTYSOUL_SELECT_UPDATA = "EV_LOYALTYSOUL_SELECT_UPDATA";

    /// <summary>
    /// Extends the text of EV_LOYALTYSOUL_SELECT_UPDATA with ITEM, so a StartsWith on that shorter
    /// key matches both.
    /// </summary>
    public const string EV_LOYALTYSOUL_SELECT_UPDATAITEM = "EV_LOYALTYSOUL_SELECT_UPDATAITEM";

    public const string EV_LOYALTYSOUL_INFO_UPDATA = "EV_LOYALTYSOUL_INFO_UPDATA";

    public const string EV_LOYALTYGIFTSELECT_UPDATA = "EV_LOYALTYGIFTSELECT_UPDATA";

    public const string EV_LOYALTYGIFTRESET_SELECTNUM = "EV_LOYALTYGIFTRESET_SELECTNUM";

    public const string EV_HERO_LOYALTYSOUL_UPDATA = "EV_HERO_LOYALTYSOUL_UPDATA";

    public const string EV_LOYALTYSOUL_STRENGTH = "EV_LOYALTYSOUL_STRENGTH";
    /// <summary>
    /// EV_LOYALTYSOUL_STRENGTH and EV_LOYALTYSOUL_STAR share the prefix EV_LOYALTYSOUL_ST but
    /// neither contains the other.
    /// </summary>
    public const string EV_LOYALTYSOUL_STAR = "EV_LOYALTYSOUL_STAR";


    /// <summary>
    /// Ends the LOYALTY group. EV_LOYALTYLEVEL_UP does not start with EV_LOYALTYSOUL_.
    /// </summary>
    public const string EV_LOYALTYLEVEL_UP = "EV_LOYALTYLEVEL_UP";

    #endregion

    //聊天分享打开副本
    public const string EV_CHATSHARE_ENTERGVEMAIN="EV_CHATSHARE_ENTERGVEMAIN";
    #region 聊天内容更新
    /// <summary>
    /// The only member of the 聊天内容更新 region.
    /// </summary>
    public const string EV_SMALLCHAT_UPDATE="EV_SMALLCHAT_UPDATE";
    #endregion
    #region 5v5
    /// <summary>
    /// 链接成功，5v5 的主界面页面的刷新
    /// </summary>
    public const string EV_CROSSARENA5V5_UPDATE = "EV_CROSSARENA5V5_UPDATE";
    /// <summary>
    /// Declared in the 5v5 region but without the EV_CROSSARENA5V5_ prefix.
    /// </summary>
    public const string EV_WILDERNESS_QUESTION = "EV_WILDERNESS_QUESTION";
    #endregion
    /// <summary>
    /// The connection is lost (Client) or a request timed out (LoadingWhirlFaceMdt).
    /// </summary>
    public const string NETWORK_DISCONNECTED = "NetWork_DISCONNECTED";
}

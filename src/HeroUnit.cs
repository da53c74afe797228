/*
 * Holds one hero's client-side data. Static traits come from its JSCHerosCfg row, while
 * progression and combat numbers live in DRARIRO.AntiCheatMgr under the hero's uuid. It also
 * tracks worn items: equipment, hallows, loyalty souls, pet, runes and arms books. Construction
 * runs Init, whose first assignment to id creates the uuid that every anti-cheat-backed property
 * is keyed by, and may create and register a god-equip unit. Several config lookups are parsed or
 * filtered once and cached per instance. ToCSObj flattens the hero into a HeroUnitCsObj for
 * battle, overriding values for special modes, and Rest and Clear return the instance to an empty
 * state.
 */
using System;
using System.Collections.Generic;
using Debug = UnityEngine.Debug;
using UnityEngine;

// 英雄 单体
public class HeroUnit
{
    // 零时增加的属性 没存表
    public HeroAddAttribute beforHeroAtt = new HeroAddAttribute();
    public HeroAddAttribute curHeroAtt = new HeroAddAttribute();

    public bool isPeiyangInit;

    /// <summary>
    /// Key for every value stored through AntiCheatMgr in this class; starts empty and is filled
    /// once by the id setter, so it must be set before any anti-cheat property is written.
    /// </summary>
    public string uuid = string.Empty;
    private uint _id;
    /// <summary>
    /// (-1,-1,-1) marks "not parsed yet"; OffsetPos replaces it on first read. A config value that
    /// itself parses to (-1,-1,-1) is parsed again on every read.
    /// </summary>
    private UnityEngine.Vector3 _offsetPos = new UnityEngine.Vector3( -1f, -1f, -1f );
    /// <summary>
    /// Same sentinel scheme as _offsetPos, filled by OffsetRot from config.offsetRob.
    /// </summary>
    private UnityEngine.Vector3 _offsetRot = new UnityEngine.Vector3( -1f, -1f, -1f );
    /// <summary>
    /// Null until WithEage parses config.withEage; the parsed array is then reused.
    /// </summary>
    private uint[] _withEage;

    /// <summary>
    /// Looks the config row up by id through CfgMgr, then shares the rest of construction with the
    /// config overload.
    /// </summary>
    public HeroUnit( uint id )
    {
        JSCHerosCfg cfg = CfgMgr.Instance.GetHerosCfg( ( int )id );
        Init( cfg );
    }

    /// <summary>
    /// Builds the hero straight from an already loaded config row.
    /// </summary>
    public HeroUnit( JSCHerosCfg _config )
    {
        Init( _config );
    }

    /// <summary>
    /// The order matters: id is assigned first because its setter creates uuid, and the anti-cheat
    /// setters at the end of Init (crit_hurt, drumStar, loyalty) are keyed by that uuid.
    /// </summary>
    private void Init( JSCHerosCfg _config )
    {
        id = ( uint )_config.id;
        config = _config;

        // Both lists are created here because Rest and Clear call Clear on them;
        // SetGodEquipAddBuff later replaces them with lists from godEquipData.
        godEquipAwakenSkillIDs = new List<int>();
        godEquipAwakenSkillGradeIDs = new List<int>();

        // A god-equip unit is created only when quatilyforshow is at least 3 and an item config
        // exists at 3190000 plus the hero id, for example hero 12 checks item 3190012.
        if( config.quatilyforshow >= 3 && CfgMgr.Instance.GetItemCfg( 3190000 + ( int )id ) != null )
        {
            godEquipUnit = new GodEquipUnit( 3190000 + ( int )id );
            // The unit keeps a back-reference to this hero and is registered with the shared
            // godEquipData so it can be found from there as well.
            godEquipUnit.heroUnit = this;
            ALDAREX.GameDataMgr.godEquipData.AddGodEquipUnit( godEquipUnit );
        }

        // Replaces the array's initial nulls with empty strings in all 21 rune slots.
        for( int i = 0; i < runeList.Length; ++i )
        {
            runeList[i] = "";
        }

        // crit_hurt is the only combat stat seeded from the config row; drumStar starts at 1 while
        // loyalty value and level start at 0, the same values Clear and Rest restore.
        crit_hurt = ( uint )_config.crit_hurt;
        isPeiyangInit = false;
        drumStar = 1;
        loyaltyValue = 0;
        loyaltyLevel = 0;
    }

    /// <summary>
    /// Snapshots the current name and stats into beforHeroAtt so a later screen can compare them
    /// with the values after a change. power here is the player's total Power from playerData, not
    /// this hero's own power property, and each uint stat is cast to int.
    /// </summary>
    public void CacheBeforHeroAtt()
    {
        beforHeroAtt.name = NameQty;
        beforHeroAtt.power = (int) ALDAREX.GameDataMgr.playerData.Power;
        beforHeroAtt.attack = (int) this.attack;
        beforHeroAtt.hp = (int) this.hp;
        beforHeroAtt.phy_def = (int) this.phy_def;
        beforHeroAtt.mag_def = (int) this.mag_def;
        beforHeroAtt.damage_bonus = (int) this.damage_bonus;
        beforHeroAtt.damage_reduce = (int) this.damage_reduce;
        beforHeroAtt.quatily = (int) this.quatily;
    }
    public bool isFlyUp;
    private int[] _showCor;

    // Config
    public JSCHerosCfg config { get; protected set; }

    /// <summary>
    /// Backing value for the hero's config id. The setter creates uuid through Util.GetOnlyId only
    /// while uuid is empty, so assigning a new id later keeps the same uuid and the anti-cheat
    /// values stored under it.
    /// </summary>
    public uint id
    {
        get
        {
            return _id;
        }
        set
        {
            if( string.IsNullOrEmpty( uuid ) )
            {
                uuid = Util.GetOnlyId();
            }
            _id = value;
        }
    }

    // -17 英雄名称
    public string name
    {
        get
        {
            return config.name;
        }
    }

    /// <summary>
    /// Colours the plain name by the quality of the current evolve level, read from the
    /// evolve-level exchange config; unlike NameQty it never adds a "+N" suffix. An unknown quality
    /// logs a message and returns the uncoloured name.
    /// </summary>
    public string Name
    {
        get
        {
            JSCHeroEvolveLevelExchangeCfg quatilyInfo = CfgMgr.Instance.GetHeroEvolveLevelExchangeCfg( ( int )quatily );
            PROP_QUATILY quatilyType = ( PROP_QUATILY )quatilyInfo.quatily;

            switch( quatilyType )
            {
                case PROP_QUATILY.PL_WHITE:
                    return name;
                case PROP_QUATILY.PL_GREEN:
                    return JSUtil.GetGreenTxt( name );
                case PROP_QUATILY.PL_BLUE:
                    return JSUtil.GetBlueTxt( name );
                case PROP_QUATILY.PL_PURPLE:
                    return JSUtil.GetPurpleTxt( name );
                case PROP_QUATILY.PL_ORANGE:
                    return JSUtil.GetOrangeTxt( name );
                case PROP_QUATILY.PL_RED:
                    return JSUtil.GetRedTxt( name );
                case PROP_QUATILY.PL_SUPER_ORANGE:
                    return JSUtil.GetSuperOrangeTxt( name );
                case PROP_QUATILY.PL_EX:
                    return JSUtil.GetExTxt( name );
                default:
                    EDebug.Log( EString.EFormat( "没有品质类型为{0}的对应品质颜色。", quatilyInfo.quatily ), is_need_submit: false );
                    return name;
            }
        }
    }

    /// <summary>
    /// Quality-coloured name with "+N" suffix for the hero's current evolve level, delegated to
    /// GetQutilyName.
    /// </summary>
    public string NameQty
    {
        get
        {
            return GetQutilyName( ( int )quatily );
        }
    }

    /// <summary>
    /// Maps an evolve level to its exchange row and colours name plus suffix by that row's quality.
    /// When large_quatily is above 0 the suffix is "+large_quatily", so large_quatily 2 on a blue
    /// row gives the blue-wrapped "name+2". White returns the bare name without suffix, and super
    /// orange and EX use the red wrapper here, whereas Name uses their own colour helpers.
    /// </summary>
    public string GetQutilyName( int quatilyLv )
    {
        JSCHeroEvolveLevelExchangeCfg quatilyInfo = CfgMgr.Instance.GetHeroEvolveLevelExchangeCfg( quatilyLv );
        string str = ( quatilyInfo.large_quatily > 0 ) ? EString.EFormat( "+{0}", quatilyInfo.large_quatily ) : "";

        PROP_QUATILY quatilyType = ( PROP_QUATILY )quatilyInfo.quatily;
        switch( quatilyType )
        {
            case PROP_QUATILY.PL_WHITE:
                return name;
            case PROP_QUATILY.PL_GREEN:
                return JSUtil.GetGreenTxt( name + str );
            case PROP_QUATILY.PL_BLUE:
                return JSUtil.GetBlueTxt( name + str );
            case PROP_QUATILY.PL_PURPLE:
                return JSUtil.GetPurpleTxt( name + str );
            case PROP_QUATILY.PL_ORANGE:
                return JSUtil.GetOrangeTxt( name + str );
            case PROP_QUATILY.PL_RED:
                return JSUtil.GetRedTxt( name + str );
            case PROP_QUATILY.PL_SUPER_ORANGE:
                return JSUtil.GetRedTxt( name + str );
            case PROP_QUATILY.PL_EX:
                return JSUtil.GetRedTxt( name + str );
            default:
                EDebug.Log( EString.EFormat( "没有品质类型为{0}的对应品质颜色。", quatilyInfo.quatily ), is_need_submit: false );
                return name;
        }
    }

    // 0~4 未获得的好感度里程碑
    public int unAdd
    {
        get
        {
            return config.unadd;
        }
    }

    // 最小的图片资源名称 不加后缀
    public string ResourcesName
    {
        get
        {
            return config.icon;
        }
    }

    // 中等的图片资源名称 不加后缀
    public string Icon
    {
        get
        {
            return config.largeIcon;
        }
    }

    // 头像图片资源名称 不加后缀
    public string HeadIcon
    {
        get
        {
            return config.headicon;
        }
    }

    // 初始星级
    public int InitStar
    {
        get
        {
            return config.star_level;
        }
    }

    // -15 英雄初始品质
    public int Intelligence
    {
        get
        {
            return config.intelligence;
        }
    }

    // -15 英雄初始品质 前端显示
    public int IntelligenceTip
    {
        get
        {
            return config.quatilyforshow;
        }
    }

    // -14 英雄攻击属性
    public int AttackNature
    {
        get
        {
            return config.attack_nature;
        }
    }

    // 一半模型宽度
    public float HalfWidth
    {
        get
        {
            return config.halfwidth;
        }
    }

    // 是否攻击范围技能
    public int AttackType
    {
        get
        {
            return config.atktype;
        }
    }

    // 国家
    public HERO_COUNTRY Country
    {
        get
        {
            return (HERO_COUNTRY)config.country;
        }
    }

    // 英雄类型（输出、法C、前排、辅助、后排）
    public HERO_TYPE HeroType
    {
        get
        {
            return ( HERO_TYPE )config.heromajor;
        }
    }

    // 英雄类型字符串
    public string HeroTypeStr
    {
        // Maps HeroType to a fixed English label; any type not listed in the switch yields an
        // empty string.
        get
        {
            string str = "";
            switch( this.HeroType )
            {
                case HERO_TYPE.HT_ATTACK_DAMAGE:
                    str = "Attack Damage";
                    break;
                case HERO_TYPE.HT_CASTER:
                    str = "Caster";
                    break;
                case HERO_TYPE.HT_A_TANK:
                    str = "A-Tank";
                    break;
                case HERO_TYPE.HT_SUPPORT:
                    str = "Support";
                    break;
                case HERO_TYPE.HT_M_TANK:
                    str = "M-Tank";
                    break;
                default:
                    break;
            }
            return str;
        }
    }

    // 自然元素
    public HERO_ELEMENT HeroElement
    {
        get
        {
            return ( HERO_ELEMENT )config.element;
        }
    }

    // 英雄 -普通攻击属性
    public int HeroNormalElement
    {
        get
        {
            return config.normal_element;
        }
    }

    // -超级攻击属性
    public int HeroSuperElement
    {
        get
        {
            return config.super_element;
        }
    }

    // 受击时间
    public float AtkEffectDelay
    {
        get
        {
            return config.atkeffdelaytime;
        }
    }

    // 是否需要透明
    public bool IsLucency
    {
        get
        {
            // Only a config value of exactly 1 counts as true; every other value is false.
            return config.islucency == 1;
        }
    }

    // 透明淡入淡出时间
    public float LucencyTime
    {
        get
        {
            return config.lucencytime;
        }
    }

    // 全局偏移位置
    public Vector3 OffsetPos
    {
        get
        {
            // Parses config.offsetPos on the first read while the field still holds the sentinel,
            // then returns the cached vector.
            if( _offsetPos == new Vector3( -1f, -1f, -1f ) )
            {
                _offsetPos = JSUtil.GetVector3( config.offsetPos );
            }
            return _offsetPos;
        }
    }

    // 全局偏移角度
    public Vector3 OffsetRot
    {
        get
        {
            // Parses config.offsetRob on the first read while the field still holds the sentinel.
            if( _offsetRot == new Vector3( -1f, -1f, -1f ) )
            {
                _offsetRot = JSUtil.GetVector3( config.offsetRob );
            }
            return _offsetRot;
        }
    }

    // AiID
    public string AiId
    {
        get
        {
            return config.AIID;
        }
    }

    // 升级形态
    public int NextPiece
    {
        get
        {
            return config.next_ship;
        }
    }

    // 召唤石碎片
    public int PieceCall
    {
        get
        {
            return config.piece_call;
        }
    }

    public int PieceChange
    {
        get
        {
            return config.piece_change;
        }
    }

    // 羁绊
    public uint[] WithEage
    {
        get
        {
            // Parses the bond id list from config.withEage on the first read; the same array
            // instance is returned afterwards, so callers that modify it change the cached copy.
            if( _withEage == null )
            {
                _withEage = JSUtil.GetArticle_Uint( config.withEage );
            }
            return _withEage;
        }
    }

    // 简介
    public string Resume
    {
        get
        {
            return config.resume;
        }
    }

    // 待机声音
    public int SoundIdleId
    {
        get
        {
            return config.idleSoundID;
        }
    }

    // 胜利声音
    public int SoundWinId
    {
        get
        {
            return config.winSoundID;
        }
    }

    // 攻击声音
    public int SoundAttackId
    {
        get
        {
            return config.attackSoundID;
        }
    }

    // 受击声音
    public int SoundTackId
    {
        get
        {
            return config.Tack001SoundID;
        }
    }

    // 剧情
    public string storyID
    {
        get
        {
            return config.storyID;
        }
    }

    //ColorPicker 需要的颜色
    public float Shadow_hover
    {
        get
        {
            return config.Shadow_hover;
        }
    }

    //ColorPicker 需要的颜色
    public float Shadow_size
    {
        get
        {
            return config.Shadow_size;
        }
    }

    //ColorPicker 需要的颜色
    public Color UIShowColor
    {
        get
        {
            // The cache is re-parsed whenever it is null or has fewer than four entries. It is
            // read as red, green, blue, alpha in the 0-255 range.
            if( _showCor == null || _showCor.Length < 4 )
            {
                _showCor = JSUtil.GetArticle_Int( config.showrgb );
            }
            // Each 0-255 component is scaled to Unity's 0-1 range, for example [255,128,0,255]
            // becomes (1, 0.502, 0, 1).
            Color c = new Color( _showCor[0] / 255f, _showCor[1] / 255f, _showCor[2] / 255f, _showCor[3] / 255f );
            return c;
        }
    }

    // 是都更换了站魂
    public bool IsZhanhunUp;
    /// <summary>
    /// Cache for uiZhanhunList; filled on first read and not reset by Rest or Clear.
    /// </summary>
    private List<uint> _uiZhanhunList;

    /// <summary>
    /// Lists every zhanhun id configured for this hero's HeroType, built once from the manage
    /// config's start and over bounds. Both bounds are inclusive, so start 101 and over 105 give
    /// 101, 102, 103, 104, 105.
    /// </summary>
    public List<uint> uiZhanhunList
    {
        get
        {
            if( _uiZhanhunList == null )
            {
                _uiZhanhunList = new List<uint>();
                var startEndCfg = CfgMgr.Instance.GetHeroZhanhunManageCfg( ( int )HeroType );
                for( int i = startEndCfg.start; i <= startEndCfg.over; i++ )
                {
                    _uiZhanhunList.Add( ( uint )i );
                }
            }
            return _uiZhanhunList;
        }
    }


    // 是否已经从服务器 刷新英雄最新的数据
    public bool IsRequestInfoed;

    // state     0=未召唤，1=等待中，2=已获得
    public HERO_STATE state;

    // The state from which a hero may go to war (a deployed hero); guessed from its one caller.
    public static class CampStatus
    {
        /// <summary>
        /// Alias for HERO_STATE.HS_LINEUP, so code comparing a hero's state with CampStatus.WAR
        /// tests for that enum member.
        /// </summary>
        public const HERO_STATE WAR = HERO_STATE.HS_LINEUP;
    }

    // line_up 0=未上阵，1=等待中，2=已上阵
    public HERO_LINEUP lineup;

    // 进化阶段
    public HERO_EVOLVE_LEVEL quatily;

    /// <summary>
    /// Hero level, stored in AntiCheatMgr under (uuid, "lv") with JSUtil.AntiCheating() passed as
    /// the setter's fourth argument. Every uint property built this way in this class follows the
    /// same pattern with its own key string.
    /// </summary>
    public uint lv
    {
        get
        {
            return DRARIRO.AntiCheatMgr.GetHeroAntiCheat( uuid, "lv" );
        }
        set
        {
            DRARIRO.AntiCheatMgr.SetHeroAntiCheat
                ( uuid,
                  "lv",
                  value,
                  JSUtil.AntiCheating() );
        }
    }

    /// <summary>
    /// Experience toward the next level, stored under the "exp" key.
    /// </summary>
    public uint exp
    {
        get
        {
            return DRARIRO.AntiCheatMgr.GetHeroAntiCheat( uuid, "exp" );
        }
        set
        {
            DRARIRO.AntiCheatMgr.SetHeroAntiCheat
                ( uuid,
                  "exp",
                  value,
                  JSUtil.AntiCheating() );
        }
    }

    /// <summary>
    /// Current star count; GetStarCostChipNum, GetStarActiveSkill and the GetUpgradeAdd* formulas
    /// all read it.
    /// </summary>
    public uint starLevel
    {
        get
        {
            return DRARIRO.AntiCheatMgr.GetHeroAntiCheat( uuid, "starLevel" );
        }
        set
        {
            DRARIRO.AntiCheatMgr.SetHeroAntiCheat
                ( uuid,
                  "starLevel",
                  value,
                  JSUtil.AntiCheating() );
        }
    }

    /// <summary>
    /// Awakening level; GetHeroAllAwakenAtt sums the awaken configs from level 1 up to this value.
    /// </summary>
    public uint heroAwakeLv
    {
        get
        {
            return DRARIRO.AntiCheatMgr.GetHeroAntiCheat( uuid, "heroAwakeLv" );
        }
        set
        {
            DRARIRO.AntiCheatMgr.SetHeroAntiCheat
                ( uuid,
                  "heroAwakeLv",
                  value,
                  JSUtil.AntiCheating() );
        }
    }

    public uint soulLevel
    {
        get
        {
            return DRARIRO.AntiCheatMgr.GetHeroAntiCheat( uuid, "soulLevel" );
        }
        set
        {
            DRARIRO.AntiCheatMgr.SetHeroAntiCheat
                ( uuid,
                  "soulLevel",
                  value,
                  JSUtil.AntiCheating() );
        }
    }

    public uint soulValue
    {
        get
        {
            return DRARIRO.AntiCheatMgr.GetHeroAntiCheat( uuid, "soulValue" );
        }
        set
        {
            DRARIRO.AntiCheatMgr.SetHeroAntiCheat
                ( uuid,
                  "soulValue",
                  value,
                  JSUtil.AntiCheating() );
        }
    }

    public uint drumLevel
    {
        get
        {
            return DRARIRO.AntiCheatMgr.GetHeroAntiCheat( uuid, "drumLevel" );
        }
        set
        {
            DRARIRO.AntiCheatMgr.SetHeroAntiCheat
                ( uuid,
                  "drumLevel",
                  value,
                  JSUtil.AntiCheating() );
        }
    }

    /// <summary>
    /// Init, Rest and Clear all set this back to 1 rather than 0.
    /// </summary>
    public uint drumStar
    {
        get
        {
            return DRARIRO.AntiCheatMgr.GetHeroAntiCheat( uuid, "drumStar" );
        }
        set
        {
            DRARIRO.AntiCheatMgr.SetHeroAntiCheat
                ( uuid,
                  "drumStar",
                  value,
                  JSUtil.AntiCheating() );
        }
    }

    public uint loyaltyValue
    {
        get
        {
            return DRARIRO.AntiCheatMgr.GetHeroAntiCheat( uuid, "loyaltyValue" );
        }
        set
        {
            DRARIRO.AntiCheatMgr.SetHeroAntiCheat
                ( uuid,
                  "loyaltyValue",
                  value,
                  JSUtil.AntiCheating() );
        }
    }

    public uint loyaltyLevel
    {
        get
        {
            return DRARIRO.AntiCheatMgr.GetHeroAntiCheat( uuid, "loyaltyLevel" );
        }
        set
        {
            DRARIRO.AntiCheatMgr.SetHeroAntiCheat
                ( uuid,
                  "loyaltyLevel",
                  value,
                  JSUtil.AntiCheating() );
        }
    }

    // 是否已经培养到上限 Byte 0=未培养到上限，1=已经培养到上限
    public uint isCultivateMax
    {
        get
        {
            return DRARIRO.AntiCheatMgr.GetHeroAntiCheat( uuid, "isCultivateMax" );
        }
        set
        {
            DRARIRO.AntiCheatMgr.SetHeroAntiCheat
                ( uuid,
                  "isCultivateMax",
                  value,
                  JSUtil.AntiCheating() );
        }
    }

    // 英雄战斗力
    public uint power
    {
        get
        {
            return DRARIRO.AntiCheatMgr.GetHeroAntiCheat( uuid, "power" );
        }
        set
        {
            DRARIRO.AntiCheatMgr.SetHeroAntiCheat
                ( uuid,
                  "power",
                  value,
                  JSUtil.AntiCheating() );
        }
    }

    // 上阵的位置
    public uint location
    {
        get
        {
            return DRARIRO.AntiCheatMgr.GetHeroAntiCheat( uuid, "location" );
        }
        set
        {
            DRARIRO.AntiCheatMgr.SetHeroAntiCheat
                ( uuid,
                  "location",
                  value,
                  JSUtil.AntiCheating() );
        }
    }

    // 觉醒等级
    public int awakenLv
    {
        // Stored as uint and cast both ways, so a negative value wraps on write and casts back on
        // read. ToCSObj sends godEquipAwakenLv, not this value, as the battle object's awakenLv.
        get
        {
            return ( int )DRARIRO.AntiCheatMgr.GetHeroAntiCheat( uuid, "awakenLv" );
        }
        set
        {
            DRARIRO.AntiCheatMgr.SetHeroAntiCheat
                ( uuid,
                  "awakenLv",
                  ( uint )value,
                  JSUtil.AntiCheating() );
        }
    }

    /// <summary>
    /// Stored under "soulTotal"; nothing in this class sets it apart from callers.
    /// </summary>
    public uint soulTotal
    {
        get
        {
            return DRARIRO.AntiCheatMgr.GetHeroAntiCheat( uuid, "soulTotal" );
        }
        set
        {
            DRARIRO.AntiCheatMgr.SetHeroAntiCheat
                ( uuid,
                  "soulTotal",
                  value,
                  JSUtil.AntiCheating() );
        }
    }

    // 技能配置串
    public string skills
    {
        get
        {
            return config.skills;
        }
    }

    // 依附英雄盟友ID
    public uint location_1;
    /// <summary>
    /// Four more ally slots alongside location_1; Rest zeroes all five, Clear leaves them
    /// unchanged.
    /// </summary>
    public uint location_2;
    public uint location_3;
    public uint location_4;
    public uint location_5;

    // 驯养孔中的属性值
    public uint py_attack
    {
        get
        {
            return DRARIRO.AntiCheatMgr.GetHeroAntiCheat( uuid, "py_attack" );
        }
        set
        {
            DRARIRO.AntiCheatMgr.SetHeroAntiCheat
                ( uuid,
                  "py_attack",
                  value,
                  JSUtil.AntiCheating() );
        }
    }

    public uint py_phy_def
    {
        get
        {
            return DRARIRO.AntiCheatMgr.GetHeroAntiCheat( uuid, "py_phy_def" );
        }
        set
        {
            DRARIRO.AntiCheatMgr.SetHeroAntiCheat
                ( uuid,
                  "py_phy_def",
                  value,
                  JSUtil.AntiCheating() );
        }
    }

    public uint py_mag_def
    {
        get
        {
            return DRARIRO.AntiCheatMgr.GetHeroAntiCheat( uuid, "py_mag_def" );
        }
        set
        {
            DRARIRO.AntiCheatMgr.SetHeroAntiCheat
                ( uuid,
                  "py_mag_def",
                  value,
                  JSUtil.AntiCheating() );
        }
    }

    public uint py_hp
    {
        get
        {
            return DRARIRO.AntiCheatMgr.GetHeroAntiCheat( uuid, "py_hp" );
        }
        set
        {
            DRARIRO.AntiCheatMgr.SetHeroAntiCheat
                ( uuid,
                  "py_hp",
                  value,
                  JSUtil.AntiCheating() );
        }
    }

    // *** 驯养属性（无服务器数据兼容问题）
    public int py_add_attack { get; protected set; }
    /// <summary>
    /// Like py_add_attack these totals have protected setters, so outside code changes them only
    /// through SeleteAddAttribute, SeleteLessAttribute and ClearTrainAddAttribute.
    /// </summary>
    public int py_add_phy_def { get; protected set; }
    public int py_add_mag_def { get; protected set; }
    public int py_add_hp { get; protected set; }

    // 点击驯养 痛击发来的属性
    public double hurt;
    /// <summary>
    /// Rest sets hurt, cure and behurt back to 0.0; Clear leaves them unchanged.
    /// </summary>
    public double cure;
    public double behurt;

    // 英雄上阵养成次数
    public uint cultivateTimes;

    // 神兵觉醒技能
    public List<int> godEquipAwakenSkillIDs;
    /// <summary>
    /// Parallel to godEquipAwakenSkillIDs: index i of this list is the grade for skill i of that
    /// list, and ToCSObj copies them pairwise.
    /// </summary>
    public List<int> godEquipAwakenSkillGradeIDs;

    // 技能数据
    private List<SkillData> _skillList = new List<SkillData>();

    /// <summary>
    /// Built lazily from the comma-style id list in config.skills whenever the cache is empty, so
    /// after Rest or Clear empties it the next read rebuilds it from config. Each SkillData gets
    /// this hero's id and one skill id.
    /// </summary>
    public List<SkillData> skillList
    {
        get
        {
            if( _skillList.Count == 0 )
            {
                uint[] skillIDArr = JSUtil.GetArticle_Uint( config.skills );
                for( int i = 0; i < skillIDArr.Length; i++ )
                {
                    _skillList.Add( new SkillData( this.id, skillIDArr[i] ) );
                }
            }
            return _skillList;
        }
    }

    // 驯养属性 List
    private List<HeroTrainAttUnit> pyAddattlist = new List<HeroTrainAttUnit>();

    // 一组 英雄的 锻造属性
    public void AddHeroTrainAttList( Response10323.AddAtts[] attArr )
    {
        // Discards the previous batch of candidates and zeroes the py_add_* totals before the new
        // batch is added, so totals only ever reflect the latest response.
        ClearTrainAddAttribute();
        for( int i = 0; i < attArr.Length; i++ )
        {
            // Each candidate is asked whether applying its four deltas would raise this hero's
            // power.
            bool isPowerUp = HeroData.IsPowerPromote
                ( this,
                  attArr[i].attack_add,
                  attArr[i].hp_add,
                  attArr[i].phy_def_add,
                  attArr[i].mag_def_add );

            HeroTrainAttUnit unit = new HeroTrainAttUnit(
                attArr[i].attack_add,
                attArr[i].hp_add,
                attArr[i].phy_def_add,
                attArr[i].mag_def_add,
                isPowerUp );

            // A candidate is preselected when it raises power or when it is the only one. With
            // three candidates where only the second raises power, only the second's deltas are
            // added to the py_add_* totals.
            if( isPowerUp || attArr.Length == 1 ) {
                unit.Selete();
                SeleteAddAttribute( unit );
            }
            else { unit.cancel(); }

            // Every candidate is kept, selected or not, so the list can later be toggled with
            // SeleteAddAttribute and SeleteLessAttribute.
            pyAddattlist.Add( unit );
        }
    }

    /// <summary>
    /// Same selection logic as the Response10323 overload, for the Response10321 candidate type.
    /// </summary>
    public void AddHeroTrainAttList( Response10321.AddAtts[] attArr )
    {
        ClearTrainAddAttribute();
        for( int i = 0; i < attArr.Length; i++ )
        {
            bool isPowerUp = HeroData.IsPowerPromote
                ( this,
                  attArr[i].attack_add,
                  attArr[i].hp_add,
                  attArr[i].phy_def_add,
                  attArr[i].mag_def_add );

            HeroTrainAttUnit unit = new HeroTrainAttUnit(
                attArr[i].attack_add,
                attArr[i].hp_add,
                attArr[i].phy_def_add,
                attArr[i].mag_def_add,
                isPowerUp );

            if( isPowerUp || attArr.Length == 1 ) {
                unit.Selete();
                SeleteAddAttribute( unit );
            }
            else { unit.cancel(); }

            pyAddattlist.Add( unit );
        }
    }

    // 驯养属性 增加编辑等
    public List<HeroTrainAttUnit> GetTrainAttList()
    {
        // Returns the live list rather than a copy; ClearTrainAddAttribute empties it in place, so
        // references held by callers see it empty too.
        return pyAddattlist;
    }

    // 已找到
    public bool IsTrianUnAddAttribute
    {
        get
        {
            // True as soon as any training candidate from the latest response is held.
            return pyAddattlist.Count > 0;
        }
    }

    // 是否需要替换伤痕
    public bool IsTrianUnSeleteAttribute
    {
        get
        {
            // True only when exactly ten candidates are held, not for more or fewer.
            return pyAddattlist.Count == 10;
        }
    }

    // 选中了锻造属性
    public void SeleteAddAttribute( HeroTrainAttUnit att )
    {
        // Adds one candidate's deltas to the running totals. It must be paired with
        // SeleteLessAttribute when deselecting, because selecting the same unit twice counts it
        // twice.
        py_add_attack += att.py_attack;
        py_add_phy_def += att.py_phy_def;
        py_add_mag_def += att.py_mag_def;
        py_add_hp += att.py_hp;
    }

    // 未选中了锻造属性
    public void SeleteLessAttribute( HeroTrainAttUnit att )
    {
        // Reverses SeleteAddAttribute for one candidate; totals can go negative if a unit that was
        // never added is subtracted.
        py_add_attack -= att.py_attack;
        py_add_phy_def -= att.py_phy_def;
        py_add_mag_def -= att.py_mag_def;
        py_add_hp -= att.py_hp;
    }

    // 清除驯养属性
    public void ClearTrainAddAttribute()
    {
        // Empties the candidate list in place and zeroes all four py_add_* totals together,
        // keeping list and totals consistent.
        pyAddattlist.Clear();
        py_add_attack = 0;
        py_add_phy_def = 0;
        py_add_mag_def = 0;
        py_add_hp = 0;
    }

    //只在观星中使用。界面显示的属性，显示已激活技能的总加成属性百分比
    public List<RuneAddAttribute> GetHeroAllAwakenAtt() {
        // Builds six percentage entries (hp, attack, both defences, damage bonus and reduction) in
        // a fixed order, all starting at the default value and flagged isPer.
        List<RuneAddAttribute> data = new List<RuneAddAttribute>();

        RuneAddAttribute hp = new RuneAddAttribute();
        hp.key = "hp";
        hp.isPer = true;
        RuneAddAttribute att = new RuneAddAttribute();
        att.key = "attack";
        att.isPer = true;
        RuneAddAttribute phy = new RuneAddAttribute();
        phy.key = "phy_def";
        phy.isPer = true;
        RuneAddAttribute mag = new RuneAddAttribute();
        mag.key = "mag_def";
        mag.isPer = true;
        RuneAddAttribute dam = new RuneAddAttribute();
        dam.key = "damage_bonus";
        dam.isPer = true;
        RuneAddAttribute red = new RuneAddAttribute();
        red.key = "damage_reduce";
        red.isPer = true;

        // Levels 1 through heroAwakeLv inclusive are summed, each config value divided by 100.
        // With heroAwakeLv 3 the configs for levels 1, 2 and 3 are added; with heroAwakeLv 0 the
        // loop is skipped and all six stay at their default.
        for( int i = 1; i < heroAwakeLv + 1; ++i ) {
            JSCAweakCfg cof = GetHeroAwakenCfg( i );

            hp.value += cof.hp / 100;
            att.value += cof.att / 100;
            phy.value += cof.phy_def / 100;
            mag.value += cof.mag_def / 100;
            dam.value += cof.damage_ad / 100;
            red.value += cof.damage_re / 100;
        }

        data.Add( hp );
        data.Add( att );
        data.Add( phy );
        data.Add( mag );
        data.Add( dam );
        data.Add( red );

        return data;
    }

    // 英雄觉醒属性
    public string[] GetHeroAwakenAtt(int _heroAwakeLv)
    {
        // Names the attributes that a given awaken level raises, packed to the front of the array
        // in the order hp, attack, phy_def, mag_def, damage bonus, damage reduce. Level 0 instead
        // puts UI string 33 in the first slot and leaves the rest empty.
        string[] arr = { "", "", "", "" };
        if( _heroAwakeLv == 0 )
        {
            arr[0] = JSUtil.FormatUIString( 33 );
            return arr;
        }

        JSCAweakCfg cfg = GetHeroAwakenCfg( _heroAwakeLv );
        int j = 0;
        if( cfg.hp > 0 )
        {
            arr[j] = JSUtil.GetAttributeName( "hp" );
            ++j;
        }
        if( cfg.att > 0 )
        {
            arr[j] = JSUtil.GetAttributeName( "attack" );
            ++j;
        }
        if( cfg.phy_def > 0 )
        {
            arr[j] = JSUtil.GetAttributeName( "phy_def" );
            ++j;
        }
        if( cfg.mag_def > 0 )
        {
            arr[j] = JSUtil.GetAttributeName( "mag_def" );
            ++j;
        }
        if( cfg.damage_ad > 0 )
        {
            arr[j] = JSUtil.FormatUIString( 40909 );
            ++j;
        }
        if( cfg.damage_re > 0 )
        {
            arr[j] = JSUtil.FormatUIString( 40910 );
            ++j;
        }

        return arr;
    }

    // 英雄觉醒属性 对应的加值
    public string[] GetHeroAwakenAttValue(int _heroAwakeLv)
    {
        // Produces the matching "+N%" texts in the same order as GetHeroAwakenAtt, so index i of
        // both arrays describes the same attribute for the same level. A config hp of 500 gives
        // "+5%".
        string[] arr = { "", "", "", "" };
        if( _heroAwakeLv == 0 )
        {
            return arr;
        }

        JSCAweakCfg cfg = GetHeroAwakenCfg( _heroAwakeLv );
        int j = 0;

        // Re-blanks the array; after the initializer it already holds empty strings, so this
        // changes nothing.
        for( int i = 0; i < arr.Length; i++ )
        {
            arr[i] = "";
        }

        if( cfg.hp > 0 )
        {
            arr[j] = EString.EFormat( "+{0}%", ( cfg.hp / 100 ) );
            ++j;
        }
        if( cfg.att > 0 )
        {
            arr[j] = EString.EFormat( "+{0}%", ( cfg.att / 100 ) );
            ++j;
        }
        if( cfg.phy_def > 0 )
        {
            arr[j] = EString.EFormat( "+{0}%", ( cfg.phy_def / 100 ) );
            ++j;
        }
        if( cfg.mag_def > 0 )
        {
            arr[j] = EString.EFormat( "+{0}%", ( cfg.mag_def / 100 ) );
            ++j;
        }
        if( cfg.damage_ad > 0 )
        {
            arr[j] = EString.EFormat( "+{0}%", ( cfg.damage_ad / 100 ) );
            ++j;
        }
        if( cfg.damage_re > 0 )
        {
            arr[j] = EString.EFormat( "+{0}%", ( cfg.damage_re / 100 ) );
            ++j;
        }
        return arr;
    }

    // 判断这个英雄是不是S级，是的话，才可以觉醒
    public bool isHaveAwaken()
    {
        // Awakening is allowed only when the config's Intelligence value is 19 or higher.
        return this.Intelligence >= 19;
    }

    public JSCAweakCfg GetHeroAwakenCfg( int _aweakLv )
    {
        // Awaken config ids combine Intelligence and level: Intelligence 19 at level 3 gives id
        // 1903.
        int configID = this.Intelligence * 100 + _aweakLv;
        JSCAweakCfg cfg = CfgMgr.Instance.GetAweakCfg( configID );

        return cfg;
    }

    public JSCWuhunCfg GetHeroWuHunCfg( int wuhunLv )
    {
        // Pure passthrough to CfgMgr; the result does not depend on this hero.
        JSCWuhunCfg cfg = CfgMgr.Instance.GetWuhunCfg( wuhunLv );
        return cfg;
    }

    // 当前英雄的进化配置
    public JSCHeroEvolveCfg HeroEvolveCfg
    {
        get
        {
            // Evolve config for the hero's current evolve level, served from the per-hero cache.
            return GetHeroEvolveCfg( this.quatily );
        }
    }



    // 存放所有英雄进化配置的Dic，一旦创建该部，用于效率优化
    Dictionary<int, JSCHeroEvolveCfg> _heroEvolveDic = null;
    /// <summary>
    /// On first call scans every evolve config and keeps those whose hero_id equals this id, keyed
    /// by evolve_level. The lookup throws KeyNotFoundException for a level this hero has no row
    /// for, and two rows with the same level for one hero throw on Add. Clear drops the cache so it
    /// is rebuilt next time.
    /// </summary>
    public JSCHeroEvolveCfg GetHeroEvolveCfg( HERO_EVOLVE_LEVEL lv )
    {
        if( _heroEvolveDic == null )
        {
            _heroEvolveDic = new Dictionary<int, JSCHeroEvolveCfg>();
            foreach( var evolveCfg in CfgMgr.Instance.GetHeroEvolveCfgDic() )
            {
                if( evolveCfg.Value.hero_id == this.id )
                    _heroEvolveDic.Add( evolveCfg.Value.evolve_level, evolveCfg.Value );
            }
        }
        return _heroEvolveDic[( int )lv];
    }

    // 升到当前星级所需短剑数量
    public int GetStarCostChipNum()
    {
        // Star levels 1 to 6 map to piecenum_1 to piecenum_6; 0 and anything above 6 return 0.
        switch( this.starLevel )
        {
            case 1:
                return this.HeroStarCfg.piecenum_1;
            case 2:
                return this.HeroStarCfg.piecenum_2;
            case 3:
                return this.HeroStarCfg.piecenum_3;
            case 4:
                return this.HeroStarCfg.piecenum_4;
            case 5:
                return this.HeroStarCfg.piecenum_5;
            case 6:
                return this.HeroStarCfg.piecenum_6;
            default:
                break;
        }
        return 0;
    }

    // 在全局数值中，1级为0级。2级为1级 用服务器的数值-1
    public int GetStarActiveSkill( uint starLv = 0 )
    {
        // An argument of 0 means "use the current starLevel". Star 1 returns 0, and star n from 2
        // to 7 returns skillnum_(n-1), so star 4 reads skillnum_3; other values return 0.
        if( starLv == 0 )
        {
            starLv = this.starLevel;
        }
        switch( starLv )
        {
            case 1:
                return 0;
            case 2:
                return this.HeroStarCfg.skillnum_1;
            case 3:
                return this.HeroStarCfg.skillnum_2;
            case 4:
                return this.HeroStarCfg.skillnum_3;
            case 5:
                return this.HeroStarCfg.skillnum_4;
            case 6:
                return this.HeroStarCfg.skillnum_5;
            case 7:
                return this.HeroStarCfg.skillnum_6;
            default:
                break;
        }
        return 0;
    }

    // 获取当前等级对应的升级配置, 添加缓存
    public JSCHeroUpgradeCfg HeroUpgradeCfg
    {
        get
        {
            // Upgrade config for the hero's current level, served from the per-hero cache.
            return GetHeroUpgraeCfg( ( int )this.lv );
        }
    }

    Dictionary<int, JSCHeroUpgradeCfg> _heroUpgradeDic = null;
    /// <summary>
    /// On first call keeps only upgrade configs whose type equals this hero's HeroType, keyed by
    /// level. A level with no row throws KeyNotFoundException, and a duplicate level for the same
    /// type throws on Add.
    /// </summary>
    public JSCHeroUpgradeCfg GetHeroUpgraeCfg( int level )
    {
        if( _heroUpgradeDic == null )
        {
            _heroUpgradeDic = new Dictionary<int, JSCHeroUpgradeCfg>();
            var heroUpgradeCfgDic = CfgMgr.Instance.GetHeroUpgradeCfgDic();
            foreach( var upgradeCfg in heroUpgradeCfgDic )
            {
                if( upgradeCfg.Value.type == ( int )this.HeroType )
                    _heroUpgradeDic.Add( upgradeCfg.Value.level, upgradeCfg.Value );
            }
        }
        return _heroUpgradeDic[level];
    }

    // 英雄 升级 升星 指标的配置
    JSCHeroStarCfg _heroStarCfg = null;

    /// <summary>
    /// Fetched by hero id on first read and cached; a null result is fetched again on the next
    /// read. Neither Rest nor Clear resets this cache.
    /// </summary>
    public JSCHeroStarCfg HeroStarCfg
    {
        get
        {
            if( _heroStarCfg == null )
            {
                _heroStarCfg = CfgMgr.Instance.GetHeroStarCfg( ( int )this.id );
            }
            return _heroStarCfg;
        }
    }


    // 根据当前等级 给英雄增加的属性
    public int GetUpgradeAddHp( uint level )
    {
        // Growth is starLevel times (Intelligence minus 12) times the level's hp_add, floored.
        // Star 3, Intelligence 19 and hp_add 40 give 3 * 7 * 40 = 840; an Intelligence below 12
        // makes the factor negative.
        float v = ( this.starLevel * ( this.Intelligence - 12 ) ) * this.GetHeroUpgraeCfg( ( int )level ).hp_add;
        return UnityEngine.Mathf.FloorToInt( v );
    }

    // 得到英雄的升级攻击力
    public int GetUpgradeAddAtack( uint level )
    {
        // Same formula as GetUpgradeAddHp with the level's attack_add.
        float v = ( this.starLevel * ( this.Intelligence - 12 ) ) * this.GetHeroUpgraeCfg( ( int )level ).attack_add;
        return UnityEngine.Mathf.FloorToInt( v );
    }

    // 得到英雄的升级增加物防
    public int GetUpgradeAddPhyDef( uint level )
    {
        // Same formula as GetUpgradeAddHp with the level's phy_def_add.
        float v = ( this.starLevel * ( this.Intelligence - 12 ) ) * this.GetHeroUpgraeCfg( ( int )level ).phy_def_add;
        return UnityEngine.Mathf.FloorToInt( v );
    }

    // 得到英雄的升级增加魔防
    public int GetUpgradeAddMagDef( uint level )
    {
        // Same formula as GetUpgradeAddHp with the level's mag_def_add.
        float v = ( this.starLevel * ( this.Intelligence - 12 ) ) * this.GetHeroUpgraeCfg( ( int )level ).mag_def_add;
        return UnityEngine.Mathf.FloorToInt( v );
    }

    
    // 宠物相关
    public string wearPetId { get; set; }

    /// <summary>
    /// ToCSObj uses this object when set and only falls back to looking up wearPetId in petsData
    /// when it is null.
    /// </summary>
    public PetUnit wearPet;

    // 装备信息
    // 英雄上 装备的装备编号, EQUIP_TYPE 排序
    public string[] wearEquip = new string[6];
    // 英雄上 装备的装备, EQUIP_TYPE 排序
    public EquipUnit[] wearEquipList = new EquipUnit[6];

    /// <summary>
    /// Keeps the id array and the unit array in step for one EQUIP_TYPE slot: null or empty clears
    /// both, otherwise the unit is looked up in the shared equipData by id.
    /// </summary>
    public void AssinEquipData( string equipId, EQUIP_TYPE type )
    {
        if( string.IsNullOrEmpty( equipId ) )
        {
            wearEquip[( int )type] = "";
            wearEquipList[( int )type] = null;
        }
        else
        {
            wearEquip[( int )type] = equipId;
            wearEquipList[( int )type] = ALDAREX.GameDataMgr.equipData.GetEquipUnit( equipId );
        }
    }

    /// <summary>
    /// Same slot update from an EquipUnit; its equipId is copied into the id array so both arrays
    /// agree.
    /// </summary>
    public void AssinEquipData( EquipUnit equip, EQUIP_TYPE type )
    {
        if( equip == null )
        {
            wearEquip[( int )type] = "";
            wearEquipList[( int )type] = null;
        }
        else
        {
            wearEquip[( int )type] = equip.equipId;
            wearEquipList[( int )type] = equip;
        }
    }

    // 神兵
    public GodEquipUnit godEquipUnit;

    // 法宝信息
    // 英雄上 装备的法宝编号, HALLOWS_TYPE 排序
    public string[] wearHallows = new string[6];
    // 英雄上 装备的法宝, HALLOWS_TYPE 排序
    public HallowsUnit[] wearHallowsList = new HallowsUnit[6];

    /// <summary>
    /// Like AssinEquipData, but "0" also counts as an empty slot, which suggests the server uses it
    /// for "nothing worn".
    /// </summary>
    public void AssinHallowsData( string hallowsID, HALLOWS_TYPE type )
    {
        if( string.IsNullOrEmpty( hallowsID ) || hallowsID == "0" )
        {
            wearHallows[( int )type] = "";
            wearHallowsList[( int )type] = null;
        }
        else
        {
            wearHallows[( int )type] = hallowsID;
            wearHallowsList[( int )type] = ALDAREX.GameDataMgr.hallowsData.GetHallowsUnit( hallowsID );
        }
    }

    /// <summary>
    /// Sets a hallows slot from a unit; null clears both arrays for that HALLOWS_TYPE.
    /// </summary>
    public void AssinHallowsData( HallowsUnit hallowsUnit, HALLOWS_TYPE type )
    {
        if( hallowsUnit == null )
        {
            wearHallows[( int )type] = "";
            wearHallowsList[( int )type] = null;
        }
        else
        {
            wearHallows[( int )type] = hallowsUnit.hallowsID;
            wearHallowsList[( int )type] = hallowsUnit;
        }
    }

    /// <summary>
    /// Blanks all six hallows slots in place, so references to these arrays see the change.
    /// </summary>
    public void ResetWearHallows()
    {
        for( int i = 0; i < wearHallows.Length; ++i )
        {
            wearHallows[i] = "";
            wearHallowsList[i] = null;
        }
    }

    // 忠魂信息
    // 英雄上 装备的法宝编号, LOYALTYSOULWEAR_TYPE - 1 排序
    public string[] wearLoyaltySoul = new string[4];
    // 英雄上 装备的法宝, LOYALTYSOULWEAR_TYPE - 1 排序
    public LoyaltySoulUnit[] wearLoyaltySoulList = new LoyaltySoulUnit[4];

    /// <summary>
    /// Slots are indexed by the enum value minus one, so LOYALTYSOULWEAR_TYPE values 1 to 4 land in
    /// slots 0 to 3. Null, empty and "0" clear the slot.
    /// </summary>
    public void AssinLoyaltySoulData( string loyaltySoulID, LOYALTYSOULWEAR_TYPE type )
    {
        if( string.IsNullOrEmpty( loyaltySoulID ) || loyaltySoulID == "0" )
        {
            wearLoyaltySoul[( int )type - 1] = "";
            wearLoyaltySoulList[( int )type - 1] = null;
        }
        else
        {
            wearLoyaltySoul[( int )type - 1] = loyaltySoulID;
            wearLoyaltySoulList[( int )type - 1] = ALDAREX.GameDataMgr.loyaltySoulData.GetLoyaltySoulUnit( loyaltySoulID );
        }
    }

    /// <summary>
    /// Blanks all four loyalty-soul slots in place.
    /// </summary>
    public void ResetWearLoyaltySoul()
    {
        for( int i = 0; i < wearLoyaltySoul.Length; ++i )
        {
            wearLoyaltySoul[i] = "";
            wearLoyaltySoulList[i] = null;
        }
    }

    // 神兵觉醒等级，0为未觉醒
    public uint godEquipAwakenLv
    {
        get
        {
            return DRARIRO.AntiCheatMgr.GetHeroAntiCheat( uuid, "godEquipAwakenLv" );
        }
        set
        {
            DRARIRO.AntiCheatMgr.SetHeroAntiCheat
                ( uuid,
                  "godEquipAwakenLv",
                  value,
                  JSUtil.AntiCheating() );
        }
    }

    // 神兵强化等级
    public uint godEquipStrengthLv
    {
        get
        {
            return DRARIRO.AntiCheatMgr.GetHeroAntiCheat( uuid, "godEquipStrengthLv" );
        }
        set
        {
            DRARIRO.AntiCheatMgr.SetHeroAntiCheat
                ( uuid,
                  "godEquipStrengthLv",
                  value,
                  JSUtil.AntiCheating() );
        }
    }

    // 神兵当前强化经验
    public uint godEquipStrengthenExp {
        get {
            return DRARIRO.AntiCheatMgr.GetHeroAntiCheat( uuid, "godEquipStrengthenExp" );
        }
        set {
            DRARIRO.AntiCheatMgr.SetHeroAntiCheat
                ( uuid,
                  "godEquipStrengthenExp",
                  value,
                  JSUtil.AntiCheating() );
        }
    }

    // 神兵的星数
    public uint godEquipStarLv
    {
        get
        {
            return DRARIRO.AntiCheatMgr.GetHeroAntiCheat( uuid, "godEquipStarLv" );
        }
        set
        {
            DRARIRO.AntiCheatMgr.SetHeroAntiCheat
                ( uuid,
                  "godEquipStarLv",
                  value,
                  JSUtil.AntiCheating() );
        }
    }

    // 进阶等级
    public uint godEquipAdvanceLv
    {
        get
        {
            return DRARIRO.AntiCheatMgr.GetHeroAntiCheat( uuid, "godEquipAdvanceLv" );
        }
        set
        {
            DRARIRO.AntiCheatMgr.SetHeroAntiCheat
                ( uuid,
                  "godEquipAdvanceLv",
                  value,
                  JSUtil.AntiCheating() );
        }
    }

    // 进阶幸运数量
    public uint godEquipAdvanceExp
    {
        get
        {
            return DRARIRO.AntiCheatMgr.GetHeroAntiCheat( uuid, "godEquipAdvanceExp" );
        }
        set
        {
            DRARIRO.AntiCheatMgr.SetHeroAntiCheat
                ( uuid,
                  "godEquipAdvanceExp",
                  value,
                  JSUtil.AntiCheating() );
        }
    }

    // 进阶消耗数量
    public uint godEquipNowAdvanceNum
    {
        get
        {
            return DRARIRO.AntiCheatMgr.GetHeroAntiCheat( uuid, "godEquipNowAdvanceNum" );
        }
        set
        {
            DRARIRO.AntiCheatMgr.SetHeroAntiCheat
                ( uuid,
                  "godEquipNowAdvanceNum",
                  value,
                  JSUtil.AntiCheating() );
        }
    }


    // 根据服务器下发信息, 将属性信息赋值给神兵，与协议10301有连对应关系，如果服务器没有对应数据，需要重置
    public void updateGodEquipInfo()
    {
        // Copies the god-equip values held in AntiCheatMgr onto godEquipUnit, casting most to int,
        // and then lets the unit recompute through UpdateData. It does nothing for heroes that
        // have no god equip. It should run after those properties have been set from server data.
        if( godEquipUnit != null )
        {
            godEquipUnit.awakenLv = ( int )godEquipAwakenLv;
            godEquipUnit.strengthLv = ( int )godEquipStrengthLv;
            godEquipUnit.curStrengExp = godEquipStrengthenExp;
            godEquipUnit.starLv = ( int )godEquipStarLv;
            godEquipUnit.advanceLv = ( int )godEquipAdvanceLv;
            godEquipUnit.nowLuckyNum = ( int )godEquipAdvanceExp;
            godEquipUnit.nowAdvanceNum = ( int )godEquipNowAdvanceNum;
            godEquipUnit.UpdateData();
        }
    }

    public void HeroResetPosIDDic()
    {
        // Does nothing for heroes without a god equip; otherwise asks the unit to reset its
        // position-to-item dictionary.
        if( this.godEquipUnit == null ) { return; }
        this.godEquipUnit.ResetPosItemIDDic();
    }

    /// <summary>
    /// Writes a gem item id only into positions already present in gemPosItemIdDic; an unknown
    /// position is ignored rather than added.
    /// </summary>
    public void AssinGodGemsData( int postion, int itemID )
    {
        if( this.godEquipUnit == null ) { return; }
        if( this.godEquipUnit.gemPosItemIdDic.ContainsKey( postion ) )
        {
            this.godEquipUnit.gemPosItemIdDic[postion] = itemID;
        }
    }

    //根据服务器的数据，给神兵宝石赋值
    public void TotalMateria( int itemId, int itemNum )
    {
        // Item id 0 logs an error and stops. Item 4000002 sets totalGoldNum; any other id sets
        // totalMateriaNum, so when several other ids arrive the last one wins.
        if( itemId == 0 )
        {
            EDebug.LogError( "数据异常，收到道具ID为0，具体查看10301消息", false );
            return;
        }
        if( this.godEquipUnit == null )
        {
            EDebug.LogError( "未找到神兵数据", false );
            return;
        }
        if( itemId == 4000002 ) { this.godEquipUnit.totalGoldNum = itemNum;}
        else {
            this.godEquipUnit.totalMateriaNum = itemNum;
        }
    }

    //根据英雄ID，和技能ID，获得相应的神兵升级配置
    public JSCSkillUpgradeCfg GetAwakenUpSkillCfg( int skill )
    {
        // Asks the god-equip unit for the skill's upgrade config and falls back to config 9999999
        // when the hero has no god equip or the unit returns null.
        JSCSkillUpgradeCfg cfg = null;
        if( this.godEquipUnit != null )
        {
            cfg = this.godEquipUnit.GetSkillUpCfg( skill );
        }
        if( cfg == null ) { cfg = CfgMgr.Instance.GetSkillUpgradeCfg( 9999999 ); }
        return cfg;
    }


    // 七 、属性列表
    // 英雄 攻击力
    public uint attack
    {
        get
        {
            return DRARIRO.AntiCheatMgr.GetHeroAntiCheat( uuid, "attack" );
        }
        set
        {
            DRARIRO.AntiCheatMgr.SetHeroAntiCheat
                ( uuid,
                  "attack",
                  value,
                  JSUtil.AntiCheating() );
        }
    }

    // 英雄物防
    public uint phy_def
    {
        get
        {
            return DRARIRO.AntiCheatMgr.GetHeroAntiCheat( uuid, "phy_def" );
        }
        set
        {
            DRARIRO.AntiCheatMgr.SetHeroAntiCheat
                ( uuid,
                  "phy_def",
                  value,
                  JSUtil.AntiCheating() );
        }
    }
    // 英雄魔防
    public uint mag_def
    {
        get
        {
            return DRARIRO.AntiCheatMgr.GetHeroAntiCheat( uuid, "mag_def" );
        }
        set
        {
            DRARIRO.AntiCheatMgr.SetHeroAntiCheat
                ( uuid,
                  "mag_def",
                  value,
                  JSUtil.AntiCheating() );
        }
    }

    // 上一次的生命值 保存上一场战斗结束时候的hp值，服务器10883的人物属性信息和这个对应
    public int residual_hp
    {
        get
        {
            // Unlike the uint stats, the getter passes -1 as a third argument. The setter casts
            // the int to uint, so writing -1 stores 4294967295.
            return DRARIRO.AntiCheatMgr.GetHeroAntiCheat( uuid, "residual_hp", -1 );
        }
        set
        {
            DRARIRO.AntiCheatMgr.SetHeroAntiCheat
                (uuid,
                 "residual_hp",
                 ( uint )value,
                 JSUtil.AntiCheating() );
        }
    }

    // 上一次战斗能量值
    public int residual_mp
    {
        get
        {
            // Same read with -1 and uint-cast write as residual_hp.
            return DRARIRO.AntiCheatMgr.GetHeroAntiCheat( uuid, "residual_mp", -1 );
        }
        set
        {
            DRARIRO.AntiCheatMgr.SetHeroAntiCheat
                 (uuid,
                 "residual_mp",
                  ( uint )value,
                  JSUtil.AntiCheating() );
        }
    }

    // 上一次生命值属性百分比 11142协议返回的数据
    public int residual_hpPer
    {
        get
        {
            // Same read with -1 and uint-cast write as residual_hp.
            return DRARIRO.AntiCheatMgr.GetHeroAntiCheat( uuid, "residual_hpPer", -1 );
        }
        set
        {
            DRARIRO.AntiCheatMgr.SetHeroAntiCheat
                ( uuid,
                 "residual_hpPer",
                  ( uint )value,
                  JSUtil.AntiCheating() );
        }
    }

    // 上一次能量值属性
    public int residual_mpPer
    {
        get
        {
            // Same read with -1 and uint-cast write as residual_hp.
            return DRARIRO.AntiCheatMgr.GetHeroAntiCheat( uuid, "residual_mpPer", -1 );
        }
        set
        {
            DRARIRO.AntiCheatMgr.SetHeroAntiCheat
                (uuid,
                 "residual_mpPer",
                 ( uint )value,
                 JSUtil.AntiCheating() );
        }
    }

    // 英雄hp
    public uint hp
    {
        get
        {
            return DRARIRO.AntiCheatMgr.GetHeroAntiCheat( uuid, "hp" );
        }
        set
        {
            DRARIRO.AntiCheatMgr.SetHeroAntiCheat
                (uuid,
                 "hp",
                 value,
                 JSUtil.AntiCheating() );
        }
    }

    // 命中
    public uint hitrate
    {
        get
        {
            return DRARIRO.AntiCheatMgr.GetHeroAntiCheat( uuid, "hitrate" );
        }
        set
        {
            DRARIRO.AntiCheatMgr.SetHeroAntiCheat
                (uuid,
                 "hitrate",
                 value,
                 JSUtil.AntiCheating() );
        }
    }

    // 闪避
    public uint dodge
    {
        get
        {
            return DRARIRO.AntiCheatMgr.GetHeroAntiCheat( uuid, "dodge" );
        }
        set
        {
            DRARIRO.AntiCheatMgr.SetHeroAntiCheat
                (uuid,
                 "dodge",
                 value,
                 JSUtil.AntiCheating() );
        }
    }

    // 破击
    public uint destroy
    {
        get
        {
            return DRARIRO.AntiCheatMgr.GetHeroAntiCheat( uuid, "destroy" );
        }
        set
        {
            DRARIRO.AntiCheatMgr.SetHeroAntiCheat
                (uuid,
                 "destroy",
                 value,
                 JSUtil.AntiCheating() );
        }
    }

    // 格挡
    public uint block
    {
        get
        {
            return DRARIRO.AntiCheatMgr.GetHeroAntiCheat( uuid, "block" );
        }
        set
        {
            DRARIRO.AntiCheatMgr.SetHeroAntiCheat
                (uuid,
                 "block",
                 value,
                 JSUtil.AntiCheating() );
        }
    }

    // 暴击
    public uint crit
    {
        get
        {
            return DRARIRO.AntiCheatMgr.GetHeroAntiCheat( uuid, "crit" );
        }
        set
        {
            DRARIRO.AntiCheatMgr.SetHeroAntiCheat
                (uuid,
                 "crit",
                 value,
                 JSUtil.AntiCheating() );
        }
    }

    // 反暴击
    public uint anticrit
    {
        get
        {
            return DRARIRO.AntiCheatMgr.GetHeroAntiCheat( uuid, "anticrit" );
        }
        set
        {
            DRARIRO.AntiCheatMgr.SetHeroAntiCheat
                (uuid,
                 "anticrit",
                 value,
                 JSUtil.AntiCheating() );
        }
    }

    /// <summary>
    /// Seeded from the config row in Init; Rest does not zero it.
    /// </summary>
    public uint crit_hurt
    {
        get
        {
            return DRARIRO.AntiCheatMgr.GetHeroAntiCheat( uuid, "crit_hurt" );
        }
        set
        {
            DRARIRO.AntiCheatMgr.SetHeroAntiCheat
                (uuid,
                 "crit_hurt",
                 value,
                 JSUtil.AntiCheating() );
        }
    }

    // 反弹
    public uint damage_reflect
    {
        get
        {
            return DRARIRO.AntiCheatMgr.GetHeroAntiCheat( uuid, "damage_reflect" );
        }
        set
        {
            DRARIRO.AntiCheatMgr.SetHeroAntiCheat
                (uuid,
                 "damage_reflect",
                 value,
                 JSUtil.AntiCheating() );
        }
    }

    // 治疗加成
    public uint heal_bonus
    {
        get
        {
            return DRARIRO.AntiCheatMgr.GetHeroAntiCheat( uuid, "heal_bonus" );
        }
        set
        {
            DRARIRO.AntiCheatMgr.SetHeroAntiCheat
                (uuid,
                 "heal_bonus",
                 value,
                 JSUtil.AntiCheating() );
        }
    }

    // 伤害加成
    public uint damage_bonus
    {
        get
        {
            return DRARIRO.AntiCheatMgr.GetHeroAntiCheat( uuid, "damage_bonus" );
        }
        set
        {
            DRARIRO.AntiCheatMgr.SetHeroAntiCheat
                (uuid,
                 "damage_bonus",
                 value,
                 JSUtil.AntiCheating() );
        }
    }

    // 伤害减免
    public uint damage_reduce
    {
        get
        {
            return DRARIRO.AntiCheatMgr.GetHeroAntiCheat( uuid, "damage_reduce" );
        }
        set
        {
            DRARIRO.AntiCheatMgr.SetHeroAntiCheat
                (uuid,
                 "damage_reduce",
                 value,
                 JSUtil.AntiCheating() );
        }
    }

    // 真实伤害
    public uint real_damage
    {
        get
        {
            return DRARIRO.AntiCheatMgr.GetHeroAntiCheat( uuid, "real_damage" );
        }
        set
        {
            DRARIRO.AntiCheatMgr.SetHeroAntiCheat
                (uuid,
                 "real_damage",
                 value,
                 JSUtil.AntiCheating() );
        }
    }

    // 坚韧
    public uint firm
    {
        get
        {
            return DRARIRO.AntiCheatMgr.GetHeroAntiCheat( uuid, "firm" );
        }
        set
        {
            DRARIRO.AntiCheatMgr.SetHeroAntiCheat
                (uuid,
                 "firm",
                 value,
                 JSUtil.AntiCheating() );
        }
    }

    // 纯净
    public uint pure
    {
        get
        {
            return DRARIRO.AntiCheatMgr.GetHeroAntiCheat( uuid, "pure" );
        }
        set
        {
            DRARIRO.AntiCheatMgr.SetHeroAntiCheat
                (uuid,
                 "pure",
                 value,
                 JSUtil.AntiCheating() );
        }
    }

    // 顽强
    public uint stubborn
    {
        get
        {
            return DRARIRO.AntiCheatMgr.GetHeroAntiCheat( uuid, "stubborn" );
        }
        set
        {
            DRARIRO.AntiCheatMgr.SetHeroAntiCheat
                (uuid,
                 "stubborn",
                 value,
                 JSUtil.AntiCheating() );
        }
    }

    // 命中比例
    public uint hitrate_per
    {
        get
        {
            return DRARIRO.AntiCheatMgr.GetHeroAntiCheat( uuid, "hitrate_per" );
        }
        set
        {
            DRARIRO.AntiCheatMgr.SetHeroAntiCheat
                (uuid,
                 "hitrate_per",
                 value,
                 JSUtil.AntiCheating() );
        }
    }

    // 闪避比例
    public uint dodge_per
    {
        get
        {
            return DRARIRO.AntiCheatMgr.GetHeroAntiCheat( uuid, "dodge_per" );
        }
        set
        {
            DRARIRO.AntiCheatMgr.SetHeroAntiCheat
                (uuid,
                 "dodge_per",
                 value,
                 JSUtil.AntiCheating() );
        }
    }

    // 破击比例
    public uint destory_per
    {
        get
        {
            return DRARIRO.AntiCheatMgr.GetHeroAntiCheat( uuid, "destory_per" );
        }
        set
        {
            DRARIRO.AntiCheatMgr.SetHeroAntiCheat
                (uuid,
                 "destory_per",
                 value,
                 JSUtil.AntiCheating() );
        }
    }

    // 格档比例
    public uint block_per
    {
        get
        {
            return DRARIRO.AntiCheatMgr.GetHeroAntiCheat( uuid, "block_per" );
        }
        set
        {
            DRARIRO.AntiCheatMgr.SetHeroAntiCheat
                (uuid,
                 "block_per",
                 value,
                 JSUtil.AntiCheating() );
        }
    }

    // 暴击比例
    public uint crit_per
    {
        get
        {
            return DRARIRO.AntiCheatMgr.GetHeroAntiCheat( uuid, "crit_per" );
        }
        set
        {
            DRARIRO.AntiCheatMgr.SetHeroAntiCheat
                (uuid,
                 "crit_per",
                 value,
                 JSUtil.AntiCheating() );
        }
    }

    // 反暴击比
    public uint anticrit_per
    {
        get
        {
            return DRARIRO.AntiCheatMgr.GetHeroAntiCheat( uuid, "anticrit_per" );
        }
        set
        {
            DRARIRO.AntiCheatMgr.SetHeroAntiCheat
                (uuid,
                 "anticrit_per",
                 value,
                 JSUtil.AntiCheating() );
        }
    }

    // 八、神器属性
    //怒气初始值
    public int anger_initial
    {
        get
        {
            // This and the five properties after it are read from the config row on every access
            // and are copied into the battle object by ToCSObj.
            return config.anger_initial;
        }
    }
    //怒气最大值
    public int anger_max
    {
        get
        {
            return config.anger_max;
        }
    }
    //怒气增长速度
    public int anger_growth
    {
        get
        {
            return config.anger_growth;
        }
    }
    //攻击距离
    public float atkrange
    {
        get
        {
            return config.atkrange;
        }
    }
    //移动速度
    public float movespeed
    {
        get
        {
            return config.movespeed;
        }
    }
    // 英雄被击增加怒气
    public int beHurtAnger
    {
        get
        {
            return config.behurtanger;
        }
    }

    // 九、符文 15强化特效
    public string[] runeList = new string[21];

    // 据知觉名字返回 是否装备类目
    public bool IsWearMingge( uint id )
    {
        // Scans all 21 rune slots, skipping empty ones and ids missing from runeDic, and reports
        // whether any worn rune's item id equals the argument.
        for( int i = 0; i < runeList.Length; ++i )
        {
            if( !string.IsNullOrEmpty( runeList[i] ) && ALDAREX.GameDataMgr.mingGeData.runeDic.ContainsKey( runeList[i] ) && ALDAREX.GameDataMgr.mingGeData.runeDic[runeList[i]].itemID == id )
            {
                return true;
            }
        }
        return false;
    }


    /// <summary>
    /// Skips null slots and ids equipData no longer has, and compares each remaining equip's config
    /// id (not its instance id) with the argument.
    /// </summary>
    public bool IsWearEquip( uint id )
    {
        for( int i = 0; i < wearEquip.Length; ++i )
        {
            if( wearEquip[i] != null && ALDAREX.GameDataMgr.equipData.IsHaveEquip( wearEquip[i] ) )
            {
                EquipUnit equip = ALDAREX.GameDataMgr.equipData.GetEquipUnit( wearEquip[i] );
                if( equip.id == id )
                { return true; }
            }
        }
        return false;
    }


    // 十三、站魂
    // 站魂列表
    private List<ZhanhunUnit> _zhanhunList = new List<ZhanhunUnit>();

    /// <summary>
    /// Returns the live list, in the order units were first assigned.
    /// </summary>
    public List<ZhanhunUnit> GetZhanhunList()
    {
        return _zhanhunList;
    }

    private Dictionary<uint, ZhanhunUnit> _zhanhunDic = new Dictionary<uint, ZhanhunUnit>();

    /// <summary>
    /// An id never assigned returns a new unit that is not stored, so changes made to it are lost.
    /// </summary>
    public ZhanhunUnit GetZhanhunUnit( uint id )
    {
        if( _zhanhunDic.ContainsKey( id ) )
        { return _zhanhunDic[id]; }
        return new ZhanhunUnit( id );
    }

    /// <summary>
    /// The first time an id is seen a unit is created and recorded in both the list and the
    /// dictionary, keeping them in step; every call then sets its level and state.
    /// </summary>
    public void AssinZhanhunUnit( uint id, uint lv, uint state )
    {
        if( !_zhanhunDic.ContainsKey( id ) )
        {
            ZhanhunUnit itemz = new ZhanhunUnit( id );
            _zhanhunList.Add( itemz );
            _zhanhunDic.Add( id, itemz );
        }
        _zhanhunDic[id].Assin_lv( lv );
        _zhanhunDic[id].Assin_state( state );
    }

    // 十四、道具消耗（站魂升级消耗）
    public List<Items> GetZhanhuiUpCostPropNum()
    {
        // The first unit's two cost Items become entries 0 and 1, and each later unit's counts are
        // added onto them. With three units costing 5, 3 and 2 of the first prop, entry 0 ends at
        // 10. No units gives an empty list.
        List<Items> list = new List<Items>();
        for( int i = 0; i < _zhanhunList.Count; i++ )
        {

            if( i == 0 )
            {
                list.Add( _zhanhunList[i].GetCostProp1Num() );
                list.Add( _zhanhunList[i].GetCostProp2Num() );
            }
            else
            {
                list[0].AddNum( _zhanhunList[i].GetCostProp1Num().num );
                list[1].AddNum( _zhanhunList[i].GetCostProp2Num().num );
            }
        }
        return list;
    }

    // 在配置中取得技能
    public SkillData GetSkillInfo( uint id )
    {
        // Linear search of the lazily built skillList; returns the first skill with that id, or
        // null.
        for( int i = 0; i < skillList.Count; ++i )
        {
            if( skillList[i].id == id )
            {
                return skillList[i];
            }
        }
        return null;
    }

    // 获取主动技能
    public SkillData GetzhudongSkill()
    {
        // Returns the first skill whose config type is 0, or null when none is.
        for( int i = 0; i < skillList.Count; ++i )
        {
            if( skillList[i].cfg.type == 0 )
            {
                return skillList[i];
            }
        }
        return null;
    }

    // 获取队长的技能
    public SkillData GetDuizhangSkill()
    {
        // Returns the first skill whose config type is 4, or null when none is.
        for( int i = 0; i < skillList.Count; ++i )
        {
            if( skillList[i].cfg.type == 4 )
            {
                return skillList[i];
            }
        }
        return null;
    }

    // 重置数据
    public void Rest()
    {
        // Returns the hero to an unowned default but keeps id, uuid and config. Unlike Clear it
        // also resets state, lineup, progression, power and most combat stats, and it keeps the
        // zhanhun units while resetting each one. The evolve and upgrade caches are kept.
        beforHeroAtt = new HeroAddAttribute();

        IsRequestInfoed = false;

        state = HERO_STATE.HS_UNHAVE;
        lineup = HERO_LINEUP.HL_UN_FIGHT;
        quatily = HERO_EVOLVE_LEVEL.HEROQUATILY_1;
        lv = 0;
        exp = 0;
        starLevel = 0;
        heroAwakeLv = 0;
        soulLevel = 0;
        soulValue = 0;
        drumLevel = 0;
        drumStar = 1;
        loyaltyValue = 0;
        loyaltyLevel = 0;
        isCultivateMax = 0;
        power = 0;

        hurt = 0.0d;
        cure = 0.0d;
        behurt = 0.0d;

        cultivateTimes = 0;

        godEquipAwakenSkillIDs.Clear();
        godEquipAwakenSkillGradeIDs.Clear();

        // The skill list is rebuilt from config on its next read.
        _skillList.Clear();

        location_1 = 0;   //依附英雄盟友ID
        location_2 = 0;
        location_3 = 0;
        location_4 = 0;
        location_5 = 0;

        py_attack = 0;
        py_phy_def = 0;
        py_mag_def = 0;
        py_hp = 0;

        ClearTrainAddAttribute();

        // New arrays replace the old ones instead of being blanked, so references taken earlier
        // keep the old contents.
        wearEquip = new string[6];
        wearEquipList = new EquipUnit[6];

        wearHallows = new string[6];
        wearHallowsList = new HallowsUnit[6];

        wearLoyaltySoul = new string[4];
        wearLoyaltySoulList = new LoyaltySoulUnit[4];

        attack = 0;						// 英雄 攻击力
        phy_def = 0;					// 英雄物防
        mag_def = 0;					// 英雄魔防

        hp = 0;							// 英雄血满
        hitrate = 0;					// 命中
        dodge = 0;						// 闪避
        destroy = 0;					// 破击
        block = 0;						// 格挡
        crit = 0;						// 暴击
        anticrit = 0;					// 反暴击
        damage_reflect = 0;             // 反弹
        heal_bonus = 0;					// 治疗加成
        damage_bonus = 0;				// 伤害加成
        damage_reduce = 0;				// 伤害减免
        real_damage = 0;				// 真实伤害

        firm = 0;						// 坚韧
        pure = 0;						// 纯净
        stubborn = 0;					// 顽强

        hitrate_per = 0;				// 命中比例
        dodge_per = 0;					// 闪避比例
        destory_per = 0;				// 破击比例
        block_per = 0;					// 格档比例
        crit_per = 0;					// 暴击比例
        anticrit_per = 0;				// 反暴击比

        for( int i = 0; i < runeList.Length; ++i )
        {
            runeList[i] = "";
        }

        // Zhanhun units stay in both the list and the dictionary; only their own values are reset.
        foreach( var item in _zhanhunList )
        {
            item.Reste();
        }

        armsBookList = new ArmsBookUnit[4];

        IsZhanhunUp = false;
        wearPetId = "";
        wearPet = null;
        costWuhun = 0;

    }

    // 清理
    public void Clear()
    {
        // Drops worn items, skills, training, runes, the zhanhun units and the evolve and upgrade
        // caches. Unlike Rest it leaves state, lineup, level, power and combat stats as they are.
        godEquipAwakenSkillIDs.Clear();
        godEquipAwakenSkillGradeIDs.Clear();

        _skillList.Clear();

        wearEquip = new string[6];
        wearEquipList = new EquipUnit[6];

        wearHallows = new string[6];
        wearHallowsList = new HallowsUnit[6];

        wearLoyaltySoul = new string[4];
        wearLoyaltySoulList = new LoyaltySoulUnit[4];

        // Nulling the caches makes the next GetHeroEvolveCfg and GetHeroUpgraeCfg rebuild them
        // from config.
        if( _heroEvolveDic != null ) { _heroEvolveDic.Clear(); _heroEvolveDic = null; }
        if( _heroUpgradeDic != null ) { _heroUpgradeDic.Clear(); _heroUpgradeDic = null; }

        py_attack = 0;
        py_phy_def = 0;
        py_mag_def = 0;
        py_hp = 0;

        ClearTrainAddAttribute();

        for( int i = 0; i < runeList.Length; ++i )
        {
            runeList[i] = "";
        }

        // Both zhanhun collections are cleared together so they stay in step.
        _zhanhunDic.Clear();
        _zhanhunList.Clear();

        IsZhanhunUp = false;
        wearPetId = "";
        wearPet = null;

        drumStar = 1;
        drumLevel = 0;
        loyaltyValue = 0;
        loyaltyLevel = 0;
    }

    // 将包装为协议对象
    public HeroUnitCsObj ToCSObj()
    {
        // Builds the battle snapshot in stages: identity and progression, skills with any pet
        // talents, god-equip awaken skills, then the raw stats. Mode-specific overrides come last,
        // so later checks win over earlier ones.
        var csobj = new HeroUnitCsObj();

        csobj.id = this.id;
        csobj.NameQty = this.NameQty;
        csobj.state = this.state;
        csobj.lineup = this.lineup;

        // In a peak-trial stage a hero found in the fighting team is sent as summoned, with its
        // lineup taken from the team location; if it appears more than once, the last match wins.
        if( ALDAREX.GameDataMgr.peakTrialData.IsPeakTrialCheckPoint() )
        {
            PlayerData.FightingPos[] posList = ALDAREX.GameDataMgr.peakTrialData.GetFightingTeam();

            for( int j = 0; j < posList.Length; j++ )
            {
                if( this.id == posList[j].heroID )
                {
                    csobj.state = HERO_STATE.HS_ON_SUMMONED;
                    csobj.lineup = ( HERO_LINEUP )posList[j].location;
                }
            }
        }

        csobj.quatily = this.quatily;
        csobj.lv = this.lv;
        csobj.exp = this.exp;
        csobj.starLevel = this.starLevel;

        csobj.soulLevel = this.soulLevel;
        csobj.soulValue = this.soulValue;
        csobj.power = this.power;

        csobj.location = this.location;

        csobj.cultivateTimes = this.cultivateTimes;

        // The worn pet object is preferred; otherwise it is looked up by id, and with neither it
        // stays null and no pet skills are added.
        PetUnit petUt = null;

        if( wearPet != null )
        {
            petUt = wearPet;
        }
        else if( !string.IsNullOrEmpty( wearPetId ) )
        {
            petUt = ALDAREX.GameDataMgr.petsData.GetPetUnit( wearPetId );
        }

        AddPetTrainSkill( petUt, csobj );
        //==============================================================
        // 处理神兵buff转英雄属性
        SetGodEquipAddBuff();

        // 给战斗中的英雄创建buffList
        csobj.GodEquipAwakenSkillIDs = new object[godEquipAwakenSkillIDs.Count];
        csobj.GodEquipAwakenSkillGradeIDs = new object[godEquipAwakenSkillIDs.Count];

        // The refreshed IDs and grade IDs are copied pairwise into object arrays, with the same
        // index used for both.
        for( int i = 0; i < godEquipAwakenSkillIDs.Count; ++i )
        {
            csobj.GodEquipAwakenSkillIDs[i] = godEquipAwakenSkillIDs[i];
            csobj.GodEquipAwakenSkillGradeIDs[i] = godEquipAwakenSkillGradeIDs[i];
        }
        //==============================================================

        // 觉醒
        csobj.awakenLv = ( int )godEquipAwakenLv;
        // 神兵属性
        csobj.attack = this.attack;					// 英雄 攻击力
        csobj.phy_def = this.phy_def;				// 英雄物防
        csobj.mag_def = this.mag_def;				// 英雄魔防

        // 上一场战斗剩余的血量，注意，这个赋值语句，不能放在堵塞状态类型的if检测
        csobj.hp = this.hp;
        // The residual values are copied unconditionally, including their -1-based defaults.
        csobj.residual_hp = this.residual_hp;
        csobj.residual_mp = this.residual_mp;
        csobj.residual_hpPer = this.residual_hpPer;
        csobj.residual_mpPer = this.residual_mpPer;

        csobj.hitrate = this.hitrate;				// 命中
        csobj.dodge = this.dodge;					// 闪避
        csobj.destroy = this.destroy;				// 破击
        csobj.block = this.block;					// 格挡
        csobj.crit = this.crit;						// 暴击
        csobj.anticrit = this.anticrit;				// 反暴击
        csobj.crit_hurt = this.crit_hurt;           //暴会伤害

        csobj.damage_reflect = this.damage_reflect;     // 反弹
        csobj.heal_bonus = this.heal_bonus;			// 治疗加成
        csobj.damage_bonus = this.damage_bonus;		// 伤害加成
        csobj.damage_reduce = this.damage_reduce;	// 伤害减免
        csobj.real_damage = this.real_damage;		// 真实伤害

        csobj.firm = this.firm;						// 坚韧
        csobj.pure = this.pure;						// 纯净
        csobj.stubborn = this.stubborn;				// 顽强

        csobj.hitrate_per = this.hitrate_per;		// 命中比例
        csobj.dodge_per = this.dodge_per;			// 闪避比例
        csobj.destory_per = this.destory_per;		// 破击比例
        csobj.block_per = this.block_per;			// 格档比例
        csobj.crit_per = this.crit_per;				// 暴击比例
        csobj.anticrit_per = this.anticrit_per;		// 反暴击比


        // 神兵属性
        csobj.anger_initial = this.anger_initial;               // 怒气初始值
        csobj.anger_max = this.anger_max;                       //怒气最大值
        csobj.beHurtAnger = this.beHurtAnger;                   //英雄被击增加怒气
        csobj.anger_growth = this.anger_growth;                 //怒气增长速度
        csobj.atkrange = this.atkrange;                         //攻击距离
        csobj.movespeed = this.movespeed;

        // Endless daily fights remove the damage bonus and reduction from the snapshot.
        if( ALDAREX.GameDataMgr.levelData.IsDailyEndlessFight() )
        {
            // 镇魂塔
            csobj.damage_bonus = 0;		// 伤害加成
            csobj.damage_reduce = 0;	// 伤害减免
        }

        if( ALDAREX.GameDataMgr.exploreLandData.IsExploreLandCheckPoint() )
        {
            // Explore-land stages scale both values by the layer's factors out of 10000:
            // damage_bonus 2000 with hero_damage_bonus 5000 becomes 1000. The result is truncated
            // by the uint cast.
            JSCZCMonsterLvCfg cof = CfgMgr.Instance.GetZCMonsterLvCfg( ALDAREX.GameDataMgr.exploreLandData.curLayerInfo.curLayer );

            csobj.damage_bonus = ( uint )(csobj.damage_bonus * ( cof.hero_damage_bonus / 10000.0f ) );		// 伤害加成
            csobj.damage_reduce = ( uint )(csobj.damage_reduce * ( cof.hero_damage_reduce / 10000.0f ) );	// 伤害减免
        }

        //专属对战
        if( ALDAREX.GameDataMgr.haremData.comeInFighting == 1 )
        {
            // The returned array is read as attack, phy_def, mag_def, hp at indices 0 to 3. This
            // block runs last, so it replaces whatever the earlier mode checks set.
            uint[] attibb = ALDAREX.GameDataMgr.haremData.ReturnAttributes();

            csobj.attack = attibb[0];
            csobj.phy_def = attibb[1];
            csobj.mag_def = attibb[2];
            csobj.hp = attibb[3];

            csobj.damage_bonus = 0;
            csobj.damage_reduce = 0;
            csobj.hitrate = 2000;
            csobj.dodge = 0;
            csobj.destroy = 0;
            csobj.block = 0;
            csobj.crit = 0;
            csobj.anticrit = 0;
            csobj.crit_hurt = 0;
        }

        return csobj;
    }

    // 将包装为协议对象
    public void AddPetTrainSkill( PetUnit petUt, HeroUnitCsObj csobj )
    {
        // Fills four parallel arrays: hero skills first, then the pet's talent skills at level 1
        // and state 1 with no upgrade id (-1). The arms-book level bonus is then added only to the
        // hero's own skills at indices below skillList.Count, so a level 3 skill with books adding
        // 2 is sent as 5.
        string str = "";
        string infoLog = "";

        if( petUt != null )
        {
            csobj.skillIdList = new object[skillList.Count + petUt.TalentSkillArr.Length];
            csobj.skillLvList = new object[skillList.Count + petUt.TalentSkillArr.Length];
            csobj.skillStateList = new object[skillList.Count + petUt.TalentSkillArr.Length];
            csobj.skillUpLvIDList = new object[skillList.Count + petUt.TalentSkillArr.Length];
            for( int i = 0; i < skillList.Count; i++ )
            {
                csobj.skillIdList[i] = skillList[i].id;
                csobj.skillLvList[i] = skillList[i].level;
                csobj.skillStateList[i] = skillList[i].state;
                // An upgrade id is sent only for upgradable skills at level 1 or above, using the
                // id from GetUpgradeCfg(0); every other skill sends -1.
                csobj.skillUpLvIDList[i] = ( ( skillList[i].IsUpgrade ) && ( skillList[i].level >= 1 ) ) ? skillList[i].GetUpgradeCfg( 0 ).id : -1;
            }

            for( int i = 0; i < petUt.TalentSkillArr.Length; i++ )
            {
                csobj.skillIdList[i + skillList.Count] = petUt.TalentSkillArr[i];
                csobj.skillLvList[i + skillList.Count] = 1;
                csobj.skillStateList[i + skillList.Count] = 1;
                csobj.skillUpLvIDList[i + skillList.Count] = -1;
                if( Application.isEditor )
                {
                    EDebug.LogWarning( EString.EFormat( "宠物名称：{0}，驯养等级：{3}，skillID：{1}，英雄名称：{2}", petUt.cfg.name, petUt.TalentSkillArr[i], csobj.NameQty, petUt.domesticateLv ) );
                }
            }
        }
        else
        {

            csobj.skillIdList = new object[skillList.Count];
            csobj.skillLvList = new object[skillList.Count];
            csobj.skillStateList = new object[skillList.Count];
            csobj.skillUpLvIDList = new object[skillList.Count];
            for( int i = 0; i < skillList.Count; i++ )
            {
                csobj.skillIdList[i] = skillList[i].id;
                csobj.skillLvList[i] = skillList[i].level;
                csobj.skillStateList[i] = skillList[i].state;
                // -1为高配_不升级，0.1.2为3个升级变量
                csobj.skillUpLvIDList[i] = ( ( skillList[i].IsUpgrade ) && ( skillList[i].level >= 1 ) ) ? skillList[i].GetUpgradeCfg( 0 ).id : -1;
            }
        }
        // The log text is built for every boosted skill but printed only in the editor.
        if( this.ReturnSkillLv() > 0 )
        {
            for( int i = 0; i < skillList.Count; i++ )
            {
                csobj.skillLvList[i] = skillList[i].level + this.ReturnSkillLv();
                infoLog += EString.EFormat( "技能ID：{0}，技能等级：{1}，增加的等级:{2}\n", csobj.skillIdList[i], csobj.skillLvList[i], this.ReturnSkillLv() );
            }
            if( Application.isEditor && !string.IsNullOrEmpty( infoLog ) )
            {
                EDebug.LogWarning( EString.EFormat( "秘籍添加技能等级生效，英雄名称：{0}", csobj.NameQty ) );
                EDebug.LogWarning( infoLog );
            }
        }
    }

    // 修行里面要用到
    public void SetGodEquipAddBuff()
    {
        // Replaces both lists with the current results from godEquipData for this hero id, so
        // earlier references to the old lists are no longer updated.
        this.godEquipAwakenSkillIDs = ALDAREX.GameDataMgr.godEquipData.GodEquipAwakenSkill( this.id );
        this.godEquipAwakenSkillGradeIDs = ALDAREX.GameDataMgr.godEquipData.GodEquipAwakenSkillGradeIDs( this.id );
    }


    /// <summary>
    /// Rest sets this to 0; Clear leaves it unchanged.
    /// </summary>
    public int costWuhun;
    //英雄修行上限
    public int GetPeiyangLimit( int type )
    {
        // The limit column is chosen by Intelligence: above 21 reads limitFactor_ex, 20 or 21
        // reads limitFactor_SSS, and 19 or below reads limitFactor. Intelligence 20, for example,
        // uses the SSS column.
        JSCHeroTrainCfg tdata = CfgMgr.Instance.GetHeroTrainCfg( type );
        if( this.Intelligence > 21 )
        {
            return tdata.limitFactor_ex;//EX
        }
        else if( this.Intelligence > 19 )
        {
            return tdata.limitFactor_SSS;//SSS
        }
        return tdata.limitFactor;//SS
    }

    //武魂
    public ArmsBookUnit[] armsBookList = new ArmsBookUnit[4];

    //检测是否装备了武魂
    public bool isEquipArmsBook()
    {
        // True when any of the four arms-book slots holds a book.
        for( int i = 0; i < armsBookList.Length; i++ )
        {
            if( armsBookList[i] != null ) { return true; }
        }
        return false;
    }

    /// <summary>
    /// Checks only the first three slots (Length minus one) and returns true if any of them is
    /// empty; the fourth slot is not looked at.
    /// </summary>
    public bool isHaveEquip()
    {
        for( int i = 0; i < armsBookList.Length - 1; i++ )
        {
            if( armsBookList[i] == null ) { return true; }
        }
        return false;
    }

    /// <summary>
    /// Sums AddLevel over every worn arms book, returning 0 when none is worn; AddPetTrainSkill
    /// calls it once per skill and adds the sum to each hero skill's level.
    /// </summary>
    public int ReturnSkillLv() //得到总等级
    {
        if( isEquipArmsBook() == false ) { return 0; }
        int Lv = 0;
        for( int i = 0; i < armsBookList.Length; i++ )
        {
            if( armsBookList[i] != null )
            {
                Lv += armsBookList[i].AddLevel;
            }
        }
        return Lv;
    }
}

using System.Globalization;
/// <summary>
/// Hero base row: identity, combat stats, behaviour, display resources, sounds and upgrade links.
/// Init reads 80 columns.
/// </summary>
public class JSCHerosCfg : JsCfgBase {
	public int id;																				//1\tid
    public int country;																				//2\t国家ID
    public int sex;																				//3\t性别
    public int quatily;																				//4\t品质
    public int intelligence;																				//5\t战法
    public string name;																				//6\t名称
    public int unadd;																				//7\t上阵上限？
    public string icon;																				//8\t图标图片
    public string largeIcon;																				//9\t武将大头像（界面使用）
    public string headicon;
    public string heroshow;
    public float halfwidth;																				//12\t半身框底图
    public int attack_nature;																				//13\t攻击属性（影响计算）
    public int attack;																				//14\t攻击
    public int phy_def;																				//15\t物理防御
    public int mag_def;																				//16\t魔法防御
    public int hp;																				//17\t生命值
    public int hitrate;																				//18\t命中
    public int dodge;																				//19\t闪避
    public int destory;																				//20\t破击
    public int block;																				//21\t格挡
    public int crit;																				//22\t暴击
    public int crit_hurt;																				//23\t暴击伤害率
    public int anticrit;																				//24\t抗暴
    public int damage_reflect;																				//25\t对方最大生命百分比伤害反弹
    public int heal_bonus;																				//26\t增疗
    public int damage_bonus;																				//27\t增伤
    public int damage_reduce;																				//28\t减伤
    public int real_damage;																				//29\t真实伤害
    public int firm;																				//30\t刚毅
    public int pure;																				//31\t醇厚
    public int stubborn;																				//32\t顽强
    public int star_level;																				//33\t星级
    public int anger_initial;																				//34\t初始怒气
    public int anger_max;																				//35\t我方攻击增加怒气
    public int anger_growth;																				//36\t被伤害学员增加怒气
    public int behurtanger;
    public int element;																				//38\t编制
    public int normal_element;																				//39\t普通编制
    public int super_element;																				//40\t超级编制
    public float atkrange;																				//41\t攻击距离
    public float movespeed;																				//42\t移动速度
    public int atktype;																				//43\t攻击方式
    public int heromajor;																				//44\t主要职业
    public float atkeffdelaytime;																				//45\t攻击时效果延迟(适用于Doatkhide)
    public int killed_skill;																				//46\t击杀技能
    public int leader_skill;																				//47\t统帅技能
    public int normal_skill;																				//48\t普通技能
    public string skills;																				//49\t已有技能
    public int EffectHide;																				//50\t显示隐藏ATK参数
    public float lucencyWait;																				//51\t武将渐变出现等待时间
    public int islucency;																				//52\t透明度就绪值设定（<=0000.000f就绪，到达该值显示）
    public float lucencytime;																				//53\t渐变时间
    public string offsetPos;																				//54\t攻击偏移
    public string offsetRob;																				//55\t碰撞偏移
    public float Shadow_size;																				//56\t阴影半径
    public float Shadow_hover;																				//57\t阴影离地高度
    public string AIID;																				//58\tAi 状态
    public int next_ship;																				//59\t下阵武将id
    public int piece_call;																				//60\t合成碎片数量
    public int piece_change;																				//61\t碎片转武将数量
    public int idleSoundID;																				//62\t待机音效
    public int winSoundID;																				//63\t无效播放无效
    public int attackSoundID;																				//64\t攻击音效
    public int Tack001SoundID;																				//65\t施法音效
    public int ifattacked;																				//66\t被击音效
    public string storyID;																				//67\t专属故事
    public int ifeffects;																				//68\t无效播放无效
    public string withEage;																				//69\t专属故事
    public string resume;																				//70\t武将简介
    public string tipresume;																				//71\t提示介绍
    public string rgb;																				//72\t武将颜色基础静态色相（0为白色整图效果）
    public string showrgb;																				//73\t武将颜色使用静态色相（0为白色整图效果）
    public float rim;																				//74\t武将受击发光强度（1-10）
    public float findEnemyRange;																				//75\t武将索敌范围
    public int quatilyforshow;																				//76\t武将品质展示（英雄召唤界面）
    public int effect_leader;																				//77\t武将统领光效
    public int line;																				//78\t士气值的兵种加成
    public string takeEffectPath;																				//79\t生效光效
    public int is_god;																				//80\t是否神将（1、是0、否）

	/// <summary>
	/// Reads all 80 columns strictly in order. Columns 10, 11 and 37 are headicon, heroshow and
	/// behurtanger, which carry no notes but still take their slots.
	/// </summary>
	public override void Init(string[] _info) {
		int i = 0;
		id = int.Parse(_info[i++]);//1、id
        country = int.Parse(_info[i++]);//2、国家ID
        sex = int.Parse(_info[i++]);//3、性别
        quatily = int.Parse(_info[i++]);//4、品质
        intelligence = int.Parse(_info[i++]);//5、战法
        name = _info[i++];//6、名称
        unadd = int.Parse(_info[i++]);//7、上阵上限？
        icon = _info[i++];//8、图标图片
        largeIcon = _info[i++];//9、武将大头像（界面使用）
        // Columns 10 and 11 are text, so they may be empty without failing.
        headicon = _info[i++];
        heroshow = _info[i++];
        // halfwidth and the other float columns use float.Parse with the invariant culture.
        halfwidth = float.Parse(_info[i++], CultureInfo.InvariantCulture);//12、半身框底图
        attack_nature = int.Parse(_info[i++]);//13、攻击属性（影响计算）
        attack = int.Parse(_info[i++]);//14、攻击
        phy_def = int.Parse(_info[i++]);//15、物理防御
        mag_def = int.Parse(_info[i++]);//16、魔法防御
        hp = int.Parse(_info[i++]);//17、生命值
        hitrate = int.Parse(_info[i++]);//18、命中
        dodge = int.Parse(_info[i++]);//19、闪避
        destory = int.Parse(_info[i++]);//20、破击
        block = int.Parse(_info[i++]);//21、格挡
        crit = int.Parse(_info[i++]);//22、暴击
        crit_hurt = int.Parse(_info[i++]);//23、暴击伤害率
        anticrit = int.Parse(_info[i++]);//24、抗暴
        damage_reflect = int.Parse(_info[i++]);//25、对方最大生命百分比伤害反弹
        heal_bonus = int.Parse(_info[i++]);//26、增疗
        damage_bonus = int.Parse(_info[i++]);//27、增伤
        damage_reduce = int.Parse(_info[i++]);//28、减伤
        real_damage = int.Parse(_info[i++]);//29、真实伤害
        firm = int.Parse(_info[i++]);//30、刚毅
        pure = int.Parse(_info[i++]);//31、醇厚
        stubborn = int.Parse(_info[i++]);//32、顽强
        star_level = int.Parse(_info[i++]);//33、星级
        anger_initial = int.Parse(_info[i++]);//34、初始怒气
        anger_max = int.Parse(_info[i++]);//35、我方攻击增加怒气
        anger_growth = int.Parse(_info[i++]);//36、被伤害学员增加怒气
        // Column 37 sits between anger_growth and element and must still be an integer.
        behurtanger = int.Parse(_info[i++]);
        element = int.Parse(_info[i++]);//38、编制
        normal_element = int.Parse(_info[i++]);//39、普通编制
        super_element = int.Parse(_info[i++]);//40、超级编制
        // atkrange and movespeed are floats, while atktype right after them is an integer. Mixing
        // these up makes parsing throw.
        atkrange = float.Parse(_info[i++], CultureInfo.InvariantCulture);//41、攻击距离
        movespeed = float.Parse(_info[i++], CultureInfo.InvariantCulture);//42、移动速度
        atktype = int.Parse(_info[i++]);//43、攻击方式
        heromajor = int.Parse(_info[i++]);//44、主要职业
        atkeffdelaytime = float.Parse(_info[i++], CultureInfo.InvariantCulture);//45、攻击时效果延迟(适用于Doatkhide)
        killed_skill = int.Parse(_info[i++]);//46、击杀技能
        leader_skill = int.Parse(_info[i++]);//47、统帅技能
        normal_skill = int.Parse(_info[i++]);//48、普通技能
        // skills is kept as a raw string and is not split into ids here.
        skills = _info[i++];//49、已有技能
        EffectHide = int.Parse(_info[i++]);//50、显示隐藏ATK参数
        lucencyWait = float.Parse(_info[i++], CultureInfo.InvariantCulture);//51、武将渐变出现等待时间
        // islucency is parsed as an integer even though its note mentions a float threshold. A
        // cell such as "0.5" would throw.
        islucency = int.Parse(_info[i++]);//52、透明度就绪值设定（<=0000.000f就绪，到达该值显示）
        lucencytime = float.Parse(_info[i++], CultureInfo.InvariantCulture);//53、渐变时间
        // Both offset columns stay as raw strings.
        offsetPos = _info[i++];//54、攻击偏移
        offsetRob = _info[i++];//55、碰撞偏移
        Shadow_size = float.Parse(_info[i++], CultureInfo.InvariantCulture);//56、阴影半径
        Shadow_hover = float.Parse(_info[i++], CultureInfo.InvariantCulture);//57、阴影离地高度
        AIID = _info[i++];//58、Ai 状态
        // next_ship and the two fragment counts must be integers.
        next_ship = int.Parse(_info[i++]);//59、下阵武将id
        piece_call = int.Parse(_info[i++]);//60、合成碎片数量
        piece_change = int.Parse(_info[i++]);//61、碎片转武将数量
        idleSoundID = int.Parse(_info[i++]);//62、待机音效
        winSoundID = int.Parse(_info[i++]);//63、无效播放无效
        attackSoundID = int.Parse(_info[i++]);//64、攻击音效
        Tack001SoundID = int.Parse(_info[i++]);//65、施法音效
        ifattacked = int.Parse(_info[i++]);//66、被击音效
        // storyID and withEage are strings placed between integer sound columns.
        storyID = _info[i++];//67、专属故事
        ifeffects = int.Parse(_info[i++]);//68、无效播放无效
        withEage = _info[i++];//69、专属故事
        resume = _info[i++];//70、武将简介
        tipresume = _info[i++];//71、提示介绍
        // Both colour columns are strings; per their notes, 0 gives the plain white look.
        rgb = _info[i++];//72、武将颜色基础静态色相（0为白色整图效果）
        showrgb = _info[i++];//73、武将颜色使用静态色相（0为白色整图效果）
        // Per its note, rim holds 1 to 10. It is parsed as a float.
        rim = float.Parse(_info[i++], CultureInfo.InvariantCulture);//74、武将受击发光强度（1-10）
        findEnemyRange = float.Parse(_info[i++], CultureInfo.InvariantCulture);//75、武将索敌范围
        quatilyforshow = int.Parse(_info[i++]);//76、武将品质展示（英雄召唤界面）
        effect_leader = int.Parse(_info[i++]);//77、武将统领光效
        line = int.Parse(_info[i++]);//78、士气值的兵种加成
        takeEffectPath = _info[i++];//79、生效光效
        // is_god is the final column; per its note, 1 means yes and 0 means no.
        is_god = int.Parse(_info[i++]);//80、是否神将（1、是0、否）
	}
}

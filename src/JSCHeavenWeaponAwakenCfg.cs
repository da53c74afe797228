/// <summary>
/// Loads one 52-cell awakening row: item, icons, hero and awakening level, ten attribute slots,
/// skill and buff numbers, two material entries and four text cells. Init walks the cells with a
/// single cursor, storing text cells as strings and parsing the rest with int.Parse, so field order
/// must match sheet column order exactly. A missing cell throws IndexOutOfRangeException and a
/// non-numeric cell in an integer slot throws FormatException; either way the fields read before
/// the failure stay set.
/// </summary>
public class JSCHeavenWeaponAwakenCfg : JsCfgBase {
	public int id;																				//1\tid
    public int item_id;																				//2\t物品id
    public string big_icon;																				//3\t大图标
    public string equip_icon;																				//4\t装备小图标
    public int hero_id;																				//5\t英雄id
    public int awaken_lv;																				//6\t觉醒等级
    /// <summary>
    /// att_num is read as an ordinary integer; all ten attribute slots are parsed whatever its
    /// value, so unused slots still need numeric value and percent cells.
    /// </summary>
    public int att_num;																				//7\t属性数目
    /// <summary>
    /// Each attribute slot takes three consecutive cells: a key string, a flat value and a percent
    /// value, in that order.
    /// </summary>
    public string att_key_1;																				//8\t属性1
    public int att_value_1;																				//9\t属性1值
    public int att_per_1;																				//10\t属性1百分比
    public string att_key_2;																				//11\t属性2
    public int att_value_2;																				//12\t属性2值
    public int att_per_2;																				//13\t属性2百分比
    public string att_key_3;																				//14\t属性3
    public int att_value_3;																				//15\t属性3值
    public int att_per_3;																				//16\t属性3百分比
    public string att_key_4;																				//17\t属性4
    public int att_value_4;																				//18\t属性4值
    public int att_per_4;																				//19\t属性4百分比
    public string att_key_5;																				//20\t属性5
    public int att_value_5;																				//21\t属性5值
    public int att_per_5;																				//22\t属性5百分比
    public string att_key_6;																				//23\t属性6
    public int att_value_6;																				//24\t属性6值
    public int att_per_6;																				//25\t属性6百分比
    public string att_key_7;																				//26\t属性7
    public int att_value_7;																				//27\t属性7值
    public int att_per_7;																				//28\t属性7百分比
    public string att_key_8;																				//29\t属性8
    public int att_value_8;																				//30\t属性8值
    public int att_per_8;																				//31\t属性8百分比
    public string att_key_9;																				//32\t属性9
    public int att_value_9;																				//33\t属性9值
    public int att_per_9;																				//34\t属性9百分比
    public string att_key_10;																				//35\t属性10
    public int att_value_10;																				//36\t属性10值
    public int att_per_10;																				//37\t属性10百分比
    public int skill_id;																				//38\t技能ID
    public int skill_factor;																				//39\t技能系数
    public int damage_const;																				//40\t伤害常数
    /// <summary>
    /// awaken_skillupgrade is stored without range checks, so the 1-7 span in its comment is not
    /// enforced by Init.
    /// </summary>
    public int awaken_skillupgrade;																				//41\t加技能等级（1-7）除1外，都是配置1级觉醒
    public int buff_id;																				//42\tbuffID
    public int awaken_item1;																				//43\t觉醒材料1
    public int awaken_num1;																				//44\t觉醒材料数量1
    /// <summary>
    /// Each material uses three integer cells; the per-step number and the total count are separate
    /// columns and Init does not derive one from the other.
    /// </summary>
    public int awaken_num1_count;																				//45\t觉醒材料总数量1
    public int awaken_item2;																				//46\t觉醒材料2
    public int awaken_num2;																				//47\t觉醒材料数量2
    public int awaken_num2_count;																				//48\t觉醒材料总数量2
    public string heaven_weapon_des;																				//49\t天兵描述
    public string awaken_des;																				//50\t天兵效果描述
    public string heaven_weapon_name;																				//51\t天兵名称
    public string mode_effect;																				//52\t展示特效

	/// <summary>
	/// The cursor starts at 0 and is incremented after every read, so cell k of _info lands in the
	/// k-th declared field; for example cell 6 becomes att_num and cell 7 becomes att_key_1.
	/// </summary>
	public override void Init(string[] _info) {
		int i = 0;
		id = int.Parse(_info[i++]);//1、id
        item_id = int.Parse(_info[i++]);//2、物品id
        big_icon = _info[i++];//3、大图标
        equip_icon = _info[i++];//4、装备小图标
        hero_id = int.Parse(_info[i++]);//5、英雄id
        awaken_lv = int.Parse(_info[i++]);//6、觉醒等级
        att_num = int.Parse(_info[i++]);//7、属性数目
        // For slot n the key sits at index 7 + 3(n-1), so slot 10's key is read from index 34 and
        // its percent from index 36.
        att_key_1 = _info[i++];//8、属性1
        att_value_1 = int.Parse(_info[i++]);//9、属性1值
        att_per_1 = int.Parse(_info[i++]);//10、属性1百分比
        att_key_2 = _info[i++];//11、属性2
        att_value_2 = int.Parse(_info[i++]);//12、属性2值
        att_per_2 = int.Parse(_info[i++]);//13、属性2百分比
        att_key_3 = _info[i++];//14、属性3
        att_value_3 = int.Parse(_info[i++]);//15、属性3值
        att_per_3 = int.Parse(_info[i++]);//16、属性3百分比
        att_key_4 = _info[i++];//17、属性4
        att_value_4 = int.Parse(_info[i++]);//18、属性4值
        att_per_4 = int.Parse(_info[i++]);//19、属性4百分比
        att_key_5 = _info[i++];//20、属性5
        att_value_5 = int.Parse(_info[i++]);//21、属性5值
        att_per_5 = int.Parse(_info[i++]);//22、属性5百分比
        att_key_6 = _info[i++];//23、属性6
        att_value_6 = int.Parse(_info[i++]);//24、属性6值
        att_per_6 = int.Parse(_info[i++]);//25、属性6百分比
        att_key_7 = _info[i++];//26、属性7
        att_value_7 = int.Parse(_info[i++]);//27、属性7值
        att_per_7 = int.Parse(_info[i++]);//28、属性7百分比
        att_key_8 = _info[i++];//29、属性8
        att_value_8 = int.Parse(_info[i++]);//30、属性8值
        att_per_8 = int.Parse(_info[i++]);//31、属性8百分比
        att_key_9 = _info[i++];//32、属性9
        att_value_9 = int.Parse(_info[i++]);//33、属性9值
        att_per_9 = int.Parse(_info[i++]);//34、属性9百分比
        att_key_10 = _info[i++];//35、属性10
        att_value_10 = int.Parse(_info[i++]);//36、属性10值
        att_per_10 = int.Parse(_info[i++]);//37、属性10百分比
        // After the ten slots the cursor is at 37, where skill_id is read; adding or removing a
        // slot would shift every field from here on.
        skill_id = int.Parse(_info[i++]);//38、技能ID
        skill_factor = int.Parse(_info[i++]);//39、技能系数
        damage_const = int.Parse(_info[i++]);//40、伤害常数
        awaken_skillupgrade = int.Parse(_info[i++]);//41、加技能等级（1-7）除1外，都是配置1级觉醒
        buff_id = int.Parse(_info[i++]);//42、buffID
        awaken_item1 = int.Parse(_info[i++]);//43、觉醒材料1
        awaken_num1 = int.Parse(_info[i++]);//44、觉醒材料数量1
        awaken_num1_count = int.Parse(_info[i++]);//45、觉醒材料总数量1
        awaken_item2 = int.Parse(_info[i++]);//46、觉醒材料2
        awaken_num2 = int.Parse(_info[i++]);//47、觉醒材料数量2
        awaken_num2_count = int.Parse(_info[i++]);//48、觉醒材料总数量2
        // The final four cells are text and are copied unchanged; with a 52-cell row the cursor
        // ends at 52, and any cells beyond that are ignored.
        heaven_weapon_des = _info[i++];//49、天兵描述
        awaken_des = _info[i++];//50、天兵效果描述
        heaven_weapon_name = _info[i++];//51、天兵名称
        mode_effect = _info[i++];//52、展示特效
	}
}

/// <summary>
/// Parses an eighteen-cell strengthening row: five integer header cells, then att_num, then four
/// attribute slots of key text, flat value and percent. The single cursor ties field order to
/// column order, so each slot must stay three cells wide.
/// </summary>
public class JSCHeavenWeaponStrengthenCfg : JsCfgBase {
	public int id;																				//1\tid
    public int quality;																				//2\t品阶
    public int level;																				//3\t品阶等级
    public int need_exp;																				//4\t所需进阶道具消耗
    /// <summary>
    /// need_exp and need_exp_count are independent cells; Init does not compute the running total
    /// from the per-level cost.
    /// </summary>
    public int need_exp_count;																				//5\t累计消耗
    /// <summary>
    /// att_num is only stored; all four slots are read whatever its value, so each slot needs
    /// numeric value and percent cells even when unused.
    /// </summary>
    public int att_num;																				//6\t属性数目
    public string att_key_1;																				//7\t属性1
    public int att_value_1;																				//8\t属性1值
    public int att_per_1;																				//9\t属性1百分比
    public string att_key_2;																				//10\t属性2
    public int att_value_2;																				//11\t属性2值
    public int att_per_2;																				//12\t属性2百分比
    public string att_key_3;																				//13\t属性3
    public int att_value_3;																				//14\t属性3值
    public int att_per_3;																				//15\t属性3百分比
    public string att_key_4;																				//16\t属性4
    public int att_value_4;																				//17\t属性4值
    public int att_per_4;																				//18\t属性4百分比

	public override void Init(string[] _info) {
		int i = 0;
		id = int.Parse(_info[i++]);//1、id
        quality = int.Parse(_info[i++]);//2、品阶
        level = int.Parse(_info[i++]);//3、品阶等级
        need_exp = int.Parse(_info[i++]);//4、所需进阶道具消耗
        need_exp_count = int.Parse(_info[i++]);//5、累计消耗
        att_num = int.Parse(_info[i++]);//6、属性数目
        // Slot n's key is at index 6 + 3(n-1); slot 4's key is read at index 15 and its percent at
        // 17, the last cell consumed.
        att_key_1 = _info[i++];//7、属性1
        att_value_1 = int.Parse(_info[i++]);//8、属性1值
        att_per_1 = int.Parse(_info[i++]);//9、属性1百分比
        att_key_2 = _info[i++];//10、属性2
        att_value_2 = int.Parse(_info[i++]);//11、属性2值
        att_per_2 = int.Parse(_info[i++]);//12、属性2百分比
        att_key_3 = _info[i++];//13、属性3
        att_value_3 = int.Parse(_info[i++]);//14、属性3值
        att_per_3 = int.Parse(_info[i++]);//15、属性3百分比
        att_key_4 = _info[i++];//16、属性4
        att_value_4 = int.Parse(_info[i++]);//17、属性4值
        att_per_4 = int.Parse(_info[i++]);//18、属性4百分比
	}
}

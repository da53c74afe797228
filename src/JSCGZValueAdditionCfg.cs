/// <summary>
/// Parses one six-cell row into integers in declared order; every cell goes through int.Parse, so a
/// blank or non-numeric cell throws FormatException and stops the row part way.
/// </summary>
public class JSCGZValueAdditionCfg : JsCfgBase {
	public int id;																				//1\tid
    public int difficult_level;																				//2\t建筑(等级>=1&等级<=20为基础城池2、等级>=21&等级<=25为边关3
    public int type;																				//3\t类型（1华夏2草原
    public int level_start;																				//4\t等级开始
    public int level_end;																				//5\t等级结束
    public int position_base_per;																				//6\t城池基础百分比

	public override void Init(string[] _info) {
		int i = 0;
		id = int.Parse(_info[i++]);//1、id
        difficult_level = int.Parse(_info[i++]);//2、建筑(等级>=1&等级<=20为基础城池2、等级>=21&等级<=25为边关3
        type = int.Parse(_info[i++]);//3、类型（1华夏2草原
        // The two level bounds are separate cells and are not compared with each other here.
        level_start = int.Parse(_info[i++]);//4、等级开始
        level_end = int.Parse(_info[i++]);//5、等级结束
        position_base_per = int.Parse(_info[i++]);//6、城池基础百分比
	}
}

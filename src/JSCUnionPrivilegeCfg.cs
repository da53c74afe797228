/// <summary>
/// Parses a 15-cell row: an integer id, the name text in cell 1, then thirteen integer cells in
/// statement order.
/// </summary>
public class JSCUnionPrivilegeCfg : JsCfgBase
{
	public override void Init(string[] _info)
	{
		int index = 0;
		this.id = int.Parse(_info[index++]);
		this.name = _info[index++];
		this.position = int.Parse(_info[index++]);
		// The cells from changeAnnouncement to assignmentMaster use int.Parse rather than
		// bool.Parse, so each must hold an integer such as 0 or 1. A True or False cell throws
		// FormatException here.
		this.changeAnnouncement = int.Parse(_info[index++]);
		this.agreeApply = int.Parse(_info[index++]);
		this.refuseApply = int.Parse(_info[index++]);
		this.applySettings = int.Parse(_info[index++]);
		this.kickMember = int.Parse(_info[index++]);
		this.upElder = int.Parse(_info[index++]);
		this.removeElder = int.Parse(_info[index++]);
		this.assignmentMaster = int.Parse(_info[index++]);
		this.boxID = int.Parse(_info[index++]);
		this.Set_quanxian = int.Parse(_info[index++]);
		this.mail_limit = int.Parse(_info[index++]);
		this.changeName = int.Parse(_info[index++]);
	}

	public int id;

	public string name;

	public int position;

	public int changeAnnouncement;

	public int agreeApply;

	public int refuseApply;

	public int applySettings;

	public int kickMember;

	public int upElder;

	public int removeElder;

	public int assignmentMaster;

	public int boxID;

	public int Set_quanxian;

	public int mail_limit;

	public int changeName;
}

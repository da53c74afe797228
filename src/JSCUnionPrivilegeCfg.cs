public class JSCUnionPrivilegeCfg : JsCfgBase
{
	/// <summary>
	/// Reads 15 cells. Only name is text, and every permission column after position must parse as
	/// an int.
	/// </summary>
	public override void Init(string[] _info)
	{
		int num = 0;
		this.id = int.Parse(_info[num++]);
		this.name = _info[num++];
		// The permission flags are plain ints parsed in a fixed order from changeAnnouncement to
		// changeName. Reordering the table columns would silently reassign permissions.
		this.position = int.Parse(_info[num++]);
		this.changeAnnouncement = int.Parse(_info[num++]);
		this.agreeApply = int.Parse(_info[num++]);
		this.refuseApply = int.Parse(_info[num++]);
		this.applySettings = int.Parse(_info[num++]);
		this.kickMember = int.Parse(_info[num++]);
		this.upElder = int.Parse(_info[num++]);
		this.removeElder = int.Parse(_info[num++]);
		this.assignmentMaster = int.Parse(_info[num++]);
		this.boxID = int.Parse(_info[num++]);
		this.Set_quanxian = int.Parse(_info[num++]);
		this.mail_limit = int.Parse(_info[num++]);
		this.changeName = int.Parse(_info[num++]);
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

/// <summary>
/// Turns one table row, given as an array of cell strings, into typed public fields. Init moves a
/// single post-incremented cursor through the cells, so the statement order fixes the column
/// layout. The row needs 41 cells: numeric cells go through int.Parse and text cells are stored
/// unchanged. Four robot blocks of seven cells repeat the same layout.
/// </summary>
public class JSCTrialrobotCfg : JsCfgBase
{
	public override void Init(string[] _info)
	{
		int cell = 0;
		// Reading starts at cell 0. An array that is too short throws IndexOutOfRangeException at
		// the first missing cell, and any cells after index 40 are ignored.
		this.id = int.Parse(_info[cell++]);
		this.name = _info[cell++];
		this.team_power = int.Parse(_info[cell++]);
		this.enemy_name = _info[cell++];
		this.checkpoint_icon = _info[cell++];
		this.icon = _info[cell++];
		this.icon_size = int.Parse(_info[cell++]);
		this.offsetPos = _info[cell++];
		this.offsetRob = _info[cell++];
		this.unit_number = int.Parse(_info[cell++]);
		this.drop_show = _info[cell++];
		// Robot k's block starts at cell 11 + 7*(k-1): robot1 reads cells 11 to 17, robot2 18 to
		// 24, robot3 25 to 31 and robot4 32 to 38. Inserting a column anywhere above shifts every
		// later field.
		this.robot1_id = int.Parse(_info[cell++]);
		this.robot1_lv = int.Parse(_info[cell++]);
		this.robot1_nuqi = int.Parse(_info[cell++]);
		this.robot1_intelligence = int.Parse(_info[cell++]);
		this.robot1_intelligence_show = int.Parse(_info[cell++]);
		this.robot1_star = int.Parse(_info[cell++]);
		this.robot1_evolve = int.Parse(_info[cell++]);
		this.robot2_id = int.Parse(_info[cell++]);
		this.robot2_lv = int.Parse(_info[cell++]);
		this.robot2_nuqi = int.Parse(_info[cell++]);
		this.robot2_intelligence = int.Parse(_info[cell++]);
		this.robot2_intelligence_show = int.Parse(_info[cell++]);
		this.robot2_star = int.Parse(_info[cell++]);
		this.robot2_evolve = int.Parse(_info[cell++]);
		this.robot3_id = int.Parse(_info[cell++]);
		this.robot3_lv = int.Parse(_info[cell++]);
		this.robot3_nuqi = int.Parse(_info[cell++]);
		this.robot3_intelligence = int.Parse(_info[cell++]);
		this.robot3_intelligence_show = int.Parse(_info[cell++]);
		this.robot3_star = int.Parse(_info[cell++]);
		this.robot3_evolve = int.Parse(_info[cell++]);
		this.robot4_id = int.Parse(_info[cell++]);
		this.robot4_lv = int.Parse(_info[cell++]);
		this.robot4_nuqi = int.Parse(_info[cell++]);
		this.robot4_intelligence = int.Parse(_info[cell++]);
		this.robot4_intelligence_show = int.Parse(_info[cell++]);
		this.robot4_star = int.Parse(_info[cell++]);
		this.robot4_evolve = int.Parse(_info[cell++]);
		// bubblePos and bubble_text take the last two cells, 39 and 40. Like the other text cells
		// they are not checked, so an empty cell gives an empty string.
		this.bubblePos = _info[cell++];
		this.bubble_text = _info[cell++];
	}

	public int id;

	public string name;

	public int team_power;

	public string enemy_name;

	public string checkpoint_icon;

	public string icon;

	public int icon_size;

	public string offsetPos;

	public string offsetRob;

	public int unit_number;

	public string drop_show;

	public int robot1_id;

	public int robot1_lv;

	public int robot1_nuqi;

	public int robot1_intelligence;

	public int robot1_intelligence_show;

	public int robot1_star;

	public int robot1_evolve;

	public int robot2_id;

	public int robot2_lv;

	public int robot2_nuqi;

	public int robot2_intelligence;

	public int robot2_intelligence_show;

	public int robot2_star;

	public int robot2_evolve;

	public int robot3_id;

	public int robot3_lv;

	public int robot3_nuqi;

	public int robot3_intelligence;

	public int robot3_intelligence_show;

	public int robot3_star;

	public int robot3_evolve;

	public int robot4_id;

	public int robot4_lv;

	public int robot4_nuqi;

	public int robot4_intelligence;

	public int robot4_intelligence_show;

	public int robot4_star;

	public int robot4_evolve;

	public string bubblePos;

	public string bubble_text;
}

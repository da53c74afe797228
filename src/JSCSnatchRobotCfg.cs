/*
 * Reads a row of eleven cells into a record: id, a text name, robot_level, then four hero id/level
 * pairs.
 */
using UnityEngine;

public class JSCSnatchRobotCfg : JsCfgBase
{
    public int id;
	public string name;
	public int robot_level;
	public int hero_id1;
	public int hero_level1;
	public int hero_id2;
	public int hero_level2;
	public int hero_id3;
	public int hero_level3;
	public int hero_id4;
	public int hero_level4;

    public override void Init(string[] _info)
    {
		int _index = 0;
		
		id = int.Parse(_info[_index++]);
		name = _info[_index++];
		robot_level = int.Parse(_info[_index++]);
		// Pairs run id then level across cells 3 to 10; swapping that order in the sheet would
		// silently swap the values.
		hero_id1 = int.Parse(_info[_index++]);
		hero_level1 = int.Parse(_info[_index++]);
		hero_id2 = int.Parse(_info[_index++]);
		hero_level2 = int.Parse(_info[_index++]);
		hero_id3 = int.Parse(_info[_index++]);
		hero_level3 = int.Parse(_info[_index++]);
		hero_id4 = int.Parse(_info[_index++]);
		hero_level4 = int.Parse(_info[_index++]);
    }

}

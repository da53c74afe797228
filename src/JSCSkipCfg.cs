/*
 * Reads a row of nine cells into a record, parsing four as integers and keeping des, name,
 * type_name, checkpointid and image as raw text.
 */
using UnityEngine;

public class JSCSkipCfg : JsCfgBase
{
    public int id;
	public int type;
	public string des;
	public int child_type;
	public string name;
	public int isopen;
	public string type_name;
	public string checkpointid;
	public string image;

    public override void Init(string[] _info)
    {
		int _index = 0;
		
		id = int.Parse(_info[_index++]);
		type = int.Parse(_info[_index++]);
		des = _info[_index++];
		child_type = int.Parse(_info[_index++]);
		name = _info[_index++];
		isopen = int.Parse(_info[_index++]);
		type_name = _info[_index++];
		// checkpointid is text, not an integer, so any format is accepted.
		checkpointid = _info[_index++];
		image = _info[_index++];
    }

}

/*
 * Fills a six-column record from a split row, reading the columns in field order. comment and
 * box_image stay as raw text, and the other four columns must parse as integers.
 */
using UnityEngine;

public class JSCPetGainBoxCfg : JsCfgBase
{
	public int id;			///<ID
	public string comment;			///<备注信息。
	public int lock_term;
	public int par;
	public int box_id;
	public string box_image;

    public override void Init(string[] _info)
	{
		int index = 0;
		id = int.Parse(_info[index++]);
		comment = _info[index++];
		lock_term = int.Parse(_info[index++]);
		par = int.Parse(_info[index++]);
		box_id = int.Parse(_info[index++]);
		box_image = _info[index++];
	}


}

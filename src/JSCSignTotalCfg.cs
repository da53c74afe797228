/*
 * Reads a row of ten integer cells into a record: id, count, three itemId/itemNum pairs, then Last
 * and nextID.
 */
using UnityEngine;

public class JSCSignTotalCfg : JsCfgBase
{
    public int id;
	public int count;
	public int itemId_1;
	public int itemNum_1;
	public int itemId_2;
	public int itemNum_2;
	public int itemId_3;
	public int itemNum_3;
	public int Last;
	public int nextID;

    public override void Init(string[] _info)
    {
		int _index = 0;
		
		id = int.Parse(_info[_index++]);
		count = int.Parse(_info[_index++]);
		itemId_1 = int.Parse(_info[_index++]);
		itemNum_1 = int.Parse(_info[_index++]);
		itemId_2 = int.Parse(_info[_index++]);
		itemNum_2 = int.Parse(_info[_index++]);
		itemId_3 = int.Parse(_info[_index++]);
		itemNum_3 = int.Parse(_info[_index++]);
		// Last and nextID are stored as read; Init does not check that nextID matches any other
		// record.
		Last = int.Parse(_info[_index++]);
		nextID = int.Parse(_info[_index++]);
    }

}

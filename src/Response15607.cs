using UnityEngine;

/// <summary>
/// 过关斩将_使用钥匙
/// </summary>
public class Response15607 : Message {

	/// <summary>
	/// May be empty; note that the count field here is num, not itemNum.
	/// </summary>
	public Item[] items;//可能为空

	public class Item{
		public uint itemID;
		public uint num;
	}

}

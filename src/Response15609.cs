/*
 * Holds an item array, a gain type and a gain array; either array is null while unset.
 */
using UnityEngine;

/// <summary>
/// 过关斩将_开始寻宝
/// </summary>
public class Response15609 : Message {
	public Item[] items;
	public uint newGainType;
	public Gain[] gain;

	public class Item{
		public uint itemID;
		public uint itemNum;
	}

	public class Gain{
		public uint gainType;
		public uint gainTimes;
	}

}

/*
 * Only carries an item array, which is null until something assigns it.
 */
using UnityEngine;

public class Response15611 : Message {
	public Item[] items;

	public class Item{
		public uint itemID;
		public uint itemNum;
	}
}

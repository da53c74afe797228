/*
 * Carries an item array whose Item type belongs only to this class.
 */
using UnityEngine;


/// <summary>
/// 兑换荣誉
/// </summary>
public class Response15011 : Message
{
    public Item[] itemList;
    public class Item
    {
        public uint itemID;
        public uint itemNum;
    }
}

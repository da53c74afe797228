/*
 * Holds an item array and a separate uint array, and nothing here keeps their lengths in step.
 */
using UnityEngine;

/// <summary>
/// 抽取全兑换奖品
/// </summary>
public class Response15013 : Message
{
    public Item[] itemList;
    public uint[] honorList;//抽取的增加荣誉比例
    public class Item
    {
        public uint itemID;
        public uint itemNum;
    }
}

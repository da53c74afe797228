/*
 * Plain reward record holding copper, experience, honor and score amounts plus item id and count
 * pairs.
 */
using System.Collections.Generic;

public class FinishData
{
    public uint addCopper;
    public uint addExp;
    public uint addHonor;
    public uint addScores;
    public List<Item> itemList;

    public class Item
    {
        public uint itemID;
        public uint itemNum;
    }
}

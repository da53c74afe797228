/*
 * Decodes a replay from a Base64, zip-compressed, newline-separated text into the replay id, the
 * checkpoint, the result, two players and the raw replay JSON. Players and heroes are parsed from
 * comma, '[' and ';' delimited text by JSReplayPlayer and JSReplayHeroUnit. The remaining classes
 * are plain data holders for arena rewards, items, battle logs and daily rank.
 */
using System.Collections.Generic;
using ZMG;

public class JSReplayData
{
    public int id;
    public int checkPointId;
    public bool isWin;
    public JSReplayPlayer mine;
    public JSReplayPlayer enemy;
    public string replayDataJson;
    public bool isDataAbnormal;
    
    public List<int> GetAllHeroId()
    {
        // Our hero ids come first, then the enemy's. Duplicates are kept, and null sides or lists
        // are skipped.
        List<int> heroIds = new List<int>();
        if (mine != null)
        {
            if (mine.heroInfoList != null)
            {
              int herodatalen =  mine.heroInfoList.Length;
                for (int i = 0; i < herodatalen; i++)
                {
                    heroIds.Add((int)mine.heroInfoList[i].id);
                }
            }
        }
        if (enemy != null)
        {
            if (enemy.heroInfoList != null)
            {
                int herodatalen = enemy.heroInfoList.Length;
                for (int i = 0; i < herodatalen; i++)
                {
                    heroIds.Add((int)enemy.heroInfoList[i].id);
                }
            }
        }
        return heroIds;
    }
    
    public JSReplayData()
    {
    }

    public JSReplayData(string json)
    {
        // Empty input shows a float text and returns with all fields at their defaults, which
        // leaves isDataAbnormal false.
        if (string.IsNullOrEmpty(json))
        {
            ZMG.FloatTextMgr.FloatText((FLOAT_TEXT_ID)1, 0, JSUtil.FormatUIString(122));
            return;
        }
        try
        { 
            // The text is Base64-decoded and then decompressed back into the newline-separated
            // text.
            byte[] zipBytes = JSUtil.FromBase64String(json);
            json = JSUtil.ZipDecompress(zipBytes);

            // Lines in order: replay id, checkpoint id, win flag ("true" only), our player, enemy
            // player, the replay's JSON.
            string[] jsonArr = json.Split('\n');
            id = int.Parse(jsonArr[0]);
            checkPointId = int.Parse(jsonArr[1]);
            isWin = jsonArr[2] == "true";
            mine = new JSReplayPlayer(jsonArr[3]);
            enemy = new JSReplayPlayer(jsonArr[4]);
            replayDataJson = jsonArr[5];

            isDataAbnormal = false;
        }
        catch (System.Exception)
        {
            // Any failure marks the data abnormal. Fields assigned before the failure keep their
            // values.
            isDataAbnormal = true;
        }
    }
}

/// <summary>
/// 玩家
/// </summary>
public class JSReplayPlayer
{
    public uint roleId;
    public string name;
    public uint power;
    public JSReplayHeroUnit[] heroInfoList;

    public JSReplayPlayer(string json)
    {
        // Format: "roleId,name,power[hero;hero]". For example, "5,A,800[1,0,10,0,12.5;2,0,8,0,3]"
        // splits into a header and a hero block. With more than two pieces, the first two are
        // joined without the '[' before the header is split.
        string[] jsonArr = json.Split('[');
        int i = 0;
        string[] arr1 = jsonArr.Length > 2 ? (jsonArr[i++] + jsonArr[i++]).Split(',') : jsonArr[i++].Split(',');
        roleId = uint.Parse(arr1[0]);
        name = arr1[1];
        power = uint.Parse(arr1[2]);

        string[] arr2 = jsonArr[i].Split(';');
        heroInfoList = new JSReplayHeroUnit[arr2.Length];
        for (int j = 0; j < arr2.Length; j++)
        {
            // A trailing ']' is removed from each hero entry before parsing.
            heroInfoList[j] = new JSReplayHeroUnit(arr2[j].Replace("]", ""));
        }
    }
}

public class JSReplayHeroUnit
{
    public uint id;
    public uint lv;
    public double hurt;
    public JSReplayHeroUnit(string json)
    {
        // Only fields 0, 2 and 4 are read, as id, level and hurt. Fields 1 and 3 are ignored.
        string[] jsonArr = json.Split(',');
        id = uint.Parse(jsonArr[0]);
        lv = uint.Parse(jsonArr[2]) ;
        hurt = float.Parse(jsonArr[4]);
        // hurt is truncated toward zero, so "1234.9" becomes 1234.
        hurt =(long)hurt;
        
    }
}

public class ArenaWinData
{
    public uint addCopper;
    public uint addExp;
    public uint addHonor;
}

public class IntegralReward
{
    public uint addCopper;
    public uint addHonor;
    public Item[] itemList;

    public class Item
    {
        public uint itemID;
        public uint itemNum;
    }
}

public class Item
{
    public uint itemID;
    public uint itemNum;
}

public class BattleLog
{
    public uint roleID;
    public uint type;
    public uint rivalID;
    public string rivalName;
    public uint rivalPower;
    public string rivalIcon;
    public uint changeRank;
    public uint battleTime;
    public uint lv;
    public string videoID;
    public uint head;
    public uint headFrame;
}

public class DayRankInfo
{
    public uint addGold;
    public uint addHonor;
    public uint dayRank;
}

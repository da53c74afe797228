// Written from the callers of the first commit because the combat engine was not in it.
using System.Collections.Generic;
using CEvent;
using Newtonsoft.Json;

/// <summary>
/// Records a fight (both sides and what was done, in order) and keeps it as JSON in curJson for the server.
/// </summary>
public class ReplayMgr
{
    public static ReplayMgr Instance = new ReplayMgr();

    public class Replay
    {
        public string mineName;
        public string enemyName;
        public int minePower;
        public int enemyPower;
        public List<int> mineHeroIDList = new List<int>();
        public List<int> enemyHeroIDList = new List<int>();
        public bool isWin;
        public List<object[]> actions = new List<object[]>();
    }

    public bool IsPlayREC;
    public bool isRecording;
    public string curJson = "";
    public Replay replay = new Replay();

    public void StartRecording()
    {
        replay = new Replay();
        curJson = "";
        isRecording = true;
    }

    /// <summary>
    /// The two sides of the fight being recorded, as it starts: names, powers and fighters.
    /// </summary>
    public void RecordSides()
    {
        if (!isRecording)
            return;
        PalyerDataCSObj player = CSGameDataMgr.playerData.data;
        replay.mineName = player.name;
        replay.minePower = (int)player.power;
        replay.mineHeroIDList = HeroMgr.instance.GetAllHeros().ConvertAll(h => h.id);
        if (player.currentOtherPlayer != null)
        {
            replay.enemyName = player.currentOtherPlayer.name;
            replay.enemyPower = (int)player.currentOtherPlayer.power;
        }
        replay.enemyHeroIDList = NpcMgr.instance.GetAllMonsters().ConvertAll(n => n.id);
    }

    public void AddData(ReplayExecuteType type, object[] args)
    {
        if (!isRecording)
            return;
        object[] action = new object[args.Length + 1];
        action[0] = type;
        args.CopyTo(action, 1);
        replay.actions.Add(action);
    }

    /// <summary>
    /// Ends the recording and hands on its JSON with REC_zipCOMPRESS.
    /// </summary>
    public void EndREC(bool isWin)
    {
        if (isRecording)
        {
            replay.isWin = isWin;
            curJson = JsonConvert.SerializeObject(replay);
        }
        isRecording = false;
        ZEventCenter.DispatchEvent(new ZEvent("REC_zipCOMPRESS"));
    }

    public void ExitREC()
    {
        IsPlayREC = false;
        isRecording = false;
    }

    public List<int> GetMineHeroIDList()
    {
        return replay.mineHeroIDList;
    }

    public List<int> GetEnemyHeroIDList()
    {
        return replay.enemyHeroIDList;
    }

    public string GetMineName()
    {
        return replay.mineName;
    }

    public string GetEnemyName()
    {
        return replay.enemyName;
    }

    public int GetMinePower()
    {
        return replay.minePower;
    }

    public int GetEnemyPower()
    {
        return replay.enemyPower;
    }
}

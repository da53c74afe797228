// Written from the callers of the first commit because the combat engine was not in it.
using System.Collections.Generic;
using CEvent;
using Newtonsoft.Json;

/// <summary>
/// Records a fight (both sides and what was done, in order) and keeps it in curJson for the server, in the
/// text that JSReplayData reads (zipped, in base64), and plays a replay that the server sends back.
/// </summary>
public class ReplayMgr
{
    public static ReplayMgr Instance = new ReplayMgr();

    public class Replay
    {
        public int checkPointId;
        public uint mineRoleId;
        public uint enemyRoleId;
        public string mineName;
        public string enemyName;
        public int minePower;
        public int enemyPower;
        public List<int> mineHeroIDList = new List<int>();
        public List<int> enemyHeroIDList = new List<int>();
        /// <summary>
        /// Each side's heroes with the numbers they fought with, which a replay fights with again.
        /// </summary>
        public List<HeroUnitCsObj> mineHeros = new List<HeroUnitCsObj>();
        public List<HeroUnitCsObj> enemyHeros = new List<HeroUnitCsObj>();
        public bool isWin;
        public List<object[]> actions = new List<object[]>();
    }

    public bool IsPlayREC;
    public bool isRecording;
    public string curJson = "";
    public Replay replay = new Replay();
    private List<CombatEntity> mineFighters = new List<CombatEntity>();
    private List<CombatEntity> enemyFighters = new List<CombatEntity>();

    /// <summary>
    /// The start sets it going: each replay that the server sends (GET_REPLAYDATA, the arena's 10817) is played.
    /// </summary>
    public void Init()
    {
        ZEventCenter.AddEventListener(PanelEventID.GET_REPLAYDATA, OnReplayData);
    }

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
        replay.checkPointId = GameMgr.instance.checkPoint.cfg.id;
        replay.mineRoleId = player.ID;
        replay.mineName = player.name;
        replay.minePower = (int)player.power;
        mineFighters = HeroMgr.instance.GetAllHero();
        replay.mineHeroIDList = mineFighters.ConvertAll(h => h.id);
        replay.mineHeros = CSGameDataMgr.heroData.GetHeroInfos();
        if (player.currentOtherPlayer != null)
        {
            replay.enemyRoleId = player.currentOtherPlayer.roleId;
            replay.enemyName = player.currentOtherPlayer.name;
            replay.enemyPower = (int)player.currentOtherPlayer.power;
        }
        enemyFighters = NpcMgr.instance.GetAllMonsters();
        replay.enemyHeroIDList = enemyFighters.ConvertAll(n => n.id);
        replay.enemyHeros = CSGameDataMgr.playerData.GetMonsterUnits();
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
    /// Ends the recording and hands on its text with REC_zipCOMPRESS (none for a fight not recorded): lines of
    /// the replay's id (the server gives it), the checkpoint, the win, each side ("roleId,name,power[" and its
    /// heroes "id,0,lv,0,damage" joined by ';', then "]"), and the replay's JSON.
    /// </summary>
    public void EndREC(bool isWin)
    {
        curJson = "";
        if (isRecording)
        {
            replay.isWin = isWin;
            string replayText = string.Join("\n", "0", replay.checkPointId.ToString(), isWin ? "true" : "false",
                Side(replay.mineRoleId, replay.mineName, replay.minePower, mineFighters),
                Side(replay.enemyRoleId, replay.enemyName, replay.enemyPower, enemyFighters),
                JsonConvert.SerializeObject(replay));
            curJson = JSUtil.ToBase64String(JSUtil.ZipCompress(replayText));
        }
        isRecording = false;
        ZEventCenter.DispatchEvent(new ZEvent("REC_zipCOMPRESS"));
    }

    private static string Side(uint roleId, string name, int power, List<CombatEntity> fighters)
    {
        return roleId + "," + name + "," + power + "[" + string.Join(";", fighters.ConvertAll(f => f.id + ",0," + f.level + ",0," + (long)f.hurt)) + "]";
    }

    /// <summary>
    /// A replay that arrived (the arena's replayData, its replay's JSON) is played: the level enters its checkpoint,
    /// whose fight takes both sides from the replay, and shows both sides' damage at its end; leaving the
    /// checkpoint ends it.
    /// </summary>
    private void OnReplayData(ZEvent e)
    {
        if (string.IsNullOrEmpty((string)e.arg))
            return;
        replay = JsonConvert.DeserializeObject<Replay>(ALDAREX.GameDataMgr.arenaData.replayData.replayDataJson);
        // The fight's screens find the other side's heroes as the current opponent's.
        OtherPlayer other = new OtherPlayer();
        other.roleId = replay.enemyRoleId;
        other.name = replay.enemyName;
        other.power = (uint)replay.enemyPower;
        foreach (HeroUnit hero in ALDAREX.GameDataMgr.arenaData.GetReplayEnemyHeros())
            other.heroInfoDic[hero.id] = hero;
        ALDAREX.GameDataMgr.playerData.currentOtherPlayer = other;
        IsPlayREC = true;
        ZEventCenter.AddEventListener(PanelEventID.EV_EXITCHECKPOINTSCENE, OnExitCheckPoint);
        ZEventCenter.DispatchEvent(new ZEvent("EnterCheckPoint", true, replay.checkPointId));
    }

    private void OnExitCheckPoint(ZEvent e)
    {
        ZEventCenter.RemoveEventListener(PanelEventID.EV_EXITCHECKPOINTSCENE, OnExitCheckPoint);
        IsPlayREC = false;
    }

    /// <summary>
    /// Stops the replay's fight and leaves its checkpoint.
    /// </summary>
    public void ExitREC()
    {
        isRecording = false;
        if (GameMgr.instance != null)
            GameMgr.instance.isOver = true;
        ZEventCenter.DispatchEvent(new ZEvent("EnterCheckPoint", false));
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

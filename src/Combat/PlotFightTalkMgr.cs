// Written from the callers of the first commit because the combat engine was not in it.
using System.Collections.Generic;

/// <summary>
/// The talk shown in a fight: what a TRIGGER_PLOT event carries.
/// </summary>
public class PlotFightTalkMgr
{
    public enum TestingType
    {
        EnterGame,
    }

    public class PlotTermParam
    {
        public TestingType type;
        public int sceneId;
        public List<int> teamHeros = new List<int>();
    }
}

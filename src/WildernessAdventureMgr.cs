/// <summary>
/// Listens for EV_WILDERNESS_ADVENTURE and opens the wilderness answer face, passing the event's
/// two integer arguments as id and type.
/// </summary>
public class WildernessAdventureMgr
{
    public WildernessAdventureMgr()
    {
        CEvent.ZEventCenter.AddEventListener("EV_WILDERNESS_ADVENTURE", OnAnswer);
    }

    //野外奇遇
    public void OnAnswer(CEvent.ZEvent e)
    {
        int id = (int)e.arg;
        int type = (int)e.arg1;
        ALDAREX.FaceCenter.OpenWildernessAnswerFace(id, type);
    }
}

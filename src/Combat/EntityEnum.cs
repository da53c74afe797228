// Written from the callers of the first commit because the combat engine was not in it.

public class EntityEnum
{
    public enum UnitType
    {
        Self,
        Ally,
        Friend,
        FriendsNpc,
        Npc,
        Boss,
    }
}

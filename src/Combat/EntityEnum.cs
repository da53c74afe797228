// Written from the callers of the first commit because the combat engine was not in it.

public class EntityEnum
{
    /// <summary>
    /// As the fight screens' SuperItem and LevelDate read them: Ally (and Friend) the player's heroes, who take the
    /// player's own buffs and hero data; Self the opponent's heroes, who take the enemy side's; Npc the monsters.
    /// </summary>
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

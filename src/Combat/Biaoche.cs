// Written from the callers of the first commit because the combat engine was not in it.

/// <summary>
/// The escorted cart: a unit that moves along its road, MoveJindu being the share of the road done.
/// </summary>
public class Biaoche : CombatEntity
{
    public float MoveJindu;

    public Biaoche(int id) : base(id, EntityEnum.UnitType.Npc)
    {
    }
}

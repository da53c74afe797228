// Written from the callers of the first commit because the combat engine was not in it.

/// <summary>
/// The boss of a checkpoint.
/// </summary>
public class Boss : CombatEntity
{
    public bool headShown;

    public Boss(int id) : base(id, EntityEnum.UnitType.Boss)
    {
    }
}

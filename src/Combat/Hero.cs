// Written from the callers of the first commit because the combat engine was not in it.

/// <summary>
/// A fighter of the player's side.
/// </summary>
public class Hero : CombatEntity
{
    public bool isCaptain;
    public string largeIcon;
    public float atkSpeed;
    public bool isSkillFrozen;
    public bool disUseActionSkill;
    public int marshalIndex;

    public Hero(int id) : base(id, EntityEnum.UnitType.Ally)
    {
    }
}

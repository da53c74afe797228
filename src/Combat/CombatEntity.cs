// Written from the callers of the first commit because the combat engine was not in it.
using UnityEngine;

/// <summary>
/// A fighter on the map: its numbers, its skill and buff controllers and the object that places it.
/// Nothing is drawn.
/// </summary>
public class CombatEntity
{
    public int id;
    public string name;
    public string showname;
    public EntityEnum.UnitType unitType;
    public int level;
    public int starLevel;
    public int viewLevel;
    public int viewGrade;
    public float hp;
    public float maxHp;
    public float rage;
    public float maxRage;
    public float atkPower;
    public float PD;
    public float MD;
    public float hurtP;
    public float hurtL;
    public float halfwidth;
    public bool isNotSelected;
    public Transform tr;
    public FightCtrl fightCtrl;
    public BuffCtrl buffCtrl;
    public Skill activeSkill;

    public CombatEntity(int id, EntityEnum.UnitType unitType)
    {
        this.id = id;
        this.unitType = unitType;
        tr = new GameObject(id.ToString()).transform;
        fightCtrl = new FightCtrl(this);
        buffCtrl = new BuffCtrl();
    }

    public Vector3 position
    {
        get { return tr.position; }
        set { tr.position = value; }
    }

    public Skill GetActiveSkill()
    {
        return activeSkill;
    }
}

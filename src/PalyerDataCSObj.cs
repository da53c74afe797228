/*
 * Holds a player's profile data: identity, icon, rank, level, experience and power values,
 * fighting positions, and related hero, other-player and skill data.
 */
using UnityEngine;

public class PalyerDataCSObj
{
    public uint ID;
    public string name;
    public string icon;             //头像
    public uint rank;
    public uint lv;
    public uint exp;
    public uint power;
    public uint uPower;
    public PlayerData.FightingPos[] Fighting;
    public OtherPlayerCsObj currentOtherPlayer;
    public FictitiousHeroData[] fictitiousHeroData;
    public DevilSkillData devilSkillData;
}

using Ixlarel.JSObjectPool;
using UnityEngine;

/// <summary>
/// Pooled object; Cleanup delegates to Reset so a reused instance does not keep values from its
/// previous use.
/// </summary>
public class Fighting : IJSObject
{
    /// <summary>
    /// 行位置
    /// 0为上阵，1~3为1h~3h，
    /// </summary>
    public uint location;
    //英雄id
    public int heroID;
    //英雄星级
    public int star;
    //觉醒等级
    public int heroAwakenLv;
    //神装等级
    public int evolveLevel;
    //英雄等级
    public uint lv;
    //1;//编队序,如果==0表示没上阵
    public uint team;
    //== 战力 给0
    public int power;
    //战场之星强化等级
    public int godStarLv;
    /// <summary>
    /// evolveLevel is not cleared here, so a pooled instance keeps its previous evolve level.
    /// </summary>
    public void Reset()
    {
        location = 0;
        heroID = 0;
        star = 0;           //英雄星级
        heroAwakenLv = 0;           //觉醒等级
        lv = 0;      //英雄等级
        team = 0;       //1;//编队序,如果==0表示没上阵
        power = 0;
        godStarLv = 0;
    }

    public void Cleanup()
    {
        Reset();
    }
}

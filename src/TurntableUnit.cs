/*
 * Plain data holder of four public integer fields with no behaviour.
 */
using UnityEngine;

public class TurntableUnit
{
    public int npcType;
    public int RoundIndex;
    public int npcNum;
    public int NumIndex;
}

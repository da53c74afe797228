/*
 * Holds one player id for team UI use; Clear resets it to zero.
 */
using UnityEngine;

public class TeamUIData
{
    public uint playerID;
    
    public void Clear()
    {
        playerID = 0;
    }
}

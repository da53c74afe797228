using UnityEngine;
using ALDAREX;

public class TeamUIData
{
    public uint playerID;
    
    public void Clear()
    {
        playerID = 0;
    }
}

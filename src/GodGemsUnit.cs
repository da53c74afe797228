/*
 * Plain fields for one gem: cfgID, gemsType, gemsTab, gemsPos, openStarLV.
 */
using System.Runtime.CompilerServices;

public class GodGemsUnit
{
    public int cfgID;
    public int gemsType;
    public int gemsTab;
    public int gemsPos;
    public int openStarLV;
}

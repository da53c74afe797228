/*
 * Plain data holder for one refine attribute; refineAddValue starts at 10000.
 */
using System.Runtime.CompilerServices;
public class GodEquipRefineUnit
{
    public int index;
    public string attName;
    public string attName_en;
    public int refineAttValue;
    public int refineAttMax;
    public int refineAddValue = 10000;
}

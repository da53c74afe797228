/*
 * Groups a list of QuickSweepCheckUnit entries under one QuickSweepType and display name.
 */
using System.Collections.Generic;

public class QuickSweepToggleUnit
{
    public QuickSweepType type;
    public string name;
    public List<QuickSweepCheckUnit> checkList;
}

/*
 * One reward tier: a recharge threshold, four item id and count slots, and a state.
 */
using System.Runtime.CompilerServices;

public class GiveAwayUnit
{
    public int totalRecharge;
    public int[] itemId;
    public int[] itemNum;
    public int state;
    public GiveAwayUnit()
    {
        this.totalRecharge = 0;
        this.itemId = new int[4];
        this.itemNum = new int[4];
        this.state = 0;
    }
}

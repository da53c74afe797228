/*
 * Plain record of one player in the friend list, with a property that turns the online flag and
 * the seconds since last login into a display string.
 */
using UnityEngine;


public class BuddyUnit
{
    public uint id;
    public uint relationType;
    public string Name;
    public uint Power;
    public uint VipLevel;
    public string icon;
    public uint head;
    public uint headFrame;
    public string unionName;
    public uint online;
    public uint lastLogin;
    public uint canGiveGift;
    public uint canReceiveGift;
    public uint Lv;
    public double lastInvitationTime;
    /// <summary>
    /// online equal to 1 returns UI string 40220. Otherwise lastLogin is read as seconds and shown
    /// in whole units by integer division: 1800 gives "30 minutes ago ", 7300 gives "2 hours ago ",
    /// and 90000 gives "1 days ago ".
    /// </summary>
    public string lastLoginTimeShow
    {
        get
        {
            string str = JSUtil.FormatUIString(40220);
            if (online == 1) return str;
            if (lastLogin < 3600)
            {
                str = EString.EFormat("{0} minutes ago ",
                    lastLogin / 60);
            }
            else if (lastLogin < 3600 * 24)
            {
                str = EString.EFormat("{0} hours ago ",
                    lastLogin / 3600);
            }
            else
            {
                str = EString.EFormat("{0} days ago ",
                    lastLogin / (3600 * 24));
            }
            return str;
        }
    }

}

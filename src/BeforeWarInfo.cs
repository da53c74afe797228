/*
 * Holds view references: the group array, DanIcon sprite, and the server name, level and name
 * labels.
 */
using UnityEngine;

public class BeforeWarInfo
{
    public GroupInfo[] groupInfos;
    public UISprite DanIcon;
    public UILabel serverName;
    public UILabel lv;
    public UILabel name;
}

/*
 * Lazily created single shared instance holding one sender ID and name as public fields for other
 * code to set and read.
 */
using UnityEngine;
using CEvent;

public class WanJiaXinXiData
{
    private static WanJiaXinXiData _instance;

    public static WanJiaXinXiData Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new WanJiaXinXiData();
            }
            return _instance;
        }
    }

    public int sendID;//来邮人ID
    public string sendName = "";//来邮人名字
}

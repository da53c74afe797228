/*
 * Keeps platform login flags and a Huawei overseas price table, all filled by event listeners that
 * the constructor registers. Three listeners turn an event argument ("1"/"0" or "true"/"false")
 * into a boolean flag. The price listener parses a '|'-separated string into a currency code, a
 * conversion rate and a map from local amount to display price. ConvertMoney reads that map, and
 * ConvertOriginalMoney multiplies by the rate. Both depend on the price event having arrived,
 * since before it the map is empty and rate is 0.
 */
using Net;
using System;
using System.Collections.Generic;
using CEvent;
using System.Security.Cryptography;
using UnityEngine;

public class LuxuryCanaryData
{
    /// <summary>
    /// 是否是奢侈服
    /// </summary>
    public bool Luxuryenable = false;
    /// <summary>
    /// OPPO---CommUnity---登录
    /// </summary>
    public bool OPPOCommUnityenable = false;
    /// <summary>
    /// OPPO--GameCenter
    /// </summary>
    public bool OPPOGameCenterenable = false;
    /// <summary>
    /// OPPO的uid
    /// </summary>
    public string oppo_uid;
    /// <summary>
    /// 控制类型
    /// </summary>
    public string luxury = "";
    //货币类型
    public string currency = "";
    //本地金额转当前货币Dic
    public Dictionary<string, string> localMoneyToCurMoneyMap;
    //货币转换率
    public float rate;

    public LuxuryCanaryData()
    {
        // The map is created before the listeners are registered, so the price handler can always
        // add to it.
        localMoneyToCurMoneyMap = new Dictionary<string, string>();
        ZEventCenter.AddEventListener("LOGIN_BY_QQ", Listener);
        ZEventCenter.AddEventListener("OPPOLOGIN", OppoLoginListener);
        ZEventCenter.AddEventListener("OPPOGAMECENTER", OPPOGameCenterListener);
        ZEventCenter.AddEventListener("EV_GETCURMONEY_HUAWEIABROAD", GetLocalMoneyToCurMoneyDic);
    }
    //华为接监听本地充值到真实货币信息
    public void GetLocalMoneyToCurMoneyDic(ZEvent ev)
    {
        if (ev != null && ev.arg != null)
        {
            Debug.Log("GetLocalMoneyToCurMoneyDic===ev.arg==>" + ev.arg.ToString());
            // Entries are split on '|', and the last entry carries the currency code before its
            // first '*'. Every earlier entry starts with a local amount in hundredths and ends
            // with the display price after its last '*'.
            string[] retGifts = ev.arg.ToString().Split('|');
            string[] currency_str = retGifts[retGifts.Length-1].Split('*');
            this.currency = currency_str[0];
            // The last entry is left out of the loop because it holds only the currency.
            for (int i = 0; i < retGifts.Length-1; i++)
            {                     
                string[] itemPrice = retGifts[i].Split('*');
                if (i == 0)
                {
                    string[] items = itemPrice[1].Split(' ');
                    // The rate comes only from the first entry: the last space-separated token of
                    // the second field, divided by the amount in whole units. For example "600*X
                    // 0.99" gives 0.99 / 6 = 0.165.
                    rate =  float.Parse(items[items.Length-1]) / (float.Parse(itemPrice[0]) / 100); 
                    Debug.Log("huawei----rate==>"+ rate);

                }
                // The key is the amount divided by 100 and formatted by float.ToString, so "600"
                // becomes "6" and "650" becomes "6.5". An empty amount gives an empty key, which
                // is not stored.
                var strInt = itemPrice[0] != "" ? (float.Parse(itemPrice[0]) / 100f).ToString() : "";
                // The first entry for an amount wins, and later duplicates or empty amounts are
                // only logged.
                if (!localMoneyToCurMoneyMap.ContainsKey(strInt) && itemPrice[0]!="")
                {
                    localMoneyToCurMoneyMap.Add(strInt, itemPrice[itemPrice.Length - 1]);
                }
                else
                {
                    EDebug.Log("本地金额重复==>"+ retGifts[0]);
                }
            }
        }
    }

    //华为转其他外币
    public string ConvertMoney(string localMoney)
    {
        string ret;
        // Lookups match only the exact string form built when parsing, so "6" finds an entry but
        // "6.00" does not.
        if (this.localMoneyToCurMoneyMap.TryGetValue(localMoney.ToString(), out ret) == true)
        {
            return ret;
        }
        else
        {
            // An unknown amount returns a fixed message string instead of null.
            return "无当前挡位";
        }

    }
    //华为货币转原始rmb
    public string ConvertOriginalMoney(string localMoney,int rateRef=1)
    {
        // For example, "6" with rate 0.165 and rateRef 1 gives 0.99, which Math.Ceiling rounds up
        // to 1, so the result is the currency code followed by " 1".
        var ret = float.Parse(localMoney) * this.rate * rateRef;
        return this.currency+" "+Math.Ceiling(ret).ToString();
    }

    /// <summary>
    /// 第一波接监听
    /// </summary>
    /// <param name="ev"></param>
    public void Listener(ZEvent ev)
    {
        if (ev != null && ev.arg != null)
        {

            EDebug.Log("第一波QQ用户登录！Listener");
            luxury = ev.arg.ToString();
            // Only "1" or "0" change the flag. Any other value still overwrites luxury but leaves
            // Luxuryenable as it was.
            if (luxury == "1")
            {
                Luxuryenable = true;
            }
            else if (luxury == "0")
            {
                Luxuryenable = false;
            }
        }
        EDebug.Log("第一波QQ用户登录！Listener enable " + Luxuryenable.ToString() + luxury);
    }

    /// <summary>
    /// OPPO---CommUnity---登录
    /// </summary>
    /// <param name="ev"></param>
    public void OppoLoginListener(ZEvent ev)
    {
        if (ev != null && ev.arg != null)
        {
            EDebug.Log("OPPO用户登录！");
            // This writes the same luxury field as the QQ listener, so whichever event arrives
            // last decides its value.
            luxury = ev.arg.ToString();
            if (luxury == "1")
            {
                OPPOCommUnityenable = true;
            }
            else if (luxury == "0")
            {
                OPPOCommUnityenable = false;
            }

        }
        EDebug.Log("OPPO用户登录！Listener enable " + OPPOCommUnityenable.ToString() + luxury);
    }

    /// <summary>
    /// OPPO--GameCenter
    /// </summary>
    /// <param name="ev"></param>
    public void OPPOGameCenterListener(ZEvent ev)
    {
        if (ev != null && ev.arg != null)
        {
            EDebug.Log("OPPO游戏中心启动游戏");
            var result = ev.arg.ToString();
            string[] strs = result.Split('*');
            // The argument must be exactly "uid*flag". Any other shape leaves both oppo_uid and
            // the flag unchanged.
            if (strs.Length == 2)
            {
                this.oppo_uid = strs[0];
                var luxury_str = strs[1];
                if (luxury_str == "true")
                {
                    OPPOGameCenterenable = true;
                }
                else if (luxury_str == "false")
                {
                    OPPOGameCenterenable = false;
                }
            }
        }
        EDebug.Log("OPPO游戏中心启动游戏！Listener enable " + OPPOCommUnityenable.ToString()+ OPPOGameCenterenable.ToString()+ oppo_uid);
    }
}

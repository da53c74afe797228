/*
 * Static helpers for a Unity UI built on NGUI. They wrap text in colour markup, turn second counts
 * into clock strings, and split comma, colon and semicolon lists into numbers, vectors and
 * colours. They also shorten large numbers with unit words and adjust labels, sprites, scroll
 * views, anchors and shaders. Most display text comes from FormatUIString, which reads a template
 * by numeric key from CfgMgr and fills it with String.Format; ConvertFormatUIString sits in front
 * of it and, for one user type, swaps keys and converts the first argument as a price. Shared
 * static state: pkgvs is loaded once and gates the anchor helpers, _safeY is set by the first
 * AddUIAnchorByPixel call with a nonzero yType, _timeZoneOffset shifts server time in
 * DateStringFromNow, and _strList is reused by CompareToByDic.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// 获取自定义颜色
/// </summary>
public static class JSUtil
{
       //颜色
    public static readonly string s_ColorWhite = "FFFFFF";//白色
    /// <summary>
    /// Each hex string is placed between square brackets ahead of the text by the wrappers below,
    /// and [-] after the text closes the colour; being static readonly rather than const, they are
    /// read at run time.
    /// </summary>
    public static readonly string s_ColorGreen = "5AFF00";//绿色
    public static readonly string s_ColorBlue = "00B4FF";//蓝色
    public static readonly string s_ColorPurple = "FC1FFF";//紫色
    public static readonly string s_ColorOrange = "FFC600";//橙色
    public static readonly string s_ColorSuperOrange = "FFFF00";//超橙色
    /// <summary>
    /// s_ColorEx holds the same digits as s_ColorWhite, and s_ColorSuperOrange the same as
    /// s_ColorYellow below, so text from either member of a pair renders alike.
    /// </summary>
    public static readonly string s_ColorEx = "FFFFFF";// EX色
    public static readonly string s_ColorYellow = "FFFF00";//黄色
    public static readonly string s_ColorRed = "FF0000";//红色
    public static readonly string s_ColorGray = "999999";//灰色
    public static readonly string s_ColorMagenta = "FF33CC";
    /// <summary>
    /// This entry and the three after it carry eight hex digits, a colour followed by an alpha
    /// pair, while the ones above carry six.
    /// </summary>
    public static readonly string s_ColorYellowE1 = "FFE100FF";
    public static readonly string s_ColorBrown = "74635DFF"; //棕色
    public static readonly string s_ColorTaupeBrown = "DBC0AAFF";// 灰棕色
    public static readonly string s_ColorShitYellow = "FFD800FF";// 屎黄色

    /// <summary>
    /// 屎黄色
    /// </summary>
    /// <param name="text"></param>
    /// <returns></returns>
    public static string GetShitYellowColorTxt(string text)
    {
        // Same tag pattern as GetColorTxt, with the fixed s_ColorShitYellow value.
        return "[" + s_ColorShitYellow + "]" + text + "[-]";
    }
    /// <summary>
    /// 自定义颜色
    /// </summary>
    /// <param name="text"></param>
    /// <param name="color"></param>
    /// <returns></returns>
    public static string GetColorTxt(string text, string color)
    {
        // No check is made on color: the string goes between the brackets as given, so
        // GetColorTxt("Hi", "FF0000") yields "[FF0000]Hi[-]"; a null text or color concatenates as
        // empty.
        return "[" + color + "]" + text + "[-]";
    }

    /// <summary>
    /// Picks a field by number: 1 s_ColorWhite, 2 s_ColorGreen, 3 s_ColorBlue, 4 s_ColorPurple, 5
    /// s_ColorOrange, 6 s_ColorRed, 7 s_ColorSuperOrange, 8 s_ColorEx; 0, negatives and anything
    /// above 8 return the text with no tag at all.
    /// </summary>
    public static string GetColorTxt(string text, int color)
    {
        switch (color)
        {
            case 1:
                return "[" + s_ColorWhite + "]" + text + "[-]";
            case 2:
                return "[" + s_ColorGreen + "]" + text + "[-]";
            case 3:
                return "[" + s_ColorBlue + "]" + text + "[-]";
            case 4:
                return "[" + s_ColorPurple + "]" + text + "[-]";
            case 5:
                return "[" + s_ColorOrange + "]" + text + "[-]";
            case 6:
                return "[" + s_ColorRed + "]" + text + "[-]";
            case 7:
                return "[" + s_ColorSuperOrange + "]" + text + "[-]";
            case 8:
                return "[" + s_ColorEx + "]" + text + "[-]";
            default:
                return text;
        }
    }
    /// <summary>
    /// This wrapper and the ones that follow each apply one fixed field with the same
    /// [value]text[-] pattern.
    /// </summary>
    public static string GetYellowE1Txt(string text)
    {
        return "[" + s_ColorYellowE1 + "]" + text + "[-]";
    }
    public static string GetTaupeBrownTxt(string text)
    {
        return "[" + s_ColorTaupeBrown + "]" + text + "[-]";
    }
    public static string GetWhiteTxt(string text)
    {
        return "[" + s_ColorWhite + "]" + text + "[-]";
    }
    public static string GetGreenTxt(string text)
    {
        return "[" + s_ColorGreen + "]" + text + "[-]";

    }
    public static string GetBlueTxt(string text)
    {
        return "[" + s_ColorBlue + "]" + text + "[-]";
    }
    public static string GetPurpleTxt(string text)
    {
        return "[" + s_ColorPurple + "]" + text + "[-]";
    }
    public static string GetOrangeTxt(string text)
    {
        return "[" + s_ColorOrange + "]" + text + "[-]";
    }
    public static string GetGrayTxt(string text)
    {
        return "[" + s_ColorGray + "]" + text + "[-]";
    }
    public static string GetRedTxt(string text)
    {
        return "[" + s_ColorRed + "]" + text + "[-]";
    }
    public static string GetYellowTxt(string text)
    {
        return "[" + s_ColorYellow + "]" + text + "[-]";
    }
    public static string GetMagentaTxt(string text)
    {
        return "[" + s_ColorMagenta + "]" + text + "[-]";
    }
    public static string GetBrownTxt(string text)
    {
        return "[" + s_ColorBrown + "]" + text + "[-]";
    }
    /// <summary>
    /// 过期
    /// </summary>
    /// <param name="text"></param>
    /// <returns></returns>
    public static string GetOverdue(string text)
    {
        // Wraps the text in the [s] and [/s] tag pair rather than a colour tag, so no [-] closer
        // is added.
        return "[s]" + text + "[/s]";
    }
    public static string GetSuperOrangeTxt(string text)
    {
        return "[" + s_ColorSuperOrange + "]" + text + "[-]";
    }
    public static string GetExTxt(string text)
    {
        return "[" + s_ColorEx + "]" + text + "[-]";
    }
    /// <summary>
    /// HH:MM:SS
    /// </summary>
    /// <param name="iTime"></param>
    /// <returns></returns>
    public static string GetTime(int iTime)
    {
        string retTime = "";
        // Zero or negative seconds short-circuit to the zero clock. Hours are not capped at 24:
        // 3725 gives "01:02:05" and 90061 gives "25:01:01".
        if (iTime <= 0)
        {
            return "00:00:00";
        }
        // PadLeft only pads up to two characters, so hour counts of 100 or more print all their
        // digits.
        retTime += (iTime / 3600).ToString().PadLeft(2, '0') + ":";
        iTime %= 3600;
        retTime += (iTime / 60).ToString().PadLeft(2, '0') + ":";
        iTime %= 60;
        retTime += iTime.ToString().PadLeft(2, '0');
        return retTime;
    }

    /// <summary>
    /// DD:HH:MM:SS
    /// </summary>
    /// <param name="iTime"></param>
    /// <returns></returns>
    public static string GetTime_today(int iTime)
    {
        string retTime = "";
        // Below one second this returns the hour clock with no day text, the same zero string as
        // GetTime.
        if (iTime <= 0)
        {
            return "00:00:00";
        }
        // Whole days are split off first and rendered through text key 4309 with the day count as
        // its argument, leaving fewer than 24 hours for the clock; for 90061, one day goes to the
        // key and the rest prints "01:01:01".
        if (iTime / 3600 / 24 > 0)
        {
            retTime += FormatUIString(4309, iTime / 3600 / 24);
            iTime %= 3600 * 24;
        }
        retTime += (iTime / 3600).ToString().PadLeft(2, '0') + ":";
        iTime %= 3600;
        retTime += (iTime / 60).ToString().PadLeft(2, '0') + ":";
        iTime %= 60;
        retTime += iTime.ToString().PadLeft(2, '0');
        return retTime;
    }

    
    /// <summary>
    /// MM:SS
    /// </summary>
    /// <param name="iTime"></param>
    /// <returns></returns>
    public static string GetTime02(int iTime) {
        string retTime = "";
        // Minutes are not folded into hours: 125 gives "02:05" and 3725 gives "62:05".
        if (iTime <= 0) {
            return "00:00";
        }
        retTime += (iTime / 60).ToString().PadLeft(2, '0') +":";
        iTime %= 60;
        retTime += iTime.ToString().PadLeft(2, '0');
        return retTime;
    }

    /// <summary>
    /// 根据符号分割
    /// </summary>
    /// <param name="sFile"></param>
    /// <param name="separator"></param>
    /// <returns></returns>
    public static string[] SplitStr(string sFile, params char[] separator)
    {
        // Empty pieces from doubled or edge separators are dropped, so ",1,,2," splits into "1"
        // and "2"; a null sFile throws NullReferenceException when Split is called on it.
        return sFile.Split(separator, StringSplitOptions.RemoveEmptyEntries);


    }

    /// <summary>
    /// 用逗号分割
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public static string[] SplitStr_commn(string str)
    {
        // This helper and the two below fix the separator and inherit SplitStr's dropping of empty
        // pieces.
        return SplitStr(str, ',');
    }

    /// <summary>
    /// :分组
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public static string[] SplitStr_colon(string str)
    {
        return SplitStr(str, ':');
    }

    /// <summary>
    /// ；分割
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public static string[] SplitStr_semicolon(string str) {
        return SplitStr(str, ';');
    }
    /// <summary>
    /// 二分割
    /// </summary>
    /// <param name="str"></param>
    /// <param name="split"></param>
    /// <returns></returns>
    public static int[] GetArticle_Int(string str, char split) {
        // Each remaining piece goes through int.Parse, so a non-numeric or out-of-range piece
        // throws and no partial array is returned; "3|7" with split '|' gives {3, 7}.
        string[] strNums = SplitStr(str, split);
        List<int> nums = new List<int>();
        for (int i = 0; i < strNums.Length; i++) {
            if (strNums[i] != "") {
                nums.Add(int.Parse(strNums[i]));
            }
        }
        return nums.ToArray();
    }

    /// <summary>
    /// 获取用（，）分割的数字
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public static int[] GetArticle_Int(string str) {
        // Same as the overload above with ',' fixed; "1,2,3" gives {1, 2, 3}.
        string[] modelNums = SplitStr(str, ',');
        List<int> nums = new List<int>();
        for (int i = 0; i < modelNums.Length; i++) {
            if (modelNums[i] != "") {
                nums.Add(int.Parse(modelNums[i]));
            }
        }
        return nums.ToArray();
    }

    /// <summary>
    /// 获取用（，）分割的数字
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public static uint[] GetArticle_Uint(string str) {
        string[] modelNums = SplitStr(str, ',');
        List<uint> nums = new List<uint>();
        for (int i = 0; i < modelNums.Length; i++) {
            if (modelNums[i] != "") {
                // uint.Parse rejects negative numbers, so "-1" throws OverflowException here where
                // the int version would accept it.
                nums.Add(uint.Parse(modelNums[i]));
            }
        }
        return nums.ToArray();
    }

    /// <summary>
    /// 获取用（，）分割的字符串
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public static string[] GetArticle_String(string str) {
        // Pieces are returned without parsing or trimming, so spaces around a piece stay in it.
        string[] strs = SplitStr(str, ',');
        List<string> nonEmpty = new List<string>();
        for (int i = 0; i < strs.Length; i++) {
            if (strs[i] != "") {
                nonEmpty.Add(strs[i]);
            }
        }
        return nonEmpty.ToArray();
    }

    /// <summary>
    /// 获取用（，）分割的float
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public static float[] GetArticle_Float(string str) {
        string[] nums = SplitStr(str, ',');
        List<float> values = new List<float>();
        for (int i = 0; i < nums.Length; i++) {
            if (nums[i] != "") {
                // InvariantCulture fixes '.' as the decimal mark whatever the device's culture, so
                // "1.5,2" reads as 1.5 and 2 even where the local mark is a comma.
                values.Add(float.Parse(nums[i], System.Globalization.CultureInfo.InvariantCulture));
            }
        }
        return values.ToArray();
    }

    /// <summary>
    /// 根据格式"x,y"创建Vector2（x,y）
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public static Vector2 GetVector2(string str) {
        Vector2 vector = Vector2.zero;
        // Unset components stay at zero and values past the second are ignored: "3.5" gives (3.5,
        // 0) and "1,2,9" gives (1, 2).
        float[] strs = GetArticle_Float(str);
        for (int i = 0; i < strs.Length; i++) {
            if (i == 0) {
                vector.x = strs[i];
            } else if (i == 1) {
                vector.y = strs[i];
            }
        }
        return vector;
    }

    /// <summary>
    /// 根据格式"x,y,z"创建Vector3（x,y,z）
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public static Vector3 GetVector3(this string str) {
        // Callable as "1,2,3".GetVector3() through the this parameter; missing components stay
        // zero, so "4,5" gives (4, 5, 0), and a fourth value is ignored.
        Vector3 vector = Vector3.zero;
        float[] strs = GetArticle_Float(str);
        for (int i = 0; i < strs.Length; i++) {
            if (i == 0) {
                vector.x = strs[i];
            } else if (i == 1) {
                vector.y = strs[i];
            } else if (i == 2) {
                vector.z = strs[i];
            }
        }
        return vector;
    }

    /// <summary>
    /// Vetor3数组
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public static Vector3[] GetVector3_Arr(string str) {
        // Vectors are separated by ';' and components by ','; "1,2,3;4,5,6" gives two vectors, and
        // because empty pieces are dropped a trailing ';' adds no extra entry.
        string[] strVs = SplitStr(str, ';');
        Vector3[] vs = new Vector3[strVs.Length];
        for (int i = 0; i < vs.Length; i++) {
            vs[i] = GetVector3(strVs[i]);
        }
        return vs;
    }

    public static string RemoveColorTags(string s)
    {
        // Each "[#" found removes nine characters from its start, the length of "[#" plus six hex
        // digits and "]", then the method recurses until none remain; a "[FF0000]" tag without '#'
        // and the "[-]" closer stay in place, and fewer than nine characters after "[#" makes
        // Remove throw.
        int start = s.IndexOf("[#");
        if (start >= 0)
        {
            s = s.Remove(start, 9);
            return RemoveColorTags(s);
        }
        return s;
    }
    //整数显示单位
    public static string FormatIntToString(float num) {
        // Delegates with one decimal place, so 12,345,678 becomes 12.3 followed by the text of key
        // 40108.
        return FormatFloatToString(num, 1);

    }
    //整数显示单位
    public static string FormatFloatToString(float num, int digits) {
        // Thresholds are checked largest first: from 10,000,000 the value is divided by a million,
        // from 100,000 by a thousand, rounded to digits places by Math.Round's default to-even
        // rule and followed by the text of key 40108 or 40109; 250,000 gives 250 plus the 40109
        // text, while 99,999 prints unchanged.
        if (num >= 10000000) {
            return Math.Round(num / 1000000, digits) + FormatUIString(40108);
        } else if (num >= 100000) {
            return Math.Round(num / 1000, digits) + FormatUIString(40109);
        } else {
            return "" + num;
        }
    }
    //整数显示单位
    public static string FormatDoubleToString(this double num) {
        // Same ladder as FormatFloatToString fixed at one decimal, but on a double and usable as
        // an extension: 1500000.0.FormatDoubleToString() gives 1500 plus the 40109 text.
        if (num >= 10000000) {
            return Math.Round(num / 1000000, 1) + FormatUIString(40108);
        } else if (num >= 100000) {
            return Math.Round(num / 1000, 1) + FormatUIString(40109);
        } else {
            return "" + num;
        }
    }

    /// <summary>
    /// double转换string，不运用科学计数法
    /// 例如: num = 1*10^9  Format为：1000000000   而不是 1E+09
    /// </summary>
    /// <param name="num"></param>
    /// <returns></returns>
    public static string FormatDoubleToLongToString(double num) {
        // Only the text before the first '.' is kept, so 123456789.75 is read as 123456789 and the
        // fraction is dropped before the ladder below.
        string numStr = num.ToString();
        string[] parts = numStr.Split('.');
        long l = StringToLong(parts[0]);
        // The thresholds here are 100,000,000 and 1,000,000, with divisors of 100,000,000 and
        // 10,000, unlike FormatFloatToString; 5,000,000 gives 500 plus the 40109 text.
        if (l >= 100000000) {
            // The division is on double, so one decimal is kept, e.g. 250000000 gives 2.5.
            return Math.Round((double)l / 100000000, 1) + FormatUIString(40108);
        } else if (l >= 1000000) {
            return Math.Round((double)l / 10000, 1) + FormatUIString(40109);
        } else {
            return "" + l;
        }
    }

    /// <summary>
    /// STRING 转换成LONG
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public static long StringToLong(string str) {
        long r = 0;
        // A null or empty string returns 0 without parsing.
        if (string.IsNullOrEmpty(str)) {
            return r;
        }
        // Strings up to eight characters fit int.Parse directly. Longer ones are cut at half their
        // length and rejoined: "1234567890" splits into "12345" and "67890", and 12345 × 10^5 +
        // 67890 gives 1234567890. Each half must still parse as an int.
        if (str.Length < 9) {
            int i = int.Parse(str);
            r = i;
            return r;
        } else {
            long l = int.Parse(str.Substring(0, str.Length / 2));
            long g = int.Parse(str.Substring(str.Length / 2, str.Length - (str.Length / 2)));
            // The power is the length of the right half, so leading zeros there keep their place:
            // "1000000005" splits into 10000 and "00005", giving 10000 × 10^5 + 5.
            r = l * (int)Mathf.Pow(10, str.Length - (str.Length / 2)) + g;
            return r;
        }
    }


    //整数显示单位
    public static string FormatIntToString_KB(float num) {
        // Thresholds are powers of 1024: 1536 gives "1.5kb", 2,097,152 gives "2m", and 500 gives
        // "500b".
        if (num >= 1024 * 1024) {
            return (Math.Round(num / 1024 / 1024, 1) + "m");
        } else if (num >= 1024) {
            return (Math.Round(num / 1024, 1) + "kb");
        } else {
            return "" + num + "b";
        }
    }

    //时间格式化
    public static string FormatStrTime(this int time) {
        // Hours are not wrapped into days, so 90061 gives "25:01:01"; values under 10 get a
        // leading "0".
        int h = time / 3600;
        int m = (time % 3600) / 60;
        int s = time % 60;
        string hour = h > 9 ? h.ToString() : "0" + h;
        string second = s > 9 ? s.ToString() : "0" + s;
        string minute = m > 9 ? m.ToString() : "0" + m;
        return hour + ":" + minute + ":" + second;
    }

    //时间格式化
    public static string FormatStrTime_Minutes(int time) {
        // Minutes are not wrapped into hours: 3725 gives "62:05".
        int m = time / 60;
        int s = time % 60;
        string minute = m > 9 ? m.ToString() : "0" + m;
        string second = s > 9 ? s.ToString() : "0" + s;
        return minute + ":" + second;
    }

    //时间格式化   10:10:23
    public static string FormatStrTime_CH(int time) {
        int h = time / 3600;
        int m = (time % 3600) / 60;
        int s = time % 60;
        string hour = h > 9 ? h.ToString() : "0" + h;
        string second = s > 9 ? s.ToString() : "0" + s;
        string minute = m > 9 ? m.ToString() : "0" + m;
        // The three padded pieces fill {0}, {1} and {2} of text key 34 in that order; 3725 passes
        // "01", "02" and "05".
        return FormatUIString(34, hour, minute, second);
    }

    //时间格式化   10天10:10:23
    public static string FormatStrTime_CH_day(int timer) {
        // 86400 seconds per day; 90061 passes 1, then "01", "01" and "01" into {0} to {3} of text
        // key 48, with the day as an unpadded int.
        int d = timer / 86400;
        int hour = timer % 86400;
        int h = hour / 3600;
        int m = (hour % 3600) / 60;
        int s = hour % 60;
        string hourText = h > 9 ? h.ToString() : "0" + h;
        string second = s > 9 ? s.ToString() : "0" + s;
        string minute = m > 9 ? m.ToString() : "0" + m;
        return FormatUIString(48, d, hourText, minute, second);
    }

    /// <summary>
    /// 返回多久之前的时间
    /// </summary>
    /// <param name="dt"></param>
    /// <returns></returns>
    public static string DateStringFromNow(uint dt) {
        // The current server time is shifted by GetTimeZoneOffset before JSDateUtil.GetTimeSpan
        // measures it against dt. The branches run from the largest span down, each with a strict
        // >, so exactly 30 days falls to "2 weeks ago" and 30 hours gives "1 days ago" after
        // flooring 1.25.
        TimeSpan span = JSDateUtil.GetTimeSpan(ZMG.TimeMgr.serverTime + GetTimeZoneOffset(), dt);
        if (span.TotalDays > 60) {
            return JSDateUtil.ToShortDateString(dt);
        } else if (span.TotalDays > 30) {
            return "1 month ago";
        } else if (span.TotalDays > 14) {
            return "2 weeks ago";
        } else if (span.TotalDays > 7) {
            return "1 week ago";
        } else if (span.TotalDays > 1) {
            return string.Format("{0} days ago", (int)Math.Floor(span.TotalDays));
        } else if (span.TotalHours > 1) {
            return string.Format("{0} hr ago", (int)Math.Floor(span.TotalHours));
        } else if (span.TotalMinutes > 1) {
            return string.Format("{0} min ago", (int)Math.Floor(span.TotalMinutes));
        }
        else if (span.TotalSeconds >= 1) {
            // Below one minute the seconds are floored; a span under one second, zero and negative
            // spans included, ends in the final fixed string.
            return string.Format("{0} secs before", (int)Math.Floor(span.TotalSeconds));
        } else
            return "1 sec before";
    }

    public static int GetDay(int time) {
        // Integer division drops partial days: 86,399 gives 0 and 172,800 gives 2.
        return ((time / 60) / 60) / 24;
    }

    public static string FormatTimeYYMMDD(uint timer) {
        // This call and the three below pass their argument straight to the Util method of the
        // same name.
        return Util.FormatTimeYYMMDD(timer);
    }

    public static string FormatTimeMMDD(uint timer) {
        return Util.FormatTimeMMDD(timer);
    }

    //年月日
    public static string GetYYMMDD(uint timer) {
        return Util.GetYYMMDD(timer);
    }
    // 时分秒
    public static string GetHHMMSS(double timer) {
        return Util.GetHHMMSS(timer);
    }
    //时间格式化
    public static string FormatMSTime(int time) {
        // Hours are discarded by the % 3600, so 3725 gives "02:05" rather than the 62 minutes
        // FormatStrTime_Minutes shows.
        int m = (time % 3600) / 60;
        int s = time % 60;
        string second = s > 9 ? s.ToString() : "0" + s;
        string minute = m > 9 ? m.ToString() : "0" + m;
        return minute + ":" + second;
    }

    /// <summary>
    /// 当前开服周
    /// </summary>
    /// <returns></returns>
    public static uint GetCurStartServiceWeek() {
        // Day of week and time of day of the server start time are read through JSDateUtil and
        // combined below into the seconds since the start of that week.
        DayOfWeek week = JSDateUtil.GetDayOfWeek(ZMG.TimeMgr.serverStartTime);
        int h = JSDateUtil.GetHour(ZMG.TimeMgr.serverStartTime);
        int m = JSDateUtil.GetMinute(ZMG.TimeMgr.serverStartTime);
        int s = JSDateUtil.GetSecond(ZMG.TimeMgr.serverStartTime);
        // Steps back to the start of the week that contains the server start time, taking Monday
        // as day one, so a Sunday start steps back six days.
        int seconds = (((int)week + 6) % 7) * 86400 + h * 3600 + m * 60 + s;
        // t1 is the start of the opening week. With a Wednesday 10:00 opening, seconds is 2 ×
        // 86400 + 36000, and if serverTime is nine days past t1, the quotient by 604,800 is 1, so
        // week 2 is returned; the opening week itself is week 1.
        double t1 = ZMG.TimeMgr.serverStartTime - seconds;
        uint c = (uint)(ZMG.TimeMgr.serverTime - t1);
        uint r = (c / 60 / 60 / 24 / 7) + 1;
        return r;
    }

    /// <summary>
    /// The same text for a key given as a uint.
    /// </summary>
    public static string FormatUIString(uint key, params object[] datas)
    {
        // The cast runs in an unchecked context, so a key above int.MaxValue arrives as a negative
        // int.
        return FormatUIString((int)key, datas);
    }

    /// <summary>
    /// 刷新文字显示
    /// </summary>
    /// <param name="key"></param>
    /// <param name="datas"></param>
    public static string FormatUIString(this int key, params object[] datas)
    {
        string returnStr = string.Empty;
        // The config lookup sits outside the try, so anything it throws reaches the caller. Inside
        // the try, a null cfg or a template whose placeholders outnumber datas throws and is
        // swallowed, leaving string.Empty as the result. Usable as 4309.FormatUIString(days)
        // through the this parameter.
        JSCTextStringCfg cfg = CfgMgr.Instance.GetTextStringCfg(key);
        try
        {
            returnStr = FormatUIString(cfg.value, datas);
        }
        catch (Exception)
        {
        }
        return returnStr;
    }

    /// <summary>
    /// 显示文字转换，通用接口。货币转换，替换key。
    /// 当返回的文字中包含货币时，使用该接口。
    /// 请一定使用该接口的第一位置传入价格。
    /// </summary>
    /// <param name="key"></param>
    /// <param name="datas"></param>
    /// <returns></returns>
    public static string ConvertFormatUIString(int key, params object[] datas)
    {
        int showKey = key;//显示文字的key
        // Only userType 250 takes the conversion path; every other user type goes straight to
        // FormatUIString with the original key and all datas.
        if (VersionMgr.Instance.userType == 250)//文字转换
        {
            string result = string.Empty;
            // The first argument is taken as the price and converted once up front; some cases
            // below overwrite result with another conversion or a literal amount.
            if (datas != null && datas.Length > 0)//取出价格进行货币转换
            {
                result = ALDAREX.GameDataMgr.luxuryCanaryData.ConvertMoney(datas[0].ToString());
            }
            // Each case picks the template key to show; the chosen template receives only result
            // as {0}, so any datas after the first are not passed on.
            switch (key)
            {
                case 3511://充值活动
                    {
                        showKey = 666666;
                    }
                    break;
                case 60132:// 购买月卡确认
                    {
                        showKey = 666666;
                    }
                    break;
                case 200035://6号会员齿购买确认
                    {
                        showKey = 666666;
                    }
                    break;
                case 60272:// 购买礼包
                    {
                        showKey = 666667;//'因为{0}'
                    }
                    break;
                case 60271://会员礼包
                    {
                        showKey = 666668;//'因为{0}这等豪华的礼包'
                        // This case, 60217 and 30021 read datas[0] again without the length check
                        // above, so they need at least one argument.
                        result = ALDAREX.GameDataMgr.luxuryCanaryData.ConvertOriginalMoney(datas[0].ToString(), 1);//对现美元价格进行一次显示转换
                    }
                    break;
                case 200031://储值
                    {
                        showKey = 666669;//'因为{0}双倍可反'
                    }
                    break;
                case 200032://直购
                    {
                        showKey = 666670;//'因为非常{0}'
                    }
                    break;
                case 666671://月卡
                    {
                        showKey = 666666;
                        // 666671 to 666673 ignore datas and convert the literal amount written in
                        // the case; 666672 uses ConvertOriginalMoney with 1, as the gift cases do.
                        result = ALDAREX.GameDataMgr.luxuryCanaryData.ConvertMoney("14.99");//货币转换
                    }
                    break;
                case 666672://月卡价值
                    {
                        showKey = 666666;//单位转换
                        result = ALDAREX.GameDataMgr.luxuryCanaryData.ConvertOriginalMoney("900", 1);//对现美元价格进行一次显示转换
                    }
                    break;
                case 666673://豪华礼包
                    {
                        showKey = 666666;
                        result = ALDAREX.GameDataMgr.luxuryCanaryData.ConvertMoney("45.99");//货币转换
                    }
                    break;
                case 60217://代金券
                    {
                        showKey = 666668;
                        result = ALDAREX.GameDataMgr.luxuryCanaryData.ConvertOriginalMoney(datas[0].ToString(), 1);//对代金券进行一次显示转换
                    }
                    break;
                case 30021: // 充值加钻有礼
                    {
                        showKey = 666668;
                        result = ALDAREX.GameDataMgr.luxuryCanaryData.ConvertOriginalMoney(datas[0].ToString(), 1); // 对代金券进行一次显示转换
                    }
                    break;

                case 30022: // 再再买东西
                    {
                        showKey = 666666;
                    }
                    break;

                // 200033 and 200034 keep their own key and show it with the price converted at the
                // top.
                case 200033://储值价值
                    {
                    }
                    break;
                case 200034://直购价值
                    {
                    }
                    break;
                default:
                    {
                        result = datas.ToString();
                    }
                    break;
            }
            // One argument only: the converted text in result.
            return FormatUIString(showKey, result);
        }
        return FormatUIString(key, datas);
    }

    public static string FormatUIString(string str, params object[] datas) {
        // String.Format throws FormatException when the template references an index past datas or
        // has an unmatched brace, and ArgumentNullException for a null template; the int overload
        // catches both inside its try.
        return String.Format(str, datas);
    }
    //Vector3带","号的格式转化
    public static Vector3 FormatVector3ByStr(string str, char c = ',') {
        Vector3 v3 = new Vector3();
        // Split here keeps empty pieces, unlike SplitStr, so "1,,2" has three parts and
        // float.Parse throws on the empty middle one. Three parts fill x, y and z; two fill x and
        // z with y at zero, so "3,4" gives (3, 0, 4); one fills x only; four or more leave the
        // zero vector.
        string[] parts = str.Split(c);
        if (parts != null && parts.Length == 3) {
            v3 = new Vector3(float.Parse(parts[0], System.Globalization.CultureInfo.InvariantCulture), float.Parse(parts[1], System.Globalization.CultureInfo.InvariantCulture), float.Parse(parts[2], System.Globalization.CultureInfo.InvariantCulture));
        } else if (parts != null && parts.Length == 2) {
            v3 = new Vector3(float.Parse(parts[0], System.Globalization.CultureInfo.InvariantCulture), 0, float.Parse(parts[1], System.Globalization.CultureInfo.InvariantCulture));
        } else if (parts != null && parts.Length == 1) {
            v3 = new Vector3(float.Parse(parts[0], System.Globalization.CultureInfo.InvariantCulture), 0, 0);
        }
        return v3;
    }

    //Color带","号的格式转化
    public static Color FormatColorByStr(string str, char c = ',') {
        // new Color() has all four channels at zero, so a null or empty string, or four or more
        // parts, returns fully transparent black, while the Color(r, g, b) constructors below set
        // alpha to 1.
        Color color = new Color();

        if (!string.IsNullOrEmpty(str)) {
            string[] channels = str.Split(c);
            if (channels != null && channels.Length == 3) {
                // Channels are read on a 0 to 255 scale and divided by 255: "255,128,0" gives (1,
                // about 0.502, 0). Two parts fill red and blue with green at zero; one part fills
                // red only.
                color = new Color(float.Parse(channels[0], System.Globalization.CultureInfo.InvariantCulture) / 255f, float.Parse(channels[1], System.Globalization.CultureInfo.InvariantCulture) / 255f, float.Parse(channels[2], System.Globalization.CultureInfo.InvariantCulture) / 255f);
            } else if (channels != null && channels.Length == 2) {
                color = new Color(float.Parse(channels[0], System.Globalization.CultureInfo.InvariantCulture) / 255f, 0, float.Parse(channels[1], System.Globalization.CultureInfo.InvariantCulture) / 255f);
            } else if (channels != null && channels.Length == 1) {
                color = new Color(float.Parse(channels[0], System.Globalization.CultureInfo.InvariantCulture) / 255f, 0, 0);
            }
        }
       

        return color;
    }

    //时间格式化
    public static string FormatStrTime(long time) {
        // One unit is shown, largest first. From 30 days up, months (day / 30) go through key 2;
        // from one day up, whole days go through key 3. 5,000,000 seconds is 57 days and gives 1
        // through key 2; 100,000 seconds gives 1 through key 3.
        int day = (int)(time / 3600 / 24);
        int m;
        if (day > 0) {
            m = day / 30;
            if (m > 0) {
                return FormatUIString(2, m);
            } else {
                return FormatUIString(3, day);
            }
        } else {
            // Under a day: whole hours go through key 4, then whole minutes through key 5, and
            // below a minute the raw seconds through key 6; 5,000 gives 1 through key 4, and 125
            // gives 2 through key 5.
            int h = (int)(time / 3600);
            if (h > 0) {
                return FormatUIString(4, h);
            } else {
                m = (int)(time % 3600) / 60;
                if (m > 0) {
                    return FormatUIString(5, m > 0 ? m : 1);
                } else {
                    return FormatUIString(6, time);
                }
            }
        }


    }
    public static string GetAttrStrByType(int type)
    {
        // Attribute names are stored at key type + 600, so type 2 reads key 602.
        return FormatUIString(type + 600);
    }

    public static string GetChinasesNum(int num) {
        // This int overload returns plain digits; only the uint overload below spells the number
        // out in words.
        return num.ToString();
    }

    /// <summary>
    /// 把一个uint数字转成汉字字符 
    /// </summary>
    public static string GetChinasesNum(uint inputNum) {

        // Zero returns early because the loop below adds nothing for a lone zero digit.
        if (inputNum == 0) return "zero";
        string digits = inputNum.ToString();
        string returnStr = "";

        //把字符串从右至左每4位分成一组 
        int index = 0;
        int splitNum = 0;
        // Digits are grouped four at a time counted from the right, with the leftmost group
        // holding the remainder: 12345 has remainder 1 and two groups, "1" and "2345". A uint has
        // at most ten digits, so at most three groups, using arrayUnits indices 2, 1 and 0.
        int remainder = digits.Length % 4;
        if (remainder > 0) splitNum = digits.Length / 4 + 1;
        else splitNum = digits.Length / 4;

        for (int i = splitNum; i > 0; i--) {
            int length = 4;
            // Only the first, leftmost group can be shorter than four digits.
            if (i == splitNum && remainder != 0) length = remainder;

            string tempStr = digits.Substring(index, length);
            for (int j = 0; j < tempStr.Length; j++) {
                int digit = int.Parse(tempStr.Substring(j, 1));
                // A zero adds the zero word only when the next digit in the same group is nonzero
                // and the text doesn't already end with that word; in "1005" the first zero is
                // skipped and the second adds one zero word before five.
                if (digit == 0) {
                    //后面位数不为"0"，当前位数为"0"，需补汉字"零"，否则丢弃 
                    if (j < tempStr.Length - 1 && int.Parse(tempStr.Substring(j + 1, 1)) > 0 && !returnStr.EndsWith(arrayNum[digit])) returnStr += arrayNum[digit];
                } else {
                    //当前数字为"1"，并且在该4位组的十位上，则不用"one" 
                    if (!((digit == 1) & (returnStr.EndsWith(arrayNum[0]) | returnStr.Length == 0) && j == tempStr.Length - 2))
                        returnStr += arrayNum[digit];

                    // The place word is chosen by position from the group's right end, so in a
                    // four-digit group j = 0 takes arrayDigit[3] and the last digit takes the
                    // empty entry. The condition above drops the word for one when the digit is 1
                    // in the tens place and the text so far is empty or ends in the zero word, so
                    // 15 gives ten then five.
                    returnStr += arrayDigit[tempStr.Length - j - 1];
                }
            }

            // index walks forward through digits by each group's length. The leftmost group always
            // gets its group word; later groups add theirs only when the group is not all zeros,
            // so an all-zero middle group contributes nothing.
            index += length;
            if (i < splitNum) {
                if (int.Parse(tempStr) != 0) returnStr += arrayUnits[i - 1];
            } else returnStr += arrayUnits[i - 1];
        }

        return returnStr;
    }

    public static string GetAttributeName(string text)
    {
        // Maps an attribute key to a text key read through FormatUIString; any key not listed,
        // null included, gives an empty string.
        switch (text)
        {
            case "attack":
            return JSUtil.FormatUIString(602);
            case "hp":
            return JSUtil.FormatUIString(601);
            case "phy_def":
            return JSUtil.FormatUIString(2060);
            case "mag_def":
            return JSUtil.FormatUIString(2059);
            case "hitrate":
            return JSUtil.FormatUIString(609);
            case "dodge":
            return JSUtil.FormatUIString(608);
            case "destory":
            return JSUtil.FormatUIString(607);
            case "block":
            return JSUtil.FormatUIString(606);
            case "crit":
            return JSUtil.FormatUIString(604);
            case "anticrit":
            return JSUtil.FormatUIString(605);
            case "hitrate_per":
            return JSUtil.FormatUIString(2049);
            case "dodge_per":
            return JSUtil.FormatUIString(2050);
            case "destory_per":
            return JSUtil.FormatUIString(2051);
            case "block_per":
            return JSUtil.FormatUIString(2052);
            case "crit_per":
            return JSUtil.FormatUIString(2053);
            case "damage_reflect":
            return JSUtil.FormatUIString(2054);
            case "heal_bonus":
            return JSUtil.FormatUIString(2055);
            case "damage_bonus":
            return JSUtil.FormatUIString(2056);
            case "damage_reduce":
            return JSUtil.FormatUIString(2057);
            case "anticrit_per":
            return JSUtil.FormatUIString(2058);
            case "firm":
            return JSUtil.FormatUIString(2081);
            case "pure":
            return JSUtil.FormatUIString(2082);
            case "stubborn":
            return JSUtil.FormatUIString(2083);
            case "power":
            return JSUtil.FormatUIString(2089);
            case "real_damage":
            return JSUtil.FormatUIString(2097);
            case "all_att":
            return JSUtil.FormatUIString(300034);
            case "attack_per":
            return JSUtil.FormatUIString(300037);
            case "phy_def_per":
            return JSUtil.FormatUIString(300038);
            case "mag_def_per":
            return JSUtil.FormatUIString(300039);
            case "hp_per":
            return JSUtil.FormatUIString(300040);
            case "critical_damage":
            return JSUtil.FormatUIString(300090);
            case "allGem_addition":
            return JSUtil.FormatUIString(500137);
            default:
                return "";
        }
    }

    public static string GetTypeHeroStr(int type) {
        // Types 1 to 9 read keys 300041 to 300049, that is 300040 + type; every other value gives
        // an empty string.
        switch (type) {
            case 1:
                return JSUtil.FormatUIString(300041);
            case 2:
                return JSUtil.FormatUIString(300042);
            case 3:
                return JSUtil.FormatUIString(300043);
            case 4:
                return JSUtil.FormatUIString(300044);
            case 5:
                return JSUtil.FormatUIString(300045);
            case 6:
                return JSUtil.FormatUIString(300046);
            //收购额外增加得职业
            case 7:
                return JSUtil.FormatUIString(300047);
            case 8:
                return JSUtil.FormatUIString(300048);
            case 9:
                return JSUtil.FormatUIString(300049);
            default:
                return "";
        }
    }

    /// <summary>
    /// Word tables for GetChinasesNum: arrayNum is indexed by digit value 0 to 9, arrayDigit by
    /// place within a four-digit group, and arrayUnits by group position counted from the right.
    /// They are public and mutable, so a change anywhere alters that method's output.
    /// </summary>
    public static string[] arrayNum = new string[] { "zero", "one", "two", "three", "four", "five", "six", "seven", "eight", "nine" };
    public static string[] arrayDigit = new string[] { "", "ten", "hundred", "thousand" };
    public static string[] arrayUnits = new string[] { "", "Billion", "Trillion" };
    public static int GetAttributeIndex(string key)
    {
        // Only the first 25 keys of GetAttributeName have indices, 1 to 25 in the same order; the
        // rest, such as all_att or attack_per, and any unknown key return 0.
        switch (key)
        {
            case "attack":
                return 1;
            case "hp":
                return 2;
            case "phy_def":
                return 3;
            case "mag_def":
                return 4;
            case "hitrate":
                return 5;
            case "dodge":
                return 6;
            case "destory":
                return 7;
            case "block":
                return 8;
            case "crit":
                return 9;
            case "anticrit":
                return 10;
            case "hitrate_per":
                return 11;
            case "dodge_per":
                return 12;
            case "destory_per":
                return 13;
            case "block_per":
                return 14;
            case "crit_per":
                return 15;
            case "damage_reflect":
                return 16;
            case "heal_bonus":
                return 17;
            case "damage_bonus":
                return 18;
            case "damage_reduce":
                return 19;
            case "anticrit_per":
                return 20;

            case "firm":
                return 21;
            case "pure":
                return 22;
            case "stubborn":
                return 23;
            case "power":
                return 24;
            case "real_damage":
                return 25;
        }
        return 0;
    }

    //属性转化
    public static string AddAttribute(string text, int addNum, bool isPer = false) {
        // Percent values are given in hundredths: isPer with 250 shows 2.5%. Negatives are shown
        // in red with text key 51 and the absolute value; zero and positives are shown in green
        // with key 50.
        if (isPer) {
            if (addNum < 0)
                return GetRedTxt(EString.EFormat("{0}{1} {2}%", GetAttributeName(text), JSUtil.FormatUIString(51), -addNum * 0.01));
            return GetGreenTxt(EString.EFormat("{0}{1} {2}%", GetAttributeName(text), JSUtil.FormatUIString(50), addNum * 0.01));
        }
        if (addNum < 0)
            return GetRedTxt(EString.EFormat("{0}{1} {2}", GetAttributeName(text), JSUtil.FormatUIString(51), -addNum));
        return GetGreenTxt(EString.EFormat("{0}{1} {2}", GetAttributeName(text), JSUtil.FormatUIString(50), addNum));
    }

    //查找关卡名字
    public static string GetCheckPointFunctionName(FunctionType type, int endlessid = 0) {
        // Each FunctionType maps to its own text key; ENDLESS alone looks at endlessid and uses
        // 600301 for any nonzero id. Types not listed log a message and return an empty string.
        switch (type) {
            //名将挑战
            case FunctionType.Single_PVE:
                return JSUtil.FormatUIString(20020);
            //节日限时活动
            case FunctionType.Solo_Foul:
                return JSUtil.FormatUIString(20021);
            //活动副本
            case FunctionType.ActivityCopy:
                return JSUtil.FormatUIString(20022);
            //日常副本
            case FunctionType.StoryCopy:
                return JSUtil.FormatUIString(20023);
            //单人挑战
            case FunctionType.Guild_Boss:
                return JSUtil.FormatUIString(20024);
            //综合PVP
            case FunctionType.Guild_Army:
                return JSUtil.FormatUIString(20025);
            //生存挑战
            case FunctionType.Guild_Party:
                return JSUtil.FormatUIString(20026);
            //巨兽攻防
            case FunctionType.CrossService_PVP:
                return JSUtil.FormatUIString(20027);
            //羽化飞升
            case FunctionType.Flying_God:
                return JSUtil.FormatUIString(20028);
            //军械研究所
            case FunctionType.EQUIP_RESEARCH:
                return JSUtil.FormatUIString(20029);
            //战争宝石
            case FunctionType.STRATEGY:
                return JSUtil.FormatUIString(20030);
            //骑战宠物
            case FunctionType.GOD_EQUIP:
                return JSUtil.FormatUIString(20031);
            //矩阵相性
            case FunctionType.DESERT_GOLDEN:
                return JSUtil.FormatUIString(20032);
            //时光机
            case FunctionType.Show_Time:
                return JSUtil.FormatUIString(20033);
            //战争神装
            case FunctionType.CITY_WAR:
                return JSUtil.FormatUIString(20034);
            //体力副本
            case FunctionType.AccountRecoverByTime:
                return JSUtil.FormatUIString(20035);
            //无尽之塔
            case FunctionType.ENDLESS:
                if (endlessid == 0) {
                    return JSUtil.FormatUIString(20036);
                } else {
                    return JSUtil.FormatUIString(600301);
                }
            case FunctionType.ESPACE:
                return JSUtil.FormatUIString(20037);
            default:
                EDebug.Log(EString.EFormat("沒有类型{0}的关卡.......", type));
                return "";
        }
    }





    //亮
    public static void Lableliang(UILabel label) {
        // Channels are given on a 0 to 255 scale and divided by 255. Only the two gradient colours
        // change; applyGradient is left as it is, so the label shows them only if it is already
        // on.
        label.gradientTop = new Color((float)253 / 255, (float)251 / 255, (float)253 / 255);
        label.gradientBottom = new Color((float)226 / 255, (float)189 / 255, (float)131 / 255);
    }
    //灰
    public static void Lablehui(UILabel label) {
        label.gradientTop = new Color((float)174 / 255, (float)161 / 255, (float)140 / 255);
        label.gradientBottom = new Color((float)133 / 255, (float)113 / 255, (float)81 / 255);
    }

    //亮
    public static void LabelLiangAndBig(UILabel label) {
        // Same gradient as Lableliang plus a fixed font size of 52; the grey variant below uses
        // 48.
        Lableliang(label);
        label.fontSize = 52;
    }

    //灰
    public static void LabelHuiAndSmall(UILabel label) {
        Lablehui(label);
        label.fontSize = 48;
    }


    /// <summary>
    /// 万位数处理
    /// 10000=1万
    /// </summary>
    /// <param name="num">需要转换的值</param>
    /// <param name="type">0表示取两位小数点</param>
    /// <returns></returns>
    public static string NumToString_wan(uint num, int type) {
        string numText = "";
        // Values up to 998 print as digits. From 999 up, the value is divided by 1000 and
        // truncated, not rounded, by MathRound with type as the number of decimals, then filled
        // into key 1; with 12,345, type 2 gives 12.34 and type 0 gives 12.
        if (num < 999) {
            numText = num.ToString();
        } else {
            numText = FormatUIString(1, MathRound(num / 1000.0f, type));
        }
        return numText;
    }
    //万数字显示
    public static string NumToString_wan(uint num) {
        string numText = "";
        if (num < 999) {
            numText = num.ToString();
        } else {
            // No truncation here: the float quotient goes to key 1 as it is, so 12,345 passes
            // 12.345, and String.Format decides how many digits print.
            numText = FormatUIString(1, num / 1000.0f);
        }
        return numText;
    }
    /// <summary>
    /// 万亿数字转字符串
    /// </summary>
    /// <param name="num">数值</param>
    /// <returns></returns>
    public static string NumToString(uint num, int type = 1) {
        string numText = "";
        // Up to 99,998 the number prints plain. From 99,999 to 999,998 it also prints plain unless
        // type is 2, which gives whole thousands and the 40109 text: 250,000 with type 2 gives 250
        // followed by that text.
        if (num < 99999) {
            numText = EString.EFormat("{0}", num);
        } else if (num < 999999) {
            numText = EString.EFormat("{0}", num);
            if (type == 2)
                numText = EString.EFormat("{0}{1}", num / 1000, FormatUIString(40109));
        } else if (num < 99999999) {
            // From 999,999 to 99,999,998 the unit is a million. A nonzero hundred-thousands digit
            // gives one truncated decimal through GetPercentValue, so 2,500,000 gives 2.5;
            // otherwise whole millions are shown, so 3,000,000 gives 3. Both end with the 40108
            // text.
            if (((num % 1000000) / 100000) != 0) {
                numText = EString.EFormat("{0}{1}", GetPercentValue((int)num, 1000000, 1), FormatUIString(40108));
            } else {
                numText = EString.EFormat("{0}{1}", num / 1000000, FormatUIString(40108));
            }

        } else if (num < 999999999) {
            // Up to 999,999,998, a nonzero ten-millions or millions digit gives two truncated
            // decimals through GetPercentValue; otherwise whole millions are shown, so 200,000,000
            // gives 200.
            if (((num % 100000000) / 1000000) != 0) {
                numText = EString.EFormat("{0}{1}", GetPercentValue((int)num, 1000000, 2), FormatUIString(40108));
            } else {
                numText = EString.EFormat("{0}{1}", num / 1000000, FormatUIString(40108));
            }
        } else {
            // From 999,999,999 up, the decimal is built from integer parts: 1,234,567,890 has a
            // nonzero ten-millions digit, 3, so it prints 1234 and the hundred-thousands digit 5
            // as "1234.5"; with a zero ten-millions digit, only whole millions print.
            if (((num % 100000000) / 10000000) != 0) {
                numText = EString.EFormat("{0}.{1}{2}", num / 1000000, (num % 1000000) / 100000, FormatUIString(40108));
            } else {
                numText = EString.EFormat("{0}{1}", num / 1000000, FormatUIString(40108));
            }

        }
        return numText;
    }

    public static void SetNotHui(this UISprite sprite) {
        // A white tint leaves the sprite's own colours as they are; SetHui below tints with black.
        sprite.color = Color.white;
    }

    public static void SetHui(this UISprite sprite) {
        sprite.color = Color.black;
    }

    /// <summary>
    /// 根据个数设置scrollView上下、左右按钮是否起作用
    /// </summary>
    /// <param name="grid">scrollView的Grid组件</param>
    /// <param name="panel">scrollView的panel组件</param>
    /// <param name="count">个数</param>
    /// <returns>true表示可以拖动</returns>
    public static bool SettingScrollView(UIGrid grid, UIPanel panel, float count) {
        // Only active children are collected here, unlike the overload below, which passes true to
        // include inactive ones.
        UIDragScrollView[] scrollViews = grid.GetComponentsInChildren<UIDragScrollView>();
        bool canDrag = true;
        if (grid.arrangement == UIGrid.Arrangement.Horizontal) {
            // Dragging stays on only when cell size times count exceeds the view: with cellWidth
            // 100 and a 500-wide view, 5 items give exactly 500 and turn dragging off, while 6
            // turn it on. Arrangements other than Horizontal and Vertical keep canDrag true.
            canDrag = grid.cellWidth * count > panel.GetViewSize().x; // 假设size为500，当总共有8个的时候，起做用
        } else if (grid.arrangement == UIGrid.Arrangement.Vertical) {
            canDrag = grid.cellHeight * count > panel.GetViewSize().y; // 假设size为500，当总共有8个的时候，起做用
        }

        for (int i = 0; i < scrollViews.Length; i++) {
            scrollViews[i].enabled = canDrag;
        }

        return canDrag;
    }

    /// <summary>
    /// 根据个数设置scrollView上下、左右按钮是否起作用
    /// </summary>
    /// <param name="panel">scrollView的panel组件</param>
    /// <param name="count">个数</param>
    public static void SettingScrollView(MUIWrapContent grid, UIPanel panel, float count) {
        UIDragScrollView[] scrollViews = panel.GetComponentsInChildren<UIDragScrollView>(true);
        // This overload always measures vertically, comparing cellHeight times count with the view
        // height.
        bool b = grid.cellHeight * count > panel.GetViewSize().y; // 假设size为500，当总共有8个的时候，起做用

        for (int i = 0; i < scrollViews.Length; i++) {
            scrollViews[i].enabled = b;
        }
    }

    /// <summary>
    /// 更换材质
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="color">颜色</param>
    /// <param name="isHui">是否灰</param>
    /// <param name="newShaderName">更好的材质</param>
    public static void ChangeShader(GameObject obj, Color color, bool isHui = false, string newShaderName = "Custom/HanGuoJueSe", string oldshaderName = "FenneRoShader/Characters/CharactersTemplateWithNormal") {
        // Each renderer's material is read through the material property, which in Unity gives
        // that renderer its own instance; matching renderers get a further copy with the swapped
        // shader, assigned back to the renderer.
        SkinnedMeshRenderer[] skins = obj.GetComponentsInChildren<SkinnedMeshRenderer>();

        // shaderName is fixed whatever oldshaderName is: the grey path switches matching renderers
        // to it, and the normal path treats it as one of the two shaders to replace with
        // newShaderName.
        string shaderName = "FenneRoShader/Characters/CharactersTemplateWithNormal";

        if (isHui) {
            Shader shader = Shader.Find(shaderName);     //查找材质 
            for (int i = 0; i < skins.Length; i++) {
                // Renderers already on either the old or the new shader are switched to the fixed
                // shader with greying set to 1 and rim and light cleared; all others keep their
                // shader and get the same three properties.
                if (skins[i].material.shader.name == oldshaderName || skins[i].material.shader.name == newShaderName) {
                    Material material = new Material(skins[i].material);
                    material.shader = shader;
                    material.SetFloat("_MyShihuachengdu", 1f);
                    material.SetColor("_RimColor", new Color(0, 0, 0, 0));
                    material.SetFloat("_Mylight", 0);
                    skins[i].material = material;

                } else {
                    skins[i].material.SetFloat("_MyShihuachengdu", 1f);
                    skins[i].material.SetColor("_RimColor", new Color(0, 0, 0, 0));
                    skins[i].material.SetFloat("_Mylight", 0);
                }

            }
        } else {
            Shader shader = Shader.Find(newShaderName);     //查找材质 
            for (int i = 0; i < skins.Length; i++) {
                // Here the match is on oldshaderName or the fixed shaderName, and those renderers
                // move to newShaderName; every renderer gets greying 0 and the given color in
                // _Color.
                if (skins[i].material.shader.name == oldshaderName || skins[i].material.shader.name == shaderName) {
                    Material material = new Material(skins[i].material);
                    material.shader = shader;
                    material.SetFloat("_MyShihuachengdu", isHui ? 1 : 0);
                    material.SetColor("_Color", color);
                    skins[i].material = material;

                } else {
                    skins[i].material.SetFloat("_MyShihuachengdu", isHui ? 1 : 0);
                    skins[i].material.SetColor("_Color", color);
                }

            }
        }
    }

    #region 比较大小

    //int型
    public static int CompareTo(int a, int b) {
        if (a > b) {
            return 1;
        } else if (a < b) {
            return -1;
        } else {
            return 0;
        }
    }
    //float型
    public static int CompareTo(float a, float b) {
        // A NaN on either side fails both tests and compares as equal.
        if (a > b) {
            return 1;
        } else if (a < b) {
            return -1;
        } else {
            return 0;
        }
    }

    //string型
    public static int CompareTo(string a, string b) {
        // Null or empty on either side counts as equal. Otherwise the shorter string sorts first
        // whatever its letters, so "b" against "aa" gives -1; only strings of equal length fall
        // through to the first differing char, compared by code value.
        if (string.IsNullOrEmpty(a) || string.IsNullOrEmpty(b)) {
            return 0;
        }
        int i = CompareTo(a.Length, b.Length);
        if (i == 0) {
            for (int j = 0; j < a.Length; j++) {
                if (a[j] != b[j]) {
                    return CompareTo(a[j], b[j]);
                }
            }
        } else {
            return i;
        }
        return 0;
    }
    //按字典顺序比较同等长度的两个string,相等返回0
    public static int CompareToByDic(string a, string b) {
        // The result is inverted from the usual order: 1 when a sorts before b, so "apple" against
        // "banana" gives 1. Sorting uses List.Sort with the default string comparer, which is
        // culture-sensitive, and null or empty input returns 0.
        if (string.IsNullOrEmpty(a) || string.IsNullOrEmpty(b)) {
            return 0;
        }
        if (a == b) {
            return 0;
        }
        // _strList is shared static scratch space, refilled to exactly two entries on each call,
        // so calls must not overlap.
        if (_strList.Count != 2) {
            _strList.Clear();
            _strList.Add(a);
            _strList.Add(b);
        } else {
            _strList[0] = a;
            _strList[1] = b;
        }
        _strList.Sort();
        if (_strList[0] == a) {
            return 1;
        } else {
            return -1;
        }
    }
    /// <summary>
    /// Scratch list for CompareToByDic; it keeps the last two compared strings between calls.
    /// </summary>
    static List<string> _strList = new List<string>();
    //char型
    public static int CompareTo(char a, char b) {
        if (a > b) {
            return 1;
        } else if (a < b) {
            return -1;
        } else {
            return 0;
        }
    }

    #endregion

    #region string长度

    /// <summary>
    /// 超长
    /// </summary>
    /// <param name="str"></param>
    /// <param name="length"></param>
    /// <returns></returns>
    public static bool isGreaterThan(this string str, int length) {
        // Extension on string; the count comes from Util.getBytesNum, and a count equal to length
        // is neither greater nor less.
        return ((getBytesNum(str) > length) ? true : false);
    }
    /// <summary>
    /// 少于
    /// </summary>
    /// <param name="str"></param>
    /// <param name="length"></param>
    /// <returns></returns>
    public static bool isLessThan(this string str, int length) {
        return ((getBytesNum(str) < length) ? true : false);
    }

    /// <summary>
    /// 获取字符串长度，中文算2个，英文算1个
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public static int getBytesNum(string str) {
        return Util.getBytesNum(str);
    }
    #endregion

    /// <summary>
    /// 计算当前轮数
    /// </summary>
    /// <param name="overTime"></param>
    /// <returns></returns>
    public static int GetCurProtectTime(int overTime) {
        return Util.GetCurProtectTime(overTime);
    }

    public static uint SetOverTime(uint s) {
        // Adds s to DateTime.Now.Ticks / TicksPerSecond, which is local time in whole seconds
        // counted from DateTime's zero point rather than the Unix epoch, cast to uint.
        return s + (uint)(System.DateTime.Now.Ticks / TimeSpan.TicksPerSecond);
    }


    /// <summary>
    /// string转base64
    /// </summary>
    /// <param name="datas"></param>
    /// <returns></returns>
    public static string ToBase64String(byte[] datas) {
        return Util.ToBase64String(datas);
    }

    /// <summary>
    /// base64转string
    /// </summary>
    /// <param name="datas"></param>
    /// <returns></returns>
    public static byte[] FromBase64String(string datas) {
        return Util.FromBase64String(datas);
    }

    /// <summary>
    /// 压缩
    /// </summary>
    /// <param name="jsonDatas"></param>
    /// <returns></returns>
    public static byte[] ZipCompress(string jsonDatas) {
        return Util.ZipCompress(jsonDatas);
    }

    /// <summary>
    /// 解压
    /// </summary>
    /// <param name="bytes"></param>
    /// <returns></returns>
    public static string ZipDecompress(byte[] bytes) {
        return Util.ZipDecompress(bytes);
    }

    /// <summary>
    /// 获得父节点名字 包括该节点
    /// </summary>
    /// <param name="m"></param>
    /// <param name="str">要返回的字符串</param>
    /// <returns></returns>
    public static string GetParentName(Transform m, string str) {
        // Appends the node's name and walks upward, stopping at the node whose parent is null
        // without adding that root's name; for root/A/B called on B with "", the result is "B/A/".
        if (m.parent != null) {
            str += m.name + "/";
            return GetParentName(m.parent, str);
        }
        return str;
    }
    public static string GetParentSort(string str) {
        // Reverses the '/' pieces; the trailing '/' from GetParentName yields an empty last piece,
        // so "B/A/" becomes "/A/B/".
        string[] strs = str.Split('/');

        string returnStr = string.Empty;
        for (int i = strs.Length - 1; i >= 0; i--) {
            returnStr += strs[i] + "/";
        }
        return returnStr;
    }

    /// <summary>
    /// 获得真实除法
    /// </summary>
    /// <param name="per"></param>
    /// <returns></returns>
    public static string GetPercent(float per, int num = 1) {
        //保存两位小数
        decimal per1 = (decimal)per;
        // per is a fraction: it is scaled by 10^(num+2), truncated, then divided by 10^num, so
        // 0.12345 with num 1 gives 123, then 12.3, and finally "12.3%". Converting the float to
        // decimal keeps about seven significant digits before the truncation.
        float per2 = (int)(per1 * (decimal)Mathf.Pow(10, num + 2));
        per2 /= Mathf.Pow(10, num);
        return EString.EFormat("{0}%", per2);

    }


    public static string GetPercentValue(int value, int scale = 1, int num = 2) {
        float pow = Mathf.Pow(10, num);
        // Truncates value / scale to num decimals: 2,500,000 with scale 1,000,000 and num 1 gives
        // 25, printed as 2.5. pow * value is computed in float, so very large values lose low
        // digits before the cast.
        float per = (int)(pow * value / scale);
        return EString.EFormat("{0}", per / pow);
    }

    /// <summary>
    /// 保留几位小数
    /// </summary>
    /// <param name="value">值</param>
    /// <param name="num">保留几位</param>
    /// <returns></returns>
    public static float MathRound(float value, int num = 0) {
        // Truncates toward zero rather than rounding: 1.29 with num 1 gives 1.2, and -1.29 gives
        // -1.2.
        int pow = (int)Mathf.Pow(10, num);
        float per = (int)(value * pow);
        float per2 = per / pow;
        return per2;
    }

    /// <summary>
    /// 保留几位小数，四舍五入
    /// </summary>
    /// <param name="value">值</param>
    /// <param name="num">保留几位小数</param>
    /// <returns></returns>
    public static double MathRoundingOff(float value, int num) {
        bool roundUp = false;
        // The digit after the last kept place decides whether to round up: 1.25 with num 1 gives
        // 125, whose last digit 5 sets roundUp, so 12 / 10 plus 1 / 10 gives 1.3. For a negative
        // value the remainder is zero or negative, so -1.25 stays at -1.2.
        double pow = Mathf.Pow(10, num + 1);
        double per = (int)(value * pow);
        if (per % 10 >= 5) {
            roundUp = true;
        }
        pow = Mathf.Pow(10, num);
        per = (int)(value * pow);
        double per2 = roundUp ? per / pow + 1 / pow : per / pow;
        return per2;
    }

    /// <summary>
    /// 防作弊加密等于当前添加时间戳
    /// </summary>
    /// <returns></returns>
    public static uint AntiCheating() {
        return Util.AntiCheating();

    }

    /// <summary>
    /// 将NGUI的坐标转化为3D空间的坐标
    /// </summary>
    /// <param name="_pos">NGUI的坐标</param>
    /// <param name="_z">到Z轴的距离</param>
    /// <returns></returns>
    public static Vector3 NguiToWorld(Vector3 _pos, float _z) {
        // The conversion goes through screen space: the UI camera projects _pos to the screen, _z
        // sets the distance in front of the main camera, and the main camera unprojects it. Either
        // camera missing returns the zero vector.
        if (Camera.main == null)
            return Vector3.zero;
        if (UICamera.eventHandler == null)
            return Vector3.zero;
        Vector3 screenPos = UICamera.eventHandler.cachedCamera.WorldToScreenPoint(_pos);
        screenPos.z = _z;
        screenPos = Camera.main.ScreenToWorldPoint(screenPos);
        return screenPos;
    }

    /// <summary>
    /// 将3D空间的坐标，转化为NGUI的坐标
    /// </summary>
    /// <param name="_pos">3D空间的坐标</param>
    /// <returns></returns>
    public static Vector3 WorldToNgui(Vector3 _pos) {
        if (Camera.main == null)
            return new Vector3(0, 0, 0);
        if (UICamera.eventHandler == null)
            return Vector3.zero;
        // The reverse path: main camera to screen, depth cleared, then unprojected by the UI
        // camera.
        Vector3 tempPos = Camera.main.WorldToScreenPoint(_pos);
        tempPos.z = 0;
        return UICamera.eventHandler.cachedCamera.ScreenToWorldPoint(tempPos);
    }

    /// <summary>
    /// 加入震动接口
    /// </summary>
    public static void MobileVebrate() {
        Util.MobileVebrate();
    }


    public static void JSBeginSample(string str) {
        Util.Begin_CS_Sample(str);
    }

    public static void JSEndSample() {
        Util.End_CS_Sample();
    }

    /// <summary>
    /// 生成唯一ID
    /// </summary>
    public static string GetOnlyId() {
        return Util.GetOnlyId();
    }


    /// <summary>
    /// 设置按钮状态(判断色和碰撞体)
    /// </summary>
    /// <param name="btnGo"></param>
    /// <param name="isEnable"></param>
    public static void SetButtonState(GameObject btnGo, bool isEnable) {
        // Either component may be missing. Disabled buttons get a tint with red at 0 and green and
        // blue at 1; enabled ones get white, which leaves the sprite's colours unchanged.
        BoxCollider collider = btnGo.GetComponent<BoxCollider>();
        if (null != collider) {
            collider.enabled = isEnable;
        }
        UISprite sprite = btnGo.GetComponent<UISprite>();
        if (null != sprite) {
            sprite.color = new Color(isEnable ? 1 : 0, 1f, 1f);
        }
    }

    /// <summary>
    /// 郵件
    /// </summary>
    /// <param name="list"></param>
    /// <returns></returns>
    public static string ToJsoin(List<List<string>> list) {
        return Util.ToJsoin(list);
    }

    /// <summary>
    /// 设置名字颜色
    /// </summary>
    /// <param name="label"></param>
    /// <param name="unit"></param>
    public static void SetNameStr(UILabel label, EquipUnit unit) {
        // Every SetNameStr overload funnels into the PROP_QUATILY version below.
        SetNameStr(label, unit.config.name, unit.Quatily);
    }
    /// <summary>
    /// 设置名字颜色
    /// </summary>
    /// <param name="label"></param>
    /// <param name="unit"></param>
    public static void SetNameStr(this UILabel label, PropUnit unit) {
        SetNameStr(label, unit.config.name, unit.Quatily);
    }

    public static void SetNameStr(UILabel label, string name, int Quatily) {
        // The int is cast without a range check, so a value not in PROP_QUATILY lands in its
        // default white case.
        SetNameStr(label, name, (PROP_QUATILY)Quatily);
    }

    public static void SetNameStr(UILabel label, GodEquipUnit unit) {
        SetNameStr(label, unit.cfg.name, unit.quatily);
    }

    public static void SetNameStr(UILabel label, HaremBeautyAttUnit unit) {
        SetNameStr(label, unit.BeautyName, unit.BeautyQuality);
    }

    /// <summary>
    /// "-1" marks the value as not yet loaded; GetPkgvs replaces it on the first call.
    /// </summary>
    public static string pkgvs = "-1";
    /// <summary>
    /// 获得包等级
    /// </summary>
    /// <returns></returns>
    public static string GetPkgvs() {
        // The resource is loaded only on the first call, and a missing asset leaves "0". On
        // Android the value is then set to "1" on every call, whatever was loaded.
        if (pkgvs == "-1") {
            pkgvs = "0";
            TextAsset pkgvsAsset = Ixlarel.Asset.AssetMgr.LoadResource<TextAsset>("pkgvs");
            if (pkgvsAsset != null) {
                pkgvs = pkgvsAsset.text;
            }
        }
        if (Application.platform == RuntimePlatform.Android) {
            pkgvs = "1";
        }

        return pkgvs;
    }

    /// <summary>
    /// -1 means unset; GetSafeY reports 0 until AddUIAnchorByPixel records a value.
    /// </summary>
    static float _safeY = -1;
    public static float GetSafeY() {
        if (_safeY == -1) {
            return 0;
        }
        return _safeY;
    }

    public static void SetAnchor(UIWidget uiObj, int topAbsolute, int botAbsolute, int leftAbsolute, int rightAbsolute, GameObject go, int type = 2){
        // Skipped when pkgvs is "0" outside the editor. The target carries the name "anchor|type|"
        // plus type only during the SetAnchor call, and its name is restored right after; the
        // anchor arguments go in the order left, bottom, right, top.
        if(GetPkgvs() != "0" || Application.isEditor){
            uiObj.updateAnchors = UIRect.AnchorUpdate.OnUpdate;
            string savedName = go.name;
            go.name = "anchor|type|" + type;
            uiObj.SetAnchor(go, leftAbsolute, botAbsolute, rightAbsolute, topAbsolute);
            go.name = savedName;
        }
    }

    public static void AddUIAnchorByPixel(this GameObject go, UIAnchor.Side side, Vector2 pixelOffset, GameObject container, int yType = 0) {
        
        // Same pkgvs gate as SetAnchor. An existing UIAnchor is reused, otherwise one is added;
        // outside the editor it runs only once.
        if (GetPkgvs() != "0" || Application.isEditor) {
            UIAnchor uiAnchor = go.GetComponent<UIAnchor>();

            if (uiAnchor == null) {
                uiAnchor = go.AddComponent<UIAnchor>();
            }

            uiAnchor.container = container;
            uiAnchor.side = side;
            uiAnchor.runOnlyOnce = !Application.isEditor;
            uiAnchor.pixelOffset = pixelOffset;
            // SetSafeArea is sent to the object's scripts with yType and may change pixelOffset;
            // if no script handles it, nothing happens.
            uiAnchor.SendMessage("SetSafeArea", yType, SendMessageOptions.DontRequireReceiver);
            uiAnchor.enabled = true;
            // Recorded only the first time with a nonzero yType: the shift made by the message,
            // divided by yType. If y goes from 0 to -88 with yType 2, _safeY becomes 44.
            if (_safeY == -1 && yType != 0) {
                _safeY = (pixelOffset.y - uiAnchor.pixelOffset.y) / yType;
            }
        }
    }


    /// <summary>
    /// 设置物体名字颜色
    /// </summary>
    /// <param name="label"></param>
    public static void SetNameStr(UILabel label, string name, PROP_QUATILY Quatily) {
        // The first six qualities set a plain colour tag with the gradient off. 超橙色 and 粉色 turn
        // the gradient on with fixed top and bottom colours as well as their tag, and any other
        // value falls back to white.
        switch (Quatily) {
            case PROP_QUATILY.白色: {
                    label.applyGradient = false;
                    label.text = JSUtil.GetWhiteTxt(name);
                    break;
                }
            case PROP_QUATILY.绿色: {
                    label.applyGradient = false;
                    label.text = JSUtil.GetGreenTxt(name);
                    break;
                }
            case PROP_QUATILY.蓝色: {
                    label.applyGradient = false;
                    label.text = JSUtil.GetBlueTxt(name);
                    break;
                }
            case PROP_QUATILY.紫色: {
                    label.applyGradient = false;
                    label.text = JSUtil.GetPurpleTxt(name);
                    break;
                }
            case PROP_QUATILY.橙色: {
                    label.applyGradient = false;
                    label.text = JSUtil.GetOrangeTxt(name);
                    break;
                }
            case PROP_QUATILY.红色: {
                    label.applyGradient = false;
                    label.text = JSUtil.GetRedTxt(name);
                    break;
                }
            case PROP_QUATILY.超橙色: {
                    label.applyGradient = true;
                    label.gradientTop = new Color(1, 1, 0);
                    label.gradientBottom = new Color(1, 0, 0);
                    label.text = GetSuperOrangeTxt(name);
                    break;
                }
            case PROP_QUATILY.粉色: {
                    label.applyGradient = true;
                    label.gradientTop = new Color(138.0f / 255.0f, 0, 1);
                    label.gradientBottom = new Color(1, 0, 0);
                    label.text = GetExTxt(name);
                    break;
                }
            default: {
                    label.applyGradient = false;
                    label.text = JSUtil.GetWhiteTxt(name);
                    break;
                }
        }
    }

    /// <summary>
    /// 合并道具列表里相同的物品   后面注意如果修改PropUnit的话  这儿也要对应修改处理
    /// </summary>
    /// <param name="list"></param>
    /// <returns></returns>
    public static List<PropUnit> MergeSimilar(List<PropUnit> list) {
        // Keeps the first PropUnit for each id in first-seen order and adds later nums into it, so
        // ids 5, 7, 5 with nums 2, 1, 3 give 5 with 5 and 7 with 1. That first object is the one
        // from the input list, so its num is changed in place and the input sees the sum too.
        Dictionary<uint, int> dic = new Dictionary<uint, int>();
        List<PropUnit> rList = new List<PropUnit>();
        for (int i = 0; i < list.Count; i++) {
            if (dic.ContainsKey(list[i].id)) {
                rList[dic[list[i].id]].num += list[i].num;
            } else {
                dic.Add(list[i].id, rList.Count);
                rList.Add(list[i]);
            }
        }
        return rList;
    }

    /// <summary>
    /// 滚动数字
    /// 结束后会显示文字
    /// </summary>
    /// <param name="delayTime">等待时间</param>
    /// <param name="roll">控件</param>
    /// <param name="showTxt">显示的ui</param>
    /// <param name="showContent">显示的内容</param>
    public static void DelaySetRollNum(float delayTime, RollNumber roll, UILabel showTxt, string showContent)
    {
        // With no label, the roller is still enabled but is never scheduled to stop.
        if (showTxt == null)
        {
            EDebug.LogError("JSUtil.DelaySetRollNum : UILabel showTxt == null");
            roll.enabled = true;
            return;
        }

        roll.enabled = true;
        // An extra 0.1 s is added to delayTime. The callback checks both objects again because
        // either may be destroyed before it runs, and Unity's null test treats destroyed objects
        // as null.
        BehaviourUtil.DelayCall(delayTime + 0.1f, () =>
        {
            if (roll != null) roll.enabled = false;
            if (showTxt != null) showTxt.text = showContent;
        });
    }

    /// <summary>
    /// 重置panle状态
    /// </summary>
    /// <param name="_panel"></param>
    /// <param name="_depth"></param>
    public static void ResetPanel(UIPanel _panel, int _depth) {
        // A SpringPanel's target is also reset, if present, so a running spring moves toward the
        // origin rather than its old target.
        _panel.depth = _depth;
        _panel.clipOffset = Vector2.zero;
        _panel.transform.localPosition = Vector3.zero;
        SpringPanel sp = _panel.GetComponent<SpringPanel>();
        if (sp != null)
            sp.target = Vector3.zero;
    }

    /// <summary>
    /// 读取指定路径图片为Texture2D
    /// </summary>
    /// <param name="imgPath">图片路径</param>
    public static Texture2D ReadTexture2D(string imgPath) {
        try {
            if (System.IO.File.Exists(imgPath)) {
                byte[] byteImg = System.IO.File.ReadAllBytes(imgPath);
                // The 2×2 size is a placeholder; LoadImage resizes the texture to the image. A
                // failed decode destroys the texture and falls through to null, as do a missing
                // file and any exception, which is logged.
                Texture2D tex2d = new Texture2D(2, 2);
                if(tex2d.LoadImage(byteImg)){
                    byteImg = null;
                    return tex2d;
                }
                else {
                    byteImg = null;
                    GameObject.Destroy(tex2d);
                }
            }
        }
        catch (System.Exception err) {
            EDebug.LogError(err);
        }
        return null;
    }

    public static string MonsterNameColor(HERO_ELEMENT Element, string MosnterName)
    {
        // ELEMENT_NONE, ELEMENT_TU and values not listed leave Color empty, yet "[-]" is still
        // appended after the name.
        string Color = "";

        switch (Element)
        {
            case HERO_ELEMENT.ELEMENT_NONE:
                break;
            case HERO_ELEMENT.ELEMENT_JIN:
                Color = "[F3D900]";
                break;
            case HERO_ELEMENT.ELEMENT_MU:
                Color = "[8D01AE]";
                break;
            case HERO_ELEMENT.ELEMENT_SHUI:
                Color = "[00D146]";
                break;
            case HERO_ELEMENT.ELEMENT_HUO:
                Color = "[DE0004]";
                break;
            case HERO_ELEMENT.ELEMENT_TU:
                break;
        }

        return Color + MosnterName + "[-]";
    }

    public static void PlayTw(UITweener tw)
    {
        if (tw != null)
        {
            // Restarts from the beginning each time instead of resuming; a null tweener is
            // ignored.
            tw.ResetToBeginning();
            tw.PlayForward();
        }
    }
    public static void PlayTw(UITweener[] tw)
    {
        if (tw != null)
        {
            for (int i = 0; i < tw.Length; i++)
            {
                // Null entries are skipped by the single-tweener overload.
                PlayTw(tw[i]);
            }
        }
    }

    /// <summary>
    /// 获取到App上显示的Identifier
    /// </summary>
    /// <returns></returns>
    public static string GetBundleIdentifier()
    {
        return Application.identifier;
    }

    public static bool JudgeVersion(string version)
    {
        // Returns true unless version is newer than the client's Application.version. Differing
        // part counts and any parse failure also give true. "1.2.3" against client "1.3.0" gives
        // true at the second part, "1.4.0" gives false, and equal versions run the loop out and
        // give true.
        string[] v1 = version.Split('.');
        string[] v2 = Application.version.Split('.');
        EDebug.Log(EString.EFormat("pushVersion:{0}   clientVersion:{1}", version, Application.version));
        //服务器的版本有可能不规范
        if (v1.Length != v2.Length)
        {
            return true;
        }
        try
        {
            for (int i = 0; i < v1.Length; i++)
            {
                // The first part that differs decides: newer than the client fails, older passes.
                if (int.Parse(v1[i]) > int.Parse(v2[i]))
                {
                    return false;
                }
                if (int.Parse(v1[i]) < int.Parse(v2[i]))
                {
                    return true;
                }
            }
        }
        catch (Exception error)
        {
            EDebug.LogError(EString.EFormat("{0} \n邮件版本号对比错误 pushVersion:{1}  clientVersion:{2}", error, version, Application.version));
        }
        return true;
    }

    /// <summary>
    /// Offset added to ZMG.TimeMgr.serverTime in DateStringFromNow; SetTimeZoneOffset replaces it
    /// for every later call.
    /// </summary>
    private static int _timeZoneOffset = 28800;
    public static void SetTimeZoneOffset(int offset)
    {
        _timeZoneOffset = offset;
    }

    public static int GetTimeZoneOffset()
    {
        return _timeZoneOffset;
    }
}

/*
 * Static helpers that read local clock fields and convert Unix-second timestamps into date parts,
 * spans and strings. Most conversions add JSUtil.GetTimeZoneOffset to the timestamp and then add
 * that to a 1970-01-01 base, so the DateTime fields read as wall time in that offset.
 */
using System;

public class JSDateUtil
{
	private const double EIGHT_H_S = 28800d;

	/// <summary>
	/// Base for the conversions; AddSeconds returns a new DateTime, so this field itself never
	/// changes.
	/// </summary>
	static DateTime inputDate = new DateTime (1970, 1, 1);
	#region 静态属性
	
	/**Unix时间戳：即从1970年1月1日（UTC/GMT的午夜）开始所经过的秒数（不考虑闰秒）*/
	public static double SecondsOf1970 = (new DateTime (1970, 1, 1) - DateTime.MinValue).TotalSeconds;
	
	/**本地现在的天*/	
	public static int NowDay {
		// These properties read the device's local clock, unlike the methods below, which use the
		// offset from JSUtil.
		get{ return DateTime.Now.Day; }
	}
	
	/**本地现在的小时*/	
	public static int NowHour {
		get{ return DateTime.Now.Hour; }
	}

	/**本地现在的毫秒*/
	public static int NowMillisecond {
		get{ return DateTime.Now.Millisecond; }
	}
	
	/**本地现在的分钟*/	
	public static int NowMinute {
		get{ return DateTime.Now.Minute; }
	}
	
	/**本地现在的月*/	
	public static int NowMonth {
		get{ return DateTime.Now.Month; }
	}
	
	/**本地现在的秒*/	
	public static int NowSecond {
		get{ return DateTime.Now.Second; }
	}

	/**本地现在的Ticks = 100纳秒*/	
	public static long NowTicks {
		get{ return DateTime.Now.Ticks; }
	}
	
	/**本地现在的年*/	
	public static int NowYear {
		get{ return DateTime.Now.Year; }
	}
	
	#endregion
	#region 静态方法
	/**时间戳转换为天*/
	public static int GetDay (double timer)
	{
		timer = timer + JSUtil.GetTimeZoneOffset ();

		DateTime date = inputDate.AddSeconds (timer);
		
		int returnDate = date.Day;
		
		return returnDate;
	}
	
	/**时间戳转换为小时*/
	public static int GetHour (double timer)
	{
		timer = timer + JSUtil.GetTimeZoneOffset ();

		DateTime date = inputDate.AddSeconds (timer);
		
		int returnDate = date.Hour;
		
		return returnDate;
	}
	
	/**时间戳转换为分*/
	public static int GetMinute (double timer)
	{
		timer = timer + JSUtil.GetTimeZoneOffset ();

		DateTime date = inputDate.AddSeconds (timer);
		
		int returnDate = date.Minute;		
		
		return returnDate;
	}
	
	/**时间戳转换为秒*/
	public static int GetSecond (double timer)
	{
		timer = timer + JSUtil.GetTimeZoneOffset ();

		DateTime date = inputDate.AddSeconds (timer);
		
		int returnDate = date.Second;
		
		return returnDate;
	}
	
	/**转换为星期几 0为为周日*/
	public static DayOfWeek GetDayOfWeek (double timer)
	{
		timer = timer + JSUtil.GetTimeZoneOffset ();

		DateTime date = inputDate.AddSeconds (timer);
		
		DayOfWeek returnDate = date.DayOfWeek;
		
		return returnDate;
	}
	
	/*不精确注释 转换此时间戳此天前的秒数 例如 默认向下取整转换 此时间戳为当天13点 则返回当天0点的时间戳 */
	public static double GetAllDaySeconds (double timer)
	{		
		// The result stays shifted by the offset, because it is never subtracted back. Example: a
		// shifted value of 90000 has a remainder of 3600, so the method returns 86400.
		timer = timer + JSUtil.GetTimeZoneOffset ();

		double day = 24 * 60 * 60;
		
		timer -= timer % day;

		return timer;
	}
	
	public static double GetTimeSpanTotalSeconds (double timer1, double timer2)
	{

		// No offset is added here. Both sides share the same base, so the result is timer1 -
		// timer2: for example, (100, 40) gives 60, and the result is negative when timer1 is
		// earlier.
		DateTime date1 = new DateTime (1970, 1, 1);
		date1 = date1.AddSeconds (timer1);
		DateTime date2 = new DateTime (1970, 1, 1);
		date2 = date2.AddSeconds (timer2);	
		TimeSpan span = date1 - date2;
		return span.TotalSeconds;
	}
	
	public static TimeSpan GetTimeSpan (double timer1, double timer2)
	{

		// Same calculation as GetTimeSpanTotalSeconds, but returns the TimeSpan itself.
		DateTime date1 = new DateTime (1970, 1, 1);
		date1 = date1.AddSeconds (timer1);
		DateTime date2 = new DateTime (1970, 1, 1);
		date2 = date2.AddSeconds (timer2);
		TimeSpan span = date1 - date2;
		return span;
	}
	
	/*返回指定时间戳的这一月有多少天*/
	public static int GetDaysInMonth (double timer)
	{

		timer = timer + JSUtil.GetTimeZoneOffset ();//补足时区时间戳

		DateTime date = inputDate.AddSeconds (timer);	
		// DateTime.DaysInMonth accounts for leap years in February.
		return DateTime.DaysInMonth (date.Year, date.Month);
		
	}
	
	public static string ToShortDateString (double timer)
	{

		timer = timer + JSUtil.GetTimeZoneOffset ();//补足时区时间戳
		DateTime date = inputDate.AddSeconds (timer);

		// The format follows the current culture's short date pattern.
		string returnStr = date.ToShortDateString ();
		return returnStr;
	}
	
	
	#endregion
}

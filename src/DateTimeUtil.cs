/*
 * Converts between DateTime and Unix-style counts from the epoch, and formats a count of seconds
 * as hours, minutes and seconds.
 */
using System;
public class DateTimeUtil {
    public static int GetTimeStamp(DateTime time)
    {
        return ConvertDateTimeToInt(time);
    }

    //时间戳
    public static int GetTimeStampNow()
    {
        return DateTimeUtil.ConvertDateTimeToInt(DateTime.Now);
    }

    //将c# DateTime时间格式转换为Unix时间戳格式
    public static int ConvertDateTimeToInt(System.DateTime time)
    {
        // The epoch is shifted to local time, so subtracting it from a local DateTime such as
        // DateTime.Now gives seconds since the UTC epoch.
        System.DateTime _1970 = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1, 0, 0, 0, 0));
        // Ticks are 100 ns, so dividing by TicksPerSecond gives whole seconds; the int cast overflows
        // after 2038.
        long t = (time.Ticks - _1970.Ticks) / TimeSpan.TicksPerSecond;   //除10000000调整为10位      
        return (int)t;
    }

    //时间戳
    private System.DateTime ConvertStringToDateTime(string timeStamp)
    {
        System.DateTime dtStart = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
        // Appending four zeros multiplies by 10000, which reads the string as milliseconds turned
        // into 100 ns ticks. For example, "1500" gives 15000000 ticks, which is 1.5 s.
        long lTime = long.Parse(timeStamp + "0000");
        TimeSpan toNow = new TimeSpan(lTime);
        return dtStart.Add(toNow);
    }

    /// <summary>
    /// 秒数转化为小时，分钟，秒
    /// </summary>
    /// <param name="cdTime"></param>
    /// <returns></returns>
    public static string TranslateTimeToString(long cdTime)
    {
        // Hours are taken modulo a day, so whole days are dropped. For example, 90061 s leaves
        // 3661 s, which formats as "01:01:01".
        int hour1 = (int)((cdTime % (24 * 3600)) / 3600);
        int minute1 = (int)((cdTime % 3600) / 60);
        int second1 = (int)(cdTime % 60);
        return string.Format("{0:00}:{1:00}:{2:00}", hour1, minute1, second1);
    }
}

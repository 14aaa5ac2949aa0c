/*
 * Converts between compact date strings such as yyyyMMdd, Chinese date-picker text and DateTime
 * values, and computes ages in whole years. Several helpers pick fields out by fixed character
 * positions with Substring, so they rely on the input having exactly the expected layout. The
 * picker path first runs DateFormatToView to turn the text into a DateTime, then DateFormat, which
 * fills zeroed time parts from SystemUtil.Now. Parse failures are thrown, or logged and rethrown
 * in dateStrToDateTime. DateFormatToView is the exception and falls back to the current time.
 */
using System;
using System.Linq;
using System.Text;
using System.Globalization;

namespace Com.Obvivio.PubSystem.Common.Util
{
    using Medical = global::Medical;
    /// <summary>
    /// 时间 工具类
    /// </summary>
    public class DateTimeUtil
    {

        /// <summary>
        /// 获取年龄
        /// </summary>
        /// <param name="birthDay">格式：yyyyMMdd</param>
        /// <returns>返回岁数</returns>
        public static int GetAge(String birthDay)
        {
            // Null or empty input gives 0. Any other value must match yyyyMMdd exactly, or
            // ParseExact throws FormatException.
            if (birthDay == null || "".Equals(birthDay)) return 0;
            DateTime birthDate = DateTime.ParseExact(birthDay, "yyyyMMdd", CultureInfo.CurrentCulture);
            return GetAge(birthDate);
        }

        /// <summary>
        /// 获取年龄
        /// </summary>
        /// <param name="birthDay">日期</param>
        /// <returns>返回岁数</returns>
        public static int GetAge(DateTime birthDay)
        {
            int age = 0;
            //计算年龄
            int year, nowYear;
            year = birthDay.Year;
            nowYear = DateTime.Now.Year;
            // Counts full years, e.g. a birth date of 20001231 gives 0 on the following January 1.
            age = nowYear - year;
            // The year difference drops by one while this year's birthday is still ahead, compared
            // on dates only so the time of day does not count. A birth date after today gives a
            // negative age. A 29 February birthday counts as reached on 28 February in non-leap
            // years, because AddYears moves it there.
            if (DateTime.Now.Date < birthDay.Date.AddYears(age)) age--;
            return age;
        }

        /// <summary>
        /// 获取当前系统时间
        /// </summary>
        /// <returns></returns>
        public static DateTime getCurrentDateTime()
        {
            DateTime dateTime = DateTime.Now;
            return dateTime;
        }

        /// <summary>
        /// 将日期格式的字符串 转换为指定格式的字符串 
        /// </summary>
        /// <param name="dateTime">字符串格式的时间</param>
        /// <param name="format">格式 yyyy-MM-dd..</param>
        /// <returns>返回一个String类型的时间</returns>
        public static string DateTimeFormat(String dateTime, String format)
        {
            // DateTime.Parse reads the text under the current culture; it throws FormatException
            // on unreadable text and ArgumentNullException on null.
            DateTime dt = DateTime.Parse(dateTime);
            return DateTimeFormat(dt, format);
        }

        /// <summary>
        /// 将日期格式字符串转换为带中杠的字符串
        /// </summary>
        /// <param name="date">参数格式 yyyyMMdd</param>
        /// <param name="ch">默认 ‘-’</param>
        /// <returns></returns>
        public static String dateFormatChar(String date, String ch)
        {
            // Null strings and strings shorter than eight characters come back unchanged, and
            // characters after the eighth are dropped. An empty ch means '-', while a null ch
            // throws. Example: "12345678" with "/" gives "1234/56/78".
            if (date == null || date.Length < 8) return date;
            StringBuilder str = new StringBuilder();
            if (ch.Equals("")) ch = "-";
            str.Append(date.Substring(0, 4));
            str.Append(ch);
            str.Append(date.Substring(4, 2));
            str.Append(ch);
            str.Append(date.Substring(6, 2));
            return str.ToString();
        }

        /// <summary>
        /// 日程控件显示格式化
        /// yyyyMMdd  转到 MM-dd，hh:mm
        /// </summary>
        /// <param name="date"></param>
        /// <param name="time"></param>
        /// <returns></returns>
        public static String DateTimeStrToString(String date, String time)
        {
            // Only empty strings return early. date needs at least eight characters and time at
            // least five: the result joins the month and day from date positions 4 to 7 with the
            // first five characters of time, so a time of "08:30:15" contributes "08:30".
            if ("".Equals(date) || "".Equals(time)) return "";
            StringBuilder str = new StringBuilder("");
            str.Append(date.Substring(4, 2));
            str.Append("-");
            str.Append(date.Substring(6, 2));
            str.Append(" ");
            str.Append(time.Substring(0, 5));
            return str.ToString();
        }

        /// <summary>
        /// 转换为时间，用于编辑
        /// yyyyMMdd  转到 yyyy-MM-dd hh:mm:ss
        /// </summary>
        /// <param name="date"></param>
        /// <param name="time"></param>
        /// <returns></returns>
        public static DateTime DateTimeStrToDate(String date, String time)
        {
            DateTime dt = new DateTime();
            // Empty date or time returns default(DateTime), which is DateTime.MinValue. time is
            // read as hours at positions 0-1, minutes at 3-4 and seconds at 6-7, and the separator
            // characters are not checked. Out-of-range parts make the constructor throw, and that
            // exception is rethrown.
            if ("".Equals(date) || "".Equals(time)) return dt;
            try
            {
                dt = new DateTime(int.Parse(date.Substring(0, 4)), int.Parse(date.Substring(4, 2)), int.Parse(date.Substring(6, 2)), int.Parse(time.Substring(0, 2)),
                        int.Parse(time.Substring(3, 2)), int.Parse(time.Substring(6, 2)));
            }
            catch (Exception e)
            {
                throw e;
            }
            return dt;
        }

        /// <summary>
        /// 将日期格式字符转为DateTime格式
        /// </summary>
        /// <param name="date">格式 yyyyMMdd</param>
        /// <returns></returns>
        public static DateTime dateStrToDateTime(String date)
        {
            DateTime dt = new DateTime();
            // Empty input returns DateTime.MinValue. A null date reaches Substring inside the try,
            // so it is logged and rethrown like any other parse failure.
            if ("".Equals(date)) return dt;
            try
            {
                dt = new DateTime(int.Parse(date.Substring(0, 4)), int.Parse(date.Substring(4, 2)), int.Parse(date.Substring(6, 2)), 0, 0, 0);
            }
            catch (Exception e)
            {
                Medical.Common.Util.SystemUtil.LogError(e,"");
                throw e;
            }
            return dt;
        }

        /// <summary>
        /// 将日期格式的字符串 转换为指定格式的字符串
        /// </summary>
        /// <param name="dateTime">时间</param>
        /// <param name="format">格式yyyy-MM-dd..</param>
        /// <returns>返回一个String类型的格式化后的字符串</returns>
        public static String DateTimeFormat(DateTime dateTime, String format)
        {
            StringBuilder dateStr = new StringBuilder();
            if (format == null || format.Equals(""))
            {
                // The default format uses HH, a 24-hour clock, so 13:00 and 01:00 produce
                // different text.
                format = "yyyyMMdd HH:mm:ss";
            }

            // ToString uses the current culture, so culture-dependent specifiers such as month
            // names follow the thread settings.
            dateStr.Append(dateTime.ToString(format));

            return dateStr.ToString();
        }

        /// <summary>
        /// 将日期格式化
        /// </summary>
        /// <param name="format">转换的格式 </param>
        /// <returns>返回转换后的日期格式</returns>
        public static String currentDateTimeFormat(String format)
        {
            String dateStr = "";
            DateTime dateTime = getCurrentDateTime();
            // Falls back to the same default format as DateTimeFormat(DateTime, String) when
            // format is null or empty.
            if (format == null || format.Equals(""))
            {
                format = "yyyyMMdd HH:mm:ss";
            }

            dateStr = dateTime.ToString(format);

            return dateStr;
        }

        /// <summary>
        /// 年日程重新格式化
        /// </summary>
        /// <param name="dateStr"></param>
        /// <returns></returns>
        public static string DateFormat(String dateStr)
        {
            // The picker value may carry only a date or only an hour; zeroed time parts are taken
            // to mean unset and are replaced from the current clock.
            DateTime date = DateFormatToView(dateStr);

            string[] time = date.ToString("HH:mm:ss").Split(':');
            string newTime = "";
            // Example: 14:00:00 becomes 14 followed by the current mm:ss, and 14:30:00 keeps 14:30
            // with the current seconds. A real midnight or on-the-hour value cannot be told apart
            // from an unset one and is replaced the same way.
            if (date.ToString("HH:mm:ss") == "00:00:00")
            {
                newTime = Medical.Common.Util.SystemUtil.Now.ToString("HH:mm:ss");
            }
            else if (time[1] == "00" && time[2] == "00")
            {
                newTime = time[0] + ":" + Medical.Common.Util.SystemUtil.Now.ToString("mm:ss");
            }
            else
            {
                newTime = time[0] + ":" + time[1] + ":" + Medical.Common.Util.SystemUtil.Now.ToString("ss");

            }

            // The result is the date as yyyyMMdd, then '|', then the completed time.
            return (date.ToString("yyyyMMdd") + "|" + newTime);
        }

        /// <summary>
        /// 格式化Picker格式为DateTime
        /// </summary>
        /// <param name="dateStr"></param>
        /// <returns></returns>
        public static DateTime DateFormatToView(String dateStr)
        {
            // Turns the year and month markers into '-', the day marker into a space and the hour
            // marker into ':', drops the minute marker, and maps the full-width slash to '-', so
            // the text becomes something DateTime.TryParse can read.
            string dateTime = dateStr.Replace("年", "-").Replace("月", "-").Replace("日", " ").Replace("时", ":").Replace("分", "").Replace("／", "-");
            string[] dt = dateTime.Split(' ');
            // A time part ending in ':' means only the hour was given, so the current minutes and
            // seconds are appended: an hour of 8 becomes "8:" followed by the current mm:ss. This
            // step reads DateTime.Now, while the fallback below reads SystemUtil.Now.
            if (dt.Length > 1)
            {
                if (dt[1].EndsWith(":"))
                {
                    dateTime += DateTime.Now.ToString("mm:ss");
                }
            }
            DateTime date;
            // Unparsable text returns the current time from SystemUtil.Now instead of throwing; a
            // null dateStr still throws on the first Replace.
            if(!DateTime.TryParse(dateTime,out date))
            {
                date = Medical.Common.Util.SystemUtil.Now;
            }
            return date;
        }
    }
}

using System;

namespace C_Framework
{
    /// <summary>
    /// 时间转换
    /// </summary>
    public static class C_DateTime
    {
        /// <summary>
        /// Unix time in milliseconds (what the native pickers answer) to local time.
        /// </summary>
        public static DateTime ConvertToDateTime(long timeStamp)
        {
            return DateTimeOffset.FromUnixTimeMilliseconds(timeStamp).LocalDateTime;
        }

        /// <summary>
        /// A date such as "2015-06-01" or "2015/06/01".
        /// </summary>
        public static DateTime ConvertToDateTime(string date)
        {
            return Convert.ToDateTime(date);
        }
    }
}

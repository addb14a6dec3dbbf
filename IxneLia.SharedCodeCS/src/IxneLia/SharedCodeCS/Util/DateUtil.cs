using System;
using System.Collections;
using System.Globalization;

namespace IxneLia.SharedCodeCS.Util
{
	/// <summary>
	/// Dates travel to and from the server as Oracle date strings: "yyyy-MM-dd HH:mm:ss", or
	/// "yyyy-MM-dd" for a date alone.
	/// </summary>
	public class DateUtil
	{
		public const string OracleDateFormat = "yyyy-MM-dd HH:mm:ss";

		public static DateTime ParseOracleDate(string oracleDate)
		{
			return DateTime.ParseExact(oracleDate.Trim(), new string[] { OracleDateFormat, "yyyy-MM-dd" }, CultureInfo.InvariantCulture, DateTimeStyles.None);
		}

		public static string MakeOracleDateString(DateTime date)
		{
			return date.ToString(OracleDateFormat, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// The latest of the dates; DateTime.MinValue when there are none.
		/// </summary>
		public static DateTime MostRecent(ArrayList dates)
		{
			DateTime result = DateTime.MinValue;
			foreach (DateTime date in dates)
			{
				if (date > result)
				{
					result = date;
				}
			}
			return result;
		}

		/// <summary>
		/// The earliest of the dates; DateTime.MinValue when there are none.
		/// </summary>
		public static DateTime LeastRecent(ArrayList dates)
		{
			if (dates.Count == 0)
			{
				return DateTime.MinValue;
			}
			DateTime result = DateTime.MaxValue;
			foreach (DateTime date in dates)
			{
				if (date < result)
				{
					result = date;
				}
			}
			return result;
		}
	}
}

/*
 * Gives whole seconds since the Unix epoch, dropping any fraction; times before 1970 give negative
 * values.
 */
using System;

public static class DateTimeUtil
{
	/// 秒级时间戳
	public static long GetSecondTimeStamp(DateTime time)
	{
		return (long)(time - DateTime.UnixEpoch).TotalSeconds;
	}
}

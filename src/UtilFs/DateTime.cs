using System;
using System.Globalization;
using Microsoft.FSharp.Core;

namespace UtilFs;

public static class DateTime
  {
  /// <summary>
  /// Parse the given string using the given exact format.
  /// (e.g tryParseDateTime "yyyyMMdd" "20210808")
  /// </summary>
  public static FSharpOption<System.DateTime> tryParseDateTime(string fmt, string str)
    {
    // Exact match under invariant culture, so the input must fit the format fully and the
    // machine's culture cannot change month names or separators.
    if (System.DateTime.TryParseExact(str, fmt, CultureInfo.InvariantCulture, DateTimeStyles.None, out var res))
      return FSharpOption<System.DateTime>.Some(res);
    else
      return null;
    }

  /// <summary>
  /// Wraps the parser as an F# function with the format fixed, for use from F# pipelines.
  /// </summary>
  public static FSharpFunc<string, FSharpOption<System.DateTime>> CreateTryParseDateTime(string fmt)
    => FSharpFunc<string, FSharpOption<System.DateTime>>.FromConverter(str => tryParseDateTime(fmt, str));

  /// <summary>
  /// Return the beginning of the week for this date, counting Sundays as the beginning of week.
  /// </summary>
  public static System.DateTime StartOfWeek(System.DateTime a)
    {
    var d = a.Date;
    // DayOfWeek counts Sunday as 0, so a Wednesday (3) steps back three days and a Sunday stays
    // put.
    return d.AddDays(-(double)d.DayOfWeek);
    }

  /// <summary>
  /// Return the beginning of the month.
  /// </summary>
  public static System.DateTime StartOfMonth(System.DateTime a)
    {
    var d = a.Date;
    return new System.DateTime(d.Year, d.Month, 1);
    }

  /// <summary>
  /// Return the beginning of the year.
  /// </summary>
  public static System.DateTime StartOfYear(System.DateTime a)
    {
    var d = a.Date;
    return new System.DateTime(d.Year, 1, 1);
    }

  public static int MinuteOfDay(System.DateTime a)
    => 60 * a.Hour + a.Minute;

  /// <summary>
  /// The nth minute of the week, considering Sunday the starting day of the week.
  /// </summary>
  public static int MinuteOfWeek(System.DateTime a)
    => 1440 * (int) a.DayOfWeek + a.Hour * 60 + a.Minute;
  /// <summary>
  /// Milliseconds and Kind are dropped, and an hour outside 0 to 23 throws.
  /// </summary>
  public static System.DateTime WithHour(System.DateTime @this, int hour)
    => new System.DateTime(@this.Year, @this.Month, @this.Day, hour, @this.Minute, @this.Second);

  public static System.DateTime WithMinute(System.DateTime @this, int minute)
    => new System.DateTime(@this.Year, @this.Month, @this.Day, @this.Hour, minute, @this.Second);
  }

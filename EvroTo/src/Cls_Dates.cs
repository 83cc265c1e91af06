/*
 * Checks and converts day/month/year date texts in the Gregorian and the Umm al-Qura (Hijri)
 * calendars, for Cls_Nullable.Date_SqlValueG.
 */
using System;
using System.Globalization;
using System.Linq;

public static class Cls_Dates
{
    /// <summary>
    /// "18/12/2026" gives day 18, month 12, year 2026; other separators or parts throw.
    /// </summary>
    private static int[] Parts(string date)
    {
        return date.Trim().Split('/').Select(int.Parse).ToArray();
    }

    public static bool IsHijri(string date)
    {
        try
        {
            int[] p = Parts(date);
            new DateTime(p[2], p[1], p[0], new UmAlQuraCalendar());
            return true;
        }
        catch
        {
            return false;
        }
    }

    public static bool IsGreg(string date)
    {
        try
        {
            int[] p = Parts(date);
            new DateTime(p[2], p[1], p[0]);
            return true;
        }
        catch
        {
            return false;
        }
    }

    public static string HijriToGreg(string date, string format)
    {
        int[] p = Parts(date);
        return new DateTime(p[2], p[1], p[0], new UmAlQuraCalendar()).ToString(format, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Gives the Gregorian day/month/year text as yyyy-MM-dd, which DateTime.Parse reads the same in
    /// every culture. Hijri input has already been converted by HijriToGreg, so both cases read the
    /// text as Gregorian.
    /// </summary>
    public static string ReturnDate(string date, bool IsHj)
    {
        int[] p = Parts(date);
        return new DateTime(p[2], p[1], p[0]).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
    }
}

/*
 * Turns loosely typed values from form controls and OLE DB rows into int, long, double, float,
 * date, string, bool and byte values, or into their SqlTypes counterparts. All methods are static
 * and share no state. The _Value methods treat null or empty as missing, the _DBValue methods
 * treat DBNull.Value as missing, and the _SqlValue methods return the Sql type's Null. Most of
 * them catch parse errors and fall back to 0, null or the Sql Null, so a bad value looks the same
 * as a missing one.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Data.SqlTypes;

public class Cls_Nullable
{
    /// <summary>
    /// Parses the text form of item as an int. "42" gives 42, while "4.5" and "3000000000" both
    /// throw inside int.Parse and end as 0 through the catch, as does any empty or non-numeric
    /// text.
    /// </summary>
    public static int Int_Value(object item)
    {
        try
        {
            if (item != null && item != string.Empty && item != "")
                return int.Parse(item.ToString());
            else
                return 0;
        }
        catch
        {
            return 0;
        }
    }

    /// <summary>
    /// Parses the same way as Int_Value but returns null where that returns 0, so a stored 0
    /// differs from a missing value. A parse failure also gives null.
    /// </summary>
    public static int? Int_ValueWithNull(object item)
    {
        try
        {
            if (item != null && item != string.Empty && item != "")
                return int.Parse(item.ToString());
            else
                return null;
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// Meant for DataRow cells. A plain null passes the DBNull check, but item.ToString then throws
    /// and the catch still returns 0.
    /// </summary>
    public static int Int_DBValue(object item)
    {
        try
        {
            if (item == DBNull.Value)
                return 0;
            else
                return int.Parse(item.ToString());
        }
        catch
        {
            return 0;
        }
    }

    /// <summary>
    /// Gives SqlInt32.Null instead of 0, so the result can go to a nullable column.
    /// </summary>
    public static SqlInt32 Int_SqlValue(object item)
    {
        try
        {
            if (item != null && item != string.Empty && item != "")
                return SqlInt32.Parse(item.ToString());
            else
                return SqlInt32.Null;
        }
        catch
        {

            return SqlInt32.Null;
        }
    }

    /// <summary>
    /// Works like Int_Value at 64 bits, so "3000000000" parses here.
    /// </summary>
    public static long Int64_Value(object item)
    {
        try
        {
            if (item != null && item != string.Empty && item != "")
                return long.Parse(item.ToString());
            else
                return 0;
        }
        catch
        {
            return 0;
        }
    }

    public static long? Int64_ValueWithNull(object item)
    {
        try
        {
            if (item != null && item != string.Empty && item != "")
                return long.Parse(item.ToString());
            else
                return null;
        }
        catch
        {
            return null;
        }
    }

    public static long Int64_DBValue(object item)
    {
        try
        {
            if (item == DBNull.Value)
                return 0;
            else
                return long.Parse(item.ToString());
        }
        catch
        {
            return 0;
        }
    }

    public static SqlInt64 Int64_SqlValue(object item)
    {
        try
        {
            if (item != null && item != string.Empty && item != "")
                return SqlInt64.Parse(item.ToString());
            else
                return SqlInt64.Null;
        }
        catch
        {

            return SqlInt64.Null;
        }
    }

    /// <summary>
    /// Rounds to two decimals by formatting with N2 and parsing the text back, so "3.14159" becomes
    /// "3.14" and then 3.14. N2 adds the current culture's group separators, which double.Parse
    /// accepts again.
    /// </summary>
    public static double Double_Value(object item)
    {
        try
        {
            if (item != null && item != string.Empty && item != "")
                return double.Parse(double.Parse(item.ToString()).ToString("N2"));
            else
                return 0;
        }
        catch
        {
            return 0;
        }
    }

    public static double? Double_ValueWithNull(object item)
    {
        try
        {
            if (item != null && item != string.Empty && item != "")
                return double.Parse(double.Parse(item.ToString()).ToString("N2"));
            else
                return null;
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// Any cell other than DBNull goes through the same N2 round trip as Double_Value.
    /// </summary>
    public static double Double_DBValue(object item)
    {
        try
        {
            if (item == DBNull.Value)
                return 0;
            else
                return double.Parse(double.Parse(item.ToString()).ToString("N2"));
        }
        catch
        {
            return 0;
        }
    }

    /// <summary>
    /// Keeps full precision, because no N2 rounding is applied before SqlDouble.Parse.
    /// </summary>
    public static SqlDouble Double_SqlValue(object item)
    {
        try
        {
            if (item != null && item != string.Empty && item != "")
                return SqlDouble.Parse(item.ToString());
            else
                return SqlDouble.Null;
        }
        catch
        {

            return SqlDouble.Null;
        }
    }
    /// <summary>
    /// A value that parses to zero also counts as missing, so "0" and "0.00" give SqlDouble.Null.
    /// Non-numeric text throws in the zero check and ends as Null in the catch.
    /// </summary>
    public static SqlDouble Double_SqlValueZero(object item)
    {
        try
        {
            if (item != null && item != string.Empty && item != "" && (double.Parse(item.ToString()) != 0))
                return SqlDouble.Parse(item.ToString());
            else
                return SqlDouble.Null;
        }
        catch
        {
            return SqlDouble.Null;
        }
    }

    /// <summary>
    /// Skips the N2 rounding used by Float_ValueWithNull and Float_DBValue, so "1.236" stays 1.236
    /// here but becomes 1.24 there.
    /// </summary>
    public static float Float_Value(object item)
    {
        try
        {
            if (item != null && item != string.Empty && item != "")
                return float.Parse(item.ToString());
            else
                return 0;
        }
        catch
        {
            return 0;
        }
    }

    public static float? Float_ValueWithNull(object item)
    {
        try
        {
            if (item != null && item != string.Empty && item != "")
                return float.Parse(float.Parse(item.ToString()).ToString("N2"));
            else
                return null;
        }
        catch
        {
            return null;
        }
    }

    public static SqlDouble Float_SqlValue(object item)
    {
        try
        {
            if (item != null && item != string.Empty && item != "")
                return SqlDouble.Parse(item.ToString());
            else
                return SqlDouble.Null;
        }
        catch
        {

            return SqlDouble.Null;
        }
    }

    /// <summary>
    /// Unlike the other _DBValue methods, this maps DBNull.Value to null rather than 0. Other cells
    /// are rounded to two decimals.
    /// </summary>
    public static float? Float_DBValue(object item)
    {
        try
        {
            if (item == DBNull.Value)
                return null;
            else
                return float.Parse(float.Parse(item.ToString()).ToString("N2"));
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// With IsHj set, the text must pass Cls_Dates.IsHijri and is first converted to a Gregorian
    /// dd/MM/yyyy string; otherwise it must pass Cls_Dates.IsGreg. Either way, the string from
    /// Cls_Dates.ReturnDate is parsed and cast. Failed validation gives SqlDateTime.Null, and so
    /// does any exception, including a date outside SqlDateTime's range.
    /// </summary>
    public static SqlDateTime Date_SqlValueG(string item, bool IsHj)
    {
        try//التأكد من صحة التواريخ الداخلة في حالة الميلادي
        {
            if (item == null || item == string.Empty)
                return SqlDateTime.Null;
            else                
                if (IsHj)
                {
                    if (Cls_Dates.IsHijri(item))
                        return DateTime.Parse(Cls_Dates.ReturnDate(Cls_Dates.HijriToGreg(item,"dd/MM/yyyy"),IsHj));
                    else
                        return SqlDateTime.Null;
                }
                else
                {
                    if (Cls_Dates.IsGreg(item))
                        return DateTime.Parse(Cls_Dates.ReturnDate(item, IsHj));
                    else
                        return SqlDateTime.Null;
                }
        }
        catch
        {
            return SqlDateTime.Null;
        }
    }

    /// <summary>
    /// There is no try block, so text that Convert.ToDateTime cannot read throws FormatException to
    /// the caller.
    /// </summary>
    public static DateTime? Date_Value(object item)
    {
        if (item == null || item == string.Empty)
            return null;
        else
            return Convert.ToDateTime(item);
    }

    /// <summary>
    /// The cell is converted through its text, so the result follows the current culture's date
    /// format.
    /// </summary>
    public static DateTime? Date_DBValue(object item)
    {
        if (item == DBNull.Value)
            return null;
        else
            return Convert.ToDateTime(item.ToString());
    }


    /// <summary>
    /// Null and empty text both become SqlString.Null.
    /// </summary>
    public static SqlString String_SqlValue(string item)
    {
        if (String.IsNullOrEmpty(item))
            return SqlString.Null;
        else
            return item;
    }


    /// <summary>
    /// Never returns null; Convert.ToString also turns a plain null into an empty string.
    /// </summary>
    public static string String_DBValue(object item)
    {
        if (item == DBNull.Value)
            return string.Empty;
        else
            return Convert.ToString(item);
    }

    public static string String_Value(object item)
    {
        try
        {
            if (item == null || item == string.Empty)
                return string.Empty;
            else
                return Convert.ToString(item);
        }
        catch
        {
            return string.Empty;
        }
    }

    /// <summary>
    /// Convert.ToBoolean accepts "true", "false" and numbers, where any non-zero number is true.
    /// Text such as "1" throws FormatException, which is not caught.
    /// </summary>
    public static bool Bool_Value(object item)
    {
        if (item == null || item == string.Empty)
            return false;
        else
            return Convert.ToBoolean(item);
    }

    /// <summary>
    /// Numeric cells convert with any non-zero value giving true, so the 0/1 TinyInt flags written
    /// by cls_Setting read back correctly.
    /// </summary>
    public static bool Bool_DBValue(object item)
    {
        if (item == DBNull.Value)
            return false;
        else
            return Convert.ToBoolean(item);
    }

    /// <summary>
    /// This method and Bool_0_1_To_Bool round-trip a bool through "1" and "0". Only the exact text
    /// "1" reads back as true.
    /// </summary>
    public static string Bool_0_1_Value(bool chk)
    {
        if (chk)
            return "1";
        else
            return "0";
    }
    public static bool Bool_0_1_To_Bool(string chk)
    {
        if (chk == "1")
            return true;
        else
            return false;
    }

    public static SqlByte Byte_SqlValue(SqlByte item)
    {
        if (item.IsNull)
            return SqlByte.Null;
        else
            return item.Value;
    }

    /// <summary>
    /// There is no catch, so a cell holding anything other than binary data makes the cast throw
    /// InvalidCastException.
    /// </summary>
    public static byte[] Byte_DBValue(object item)
    {
        if (item == DBNull.Value)
            return null;
        else
        {
            return (byte[])item;
        }
    }

    /// <summary>
    /// A failed cast is caught and gives null, so DBNull.Value also ends as null here.
    /// </summary>
    public static byte[] Byte_Value(object item)
    {
        try
        {
            if (item == null)
                return null;
            else
                return (byte[])item;
        }
        catch
        {
            return null;
        }
    }

}

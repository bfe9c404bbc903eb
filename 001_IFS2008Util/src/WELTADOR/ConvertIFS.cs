/*
 * Turns strings and objects into double, decimal, int, long, bool and DateTime by wrapping a
 * System.Convert call in a try with an empty catch. When parsing fails, the method returns a fixed
 * fallback instead: zero, false or a set date. The object overloads convert through ToString
 * first, so a null object also ends in the catch and yields the fallback. Parsing follows
 * System.Convert, which reads numbers and dates by the current culture. Only the rounding overload
 * of ToDecimal can throw, and only for a negative digit count.
 */
using System;

namespace WELTADOR
{
    public class ConvertIFS
    {
        public static double ToDouble(string s)
        {
            double result = 0d;
            try
            {
                result = Convert.ToDouble(s);
            }
            catch
            {
            }
            return result;
        }

        public static double ToDouble(object obj)
        {
            double result = 0d;
            try
            {
                result = Convert.ToDouble(obj.ToString());
            }
            catch
            {
            }
            return result;
        }

        public static decimal ToDecimal(string s)
        {
            decimal result = 0;
            try
            {
                result = Convert.ToDecimal(s);
            }
            catch
            {
            }
            return result;
        }

        public static decimal ToDecimal(object obj)
        {
            decimal result = 0;
            try
            {
                result = Convert.ToDecimal(obj.ToString());
            }
            catch
            {
            }
            return result;
        }

        public static int ToInt32(string s)
        {
            int result = 0;
            try
            {
                result = Convert.ToInt32(s);
            }
            catch
            {
            }
            return result;
        }

        public static int ToInt32(object obj)
        {
            int result = 0;
            try
            {
                // The value is reparsed as text, so a boxed decimal 12.5 arrives as "12.5", which
                // Convert.ToInt32 rejects as a format error, and the method returns 0 instead of
                // rounding.
                result = Convert.ToInt32(obj.ToString());
            }
            catch
            {
            }
            return result;
        }

        public static long ToInt64(string s)
        {
            long result = 0L;
            try
            {
                result = Convert.ToInt64(s);
            }
            catch
            {
            }
            return result;
        }

        public static long ToInt64(object obj)
        {
            long result = 0L;
            try
            {
                result = Convert.ToInt64(obj.ToString());
            }
            catch
            {
            }
            return result;
        }

        public static bool ToBoolean(string s)
        {
            bool result = false;
            try
            {
                // Only the texts "True" and "False", in any letter case, parse; "1", "yes" and the
                // like end in the catch and give false.
                result = Convert.ToBoolean(s);
            }
            catch
            {
            }
            return result;
        }

        public static bool ToBoolean(object obj)
        {
            bool result = false;
            try
            {
                result = Convert.ToBoolean(obj.ToString());
            }
            catch
            {
            }
            return result;
        }

        public static DateTime ToDateTime(string value)
        {
            // This is the value returned whenever the text can't be read as a date.
            DateTime result = new DateTime(1900, 1, 1);
            try
            {
                result = Convert.ToDateTime(value);
            }
            catch
            {
            }
            return result;
        }

        public static decimal ToDecimal(string strNumber, int sokituThapPhan)
        {
            // The check sits outside the try, so a negative digit count is the one failure here
            // that reaches the caller.
            if (sokituThapPhan < 0) throw new Exception("sokituThapPhan phai lon hon hoac =0");
            decimal result = 0;
            try
            {
                result = Convert.ToDecimal(strNumber);
                // Only results above zero are rounded, with decimal.Round's default banker's
                // rounding: "2.345" with 2 digits gives 2.34, while "-2.345" comes back unrounded
                // as -2.345.
                if (result > 0) result = decimal.Round(result, sokituThapPhan);
            }
            catch
            {
            }
            return result;
        }
    }
}

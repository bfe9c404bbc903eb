/*
 * Lets a string call ConvertIFS's ToDateTime and ToDecimal directly; each extension forwards the
 * text and returns ConvertIFS's result unchanged.
 */
using System;

namespace WELTADOR
{
    /// <summary>ConvertIFS's conversions called as string extensions (text.ToDateTime(), text.ToDecimal()).</summary>
    public static class ConvertIFSExtensions
    {
        public static DateTime ToDateTime(this string value)
        {
            return ConvertIFS.ToDateTime(value);
        }

        public static decimal ToDecimal(this string value)
        {
            return ConvertIFS.ToDecimal(value);
        }
    }
}

// Stand-in for the java.lang classes of the Java runtime that the converted code calls (Object, Comparable,
// the String helpers, Integer, Double, StringBuilder, System, Exception, Error), written over .NET with the
// Java behaviour the callers rely on.
namespace java.lang
{
    using CultureInfo = global::System.Globalization.CultureInfo;

    public class Object
    {
    }

    public interface Comparable
    {
        int compareTo(object other);
    }

    public class Exception : global::System.Exception
    {
        public Exception(string message) : base(message) { }
    }

    public class Error : global::System.Exception
    {
        public Error(string message) : base(message) { }
    }

    /// <summary>
    /// The instance methods of java.lang.String, called as statics on a .NET string.
    /// </summary>
    public static class String
    {
        public static readonly CaseInsensitiveOrder CASE_INSENSITIVE_ORDER = new CaseInsensitiveOrder();

        public static char instancehelper_charAt(string text, int index) => text[index];

        public static bool instancehelper_equals(string text, object other) => text.Equals(other);

        /// <summary>
        /// Splits around the regular expression; trailing empty parts are dropped, as in Java.
        /// </summary>
        public static string[] instancehelper_split(string text, string regex)
        {
            if (text.Length == 0)
            {
                return new[] { text };
            }
            string[] parts = global::System.Text.RegularExpressions.Regex.Split(text, regex);
            int count = parts.Length;
            while (count > 0 && parts[count - 1].Length == 0)
            {
                count--;
            }
            global::System.Array.Resize(ref parts, count);
            return parts;
        }

        /// <summary>
        /// Removes the characters up to the space at both ends, as Java's trim does.
        /// </summary>
        public static string instancehelper_trim(string text)
        {
            int start = 0;
            int end = text.Length;
            while (start < end && text[start] <= ' ')
            {
                start++;
            }
            while (end > start && text[end - 1] <= ' ')
            {
                end--;
            }
            return text.Substring(start, end - start);
        }

        public sealed class CaseInsensitiveOrder
        {
            public int compare(string first, string second)
            {
                int length = global::System.Math.Min(first.Length, second.Length);
                for (int i = 0; i < length; i++)
                {
                    char a = first[i];
                    char b = second[i];
                    if (a != b)
                    {
                        a = char.ToUpperInvariant(a);
                        b = char.ToUpperInvariant(b);
                        if (a != b)
                        {
                            a = char.ToLowerInvariant(a);
                            b = char.ToLowerInvariant(b);
                            if (a != b)
                            {
                                return a - b;
                            }
                        }
                    }
                }
                return first.Length - second.Length;
            }
        }
    }

    public static class Integer
    {
        /// <summary>
        /// Accepts an optional sign and decimal digits only: spaces, empty text and
        /// overflow are rejected, as in Java.
        /// </summary>
        public static int parseInt(string text)
        {
            // Every failure in this method throws a plain java.lang.Exception, where Java throws
            // NumberFormatException.
            if (text == null || text.Length == 0 || text == "-" || text == "+")
            {
                throw new Exception("For input string: \"" + text + "\"");
            }
            bool negative = text[0] == '-';
            long value = 0;
            for (int i = text[0] == '-' || text[0] == '+' ? 1 : 0; i < text.Length; i++)
            {
                char c = text[i];
                // Only the ASCII digits 0 to 9 count here, while Java's parseInt also accepts
                // other Unicode decimal digits.
                int digit = c >= '0' && c <= '9' ? c - '0' : 10;
                value = value * 10 + digit;
                if (digit >= 10 || value > int.MaxValue + 1L)
                {
                    throw new Exception("For input string: \"" + text + "\"");
                }
            }
            value = negative ? -value : value;
            if (value > int.MaxValue)
            {
                throw new Exception("For input string: \"" + text + "\"");
            }
            return (int)value;
        }
    }

    public sealed class Double
    {
        public static double parseDouble(string text)
        {
            double result;
            // Java also accepts a trailing f, F, d or D, as in 1.5f, and hexadecimal forms such as
            // 0x1p3; this stub rejects them and throws a plain java.lang.Exception instead of
            // NumberFormatException.
            if (!double.TryParse(String.instancehelper_trim(text), global::System.Globalization.NumberStyles.Float, CultureInfo.InvariantCulture, out result))
            {
                throw new Exception("For input string: \"" + text + "\"");
            }
            return result;
        }

        /// <summary>
        /// Java's text of a double: 12.0, 37.5, 1.0E7, 1.0E-4.
        /// </summary>
        internal static string toString(double value)
        {
            if (double.IsNaN(value) || double.IsInfinity(value))
            {
                return double.IsNaN(value) ? "NaN" : value > 0 ? "Infinity" : "-Infinity";
            }
            double size = global::System.Math.Abs(value);
            string text = size.ToString("R", CultureInfo.InvariantCulture);
            string sign = value < 0 || (value == 0 && double.IsNegative(value)) ? "-" : "";
            if (size == 0 || (size >= 1e-3 && size < 1e7))
            {
                return sign + (text.Contains('.') ? text : text + ".0");
            }
            int exponent = 0;
            int e = text.IndexOf('E');
            if (e >= 0)
            {
                exponent = int.Parse(text.Substring(e + 1), CultureInfo.InvariantCulture);
                text = text.Substring(0, e);
            }
            int dot = text.IndexOf('.');
            exponent += (dot < 0 ? text.Length : dot) - 1;
            string digits = text.Replace(".", "");
            exponent -= digits.Length - digits.TrimStart('0').Length;
            digits = digits.Trim('0');
            return sign + digits[0] + "." + (digits.Length > 1 ? digits.Substring(1) : "0") + "E" + exponent;
        }
    }

    public sealed class StringBuilder
    {
        private readonly global::System.Text.StringBuilder text = new global::System.Text.StringBuilder();

        public StringBuilder append(string value)
        {
            text.Append(value ?? "null");
            return this;
        }

        public StringBuilder append(char value)
        {
            text.Append(value);
            return this;
        }

        public StringBuilder append(int value)
        {
            text.Append(value.ToString(CultureInfo.InvariantCulture));
            return this;
        }

        public StringBuilder append(double value)
        {
            text.Append(Double.toString(value));
            return this;
        }

        public string toString() => text.ToString();
    }

    public static class System
    {
        public static readonly java.io.PrintStream @out = new java.io.PrintStream(global::System.Console.Out);

        public static void exit(int status) => global::System.Environment.Exit(status);

        public static void arraycopy(object source, int sourcePosition, object destination, int destinationPosition, int length)
        {
            global::System.Array.Copy((global::System.Array)source, sourcePosition, (global::System.Array)destination, destinationPosition, length);
        }
    }
}

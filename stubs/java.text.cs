// Stand-in for java.text.DateFormat and SimpleDateFormat of the Java runtime: lenient parsing of a numeric
// pattern such as dd/MM/yyyy, where fields past their range roll over (31/02/2021 is 3 March 2021).
namespace java.text
{
    public abstract class DateFormat
    {
        public abstract java.util.Date parse(string source);
    }

    public class SimpleDateFormat : DateFormat
    {
        private readonly string pattern;

        public SimpleDateFormat(string pattern)
        {
            this.pattern = pattern;
        }

        /// <summary>
        /// Reads the digits of each d, M or y field and matches the other pattern characters
        /// as written; text left after the pattern is ignored. Throws a java.lang.Exception on
        /// text it can't read.
        /// </summary>
        public override java.util.Date parse(string source)
        {
            try
            {
                int position = 0;
                int day = 1;
                int month = 1;
                int year = 1970;
                for (int i = 0; i < pattern.Length; i++)
                {
                    char letter = pattern[i];
                    if (letter != 'd' && letter != 'M' && letter != 'y')
                    {
                        if (source[position++] != letter)
                        {
                            throw new System.FormatException();
                        }
                        continue;
                    }
                    while (i + 1 < pattern.Length && pattern[i + 1] == letter)
                    {
                        i++;
                    }
                    int start = position;
                    while (position < source.Length && char.IsAsciiDigit(source[position]))
                    {
                        position++;
                    }
                    int value = int.Parse(source.Substring(start, position - start), System.Globalization.CultureInfo.InvariantCulture);
                    day = letter == 'd' ? value : day;
                    month = letter == 'M' ? value : month;
                    year = letter == 'y' ? value : year;
                }
                return new java.util.Date(new System.DateTime(year, 1, 1).AddMonths(month - 1).AddDays(day - 1));
            }
            catch (System.Exception)
            {
                throw new java.lang.Exception("Unparseable date: \"" + source + "\"");
            }
        }
    }
}

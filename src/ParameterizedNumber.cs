using System.Globalization;
using System.Text.RegularExpressions;

namespace CartesianChart
{
    /// <summary>
    /// Reads a coefficient such as "0.5p-1", where p stands for the parameter.
    /// </summary>
    public static class ParameterizedNumber
    {
        // One term at the position given: its sign (the first term may go without one), then a
        // number, p, or a number just before p.
        private static readonly Regex term = new Regex(@"\G(?:^|(?=[+-]))([+-]?)(?=[\dp])(\d+(?:\.\d+)?)?(p?)");

        /// <summary>
        /// A sum of terms joined by + or -, spaces ignored; any other text gives NaN.
        /// </summary>
        public static double Evaluate(string text, double parameter)
        {
            string sum = text.Replace(" ", "");
            double result = 0;
            int position = 0;

            // Each match is at least one character long, so the loop ends.
            do
            {
                Match match = term.Match(sum, position);
                if (!match.Success)
                {
                    return double.NaN;
                }

                double value = match.Groups[2].Success ? double.Parse(match.Groups[2].Value, CultureInfo.InvariantCulture) : 1;
                if (match.Groups[3].Value == "p")
                {
                    value *= parameter;
                }

                result += match.Groups[1].Value == "-" ? -value : value;
                position += match.Length;
            }
            while (position < sum.Length);

            return result;
        }
    }
}

/*
 * Checks ParameterizedNumber.Evaluate with parameter 3: sums of numbers and p-terms give their
 * value, other text gives NaN.
 */
using Xunit;

namespace CartesianChart.Tests
{
    public class ParameterizedNumberTests
    {
        [Theory]
        [InlineData("2.5", 2.5)]
        [InlineData("p", 3)]
        [InlineData("-p", -3)]
        [InlineData("2p", 6)]
        [InlineData("0.5p - 1", 0.5)]
        public void Evaluate_ReadsNumbersAndTermsOfP(string text, double expected)
        {
            // For example, "0.5p - 1" loses its spaces and gives 0.5 × 3 − 1 = 0.5.
            Assert.Equal(expected, ParameterizedNumber.Evaluate(text, 3));
        }

        [Theory]
        [InlineData("abc")]
        [InlineData("2x")]
        [InlineData("1,5")]
        [InlineData("2p3")]
        [InlineData("   ")]
        public void Evaluate_GivesNaNForTextThatIsNoSum(string text)
        {
            // "   " becomes empty once spaces go, and a term needs a digit or p, so it gives NaN,
            // not 0.
            Assert.Equal(double.NaN, ParameterizedNumber.Evaluate(text, 3));
        }
    }
}

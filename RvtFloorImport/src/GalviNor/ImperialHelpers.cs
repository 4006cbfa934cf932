using System;

namespace GalviNor
{
    /// <summary>
    /// Imperial length display: inches rounded to the nearest 1/fracBase inch, shown as whole
    /// inches plus a reduced fraction, e.g. 9.4488 inches to the nearest 16th is 9 7/16".
    /// </summary>
    public static class ImperialHelpers
    {
        /// <summary>
        /// Rounds inches to the nearest 1/fractionBase inch and returns {whole inches, numerator,
        /// denominator}, the fraction reduced (8/16 gives 1/2). With no fraction left both
        /// numerator and denominator are 0. Whole is the floor, so for negative lengths the
        /// fraction still counts upwards: whole + numerator / denominator is the rounded value.
        /// </summary>
        public static int[] GetImperialFractions(decimal inches, int fractionBase)
        {
            int steps = (int)Math.Round(inches * fractionBase, MidpointRounding.AwayFromZero);
            int whole = (int)Math.Floor((decimal)steps / fractionBase);
            int numerator = steps - whole * fractionBase;
            int denominator = numerator == 0 ? 0 : fractionBase;
            int gcd = Gcd(numerator, fractionBase);
            if (gcd > 1)
            {
                numerator /= gcd;
                denominator /= gcd;
            }
            return new int[] { whole, numerator, denominator };
        }

        /// <summary>
        /// Inches as text rounded to the nearest 1/fractionBase inch, e.g. 118 1/8". With
        /// feetAndInches whole feet are split off as in the decimal feet/inches display,
        /// e.g. 9'  10 1/8"; a length under a foot shows inches only, whole feet no inches.
        /// </summary>
        public static string ToImperialString(decimal inches, int fractionBase, bool feetAndInches)
        {
            string sign = inches < 0 ? "-" : "";
            int[] imp = GetImperialFractions(Math.Abs(inches), fractionBase);
            int feet = 0;
            int whole = imp[0];
            if (feetAndInches)
            {
                feet = whole / 12;
                whole %= 12;
            }

            string inchStr = "";
            if (whole > 0 || imp[1] == 0)
                inchStr = whole.ToString();
            if (imp[1] > 0)
                inchStr += (inchStr.Length > 0 ? " " : "") + imp[1] + "/" + imp[2];
            inchStr += "\"";

            if (feet == 0)
                return sign + inchStr;
            if (whole == 0 && imp[1] == 0)
                return sign + feet + "'";
            return sign + feet + "'  " + inchStr;
        }

        private static int Gcd(int a, int b)
        {
            while (b != 0)
            {
                int t = a % b;
                a = b;
                b = t;
            }
            return a;
        }
    }
}

/*
 * Provides random strings, integers, booleans and colours from a single static Random instance
 * shared by all four methods.
 */
using System;
using System.Text;
using System.Drawing;

namespace GarreZa.HMI
{
    public static class RandomHelper
    {
        private static Random randomSeed = new Random();

        public static string RandomString(int size, bool lowerCase)
        {
            StringBuilder builder = new StringBuilder(size);

            Int32 baseNumber = 'A';
            if (lowerCase)
            {
                baseNumber = 'a';
            }

            for (int i = 0; i < size; i++)
            {

                // 26*NextDouble() lies in [0,26); truncated and added to the base, it gives one of
                // the 26 letters. For example, 0.5 with base 'A' gives 13+65=78, which is 'N'.
                Char ch = Convert.ToChar((Int32)(26 * randomSeed.NextDouble() + baseNumber));

                builder.Append(ch);
            }

            return builder.ToString();
        }

        public static Int32 RandomNumber(Int32 Minimal, Int32 Maximal)
        {
            // Minimal is inclusive and Maximal is exclusive.
            return randomSeed.Next(Minimal, Maximal);
        }

        public static Boolean RandomBool()
        {
            // Returns true only for values strictly above 0.5.
            return randomSeed.NextDouble() > 0.5;
        }

        public static Color RandomColor()
        {
            // The colour is always fully opaque; each channel is drawn from 0 to 255.
            return Color.FromArgb(randomSeed.Next(256), randomSeed.Next(256), randomSeed.Next(256));
        }
    }
}

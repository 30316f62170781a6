/*
 * IsGermanSystem compares the UI culture's two-letter language code with "de"; IsHmiRunning is a
 * plain settable flag.
 */
using System;
using System.Globalization;

namespace Bridelor.Core
{
    public static class Global
    {
        #region langauge

        public static Boolean IsGermanSystem
        {
            get
            {
                return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName.ToLower() == "de";
            }
        }

        public static bool IsHmiRunning { get; set; }
        #endregion
    }
}

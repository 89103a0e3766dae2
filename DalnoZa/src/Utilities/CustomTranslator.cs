/*
 * Replaces Arbeitsplätze with Lernplätze and Arbeitsplatz with Lernplatz when the portal id is 102
 * and the UI language is German; otherwise the phrase comes back unchanged.
 */
using System;
using System.Globalization;

namespace DalnoZa.Utilities
{
    public static class CustomTranslator
    {
        private const int portalID_Ralsaro = 102;
        public static string Desk(int portalId, string phrase)
        {
            string newString = phrase;

            // Any exception, such as a null phrase when the condition holds, returns the original
            // phrase.
            try
            {
                if (portalId == portalID_Ralsaro && (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName.ToUpper() == "DE"))
                {
                    newString = newString.Replace("Arbeitsplätze", "Lernplätze");
                    newString = newString.Replace("Arbeitsplatz", "Lernplatz");
                }
            }
            catch { newString = phrase; }

            return newString;
        }
    }
}

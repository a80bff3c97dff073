/*
 * Strips accents and uppercases text so that spellings differing only in accents or case come out
 * equal.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Utility.Comunication
{
    public static class Texto
    {
        #region Métodos
        public static String UpperRemoverAcentos(String texto)
        {
            var semAcentos = texto.Normalize(NormalizationForm.FormD)
                .Where(c => CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
                .ToArray();

            // NFD has split each accented letter into base letter plus mark; after dropping the
            // marks, NFC recomposes the rest, so "Corujá" ends as "CORUJA".
            return new String(semAcentos).Normalize(NormalizationForm.FormC).ToUpperInvariant();
        }
        #endregion
    }
}

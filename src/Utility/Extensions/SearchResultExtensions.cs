/*
 * Reads one attribute from a directory search result as a string, taking only its first value.
 */
using System;
using System.DirectoryServices;

namespace Utility.Extensions
{
    public static class SearchResultExtensions
    {
        #region Métodos
        public static String GetProperty(this SearchResult searchResult, String name)
        {
            var valores = searchResult.Properties[name];

            if (valores == null || valores.Count == 0)
            {
                // A missing or empty attribute gives an empty string rather than null.
                return String.Empty;
            }

            return valores[0].ToString();
        }
        #endregion
    }
}

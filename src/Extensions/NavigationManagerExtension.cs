/*
 * Reads one query-string value from the current URI and converts it to int or string.
 */
using Microsoft.AspNetCore.Components;

namespace CvWasm.Extensions;

public static class NavigationManagerExtension
{
    public static T ExtractQueryStringByKey<T>(this NavigationManager navManager, string key)
    {
        var uri = navManager.ToAbsoluteUri(navManager.Uri);
        var queryValues = Microsoft.AspNetCore.WebUtilities.QueryHelpers.ParseQuery(uri.Query);

        queryValues.TryGetValue(key, out var result);


        // A missing or non-numeric value yields 0 here; types other than int and string get
        // default(T).
        if (typeof(T).Equals(typeof(int)))
        {
            int.TryParse(result, out var number);
            return (T) (object) number;
        }

        if (typeof(T).Equals(typeof(string)))
        {
            return (T) (object) result.ToString();
        }

        return default(T);
    }
}

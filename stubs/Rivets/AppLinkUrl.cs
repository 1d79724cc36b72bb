// Small working replacement for Rivets' AppLinkUrl (App Links URL parsing), which no registry
// serves for .NET 10. Written from the app's calls: new AppLinkUrl(url, targetUrl) and the two
// query-parameter dictionaries.
using System;
using System.Collections.Generic;

namespace Rivets
{
    /// <summary>
    /// An incoming link: InputQueryParameters are the query of the URL that opened the app,
    /// TargetQueryParameters the query of the target URL handed with it (the same URL when none is
    /// given). Names and values are URL-decoded; a name given twice keeps its last value.
    /// </summary>
    public class AppLinkUrl
    {
        public AppLinkUrl(string url, string targetUrl = null)
        {
            Url = url;
            TargetUrl = string.IsNullOrEmpty(targetUrl) ? url : targetUrl;
            InputQueryParameters = ParseQuery(Url);
            TargetQueryParameters = ParseQuery(TargetUrl);
        }

        public string Url { get; private set; }

        public string TargetUrl { get; private set; }

        public IDictionary<string, string> InputQueryParameters { get; private set; }

        public IDictionary<string, string> TargetQueryParameters { get; private set; }

        private static IDictionary<string, string> ParseQuery(string url)
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            if (string.IsNullOrEmpty(url))
                return result;
            int start = url.IndexOf('?');
            if (start < 0)
                return result;
            string query = url.Substring(start + 1);
            int fragment = query.IndexOf('#');
            if (fragment >= 0)
                query = query.Substring(0, fragment);
            foreach (string pair in query.Split('&'))
            {
                if (pair.Length == 0)
                    continue;
                int eq = pair.IndexOf('=');
                string name = eq < 0 ? pair : pair.Substring(0, eq);
                string value = eq < 0 ? string.Empty : pair.Substring(eq + 1);
                result[Decode(name)] = Decode(value);
            }
            return result;
        }

        private static string Decode(string s)
        {
            return Uri.UnescapeDataString(s.Replace('+', ' '));
        }
    }
}

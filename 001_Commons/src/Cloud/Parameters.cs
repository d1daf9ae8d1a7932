/*
 * Builds a URL-encoded form string from name/value pairs in the order they were set; repeated
 * names are kept and each one is emitted.
 */
using System.Collections.Generic;
using System.Text;
using System.Web;

namespace Commons.Cloud
{
    /// <summary>
    /// Form fields of one cloud API call, kept in the order they are set.
    /// </summary>
    public class Parameters
    {
        private readonly List<KeyValuePair<string, string>> list = new List<KeyValuePair<string, string>>();

        public void set(string name, string value)
        {
            list.Add(new KeyValuePair<string, string>(name, value));
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, string> p in list)
            {
                if (sb.Length > 0) sb.Append('&');
                // Keys and values are URL-encoded as UTF-8, and a null value becomes empty, so
                // set("a","x y") then set("b",null) gives a=x+y&b=.
                sb.Append(HttpUtility.UrlEncode(p.Key, Encoding.UTF8)).Append('=').Append(HttpUtility.UrlEncode(p.Value == null ? "" : p.Value, Encoding.UTF8));
            }
            return sb.ToString();
        }

        public string ToString(string url)
        {
            // The question mark is added even when there are no fields.
            return url + "?" + ToString();
        }
    }
}

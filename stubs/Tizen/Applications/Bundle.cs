// Stand-in for the platform's bundle: string items kept in order; Encode writes them as
// "key=value" pairs joined by "&" (each part escaped), which Decode reads back, instead of the
// platform's binary form.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Tizen.Applications
{
    public class Bundle
    {
        private readonly List<KeyValuePair<string, string>> items = new List<KeyValuePair<string, string>>();

        public void AddItem(string key, string value)
        {
            items.RemoveAll(kv => kv.Key == key);
            items.Add(new KeyValuePair<string, string>(key, value));
        }

        public string Encode() => string.Join("&", items.Select(kv => Uri.EscapeDataString(kv.Key) + "=" + Uri.EscapeDataString(kv.Value ?? "")));

        public static Bundle Decode(string bundleRaw)
        {
            var bundle = new Bundle();
            foreach (string pair in (bundleRaw ?? "").Split('&', StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = pair.IndexOf('=');
                bundle.AddItem(Uri.UnescapeDataString(eq < 0 ? pair : pair.Substring(0, eq)), eq < 0 ? "" : Uri.UnescapeDataString(pair.Substring(eq + 1)));
            }
            return bundle;
        }
    }
}

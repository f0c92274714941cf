/*
 * Acts as a small browser over HttpWebRequest. Get and Post both send through Send, which shares
 * one CookieContainer so a login carries over to later requests, and which stores the final Url
 * and Html of each response. Post rebuilds the last page's form by scanning Html with regexes, so
 * a page must have been fetched before Post or Click is called. Click builds on Post by adding the
 * field that the given kind of button sends. Test parallelisation is turned off for the assembly,
 * so tests use the site and database one at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace EvneTia.Tests
{
    /// <summary>A browser of the running site: keeps cookies, posts forms back with their fields.</summary>
    public class Site
    {
        public const string Root = "http://localhost/";
        public readonly CookieContainer Cookies = new CookieContainer();
        public string Url, Html;

        public string Get(string path)
        {
            // The path is resolved against Root, and the null body makes Send issue a GET.
            return Send(new Uri(new Uri(Root), path).ToString(), null);
        }

        /// <summary>Posts the last page's form back: its fields, then those given (a null value drops a field).</summary>
        public string Post(Dictionary<string, string> fields)
        {
            var form = new Dictionary<string, string>();
            foreach (Match m in Regex.Matches(Html, @"<input\b[^>]*>", RegexOptions.IgnoreCase))
            {
                string type = Attr(m.Value, "type") ?? "text", name = Attr(m.Value, "name");
                // Buttons are skipped, so only the clicked one, added by Click, is sent, as a
                // browser does.
                if (name == null || type == "submit" || type == "image" || type == "button") continue;
                // Unticked checkboxes and radios are left out. A ticked checkbox with no value
                // attribute sends on.
                if ((type == "checkbox" || type == "radio") && !Regex.IsMatch(m.Value, @"\bchecked\b")) continue;
                form[name] = Attr(m.Value, "value") ?? (type == "checkbox" ? "on" : "");
            }
            foreach (Match m in Regex.Matches(Html, @"<select\b[^>]*name=""([^""]+)""[^>]*>(.*?)</select>", RegexOptions.Singleline))
            {
                // The two alternatives catch selected written before or after value. Only one
                // group matches, so joining both groups yields its value. With no selected option,
                // the first option is sent.
                Match o = Regex.Match(m.Groups[2].Value, @"<option\b[^>]*selected[^>]*value=""([^""]*)""|<option\b[^>]*value=""([^""]*)""[^>]*selected");
                Match first = Regex.Match(m.Groups[2].Value, @"<option\b[^>]*value=""([^""]*)""");
                if (o.Success) form[m.Groups[1].Value] = WebUtility.HtmlDecode(o.Groups[1].Value + o.Groups[2].Value);
                else if (first.Success) form[m.Groups[1].Value] = WebUtility.HtmlDecode(first.Groups[1].Value);
            }
            foreach (Match m in Regex.Matches(Html, @"<textarea\b[^>]*name=""([^""]+)""[^>]*>(.*?)</textarea>", RegexOptions.Singleline))
                form[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value.TrimStart('\r', '\n'));
            foreach (var f in fields)
                if (f.Value == null) form.Remove(f.Key); else form[f.Key] = f.Value;
            var body = new StringBuilder();
            foreach (var f in form)
                body.Append(body.Length == 0 ? "" : "&").Append(Uri.EscapeDataString(f.Key)).Append('=').Append(Uri.EscapeDataString(f.Value));
            // The first form's action is used, resolved against the current Url. With no action
            // attribute, the form posts back to the current page.
            string action = WebUtility.HtmlDecode(Attr(Regex.Match(Html, @"<form\b[^>]*>").Value, "action") ?? Url);
            return Send(new Uri(new Uri(Url), action).ToString(), body.ToString());
        }

        /// <summary>Clicks a button (name=value), an image button (name.x, name.y) or a link button (__EVENTTARGET).</summary>
        public string Click(string name, Dictionary<string, string> fields = null, string kind = "button")
        {
            fields = fields ?? new Dictionary<string, string>();
            // Image buttons send click coordinates; link buttons set __EVENTTARGET for the ASP.NET
            // postback script; plain buttons send their name with the page's value, or an empty
            // string. The caller's dictionary is changed in place.
            if (kind == "image") { fields[name + ".x"] = "1"; fields[name + ".y"] = "1"; }
            else if (kind == "link") { fields["__EVENTTARGET"] = name; fields["__EVENTARGUMENT"] = ""; }
            else fields[name] = Attr(Regex.Match(Html, @"<input\b[^>]*name=""" + Regex.Escape(name) + @"""[^>]*>").Value, "value") ?? "";
            return Post(fields);
        }

        private string Send(string url, string body)
        {
            var req = (HttpWebRequest)WebRequest.Create(url);
            req.CookieContainer = Cookies;
            if (body != null)
            {
                req.Method = "POST";
                req.ContentType = "application/x-www-form-urlencoded";
                byte[] b = Encoding.UTF8.GetBytes(body);
                using (var s = req.GetRequestStream()) s.Write(b, 0, b.Length);
            }
            HttpWebResponse res;
            try { res = (HttpWebResponse)req.GetResponse(); }
            catch (WebException e) when (e.Response != null) { res = (HttpWebResponse)e.Response; }
            using (res)
            using (var r = new StreamReader(res.GetResponseStream(), Encoding.UTF8))
            {
                // ResponseUri is the address after any redirects the request followed, which is
                // how tests see a redirect to Default.aspx.
                Url = res.ResponseUri.ToString();
                Html = r.ReadToEnd();
                // Statuses of 500 and above throw with the page body, while 4xx responses return
                // normally.
                if ((int)res.StatusCode >= 500) throw new Exception(url + " failed: " + Html);
                return Html;
            }
        }

        private static string Attr(string tag, string name)
        {
            // Only double-quoted attributes are matched. The name goes into the pattern unescaped,
            // so it must be a plain word. Values come back HTML-decoded.
            Match m = Regex.Match(tag, @"\b" + name + @"=""([^""]*)""", RegexOptions.IgnoreCase);
            return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value) : null;
        }

        /// <summary>The table row (tr) of the last page that holds text, or null.</summary>
        public string Row(string text)
        {
            // The match is non-greedy and single-line, so each match runs from a tr to its first
            // closing tag.
            foreach (Match m in Regex.Matches(Html, @"<tr\b.*?</tr>", RegexOptions.Singleline))
                if (m.Value.Contains(text)) return m.Value;
            return null;
        }

        /// <summary>Form fields from name, value pairs.</summary>
        public static Dictionary<string, string> Fields(params string[] nameValues)
        {
            var d = new Dictionary<string, string>();
            // Arguments are taken two at a time as name then value, so an even count is expected.
            for (int i = 0; i < nameValues.Length; i += 2) d[nameValues[i]] = nameValues[i + 1];
            return d;
        }

        /// <summary>A name no other test run has used.</summary>
        public static string Unique(string prefix)
        {
            // The first eight hex digits of a new GUID form the suffix; for example, prefix u
            // gives u followed by eight hex digits. Tests rely on this to find their own rows in
            // shared tables.
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }
    }
}

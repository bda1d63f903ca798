/*
 * Test helpers drive ASP.NET Web Forms pages over HttpClient by scraping a page's form state from
 * its HTML with regular expressions and posting it back with overrides. Fields collects what a
 * browser would submit, PostBackResponse merges caller values, an optional button and an event
 * target over those fields, and Login chains Get and PostBack on one client so its cookie
 * container carries the session into later calls. A page must be fetched first, because each
 * postback resends the fields found in that HTML.
 */
using System.Net;
using System.Text.RegularExpressions;

namespace EvreTix.Tests;

/// <summary>HttpClient helpers for ASP.NET Web Forms pages: form fields, postbacks, login.</summary>
public static class WebForm
{
    public const string User = "admin", Password = "admin888";

    /// <summary>
    /// Quoted attribute values are consumed whole, so a '&gt;' inside a value does not end the tag
    /// early.
    /// </summary>
    static readonly Regex InputRx = new(@"<input\b(?:[^>""']|""[^""]*""|'[^']*')*>", RegexOptions.IgnoreCase);
    static readonly Regex TextAreaRx = new(@"<textarea\b([^>]*)>(.*?)</textarea>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
    static readonly Regex SelectRx = new(@"<select\b([^>]*)>(.*?)</select>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
    static readonly Regex OptionRx = new(@"<option\b([^>]*)>(.*?)</option>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
    /// <summary>
    /// Group 2 holds a double-quoted value, group 3 a single-quoted one, group 4 a bare one.
    /// </summary>
    static readonly Regex AttrRx = new(@"([\w:-]+)\s*=\s*(?:""([^""]*)""|'([^']*)'|([^\s>]+))");

    /// <summary>
    /// Each client gets its own cookie container; passing false returns 3xx responses instead of
    /// following them.
    /// </summary>
    public static HttpClient Client(bool redirect = true) =>
        new(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = redirect, UseCookies = true })
        { Timeout = TimeSpan.FromMinutes(2) };

    public static async Task<string> Get(HttpClient c, string url)
    {
        using var r = await c.GetAsync(url);
        return await r.Content.ReadAsStringAsync();
    }

    public static async Task<string> PostBack(HttpClient c, string url, string html,
        IEnumerable<KeyValuePair<string, string>> fields, string button = null, string eventTarget = null)
    {
        using var r = await PostBackResponse(c, url, html, fields, button, eventTarget);
        return await r.Content.ReadAsStringAsync();
    }

    public static Task<HttpResponseMessage> PostBackResponse(HttpClient c, string url, string html,
        IEnumerable<KeyValuePair<string, string>> fields, string button = null, string eventTarget = null)
    {
        var pairs = Fields(html);
        var extra = (fields ?? []).ToList();
        if (button != null)
            extra.Add(new(button, Inputs(html).FirstOrDefault(a => a.GetValueOrDefault("name") == button)?.GetValueOrDefault("value") ?? ""));
        if (eventTarget != null)
        {
            extra.Add(new("__EVENTTARGET", eventTarget));
            extra.Add(new("__EVENTARGUMENT", ""));
        }
        // Every scraped entry sharing a key with an extra is removed, including repeated checkbox
        // values, so extras replace rather than duplicate; e.g. a scraped txtUser="" is dropped
        // and only the caller's txtUser is sent.
        var keys = extra.Select(p => p.Key).ToHashSet();
        pairs.RemoveAll(p => keys.Contains(p.Key));
        pairs.AddRange(extra);
        return c.PostAsync(url, new FormUrlEncodedContent(pairs));
    }

    public static List<KeyValuePair<string, string>> Fields(string html)
    {
        var list = new List<KeyValuePair<string, string>>();
        foreach (var a in Inputs(html))
        {
            // Unnamed or disabled inputs are skipped; a missing type counts as text, and types
            // such as submit or file fall through and are not sent.
            if (!a.TryGetValue("name", out var name) || a.ContainsKey("disabled")) continue;
            var type = a.GetValueOrDefault("type", "text").ToLowerInvariant();
            // A checked checkbox or radio without a value attribute is sent as "on".
            if (type is "text" or "hidden" or "password" or "email" or "number" or "tel" or "url" or "search" or "date")
                list.Add(new(name, a.GetValueOrDefault("value", "")));
            else if ((type is "checkbox" or "radio") && a.ContainsKey("checked"))
                list.Add(new(name, a.GetValueOrDefault("value", "on")));
        }
        foreach (Match m in TextAreaRx.Matches(html))
        {
            var a = Attrs(m.Groups[1].Value);
            // The leading line break right after the opening tag is dropped before decoding.
            if (a.TryGetValue("name", out var name) && !a.ContainsKey("disabled"))
                list.Add(new(name, WebUtility.HtmlDecode(m.Groups[2].Value.TrimStart('\r', '\n'))));
        }
        foreach (Match m in SelectRx.Matches(html))
        {
            var a = Attrs(m.Groups[1].Value);
            if (!a.TryGetValue("name", out var name) || a.ContainsKey("disabled")) continue;
            var options = OptionRx.Matches(m.Groups[2].Value)
                .Select(o => (attrs: Attrs(o.Groups[1].Value), text: WebUtility.HtmlDecode(o.Groups[2].Value.Trim()))).ToList();
            var chosen = options.Where(o => o.attrs.ContainsKey("selected")).ToList();
            // A single select with nothing marked selected falls back to its first option, while a
            // multiple select then sends nothing; an option without a value sends its trimmed
            // text.
            if (chosen.Count == 0 && !a.ContainsKey("multiple")) chosen = options.Take(1).ToList();
            foreach (var o in chosen) list.Add(new(name, o.attrs.GetValueOrDefault("value", o.text)));
        }
        return list;
    }

    public static async Task<HttpClient> Login(string baseUrl)
    {
        var c = Client();
        var url = baseUrl + "/manage/Login.aspx";
        var html = await Get(c, url);
        // The login response is not checked; the client is returned with whatever cookies the
        // postback set.
        await PostBack(c, url, html, new Dictionary<string, string> { ["txtUser"] = User, ["txtPassword"] = Password }, "btnLogin");
        return c;
    }

    static IEnumerable<Dictionary<string, string>> Inputs(string html) =>
        InputRx.Matches(html).Select(m => Attrs(m.Value.Substring(6)));

    static Dictionary<string, string> Attrs(string tag)
    {
        var d = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        foreach (Match m in AttrRx.Matches(tag))
            d[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Success ? m.Groups[3].Value : m.Groups[4].Value);
        // Boolean attributes written without '=' are not matched by AttrRx, so they are searched
        // for after quoted values are removed, which stops a word inside a value from counting.
        foreach (var w in new[] { "checked", "selected", "disabled", "multiple" })
            if (!d.ContainsKey(w) && Regex.IsMatch(Regex.Replace(tag, @"""[^""]*""|'[^']*'", ""), @"\b" + w + @"\b", RegexOptions.IgnoreCase)) d[w] = w;
        return d;
    }
}

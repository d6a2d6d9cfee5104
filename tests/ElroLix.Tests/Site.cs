using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace ElroLix.Tests
{
    // Starts the site with the README's start command before the first test and stops it after the last.
    public class SiteFixture : IDisposable
    {
        public static readonly string Root = FindRoot();

        // ELROLIX_NO_START=1 uses a site that is already running, and leaves it running.
        static readonly bool started = Environment.GetEnvironmentVariable("ELROLIX_NO_START") != "1";

        public SiteFixture()
        {
            if (started) Run("");
            // The host compiles each page on its first request; warm the shared parts up once.
            new Browser().Get("Contents.aspx");
        }

        public void Dispose()
        {
            if (started) Run("stop");
        }

        static void Run(string args)
        {
            var p = Process.Start(new ProcessStartInfo("bash", "start.sh " + args) { WorkingDirectory = Root, RedirectStandardOutput = true });
            p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            if (p.ExitCode != 0) throw new Exception("start.sh " + args + " failed");
        }

        static string FindRoot()
        {
            var dir = new DirectoryInfo(AppContext.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "start.sh"))) dir = dir.Parent;
            return dir.FullName;
        }
    }

    [CollectionDefinition("site")]
    public class SiteCollection : ICollectionFixture<SiteFixture> { }

    // One page as the browser got it.
    public class Page
    {
        public string Url, Html;

        // The text of a label (span) and its colour.
        public string Text(string id)
        {
            var m = Regex.Match(Html, "<span id=\"" + id + "\"[^>]*>(.*?)</span>", RegexOptions.Singleline);
            return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value).Trim() : null;
        }

        public string Color(string id)
        {
            var m = Regex.Match(Html, "<span id=\"" + id + "\" style=\"[^\"]*color:(\\w+)", RegexOptions.Singleline);
            return m.Success ? m.Groups[1].Value : null;
        }

        // The rows of a DataGrid, header row first, each cell's text.
        public List<string[]> Grid(string id = "dgServers")
        {
            var m = Regex.Match(Html, "<table[^>]*id=\"" + id + "\".*?</table>", RegexOptions.Singleline);
            if (!m.Success) return new List<string[]>();
            return Regex.Matches(m.Value, "<tr.*?</tr>", RegexOptions.Singleline).Select(r =>
                Regex.Matches(r.Value, "<td.*?</td>", RegexOptions.Singleline)
                    .Select(c => WebUtility.HtmlDecode(Regex.Replace(c.Value, "<[^>]+>", "")).Trim()).ToArray()).ToList();
        }

        // What the browser would post: text boxes, hidden fields, ticked boxes, chosen options, text areas.
        public Dictionary<string, string> Form()
        {
            var form = new Dictionary<string, string>();
            foreach (Match i in Regex.Matches(Html, "<input[^>]*>"))
            {
                string type = Attr(i.Value, "type") ?? "text", name = Attr(i.Value, "name");
                if (name == null || type == "submit" || type == "button" || type == "image") continue;
                if ((type == "checkbox" || type == "radio") && !i.Value.Contains("checked")) continue;
                form[name] = Attr(i.Value, "value") ?? (type == "checkbox" ? "on" : "");
            }
            foreach (Match s in Regex.Matches(Html, "<select[^>]*name=\"([^\"]+)\".*?</select>", RegexOptions.Singleline))
            {
                var options = Regex.Matches(s.Value, "<option[^>]*>");
                var chosen = options.FirstOrDefault(o => o.Value.Contains("selected")) ?? options.FirstOrDefault();
                if (chosen != null) form[s.Groups[1].Value] = Attr(chosen.Value, "value");
            }
            foreach (Match t in Regex.Matches(Html, "<textarea[^>]*name=\"([^\"]+)\"[^>]*>(.*?)</textarea>", RegexOptions.Singleline))
                form[t.Groups[1].Value] = WebUtility.HtmlDecode(t.Groups[2].Value).TrimStart('\n');
            return form;
        }

        static string Attr(string tag, string name)
        {
            var m = Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"");
            return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value) : null;
        }
    }

    // A browser with its own session cookie.
    public class Browser
    {
        public const string Base = "http://localhost/";
        readonly HttpClient client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() }) { BaseAddress = new Uri(Base), Timeout = TimeSpan.FromSeconds(120) };

        public Page Get(string url)
        {
            return new Page { Url = url, Html = client.GetStringAsync(url).Result };
        }

        // Opens the page, fills in the fields, and posts the form with the button.
        public Page Post(string url, string button, params string[] fields)
        {
            return Submit(Get(url), button, fields);
        }

        // Posts the page's form as it stands, with the fields changed ("name", "value", ...) and the button.
        public Page Submit(Page page, string button, params string[] fields)
        {
            var form = page.Form();
            for (int i = 0; i < fields.Length; i += 2)
            {
                if (fields[i + 1] == null) form.Remove(fields[i]);
                else form[fields[i]] = fields[i + 1];
            }
            if (button != null) form[button] = button;
            var answer = client.PostAsync(page.Url, new FormUrlEncodedContent(form)).Result;
            answer.EnsureSuccessStatusCode();
            return new Page { Url = page.Url, Html = answer.Content.ReadAsStringAsync().Result };
        }

        // Adds a website of the owner's through the Domain Manager's page, for the pages that act on one.
        public string AddWebsite(string owner, string site)
        {
            var page = Post("DomainManager/AddWebsite.aspx", "btnAddWebsite", Login(owner,
                "tbWebsiteName", site, "tbWebsiteOwner", owner, "tbIPArress", "10.0.0.1", "tbSoldPlanID", "1"));
            Assert.Equal("Green", page.Color("lblError"));
            return site;
        }

        // The host login that the stand-in takes, and an owner of the test's own.
        public static string[] Login(string owner, params string[] more)
        {
            return new[] { "tbHostName", "host", "tbHostPassword", "host123", "tbOwnerName", owner }.Concat(more).ToArray();
        }
    }
}

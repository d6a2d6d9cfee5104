/*
 * Checks the site's frame shell: Main.aspx must pull in the header, the menu and the contents
 * frame. It also checks that each menu link opens a page whose heading is that link's text, and
 * that every page in a site subfolder is on the menu. xUnit builds a new class instance for each
 * test, so each test gets its own Browser and cookie session.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace ElroLix.Tests
{
    [Collection("site")]
    public class ShellTests
    {
        readonly Browser browser = new Browser();

        [Fact]
        public void MainShowsLogoMenuAndContents()
        {
            var main = browser.Get("Main.aspx").Html;
            Assert.Contains("CHCHeader.aspx", main);
            Assert.Contains("GalvoTia/Includes/Menu.aspx", main);
            Assert.Contains("Contents.aspx", main);
            Assert.Equal("Introduction", browser.Get("Contents.aspx").Text("header_lblHeader"));
        }

        // Each menu link opens a page whose heading is the link's text, and every page is linked.
        [Fact]
        public void MenuLinksEveryPageByItsHeading()
        {
            var menu = browser.Get("GalvoTia/Includes/Menu.aspx").Html;
            // The menu sits two folders down, so its links start with "../../" and target the main
            // frame; the capture keeps the path from the site root, e.g.
            // "UserManager/UMGetUsers.aspx".
            var links = Regex.Matches(menu, "<a href=\"../../([^\"]+)\" target=\"main\">([^<]+)</a>")
                .Select(m => (Url: m.Groups[1].Value, Title: m.Groups[2].Value)).ToList();
            foreach (var link in links.Where(l => l.Url != "Contents.aspx"))
            {
                var html = browser.Get(link.Url).Html;
                // Headings are either plain h2 text or a header label span inside the h2, and the
                // optional group matches both; the text is HTML-decoded before it is compared.
                var heading = Regex.Match(html, "<h2>(?:<span id=\"header_lblHeader\">)?([^<]*)<").Groups[1].Value;
                Assert.Equal(link.Title, System.Net.WebUtility.HtmlDecode(heading));
            }

            var src = Path.Combine(SiteFixture.Root, "src");
            var pages = Directory.GetFiles(src, "*.aspx", SearchOption.AllDirectories)
                .Select(f => Path.GetRelativePath(src, f).Replace('\\', '/'))
                .Where(f => f.Contains('/') && !f.StartsWith("Controls/") && !f.StartsWith("Includes/") && !f.StartsWith("GalvoTia/"));
            Assert.All(pages, p => Assert.Contains(links, l => l.Url == p));
        }
    }
}

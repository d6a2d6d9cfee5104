/*
 * Drives the DomainManager pages through a shared Browser, for each operation pressing both the
 * plain button and its SOAP twin, and checks the outcome from the lblError text and colour, the
 * result grid, or the XML that a Controls page returns. Each test first adds the websites it needs
 * under its own owner, so counts such as grid rows refer only to that test's data. Grid() includes
 * a header row, which is why a single website gives a count of 2 and why rows are read from index
 * 1. Because several tests change state step by step, the order of calls inside a test matters.
 */
using System;
using System.Linq;
using Xunit;

namespace ElroLix.Tests
{
    /// <summary>
    /// Tests in the same xUnit collection never run in parallel, so these tests do not overlap with
    /// the other classes that use the same site.
    /// </summary>
    [Collection("site")]
    public class DomainManagerTests
    {
        readonly Browser browser = new Browser();
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets a new owner made of "dm"
        /// plus 8 hex characters, and listings under that owner see only that test's items.
        /// </summary>
        readonly string owner = "dm" + Guid.NewGuid().ToString("N").Substring(0, 8);

        /// <summary>
        /// Fills in every field of the AddWebsite form. The type defaults to DNS&amp;Destination,
        /// and both the Windows/DNS&amp;Destination filter and the default-document check later
        /// depend on the values given here.
        /// </summary>
        Page AddWebsite(string button, string site, string type = "DNS&Destination")
        {
            return browser.Post("DomainManager/AddWebsite.aspx", button, Browser.Login(owner,
                "tbWebsiteName", site, "tbWebsiteOwner", owner, "tbIPArress", "10.0.0.7", "tbSoldPlanID", "1", "cmbWebsiteType", type, "chkReadAccess", "on", "tbDefDoc", "index.htm"));
        }

        /// <summary>
        /// Reads a Controls page directly, with the host credentials and owner in the query string;
        /// query is appended after "&amp;", and an empty query leaves a trailing "&amp;".
        /// </summary>
        string Load(string page, string query)
        {
            return browser.Get("Controls/" + page + ".aspx?HostName=host&HostPassword=host123&OwnerName=" + owner + "&" + query).Html;
        }

        /// <summary>
        /// Checks only the colour, not the message, for steps whose exact wording does not matter.
        /// </summary>
        static void Green(Page page) { Assert.Equal("Green", page.Color("lblError")); }

        static void Red(Page page, string text)
        {
            Assert.Equal(text, page.Text("lblError"));
            Assert.Equal("Red", page.Color("lblError"));
        }

        [Fact]
        public void AddedWebsitesAndSubdomainsAreListedAllOrFiltered()
        {
            // The plain button's success message is checked word for word; the SOAP add that
            // follows is only checked for green.
            Assert.Equal("Website a.example.com was added.", AddWebsite("btnAddWebsite", "a.example.com").Text("lblError"));
            Green(AddWebsite("btnAddWebsiteSOAP", "b.example.com", "DNSOnly"));
            foreach (var button in new[] { "btnAddSubDomain", "btnAddSubDomainSOAP" })
            {
                // Each subdomain is named after the button that added it, so the later listing
                // shows that the SOAP-added subdomain really exists.
                var sub = browser.Post("DomainManager/DMAddSubDomain.aspx", button, Browser.Login(owner,
                    "tbSubDomainName", button + ".a.example.com", "tbWebsiteName", "a.example.com", "tbSubDomainOwner", owner, "tbIPArress", "10.0.0.8", "tbSoldPlanID", "1", "cmbSubDomainType", "DNSOnly", "tbDefDoc", "index.htm"));
                Green(sub);
            }
            // A subdomain whose parent website was never added must fail with the parent's
            // not-found message.
            var orphan = browser.Post("DomainManager/DMAddSubDomain.aspx", "btnAddSubDomainSOAP", Browser.Login(owner,
                "tbSubDomainName", "x.nowhere.com", "tbWebsiteName", "nowhere.com", "tbSubDomainOwner", owner, "tbIPArress", "10.0.0.8", "tbSoldPlanID", "1"));
            Red(orphan, "Website nowhere.com was not found.");

            foreach (var button in new[] { "btnGetWebsites", "btnGetWebsitesSOAP" })
            {
                var all = browser.Post("DomainManager/DMGetWebsites.aspx", button, Browser.Login(owner));
                Green(all);
                // Five rows: the header plus a.example.com, b.example.com and the two subdomains;
                // the orphan was not added.
                Assert.Equal(5, all.Grid().Count);
                Assert.Contains(all.Grid(), row => row.Contains("btnAddSubDomainSOAP.a.example.com"));

                var one = browser.Post("DomainManager/DMGetWebsites.aspx", button, Browser.Login(owner, "tbWebsiteName", "b.example.com"));
                Assert.Equal("1 website found.", one.Text("lblError"));
                Assert.Contains("b.example.com", one.Grid()[1]);

                // Only a.example.com matches: b.example.com was added as DNSOnly and both
                // subdomains as DNSOnly, so the grid is the header plus one row.
                var typed = browser.Post("DomainManager/DMGetWebsites.aspx", button, Browser.Login(owner,
                    "cmbPlatform", "Windows", "cmDomainType", "DNS&Destination", "tbServerName", "localhost"));
                Assert.Equal(2, typed.Grid().Count);
                Assert.Contains("a.example.com", typed.Grid()[1]);
                Assert.Contains("No record found", browser.Post("DomainManager/DMGetWebsites.aspx", button, Browser.Login(owner, "cmbPlatform", "Linux")).Text("lblError"));
            }
            // The XML listing counts 4 records, the same two websites and two subdomains, without
            // a header row.
            var xml = Load("GetWebsites", "");
            Assert.Contains("<RecordCount>4</RecordCount>", xml);
            Assert.Contains("<WebsiteName>b.example.com</WebsiteName>", xml);
            Assert.DoesNotContain("index.htm", xml); // no default document list unless Enable is ticked, by either button
        }

        [Fact]
        public void WebsitePropertiesShowItsAddressStatusAndResources()
        {
            // The subdomain added next under p.example.com should show up as one of the website's
            // resources.
            AddWebsite("btnAddWebsite", "p.example.com");
            browser.Post("DomainManager/DMAddSubDomain.aspx", "btnAddSubDomain", Browser.Login(owner,
                "tbSubDomainName", "sub.p.example.com", "tbWebsiteName", "p.example.com", "tbSubDomainOwner", owner, "tbIPArress", "10.0.0.8", "tbSoldPlanID", "1"));
            foreach (var button in new[] { "btnGetWebsitePrp", "btnGetWebsitePrpSOAP" })
            {
                var page = browser.Post("DomainManager/DMGetWebsiteProperties.aspx", button, Browser.Login(owner, "tbWebsiteName", "p.example.com"));
                Green(page);
                Assert.Equal("10.0.0.7", page.Text("lblIPAddress"));
                Assert.Equal("Started", page.Text("lblDomainStatus"));
                var grid = page.Grid();
                // Four rows: the header, the subdomain, and the FTP and name-based FTP sites that
                // adding a website creates (the same pair checked after re-adding a website in
                // DeletedWebsiteIsNoLongerFound).
                Assert.Equal(4, grid.Count);
                Assert.Contains(grid, row => row.SequenceEqual(new[] { "Subdomain", "sub.p.example.com" }));
                Assert.Contains(grid, row => row.SequenceEqual(new[] { "Ftp site", "p.example.com" }));

                var missing = browser.Post("DomainManager/DMGetWebsiteProperties.aspx", button, Browser.Login(owner, "tbWebsiteName", "nowhere.com"));
                Red(missing, "Website nowhere.com was not found.");
            }
        }

        [Fact]
        public void FtpPropertiesAreSetAndReadBackByTheLoadLink()
        {
            AddWebsite("btnAddWebsiteSOAP", "f.example.com");
            var page = browser.Get("DomainManager/DMEditFTPProperties.aspx");
            Assert.Contains("../Controls/GetFTPProperties.aspx", page.Html);
            // The form is submitted from the page loaded above, whose HTML links to the
            // GetFTPProperties control used to read the values back.
            var set = browser.Submit(page, "btnEditFTPPrp", Browser.Login(owner, "tbFTPSiteName", "f.example.com", "rAllowAnonymous", "True", "chkWriteAccess", "on"));
            Assert.Equal("Ftp site f.example.com was changed.", set.Text("lblError"));
            var xml = Load("GetFTPProperties", "FTPSiteName=f.example.com");
            // ReadAccess is False because chkReadAccess was not sent; an unticked box is saved as
            // False.
            Assert.Contains("<AllowAnonymous>True</AllowAnonymous><ReadAccess>False</ReadAccess><WriteAccess>True</WriteAccess>", xml);
            Green(browser.Post("DomainManager/DMEditFTPProperties.aspx", "btnEditFTPPrpSOAP", Browser.Login(owner, "tbFTPSiteName", "f.example.com", "chkReadAccess", "on")));
            // Each save replaces all three flags, so after the SOAP save with only read ticked,
            // the earlier anonymous and write settings are back to False.
            Assert.Contains("<AllowAnonymous>False</AllowAnonymous><ReadAccess>True</ReadAccess><WriteAccess>False</WriteAccess>", Load("GetFTPProperties", "FTPSiteName=f.example.com"));
            Red(browser.Post("DomainManager/DMEditFTPProperties.aspx", "btnEditFTPPrpSOAP", Browser.Login(owner, "tbFTPSiteName", "nowhere.com")), "Ftp site nowhere.com was not found.");
            // A missing FTP site returns the plain message instead of XML.
            Assert.Equal("Ftp site nowhere.com was not found.", Load("GetFTPProperties", "FTPSiteName=nowhere.com"));

            Assert.Contains("../Controls/GetNameBasedFTPProperties.aspx", browser.Get("DomainManager/EditNameBasedFTPProperties.aspx").Html);
            foreach (var button in new[] { "btnEditFTPPrp", "btnEditFTPPrpSOAP" })
            {
                var nb = browser.Post("DomainManager/EditNameBasedFTPProperties.aspx", button, Browser.Login(owner, "tbFTPName", "f.example.com", "chkWriteAccess", "on"));
                Green(nb);
                Assert.Contains("<FTPName>f.example.com</FTPName>", Load("GetNameBasedFTPProperties", "FTPName=f.example.com"));
            }
            // The SOAP save in the last pass leaves WriteAccess True, because both passes tick
            // chkWriteAccess.
            Assert.Contains("<WriteAccess>True</WriteAccess>", Load("GetNameBasedFTPProperties", "FTPName=f.example.com"));
            Assert.Equal("Name based ftp site nowhere.com was not found.", Load("GetNameBasedFTPProperties", "FTPName=nowhere.com"));
        }

        [Fact]
        public void FtpSitesAreListedStartedStoppedPausedAndRestarted()
        {
            AddWebsite("btnAddWebsite", "s.example.com");
            AddWebsite("btnAddWebsite", "t.example.com");
            // Each entry is page:button:filter field, split on ':', so one loop covers both the
            // FTP-site list and the name-based FTP-site list.
            foreach (var list in new[] { "DMGetFTPSites.aspx:btnGetFTPSites:tbFTPSiteName", "DMGetNameBasedFTPSites.aspx:btnGetSites:tbFTPName" })
            {
                var p = list.Split(':');
                foreach (var button in new[] { p[1], p[1] + "SOAP" })
                {
                    // Three rows: the header plus the FTP sites of s.example.com and
                    // t.example.com.
                    Assert.Equal(3, browser.Post("DomainManager/" + p[0], button, Browser.Login(owner)).Grid().Count);
                    var one = browser.Post("DomainManager/" + p[0], button, Browser.Login(owner, p[2], "t.example.com"));
                    Green(one);
                    Assert.Equal(2, one.Grid().Count);
                    Assert.Contains("t.example.com", one.Grid()[1]);
                }
            }

            // Each entry is page:expected state. The button name is "btn" plus the page name
            // without "DM", so StartFTPSite gives btnStartFTPSite and DMStopFTPSite gives
            // btnStopFTPSite.
            foreach (var step in new[] { "StartFTPSite:Started", "DMStopFTPSite:Stopped", "DMPauseFTPSite:Paused", "DMRestartFTPSite:Started" })
            {
                var p = step.Split(':');
                string button = "btn" + p[0].Replace("DM", "");
                foreach (var b in new[] { button, button + "SOAP" })
                {
                    // Before any step that expects Started, the site is stopped first, so starting
                    // or restarting has to change the state rather than finding it already
                    // Started.
                    if (p[1] == "Started") browser.Post("DomainManager/DMStopFTPSite.aspx", "btnStopFTPSite", Browser.Login(owner, "tbFTPSiteName", "s.example.com"));
                    var page = browser.Post("DomainManager/" + p[0] + ".aspx", b, Browser.Login(owner, "tbFTPSiteName", "s.example.com"));
                    Assert.Equal("Ftp site s.example.com: State is now " + p[1] + ".", page.Text("lblError"));
                    Assert.Contains("<State>" + p[1] + "</State>", Load("GetFTPProperties", "FTPSiteName=s.example.com"));
                }
                // The not-found case is checked only with the SOAP button.
                Red(browser.Post("DomainManager/" + p[0] + ".aspx", button + "SOAP", Browser.Login(owner, "tbFTPSiteName", "nowhere.com")), "Ftp site nowhere.com was not found.");
            }
        }

        [Fact]
        public void DeletedWebsiteIsNoLongerFound()
        {
            AddWebsite("btnAddWebsite", "d1.example.com");
            AddWebsite("btnAddWebsite", "d2.example.com");
            // What other managers added to d1 goes with it.
            browser.Post("DomainProperties/DPGetHostHeaders.aspx", "btnGetHostHeaders", Browser.Login(owner, "tbWebsiteName", "d1.example.com"));
            Green(browser.Post("DatabaseManager/AddDatabase.aspx", "btnAddDatabase", Browser.Login(owner, "selDatabaseType", "MySQL", "tbDBInstanceName", "MySQL01",
                "tbWebsiteName", "d1.example.com", "tbDatabaseName", "d1db", "tbDatabaseLogin", "d1user", "tbDatabasePassword", "secret")));
            foreach (var button in new[] { "btnDeleteWebsite", "btnDeleteWebsiteSOAP" })
            {
                // The plain button deletes d1, the one with extra items, and the SOAP button
                // deletes d2.
                string site = button == "btnDeleteWebsite" ? "d1.example.com" : "d2.example.com";
                Assert.Equal("Website " + site + " was deleted.", browser.Post("DomainManager/DMDeleteWebsite.aspx", button, Browser.Login(owner, "tbWebsiteName", site)).Text("lblError"));
                // A second delete of the same site must fail, so the first delete really removed
                // it.
                Red(browser.Post("DomainManager/DMDeleteWebsite.aspx", button, Browser.Login(owner, "tbWebsiteName", site)), "Website " + site + " was not found.");
                Assert.Contains("No record found", browser.Post("DomainManager/DMGetWebsites.aspx", "btnGetWebsites", Browser.Login(owner, "tbWebsiteName", site)).Text("lblError"));
            }
            Assert.Equal("Ftp site d1.example.com was not found.", Load("GetFTPProperties", "FTPSiteName=d1.example.com"));
            // The database added to d1 is gone too: the owner has no databases left.
            Assert.Contains("No record found", browser.Post("DatabaseManager/DM_GetDatabases.aspx", "btnGetDatabases", Browser.Login(owner)).Text("lblError"));
            AddWebsite("btnAddWebsite", "d1.example.com");
            var grid = browser.Post("DomainManager/DMGetWebsiteProperties.aspx", "btnGetWebsitePrp", Browser.Login(owner, "tbWebsiteName", "d1.example.com")).Grid();
            // Once d1 is added again, its resources are only the FTP and name-based FTP sites that
            // every new website gets, so nothing from before the delete remains. Skip(1) drops the
            // header row.
            Assert.Equal(new[] { "Ftp site", "Name based ftp site" }, grid.Skip(1).Select(row => row[0]));
        }

        [Fact]
        public void WrongHostPasswordShowsTheStandInErrorInRed()
        {
            // These posts leave out Browser.Login and send the host fields directly with a wrong
            // password, so the login error appears in red for both kinds of button and for both a
            // read and an add.
            foreach (var button in new[] { "btnGetWebsites", "btnGetWebsitesSOAP" })
                Red(browser.Post("DomainManager/DMGetWebsites.aspx", button, "tbHostName", "host", "tbHostPassword", "wrong", "tbOwnerName", owner), "Invalid host user name or password.");
            foreach (var button in new[] { "btnAddWebsite", "btnAddWebsiteSOAP" })
                Red(browser.Post("DomainManager/AddWebsite.aspx", button, "tbHostName", "host", "tbHostPassword", "wrong", "tbOwnerName", owner,
                    "tbWebsiteName", "w.example.com", "tbWebsiteOwner", owner, "tbIPArress", "10.0.0.7", "tbSoldPlanID", "1"), "Invalid host user name or password.");
        }
    }
}

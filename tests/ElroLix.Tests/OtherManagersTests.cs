/*
 * Each test posts manager forms through its own Browser as its own owner, then checks both the
 * lblError message and its color. Most steps run twice, once with the plain button and once with
 * the matching SOAP button, and the two runs must give the same outcome. Post adds the owner's
 * login to the form fields. Green and Red check text and color together, so a right message in the
 * wrong color still fails. Tests first create a website with AddWebsite, reuse the returned name
 * in every form, and end with an unknown website to reach the red not-found message.
 */
using System;
using Xunit;

namespace ElroLix.Tests
{
    // SSL, Stats, Scripting, COM, FrontPage, Index Server and ASPFusion Manager pages, on a website of the test's own.
    [Collection("site")]
    public class OtherManagersTests
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so each test gets its own Browser and
        /// its own owner name.
        /// </summary>
        readonly Browser browser = new Browser();
        /// <summary>
        /// Two letters plus the first eight hex digits of a new GUID, e.g. "om" + "3f2a9c1b" gives
        /// "om3f2a9c1b"; the website names built from it keep tests from colliding.
        /// </summary>
        readonly string owner = "om" + Guid.NewGuid().ToString("N").Substring(0, 8);

        /// <summary>
        /// Fields are name, value pairs; Browser.Login adds this test's owner to them before the
        /// named button is posted.
        /// </summary>
        Page Post(string url, string button, params string[] fields)
        {
            return browser.Post(url, button, Browser.Login(owner, fields));
        }

        /// <summary>
        /// Passes only when lblError shows exactly this text and its color is Green.
        /// </summary>
        void Green(Page page, string text)
        {
            Assert.Equal(text, page.Text("lblError"));
            Assert.Equal("Green", page.Color("lblError"));
        }

        /// <summary>
        /// Same check as Green, for the failure path.
        /// </summary>
        void Red(Page page, string text)
        {
            Assert.Equal(text, page.Text("lblError"));
            Assert.Equal("Red", page.Color("lblError"));
        }

        [Fact]
        public void SharedSSLsAreAddedListedAndReadAsXml()
        {
            string site = browser.AddWebsite(owner, owner + ".com");
            Assert.DoesNotContain("aSwitch", browser.Get("SSLManager/SSLGetSSLs.aspx").Html); // nothing listed yet
            // Each button adds one SSL named after itself, with path /ssl/ plus that name, so the
            // list below can tell which button's SSL arrived.
            foreach (var button in new[] { "btnAddSharedSSL", "btnAddSharedSSLSOAP" })
                Green(Post("SSLManager/SSLAddSharedSSL.aspx", button, "tbWebsiteName", site, "tbSSLName", button, "tbSSLPath", "/ssl/" + button),
                    "SSL " + button + " was added.");
            // A website that was never added must be rejected, here through the SOAP button.
            Red(Post("SSLManager/SSLAddSharedSSL.aspx", "btnAddSharedSSLSOAP", "tbWebsiteName", "never.com", "tbSSLName", "x", "tbSSLPath", "/x"),
                "Website never.com was not found.");

            // Both list buttons must return three rows: a header and the two SSLs, matched by the
            // first one's path and the second one's name.
            foreach (var button in new[] { "btnGetSSLs", "btnGetSSLsSOAP" })
            {
                var list = Post("SSLManager/SSLGetSSLs.aspx", button, "tbDomainName", site);
                Assert.Equal("Green", list.Color("lblError"));
                var grid = list.Grid();
                Assert.Equal(3, grid.Count);
                Assert.Contains(grid, row => Array.IndexOf(row, "/ssl/btnAddSharedSSL") >= 0);
                Assert.Contains(grid, row => Array.IndexOf(row, "btnAddSharedSSLSOAP") >= 0);
                // Listing also saves XML, which SavedXML.aspx returns; it must hold the first
                // SSL's name.
                Assert.Contains("<SSLName>btnAddSharedSSL</SSLName>", browser.Get("SavedXML.aspx").Html);
            }

            // Host credentials, owner and website go in the query string, and the SSL name is
            // appended last by each call below.
            string load = "Controls/GetSSLProperties.aspx?HostName=host&HostPassword=host123&OwnerName=" + owner + "&WebsiteName=" + site + "&SSLName=";
            Assert.Contains("<SSLDirectoryPath>/ssl/btnAddSharedSSLSOAP</SSLDirectoryPath>", browser.Get(load + "btnAddSharedSSLSOAP").Html);
            // An unknown SSL returns only the message text as the whole page body, not XML.
            Assert.Equal("SSL nossl was not found.", browser.Get(load + "nossl").Html);
        }

        [Fact]
        public void TwoStatsSitesAreAddedListedAndDeletedOneByOne()
        {
            // Two websites under the same owner, so the list below can count exactly two stats
            // sites.
            string first = browser.AddWebsite(owner, "a." + owner + ".com"), second = browser.AddWebsite(owner, "b." + owner + ".com");
            Green(Post("StatsManager/SM_AddStatsSite.aspx", "btnAddStatSite", "tbSiteName", first), "Stats site " + first + " was added.");
            Green(Post("StatsManager/SM_AddStatsSite.aspx", "btnAddStatSiteSOAP", "tbSiteName", second), "Stats site " + second + " was added.");
            Red(Post("StatsManager/SM_AddStatsSite.aspx", "btnAddStatSiteSOAP", "tbSiteName", "never.com"), "Website never.com was not found.");

            foreach (var button in new[] { "btnGetStatsSite", "btnGetStatsSiteSOAP" })
            {
                // The list form takes no site field, only the owner's login.
                var list = Post("StatsManager/SMGetStatsSites.aspx", button);
                Green(list, "2 stats sites found.");
                // Three rows: the header plus one row per stats site.
                Assert.Equal(3, list.Grid().Count);
            }

            // After the first delete, only the header and the second site's row are left.
            Green(Post("StatsManager/SMDeleteStatsSite.aspx", "btnDeleteStatSite", "tbSiteName", first), "Stats site " + first + " was deleted.");
            var rest = Post("StatsManager/SMGetStatsSites.aspx", "btnGetStatsSiteSOAP").Grid();
            Assert.Equal(2, rest.Count);
            Assert.Contains(second, rest[1]);
            Green(Post("StatsManager/SMDeleteStatsSite.aspx", "btnDeleteStatSiteSOAP", "tbSiteName", second), "Stats site " + second + " was deleted.");
            // Deleting an already deleted site gives the red not-found message rather than a
            // second success.
            Red(Post("StatsManager/SMDeleteStatsSite.aspx", "btnDeleteStatSite", "tbSiteName", first), "Stats site " + first + " was not found.");
        }

        [Fact]
        public void PerlColdFusionAndASPFusionAreEnabledThenDisabled()
        {
            string site = browser.AddWebsite(owner, owner + ".com");
            // Each row holds the feature name, enable page, enable button, disable page and
            // disable button, in that order.
            var pages = new[] {
                new[] { "Perl", "ScriptingManager/EnablePerl.aspx", "btnEnablePerl", "ScriptingManager/SMDisablePerl.aspx", "btnDisablePerl" },
                new[] { "ColdFusion", "ScriptingManager/SMEnableColdFusion.aspx", "btnEnableColdFusion", "ScriptingManager/SMDisableColdFusion.aspx", "btnDisableColdFusion" },
                new[] { "ASPFusion", "ASPFusionManager/ASPFEnableASPFusion.aspx", "btnEnableASPFusion", "ASPFusionManager/ASPFDisableASPFusion.aspx", "btnDisableASPFusion" },
            };
            foreach (var p in pages)
            {
                // DisableColdFusion's SOAP button is DisableColdFusionSOAP.
                string disableSoap = p[0] == "ColdFusion" ? "DisableColdFusionSOAP" : p[4] + "SOAP";
                // Each round enables and then disables, so the SOAP round starts from the same
                // Disabled state; e.g. Perl with soap true posts btnEnablePerlSOAP, then
                // btnDisablePerlSOAP.
                foreach (var soap in new[] { false, true })
                {
                    Green(Post(p[1], soap ? p[2] + "SOAP" : p[2], "tbWebsiteName", site), "Website " + site + ": " + p[0] + " is now Enabled.");
                    Green(Post(p[3], soap ? disableSoap : p[4], "tbWebsiteName", site), "Website " + site + ": " + p[0] + " is now Disabled.");
                }
                // The unknown-site case uses the disable page's SOAP button for each feature.
                Red(Post(p[3], disableSoap, "tbWebsiteName", "never.com"), "Website never.com was not found.");
            }
        }

        [Fact]
        public void FrontPageIsInstalled()
        {
            string site = browser.AddWebsite(owner, owner + ".com");
            // Install is posted twice on the same website, and the second install must also
            // succeed in green.
            foreach (var button in new[] { "btnIntallFrontPage", "btnIntallFrontPageSOAP" })
                Green(Post("FrontPageManager/FMInstallFrontPage.aspx", button, "tbWebsiteName", site, "tbSMTP", "mail." + site),
                    "Website " + site + ": FrontPage is now Installed.");
            // This case sends no tbSMTP value.
            Red(Post("FrontPageManager/FMInstallFrontPage.aspx", "btnIntallFrontPage", "tbWebsiteName", "never.com"), "Website never.com was not found.");
        }

        [Fact]
        public void COMComponentIsRegisteredThenUnregisteredByItsFileName()
        {
            string site = browser.AddWebsite(owner, owner + ".com");
            // The suffix picks both the button and the file, e.g. "SOAP" registers
            // D:\sites\bin\ComSOAP.dll.
            foreach (var soap in new[] { "", "SOAP" })
            {
                Green(Post("COMManager/COMRegisterCOM.aspx", "btnRegisterCOM" + soap, "tbWebsiteName", site, "tbFilePath", @"D:\sites\bin\Com" + soap + ".dll"),
                    "COM Com" + soap + ".dll was added.");
                // Unregistering takes only the file name, not the path that was registered.
                Green(Post("COMManager/COMUnregisterCOM.aspx", "btnUnregisterCOM" + soap, "tbWebsiteName", site, "tbCOMName", "Com" + soap + ".dll"),
                    "COM Com" + soap + ".dll was deleted.");
            }
            // Both cycles have already removed Com.dll, so this must miss; the page must still
            // render its heading.
            var page = Post("COMManager/COMUnregisterCOM.aspx", "btnUnregisterCOM", "tbWebsiteName", site, "tbCOMName", "Com.dll");
            Red(page, "COM Com.dll was not found.");
            Assert.Contains("<h2>COM Manager - UnregisterCOM</h2>", page.Html);
            Red(Post("COMManager/COMRegisterCOM.aspx", "btnRegisterCOMSOAP", "tbWebsiteName", "never.com", "tbFilePath", "/bin/x.dll"), "Website never.com was not found.");
        }

        [Fact]
        public void IndexCatalogIsCreatedScannedAndRemoved()
        {
            string site = browser.AddWebsite(owner, owner + ".com");
            // Create, scan and remove must run in that order within each round; the catalog takes
            // the website's name.
            foreach (var soap in new[] { "", "SOAP" })
            {
                Green(Post("IndexServerManager/IMCreateCatalog.aspx", "btnCreateCatalog" + soap, "tbWebsiteName", site), "Catalog " + site + " was added.");
                Green(Post("IndexServerManager/IMScanCatalog.aspx", "btnScanCatalog" + soap, "tbWebsiteName", site, "selScanType", "Incremental"), "Catalog " + site + " was scanned.");
                Green(Post("IndexServerManager/IMRemoveCatalog.aspx", "btnRemoveCatalog" + soap, "tbWebsiteName", site), "Catalog " + site + " was deleted.");
            }
            // The catalog was removed in the last round, so scanning it now must fail.
            Red(Post("IndexServerManager/IMScanCatalog.aspx", "btnScanCatalogSOAP", "tbWebsiteName", site), "Catalog " + site + " was not found.");
            Red(Post("IndexServerManager/IMCreateCatalog.aspx", "btnCreateCatalog", "tbWebsiteName", "never.com"), "Website never.com was not found.");
        }

        [Fact]
        public void WrongHostPasswordShowsTheStandInErrorInRed()
        {
            // Credentials are posted directly instead of through Browser.Login, with a wrong
            // password.
            foreach (var button in new[] { "btnGetSSLs", "btnGetSSLsSOAP" })
                Red(browser.Post("SSLManager/SSLGetSSLs.aspx", button, "tbHostName", "host", "tbHostPassword", "wrong", "tbOwnerName", owner),
                    "Invalid host user name or password.");
        }
    }
}

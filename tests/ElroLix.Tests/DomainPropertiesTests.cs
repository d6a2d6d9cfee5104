/*
 * Checks the DomainProperties pages for one website that the constructor adds before each test,
 * pressing both the plain button and its SOAP twin for each operation. A result is judged by
 * lblError's colour, by the grid, or by the XML that a Controls page or SavedXML.aspx returns for
 * the same browser. Edits are read back to show what was saved, including that unticked boxes
 * become False and that '&' comes back escaped. Within a test, later steps depend on the state
 * left by earlier ones.
 */
using System;
using Xunit;

namespace ElroLix.Tests
{
    [Collection("site")]
    public class DomainPropertiesTests
    {
        readonly Browser browser = new Browser();
        /// <summary>
        /// A new owner per test instance ("dp" plus 8 hex characters) keeps the website and its
        /// items apart from those of other tests.
        /// </summary>
        readonly string owner = "dp" + Guid.NewGuid().ToString("N").Substring(0, 8);
        const string Site = "site.example";

        public DomainPropertiesTests()
        {
            // Runs before every test, so each test starts with its own new Site under its own
            // owner.
            browser.AddWebsite(owner, Site);
        }

        /// <summary>
        /// Adds the owner's login fields to the given form fields and posts to a page under
        /// DomainProperties.
        /// </summary>
        Page Post(string page, string button, params string[] fields)
        {
            return browser.Post("DomainProperties/" + page, button, Browser.Login(owner, fields));
        }

        /// <summary>
        /// Unlike the DomainManager tests, control must include ".aspx", and query must begin with
        /// "&amp;" because it is appended right after WebsiteName; site lets a test ask about a
        /// website that does not exist.
        /// </summary>
        string Load(string control, string query, string site = Site)
        {
            return browser.Get("Controls/" + control + "?HostName=host&HostPassword=host123&OwnerName=" + owner + "&WebsiteName=" + site + query).Html;
        }

        [Fact]
        public void AssignSharedIPAndStartWebsiteThroughBothButtons()
        {
            foreach (var button in new[] { "btnAssignSharedIP", "btnAssignSharedIPSOAP" })
                Assert.Equal("Green", Post("DPAssignSharedIP.aspx", button, "tbWebsiteName", Site, "tbIPAddress", "10.0.0.2").Color("lblError"));
            foreach (var button in new[] { "btnStartWebsite", "btnStartWebsiteSOAP" })
                Assert.Equal("Green", Post("DPStartWebsite.aspx", button, "tbWebsiteName", Site).Color("lblError"));
        }

        [Fact]
        public void HostHeadersAreListedAndDeleted()
        {
            var headers = new[] { "www." + Site, Site };
            var buttons = new[] { "", "SOAP" };
            for (int i = 0; i < 2; i++)
            {
                var list = Post("DPGetHostHeaders.aspx", "btnGetHostHeaders" + buttons[i], "tbWebsiteName", Site);
                Assert.Equal("Green", list.Color("lblError"));
                Assert.Contains(list.Grid(), row => Array.IndexOf(row, headers[i]) >= 0);
                var del = Post("DPDeleteHostHeader.aspx", "btnDeleteHostHeader" + buttons[i], "tbWebsiteName", Site, "tbHostHeaderName", headers[i]);
                Assert.Equal("Green", del.Color("lblError"));
            }
            // Deleting Site again fails in red, and the empty listing that follows shows that
            // these two were the website's only host headers.
            var again = Post("DPDeleteHostHeader.aspx", "btnDeleteHostHeaderSOAP", "tbWebsiteName", Site, "tbHostHeaderName", Site);
            Assert.Equal("Red", again.Color("lblError"));
            Assert.Contains("No record found", Post("DPGetHostHeaders.aspx", "btnGetHostHeaders", "tbWebsiteName", Site).Text("lblError"));
        }

        [Fact]
        public void VirtualDirectoryIsSetListedAndDeleted()
        {
            // The plain save sets read access and Scripts permission on "images"; the SOAP save
            // gives "docs" anonymous access, so the list must hold both.
            var set = Post("EditVirDirProperties.aspx", "btnEditVirDirPrp", "tbWebsiteName", Site, "tbVirDirPath", "images", "chkReadAccess", "on", "selPermissions", "Scripts");
            Assert.Equal("Green", set.Color("lblError"));
            Assert.DoesNotContain("aLoad", set.Html);
            set = Post("EditVirDirProperties.aspx", "btnEditVirDirPrpSOAP", "tbWebsiteName", Site, "tbVirDirPath", "docs", "rAllowAnonymous", "True");
            Assert.Equal("Green", set.Color("lblError"));

            foreach (var button in new[] { "btnGetVirtualDirs", "btnGetVirtualDirsSOAP" })
            {
                var list = Post("DPGetVirtualDirectories.aspx", button, "tbWebsiteName", Site);
                Assert.Equal("Green", list.Color("lblError"));
                Assert.Contains("Iframe1", list.Html);
                // The listing page shows Iframe1, and the XML behind it is read from SavedXML.aspx
                // in the same browser session, which is why it is fetched right after the post.
                var xml = browser.Get("SavedXML.aspx").Html;
                Assert.Contains("<VirtualDirectoryPath>images</VirtualDirectoryPath>", xml);
                Assert.Contains("<ExecutePermissions>Scripts</ExecutePermissions>", xml);
                Assert.Contains("<AllowAnonymous>True</AllowAnonymous>", xml);
            }

            Assert.Equal("Green", Post("DPDeleteVirtualDirectory.aspx", "btnDeleteVirtualDirectory", "tbWebsiteName", Site, "tbDirPath", "images").Color("lblError"));
            Assert.Equal("Green", Post("DPDeleteVirtualDirectory.aspx", "btnDeleteVirtualDirectorySOAP", "tbWebsiteName", Site, "tbDirPath", "docs").Color("lblError"));
            // Deleting "docs" a second time fails, so the SOAP delete before it had removed it.
            Assert.Equal("Red", Post("DPDeleteVirtualDirectory.aspx", "btnDeleteVirtualDirectory", "tbWebsiteName", Site, "tbDirPath", "docs").Color("lblError"));
            // Listing again refreshes SavedXML.aspx, which must then hold no VirtualDirectory
            // element.
            Post("DPGetVirtualDirectories.aspx", "btnGetVirtualDirs", "tbWebsiteName", Site);
            Assert.DoesNotContain("<VirtualDirectory>", browser.Get("SavedXML.aspx").Html);
        }

        [Fact]
        public void PrivateFoldersAndCustomErrorsAreListed()
        {
            foreach (var button in new[] { "btnGetPrivateFolders", "btnGetPrivateFoldersSOAP" })
            {
                var list = Post("DPGetPrivateFolders.aspx", button, "tbWebsiteName", Site);
                Assert.Equal("Green", list.Color("lblError"));
                // Two rows means the header plus one private folder for a new website.
                Assert.Equal(2, list.Grid().Count);
            }
            foreach (var button in new[] { "btnGetCustomErrors", "btnGetCustomErrorsSOAP" })
            {
                var list = Post("DPGetCustomErrors.aspx", button, "tbWebsiteName", Site);
                Assert.Equal("Green", list.Color("lblError"));
                Assert.Contains(list.Grid(), row => Array.IndexOf(row, "404") >= 0);
                Assert.Contains("aSwitch", list.Html);
            }
        }

        [Fact]
        public void CustomErrorIsEditedAndLoadedBack()
        {
            var page = browser.Get("DomainProperties/DPEditCustomErrors.aspx");
            Assert.Contains("../Controls/GetCustomErrorPrp.aspx", page.Html);
            // The first code has no sub code, so the read-back below passes an empty ErrorSubCode.
            var set = browser.Submit(page, "btnSetCustomErrors", Browser.Login(owner, "tbWebsiteName", Site, "tbErrorCode", "404", "selMsgType", "File", "tbFile", "/errors/404.htm"));
            Assert.Equal("Green", set.Color("lblError"));
            var xml = Load("GetCustomErrorPrp.aspx", "&HTTPError=404&ErrorSubCode=");
            Assert.Contains("<Type>File</Type>", xml);
            Assert.Contains("<File>/errors/404.htm</File>", xml);

            // The URL contains '&', and the saved XML must return it as &amp;.
            set = Post("DPEditCustomErrors.aspx", "btnSetCustomErrorsSOAP", "tbWebsiteName", Site, "tbErrorCode", "500", "tbSubErrorCode", "100", "selMsgType", "URL", "tbURL", "http://example.com/?a=1&b=2");
            Assert.Equal("Green", set.Color("lblError"));
            xml = Load("GetCustomErrorPrp.aspx", "&HTTPError=500&ErrorSubCode=100");
            Assert.Contains("<Type>URL</Type>", xml);
            Assert.Contains("<URL>http://example.com/?a=1&amp;b=2</URL>", xml);

            // An unknown error code returns the plain not-found message instead of XML.
            Assert.Equal("Custom error 999 was not found.", Load("GetCustomErrorPrp.aspx", "&HTTPError=999"));
        }

        [Fact]
        public void URLRedirectionIsEditedAndLoadedBack()
        {
            Assert.Contains("../Controls/GetURLRedirection.aspx", browser.Get("DomainProperties/DPEditURLRedirection.aspx").Html);
            var set = Post("DPEditURLRedirection.aspx", "btnSetURLRedirection", "tbWebsiteName", Site, "chkEnable", "on", "tbURL", "http://example.com/", "tbDefDoc", "index.htm");
            Assert.Equal("Green", set.Color("lblError"));
            var xml = Load("GetURLRedirection.aspx", "");
            Assert.Contains("<EnableURLredirection>True</EnableURLredirection>", xml);
            Assert.Contains("<RedirectionURL>http://example.com/</RedirectionURL>", xml);

            // This save leaves out chkEnable, so URL redirection goes back to False, while the
            // default-document list, containing '&', is stored and escaped.
            set = Post("DPEditURLRedirection.aspx", "btnSetURLRedirectionSOAP", "tbWebsiteName", Site, "chkDefDoc", "on", "tbDefDoc", "a.htm & b.htm");
            Assert.Equal("Green", set.Color("lblError"));
            xml = Load("GetURLRedirection.aspx", "");
            Assert.Contains("<EnableURLredirection>False</EnableURLredirection>", xml);
            Assert.Contains("<EnableDefaultDoc>True</EnableDefaultDoc>", xml);
            Assert.Contains("<DefaultDocList>a.htm &amp; b.htm</DefaultDocList>", xml);
        }

        [Fact]
        public void PermissionsAreEditedAndLoadedBack()
        {
            Assert.Contains("../Controls/GetPermissions.aspx", browser.Get("DomainProperties/DPEditWebsitePermissions.aspx").Html);
            var set = Post("DPEditWebsitePermissions.aspx", "btnEditPermissions", "tbWebsiteName", Site, "chkReadAccess", "on", "chklogging", "on", "selPermissions", "Execute");
            Assert.Equal("Green", set.Color("lblError"));
            var xml = Load("GetPermissions.aspx", "");
            Assert.Contains("<ReadAccess>True</ReadAccess>", xml);
            Assert.Contains("<LoggingEnabled>True</LoggingEnabled>", xml);
            Assert.Contains("<ExecutePermissions>Execute</ExecutePermissions>", xml);

            // chkReadAccess is not sent here, so ReadAccess turns False after the earlier save had
            // set it True.
            set = Post("DPEditWebsitePermissions.aspx", "btnEditPermissionsSOAP", "tbWebsiteName", Site, "chkBrowsing", "on", "rAllowAnonymous", "True", "selPermissions", "None");
            Assert.Equal("Green", set.Color("lblError"));
            xml = Load("GetPermissions.aspx", "");
            Assert.Contains("<ReadAccess>False</ReadAccess>", xml);
            Assert.Contains("<DirectoryBrowsingAccess>True</DirectoryBrowsingAccess>", xml);
            Assert.Contains("<AllowAnonymous>True</AllowAnonymous>", xml);
        }

        [Fact]
        public void WrongHostPasswordOrMissingWebsiteShowsTheErrorInRed()
        {
            foreach (var button in new[] { "btnGetHostHeaders", "btnGetHostHeadersSOAP" })
            {
                // Posts without Browser.Login so that a wrong host password can be sent; both
                // buttons must show the login error in red.
                var page = browser.Post("DomainProperties/DPGetHostHeaders.aspx", button, "tbHostName", "host", "tbHostPassword", "wrong", "tbOwnerName", owner, "tbWebsiteName", Site);
                Assert.Equal("Invalid host user name or password.", page.Text("lblError"));
                Assert.Equal("Red", page.Color("lblError"));
            }
            foreach (var button in new[] { "btnSetCustomErrors", "btnSetCustomErrorsSOAP" })
            {
                // A save for a website that was never added reports that website as not found, and
                // the read at the end gives the same message.
                var page = Post("DPEditCustomErrors.aspx", button, "tbWebsiteName", "never.example", "tbErrorCode", "404");
                Assert.Equal("Website never.example was not found.", page.Text("lblError"));
                Assert.Equal("Red", page.Color("lblError"));
            }
            Assert.Equal("Website never.example was not found.", Load("GetPermissions.aspx", "", "never.example"));
        }
    }
}

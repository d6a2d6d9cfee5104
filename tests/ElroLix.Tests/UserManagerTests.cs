/*
 * Drives the user manager pages by posting their forms, mostly once through the plain button and
 * once through its SOAP twin. Results are checked from the lblError label's text and colour, the
 * dgServers grid, and the XML read back from SavedXML.aspx or Controls/GetUserProfile.aspx. Every
 * post carries the host login through Browser.Login, and each test has its own owner, so users
 * added in one test never appear in another test's lists.
 */
using System;
using Xunit;

namespace ElroLix.Tests
{
    [Collection("site")]
    public class UserManagerTests
    {
        readonly Browser browser = new Browser();
        /// <summary>
        /// "um" plus the first eight hex digits of a new Guid, e.g. "um3f2a9c1b"; it is new for
        /// each test because xUnit builds a class instance per test.
        /// </summary>
        readonly string owner = "um" + Guid.NewGuid().ToString("N").Substring(0, 8);

        Page AddUser(string button, string user, string level = "Customer", string server = "")
        {
            return browser.Post("UserManager/UMAddUser.aspx", button, Browser.Login(owner,
                "tbPlanName", "Gold", "tbNewUserName", user, "tbNewUserPassword", "secret", "tbEmailAddress", user + "@example.com", "selResellerType", level, "tbServerName", server));
        }

        [Fact]
        public void AddUserThenGetUsersListsThemInTheGridAndAsXml()
        {
            Assert.Equal("Green", AddUser("btnAddUser", "alice").Color("lblError"));
            var soap = AddUser("btnAddUserSOAP", "bob");
            Assert.Equal("User bob was added.", soap.Text("lblError"));
            Assert.Equal("Green", soap.Color("lblError"));

            foreach (var button in new[] { "btnGetUsers", "btnGetUsersSOAP" })
            {
                var list = browser.Post("UserManager/UMGetUsers.aspx", button, Browser.Login(owner));
                Assert.Equal("Green", list.Color("lblError"));
                var grid = list.Grid();
                // Three rows are the header row plus alice and bob.
                Assert.Equal(3, grid.Count);
                Assert.Contains(grid, row => Array.IndexOf(row, "alice") >= 0);
                Assert.Contains(grid, row => Array.IndexOf(row, "bob") >= 0);
                Assert.Contains("aSwitch", list.Html);
                var xml = browser.Get("SavedXML.aspx").Html;
                Assert.Contains("<UserName>alice</UserName>", xml);
            }

            // The filters: the level and the server that AddUser gave, and the platform.
            AddUser("btnAddUser", "rita", "Reseller", "web1");
            foreach (var button in new[] { "btnGetUsers", "btnGetUsersSOAP" })
            {
                var grid = browser.Post("UserManager/UMGetUsers.aspx", button, Browser.Login(owner, "cmbLevels", "Reseller", "cmbPlatform", "Windows")).Grid();
                Assert.Equal(2, grid.Count);
                Assert.Contains("rita", grid[1]);
                // A server name and a platform that no user has must both give the no-record
                // message.
                Assert.Contains("No record found", browser.Post("UserManager/UMGetUsers.aspx", button, Browser.Login(owner, "tbServerName", "zzz")).Text("lblError"));
                Assert.Contains("No record found", browser.Post("UserManager/UMGetUsers.aspx", button, Browser.Login(owner, "cmbPlatform", "Linux")).Text("lblError"));
            }
        }

        [Fact]
        public void ChangeUserPasswordThroughBothButtons()
        {
            AddUser("btnAddUser", "carol");
            foreach (var button in new[] { "btnChangePassword", "btnChangePasswordSOAP" })
            {
                var page = browser.Post("UserManager/UMChangeUserPassword.aspx", button, Browser.Login(owner, "tbUserName", "carol", "tbNewPassword", "n3w" + button));
                Assert.Equal("Green", page.Color("lblError"));
                // The profile is read back over a query string with the same host login and must
                // show the new password under NewUserPassword.
                var xml = browser.Get("Controls/GetUserProfile.aspx?HostName=host&HostPassword=host123&OwnerName=" + owner + "&UserName=carol").Html;
                Assert.Contains("<NewUserPassword>n3w" + button + "</NewUserPassword>", xml);
                Assert.DoesNotContain("NewPassword>", xml);
            }
            // Changing the password of a user that was never added must end in red.
            var missing = browser.Post("UserManager/UMChangeUserPassword.aspx", "btnChangePasswordSOAP", Browser.Login(owner, "tbUserName", "nobody", "tbNewPassword", "x"));
            Assert.Equal("Red", missing.Color("lblError"));
        }

        [Fact]
        public void EditUserProfileIsReadBackByTheLoadLink()
        {
            AddUser("btnAddUserSOAP", "dave");
            // The page is fetched first and then submitted, so its own form values are posted
            // along with the filled-in fields.
            var page = browser.Get("UserManager/UMEditUserProfile.aspx");
            Assert.Contains("../Controls/GetUserProfile.aspx", page.Html);
            string load = "Controls/GetUserProfile.aspx?HostName=host&HostPassword=host123&OwnerName=" + owner + "&UserName=dave";

            var set = browser.Submit(page, "btnEditUserProfile", Browser.Login(owner, "tbUserName", "dave", "tbEmailAddress", "dave@example.com", "tbFirstName", "Dave", "tbAddress", "1 Main St"));
            Assert.Equal("Green", set.Color("lblError"));
            var xml = browser.Get(load).Html;
            Assert.Contains("<FirstName>Dave</FirstName>", xml);
            Assert.Contains("<StreetAddress>1 Main St</StreetAddress>", xml);

            set = browser.Post("UserManager/UMEditUserProfile.aspx", "btnEditUserProfileSOAP", Browser.Login(owner, "tbUserName", "dave", "tbEmailAddress", "d@example.com", "tbFirstName", "David & Co"));
            Assert.Equal("Green", set.Color("lblError"));
            // The ampersand comes back escaped as &amp; inside the XML.
            Assert.Contains("<FirstName>David &amp; Co</FirstName>", browser.Get(load).Html);

            // For an unknown user, the load link returns only the message, with no XML around it.
            Assert.Equal("User nobody was not found.", browser.Get(load.Replace("dave", "nobody")).Html);
        }

        [Fact]
        public void WrongHostPasswordShowsTheStandInErrorInRed()
        {
            foreach (var button in new[] { "btnGetUsers", "btnGetUsersSOAP" })
            {
                // The login is written out here instead of using Browser.Login, so the host
                // password can be wrong.
                var page = browser.Post("UserManager/UMGetUsers.aspx", button, "tbHostName", "host", "tbHostPassword", "wrong", "tbOwnerName", owner);
                Assert.Equal("Invalid host user name or password.", page.Text("lblError"));
                Assert.Equal("Red", page.Color("lblError"));
            }
        }

        [Fact]
        public void GetUsersWithNoMatchSaysNoRecordFound()
        {
            var page = browser.Post("UserManager/UMGetUsers.aspx", "btnGetUsers", Browser.Login(owner));
            Assert.Contains("No record found", page.Text("lblError"));
            Assert.Empty(page.Grid());
        }

        [Fact]
        public void EmptyRequiredFieldIsRefusedByItsValidator()
        {
            // With an empty name, only the name's validator fires, since the derived email is
            // still not empty.
            var page = AddUser("btnAddUser", "");
            Assert.Equal("Required", page.Text("RFVtbNewUserName"));
            Assert.Null(page.Text("RFVtbEmailAddress"));
            Assert.Equal("Red", page.Color("lblError"));
        }
    }
}

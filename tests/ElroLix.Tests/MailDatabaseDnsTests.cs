/*
 * Checks the MailManager, DatabaseManager, DNSManager and DSNManager pages. These cover mailboxes,
 * mail lists and domains, databases with password change, backup and restore, DNS zone files, and
 * ODBC DSNs. Each test uses a fresh owner and runs each action through a plain button and its SOAP
 * twin. It reads success from the lblError label's colour or text, and reads stored values back
 * from Controls pages. Query builds the host-and-owner query string those Controls pages take,
 * while AddMailbox and AddDatabase fill the fixed fields their forms need.
 */
using System;
using System.Text.RegularExpressions;
using Xunit;

namespace ElroLix.Tests
{
    /// <summary>
    /// Test classes in the same xUnit collection run one after another, not in parallel.
    /// </summary>
    [Collection("site")]
    public class MailDatabaseDnsTests
    {
        readonly Browser browser = new Browser();
        /// <summary>
        /// A new owner per test instance, md plus 8 hex digits of a fresh GUID.
        /// </summary>
        readonly string owner = "md" + Guid.NewGuid().ToString("N").Substring(0, 8);

        /// <summary>
        /// Host name, host password and owner always come first, followed by the caller's own
        /// name=value pairs, which must already be joined with &amp;.
        /// </summary>
        string Query(string more)
        {
            return "?HostName=host&HostPassword=host123&OwnerName=" + owner + "&" + more;
        }

        Page AddMailbox(string button, string mailbox)
        {
            return browser.Post("MailManager/MMAddMailbox.aspx", button, Browser.Login(owner,
                "tbMailboxName", mailbox, "tbMailPassword", "secret", "selAccountType", "IMAP", "tbMailDomainName", "mail.example.com", "tbFAddress", mailbox + "@example.org"));
        }

        /// <summary>
        /// The database login is the name plus user, so orders gets ordersuser, which the password
        /// test posts back.
        /// </summary>
        Page AddDatabase(string button, string database, string instance, string site)
        {
            return browser.Post("DatabaseManager/AddDatabase.aspx", button, Browser.Login(owner, "selDatabaseType", "MySQL", "tbDBInstanceName", instance,
                "tbWebsiteName", site, "tbDatabaseName", database, "tbDatabaseLogin", database + "user", "tbDatabasePassword", "secret"));
        }

        [Fact]
        public void MailboxesAddedThroughBothButtonsAreListed()
        {
            // No mail domain is added first in this test, and the add must still succeed.
            Assert.Equal("Mailbox alice was added.", AddMailbox("btnAddMailbox", "alice").Text("lblError"));
            Assert.Equal("Green", AddMailbox("btnAddMailboxSOAP", "bob").Color("lblError"));
            // The same mailbox a second time is refused.
            Assert.Equal("Red", AddMailbox("btnAddMailboxSOAP", "bob").Color("lblError"));

            foreach (var button in new[] { "btnGetMailboxes", "btnGetMailboxesSOAP" })
            {
                var list = browser.Post("MailManager/MMGetMailboxes.aspx", button, Browser.Login(owner, "tbMailDomainName", "mail.example.com"));
                Assert.Equal("Green", list.Color("lblError"));
                var grid = list.Grid();
                // Two mailboxes give three grid rows.
                Assert.Equal(3, grid.Count);
                Assert.Contains(grid, row => Array.IndexOf(row, "alice") >= 0);
                Assert.Contains(grid, row => Array.IndexOf(row, "bob") >= 0);
                Assert.Contains("<MailboxName>bob</MailboxName>", browser.Get("SavedXML.aspx").Html);
            }
        }

        [Fact]
        public void MailboxPropertiesSetByEitherButtonAreReadBackByTheLoadLink()
        {
            AddMailbox("btnAddMailbox", "carol");
            var page = browser.Get("MailManager/MMEditMailboxProperties.aspx");
            Assert.Contains("../Controls/GetMailboxProperties.aspx", page.Html);
            // Load URL for this mailbox's XML; the same string with the name swapped reads a
            // missing mailbox.
            string load = "Controls/GetMailboxProperties.aspx" + Query("MailboxName=carol&MailDomainName=mail.example.com");

            // chkChangePassword is ticked, so tbMailPassword is saved.
            var set = browser.Submit(page, "btnEditMailboxPrp", Browser.Login(owner, "tbMailboxName", "carol", "tbMailDomainName", "mail.example.com",
                "tbFAddress", "fwd@example.org", "chkChangePassword", "on", "tbMailPassword", "n3w"));
            Assert.Equal("Green", set.Color("lblError"));
            var xml = browser.Get(load).Html;
            Assert.Contains("<ForwardAddress>fwd@example.org</ForwardAddress>", xml);
            Assert.Contains("<MailboxPassword>n3w</MailboxPassword>", xml);
            // The edit doesn't post the account type, so IMAP here comes from AddMailbox.
            Assert.Contains("<AccountType>IMAP</AccountType>", xml);

            // The SOAP edit sends only a new forward address containing an ampersand, which comes
            // back escaped.
            set = browser.Post("MailManager/MMEditMailboxProperties.aspx", "btnEditMailboxPrpSOAP", Browser.Login(owner, "tbMailboxName", "carol", "tbMailDomainName", "mail.example.com", "tbFAddress", "a&b@example.org"));
            Assert.Equal("Green", set.Color("lblError"));
            Assert.Contains("<ForwardAddress>a&amp;b@example.org</ForwardAddress>", browser.Get(load).Html);

            // Editing a mailbox never added fails in Red, and its Load returns the bare not-found
            // message.
            set = browser.Post("MailManager/MMEditMailboxProperties.aspx", "btnEditMailboxPrp", Browser.Login(owner, "tbMailboxName", "nobody", "tbMailDomainName", "mail.example.com"));
            Assert.Equal("Red", set.Color("lblError"));
            Assert.Equal("Mailbox nobody was not found.", browser.Get(load.Replace("carol", "nobody")).Html);
        }

        [Fact]
        public void MailListAndMailDomainAreDeletedThroughBothButtons()
        {
            AddMailbox("btnAddMailbox", "dave");
            // No list named staff is created in this test, yet the members control must show the
            // added mailbox's address.
            Assert.Contains("<Member>dave@mail.example.com</Member>", browser.Get("Controls/GetMailListMembers.aspx" + Query("MailListName=staff&MailDomainName=mail.example.com")).Html);
            // Both delete buttons must report the same success text, the second one included,
            // after the first has run.
            foreach (var button in new[] { "btnDeleteMailList", "btnDeleteMailListSOAP" })
            {
                var page = browser.Post("MailManager/MMDeleteMailList.aspx", button, Browser.Login(owner, "tbMailListName", "staff", "tbMailDomainName", "mail.example.com"));
                Assert.Equal("Mail list staff was deleted.", page.Text("lblError"));
            }

            var deleted = browser.Post("MailManager/MMDeleteMailDomain.aspx", "btnDeleteMailDomain", Browser.Login(owner, "tbMailDomainName", "mail.example.com"));
            Assert.Equal("Green", deleted.Color("lblError"));
            // The domain is gone after the first delete, so the SOAP delete can't find it.
            var again = browser.Post("MailManager/MMDeleteMailDomain.aspx", "btnDeleteMailDomainSOAP", Browser.Login(owner, "tbMailDomainName", "mail.example.com"));
            Assert.Equal("Mail domain mail.example.com was not found.", again.Text("lblError"));
            Assert.Equal("Red", again.Color("lblError"));
            var list = browser.Post("MailManager/MMGetMailboxes.aspx", "btnGetMailboxes", Browser.Login(owner, "tbMailDomainName", "mail.example.com"));
            // With the domain deleted, listing its mailboxes gives no grid rows at all.
            Assert.Empty(list.Grid());
        }

        [Fact]
        public void DatabasesAddedWithAPickedInstanceAreListed()
        {
            browser.AddWebsite(owner, "db.example.com");
            Assert.Contains("../Controls/GetDatabaseInstances.aspx", browser.Get("DatabaseManager/AddDatabase.aspx").Html);
            // Instances of the given type come back as XML. The first DBInstanceName is taken, and
            // an empty match would mean no instance was offered.
            var instances = browser.Get("Controls/GetDatabaseInstances.aspx" + Query("DatabaseType=MySQL")).Html;
            string instance = Regex.Match(instances, "<DBInstanceName>(.+?)</DBInstanceName>").Groups[1].Value;
            Assert.NotEqual("", instance);

            // Both adds use the same website and instance.
            Assert.Equal("Database shop was added.", AddDatabase("btnAddDatabase", "shop", instance, "db.example.com").Text("lblError"));
            Assert.Equal("Green", AddDatabase("btnAddDatabaseSOAP", "blog", instance, "db.example.com").Color("lblError"));
            // A website never added makes the add fail, with the website's name in the message.
            Assert.Equal("Website none.example.com was not found.", AddDatabase("btnAddDatabaseSOAP", "wiki", instance, "none.example.com").Text("lblError"));

            foreach (var button in new[] { "btnGetDatabases", "btnGetDatabasesSOAP" })
            {
                var list = browser.Post("DatabaseManager/DM_GetDatabases.aspx", button, Browser.Login(owner));
                Assert.Equal("Green", list.Color("lblError"));
                var grid = list.Grid();
                // Two databases give three grid rows, and the shop row must also name the instance
                // picked above.
                Assert.Equal(3, grid.Count);
                Assert.Contains(grid, row => Array.IndexOf(row, "shop") >= 0 && Array.IndexOf(row, instance) >= 0);
                Assert.Contains(grid, row => Array.IndexOf(row, "blog") >= 0);
            }
        }

        [Fact]
        public void DatabasePasswordBackupRestoreAndDeleteThroughBothButtons()
        {
            browser.AddWebsite(owner, "store.example.com");
            // The instance MySQL01 is named directly here rather than taken from the instances
            // control.
            AddDatabase("btnAddDatabase", "orders", "MySQL01", "store.example.com");
            foreach (var soap in new[] { "", "SOAP" })
            {
                // The login ordersuser matches what AddDatabase generated, and each pass sets a
                // different password.
                var page = browser.Post("DatabaseManager/DMChangePassword.aspx", "btnChangePassword" + soap, Browser.Login(owner, "tbDatabaseName", "orders", "tbDatabaseUser", "ordersuser", "tbDBPassword", "n3w" + soap));
                Assert.Equal("Green", page.Color("lblError"));
                page = browser.Post("DatabaseManager/BackupDatabase.aspx", "btnBackupDatabase" + soap, Browser.Login(owner, "tbDatabaseName", "orders"));
                // The backup file name is the database name followed by .bak.
                Assert.Equal("Database orders was backed up to orders.bak.", page.Text("lblError"));
                page = browser.Post("DatabaseManager/RestoreDatabase.aspx", "btnRestoreDatabase" + soap, Browser.Login(owner, "tbDatabaseName", "orders", "tbDBPath", "orders.bak"));
                Assert.Equal("Green", page.Color("lblError"));
                // A path that no backup wrote is refused in Red.
                page = browser.Post("DatabaseManager/RestoreDatabase.aspx", "btnRestoreDatabase" + soap, Browser.Login(owner, "tbDatabaseName", "orders", "tbDBPath", "other.bak"));
                Assert.Equal("Red", page.Color("lblError"));
            }

            // A name typed over the one in the page's address is the one deleted.
            AddDatabase("btnAddDatabase", "archive", "MySQL01", "store.example.com");
            Assert.Equal("Green", browser.Post("DatabaseManager/DMDeleteDatabase.aspx?DatabaseName=archive", "btnDeleteDatabase", Browser.Login(owner, "tbDatabaseName", "orders")).Color("lblError"));
            // None of these three finds an orders database any more, which shows that the delete
            // above removed orders and not archive.
            foreach (var (url, button) in new[] { ("DMDeleteDatabase.aspx", "btnDeleteDatabaseSOAP"), ("BackupDatabase.aspx", "btnBackupDatabase"), ("DMChangePassword.aspx", "btnChangePasswordSOAP") })
            {
                var page = browser.Post("DatabaseManager/" + url, button, Browser.Login(owner, "tbDatabaseName", "orders", "tbDatabaseUser", "ordersuser", "tbDBPassword", "x"));
                Assert.Equal("Database orders was not found.", page.Text("lblError"));
                Assert.Equal("Red", page.Color("lblError"));
            }
        }

        [Fact]
        public void DnsZoneFileSavedByEitherButtonIsLoadedBackAndDnsRestarts()
        {
            var page = browser.Get("DNSManager/DNSEditDNS.aspx");
            Assert.Contains("../Controls/GetDNSZoneFile.aspx", page.Html);
            string load = "Controls/GetDNSZoneFile.aspx" + Query("ZoneName=zone.example.com");

            // The zone file holds a newline, and it must be stored and returned unchanged.
            var set = browser.Submit(page, "btnSetDNSZoneFile", Browser.Login(owner, "tbZoneName", "zone.example.com", "txtZoneFile", "$ORIGIN zone.example.com.\nwww IN A 10.0.0.1"));
            Assert.Equal("Green", set.Color("lblError"));
            // The whole reply is compared, so the control must return exactly one RecordRow with
            // nothing around it.
            Assert.Equal("<RecordRow><ZoneName>zone.example.com</ZoneName><ZoneFile>$ORIGIN zone.example.com.\nwww IN A 10.0.0.1</ZoneFile></RecordRow>", browser.Get(load).Html);

            set = browser.Post("DNSManager/DNSEditDNS.aspx", "btnSetDNSZoneSOAP", Browser.Login(owner, "tbZoneName", "zone.example.com", "txtZoneFile", "mail IN A 10.0.0.2 ; a & b"));
            Assert.Equal("Green", set.Color("lblError"));
            Assert.Contains("<ZoneFile>mail IN A 10.0.0.2 ; a &amp; b</ZoneFile>", browser.Get(load).Html);
            // The same link with a wrong host password returns the error text, not XML.
            Assert.Equal("Invalid host user name or password.", browser.Get(load.Replace("host123", "wrong")).Html);

            // Restarting DNS posts only the host name and password, with no owner.
            foreach (var button in new[] { "btnRestartDNS", "btnRestartDNSSOAP" })
                Assert.Equal("Green", browser.Post("DNSManager/RestartDNS.aspx", button, "tbHostName", "host", "tbHostPassword", "host123").Color("lblError"));
        }

        [Fact]
        public void MySqlDsnsAreAddedListedAndDeleted()
        {
            browser.AddWebsite(owner, "dsn.example.com");
            // The SOAP DSN's name contains an ampersand, and it must appear unescaped in the grid.
            foreach (var (button, dsn) in new[] { ("btnAddDSN", "crm"), ("btnAddDSNSOAP", "r&d") })
            {
                var page = browser.Post("DSNManager/DSNAddMySQLDSN.aspx", button, Browser.Login(owner, "tbDBInstanceName", "MySQL01", "tbDSNName", dsn,
                    "tbWebsiteName", "dsn.example.com", "tbDatabaseName", dsn + "db", "chkTrace", "on"));
                Assert.Equal("DSN " + dsn + " was added.", page.Text("lblError"));
            }

            foreach (var button in new[] { "btnGetODBCDSNs", "btnGetODBCDSNsSOAP" })
            {
                var list = browser.Post("DSNManager/DNS.aspx", button, Browser.Login(owner));
                Assert.Equal("Green", list.Color("lblError"));
                var grid = list.Grid();
                // Two DSNs give three rows, and the crm row must also contain the value MySQL.
                Assert.Equal(3, grid.Count);
                Assert.Contains(grid, row => Array.IndexOf(row, "crm") >= 0 && Array.IndexOf(row, "MySQL") >= 0);
                Assert.Contains(grid, row => Array.IndexOf(row, "r&d") >= 0);
            }

            // crm is deleted through the plain button; the SOAP delete then finds nothing and
            // turns Red.
            foreach (var (button, color) in new[] { ("btnDeleteDSN", "Green"), ("btnDeleteDSNSOAP", "Red") })
            {
                var page = browser.Post("DSNManager/DSNDeleteODBCDSN.aspx", button, Browser.Login(owner, "tbDSNName", "crm", "tbWebsiteName", "dsn.example.com"));
                Assert.Equal(color, page.Color("lblError"));
            }
            // One DSN is left, shown as two rows.
            Assert.Equal(2, browser.Post("DSNManager/DNS.aspx", "btnGetODBCDSNs", Browser.Login(owner)).Grid().Count);
            // The DSN with an ampersand in its name can also be deleted by that name.
            Assert.Equal("Green", browser.Post("DSNManager/DSNDeleteODBCDSN.aspx", "btnDeleteDSNSOAP", Browser.Login(owner, "tbDSNName", "r&d", "tbWebsiteName", "dsn.example.com")).Color("lblError"));
        }

        [Fact]
        public void WrongHostPasswordShowsTheStandInErrorInRed()
        {
            foreach (var button in new[] { "btnGetDatabases", "btnGetDatabasesSOAP" })
            {
                // Posted without Browser.Login, with the host fields set by hand and a wrong
                // password.
                var page = browser.Post("DatabaseManager/DM_GetDatabases.aspx", button, "tbHostName", "host", "tbHostPassword", "wrong", "tbOwnerName", owner);
                Assert.Equal("Invalid host user name or password.", page.Text("lblError"));
                Assert.Equal("Red", page.Color("lblError"));
            }
        }
    }
}

/*
 * Covers the ExchangeManager mailbox pages: adding mail domains and mailboxes, listing and
 * deleting them, and editing general and advanced properties. It also covers disabling mailboxes,
 * email addresses, forwarding and permissions. Each test makes a fresh owner and usually builds
 * the ex.test domain with two mailboxes through AddDomainAndMailboxes. It then runs each operation
 * through the plain button and its SOAP twin, judging the result by the lblError label or by the
 * XML that Load reads from a Controls page. Later steps in a test read back what earlier ones
 * stored, so their order matters.
 */
using System;
using Xunit;

namespace ElroLix.Tests
{
    /// <summary>
    /// Test classes in the same xUnit collection run one after another, not in parallel.
    /// </summary>
    [Collection("site")]
    public class ExchangeMailboxTests
    {
        /// <summary>
        /// Prefix for every page posted by Post and for the pages fetched directly.
        /// </summary>
        const string Dir = "ExchangeManager/";
        readonly Browser browser = new Browser();
        /// <summary>
        /// A new owner per test instance, ex plus 8 hex digits of a fresh GUID, so the mailboxes of
        /// different tests stay apart.
        /// </summary>
        readonly string owner = "ex" + Guid.NewGuid().ToString("N").Substring(0, 8);

        /// <summary>
        /// Posts as the owner but adds no mail domain, so each call names its own.
        /// </summary>
        Page Post(string page, string button, params string[] fields)
        {
            return browser.Post(Dir + page, button, Browser.Login(owner, fields));
        }

        /// <summary>
        /// The same name goes into both tbMailDomainName and tbDomainName, and the mailbox database
        /// is always DB1.
        /// </summary>
        Page AddDomain(string button, string domain)
        {
            return Post("ExchAddExchangeMailDomain.aspx", button, "tbMailDomainName", domain, "tbMailPassword", "secret",
                "tbDomainName", domain, "tbMailboxDatabase", "DB1");
        }

        /// <summary>
        /// The domain defaults to ex.test, the one AddDomainAndMailboxes creates.
        /// </summary>
        Page AddMailbox(string button, string mailbox, string domain = "ex.test")
        {
            return Post("ExchAddExchangeMailbox.aspx", button, "tbMailboxName", mailbox, "tbMailPassword", "secret", "tbMailDomainName", domain);
        }

        // A mail domain with the two mailboxes alice and bob.
        void AddDomainAndMailboxes()
        {
            AddDomain("btnAddExchangeMailDomain", "ex.test");
            AddMailbox("btnAddExchangeMailbox", "alice");
            AddMailbox("btnAddExchangeMailbox", "bob");
        }

        /// <summary>
        /// Reads a mailbox's XML from a Controls page. The domain is always ex.test, so it only
        /// finds mailboxes made there, and a missing one gives the bare not-found message.
        /// </summary>
        string Load(string control, string mailbox)
        {
            return browser.Get("Controls/" + control + ".aspx?HostName=host&HostPassword=host123&OwnerName=" + owner + "&MailboxName=" + mailbox + "&MailDomainName=ex.test").Html;
        }

        /// <summary>
        /// Two rows of button names, plain then SOAP, each in the order add domain, add mailbox,
        /// list mailboxes; each row is one pass of the first test.
        /// </summary>
        static readonly string[][] Buttons = {
            new[] { "btnAddExchangeMailDomain", "btnAddExchangeMailbox", "btnGetExchangeMailboxes" },
            new[] { "btnAddExchangeMailDomainSOAP", "btnAddExchangeMailboxSOAP", "GetExchangeMailboxesSOAP" },
        };

        [Fact]
        public void AddMailDomainAndMailboxesThenListThem()
        {
            foreach (var b in Buttons)
            {
                // Gives each row its own domain: the plain name becomes d.test and the SOAP name
                // dSOAP.test, so the second pass never re-adds the first pass's domain.
                string domain = b[0].Replace("btnAddExchangeMailDomain", "d") + ".test";
                var page = AddDomain(b[0], domain);
                Assert.Equal("Exchange mail domain " + domain + " was added.", page.Text("lblError"));
                Assert.Equal("Green", page.Color("lblError"));
                Assert.Equal("Green", AddMailbox(b[1], "alice", domain).Color("lblError"));
                Assert.Equal("Green", AddMailbox(b[1], "bob", domain).Color("lblError"));

                var list = Post("ExchMailbox.aspx", b[2], "tbMailDomainName", domain);
                Assert.Equal("Green", list.Color("lblError"));
                var grid = list.Grid();
                // Two mailboxes are expected as three grid rows.
                Assert.Equal(3, grid.Count);
                Assert.Contains(grid, row => Array.IndexOf(row, "alice") >= 0);
                Assert.Contains(grid, row => Array.IndexOf(row, "bob") >= 0);
                // SavedXML.aspx must contain the second mailbox's name from this listing.
                Assert.Contains("<MailboxName>bob</MailboxName>", browser.Get("SavedXML.aspx").Html);
            }
            // A domain that was never added can't take a mailbox.
            Assert.Equal("Red", AddMailbox("btnAddExchangeMailbox", "carol", "nodomain.test").Color("lblError"));
        }

        [Fact]
        public void DeleteMailboxesThenTheMailDomain()
        {
            AddDomainAndMailboxes();
            // Each mailbox is removed by a different button, and deleting it a second time must
            // fail in Red.
            foreach (var (button, mailbox) in new[] { ("btnDeleteExchangeMailbox", "alice"), ("btnDeleteExchangeMailboxSOAP", "bob") })
            {
                var page = Post("ExchDeleteExchangeMailbox.aspx", button, "tbMailboxName", mailbox, "tbMailDomainName", "ex.test");
                Assert.Equal("Exchange mailbox " + mailbox + " was deleted.", page.Text("lblError"));
                Assert.Equal("Green", page.Color("lblError"));
                Assert.Equal("Red", Post("ExchDeleteExchangeMailbox.aspx", button, "tbMailboxName", mailbox, "tbMailDomainName", "ex.test").Color("lblError"));
            }
            // A second domain, so each delete button removes a domain of its own.
            AddDomain("btnAddExchangeMailDomain", "other.test");
            // ex.test is deleted only after both its mailboxes are gone.
            foreach (var (button, domain) in new[] { ("btnDeleteExchangeMailDomain", "ex.test"), ("btnDeleteExchangeMailDomainSOAP", "other.test") })
            {
                var page = Post("ExchDelExMailDomain.aspx", button, "tbMailDomainName", domain);
                Assert.Equal("Exchange mail domain " + domain + " was deleted.", page.Text("lblError"));
                Assert.Equal("Green", page.Color("lblError"));
            }
            // Listing the deleted domain's mailboxes gives an error that names the missing domain.
            var list = Post("ExchMailbox.aspx", "btnGetExchangeMailboxes", "tbMailDomainName", "ex.test");
            Assert.Equal("Exchange mail domain ex.test was not found.", list.Text("lblError"));
            Assert.Equal("Red", list.Color("lblError"));
        }

        [Fact]
        public void GeneralPropertiesAreSavedAndLoadedBack()
        {
            AddDomainAndMailboxes();
            // The page is fetched once, and both submissions below go through it.
            var page = browser.Get(Dir + "Exchange.aspx");
            Assert.Contains("../Controls/GetExchangeMailboxGeneralProperties.aspx", page.Html);
            // The password row must be present on the general-properties page.
            Assert.Contains("id=\"trPassword\"", page.Html);
            foreach (var (button, mailbox) in new[] { ("btnEditExchangeMailboxGenralPrp", "alice"), ("btnEditExchangeMailboxGenralPrpSOAP", "bob") })
            {
                // The first name carries an ampersand to check escaping, and chkChangePassword is
                // ticked so the new password is sent.
                var set = browser.Submit(page, button, Browser.Login(owner, "tbMailboxName", mailbox, "tbMailDomainName", "ex.test",
                    "tbFirstName", mailbox + " & co", "tbLocation", "Room 1", "chkChangePassword", "on", "tbMailPassword", "n3w"));
                Assert.Equal("Exchange mailbox " + mailbox + " was changed.", set.Text("lblError"));
                Assert.Equal("Green", set.Color("lblError"));
                var xml = Load("GetExchangeMailboxGeneralProperties", mailbox);
                // The & comes back as &amp; in the XML.
                Assert.Contains("<FirstName>" + mailbox + " &amp; co</FirstName>", xml);
                Assert.Contains("<OfficeLocation>Room 1</OfficeLocation>", xml);
                Assert.Contains("<MailboxPassword>n3w</MailboxPassword>", xml);
            }
            // Without the box ticked the password is not sent.
            Post("Exchange.aspx", "btnEditExchangeMailboxGenralPrp", "tbMailboxName", "alice", "tbMailDomainName", "ex.test", "tbMailPassword", "other");
            Assert.Contains("<MailboxPassword>n3w</MailboxPassword>", Load("GetExchangeMailboxGeneralProperties", "alice"));
            // A mailbox never added gives the bare not-found message instead of XML.
            Assert.Equal("Exchange mailbox nobody was not found.", Load("GetExchangeMailboxGeneralProperties", "nobody"));
        }

        [Fact]
        public void AdvancedPropertiesAreSavedAndLoadedBack()
        {
            AddDomainAndMailboxes();
            Assert.Contains("../Controls/GetExchangeMailboxAdvanceProperty.aspx", browser.Get(Dir + "ExchMailboxAdvProp.aspx").Html);
            foreach (var (button, mailbox) in new[] { ("btnEditExchangeMailboxAdvPrp", "alice"), ("btnEditExchangeMailboxAdvPrpSOAP", "bob") })
            {
                // Only chkIMAP is ticked; POP is not posted, and the XML must show it as False.
                var set = Post("ExchMailboxAdvProp.aspx", button, "tbMailboxName", mailbox, "tbMailDomainName", "ex.test", "chkIMAP", "on", "tbIncoimgSize", "20");
                Assert.Equal("Green", set.Color("lblError"));
                var xml = Load("GetExchangeMailboxAdvanceProperty", mailbox);
                Assert.Contains("<EnableIMAP>True</EnableIMAP>", xml);
                Assert.Contains("<EnablePOP>False</EnablePOP>", xml);
                Assert.Contains("<IncomingMessageSizeLimit>20</IncomingMessageSizeLimit>", xml);
            }
            Assert.Equal("Exchange mailbox nobody was not found.", Load("GetExchangeMailboxAdvanceProperty", "nobody"));
        }

        [Fact]
        public void DisableThenEnableMailbox()
        {
            AddDomainAndMailboxes();
            // Each pass disables and then enables again, so the SOAP pass starts from an enabled
            // mailbox just as the plain one did.
            foreach (var suffix in new[] { "", "SOAP" })
            {
                var page = Post("ExchDisableExchangeMailbox.aspx", "btnDisableExchangeMailbox" + suffix, "tbMailboxName", "alice", "tbMailDomainName", "ex.test");
                Assert.Equal("Green", page.Color("lblError"));
                Assert.Contains("<DisableMailbox>True</DisableMailbox>", Load("GetExchangeMailboxAdvanceProperty", "alice"));
                page = Post("ExchEnableExchangeMailbox.aspx", "btnEnableExchangeMailbox" + suffix, "tbMailboxName", "alice", "tbMailDomainName", "ex.test");
                Assert.Equal("Green", page.Color("lblError"));
                Assert.Contains("<DisableMailbox>False</DisableMailbox>", Load("GetExchangeMailboxAdvanceProperty", "alice"));
            }
        }

        [Fact]
        public void EmailAddressesAreListedMadePrimaryAndRemoved()
        {
            AddDomainAndMailboxes();
            foreach (var (suffix, mailbox) in new[] { ("", "alice"), ("SOAP", "bob") })
            {
                var list = Post("ExchGetExchangeMailboxEmailAddresses.aspx", "btnGetExchangeMailboxEmailAddresses" + suffix, "tbMailboxName", mailbox, "tbMailDomainName", "ex.test");
                Assert.Equal("Green", list.Color("lblError"));
                Assert.Contains(list.Grid(), row => Array.IndexOf(row, mailbox + "@ex.test") >= 0 && Array.IndexOf(row, "True") >= 0);
                Assert.Contains(list.Grid(), row => Array.IndexOf(row, mailbox + "@mail.ex.test") >= 0 && Array.IndexOf(row, "False") >= 0);

                // The mail.ex.test address becomes primary first; only then can the ex.test
                // address be removed.
                var primary = Post("ExchSetExchangeMailboxEmailAddressAsPrimary.aspx", "btnSetExchangeMailboxEmailAddressAsPrimary" + suffix,
                    "tbEmailAddress", mailbox + "@mail.ex.test", "tbMailboxName", mailbox, "tbMailDomainName", "ex.test");
                Assert.Equal("Green", primary.Color("lblError"));
                var remove = Post("ExchRemoveExchangeMailboxEmailAddress.aspx", "btnRemoveExchangeMailboxEmailAddress" + suffix,
                    "tbEmailAddress", mailbox + "@ex.test", "tbMailboxName", mailbox, "tbMailDomainName", "ex.test");
                Assert.Equal("Green", remove.Color("lblError"));

                // Always read through the plain button, so the SOAP pass's changes are checked by
                // it too.
                list = Post("ExchGetExchangeMailboxEmailAddresses.aspx", "btnGetExchangeMailboxEmailAddresses", "tbMailboxName", mailbox, "tbMailDomainName", "ex.test");
                // One address left shows as two grid rows, and that address is now the primary.
                Assert.Equal(2, list.Grid().Count);
                Assert.Contains(list.Grid(), row => Array.IndexOf(row, mailbox + "@mail.ex.test") >= 0 && Array.IndexOf(row, "True") >= 0);
            }
            // The primary address stays.
            var refused = Post("ExchRemoveExchangeMailboxEmailAddress.aspx", "btnRemoveExchangeMailboxEmailAddress", "tbEmailAddress", "bob@mail.ex.test", "tbMailboxName", "bob", "tbMailDomainName", "ex.test");
            // After the loop the second mailbox has only its mail.ex.test address, and that
            // address is primary.
            Assert.Equal("Red", refused.Color("lblError"));
        }

        [Fact]
        public void ForwardingIsDisabledAndReadAsXml()
        {
            AddDomainAndMailboxes();
            foreach (var (suffix, mailbox) in new[] { ("", "alice"), ("SOAP", "bob") })
            {
                // Forwarding is turned off through the ExchMailAlias page, and the control must
                // then report ForwardType None.
                var page = Post("ExchMailAlias.aspx", "btnDisableExchangeMailboxForwarding" + suffix, "tbMailboxName", mailbox, "tbMailDomainName", "ex.test");
                Assert.Equal("Green", page.Color("lblError"));
                Assert.Contains("<ForwardType>None</ForwardType>", Load("GetExchangeMailboxForwarding", mailbox));
            }
            Assert.Equal("Exchange mailbox nobody was not found.", Load("GetExchangeMailboxForwarding", "nobody"));
        }

        [Fact]
        public void PermissionsAreListed()
        {
            AddDomainAndMailboxes();
            foreach (var button in new[] { "btnGetExchangeMailboxPermissions", "btnGetExchangeMailboxPermissionsSOAP" })
            {
                var page = Post("ExchGetExchangeMailboxPermissions.aspx", button, "tbMailboxName", "alice", "tbMailDomainName", "ex.test");
                Assert.Equal("Green", page.Color("lblError"));
                // The mailbox's permissions must list its own address with FullAccess.
                Assert.Contains(page.Grid(), row => Array.IndexOf(row, "alice@ex.test") >= 0 && Array.IndexOf(row, "FullAccess") >= 0);
            }
        }

        [Fact]
        public void WrongHostPasswordOrAMailboxNeverAddedShowsTheErrorInRed()
        {
            AddDomainAndMailboxes();
            // A second domain that holds neither mailbox.
            AddDomain("btnAddExchangeMailDomain", "other.test");
            foreach (var suffix in new[] { "", "SOAP" })
            {
                // Posted without Browser.Login, with the host fields set by hand and a wrong
                // password.
                var page = browser.Post(Dir + "ExchAddExchangeMailbox.aspx", "btnAddExchangeMailbox" + suffix, "tbHostName", "host", "tbHostPassword", "wrong", "tbOwnerName", owner,
                    "tbMailboxName", "carol", "tbMailPassword", "x", "tbMailDomainName", "ex.test");
                Assert.Equal("Invalid host user name or password.", page.Text("lblError"));
                Assert.Equal("Red", page.Color("lblError"));
                // Five mailbox operations, each posted with only the mailbox and domain fields and
                // checked for both missing cases below.
                foreach (var (url, button) in new[] { ("Exchange.aspx", "btnEditExchangeMailboxGenralPrp"), ("ExchDisableExchangeMailbox.aspx", "btnDisableExchangeMailbox"),
                    ("ExchGetExchangeMailboxEmailAddresses.aspx", "btnGetExchangeMailboxEmailAddresses"), ("ExchMailAlias.aspx", "btnDisableExchangeMailboxForwarding"),
                    ("ExchGetExchangeMailboxPermissions.aspx", "btnGetExchangeMailboxPermissions") })
                {
                    // A mailbox never added, and alice in a mail domain that hasn't her.
                    foreach (var (mailbox, domain) in new[] { ("nobody", "ex.test"), ("alice", "other.test") })
                    {
                        page = Post(url, button + suffix, "tbMailboxName", mailbox, "tbMailDomainName", domain);
                        // The error names the mailbox in both cases, even when it exists in
                        // another domain.
                        Assert.Equal("Exchange mailbox " + mailbox + " was not found.", page.Text("lblError"));
                        Assert.Equal("Red", page.Color("lblError"));
                    }
                }
            }
        }
    }
}

/*
 * Drives the ExchangeManager pages for mail lists and public folders through a Browser. Each call
 * posts form fields with a button name, then checks either the lblError label's text or colour on
 * the returned page, or the XML a Controls page returns. Every test runs each operation through a
 * plain button and its SOAP-suffixed twin, so both paths are held to the same expectations. Each
 * test instance makes its own owner and, in the constructor, a mail domain for it. The Post, Load
 * and AddList helpers then aim every call at that domain, and later steps of a test depend on
 * state left by earlier ones.
 */
using System;
using System.Linq;
using Xunit;

namespace ElroLix.Tests
{
    /// <summary>
    /// Test classes in the same xUnit collection run one after another rather than in parallel, so
    /// tests that share the site's data don't interleave.
    /// </summary>
    [Collection("site")]
    public class ExchangeListTests
    {
        const string Domain = "lists.example.com";
        readonly Browser browser = new Browser();
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own owner: el plus the
        /// first 8 of the 32 hex digits of a fresh GUID. This keeps one test's lists and folders
        /// out of another's.
        /// </summary>
        readonly string owner = "el" + Guid.NewGuid().ToString("N").Substring(0, 8);

        /// <summary>
        /// Runs before every test and registers Domain for the owner. It fails the test at once
        /// unless the label turns Green, since every later step needs that domain to exist.
        /// </summary>
        public ExchangeListTests()
        {
            var page = browser.Post("ExchangeManager/ExchAddExchangeMailDomain.aspx", "btnAddExchangeMailDomain", Browser.Login(owner,
                "tbMailDomainName", Domain, "tbMailPassword", "secret", "tbDomainName", Domain, "tbMailboxDatabase", "DB1"));
            Assert.Equal("Green", page.Color("lblError"));
        }

        /// <summary>
        /// Posts to an ExchangeManager page as the owner, with tbMailDomainName set to Domain after
        /// the given fields; a call that needs another domain has to use browser.Post directly.
        /// </summary>
        Page Post(string url, string button, params string[] fields)
        {
            return browser.Post("ExchangeManager/" + url, button, Browser.Login(owner, fields.Concat(new[] { "tbMailDomainName", Domain }).ToArray()));
        }

        /// <summary>
        /// Fetches a Controls page by GET, with host, owner, one named item and Domain in the query
        /// string, and returns the raw HTML. That HTML is XML when the item exists and the bare
        /// not-found message when it doesn't.
        /// </summary>
        string Load(string control, string item, string name)
        {
            return browser.Get("Controls/" + control + ".aspx?HostName=host&HostPassword=host123&OwnerName=" + owner + "&" + item + "=" + name + "&MailDomainName=" + Domain).Html;
        }

        /// <summary>
        /// Adds a list with one member, a@Domain, and the address name.list@Domain. The
        /// email-address tests later remove that address by rebuilding the same string.
        /// </summary>
        Page AddList(string button, string name)
        {
            return Post("ExchgAddExchangeMailList.aspx", button, "tbListDisplayName", name, "tbMemberList", "a@" + Domain, "tbEmailAddress", name + ".list@" + Domain);
        }

        [Fact]
        public void AddAndDeleteMailListsThroughBothButtons()
        {
            // One list per button: list through the plain button and listSOAP through the SOAP
            // one, so the two names never collide.
            foreach (var suffix in new[] { "", "SOAP" })
                Assert.Equal("Exchange mail list list" + suffix + " was added.", AddList("btnAddExchangeMailList" + suffix, "list" + suffix).Text("lblError"));
            // A second list named list is refused in Red, even when it comes through the other
            // button.
            Assert.Equal("Red", AddList("btnAddExchangeMailListSOAP", "list").Color("lblError"));

            foreach (var suffix in new[] { "", "SOAP" })
            {
                // Each name is deleted by the button that matches its suffix. The repeat delete
                // just after must then report not found in Red, which proves the first delete
                // removed it.
                Assert.Equal("Green", Post("ExchDeleteExMailList.aspx", "btnDeleteExchangeMailList" + suffix, "tbMailListName", "list" + suffix).Color("lblError"));
                var again = Post("ExchDeleteExMailList.aspx", "btnDeleteExchangeMailList" + suffix, "tbMailListName", "list" + suffix);
                Assert.Equal("Exchange mail list list" + suffix + " was not found.", again.Text("lblError"));
                Assert.Equal("Red", again.Color("lblError"));
            }
            // A list added again has only its new address.
            AddList("btnAddExchangeMailList", "list");
            // Two rows here stand for a single address, the same shape the other tests expect once
            // one address is left.
            Assert.Equal(2, Post("ExchGetExchangeMailListEmailAddresses.aspx", "btnGetExchangeMailListEmailAddresses", "tbMailListName", "list").Grid().Count);
        }

        [Fact]
        public void MailListMembersAndAdvancedPropertiesAreLoadedBack()
        {
            // The member and advanced-property edits below all act on this one list, so each pass
            // overwrites what the pass before it stored.
            AddList("btnAddExchangeMailList", "sales");
            // The edit pages must reference the Controls pages that Load reads below.
            Assert.Contains("../Controls/GetExchangeMailListMembers.aspx", browser.Get("ExchangeManager/ExchMailList.aspx").Html);
            Assert.Contains("../Controls/GetExchangeMailListAdvancedetails.aspx", browser.Get("ExchangeManager/ExchEditExchangeMailListAdvanceProperties.aspx").Html);

            foreach (var button in new[] { "btnEditExchangeMailList", "btnEditExchangeMailListSOAP" })
            {
                // The member list carries the button's name, so the read-back shows which button's
                // write is stored now; the & in b&c checks escaping.
                Assert.Equal("Green", Post("ExchMailList.aspx", button, "tbMailListName", "sales", "tbMemberList", button + "@x.com;b&c@x.com").Color("lblError"));
                // The stored members come back as XML, with & escaped as &amp; and the two
                // addresses still joined by a semicolon.
                Assert.Contains("<MembersList>" + button + "@x.com;b&amp;c@x.com</MembersList>", Load("GetExchangeMailListMembers", "MailListName", "sales"));
            }
            foreach (var button in new[] { "btnEditExchangeMailListAdvPrp", "btnEditExchangeMailListAdvPrpSOAP" })
            {
                // Only chkSendOut is ticked, and the hide-from-address-book box is not posted at
                // all.
                var page = Post("ExchEditExchangeMailListAdvanceProperties.aspx", button, "tbMailListName", "sales",
                    "tbListDisplayName", "Sales " + button, "chkSendOut", "on", "tbIncoimgSize", "2048", "rdDeliveryReport", "True");
                Assert.Equal("Green", page.Color("lblError"));
                var xml = Load("GetExchangeMailListAdvancedetails", "MailListName", "sales");
                Assert.Contains("<ListDisplayName>Sales " + button + "</ListDisplayName>", xml);
                // These four elements are checked as one string, so they must appear adjacent and
                // in this order: the unposted hide flag as False, the ticked chkSendOut as True,
                // tbIncoimgSize passed through as 2048, and rdDeliveryReport as True.
                Assert.Contains("<HideFromAddressBook>False</HideFromAddressBook><SendOutofOfficeMessagetoOriginator>True</SendOutofOfficeMessagetoOriginator><IncomingMessageSizeLimit>2048</IncomingMessageSizeLimit><DeliveryReport>True</DeliveryReport>", xml);
            }
            // The accepted-senders control answers with the list's name for a list that exists,
            // and with the bare not-found message, not XML, for one that doesn't.
            Assert.Contains("<ListName>sales</ListName>", Load("GetExchangeMailListAcceptedSenders", "MailListName", "sales"));
            Assert.Equal("Exchange mail list nobody was not found.", Load("GetExchangeMailListAcceptedSenders", "MailListName", "nobody"));
        }

        [Fact]
        public void MailListEmailAddressesAreAddedListedMadePrimaryAndRemoved()
        {
            foreach (var suffix in new[] { "", "SOAP" })
            {
                string list = "team" + suffix, first = list + ".list@" + Domain, added = list + "2@" + Domain;
                AddList("btnAddExchangeMailList" + suffix, list);
                var add = Post("ExchAddExchangeMailListEmailAddress.aspx", "btnAddExchangeMailListEmailAddress" + suffix, "tbEmailAddress", added, "tbMailListName", list);
                Assert.Equal("Green", add.Color("lblError"));
                // The new address has to be primary before the original can go. The order add,
                // make primary, remove first is what the later checks rely on.
                var primary = Post("ExchSetExchangeMailListEmailAddressAsPrimary.aspx", "btnSetExchangeMailListEmailAddressAsPrimary" + suffix, "tbEmailAddress", added, "tbMailListName", list);
                Assert.Equal("Exchange mail list email " + added + " is now the primary address.", primary.Text("lblError"));
                var remove = Post("ExchRemoveExchangeMailListEmailAddress.aspx", "btnRemoveExchangeMailListEmailAddress" + suffix, "tbEmailAddress", first, "tbMailListName", list);
                Assert.Equal("Green", remove.Color("lblError"));

                var get = Post("ExchGetExchangeMailListEmailAddresses.aspx", "btnGetExchangeMailListEmailAddresses" + suffix, "tbMailListName", list);
                Assert.Equal("Green", get.Color("lblError"));
                var grid = get.Grid();
                // After the swap one address is left; the test expects two grid rows, with that
                // address and True in the second row.
                Assert.Equal(2, grid.Count);
                Assert.Contains(added, grid[1]);
                Assert.Contains("True", grid[1]);
                // SavedXML.aspx must contain the surviving address as an EmailAddress element.
                Assert.Contains("<EmailAddress>" + added + "</EmailAddress>", browser.Get("SavedXML.aspx").Html);

                // The original address is already gone, so removing it again fails in Red.
                remove = Post("ExchRemoveExchangeMailListEmailAddress.aspx", "btnRemoveExchangeMailListEmailAddress" + suffix, "tbEmailAddress", first, "tbMailListName", list);
                Assert.Equal("Red", remove.Color("lblError"));
                // Only the primary address is left, and its removal is refused with the message
                // below.
                remove = Post("ExchRemoveExchangeMailListEmailAddress.aspx", "btnRemoveExchangeMailListEmailAddress" + suffix, "tbEmailAddress", added, "tbMailListName", list);
                Assert.Equal("The primary address " + added + " can't be removed: make another address primary first.", remove.Text("lblError"));
            }
        }

        [Fact]
        public void PublicFolderIsMailEnabledListedAndGetsItsAddresses()
        {
            foreach (var suffix in new[] { "", "SOAP" })
            {
                // The test treats folder@Domain as the address the folder gets when mail-enabled,
                // since removing it later must succeed; added is folder2@Domain.
                string folder = "docs" + suffix, first = folder + "@" + Domain, added = folder + "2@" + Domain;
                Assert.Equal("Exchange public folder " + folder + ": MailEnabled is now True.",
                    Post("ExchMailEnableExchangePublicFolder.aspx", "btnMailEnableExchangePublicFolder" + suffix, "tbPublicFolderName", folder).Text("lblError"));
                // The folder list is posted with no extra fields, so only the owner and Domain
                // select it.
                var folders = Post("ExchGetExchangePublicFolders.aspx", "btnGetExchangePublicFolders" + suffix);
                Assert.Equal("Green", folders.Color("lblError"));
                Assert.Contains(folders.Grid(), row => row.Contains(folder));

                var add = Post("ExchAddExchangePublicFolderEmailAddress.aspx", "btnAddExchangePublicFolderEmailAddress" + suffix, "tbEmailAddress", added, "tbPublicFolderName", folder);
                Assert.Equal("Green", add.Color("lblError"));
                var list = Post("ExchGetExchangePublicFolderEmailAddresses.aspx", "btnGetExchangePublicFolderEmailAddresses" + suffix, "tbPublicFolderName", folder);
                // The folder now has the first and the added address; the grid has three rows for
                // them, one more than the count in the message.
                Assert.Equal("2 exchange public folder emails found.", list.Text("lblError"));
                Assert.Equal(3, list.Grid().Count);

                var primary = Post("ExchSetExchangePublicFolderEmailAddressAsPrimary.aspx", "btnSetExchangePublicFolderEmailAddressAsPrimary" + suffix, "tbEmailAddress", added, "tbPublicFolderName", folder);
                Assert.Equal("Green", primary.Color("lblError"));
                var remove = Post("ExchRemoveExchangePublicFolderEmailAddress.aspx", "btnRemoveExchangePublicFolderEmailAddress" + suffix, "tbEmailAddress", first, "tbPublicFolderName", folder);
                Assert.Equal("Green", remove.Color("lblError"));
                // After the swap and removal one address is left, which shows as two rows with the
                // primary flag True in the second.
                var grid = Post("ExchGetExchangePublicFolderEmailAddresses.aspx", "btnGetExchangePublicFolderEmailAddresses" + suffix, "tbPublicFolderName", folder).Grid();
                Assert.Equal(2, grid.Count);
                Assert.Contains(added, grid[1]);
                Assert.Contains("True", grid[1]);
                remove = Post("ExchRemoveExchangePublicFolderEmailAddress.aspx", "btnRemoveExchangePublicFolderEmailAddress" + suffix, "tbEmailAddress", added, "tbPublicFolderName", folder);
                Assert.Equal("The primary address " + added + " can't be removed: make another address primary first.", remove.Text("lblError"));
            }
            // After both passes the owner has docs and docsSOAP, which again gives three rows for
            // two entries.
            Assert.Equal(3, Post("ExchGetExchangePublicFolders.aspx", "btnGetExchangePublicFolders").Grid().Count);
        }

        [Fact]
        public void PublicFolderAcceptedAndRejectedSendersAreLoadedBack()
        {
            // Both edit pages must reference the Controls pages that are read back below.
            Assert.Contains("../Controls/GetExchangePublicFolderAcceptedSenders.aspx", browser.Get("ExchangeManager/ExchEditExchangePublicFolderAcceptedSenders.aspx").Html);
            Assert.Contains("../Controls/GetExchangePublicFolderRejectedSenders.aspx", browser.Get("ExchangeManager/ExchEditExchangePublicFolderRejectedSenders.aspx").Html);
            foreach (var suffix in new[] { "", "SOAP" })
            {
                // The folder news is never mail-enabled in this test, yet both edits must succeed.
                // The suffix inside each value shows which button's write is the one read back.
                var accepted = Post("ExchEditExchangePublicFolderAcceptedSenders.aspx", "btnEditExchangePublicFolderAcceptedSenders" + suffix, "tbPublicFolderName", "news", "tbAcceptedSenders", "a" + suffix + "@x.com;b@x.com");
                Assert.Equal("Green", accepted.Color("lblError"));
                var rejected = Post("ExchEditExchangePublicFolderRejectedSenders.aspx", "btnEditExchangePublicFolderRejectedSenders" + suffix, "tbPublicFolderName", "news", "tbRejectedSenders", "spam" + suffix + "@y.com");
                Assert.Equal("Green", rejected.Color("lblError"));
                Assert.Contains("<AcceptedSendersList>a" + suffix + "@x.com;b@x.com</AcceptedSendersList>", Load("GetExchangePublicFolderAcceptedSenders", "PublicFolderName", "news"));
                Assert.Contains("<RejectedSendersList>spam" + suffix + "@y.com</RejectedSendersList>", Load("GetExchangePublicFolderRejectedSenders", "PublicFolderName", "news"));
            }
            // The advance-properties control echoes the folder name for a folder that has only had
            // its sender lists set.
            Assert.Contains("<PublicFolderName>news</PublicFolderName>", Load("GetExchangePublicFolderAdvanceProperties", "PublicFolderName", "news"));
        }

        [Fact]
        public void WrongHostPasswordNeverAddedListOrMissingMailDomainShowTheErrorInRed()
        {
            // A list and a public folder are not found through another mail domain of the owner's.
            const string Other = "other.example.com";
            // Other belongs to the same owner, so the not-found results below come from the
            // domain, not from a missing owner.
            Assert.Equal("Green", browser.Post("ExchangeManager/ExchAddExchangeMailDomain.aspx", "btnAddExchangeMailDomain", Browser.Login(owner,
                "tbMailDomainName", Other, "tbMailPassword", "secret", "tbDomainName", Other, "tbMailboxDatabase", "DB1")).Color("lblError"));
            // The list and folder are made under Domain, because the helpers always add Domain.
            AddList("btnAddExchangeMailList", "sales");
            Post("ExchMailEnableExchangePublicFolder.aspx", "btnMailEnableExchangePublicFolder", "tbPublicFolderName", "pub");
            // Four operations go through both buttons: a read with an empty address, an add, and
            // two removals of addresses that do exist under Domain. Each must fail with a
            // not-found message in Red.
            foreach (var suffix in new[] { "", "SOAP" })
                foreach (var (url, button, item, name, address) in new[] {
                    ("ExchGetExchangeMailListEmailAddresses.aspx", "btnGetExchangeMailListEmailAddresses", "tbMailListName", "sales", ""),
                    ("ExchAddExchangeMailListEmailAddress.aspx", "btnAddExchangeMailListEmailAddress", "tbMailListName", "sales", "sales2@" + Other),
                    ("ExchRemoveExchangeMailListEmailAddress.aspx", "btnRemoveExchangeMailListEmailAddress", "tbMailListName", "sales", "sales.list@" + Domain),
                    ("ExchRemoveExchangePublicFolderEmailAddress.aspx", "btnRemoveExchangePublicFolderEmailAddress", "tbPublicFolderName", "pub", "pub@" + Domain) })
                {
                    // Posted directly so that tbMailDomainName is Other; the Post helper would
                    // append Domain as well.
                    var page = browser.Post("ExchangeManager/" + url, button + suffix, Browser.Login(owner, item, name, "tbEmailAddress", address, "tbMailDomainName", Other));
                    Assert.Equal("Red", page.Color("lblError"));
                    Assert.EndsWith(" was not found.", page.Text("lblError"));
                }
            // Under Domain nothing changed: the list and the folder each still show one address as
            // two rows. So the add through Other didn't land, and neither did either removal.
            Assert.Equal(2, Post("ExchGetExchangeMailListEmailAddresses.aspx", "btnGetExchangeMailListEmailAddresses", "tbMailListName", "sales").Grid().Count);
            Assert.Equal(2, Post("ExchGetExchangePublicFolderEmailAddresses.aspx", "btnGetExchangePublicFolderEmailAddresses", "tbPublicFolderName", "pub").Grid().Count);

            foreach (var suffix in new[] { "", "SOAP" })
            {
                // Posted without Browser.Login, with the host fields set by hand and a wrong
                // password.
                var wrong = browser.Post("ExchangeManager/ExchMailList.aspx", "btnEditExchangeMailList" + suffix, "tbHostName", "host", "tbHostPassword", "wrong",
                    "tbOwnerName", owner, "tbMailListName", "x", "tbMailDomainName", Domain, "tbMemberList", "a@x.com");
                Assert.Equal("Invalid host user name or password.", wrong.Text("lblError"));
                Assert.Equal("Red", wrong.Color("lblError"));

                // A list that was never created, asked for under the right domain.
                var never = Post("ExchGetExchangeMailListEmailAddresses.aspx", "btnGetExchangeMailListEmailAddresses" + suffix, "tbMailListName", "nobody");
                Assert.Equal("Exchange mail list nobody was not found.", never.Text("lblError"));
                Assert.Equal("Red", never.Color("lblError"));

                // A mail domain the owner never added; the error names the domain rather than the
                // folder.
                var domain = browser.Post("ExchangeManager/ExchMailEnableExchangePublicFolder.aspx", "btnMailEnableExchangePublicFolder" + suffix,
                    Browser.Login(owner, "tbPublicFolderName", "docs", "tbMailDomainName", "none.example.com"));
                Assert.Equal("Exchange mail domain none.example.com was not found.", domain.Text("lblError"));
                Assert.Equal("Red", domain.Color("lblError"));
            }
        }
    }
}

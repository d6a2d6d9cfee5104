/*
 * Exercises the plan manager pages, including the ASP.NET postback grid dgResources, which holds a
 * plan's resources before the plan is added or edited. Click finds a grid link's __doPostBack
 * target in the HTML and submits the page again with __EVENTTARGET set. Box finds the generated
 * name of a grid text box. WithResources chains Add clicks on one page. AddPlan and Details wrap
 * adding a plan and reading its details. Each step must use the page returned by the step before
 * it. Plans, sold plans and customers all belong to the per-instance owner, so counts such as "3
 * plans found." only see this test's data.
 */
using System;
using System.Text.RegularExpressions;
using Xunit;

namespace ElroLix.Tests
{
    /// <summary>
    /// Shares the xUnit "site" collection with the other manager tests, so xUnit runs these classes
    /// one at a time rather than in parallel.
    /// </summary>
    [Collection("site")]
    public class PlanManagerTests
    {
        readonly Browser browser = new Browser();
        readonly string owner = "pm" + Guid.NewGuid().ToString("N").Substring(0, 8);

        // Posts one of the resource grid's links (Add, Edit, Update, Delete; the n-th of that text).
        Page Click(Page page, string link, int n, params string[] fields)
        {
            // The pattern matches an anchor whose text is the link and takes its postback target;
            // with link "Edit" and n 1 it takes the second Edit anchor's target. A missing n-th
            // match throws ArgumentOutOfRangeException.
            var target = Regex.Matches(page.Html, "__doPostBack\\(&#39;([^&]+)&#39;,&#39;&#39;\\)\">" + link + "</a>")[n].Groups[1].Value;
            // The caller's pairs come first, followed by four extra entries; e.g. 4 fields give 8
            // entries ending __EVENTTARGET, target, __EVENTARGUMENT, "".
            var all = new string[fields.Length + 4];
            fields.CopyTo(all, 0);
            new[] { "__EVENTTARGET", target, "__EVENTARGUMENT", "" }.CopyTo(all, fields.Length);
            // No button is named, because the postback is raised through the event target.
            return browser.Submit(page, null, all);
        }

        static string Box(Page page, string id)
        {
            // Returns the full generated name, dgResources$, a word part, $ and the id; the result
            // is an empty string when no such box is on the page.
            return Regex.Match(page.Html, "name=\"(dgResources\\$\\w+\\$" + id + ")\"").Groups[1].Value;
        }

        // Opens a plan page and fills its resource grid through the Add link.
        Page WithResources(string url, params string[] resources)
        {
            var page = browser.Get(url);
            // Resources come as name, quantity pairs; an odd count throws on resources[i + 1]. Box
            // is looked up on each new page, because every click returns a fresh page.
            for (int i = 0; i < resources.Length; i += 2)
                page = Click(page, "Add", 0, Box(page, "tbResource"), resources[i], Box(page, "tbQuantity"), resources[i + 1]);
            return page;
        }

        Page AddPlan(string button, string plan, string platform, params string[] resources)
        {
            var page = WithResources("PlanManager/PMAddPlan.aspx", resources);
            // Plan name and platform are submitted on the page that already holds the filled grid.
            return browser.Submit(page, button, Browser.Login(owner, "tbPlanName", plan, "cmbPlatform", platform));
        }

        string Details(string button, string plan)
        {
            // Reading the details must succeed in green and link to ../SavedXML.aspx; the XML
            // itself is then fetched from SavedXML.aspx.
            var page = browser.Post("PlanManager/GetPlanDetails.aspx", button, Browser.Login(owner, "tbPlanName", plan));
            Assert.Equal("Green", page.Color("lblError"));
            Assert.Contains("../SavedXML.aspx", page.Html);
            return browser.Get("SavedXML.aspx").Html;
        }

        [Fact]
        public void AddPlanSendsTheResourceGridAndGetPlansListsThem()
        {
            foreach (var button in new[] { "btnAddPlan", "btnAddPlanSOAP" })
            {
                // The grid starts as DiskSpace 500, Bandwidth 10, Mailboxes 5 in that row order.
                var page = WithResources("PlanManager/PMAddPlan.aspx", "DiskSpace", "500", "Bandwidth", "10", "Mailboxes", "5");
                new Browser().Get("PlanManager/PMAddPlan.aspx"); // another user's grid is another table
                // Edit 1 opens the Bandwidth row, and Update 0 saves its quantity box as 20.
                page = Click(page, "Edit", 1);
                page = Click(page, "Update", 0, Box(page, "tbQty"), "20");
                // Edit 0 leaves the DiskSpace row open while the third row is deleted.
                page = Click(page, "Edit", 0);
                page = Click(page, "Delete", 2); // deleting another row while one is edited keeps the Add row
                Assert.Contains(">Add</a>", page.Html);
                var grid = page.Grid("dgResources");
                Assert.Contains(grid, row => row[0] == "Bandwidth" && row[1] == "20");
                Assert.DoesNotContain(grid, row => row[0] == "Mailboxes");
                // Each button adds its own plan, GoldbtnAddPlan or GoldbtnAddPlanSOAP, both on
                // Linux.
                page = browser.Submit(page, button, Browser.Login(owner, "tbPlanName", "Gold" + button, "cmbPlatform", "Linux"));
                Assert.Equal("Plan Gold" + button + " was added.", page.Text("lblError"));
                Assert.Equal("Green", page.Color("lblError"));
            }
            // Basic has no resources and is the only Windows plan, which makes three plans in all.
            AddPlan("btnAddPlan", "Basic", "Windows");

            foreach (var button in new[] { "btnGetPlanDetail", "btnGetPlanDetailSOAP" })
            {
                // Only the SOAP-added plan is read; its resources must follow the grid's row order
                // and leave out Mailboxes.
                var xml = Details(button, "GoldbtnAddPlanSOAP");
                Assert.Contains("<Resources><Resource Name=\"DiskSpace\">500</Resource><Resource Name=\"Bandwidth\">20</Resource></Resources>", xml);
            }
            foreach (var button in new[] { "btnGetPlans", "btnGetPlansSOAP" })
            {
                var list = browser.Post("PlanManager/PMGetPlans.aspx", button, Browser.Login(owner));
                Assert.Equal("3 plans found.", list.Text("lblError"));
                Assert.Contains("aSwitch", list.Html);
                // Filtering by Windows leaves the header plus the Basic row.
                list = browser.Post("PlanManager/PMGetPlans.aspx", button, Browser.Login(owner, "cmbPlatform", "Windows"));
                var grid = list.Grid();
                Assert.Equal(2, grid.Count);
                Assert.Equal("Basic", grid[1][0]);
            }
        }

        [Fact]
        public void EditPlanReplacesTheResourcesWithTheGrid()
        {
            // Silver starts with DiskSpace 500 and Bandwidth 10.
            AddPlan("btnAddPlan", "Silver", "Windows", "DiskSpace", "500", "Bandwidth", "10");
            foreach (var button in new[] { "btnEditPlan", "btnEditPlanSOAP" })
            {
                var page = WithResources("PlanManager/PMEditPlan.aspx", "DiskSpace", "700", "Sites", "3", "Mail", "1");
                new Browser().Get("PlanManager/PMEditPlan.aspx");
                // Edit 0 opens the DiskSpace row, and Delete 2 then removes the Mail row.
                page = Click(page, "Edit", 0);
                page = Click(page, "Delete", 2);
                Assert.Contains(">Add</a>", page.Html);
                // Description and status are changed together with the resources.
                page = browser.Submit(page, button, Browser.Login(owner, "tbPlanName", "Silver", "tbDesc", "By " + button, "cmbStatus", "Inactive"));
                Assert.Equal("Plan Silver was changed.", page.Text("lblError"));
                Assert.Equal("Green", page.Color("lblError"));
                var xml = Details("btnGetPlanDetail", "Silver");
                Assert.Contains("<Resources><Resource Name=\"DiskSpace\">700</Resource><Resource Name=\"Sites\">3</Resource></Resources>", xml);
                Assert.Contains("<PlanDescription>By " + button + "</PlanDescription>", xml);
                Assert.Contains("<Status>Inactive</Status>", xml);
                // Bandwidth is gone, so editing replaces the resource list rather than merging
                // into it.
                Assert.DoesNotContain("Bandwidth", xml);

                // A direct post without the grid still changes the plan and leaves it with no
                // resources, so the second round starts from an empty list.
                var none = browser.Post("PlanManager/PMEditPlan.aspx", button, Browser.Login(owner, "tbPlanName", "Silver"));
                Assert.Equal("Plan Silver was changed.", none.Text("lblError"));
                Assert.DoesNotContain("<Resource ", Details("btnGetPlanDetail", "Silver"));
            }
        }

        [Fact]
        public void SoldPlanIsListedReadAndDeleted()
        {
            // The customer name is derived from the owner, so it is unique to this test as well.
            string customer = owner + "c";
            AddPlan("btnAddPlanSOAP", "Bronze" + owner, "Windows", "DiskSpace", "300");
            var ids = new string[2];
            int n = 0;
            foreach (var button in new[] { "btnSellPlan", "btnSellPlanSOAP" })
            {
                var page = browser.Post("PlanManager/PMSellPlan.aspx", button, Browser.Login(owner,
                    "tbPlanName", "Bronze" + owner, "tbUserName", customer, "tbQuantity", "2", "tbSDiscount", "5"));
                Assert.Equal("Green", page.Color("lblError"));
                // The id is read from the message, e.g. "Sold plan 42 was added." gives "42"; no
                // match gives an empty string.
                ids[n++] = Regex.Match(page.Text("lblError"), "^Sold plan (\\d+) was added\\.$").Groups[1].Value;
            }

            foreach (var button in new[] { "btnGetSoldPlans", "btnGetSoldPlansSOAP" })
            {
                var grid = browser.Post("PlanManager/PMGetSoldPlans.aspx", button, Browser.Login(owner, "tbUserName", customer)).Grid();
                // Header plus two sold plans, with the first sale in the first data row.
                Assert.Equal(3, grid.Count);
                Assert.Equal("SoldPlanID", grid[0][0]);
                Assert.Equal(ids[0], grid[1][0]);
                // A customer who bought nothing gets the "No record found" message.
                Assert.Contains("No record found", browser.Post("PlanManager/PMGetSoldPlans.aspx", button, Browser.Login(owner, "tbUserName", "nobody")).Text("lblError"));
            }
            foreach (var button in new[] { "btnGetPurchasedPlans", "btnGetPurchasedPlansSOAP" })
            {
                // The customer logs in as itself; a row must pair the second sale's id with the
                // selling owner.
                var grid = browser.Post("PlanManager/PMGetPurchasedPlan.aspx", button, Browser.Login(customer)).Grid();
                Assert.Equal(3, grid.Count);
                Assert.Contains(grid, row => Array.IndexOf(row, ids[1]) >= 0 && Array.IndexOf(row, owner) >= 0);
            }
            foreach (var button in new[] { "btnGetSoldPlanDetail", "btnGetSoldPlanDetailSOAP" })
            {
                // The first sale's details must carry the customer and the quantity 2 that was
                // sold.
                var page = browser.Post("PlanManager/PMGetSoldPlanDetails.aspx", button, Browser.Login(owner, "tbSoldPlanID", ids[0]));
                Assert.Equal("Sold plan " + ids[0] + " was read.", page.Text("lblError"));
                var xml = browser.Get("SavedXML.aspx").Html;
                Assert.Contains("<CustomerName>" + customer + "</CustomerName>", xml);
                Assert.Contains("<Quantity>2</Quantity>", xml);
            }
            foreach (var button in new[] { "btnGetSoldAddOns", "btnGetSoldAddOnsSOAP" })
            {
                var page = browser.Post("PlanManager/GetSoldAddOns.aspx", button, Browser.Login(owner, "tbSoldPlanID", ids[0]));
                Assert.Equal("Green", page.Color("lblError"));
                // Add-ons must include the plan's DiskSpace resource of 300.
                Assert.Contains(page.Grid(), row => Array.IndexOf(row, "DiskSpace") >= 0 && Array.IndexOf(row, "300") >= 0);
            }
            // n is reset so that each delete button removes one sale, in sale order.
            n = 0;
            foreach (var button in new[] { "btnDeleteSoldPlan", "btnDeleteSoldPlanSOAP" })
            {
                var id = ids[n++];
                var page = browser.Post("PlanManager/PMDeleteSoldPlan.aspx", button, Browser.Login(owner, "tbSoldPlanID", id));
                Assert.Equal("Sold plan " + id + " was deleted.", page.Text("lblError"));
                // Once deleted, reading the sale's details fails in red.
                page = browser.Post("PlanManager/PMGetSoldPlanDetails.aspx", "btnGetSoldPlanDetail", Browser.Login(owner, "tbSoldPlanID", id));
                Assert.Equal("Red", page.Color("lblError"));
            }
            // With both sales deleted, the customer has no purchased plans left.
            Assert.Contains("No record found", browser.Post("PlanManager/PMGetPurchasedPlan.aspx", "btnGetPurchasedPlans", Browser.Login(customer)).Text("lblError"));
        }

        [Fact]
        public void DeletedPlanIsNoLongerFound()
        {
            foreach (var button in new[] { "btnDeletePlan", "btnDeletePlanSOAP" })
            {
                // Old is added again on each round, because the round before deleted it.
                AddPlan("btnAddPlan", "Old", "Windows", "DiskSpace", "1");
                var page = browser.Post("PlanManager/PMDeletePlan.aspx", button, Browser.Login(owner, "tbPlanName", "Old"));
                Assert.Equal("Plan Old was deleted.", page.Text("lblError"));
                Assert.Equal("Green", page.Color("lblError"));
                // The same delete a second time must report not found in red.
                page = browser.Post("PlanManager/PMDeletePlan.aspx", button, Browser.Login(owner, "tbPlanName", "Old"));
                Assert.Equal("Plan Old was not found.", page.Text("lblError"));
                Assert.Equal("Red", page.Color("lblError"));
            }
        }

        [Fact]
        public void PlanOrSoldPlanNeverAddedShowsTheErrorInRed()
        {
            // Each case holds the page, the button, the key field, its value and the expected
            // message.
            var cases = new[] {
                new[] { "PlanManager/GetPlanDetails.aspx", "btnGetPlanDetail", "tbPlanName", "Never", "Plan Never was not found." },
                new[] { "PlanManager/PMEditPlan.aspx", "btnEditPlanSOAP", "tbPlanName", "Never", "Plan Never was not found." },
                new[] { "PlanManager/PMSellPlan.aspx", "btnSellPlan", "tbPlanName", "Never" + owner, "Plan Never" + owner + " was not found." },
                new[] { "PlanManager/GetSoldAddOns.aspx", "btnGetSoldAddOnsSOAP", "tbSoldPlanID", "999999", "Sold plan 999999 was not found." },
                new[] { "PlanManager/PMDeleteSoldPlan.aspx", "btnDeleteSoldPlan", "tbSoldPlanID", "999999", "Sold plan 999999 was not found." },
            };
            foreach (var c in cases)
            {
                // Only the edit case fills a resource grid first; the others submit the page as
                // fetched.
                var page = c[0].Contains("EditPlan") ? WithResources(c[0], "DiskSpace", "1") : browser.Get(c[0]);
                // tbUserName and tbQuantity are sent in every case alike.
                page = browser.Submit(page, c[1], Browser.Login(owner, c[2], c[3], "tbUserName", "someone", "tbQuantity", "1"));
                Assert.Equal(c[4], page.Text("lblError"));
                Assert.Equal("Red", page.Color("lblError"));
            }
        }

        [Fact]
        public void WrongHostPasswordShowsTheStandInErrorInRed()
        {
            foreach (var button in new[] { "btnAddPlan", "btnAddPlanSOAP" })
            {
                // Credentials are posted directly instead of through Browser.Login, with a wrong
                // password.
                var page = browser.Post("PlanManager/PMAddPlan.aspx", button, "tbHostName", "host", "tbHostPassword", "wrong", "tbOwnerName", owner, "tbPlanName", "Gold");
                Assert.Equal("Invalid host user name or password.", page.Text("lblError"));
                Assert.Equal("Red", page.Color("lblError"));
            }
            foreach (var button in new[] { "btnGetSoldPlans", "btnGetSoldPlansSOAP" })
            {
                var page = browser.Post("PlanManager/PMGetSoldPlans.aspx", button, "tbHostName", "host", "tbHostPassword", "wrong", "tbOwnerName", owner);
                Assert.Equal("Invalid host user name or password.", page.Text("lblError"));
                Assert.Equal("Red", page.Color("lblError"));
            }
        }
    }
}

// Part of the HC7API stand-in (see ApiHandler.cs): DomainManager (websites, subdomains, FTP sites).
namespace HC7API
{
    using System.Collections.Generic;
    using System.Text;
    using System.Web;

    public partial class ApiHandler
    {
        // A website's FTP site and name-based FTP site come with AddWebsite, under the website's name.
        // A subdomain is kept as a website (WebsiteName is its name, ParentWebsite the website's).
        static readonly string[] DomainSpec = new string[] {
            "DomainManager.AddWebsite add Website WebsiteName seed=FtpSite:FTPSiteName={WebsiteName}:WebsiteName={WebsiteName}:State=Started:AllowAnonymous={AllowAnonymous}:ReadAccess={ReadAccess}:WriteAccess={WriteAccess};NameBasedFtpSite:FTPName={WebsiteName}:WebsiteName={WebsiteName}:ReadAccess={ReadAccess}:WriteAccess={WriteAccess}",
            "DomainManager.AddSubDomain add Website WebsiteName",
            "DomainManager.GetWebsites list Website filter=Platform,WebsiteName,ServerName,DomainType",
            "DomainManager.GetWebsiteProperties get Website WebsiteName empty=IPAddress,DomainStatus,WebsiteResources",
            "DomainManager.DeleteWebsite del Website WebsiteName",
            "DomainManager.GetFTPSites list FtpSite filter=FTPSiteName",
            "DomainManager.GetFTPProperties get FtpSite FTPSiteName",
            "DomainManager.SetFTPProperties set FtpSite FTPSiteName",
            "DomainManager.StartFTPSite state:State=Started FtpSite FTPSiteName",
            "DomainManager.StopFTPSite state:State=Stopped FtpSite FTPSiteName",
            "DomainManager.PauseFTPSite state:State=Paused FtpSite FTPSiteName",
            "DomainManager.RestartFTPSite state:State=Started FtpSite FTPSiteName",
            "DomainManager.GetNameBasedFTPSites list NameBasedFtpSite filter=FTPName",
            "DomainManager.GetNameBasedFTPProperties get NameBasedFtpSite FTPName",
            "DomainManager.SetNameBasedFTPProperties set NameBasedFtpSite FTPName",
        };

        static Answer DomainHook(string service, string name, Dictionary<string, string> f)
        {
            if (service != "DomainManager") return null;
            string site = Field(f, "WebsiteName");
            Dictionary<string, string> website = Find("Website", Keys("WebsiteName"), f, false);
            if (name == "AddWebsite" || name == "AddSubDomain")
            {
                if (name == "AddSubDomain")
                {
                    if (website == null) return Fail("Website", "Website " + site + " was not found.");
                    f["ParentWebsite"] = site;
                    f["WebsiteName"] = Field(f, "SubDomainName");
                }
                // What GetWebsites filters on: the domain type chosen, the platform and the server (this one).
                f["DomainType"] = Field(f, name == "AddWebsite" ? "WebsiteType" : "SubDomainType");
                if (!f.ContainsKey("Platform")) f["Platform"] = "Windows";
                if (!f.ContainsKey("ServerName")) f["ServerName"] = HttpContext.Current.Request.Url.Host;
                f["DomainStatus"] = "Started";
                return null;
            }
            if (name == "DeleteWebsite" && website != null)
            {
                // Its subdomains, and every item of the owner's that names it or one of them, go with it.
                List<string> names = new List<string> { site };
                foreach (Dictionary<string, string> i in Items("Website"))
                    if (Field(i, "OwnerName") == f["OwnerName"] && Field(i, "ParentWebsite") == site) names.Add(Field(i, "WebsiteName"));
                foreach (KeyValuePair<string, List<Dictionary<string, string>>> c in Store)
                    c.Value.RemoveAll(i => Field(i, "OwnerName") == f["OwnerName"] && (c.Key == "Website" ? Field(i, "ParentWebsite") == site : names.Contains(Field(i, "WebsiteName"))));
                return null;
            }
            if (name == "GetWebsiteProperties")
            {
                Answer a = website == null ? Fail("Website", "Website " + site + " was not found.") : new Answer { Status = true, Root = "Website", Text = "Website " + site + " was read." };
                // WebsiteResources: every item of the owner's that belongs to the website (its subdomains too), by type and name.
                StringBuilder rows = new StringBuilder();
                int count = 0;
                if (website != null)
                    foreach (KeyValuePair<string, List<Dictionary<string, string>>> c in Store)
                        foreach (Dictionary<string, string> i in c.Value)
                            if (Field(i, "OwnerName") == f["OwnerName"] && Field(i, c.Key == "Website" ? "ParentWebsite" : "WebsiteName") == site)
                            {
                                count++;
                                string n = Field(i, "WebsiteName");
                                if (c.Key != "Website") foreach (KeyValuePair<string, string> kv in i) if (kv.Key != "WebsiteName" && kv.Key != "OwnerName" && !kv.Value.StartsWith(Raw)) { n = kv.Value; break; }
                                rows.Append("<Resource><ResourceType>" + (c.Key == "Website" ? "Subdomain" : Words(c.Key)) + "</ResourceType><ResourceName>" + Escape(n) + "</ResourceName></Resource>");
                            }
                string x = website == null ? "<Website><IPAddress /><DomainStatus />" : Xml("Website", website).Replace("</Website>", "");
                a.Xml = x + "<WebsiteResources><RecordCount>" + count + "</RecordCount>" + rows + "</WebsiteResources></Website>";
                return a;
            }
            return null;
        }
    }
}

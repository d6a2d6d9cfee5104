// Part of the HC7API stand-in (see ApiHandler.cs): SSLManager, StatsManager, ScriptingManager, COMManager, FrontPageManager, IndexServerManager, ASPFusionManager.
// Perl, ColdFusion, ASPFusion and FrontPage are fields of the website; shared SSLs, stats sites,
// index catalogs and COM components are items of the website they were added to.
namespace HC7API
{
    using System.Collections.Generic;

    public partial class ApiHandler
    {
        static readonly string[] OtherSpec = new string[] {
            "SSLManager.AddSharedSSL add SSL SSLName,WebsiteName in=Website:WebsiteName",
            "SSLManager.GetSSLs list SSL filter=WebsiteName,SSLName",
            "SSLManager.GetSSLProperties get SSL SSLName,WebsiteName in=Website:WebsiteName",
            "StatsManager.AddStatsSite add StatsSite WebsiteName in=Website:WebsiteName",
            "StatsManager.GetStatsSites list StatsSite filter=WebsiteName",
            "StatsManager.DeleteStatsSite del StatsSite WebsiteName",
            "ScriptingManager.EnablePerl state:Perl=Enabled Website WebsiteName",
            "ScriptingManager.DisablePerl state:Perl=Disabled Website WebsiteName",
            "ScriptingManager.EnableColdFusion state:ColdFusion=Enabled Website WebsiteName",
            "ScriptingManager.DisableColdFusion state:ColdFusion=Disabled Website WebsiteName",
            "ASPFusionManager.EnableASPFusion state:ASPFusion=Enabled Website WebsiteName",
            "ASPFusionManager.DisableASPFusion state:ASPFusion=Disabled Website WebsiteName",
            "FrontPageManager.InstallFrontPage state:FrontPage=Installed Website WebsiteName",
            "COMManager.RegisterCOM add COM COMName,WebsiteName in=Website:WebsiteName",
            "COMManager.UnregisterCOM del COM COMName,WebsiteName in=Website:WebsiteName",
            "IndexServerManager.CreateCatalog add Catalog WebsiteName in=Website:WebsiteName",
            "IndexServerManager.ScanCatalog set Catalog WebsiteName in=Website:WebsiteName",
            "IndexServerManager.RemoveCatalog del Catalog WebsiteName in=Website:WebsiteName",
        };

        static Answer OtherHook(string service, string name, Dictionary<string, string> f)
        {
            // A component is registered by its file's path and unregistered by the file's name.
            if (service == "COMManager" && name == "RegisterCOM")
            {
                string path = Field(f, "PhysicalPath");
                f["COMName"] = path.Substring(path.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
            }
            Dictionary<string, string> catalog = service == "IndexServerManager" && name == "ScanCatalog" ? Find("Catalog", Keys("WebsiteName"), f, false) : null;
            if (catalog != null)
            {
                catalog["ScanType"] = Field(f, "ScanType");
                return new Answer { Status = true, Root = "Catalog", Xml = Xml("Catalog", catalog), Text = "Catalog " + Field(f, "WebsiteName") + " was scanned." };
            }
            return null;
        }
    }
}

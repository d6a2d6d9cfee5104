// Part of the HC7API stand-in (see ApiHandler.cs): DomainManager (websites, subdomains, FTP sites).
namespace HC7API
{
    using System.Collections.Generic;

    public partial class ApiHandler
    {
        static readonly string[] DomainSpec = new string[] {
            "DomainManager.AddWebsite add Website WebsiteName",
            "DomainManager.GetWebsites list Website",
            "DomainManager.DeleteWebsite del Website WebsiteName",
        };

        static Answer DomainHook(string service, string name, Dictionary<string, string> f)
        {
            return null;
        }
    }
}

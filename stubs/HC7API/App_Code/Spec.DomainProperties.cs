// Part of the HC7API stand-in (see ApiHandler.cs): DomainProperties (a website's IP, state, host headers, folders, errors, redirection, permissions).
namespace HC7API
{
    using System.Collections.Generic;

    public partial class ApiHandler
    {
        static readonly string[] PropertiesSpec = new string[] {
            "DomainProperties.AssignSharedIP set Website WebsiteName",
            "DomainProperties.StartWebsite state:DomainStatus=Started Website WebsiteName",
            "DomainProperties.GetHostHeaders list HostHeader in=Website:WebsiteName",
            "DomainProperties.DeleteHostHeader del HostHeader HostHeaderName,WebsiteName in=Website:WebsiteName",
            "DomainProperties.GetVirtualDirectories list VirtualDirectory in=Website:WebsiteName",
            "DomainProperties.SetVirtualDirectoryProperties set VirtualDirectory VirtualDirectoryPath,WebsiteName in=Website:WebsiteName auto",
            "DomainProperties.DeleteVirtualDirectory del VirtualDirectory VirtualDirectoryPath,WebsiteName in=Website:WebsiteName",
            "DomainProperties.GetPrivateFolders list PrivateFolder in=Website:WebsiteName",
            "DomainProperties.GetCustomErrors list CustomError in=Website:WebsiteName",
            "DomainProperties.GetCustomError get CustomError HTTPError,ErrorSubCode,WebsiteName in=Website:WebsiteName",
            "DomainProperties.SetCustomError set CustomError HTTPError,ErrorSubCode,WebsiteName in=Website:WebsiteName auto",
            "DomainProperties.GetURLRedirection get WebsiteRedirection WebsiteName in=Website:WebsiteName auto",
            "DomainProperties.SetURLRedirection set WebsiteRedirection WebsiteName in=Website:WebsiteName auto",
            "DomainProperties.GetPermissions get WebsitePermissions WebsiteName in=Website:WebsiteName auto",
            "DomainProperties.SetPermissions set WebsitePermissions WebsiteName in=Website:WebsiteName auto",
        };

        // What a website comes with: made when a call first names a website that is there.
        static readonly string[] WebsiteSeeds = new string[] {
            "HostHeader:WebsiteName={WebsiteName}:HostHeaderName={WebsiteName}",
            "HostHeader:WebsiteName={WebsiteName}:HostHeaderName=www.{WebsiteName}",
            "PrivateFolder:WebsiteName={WebsiteName}:FolderName=private",
            "CustomError:WebsiteName={WebsiteName}:HTTPError=404:ErrorSubCode=:Type=Default:Contents=",
            "CustomError:WebsiteName={WebsiteName}:HTTPError=500:ErrorSubCode=:Type=Default:Contents=",
        };
        static readonly List<Dictionary<string, string>> SeededWebsites = new List<Dictionary<string, string>>();

        static Answer PropertiesHook(string service, string name, Dictionary<string, string> f)
        {
            if (service != "DomainProperties") return null;
            Dictionary<string, string> site = Find("Website", Keys("WebsiteName"), f, false);
            if (site != null && !SeededWebsites.Contains(site))
            {
                foreach (string s in WebsiteSeeds) Seed(s, site, f);
                SeededWebsites.Add(site);
            }
            // An error code or a directory path is what names the item that a set makes.
            foreach (string k in new string[] { "HTTPError", "VirtualDirectoryPath" })
                if (f.ContainsKey(k) && f[k] == "") return Fail(Ops[service + "." + name].Coll, k + " is required.");
            // The page's File and URL boxes read the contents back under the name of their type.
            if (name == "SetCustomError")
            {
                f["File"] = Field(f, "Type") == "File" ? Field(f, "Contents") : "";
                f["URL"] = Field(f, "Type") == "URL" ? Field(f, "Contents") : "";
            }
            return null;
        }
    }
}

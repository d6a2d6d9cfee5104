// Part of the HC7API stand-in (see ApiHandler.cs): ExchangeManager: mail lists and public folders.
namespace HC7API
{
    using System.Collections.Generic;

    public partial class ApiHandler
    {
        static readonly string[] ListSpec = new string[] {
            "ExchangeManager.AddExchangeMailList add ExchangeMailList ListName=ListDisplayName,MailDomainName in=ExchangeMailDomain:MailDomainName seed=ExchangeMailListEmail:EmailAddress={ListEmailAddress}:ListName={ListName}:MailDomainName={MailDomainName}:IsPrimary=True",
            "ExchangeManager.DeleteExchangeMailList del ExchangeMailList ListName,MailDomainName in=ExchangeMailDomain:MailDomainName",
            "ExchangeManager.GetExchangeMailListMembers get ExchangeMailList ListName,MailDomainName in=ExchangeMailDomain:MailDomainName",
            "ExchangeManager.SetExchangeMailListMembers set ExchangeMailList ListName,MailDomainName in=ExchangeMailDomain:MailDomainName",
            "ExchangeManager.GetExchangeMailListAdvanceProperties get ExchangeMailList ListName,MailDomainName in=ExchangeMailDomain:MailDomainName",
            "ExchangeManager.SetExchangeMailListAdvanceProperties set ExchangeMailList ListName,MailDomainName in=ExchangeMailDomain:MailDomainName",
            "ExchangeManager.GetExchangeMailListAcceptedSenders get ExchangeMailList ListName,MailDomainName in=ExchangeMailDomain:MailDomainName",
            "ExchangeManager.GetExchangeMailListEmailAddresses list ExchangeMailListEmail in=ExchangeMailDomain:MailDomainName,ExchangeMailList:ListName:MailDomainName",
            "ExchangeManager.AddExchangeMailListEmailAddress add ExchangeMailListEmail EmailAddress,ListName,MailDomainName in=ExchangeMailDomain:MailDomainName,ExchangeMailList:ListName:MailDomainName",
            "ExchangeManager.SetExchangeMailListEmailAddressAsPrimary primary ExchangeMailListEmail EmailAddress,ListName,MailDomainName in=ExchangeMailDomain:MailDomainName,ExchangeMailList:ListName:MailDomainName",
            "ExchangeManager.RemoveExchangeMailListEmailAddress del ExchangeMailListEmail EmailAddress,ListName,MailDomainName in=ExchangeMailDomain:MailDomainName,ExchangeMailList:ListName:MailDomainName",
            "ExchangeManager.GetExchangePublicFolders list ExchangePublicFolder in=ExchangeMailDomain:MailDomainName",
            "ExchangeManager.MailEnableExchangePublicFolder state:MailEnabled=True ExchangePublicFolder PublicFolderName,MailDomainName in=ExchangeMailDomain:MailDomainName",
            "ExchangeManager.GetExchangePublicFolderAdvanceProperties get ExchangePublicFolder PublicFolderName,MailDomainName in=ExchangeMailDomain:MailDomainName",
            "ExchangeManager.GetExchangePublicFolderAcceptedSenders get ExchangePublicFolder PublicFolderName,MailDomainName in=ExchangeMailDomain:MailDomainName",
            "ExchangeManager.SetExchangePublicFolderAcceptedSenders set ExchangePublicFolder PublicFolderName,MailDomainName in=ExchangeMailDomain:MailDomainName",
            "ExchangeManager.GetExchangePublicFolderRejectedSenders get ExchangePublicFolder PublicFolderName,MailDomainName in=ExchangeMailDomain:MailDomainName",
            "ExchangeManager.SetExchangePublicFolderRejectedSenders set ExchangePublicFolder PublicFolderName,MailDomainName in=ExchangeMailDomain:MailDomainName",
            "ExchangeManager.GetExchangePublicFolderEmailAddresses list ExchangePublicFolderEmail in=ExchangeMailDomain:MailDomainName,ExchangePublicFolder:PublicFolderName:MailDomainName",
            "ExchangeManager.AddExchangePublicFolderEmailAddress add ExchangePublicFolderEmail EmailAddress,PublicFolderName,MailDomainName in=ExchangeMailDomain:MailDomainName,ExchangePublicFolder:PublicFolderName:MailDomainName",
            "ExchangeManager.SetExchangePublicFolderEmailAddressAsPrimary primary ExchangePublicFolderEmail EmailAddress,PublicFolderName,MailDomainName in=ExchangeMailDomain:MailDomainName,ExchangePublicFolder:PublicFolderName:MailDomainName",
            "ExchangeManager.RemoveExchangePublicFolderEmailAddress del ExchangePublicFolderEmail EmailAddress,PublicFolderName,MailDomainName in=ExchangeMailDomain:MailDomainName,ExchangePublicFolder:PublicFolderName:MailDomainName",
        };

        static Answer ListHook(string service, string name, Dictionary<string, string> f)
        {
            if (service != "ExchangeManager") return null;
            // A new list's first address is the one asked for, else its name at its mail domain.
            if (name == "AddExchangeMailList" && Field(f, "ListEmailAddress") == "")
                f["ListEmailAddress"] = Field(f, "ListDisplayName").Replace(" ", "") + "@" + Field(f, "MailDomainName");
            if (name == "AddExchangeMailListEmailAddress" || name == "AddExchangePublicFolderEmailAddress") f["IsPrimary"] = "False";

            // A public folder comes with the first call but a removal that names it on a mail domain that is there;
            // mail-enabling it gives it its first address.
            if (Field(f, "PublicFolderName") == "" || name.StartsWith("Remove") || Find("ExchangeMailDomain", Keys("MailDomainName"), f, false) == null) return null;
            Op op = Ops["ExchangeManager.MailEnableExchangePublicFolder"];
            Dictionary<string, string> folder = Find(op.Coll, op.Keys, f, false);
            if (folder == null) Items(op.Coll).Add(folder = New(op, f));
            if (name == "MailEnableExchangePublicFolder" && Field(folder, "MailEnabled") != "True")
                Seed("ExchangePublicFolderEmail:EmailAddress={PublicFolderName}@{MailDomainName}:PublicFolderName={PublicFolderName}:MailDomainName={MailDomainName}:IsPrimary=True", folder, f);
            return null;
        }
    }
}

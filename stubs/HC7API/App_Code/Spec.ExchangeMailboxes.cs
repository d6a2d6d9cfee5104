// Part of the HC7API stand-in (see ApiHandler.cs): ExchangeManager: mail domains and mailboxes.
namespace HC7API
{
    using System.Collections.Generic;

    public partial class ApiHandler
    {
        // A mailbox comes with two e-mail addresses (the first primary), its forwarding (none) and
        // its own full access; its other operations name the mailbox and its mail domain.
        const string InMailbox = "in=ExchangeMailDomain:MailDomainName,ExchangeMailbox:MailboxName:MailDomainName";

        static readonly string[] MailboxSpec = new string[] {
            "ExchangeManager.AddExchangeMailDomain add ExchangeMailDomain MailDomainName",
            "ExchangeManager.DeleteExchangeMailDomain del ExchangeMailDomain MailDomainName",
            "ExchangeManager.GetMailboxDatabases list MailboxDatabase anyowner",
            "ExchangeManager.AddExchangeMailbox add ExchangeMailbox MailboxName,MailDomainName in=ExchangeMailDomain:MailDomainName"
                + " seed=ExchangeMailboxEmailAddress:EmailAddress={MailboxName}@{MailDomainName}:MailboxName={MailboxName}:MailDomainName={MailDomainName}:IsPrimary=True"
                + ";ExchangeMailboxEmailAddress:EmailAddress={MailboxName}@mail.{MailDomainName}:MailboxName={MailboxName}:MailDomainName={MailDomainName}:IsPrimary=False"
                + ";ExchangeMailboxForwarding:MailboxName={MailboxName}:MailDomainName={MailDomainName}:ForwardType=None:ForwardTo="
                + ";ExchangeMailboxPermission:MailboxName={MailboxName}:MailDomainName={MailDomainName}:User={MailboxName}@{MailDomainName}:AccessRights=FullAccess",
            "ExchangeManager.GetExchangeMailboxes list ExchangeMailbox in=ExchangeMailDomain:MailDomainName",
            "ExchangeManager.GetExchangeMailboxGeneralProperties get ExchangeMailbox MailboxName,MailDomainName",
            "ExchangeManager.SetExchangeMailboxGeneralProperties set ExchangeMailbox MailboxName,MailDomainName",
            "ExchangeManager.GetExchangeMailboxAdvanceProperties get ExchangeMailbox MailboxName,MailDomainName",
            "ExchangeManager.SetExchangeMailboxAdvanceProperties set ExchangeMailbox MailboxName,MailDomainName",
            "ExchangeManager.EnableExchangeMailbox state:DisableMailbox=False ExchangeMailbox MailboxName,MailDomainName",
            "ExchangeManager.DisableExchangeMailbox state:DisableMailbox=True ExchangeMailbox MailboxName,MailDomainName",
            "ExchangeManager.DeleteExchangeMailbox del ExchangeMailbox MailboxName,MailDomainName",
            "ExchangeManager.GetExchangeMailboxEmailAddresses list ExchangeMailboxEmailAddress " + InMailbox,
            "ExchangeManager.SetExchangeMailboxEmailAddressAsPrimary primary ExchangeMailboxEmailAddress EmailAddress,MailboxName,MailDomainName " + InMailbox,
            "ExchangeManager.RemoveExchangeMailboxEmailAddress del ExchangeMailboxEmailAddress EmailAddress,MailboxName,MailDomainName " + InMailbox,
            "ExchangeManager.GetExchangeMailboxForwarding get ExchangeMailboxForwarding MailboxName,MailDomainName " + InMailbox,
            "ExchangeManager.DisableExchangeMailboxForwarding state:ForwardType=None ExchangeMailboxForwarding MailboxName,MailDomainName " + InMailbox,
            "ExchangeManager.GetExchangeMailboxPermissions list ExchangeMailboxPermission " + InMailbox,
        };

        static Answer MailboxHook(string service, string name, Dictionary<string, string> f)
        {
            if (service != "ExchangeManager") return null;
            // No page creates a mailbox database: it comes with the first mail domain that names it.
            if (name == "AddExchangeMailDomain" && Field(f, "MailboxDatabaseName") != "" && Find("MailboxDatabase", Keys("MailboxDatabaseName"), f, true) == null)
                Items("MailboxDatabase").Add(new Dictionary<string, string> { { "MailboxDatabaseName", f["MailboxDatabaseName"] }, { "OwnerName", f["OwnerName"] } });

            // What is in a mailbox, a mail list or a mail domain (of any Exchange group) goes with it.
            if (name == "DeleteExchangeMailbox" || name == "DeleteExchangeMailList" || name == "DeleteExchangeMailDomain")
            {
                Op op = Ops["ExchangeManager." + name];
                if (Find(op.Coll, op.Keys, f, false) == null) return null;
                foreach (KeyValuePair<string, List<Dictionary<string, string>>> c in Store)
                    if (c.Key != op.Coll && c.Key.StartsWith("Exchange"))
                        c.Value.RemoveAll(i => Field(i, "OwnerName") == f["OwnerName"] && op.Keys.TrueForAll(k => Field(i, k[0]) == Field(f, k[1])));
            }
            return null;
        }
    }
}

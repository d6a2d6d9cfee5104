// Part of the HC7API stand-in (see ApiHandler.cs): ExchangeManager: mail domains and mailboxes.
namespace HC7API
{
    using System.Collections.Generic;

    public partial class ApiHandler
    {
        static readonly string[] MailboxSpec = new string[] {
            "ExchangeManager.AddExchangeMailDomain add ExchangeMailDomain MailDomainName",
            "ExchangeManager.DeleteExchangeMailDomain del ExchangeMailDomain MailDomainName",
        };

        static Answer MailboxHook(string service, string name, Dictionary<string, string> f)
        {
            return null;
        }
    }
}

// Part of the HC7API stand-in (see ApiHandler.cs): MailManager, DatabaseManager, ServerManager, DNSManager, DSNManager.
namespace HC7API
{
    using System.Collections.Generic;

    public partial class ApiHandler
    {
        static readonly string[] MailDatabaseSpec = new string[] {
        };

        static Answer MailDatabaseHook(string service, string name, Dictionary<string, string> f)
        {
            return null;
        }
    }
}

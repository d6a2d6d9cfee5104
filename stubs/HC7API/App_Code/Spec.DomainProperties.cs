// Part of the HC7API stand-in (see ApiHandler.cs): DomainProperties (a website's IP, state, host headers, folders, errors, redirection, permissions).
namespace HC7API
{
    using System.Collections.Generic;

    public partial class ApiHandler
    {
        static readonly string[] PropertiesSpec = new string[] {
        };

        static Answer PropertiesHook(string service, string name, Dictionary<string, string> f)
        {
            return null;
        }
    }
}

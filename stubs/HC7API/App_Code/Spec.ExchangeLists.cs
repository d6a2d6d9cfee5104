// Part of the HC7API stand-in (see ApiHandler.cs): ExchangeManager: mail lists and public folders.
namespace HC7API
{
    using System.Collections.Generic;

    public partial class ApiHandler
    {
        static readonly string[] ListSpec = new string[] {
        };

        static Answer ListHook(string service, string name, Dictionary<string, string> f)
        {
            return null;
        }
    }
}

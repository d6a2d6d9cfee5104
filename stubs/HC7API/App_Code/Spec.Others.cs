// Part of the HC7API stand-in (see ApiHandler.cs): SSLManager, StatsManager, ScriptingManager, COMManager, FrontPageManager, IndexServerManager, ASPFusionManager.
namespace HC7API
{
    using System.Collections.Generic;

    public partial class ApiHandler
    {
        static readonly string[] OtherSpec = new string[] {
        };

        static Answer OtherHook(string service, string name, Dictionary<string, string> f)
        {
            return null;
        }
    }
}

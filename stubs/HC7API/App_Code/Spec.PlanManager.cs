// Part of the HC7API stand-in (see ApiHandler.cs): PlanManager (plans, their sale, what was sold).
namespace HC7API
{
    using System.Collections.Generic;

    public partial class ApiHandler
    {
        static readonly string[] PlanSpec = new string[] {
        };

        static Answer PlanHook(string service, string name, Dictionary<string, string> f)
        {
            return null;
        }
    }
}

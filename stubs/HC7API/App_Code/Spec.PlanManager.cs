// Part of the HC7API stand-in (see ApiHandler.cs): PlanManager (plans, their sale, what was sold).
// A plan is its owner's. SellPlan names no owner (the engine takes the host user name): the plan is
// found by its name, under that owner first and then under any owner, and the sale is filed under
// the plan's owner, the seller, with CustomerName the buyer. So GetSoldPlans (and GetSoldPlanDetails,
// GetSoldAddOns, DeleteSoldPlan) take the seller as OwnerName, GetPurchasedPlans takes the buyer.
// A plan keeps its resources as <Resources><Resource Name="...">quantity</Resource>...</Resources>,
// whether AddPlan sent them so (ResourceList) or SetPlanDetails as a ResourceList parameter of
// <Parameter Name="...">quantity</Parameter>; a sale keeps the plan's resources, and they are its
// sold add-ons.
namespace HC7API
{
    using System.Collections.Generic;
    using System.Text;
    using System.Xml;

    public partial class ApiHandler
    {
        static readonly string[] PlanSpec = new string[] {
            "PlanManager.AddPlan add Plan PlanName",
            "PlanManager.GetPlans list Plan filter=Platform",
            "PlanManager.GetPlanDetails get Plan PlanName",
            "PlanManager.SetPlanDetails set Plan PlanName",
            "PlanManager.DeletePlan del Plan PlanName",
            "PlanManager.SellPlan add SoldPlan SoldPlanID number in=Plan:PlanName",
            "PlanManager.GetSoldPlans list SoldPlan filter=CustomerName",
            "PlanManager.GetPurchasedPlans list SoldPlan anyowner filter=CustomerName",
            "PlanManager.GetSoldPlanDetails get SoldPlan SoldPlanID",
            "PlanManager.GetSoldAddOns list SoldAddOn in=SoldPlan:SoldPlanID",
            "PlanManager.DeleteSoldPlan del SoldPlan SoldPlanID",
        };

        static Answer PlanHook(string service, string name, Dictionary<string, string> f)
        {
            if (service != "PlanManager") return null;
            if (Field(f, "ResourceList").StartsWith(Raw)) f["ResourceList"] = PlanResources(f);
            if (name == "SellPlan")
            {
                Dictionary<string, string> plan = Find("Plan", Keys("PlanName"), f, false) ?? Find("Plan", Keys("PlanName"), f, true);
                if (plan != null) { f["OwnerName"] = plan["OwnerName"]; f["ResourceList"] = Field(plan, "ResourceList"); }
            }
            if (name == "GetPurchasedPlans") f["CustomerName"] = f["OwnerName"];
            if (name == "GetSoldAddOns")
            {
                // The add-ons come with the first call that names the sale.
                Dictionary<string, string> sold = Find("SoldPlan", Keys("SoldPlanID"), f, false);
                if (sold != null && !Items("SoldAddOn").Exists(i => Field(i, "SoldPlanID") == sold["SoldPlanID"]))
                {
                    string list = Field(sold, "ResourceList");
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml("<r>" + (list.StartsWith(Raw) ? list.Substring(1) : "") + "</r>");
                    foreach (XmlElement r in doc.GetElementsByTagName("Resource"))
                    {
                        Dictionary<string, string> addOn = new Dictionary<string, string>();
                        addOn["SoldPlanID"] = sold["SoldPlanID"];
                        addOn["ResourceName"] = r.GetAttribute("Name");
                        addOn["Quantity"] = r.InnerText;
                        addOn["OwnerName"] = sold["OwnerName"];
                        Items("SoldAddOn").Add(addOn);
                    }
                }
            }
            return null;
        }

        // The resource list sent, as the plan keeps it; a SetPlanDetails resource is also read by the
        // engine as a parameter of its own, which is dropped.
        static string PlanResources(Dictionary<string, string> f)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<r>" + f["ResourceList"].Substring(1) + "</r>");
            StringBuilder sb = new StringBuilder(Raw + "<Resources>");
            foreach (XmlElement e in doc.GetElementsByTagName("*"))
            {
                if (!e.HasAttribute("Name")) continue;
                sb.Append("<Resource Name=\"" + Escape(e.GetAttribute("Name")) + "\">" + Escape(e.InnerText) + "</Resource>");
                if (e.LocalName == "Parameter") f.Remove(e.GetAttribute("Name"));
            }
            return sb.Append("</Resources>").ToString();
        }
    }
}

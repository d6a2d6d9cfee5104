// HC7API stand-in. This is not the hosting platform's HC7API: that service drives IIS, Exchange,
// DNS, mail and database servers on other machines and is not rebuilt here. This plain handler takes
// its place so that ElroLix's pages can run: it reads the SOAP 1.1 envelope that the proxies and the
// pages post to <Service>.asmx, checks the host user name and password against this application's
// appSettings, keeps what the calls send in memory and answers each operation from that store, in the
// envelope that an ASP.NET web service would send back.
namespace HC7API
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.IO;
    using System.Text;
    using System.Web;
    using System.Xml;

    public partial class ApiHandler : IHttpHandler
    {
        // One line an operation: Service.Operation verb Collection keys [options].
        // verb: add, list, get, set, del, call (checks the login and what it names, stores nothing),
        //       state:Field=Value (sets one field), primary (marks one item of its set as primary).
        // keys: the item's key fields, "Field" or "Field=RequestField".
        // options: in=Collection:Field[=RequestField][:Field...],... the item that holds this one, which must be there;
        //          auto  the item is not created by any page: it comes with the first call that names it;
        //          seed=Collection:Field=Value[:Field=Value];...  items that come with an added one ({Name} is a request field);
        //          filter=Field[=RequestField],...  list filters from OptionalParam (empty means all);
        //          number  the first key is a number given out by the add;
        //          anyowner  the item is looked up whatever its owner;
        //          empty=Field,...  fields that a refused login still answers, empty, for pages that read them.
        // The lines of each group of services stand in its own file beside this one (Spec.*.cs), with
        // its hook: a method that answers what the lines above can't say, or returns null.
        static readonly string[] UserSpec = new string[] {
            "UserManager.AddUser add User UserName=NewUserName",
            "UserManager.GetUsers list User filter=Platform,ResellerType=UserLevel,WebServerName=ServerName",
            "UserManager.GetUserProfile get User UserName",
            "UserManager.SetUserProfile set User UserName",
            "UserManager.ChangeUserPassword set User UserName",
        };

        // A user is on this server's platform; ChangeUserPassword's NewPassword is the user's one password, NewUserPassword.
        static Answer UserHook(string service, string name, Dictionary<string, string> f)
        {
            if (service != "UserManager") return null;
            if (name == "AddUser") f["Platform"] = "Windows";
            if (name == "ChangeUserPassword" && f.ContainsKey("NewPassword"))
            {
                f["NewUserPassword"] = f["NewPassword"];
                f.Remove("NewPassword");
            }
            return null;
        }

        delegate Answer Hook(string service, string name, Dictionary<string, string> f);

        static readonly Hook[] Hooks = new Hook[] { UserHook, DomainHook, PropertiesHook, PlanHook, MailboxHook, ListHook, MailDatabaseHook, OtherHook };

        static readonly object Lock = new object();
        static readonly Dictionary<string, List<Dictionary<string, string>>> Store = new Dictionary<string, List<Dictionary<string, string>>>();
        static readonly Dictionary<string, Op> Ops = new Dictionary<string, Op>();
        static int lastNumber = 1000;
        const string Raw = "\u0001";

        class Op
        {
            public string Verb, Coll, Value;
            public List<string[]> Keys = new List<string[]>(), Filters = new List<string[]>();
            // Each "in=" item: its collection and its keys.
            public List<KeyValuePair<string, string[][]>> Parents = new List<KeyValuePair<string, string[][]>>();
            public List<string> Seeds = new List<string>(), Empty = new List<string>();
            public bool Auto, Number, AnyOwner;
        }

        static ApiHandler()
        {
            // The other files' fields are set by now: a static constructor runs after every initializer.
            string[][] specs = new string[][] { UserSpec, DomainSpec, PropertiesSpec, PlanSpec, MailboxSpec, ListSpec, MailDatabaseSpec, OtherSpec };
            foreach (string[] spec in specs) foreach (string line in spec)
            {
                string[] w = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                Op op = new Op();
                op.Verb = w[1];
                op.Coll = w[2];
                if (op.Verb.StartsWith("state:")) { op.Value = op.Verb.Substring(6); op.Verb = "state"; }
                for (int i = 3; i < w.Length; i++)
                {
                    if (w[i] == "auto") op.Auto = true;
                    else if (w[i] == "number") op.Number = true;
                    else if (w[i] == "anyowner") op.AnyOwner = true;
                    else if (w[i].StartsWith("in=")) foreach (string p in w[i].Substring(3).Split(','))
                    {
                        string[] c = p.Split(new char[] { ':' }, 2);
                        op.Parents.Add(new KeyValuePair<string, string[][]>(c[0], Keys(c[1].Split(':'))));
                    }
                    else if (w[i].StartsWith("filter=")) op.Filters.AddRange(Keys(w[i].Substring(7).Split(',')));
                    else if (w[i].StartsWith("seed=")) op.Seeds.AddRange(w[i].Substring(5).Split(';'));
                    else if (w[i].StartsWith("empty=")) op.Empty.AddRange(w[i].Substring(6).Split(','));
                    else foreach (string k in w[i].Split(',')) op.Keys.Add(Pair(k));
                }
                Ops[w[0]] = op;
            }
        }

        // The keys "Field" or "Field=RequestField" that Find takes.
        static string[][] Keys(params string[] names)
        {
            string[][] keys = new string[names.Length][];
            for (int i = 0; i < names.Length; i++) keys[i] = Pair(names[i]);
            return keys;
        }

        static string[] Pair(string s)
        {
            int i = s.IndexOf('=');
            return i < 0 ? new string[] { s, s } : new string[] { s.Substring(0, i), s.Substring(i + 1) };
        }

        public bool IsReusable { get { return true; } }

        public void ProcessRequest(HttpContext context)
        {
            string service = Path.GetFileNameWithoutExtension(context.Request.FilePath);
            XmlDocument request = new XmlDocument();
            request.XmlResolver = null;
            request.Load(context.Request.InputStream);
            XmlElement body = (XmlElement)request.GetElementsByTagName("Body", "http://schemas.xmlsoap.org/soap/envelope/")[0];
            XmlElement call = null;
            foreach (XmlNode n in body.ChildNodes) if (n is XmlElement) { call = (XmlElement)n; break; }
            string name = call.LocalName;

            Dictionary<string, string> fields = new Dictionary<string, string>();
            foreach (XmlNode n in call.ChildNodes)
            {
                if (!(n is XmlElement)) continue;
                if (n.LocalName == "OptionalParam")
                {
                    foreach (XmlElement p in ((XmlElement)n).GetElementsByTagName("Parameter"))
                        if (p.HasAttribute("Name")) fields[p.GetAttribute("Name")] = Value(p);
                }
                else fields[n.LocalName] = Value(n);
            }

            Answer answer;
            lock (Lock) answer = Run(service, name, fields);

            StringBuilder sb = new StringBuilder();
            sb.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><soap:Body>");
            sb.Append("<" + name + "Response xmlns=\"http://tempuri.org/\"><" + name + "Result>");
            sb.Append("<Method>" + name + "</Method><Status>" + (answer.Status ? "true" : "false") + "</Status>");
            sb.Append("<ErrorCode>" + (answer.Status ? "0" : "1") + "</ErrorCode><ErrorDescription>" + Escape(answer.Text) + "</ErrorDescription>");
            sb.Append("<Result><" + answer.Root + " xmlns=\"\"" + answer.Xml.Substring(answer.Root.Length + 1) + "</Result>");
            sb.Append("</" + name + "Result></" + name + "Response></soap:Body></soap:Envelope>");
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.Write(sb.ToString());
        }

        // An element with element children keeps its markup; any other keeps its text.
        static string Value(XmlNode n)
        {
            foreach (XmlNode c in n.ChildNodes) if (c is XmlElement) return Raw + n.InnerXml;
            return n.InnerText;
        }

        static string Escape(string s)
        {
            return System.Security.SecurityElement.Escape(s);
        }

        class Answer
        {
            public bool Status;
            public string Text, Root, Xml;
        }

        static Answer Fail(string root, string text)
        {
            Answer a = new Answer();
            a.Text = text;
            a.Root = root;
            a.Xml = "<" + root + " />";
            return a;
        }

        static Answer Run(string service, string name, Dictionary<string, string> f)
        {
            Op op;
            if (!Ops.TryGetValue(service + "." + name, out op)) op = new Op { Verb = "call", Coll = "Error" };
            string root = op.Verb == "list" ? Plural(op.Coll) : op.Coll;
            if (Field(f, "HostUserName") != ConfigurationManager.AppSettings["HostUserName"] || Field(f, "HostPassword") != ConfigurationManager.AppSettings["HostPassword"])
            {
                Answer no = Fail(root, "Invalid host user name or password.");
                if (op.Empty.Count > 0) no.Xml = "<" + root + "><" + string.Join(" /><", op.Empty.ToArray()) + " /></" + root + ">";
                return no;
            }
            if (!f.ContainsKey("OwnerName")) f["OwnerName"] = Field(f, "HostUserName");
            f.Remove("HostUserName");
            f.Remove("HostPassword");
            foreach (Hook hook in Hooks)
            {
                Answer special = hook(service, name, f);
                if (special != null) return special;
            }
            // An operation the service lacks gets an ordinary response here, with Status false and
            // an empty Error result. An ASP.NET web service would instead answer a request it
            // doesn't recognise with a SOAP fault, which the generated proxies' Invoke raises as a
            // SoapException.
            if (!Ops.ContainsKey(service + "." + name)) return Fail("Error", service + " has no operation " + name + ".");

            foreach (KeyValuePair<string, string[][]> p in op.Parents)
                if (Find(p.Key, p.Value, f, op.AnyOwner) == null) return Fail(root, Words(p.Key) + " " + Field(f, p.Value[0][1]) + " was not found.");

            List<Dictionary<string, string>> items = Items(op.Coll);
            Dictionary<string, string> item = op.Verb == "list" || op.Verb == "call" ? null : Find(op.Coll, op.Keys, f, op.AnyOwner);
            string what = Words(op.Coll) + " " + (op.Keys.Count > 0 ? Field(f, op.Keys[0][1]) : "");
            if (item == null && op.Auto && op.Verb != "add" && op.Verb != "del" && op.Verb != "list" && op.Verb != "call")
            {
                item = New(op, f);
                items.Add(item);
            }

            Answer a = new Answer();
            a.Status = true;
            a.Root = root;
            switch (op.Verb)
            {
                case "add":
                    if (op.Number) f[op.Keys[0][1]] = (++lastNumber).ToString();
                    else if (item != null) return Fail(root, what + " already exists.");
                    foreach (string[] k in op.Keys) if (Field(f, k[1]) == "") return Fail(root, k[1] + " is required.");
                    item = New(op, f);
                    foreach (KeyValuePair<string, string> kv in f) if (!item.ContainsKey(kv.Key)) item[kv.Key] = kv.Value;
                    items.Add(item);
                    foreach (string s in op.Seeds) Seed(s, item, f);
                    what = Words(op.Coll) + " " + item[op.Keys[0][0]];
                    a.Text = what + " was added.";
                    break;
                case "list":
                    StringBuilder sb = new StringBuilder();
                    int count = 0;
                    foreach (Dictionary<string, string> i in items)
                    {
                        if (!op.AnyOwner && Field(i, "OwnerName") != f["OwnerName"]) continue;
                        bool match = true;
                        foreach (KeyValuePair<string, string[][]> p in op.Parents) foreach (string[] k in p.Value) if (Field(i, k[0]) != Field(f, k[1])) match = false;
                        foreach (string[] k in op.Filters) if (Field(f, k[1]) != "" && Field(f, k[1]) != Field(i, k[0])) match = false;
                        if (!match) continue;
                        count++;
                        sb.Append(Xml(op.Coll, i));
                    }
                    a.Xml = "<" + root + "><RecordCount>" + count + "</RecordCount>" + sb + "</" + root + ">";
                    string w = Words(count == 1 ? op.Coll : Plural(op.Coll));
                    a.Text = count + " " + (w.Length > 1 && char.IsUpper(w[1]) ? w : w.ToLower()) + " found.";
                    return a;
                case "call":
                    a.Xml = "<" + root + " />";
                    a.Text = name + " was done.";
                    return a;
                default:
                    if (item == null) return Fail(root, what + " was not found.");
                    if (op.Verb == "get") a.Text = what + " was read.";
                    else if (op.Verb == "del")
                    {
                        // A primary address stays until another one is made primary.
                        if (Field(item, "IsPrimary") == "True") return Fail(root, "The primary address " + Field(item, "EmailAddress") + " can't be removed: make another address primary first.");
                        items.Remove(item);
                        a.Text = what + " was deleted.";
                    }
                    else if (op.Verb == "state") { string[] v = Pair(op.Value); item[v[0]] = v[1]; a.Text = what + ": " + v[0] + " is now " + v[1] + "."; }
                    else if (op.Verb == "primary")
                    {
                        foreach (Dictionary<string, string> i in items) if (Same(i, item, op.Parents)) i["IsPrimary"] = "False";
                        item["IsPrimary"] = "True";
                        a.Text = what + " is now the primary address.";
                    }
                    else
                    {
                        foreach (KeyValuePair<string, string> kv in f) item[kv.Key] = kv.Value;
                        a.Text = what + " was changed.";
                    }
                    break;
            }
            a.Xml = Xml(op.Coll, item);
            return a;
        }

        static bool Same(Dictionary<string, string> a, Dictionary<string, string> b, List<KeyValuePair<string, string[][]>> parents)
        {
            foreach (KeyValuePair<string, string[][]> p in parents) foreach (string[] k in p.Value) if (Field(a, k[0]) != Field(b, k[0])) return false;
            return Field(a, "OwnerName") == Field(b, "OwnerName");
        }

        static Dictionary<string, string> New(Op op, Dictionary<string, string> f)
        {
            Dictionary<string, string> item = new Dictionary<string, string>();
            foreach (string[] k in op.Keys) item[k[0]] = Field(f, k[1]);
            foreach (KeyValuePair<string, string[][]> p in op.Parents) foreach (string[] k in p.Value) item[k[0]] = Field(f, k[1]);
            item["OwnerName"] = f["OwnerName"];
            return item;
        }

        // Seed "Collection:Field=Value:Field=Value": values may name the added item's fields as {Field}.
        static void Seed(string seed, Dictionary<string, string> parent, Dictionary<string, string> f)
        {
            string[] parts = seed.Split(':');
            Dictionary<string, string> item = new Dictionary<string, string>();
            for (int i = 1; i < parts.Length; i++)
            {
                string[] kv = Pair(parts[i]);
                string v = kv[1];
                foreach (KeyValuePair<string, string> p in parent) v = v.Replace("{" + p.Key + "}", p.Value);
                item[kv[0]] = v;
            }
            item["OwnerName"] = f["OwnerName"];
            Items(parts[0]).Add(item);
        }

        static Dictionary<string, string> Find(string coll, IList<string[]> keys, Dictionary<string, string> f, bool anyOwner)
        {
            foreach (Dictionary<string, string> i in Items(coll))
            {
                bool match = anyOwner || Field(i, "OwnerName") == Field(f, "OwnerName");
                foreach (string[] k in keys) if (Field(i, k[0]) != Field(f, k[1])) match = false;
                if (match) return i;
            }
            return null;
        }

        static List<Dictionary<string, string>> Items(string coll)
        {
            List<Dictionary<string, string>> items;
            if (!Store.TryGetValue(coll, out items)) Store[coll] = items = new List<Dictionary<string, string>>();
            return items;
        }

        static string Field(Dictionary<string, string> d, string key)
        {
            string v;
            return d.TryGetValue(key, out v) && v != null ? v : "";
        }

        static string Plural(string s)
        {
            if (s.EndsWith("y")) return s.Substring(0, s.Length - 1) + "ies";
            return s.EndsWith("s") || s.EndsWith("x") ? s + "es" : s + "s";
        }

        // "ExchangeMailbox" reads "Exchange mailbox".
        static string Words(string coll)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < coll.Length; i++)
            {
                if (i > 0 && char.IsUpper(coll[i]) && char.IsLower(coll[i - 1])) sb.Append(' ').Append(char.ToLower(coll[i]));
                else sb.Append(coll[i]);
            }
            return sb.ToString();
        }

        static string Xml(string coll, Dictionary<string, string> item)
        {
            StringBuilder sb = new StringBuilder("<" + coll + ">");
            foreach (KeyValuePair<string, string> kv in item)
            {
                string n = XmlConvert.EncodeLocalName(kv.Key);
                string v = kv.Value.StartsWith(Raw) ? kv.Value.Substring(1) : Escape(kv.Value);
                sb.Append("<" + n + ">" + v + "</" + n + ">");
            }
            return sb.Append("</" + coll + ">").ToString();
        }
    }
}

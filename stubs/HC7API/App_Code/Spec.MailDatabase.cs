// Part of the HC7API stand-in (see ApiHandler.cs): MailManager, DatabaseManager, ServerManager, DNSManager, DSNManager.
namespace HC7API
{
    using System.Collections.Generic;

    public partial class ApiHandler
    {
        static readonly string[] MailDatabaseSpec = new string[] {
            "MailManager.AddMailbox add Mailbox MailboxName,MailDomainName in=MailDomain:MailDomainName",
            "MailManager.GetMailboxes list Mailbox in=MailDomain:MailDomainName",
            "MailManager.GetMailboxProperties get Mailbox MailboxName,MailDomainName in=MailDomain:MailDomainName",
            "MailManager.SetMailboxProperties set Mailbox MailboxName,MailDomainName in=MailDomain:MailDomainName",
            "MailManager.GetMailListMembers get MailList ListName,MailDomainName in=MailDomain:MailDomainName",
            "MailManager.DeleteMailList del MailList ListName,MailDomainName in=MailDomain:MailDomainName",
            "MailManager.DeleteMailDomain del MailDomain MailDomainName",
            "DatabaseManager.AddDatabase add Database DatabaseName in=Website:WebsiteName",
            "DatabaseManager.GetDatabases list Database filter=WebsiteName,DatabaseName",
            "DatabaseManager.ChangeDatabasePassword set Database DatabaseName",
            "DatabaseManager.BackupDatabase set Database DatabaseName",
            "DatabaseManager.RestoreDatabase set Database DatabaseName",
            "DatabaseManager.DeleteDatabase del Database DatabaseName",
            "ServerManager.GetDatabaseInstances list DatabaseInstance filter=DatabaseType",
            "DNSManager.GetDNSZoneFile get DNSZone DNSZoneName auto",
            "DNSManager.SetDNSZoneFile set DNSZone DNSZoneName auto",
            "DNSManager.RestartDNS call DNS",
            "DSNManager.AddODBCDSN add DSN DSNName,WebsiteName in=Website:WebsiteName",
            "DSNManager.GetODBCDSNs list DSN filter=WebsiteName,DSNName",
            "DSNManager.DeleteODBCDSN del DSN DSNName,WebsiteName",
        };

        // Adds the item that no page creates (a mail domain, a mail list, a database instance, a DNS zone) when it isn't there.
        static Dictionary<string, string> MailDbEnsure(string coll, Dictionary<string, string> f, params string[] fields)
        {
            Dictionary<string, string> item = Find(coll, Keys(fields), f, false);
            if (item != null) return item;
            item = new Dictionary<string, string>();
            foreach (string[] k in Keys(fields)) item[k[0]] = Field(f, k[1]);
            item["OwnerName"] = f["OwnerName"];
            Items(coll).Add(item);
            return item;
        }

        static Answer MailDatabaseHook(string service, string name, Dictionary<string, string> f)
        {
            string owner = f["OwnerName"];
            if (service == "MailManager")
            {
                string domain = Field(f, "MailDomainName");
                // A mail domain and its mail lists come with the first call that names them; a list comes with
                // the domain's mailboxes as its members.
                if (name == "DeleteMailDomain")
                {
                    foreach (string c in new string[] { "Mailbox", "MailList" })
                        Items(c).RemoveAll(delegate(Dictionary<string, string> i) { return Field(i, "MailDomainName") == domain && Field(i, "OwnerName") == owner; });
                    return null;
                }
                if (domain != "") MailDbEnsure("MailDomain", f, "MailDomainName");
                if (Field(f, "ListName") != "" && Find("MailList", Keys("ListName", "MailDomainName"), f, false) == null)
                {
                    string members = "";
                    foreach (Dictionary<string, string> i in Items("Mailbox"))
                        if (Field(i, "MailDomainName") == domain && Field(i, "OwnerName") == owner) members += "<Member>" + Escape(i["MailboxName"] + "@" + domain) + "</Member>";
                    MailDbEnsure("MailList", f, "ListName", "MailDomainName")["Members"] = Raw + members;
                }
                return null;
            }
            if (service == "ServerManager" && name == "GetDatabaseInstances" && Field(f, "DatabaseType") != "" && Find("DatabaseInstance", Keys("DatabaseType"), f, false) == null)
            {
                // The instances of a database type come with the first call that names the type.
                f["DBInstanceName"] = Field(f, "DatabaseType") + "01";
                MailDbEnsure("DatabaseInstance", f, "DBInstanceName", "DatabaseType");
                return null;
            }
            if (service == "DatabaseManager" && name == "AddDatabase" && Find("Website", Keys("WebsiteName"), f, false) != null)
            {
                // The instance that a database names comes with it.
                MailDbEnsure("DatabaseInstance", f, "DBInstanceName=DatabaseInstance", "DatabaseType");
                return null;
            }
            if (service == "DatabaseManager" && (name == "ChangeDatabasePassword" || name == "BackupDatabase" || name == "RestoreDatabase"))
            {
                string db = Field(f, "DatabaseName"), path = Field(f, "BackupFilePath");
                Dictionary<string, string> item = Find("Database", Keys("DatabaseName"), f, false);
                if (item == null) return Fail("Database", "Database " + db + " was not found.");
                Answer a = new Answer();
                a.Status = true;
                a.Root = "Database";
                if (name == "ChangeDatabasePassword")
                {
                    if (Field(f, "DatabaseUserName") != Field(item, "DatabaseLogin"))
                        return Fail("Database", "Database " + db + " has no user " + Field(f, "DatabaseUserName") + ".");
                    item["DatabasePassword"] = Field(f, "DatabasePassword");
                    a.Text = "The password of " + Field(f, "DatabaseUserName") + " on database " + db + " was changed.";
                }
                else if (name == "BackupDatabase")
                {
                    item["BackupFilePath"] = db + ".bak";
                    a.Text = "Database " + db + " was backed up to " + db + ".bak.";
                }
                else
                {
                    if (path == "" || path != Field(item, "BackupFilePath")) return Fail("Database", "Backup file " + path + " of database " + db + " was not found.");
                    a.Text = "Database " + db + " was restored from " + path + ".";
                }
                a.Xml = Xml("Database", item);
                return a;
            }
            if (service == "DNSManager" && name != "RestartDNS")
            {
                // A zone comes with the first call that names it. Its file is read back as a RecordRow (ZoneName,
                // ZoneFile) in the text of DNSZoneFile.
                string zone = Field(f, "DNSZoneName");
                Dictionary<string, string> item = Find("DNSZone", Keys("DNSZoneName"), f, false);
                if (item == null)
                {
                    item = MailDbEnsure("DNSZone", f, "DNSZoneName");
                    item["ZoneFile"] = "$ORIGIN " + zone + ".\n@ IN NS ns1." + zone + ".\n";
                }
                if (name == "SetDNSZoneFile") item["ZoneFile"] = Field(f, "DNSZoneFile");
                Answer a = new Answer();
                a.Status = true;
                a.Root = "DNSZone";
                a.Text = "DNS zone " + zone + (name == "SetDNSZoneFile" ? " was saved." : " was read.");
                a.Xml = "<DNSZone><DNSZoneName>" + Escape(zone) + "</DNSZoneName><DNSZoneFile>"
                    + Escape("<RecordRow><ZoneName>" + Escape(zone) + "</ZoneName><ZoneFile>" + Escape(item["ZoneFile"]) + "</ZoneFile></RecordRow>")
                    + "</DNSZoneFile></DNSZone>";
                return a;
            }
            return null;
        }
    }
}

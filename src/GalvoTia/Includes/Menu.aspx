<%@ Page language="c#" Inherits="GalvoTia.Includes.Menu" %>
<html>
<head><title>Menu</title></head>
<body>
<p><a href="../../Contents.aspx" target="main">Introduction</a></p>
<h4>User Manager</h4>
<a href="../../UserManager/UMAddUser.aspx" target="main">User Manager - AddUser</a><br />
<a href="../../UserManager/UMChangeUserPassword.aspx" target="main">User Manager - ChangeUserPassword</a><br />
<a href="../../UserManager/UMEditUserProfile.aspx" target="main">User Manager - Get/SetUserProfile</a><br />
<a href="../../UserManager/UMGetUsers.aspx" target="main">User Manager - GetUsers</a><br />
<h4>Domain Manager</h4>
<a href="../../DomainManager/DMAddSubDomain.aspx" target="main">Domain Manager - AddSubDomain</a><br />
<a href="../../DomainManager/AddWebsite.aspx" target="main">Domain Manager - AddWebsite</a><br />
<a href="../../DomainManager/DMDeleteWebsite.aspx" target="main">Domain Manager - DeleteWebsite</a><br />
<a href="../../DomainManager/DMEditFTPProperties.aspx" target="main">Domain Manager - Get/SetFTPProperties</a><br />
<a href="../../DomainManager/EditNameBasedFTPProperties.aspx" target="main">Domain Manager - Get/SetNameBasedFTPProperties</a><br />
<a href="../../DomainManager/DMGetFTPSites.aspx" target="main">Domain Manager - GetFTPSites</a><br />
<a href="../../DomainManager/DMGetNameBasedFTPSites.aspx" target="main">Domain Manager - GetNameBasedFTPSites</a><br />
<a href="../../DomainManager/DMGetWebsiteProperties.aspx" target="main">Domain Manager - GetWebsiteProperties</a><br />
<a href="../../DomainManager/DMGetWebsites.aspx" target="main">Domain Manager - GetWebsites</a><br />
<a href="../../DomainManager/DMPauseFTPSite.aspx" target="main">Domain Manager - PauseFTPSite</a><br />
<a href="../../DomainManager/DMRestartFTPSite.aspx" target="main">Domain Manager - RestartFTPSite</a><br />
<a href="../../DomainManager/StartFTPSite.aspx" target="main">Domain Manager - StartFTPSite</a><br />
<a href="../../DomainManager/DMStopFTPSite.aspx" target="main">Domain Manager - StopFTPSite</a><br />
<h4>Domain Properties</h4>
<a href="../../DomainProperties/DPAssignSharedIP.aspx" target="main">Domain Properties - AssignSharedIP</a><br />
<a href="../../DomainProperties/DPDeleteHostHeader.aspx" target="main">Domain Properties - DeleteHostHeader</a><br />
<a href="../../DomainProperties/DPDeleteVirtualDirectory.aspx" target="main">Domain Properties - DeleteVirtualDirectory</a><br />
<a href="../../DomainProperties/EditVirDirProperties.aspx" target="main">Domain Properties - Get/GetVirtualDirectoryProperties</a><br />
<a href="../../DomainProperties/DPEditCustomErrors.aspx" target="main">Domain Properties - Get/SetCustomErrors</a><br />
<a href="../../DomainProperties/DPEditWebsitePermissions.aspx" target="main">Domain Properties - Get/SetPermissions</a><br />
<a href="../../DomainProperties/DPEditURLRedirection.aspx" target="main">Domain Properties - Get/SetURLRedirection</a><br />
<a href="../../DomainProperties/DPGetCustomErrors.aspx" target="main">Domain Properties - GetCustomErrors</a><br />
<a href="../../DomainProperties/DPGetHostHeaders.aspx" target="main">Domain Properties - GetHostHeaders</a><br />
<a href="../../DomainProperties/DPGetPrivateFolders.aspx" target="main">Domain Properties - GetPrivateFolders</a><br />
<a href="../../DomainProperties/DPGetVirtualDirectories.aspx" target="main">Domain Properties - GetVirtualDirectories</a><br />
<a href="../../DomainProperties/DPStartWebsite.aspx" target="main">Domain Properties - StartWebsite</a><br />
<h4>Plan Manager</h4>
<a href="../../PlanManager/PMAddPlan.aspx" target="main">Plan Manager - AddPlan</a><br />
<a href="../../PlanManager/PMDeletePlan.aspx" target="main">Plan Manager - DeletePlan</a><br />
<a href="../../PlanManager/PMDeleteSoldPlan.aspx" target="main">Plan Manager - GetDeleteSoldPlan</a><br />
<a href="../../PlanManager/GetPlanDetails.aspx" target="main">Plan Manager - GetPlanDetails</a><br />
<a href="../../PlanManager/PMGetPlans.aspx" target="main">Plan Manager - GetPlans</a><br />
<a href="../../PlanManager/PMGetPurchasedPlan.aspx" target="main">Plan Manager - GetPurchasedPlans</a><br />
<a href="../../PlanManager/GetSoldAddOns.aspx" target="main">Plan Manager - GetSoldAddOns</a><br />
<a href="../../PlanManager/PMGetSoldPlanDetails.aspx" target="main">Plan Manager - GetSoldPlanDetails</a><br />
<a href="../../PlanManager/PMGetSoldPlans.aspx" target="main">Plan Manager - GetSoldPlans</a><br />
<a href="../../PlanManager/PMSellPlan.aspx" target="main">Plan Manager - SellPlan</a><br />
<a href="../../PlanManager/PMEditPlan.aspx" target="main">Plan Manager - SetPlanDetails</a><br />
<h4>Exchange Manager</h4>
<a href="../../ExchangeManager/ExchAddExchangeMailbox.aspx" target="main">Exchange Manager - AddExchangeMailbox</a><br />
<a href="../../ExchangeManager/ExchAddExchangeMailDomain.aspx" target="main">Exchange Manager - AddExchangeMailDomain</a><br />
<a href="../../ExchangeManager/ExchAddExchangeMailListEmailAddress.aspx" target="main">Exchange Manager - AddExchangeMailListEmailAddress</a><br />
<a href="../../ExchangeManager/ExchAddExchangePublicFolderEmailAddress.aspx" target="main">Exchange Manager - AddExchangePublicFolderEmailAddress</a><br />
<a href="../../ExchangeManager/ExchDeleteExchangeMailbox.aspx" target="main">Exchange Manager - DeleteExchangeMailbox</a><br />
<a href="../../ExchangeManager/ExchDelExMailDomain.aspx" target="main">Exchange Manager - DeleteExchangeMailDomain</a><br />
<a href="../../ExchangeManager/ExchDeleteExMailList.aspx" target="main">Exchange Manager - DeleteExchangeMailList</a><br />
<a href="../../ExchangeManager/ExchDisableExchangeMailbox.aspx" target="main">Exchange Manager - DisableExchangeMailbox</a><br />
<a href="../../ExchangeManager/ExchMailAlias.aspx" target="main">Exchange Manager - DisableExchangeMailboxForwarding</a><br />
<a href="../../ExchangeManager/ExchEnableExchangeMailbox.aspx" target="main">Exchange Manager - EnableExchangeMailbox</a><br />
<a href="../../ExchangeManager/ExchMailboxAdvProp.aspx" target="main">Exchange Manager - Get/SetExchangeMailboxAdvanceProperties</a><br />
<a href="../../ExchangeManager/Exchange.aspx" target="main">Exchange Manager - Get/SetExchangeMailboxGeneralProperties</a><br />
<a href="../../ExchangeManager/ExchEditExchangeMailListAdvanceProperties.aspx" target="main">Exchange Manager - Get/SetExchangeMailListAdvanceProperties</a><br />
<a href="../../ExchangeManager/ExchMailList.aspx" target="main">Exchange Manager - Get/SetExchangeMailListMembers</a><br />
<a href="../../ExchangeManager/ExchEditExchangePublicFolderAcceptedSenders.aspx" target="main">Exchange Manager - Get/SetExchangePublicFolderAcceptedSenders</a><br />
<a href="../../ExchangeManager/ExchEditExchangePublicFolderRejectedSenders.aspx" target="main">Exchange Manager - Get/SetExchangePublicFolderRejectedSenders</a><br />
<a href="../../ExchangeManager/ExchGetExchangeMailboxEmailAddresses.aspx" target="main">Exchange Manager - GetExchangeMailboxEmailAddresses</a><br />
<a href="../../ExchangeManager/ExchMailbox.aspx" target="main">Exchange Manager - GetExchangeMailboxes</a><br />
<a href="../../ExchangeManager/ExchGetExchangeMailboxPermissions.aspx" target="main">Exchange Manager - GetExchangeMailboxPermissions</a><br />
<a href="../../ExchangeManager/ExchGetExchangeMailListEmailAddresses.aspx" target="main">Exchange Manager - GetExchangeMailListEmailAddresses</a><br />
<a href="../../ExchangeManager/ExchGetExchangePublicFolderEmailAddresses.aspx" target="main">Exchange Manager - GetExchangePublicFolderEmailAddresses</a><br />
<a href="../../ExchangeManager/ExchGetExchangePublicFolders.aspx" target="main">Exchange Manager - GetExchangePublicFolders</a><br />
<a href="../../ExchangeManager/ExchMailEnableExchangePublicFolder.aspx" target="main">Exchange Manager - MailEnableExchangePublicFolder</a><br />
<a href="../../ExchangeManager/ExchRemoveExchangeMailboxEmailAddress.aspx" target="main">Exchange Manager - RemoveExchangeMailboxEmailAddress</a><br />
<a href="../../ExchangeManager/ExchRemoveExchangeMailListEmailAddress.aspx" target="main">Exchange Manager - RemoveExchangeMailListEmailAddress</a><br />
<a href="../../ExchangeManager/ExchRemoveExchangePublicFolderEmailAddress.aspx" target="main">Exchange Manager - RemoveExchangePublicFolderEmailAddress</a><br />
<a href="../../ExchangeManager/ExchSetExchangeMailboxEmailAddressAsPrimary.aspx" target="main">Exchange Manager - SetExchangeMailboxEmailAddressAsPrimary</a><br />
<a href="../../ExchangeManager/ExchSetExchangeMailListEmailAddressAsPrimary.aspx" target="main">Exchange Manager - SetExchangeMailListEmailAddressAsPrimary</a><br />
<a href="../../ExchangeManager/ExchSetExchangePublicFolderEmailAddressAsPrimary.aspx" target="main">Exchange Manager - SetExchangePublicFolderEmailAddressAsPrimary</a><br />
<a href="../../ExchangeManager/ExchgAddExchangeMailList.aspx" target="main">Mail Manager - AddExchangeMailList</a><br />
<h4>Mail Manager</h4>
<a href="../../MailManager/MMAddMailbox.aspx" target="main">Mail Manager - AddMailbox</a><br />
<a href="../../MailManager/MMDeleteMailDomain.aspx" target="main">Mail Manager - DeleteMailDomain</a><br />
<a href="../../MailManager/MMDeleteMailList.aspx" target="main">Mail Manager - DeleteMailList</a><br />
<a href="../../MailManager/MMEditMailboxProperties.aspx" target="main">Mail Manager - Get/SetMailboxProperties</a><br />
<a href="../../MailManager/MMGetMailboxes.aspx" target="main">Mail Manager - GetMailboxes</a><br />
<h4>Database Manager</h4>
<a href="../../DatabaseManager/AddDatabase.aspx" target="main">Database Manager - AddDatabase</a><br />
<a href="../../DatabaseManager/BackupDatabase.aspx" target="main">Database Manager - BackupDatabase</a><br />
<a href="../../DatabaseManager/DMChangePassword.aspx" target="main">Database Manager - ChangeDatabasePassword</a><br />
<a href="../../DatabaseManager/DMDeleteDatabase.aspx" target="main">Database Manager - DeleteDatabase</a><br />
<a href="../../DatabaseManager/DM_GetDatabases.aspx" target="main">Database Manager - GetDatabases</a><br />
<a href="../../DatabaseManager/RestoreDatabase.aspx" target="main">Database Manager - RestoreDatabase</a><br />
<h4>DNS Manager</h4>
<a href="../../DNSManager/DNSEditDNS.aspx" target="main">DNS Manager - Get/SetDNSZoneFile</a><br />
<a href="../../DNSManager/RestartDNS.aspx" target="main">DNS Manager - RestartDNS</a><br />
<h4>DSN Manager</h4>
<a href="../../DSNManager/DSNAddMySQLDSN.aspx" target="main">DSN Manager - AddODBCDSN</a><br />
<a href="../../DSNManager/DSNDeleteODBCDSN.aspx" target="main">DSN Manager - DeleteODBCDSN</a><br />
<a href="../../DSNManager/DNS.aspx" target="main">DSN Manager - GetODBCDSNs</a><br />
<h4>SSL Manager</h4>
<a href="../../SSLManager/SSLAddSharedSSL.aspx" target="main">SSL Manager - AddSharedSSL</a><br />
<a href="../../SSLManager/SSLGetSSLs.aspx" target="main">SSL Manager - GetSSLs</a><br />
<h4>Stats Manager</h4>
<a href="../../StatsManager/SM_AddStatsSite.aspx" target="main">Stats Manager - AddStatsSite</a><br />
<a href="../../StatsManager/SMDeleteStatsSite.aspx" target="main">Stats Manager - DeleteStatsSite</a><br />
<a href="../../StatsManager/SMGetStatsSites.aspx" target="main">Stats Manager - GetStatsSites</a><br />
<h4>Scripting Manager</h4>
<a href="../../ScriptingManager/SMDisableColdFusion.aspx" target="main">Scripting Manager - DisableColdFusion</a><br />
<a href="../../ScriptingManager/SMDisablePerl.aspx" target="main">Scripting Manager - DisablePerl</a><br />
<a href="../../ScriptingManager/SMEnableColdFusion.aspx" target="main">Scripting Manager - EnableColdFusion</a><br />
<a href="../../ScriptingManager/EnablePerl.aspx" target="main">Scripting Manager - EnablePerl</a><br />
<h4>COM Manager</h4>
<a href="../../COMManager/COMRegisterCOM.aspx" target="main">COM Manager - RegisterCOM</a><br />
<a href="../../COMManager/COMUnregisterCOM.aspx" target="main">COM Manager - UnregisterCOM</a><br />
<h4>FrontPage Manager</h4>
<a href="../../FrontPageManager/FMInstallFrontPage.aspx" target="main">FrontPage Manager - InstallFrontPage</a><br />
<h4>Index Server Manager</h4>
<a href="../../IndexServerManager/IMCreateCatalog.aspx" target="main">Index Server Manager - CreateCatalog</a><br />
<a href="../../IndexServerManager/IMRemoveCatalog.aspx" target="main">Index Server Manager - RemoveCatalog</a><br />
<a href="../../IndexServerManager/IMScanCatalog.aspx" target="main">Index Server Manager - ScanCatalog</a><br />
<h4>ASPFusion Manager</h4>
<a href="../../ASPFusionManager/ASPFDisableASPFusion.aspx" target="main">ASPFusion Manager - DisableASPFusion</a><br />
<a href="../../ASPFusionManager/ASPFEnableASPFusion.aspx" target="main">ASPFusion Manager - EnableASPFusion</a><br />
</body>
</html>

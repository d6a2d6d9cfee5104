namespace ElroLix.DNSManager {
	using System.Xml.Serialization;
	using System.Web.Services.Protocols;
	using System.Web.Services;
	
	/// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    public delegate void RestartDNSCompletedEventHandler(object sender, RestartDNSCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    public delegate void SetDNSZoneFileCompletedEventHandler(object sender, SetDNSZoneFileCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    public delegate void GetDNSZoneFileCompletedEventHandler(object sender, GetDNSZoneFileCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    public delegate void GetDNSZonesCompletedEventHandler(object sender, GetDNSZonesCompletedEventArgs e);
}

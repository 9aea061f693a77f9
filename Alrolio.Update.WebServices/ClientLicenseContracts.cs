namespace Alrolio.Update.WebServices {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ClientLicenseRequest", Namespace="http://schemas.datacontract.org/2004/07/SOLRANO.AzureWcfService.DataContracts")]
    [System.SerializableAttribute()]
    public partial class ClientLicenseRequest : object {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ClientCurrentTime { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClientCustomName { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClientMACAdresses { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClientName { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClientOsVersionString { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClientSID { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] LicenseActivationHash { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] LicenseCode { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProductUUID { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProductVersion { get; set; }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ClientLicenseRefund", Namespace="http://schemas.datacontract.org/2004/07/SOLRANO.AzureWcfService.DataContracts")]
    [System.SerializableAttribute()]
    public partial class ClientLicenseRefund : object {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClientSID { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] LicenseActivationHash { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] LicenseCode { get; set; }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ClientLicenseResponse", Namespace="http://schemas.datacontract.org/2004/07/SOLRANO.AzureWcfService.DataContracts")]
    [System.SerializableAttribute()]
    public partial class ClientLicenseResponse : object {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Alrolio.Update.WebServices.ClientLicenseErrorCode ErrorCode { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] License { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] LicenseHash { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] LicenseKey { get; set; }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ClientLicenseException", Namespace="http://schemas.datacontract.org/2004/07/SOLRANO.AzureWcfService.DataContracts")]
    [System.SerializableAttribute()]
    public partial class ClientLicenseException : object {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Alrolio.Update.WebServices.ClientLicenseErrorCode ErrorCode { get; set; }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class GetLicenseCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetLicenseCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Alrolio.Update.WebServices.ClientLicenseResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Alrolio.Update.WebServices.ClientLicenseResponse)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class RefundLicenseCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public RefundLicenseCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Alrolio.Update.WebServices.ClientLicenseResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Alrolio.Update.WebServices.ClientLicenseResponse)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class IsUpdateLicensedCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public IsUpdateLicensedCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
}

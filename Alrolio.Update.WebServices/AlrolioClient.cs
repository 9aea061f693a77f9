namespace Alrolio.Update.WebServices {
    using System.Runtime.Serialization;
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ClientLicenseErrorCode", Namespace="http://schemas.datacontract.org/2004/07/SOLRANO.AzureWcfService.DataContracts")]
    public enum ClientLicenseErrorCode : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnknownSerialNumber = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ClientLimit = 3,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="WebServices.IAlrolio")]
    public interface IAlrolio {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAlrolio/GetLicense", ReplyAction="http://tempuri.org/IAlrolio/GetLicenseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrolio.Update.WebServices.ClientLicenseException), Action="http://tempuri.org/IAlrolio/GetLicenseClientLicenseExceptionFault", Name="ClientLicenseException", Namespace="http://schemas.datacontract.org/2004/07/SOLRANO.AzureWcfService.Data" +
            "Contracts")]
        Alrolio.Update.WebServices.ClientLicenseResponse GetLicense(Alrolio.Update.WebServices.ClientLicenseRequest clr);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IAlrolio/GetLicense", ReplyAction="http://tempuri.org/IAlrolio/GetLicenseResponse")]
        System.IAsyncResult BeginGetLicense(Alrolio.Update.WebServices.ClientLicenseRequest clr, System.AsyncCallback callback, object asyncState);
        
        Alrolio.Update.WebServices.ClientLicenseResponse EndGetLicense(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAlrolio/RefundLicense", ReplyAction="http://tempuri.org/IAlrolio/RefundLicenseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrolio.Update.WebServices.ClientLicenseException), Action="http://tempuri.org/IAlrolio/RefundLicenseClientLicenseExceptionFault", Name="ClientLicenseException", Namespace="http://schemas.datacontract.org/2004/07/SOLRANO.AzureWcfService.Data" +
            "Contracts")]
        Alrolio.Update.WebServices.ClientLicenseResponse RefundLicense(Alrolio.Update.WebServices.ClientLicenseRefund clf);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IAlrolio/RefundLicense", ReplyAction="http://tempuri.org/IAlrolio/RefundLicenseResponse")]
        System.IAsyncResult BeginRefundLicense(Alrolio.Update.WebServices.ClientLicenseRefund clf, System.AsyncCallback callback, object asyncState);
        
        Alrolio.Update.WebServices.ClientLicenseResponse EndRefundLicense(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAlrolio/IsUpdateLicensed", ReplyAction="http://tempuri.org/IAlrolio/IsUpdateLicensedResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Alrolio.Update.WebServices.ClientLicenseException), Action="http://tempuri.org/IAlrolio/IsUpdateLicensedClientLicenseExceptionFault", Name="ClientLicenseException", Namespace="http://schemas.datacontract.org/2004/07/SOLRANO.AzureWcfService.Data" +
            "Contracts")]
        bool IsUpdateLicensed(byte[] licenseCode, string productUUID, string productVersion);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IAlrolio/IsUpdateLicensed", ReplyAction="http://tempuri.org/IAlrolio/IsUpdateLicensedResponse")]
        System.IAsyncResult BeginIsUpdateLicensed(byte[] licenseCode, string productUUID, string productVersion, System.AsyncCallback callback, object asyncState);
        
        bool EndIsUpdateLicensed(System.IAsyncResult result);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AlrolioClient : System.ServiceModel.ClientBase<Alrolio.Update.WebServices.IAlrolio>, Alrolio.Update.WebServices.IAlrolio {
        
        private BeginOperationDelegate onBeginGetLicenseDelegate;
        
        private EndOperationDelegate onEndGetLicenseDelegate;
        
        private System.Threading.SendOrPostCallback onGetLicenseCompletedDelegate;
        
        private BeginOperationDelegate onBeginRefundLicenseDelegate;
        
        private EndOperationDelegate onEndRefundLicenseDelegate;
        
        private System.Threading.SendOrPostCallback onRefundLicenseCompletedDelegate;
        
        private BeginOperationDelegate onBeginIsUpdateLicensedDelegate;
        
        private EndOperationDelegate onEndIsUpdateLicensedDelegate;
        
        private System.Threading.SendOrPostCallback onIsUpdateLicensedCompletedDelegate;
        
        public AlrolioClient() {
        }
        
        public AlrolioClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AlrolioClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AlrolioClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AlrolioClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <summary>
        /// Событие, возникающее, когда завершен асинхронный метод GetLicense.
        /// </summary>
        public event System.EventHandler<Alrolio.Update.WebServices.GetLicenseCompletedEventArgs> GetLicenseCompleted;
        
        /// <summary>
        /// Событие, возникающее, когда завершен асинхронный метод RefundLicense.
        /// </summary>
        public event System.EventHandler<Alrolio.Update.WebServices.RefundLicenseCompletedEventArgs> RefundLicenseCompleted;
        
        /// <summary>
        /// Событие, возникающее, когда завершен асинхронный метод IsUpdateLicensed.
        /// </summary>
        public event System.EventHandler<Alrolio.Update.WebServices.IsUpdateLicensedCompletedEventArgs> IsUpdateLicensedCompleted;
        
        public Alrolio.Update.WebServices.ClientLicenseResponse GetLicense(Alrolio.Update.WebServices.ClientLicenseRequest clr) {
            return base.Channel.GetLicense(clr);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetLicense(Alrolio.Update.WebServices.ClientLicenseRequest clr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetLicense(clr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alrolio.Update.WebServices.ClientLicenseResponse EndGetLicense(System.IAsyncResult result) {
            return base.Channel.EndGetLicense(result);
        }
        
        private System.IAsyncResult OnBeginGetLicense(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Alrolio.Update.WebServices.ClientLicenseRequest clr = ((Alrolio.Update.WebServices.ClientLicenseRequest)(inValues[0]));
            return ((Alrolio.Update.WebServices.IAlrolio)(this)).BeginGetLicense(clr, callback, asyncState);
        }
        
        private object[] OnEndGetLicense(System.IAsyncResult result) {
            Alrolio.Update.WebServices.ClientLicenseResponse retVal = ((Alrolio.Update.WebServices.IAlrolio)(this)).EndGetLicense(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetLicenseCompleted(object state) {
            if ((this.GetLicenseCompleted != null)) {
                System.ServiceModel.ClientBase<Alrolio.Update.WebServices.IAlrolio>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Alrolio.Update.WebServices.IAlrolio>.InvokeAsyncCompletedEventArgs)(state));
                this.GetLicenseCompleted(this, new Alrolio.Update.WebServices.GetLicenseCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Начинает асинхронную операцию GetLicense.
        /// </summary>
        public void GetLicenseAsync(Alrolio.Update.WebServices.ClientLicenseRequest clr) {
            this.GetLicenseAsync(clr, null);
        }
        
        /// <summary>
        /// Начинает асинхронную операцию GetLicense.
        /// </summary>
        public void GetLicenseAsync(Alrolio.Update.WebServices.ClientLicenseRequest clr, object userState) {
            if ((this.onBeginGetLicenseDelegate == null)) {
                this.onBeginGetLicenseDelegate = new BeginOperationDelegate(this.OnBeginGetLicense);
            }
            if ((this.onEndGetLicenseDelegate == null)) {
                this.onEndGetLicenseDelegate = new EndOperationDelegate(this.OnEndGetLicense);
            }
            if ((this.onGetLicenseCompletedDelegate == null)) {
                this.onGetLicenseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetLicenseCompleted);
            }
            base.InvokeAsync(this.onBeginGetLicenseDelegate, new object[] {
                        clr}, this.onEndGetLicenseDelegate, this.onGetLicenseCompletedDelegate, userState);
        }
        
        public Alrolio.Update.WebServices.ClientLicenseResponse RefundLicense(Alrolio.Update.WebServices.ClientLicenseRefund clf) {
            return base.Channel.RefundLicense(clf);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRefundLicense(Alrolio.Update.WebServices.ClientLicenseRefund clf, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRefundLicense(clf, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alrolio.Update.WebServices.ClientLicenseResponse EndRefundLicense(System.IAsyncResult result) {
            return base.Channel.EndRefundLicense(result);
        }
        
        private System.IAsyncResult OnBeginRefundLicense(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Alrolio.Update.WebServices.ClientLicenseRefund clf = ((Alrolio.Update.WebServices.ClientLicenseRefund)(inValues[0]));
            return ((Alrolio.Update.WebServices.IAlrolio)(this)).BeginRefundLicense(clf, callback, asyncState);
        }
        
        private object[] OnEndRefundLicense(System.IAsyncResult result) {
            Alrolio.Update.WebServices.ClientLicenseResponse retVal = ((Alrolio.Update.WebServices.IAlrolio)(this)).EndRefundLicense(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRefundLicenseCompleted(object state) {
            if ((this.RefundLicenseCompleted != null)) {
                System.ServiceModel.ClientBase<Alrolio.Update.WebServices.IAlrolio>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Alrolio.Update.WebServices.IAlrolio>.InvokeAsyncCompletedEventArgs)(state));
                this.RefundLicenseCompleted(this, new Alrolio.Update.WebServices.RefundLicenseCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Начинает асинхронную операцию RefundLicense.
        /// </summary>
        public void RefundLicenseAsync(Alrolio.Update.WebServices.ClientLicenseRefund clf) {
            this.RefundLicenseAsync(clf, null);
        }
        
        /// <summary>
        /// Начинает асинхронную операцию RefundLicense.
        /// </summary>
        public void RefundLicenseAsync(Alrolio.Update.WebServices.ClientLicenseRefund clf, object userState) {
            if ((this.onBeginRefundLicenseDelegate == null)) {
                this.onBeginRefundLicenseDelegate = new BeginOperationDelegate(this.OnBeginRefundLicense);
            }
            if ((this.onEndRefundLicenseDelegate == null)) {
                this.onEndRefundLicenseDelegate = new EndOperationDelegate(this.OnEndRefundLicense);
            }
            if ((this.onRefundLicenseCompletedDelegate == null)) {
                this.onRefundLicenseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRefundLicenseCompleted);
            }
            base.InvokeAsync(this.onBeginRefundLicenseDelegate, new object[] {
                        clf}, this.onEndRefundLicenseDelegate, this.onRefundLicenseCompletedDelegate, userState);
        }
        
        public bool IsUpdateLicensed(byte[] licenseCode, string productUUID, string productVersion) {
            return base.Channel.IsUpdateLicensed(licenseCode, productUUID, productVersion);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginIsUpdateLicensed(byte[] licenseCode, string productUUID, string productVersion, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginIsUpdateLicensed(licenseCode, productUUID, productVersion, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndIsUpdateLicensed(System.IAsyncResult result) {
            return base.Channel.EndIsUpdateLicensed(result);
        }
        
        private System.IAsyncResult OnBeginIsUpdateLicensed(object[] inValues, System.AsyncCallback callback, object asyncState) {
            byte[] licenseCode = ((byte[])(inValues[0]));
            string productUUID = ((string)(inValues[1]));
            string productVersion = ((string)(inValues[2]));
            return ((Alrolio.Update.WebServices.IAlrolio)(this)).BeginIsUpdateLicensed(licenseCode, productUUID, productVersion, callback, asyncState);
        }
        
        private object[] OnEndIsUpdateLicensed(System.IAsyncResult result) {
            bool retVal = ((Alrolio.Update.WebServices.IAlrolio)(this)).EndIsUpdateLicensed(result);
            return new object[] {
                    retVal};
        }
        
        private void OnIsUpdateLicensedCompleted(object state) {
            if ((this.IsUpdateLicensedCompleted != null)) {
                System.ServiceModel.ClientBase<Alrolio.Update.WebServices.IAlrolio>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Alrolio.Update.WebServices.IAlrolio>.InvokeAsyncCompletedEventArgs)(state));
                this.IsUpdateLicensedCompleted(this, new Alrolio.Update.WebServices.IsUpdateLicensedCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Начинает асинхронную операцию IsUpdateLicensed.
        /// </summary>
        public void IsUpdateLicensedAsync(byte[] licenseCode, string productUUID, string productVersion) {
            this.IsUpdateLicensedAsync(licenseCode, productUUID, productVersion, null);
        }
        
        /// <summary>
        /// Начинает асинхронную операцию IsUpdateLicensed.
        /// </summary>
        public void IsUpdateLicensedAsync(byte[] licenseCode, string productUUID, string productVersion, object userState) {
            if ((this.onBeginIsUpdateLicensedDelegate == null)) {
                this.onBeginIsUpdateLicensedDelegate = new BeginOperationDelegate(this.OnBeginIsUpdateLicensed);
            }
            if ((this.onEndIsUpdateLicensedDelegate == null)) {
                this.onEndIsUpdateLicensedDelegate = new EndOperationDelegate(this.OnEndIsUpdateLicensed);
            }
            if ((this.onIsUpdateLicensedCompletedDelegate == null)) {
                this.onIsUpdateLicensedCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnIsUpdateLicensedCompleted);
            }
            base.InvokeAsync(this.onBeginIsUpdateLicensedDelegate, new object[] {
                        licenseCode,
                        productUUID,
                        productVersion}, this.onEndIsUpdateLicensedDelegate, this.onIsUpdateLicensedCompletedDelegate, userState);
        }
    }
}

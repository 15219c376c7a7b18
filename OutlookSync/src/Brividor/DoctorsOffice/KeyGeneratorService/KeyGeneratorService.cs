#pragma warning disable 1591

namespace Brividor.DoctorsOffice.KeyGeneratorService {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using OutlookSync;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="KeyGeneratorServiceSoap", Namespace="https://www.keyservice.example/")]
    public class KeyGeneratorService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback CreateTemporarySerialWithVersionOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateTemporarySerialOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendTestEmailOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAlreadyGivenTansOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNextFreeIDTestOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNextFreeIDTest2OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNextFreeIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateGivenToOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckActivationOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddActivationOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateActivationOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteActivationOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckDisabledOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckLicenseVersionOperationCompleted;
        
        private System.Threading.SendOrPostCallback TestOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateLicenseVersionOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
    
        /// <remarks/>
        public KeyGeneratorService() {
            this.ServiceUrl = global::Brividor.DoctorsOffice.Properties.Settings.Default.DoctorsOffice_KeyGeneratorService_KeyGeneratorService;
            if ((this.IsLocalFileSystemWebService(this.ServiceUrl) == true)) {
                this.DefaultCredentialsEnabled = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }

        public string ServiceUrl {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public bool DefaultCredentialsEnabled {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event ResultHandler16 CreateTemporarySerialWithVersionCompleted;
        
        /// <remarks/>
        public event ResultHandler19 CreateTemporarySerialCompleted;
        
        /// <remarks/>
        public event ResultHandler26 SendTestEmailCompleted;
        
        /// <remarks/>
        public event ResultHandler13 GetAlreadyGivenTansCompleted;
        
        /// <remarks/>
        public event ResultHandler1 GetNextFreeIdTestCompleted;
        
        /// <remarks/>
        public event ResultHandler6 GetNextFreeIdTest2Completed;
        
        /// <remarks/>
        public event ResultHandler5 GetNextFreeIdCompleted;
        
        /// <remarks/>
        public event ResultHandler25 UpdateGivenToCompleted;
        
        /// <remarks/>
        public event ResultHandler2 CheckActivationCompleted;
        
        /// <remarks/>
        public event ResultHandler22 AddActivationCompleted;
        
        /// <remarks/>
        public event ResultHandler11 UpdateActivationCompleted;
        
        /// <remarks/>
        public event ResultHandler27 DeleteActivationCompleted;
        
        /// <remarks/>
        public event ResultHandler20 CheckDisabledCompleted;
        
        /// <remarks/>
        public event ResultHandler24 CheckLicenseVersionCompleted;
        
        /// <remarks/>
        public event ResultHandler10 TestCompleted;
        
        /// <remarks/>
        public event ResultHandler3 UpdateLicenseVersionCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://www.keyservice.example/CreateTemporarySerialWithVersion", RequestNamespace="https://www.keyservice.example/", ResponseNamespace="https://www.keyservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CreateTemporarySerialWithVersion(string tan, string owner, string date, bool isServer, int users, string activationKey, string version) {
            object[] results = this.Invoke("CreateTemporarySerialWithVersion", new object[] {
                        tan,
                        owner,
                        date,
                        isServer,
                        users,
                        activationKey,
                        version});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void CreateTemporarySerialWithVersionAsync(string tan, string owner, string date, bool isServer, int users, string activationKey, string version) {
            this.CreateTemporarySerialWithVersionAsync(tan, owner, date, isServer, users, activationKey, version, null);
        }
        
        /// <remarks/>
        public void CreateTemporarySerialWithVersionAsync(string tan, string owner, string date, bool isServer, int users, string activationKey, string version, object userState) {
            if ((this.CreateTemporarySerialWithVersionOperationCompleted == null)) {
                this.CreateTemporarySerialWithVersionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateTemporarySerialWithVersionOperationCompleted);
            }
            this.InvokeAsync("CreateTemporarySerialWithVersion", new object[] {
                        tan,
                        owner,
                        date,
                        isServer,
                        users,
                        activationKey,
                        version}, this.CreateTemporarySerialWithVersionOperationCompleted, userState);
        }
        
        private void OnCreateTemporarySerialWithVersionOperationCompleted(object arg) {
            if ((this.CreateTemporarySerialWithVersionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateTemporarySerialWithVersionCompleted(this, new StringResultArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://www.keyservice.example/CreateTemporarySerial", RequestNamespace="https://www.keyservice.example/", ResponseNamespace="https://www.keyservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CreateTemporarySerial(string tan, string owner, string date, bool isServer, int users, string activationKey, string version, System.DateTime computerDate, string pw) {
            object[] results = this.Invoke("CreateTemporarySerial", new object[] {
                        tan,
                        owner,
                        date,
                        isServer,
                        users,
                        activationKey,
                        version,
                        computerDate,
                        pw});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void CreateTemporarySerialAsync(string tan, string owner, string date, bool isServer, int users, string activationKey, string version, System.DateTime computerDate, string pw) {
            this.CreateTemporarySerialAsync(tan, owner, date, isServer, users, activationKey, version, computerDate, pw, null);
        }
        
        /// <remarks/>
        public void CreateTemporarySerialAsync(string tan, string owner, string date, bool isServer, int users, string activationKey, string version, System.DateTime computerDate, string pw, object userState) {
            if ((this.CreateTemporarySerialOperationCompleted == null)) {
                this.CreateTemporarySerialOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateTemporarySerialOperationCompleted);
            }
            this.InvokeAsync("CreateTemporarySerial", new object[] {
                        tan,
                        owner,
                        date,
                        isServer,
                        users,
                        activationKey,
                        version,
                        computerDate,
                        pw}, this.CreateTemporarySerialOperationCompleted, userState);
        }
        
        private void OnCreateTemporarySerialOperationCompleted(object arg) {
            if ((this.CreateTemporarySerialCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateTemporarySerialCompleted(this, new StringResultArgs2(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://www.keyservice.example/SendTestEmail", RequestNamespace="https://www.keyservice.example/", ResponseNamespace="https://www.keyservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SendTestEmail(string givenTo, bool allowReactivation, string pw) {
            this.Invoke("SendTestEmail", new object[] {
                        givenTo,
                        allowReactivation,
                        pw});
        }
        
        /// <remarks/>
        public void SendTestEmailAsync(string givenTo, bool allowReactivation, string pw) {
            this.SendTestEmailAsync(givenTo, allowReactivation, pw, null);
        }
        
        /// <remarks/>
        public void SendTestEmailAsync(string givenTo, bool allowReactivation, string pw, object userState) {
            if ((this.SendTestEmailOperationCompleted == null)) {
                this.SendTestEmailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendTestEmailOperationCompleted);
            }
            this.InvokeAsync("SendTestEmail", new object[] {
                        givenTo,
                        allowReactivation,
                        pw}, this.SendTestEmailOperationCompleted, userState);
        }
        
        private void OnSendTestEmailOperationCompleted(object arg) {
            if ((this.SendTestEmailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendTestEmailCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://www.keyservice.example/GetAlreadyGivenTans", RequestNamespace="https://www.keyservice.example/", ResponseNamespace="https://www.keyservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int[] GetAlreadyGivenTans(string givenTo, string pw) {
            object[] results = this.Invoke("GetAlreadyGivenTans", new object[] {
                        givenTo,
                        pw});
            return ((int[])(results[0]));
        }
        
        /// <remarks/>
        public void GetAlreadyGivenTansAsync(string givenTo, string pw) {
            this.GetAlreadyGivenTansAsync(givenTo, pw, null);
        }
        
        /// <remarks/>
        public void GetAlreadyGivenTansAsync(string givenTo, string pw, object userState) {
            if ((this.GetAlreadyGivenTansOperationCompleted == null)) {
                this.GetAlreadyGivenTansOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAlreadyGivenTansOperationCompleted);
            }
            this.InvokeAsync("GetAlreadyGivenTans", new object[] {
                        givenTo,
                        pw}, this.GetAlreadyGivenTansOperationCompleted, userState);
        }
        
        private void OnGetAlreadyGivenTansOperationCompleted(object arg) {
            if ((this.GetAlreadyGivenTansCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAlreadyGivenTansCompleted(this, new IntArrayResultArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://www.keyservice.example/GetNextFreeIDTest", RequestNamespace="https://www.keyservice.example/", ResponseNamespace="https://www.keyservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetNextFreeIDTest(string givenTo, bool allowReactivation, string pw) {
            object[] results = this.Invoke("GetNextFreeIDTest", new object[] {
                        givenTo,
                        allowReactivation,
                        pw});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetNextFreeIDTestAsync(string givenTo, bool allowReactivation, string pw) {
            this.GetNextFreeIDTestAsync(givenTo, allowReactivation, pw, null);
        }
        
        /// <remarks/>
        public void GetNextFreeIDTestAsync(string givenTo, bool allowReactivation, string pw, object userState) {
            if ((this.GetNextFreeIDTestOperationCompleted == null)) {
                this.GetNextFreeIDTestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNextFreeIDTestOperationCompleted);
            }
            this.InvokeAsync("GetNextFreeIDTest", new object[] {
                        givenTo,
                        allowReactivation,
                        pw}, this.GetNextFreeIDTestOperationCompleted, userState);
        }
        
        private void OnGetNextFreeIDTestOperationCompleted(object arg) {
            if ((this.GetNextFreeIdTestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNextFreeIdTestCompleted(this, new IntResultArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://www.keyservice.example/GetNextFreeIDTest2", RequestNamespace="https://www.keyservice.example/", ResponseNamespace="https://www.keyservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetNextFreeIDTest2() {
            object[] results = this.Invoke("GetNextFreeIDTest2", new object[0]);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetNextFreeIDTest2Async() {
            this.GetNextFreeIDTest2Async(null);
        }
        
        /// <remarks/>
        public void GetNextFreeIDTest2Async(object userState) {
            if ((this.GetNextFreeIDTest2OperationCompleted == null)) {
                this.GetNextFreeIDTest2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNextFreeIDTest2OperationCompleted);
            }
            this.InvokeAsync("GetNextFreeIDTest2", new object[0], this.GetNextFreeIDTest2OperationCompleted, userState);
        }
        
        private void OnGetNextFreeIDTest2OperationCompleted(object arg) {
            if ((this.GetNextFreeIdTest2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNextFreeIdTest2Completed(this, new IntResultArgs2(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://www.keyservice.example/GetNextFreeID", RequestNamespace="https://www.keyservice.example/", ResponseNamespace="https://www.keyservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetNextFreeID(string givenTo, bool allowReactivation, string pw) {
            object[] results = this.Invoke("GetNextFreeID", new object[] {
                        givenTo,
                        allowReactivation,
                        pw});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetNextFreeIDAsync(string givenTo, bool allowReactivation, string pw) {
            this.GetNextFreeIDAsync(givenTo, allowReactivation, pw, null);
        }
        
        /// <remarks/>
        public void GetNextFreeIDAsync(string givenTo, bool allowReactivation, string pw, object userState) {
            if ((this.GetNextFreeIDOperationCompleted == null)) {
                this.GetNextFreeIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNextFreeIDOperationCompleted);
            }
            this.InvokeAsync("GetNextFreeID", new object[] {
                        givenTo,
                        allowReactivation,
                        pw}, this.GetNextFreeIDOperationCompleted, userState);
        }
        
        private void OnGetNextFreeIDOperationCompleted(object arg) {
            if ((this.GetNextFreeIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNextFreeIdCompleted(this, new IntResultArgs3(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://www.keyservice.example/UpdateGivenTo", RequestNamespace="https://www.keyservice.example/", ResponseNamespace="https://www.keyservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateGivenTo(string[] tanIDs, string[] givenTos, string pw) {
            object[] results = this.Invoke("UpdateGivenTo", new object[] {
                        tanIDs,
                        givenTos,
                        pw});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateGivenToAsync(string[] tanIDs, string[] givenTos, string pw) {
            this.UpdateGivenToAsync(tanIDs, givenTos, pw, null);
        }
        
        /// <remarks/>
        public void UpdateGivenToAsync(string[] tanIDs, string[] givenTos, string pw, object userState) {
            if ((this.UpdateGivenToOperationCompleted == null)) {
                this.UpdateGivenToOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateGivenToOperationCompleted);
            }
            this.InvokeAsync("UpdateGivenTo", new object[] {
                        tanIDs,
                        givenTos,
                        pw}, this.UpdateGivenToOperationCompleted, userState);
        }
        
        private void OnUpdateGivenToOperationCompleted(object arg) {
            if ((this.UpdateGivenToCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateGivenToCompleted(this, new BoolResultArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://www.keyservice.example/CheckActivation", RequestNamespace="https://www.keyservice.example/", ResponseNamespace="https://www.keyservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CheckActivation(string owner, string date, bool isServer, int users, string activationKey, string version, System.DateTime computerDate, string plainActivation, string pw) {
            object[] results = this.Invoke("CheckActivation", new object[] {
                        owner,
                        date,
                        isServer,
                        users,
                        activationKey,
                        version,
                        computerDate,
                        plainActivation,
                        pw});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void CheckActivationAsync(string owner, string date, bool isServer, int users, string activationKey, string version, System.DateTime computerDate, string plainActivation, string pw) {
            this.CheckActivationAsync(owner, date, isServer, users, activationKey, version, computerDate, plainActivation, pw, null);
        }
        
        /// <remarks/>
        public void CheckActivationAsync(string owner, string date, bool isServer, int users, string activationKey, string version, System.DateTime computerDate, string plainActivation, string pw, object userState) {
            if ((this.CheckActivationOperationCompleted == null)) {
                this.CheckActivationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckActivationOperationCompleted);
            }
            this.InvokeAsync("CheckActivation", new object[] {
                        owner,
                        date,
                        isServer,
                        users,
                        activationKey,
                        version,
                        computerDate,
                        plainActivation,
                        pw}, this.CheckActivationOperationCompleted, userState);
        }
        
        private void OnCheckActivationOperationCompleted(object arg) {
            if ((this.CheckActivationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckActivationCompleted(this, new StringResultArgs3(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://www.keyservice.example/AddActivation", RequestNamespace="https://www.keyservice.example/", ResponseNamespace="https://www.keyservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string AddActivation(string owner, string date, bool isServer, int users, string activationKey, string version, string serial, bool isDisabled, string pw) {
            object[] results = this.Invoke("AddActivation", new object[] {
                        owner,
                        date,
                        isServer,
                        users,
                        activationKey,
                        version,
                        serial,
                        isDisabled,
                        pw});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void AddActivationAsync(string owner, string date, bool isServer, int users, string activationKey, string version, string serial, bool isDisabled, string pw) {
            this.AddActivationAsync(owner, date, isServer, users, activationKey, version, serial, isDisabled, pw, null);
        }
        
        /// <remarks/>
        public void AddActivationAsync(string owner, string date, bool isServer, int users, string activationKey, string version, string serial, bool isDisabled, string pw, object userState) {
            if ((this.AddActivationOperationCompleted == null)) {
                this.AddActivationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddActivationOperationCompleted);
            }
            this.InvokeAsync("AddActivation", new object[] {
                        owner,
                        date,
                        isServer,
                        users,
                        activationKey,
                        version,
                        serial,
                        isDisabled,
                        pw}, this.AddActivationOperationCompleted, userState);
        }
        
        private void OnAddActivationOperationCompleted(object arg) {
            if ((this.AddActivationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddActivationCompleted(this, new StringResultArgs4(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://www.keyservice.example/UpdateActivation", RequestNamespace="https://www.keyservice.example/", ResponseNamespace="https://www.keyservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateActivation(string owner, string date, bool isServer, int users, string activationKey, string version, string serial, bool isDisabled, string pw) {
            object[] results = this.Invoke("UpdateActivation", new object[] {
                        owner,
                        date,
                        isServer,
                        users,
                        activationKey,
                        version,
                        serial,
                        isDisabled,
                        pw});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateActivationAsync(string owner, string date, bool isServer, int users, string activationKey, string version, string serial, bool isDisabled, string pw) {
            this.UpdateActivationAsync(owner, date, isServer, users, activationKey, version, serial, isDisabled, pw, null);
        }
        
        /// <remarks/>
        public void UpdateActivationAsync(string owner, string date, bool isServer, int users, string activationKey, string version, string serial, bool isDisabled, string pw, object userState) {
            if ((this.UpdateActivationOperationCompleted == null)) {
                this.UpdateActivationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateActivationOperationCompleted);
            }
            this.InvokeAsync("UpdateActivation", new object[] {
                        owner,
                        date,
                        isServer,
                        users,
                        activationKey,
                        version,
                        serial,
                        isDisabled,
                        pw}, this.UpdateActivationOperationCompleted, userState);
        }
        
        private void OnUpdateActivationOperationCompleted(object arg) {
            if ((this.UpdateActivationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateActivationCompleted(this, new IntResultArgs4(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://www.keyservice.example/DeleteActivation", RequestNamespace="https://www.keyservice.example/", ResponseNamespace="https://www.keyservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string DeleteActivation(string activationKey, string pw) {
            object[] results = this.Invoke("DeleteActivation", new object[] {
                        activationKey,
                        pw});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteActivationAsync(string activationKey, string pw) {
            this.DeleteActivationAsync(activationKey, pw, null);
        }
        
        /// <remarks/>
        public void DeleteActivationAsync(string activationKey, string pw, object userState) {
            if ((this.DeleteActivationOperationCompleted == null)) {
                this.DeleteActivationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteActivationOperationCompleted);
            }
            this.InvokeAsync("DeleteActivation", new object[] {
                        activationKey,
                        pw}, this.DeleteActivationOperationCompleted, userState);
        }
        
        private void OnDeleteActivationOperationCompleted(object arg) {
            if ((this.DeleteActivationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteActivationCompleted(this, new StringResultArgs5(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://www.keyservice.example/CheckDisabled", RequestNamespace="https://www.keyservice.example/", ResponseNamespace="https://www.keyservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CheckDisabled(string owner, string activationKey, bool getLockFlag, string pw) {
            object[] results = this.Invoke("CheckDisabled", new object[] {
                        owner,
                        activationKey,
                        getLockFlag,
                        pw});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void CheckDisabledAsync(string owner, string activationKey, bool getLockFlag, string pw) {
            this.CheckDisabledAsync(owner, activationKey, getLockFlag, pw, null);
        }
        
        /// <remarks/>
        public void CheckDisabledAsync(string owner, string activationKey, bool getLockFlag, string pw, object userState) {
            if ((this.CheckDisabledOperationCompleted == null)) {
                this.CheckDisabledOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckDisabledOperationCompleted);
            }
            this.InvokeAsync("CheckDisabled", new object[] {
                        owner,
                        activationKey,
                        getLockFlag,
                        pw}, this.CheckDisabledOperationCompleted, userState);
        }
        
        private void OnCheckDisabledOperationCompleted(object arg) {
            if ((this.CheckDisabledCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckDisabledCompleted(this, new BoolResultArgs2(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://www.keyservice.example/CheckLicenseVersion", RequestNamespace="https://www.keyservice.example/", ResponseNamespace="https://www.keyservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CheckLicenseVersion(string activationKey, string pw) {
            object[] results = this.Invoke("CheckLicenseVersion", new object[] {
                        activationKey,
                        pw});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void CheckLicenseVersionAsync(string activationKey, string pw) {
            this.CheckLicenseVersionAsync(activationKey, pw, null);
        }
        
        /// <remarks/>
        public void CheckLicenseVersionAsync(string activationKey, string pw, object userState) {
            if ((this.CheckLicenseVersionOperationCompleted == null)) {
                this.CheckLicenseVersionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckLicenseVersionOperationCompleted);
            }
            this.InvokeAsync("CheckLicenseVersion", new object[] {
                        activationKey,
                        pw}, this.CheckLicenseVersionOperationCompleted, userState);
        }
        
        private void OnCheckLicenseVersionOperationCompleted(object arg) {
            if ((this.CheckLicenseVersionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckLicenseVersionCompleted(this, new IntResultArgs5(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://www.keyservice.example/Test", RequestNamespace="https://www.keyservice.example/", ResponseNamespace="https://www.keyservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int Test() {
            object[] results = this.Invoke("Test", new object[0]);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void TestAsync() {
            this.TestAsync(null);
        }
        
        /// <remarks/>
        public void TestAsync(object userState) {
            if ((this.TestOperationCompleted == null)) {
                this.TestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTestOperationCompleted);
            }
            this.InvokeAsync("Test", new object[0], this.TestOperationCompleted, userState);
        }
        
        private void OnTestOperationCompleted(object arg) {
            if ((this.TestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TestCompleted(this, new IntResultArgs6(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://www.keyservice.example/UpdateLicenseVersion", RequestNamespace="https://www.keyservice.example/", ResponseNamespace="https://www.keyservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateLicenseVersion(string activationKey, int licenseVersion, string pw) {
            object[] results = this.Invoke("UpdateLicenseVersion", new object[] {
                        activationKey,
                        licenseVersion,
                        pw});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateLicenseVersionAsync(string activationKey, int licenseVersion, string pw) {
            this.UpdateLicenseVersionAsync(activationKey, licenseVersion, pw, null);
        }
        
        /// <remarks/>
        public void UpdateLicenseVersionAsync(string activationKey, int licenseVersion, string pw, object userState) {
            if ((this.UpdateLicenseVersionOperationCompleted == null)) {
                this.UpdateLicenseVersionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateLicenseVersionOperationCompleted);
            }
            this.InvokeAsync("UpdateLicenseVersion", new object[] {
                        activationKey,
                        licenseVersion,
                        pw}, this.UpdateLicenseVersionOperationCompleted, userState);
        }
        
        private void OnUpdateLicenseVersionOperationCompleted(object arg) {
            if ((this.UpdateLicenseVersionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateLicenseVersionCompleted(this, new IntResultArgs7(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}

#pragma warning restore 1591

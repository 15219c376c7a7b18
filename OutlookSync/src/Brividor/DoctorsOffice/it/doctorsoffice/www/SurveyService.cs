namespace Brividor.DoctorsOffice.it.doctorsoffice.www {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    using OutlookSync;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="SurveyServiceSoap", Namespace="https://www.medpractice.example/")]
    public class SurveyService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback HowWeFoundYouSurveyOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendInstallationLogOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendAnythingOperationCompleted;
        
        private System.Threading.SendOrPostCallback WhyDoYouUninstallOperationCompleted;
        
        private System.Threading.SendOrPostCallback LogWebServiceOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendInstallationLogv2OperationCompleted;
        
        private System.Threading.SendOrPostCallback SendAnythingv2OperationCompleted;
        
        private System.Threading.SendOrPostCallback LogWebServicev2OperationCompleted;
        
        private System.Threading.SendOrPostCallback SendAnythingViaMailOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendMailToRecipientOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateGeneralStuffOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;

        public SurveyService() {
            this.ServiceUrl = global::Brividor.DoctorsOffice.Properties.Settings.Default.DoctorsOffice_it_doctorsoffice_www_SurveyService;
	if (this.IsLocalFileSystemWebService(this.ServiceUrl))
	{
		this.DefaultCredentialsEnabled = true;
		this.useDefaultCredentialsSetExplicitly = false;
	}
	else
	{
		this.useDefaultCredentialsSetExplicitly = true;
	}

        }
        
        public string ServiceUrl {
            get {
                return this.Url;
            }
            set {
		if (this.IsLocalFileSystemWebService(this.Url) && (useDefaultCredentialsSetExplicitly == false) 
&& !this.IsLocalFileSystemWebService(value))
		{
			this.UseDefaultCredentials = false;
		}
		this.Url = value;
            }
        }
        
        public bool DefaultCredentialsEnabled {
            get {
                return this.UseDefaultCredentials;
            }
            set {
		this.UseDefaultCredentials = value;
		this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event HowWeFoundYouSurveyCompletedEventHandler HowWeFoundYouSurveyCompleted;

	public event SendInstallationLogCompletedEventHandler SendInstallationLogCompleted;

	public event SendAnythingCompletedEventHandler SendAnythingCompleted;
        
        public event WhyDoYouUninstallCompletedEventHandler WhyDoYouUninstallCompleted;
        
        public event LogWebServiceCompletedEventHandler LogWebServiceCompleted;
        
        public event SendInstallationLogv2CompletedEventHandler SendInstallationLogv2Completed;
        
        public event SendAnythingv2CompletedEventHandler SendAnythingv2Completed;
        
        public event LogWebServicev2CompletedEventHandler LogWebServicev2Completed;
        
        public event SendAnythingViaMailCompletedEventHandler SendAnythingViaMailCompleted;
        
        public event SendMailToRecipientCompletedEventHandler SendMailToRecipientCompleted;
        
        public event UpdateGeneralStuffCompletedEventHandler UpdateGeneralStuffCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://www.medpractice.example/HowWeFoundYouSurvey", RequestNamespace="https://www.medpractice.example/", ResponseNamespace="https://www.medpractice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void HowWeFoundYouSurvey(string how, string comment, string who, string when, string hardwareFingerprint, int userCount, bool isServer, string version) {
            this.Invoke("HowWeFoundYouSurvey", new object[] {
                        how,
                        comment,
                        who,
                        when,
                        hardwareFingerprint,
                        userCount,
                        isServer,
                        version});
        }
        
        public void HowWeFoundYouSurveyAsync(string how, string comment, string who, string when, string hardwareFingerprint, int userCount, bool isServer, string version) {
            this.HowWeFoundYouSurveyAsync(how, comment, who, when, hardwareFingerprint, userCount, isServer, version, null);
        }
        
        public void HowWeFoundYouSurveyAsync(string how, string comment, string who, string when, string hardwareFingerprint, int userCount, bool isServer, string version, object userState) {
            if ((this.HowWeFoundYouSurveyOperationCompleted == null)) {
                this.HowWeFoundYouSurveyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnHowWeFoundYouSurveyOperationCompleted);
            }
            this.InvokeAsync("HowWeFoundYouSurvey", new object[] {
                        how,
                        comment,
                        who,
                        when,
                        hardwareFingerprint,
                        userCount,
                        isServer,
                        version}, this.HowWeFoundYouSurveyOperationCompleted, userState);
        }
        
        private void OnHowWeFoundYouSurveyOperationCompleted(object arg) {
            if ((this.HowWeFoundYouSurveyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.HowWeFoundYouSurveyCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://www.medpractice.example/SendInstallationLog", RequestNamespace="https://www.medpractice.example/", ResponseNamespace="https://www.medpractice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SendInstallationLog(string comment, string who, string when, string hardwareFingerprint, int userCount, bool isServer, string version, string log) {
            this.Invoke("SendInstallationLog", new object[] {
                        comment,
                        who,
                        when,
                        hardwareFingerprint,
                        userCount,
                        isServer,
                        version,
                        log});
        }
        
        public void SendInstallationLogAsync(string comment, string who, string when, string hardwareFingerprint, int userCount, bool isServer, string version, string log) {
            this.SendInstallationLogAsync(comment, who, when, hardwareFingerprint, userCount, isServer, version, log, null);
        }
        
        public void SendInstallationLogAsync(string comment, string who, string when, string hardwareFingerprint, int userCount, bool isServer, string version, string log, object userState) {
            if ((this.SendInstallationLogOperationCompleted == null)) {
                this.SendInstallationLogOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendInstallationLogOperationCompleted);
            }
            this.InvokeAsync("SendInstallationLog", new object[] {
                        comment,
                        who,
                        when,
                        hardwareFingerprint,
                        userCount,
                        isServer,
                        version,
                        log}, this.SendInstallationLogOperationCompleted, userState);
        }
        
        private void OnSendInstallationLogOperationCompleted(object arg) {
            if ((this.SendInstallationLogCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendInstallationLogCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://www.medpractice.example/SendAnything", RequestNamespace="https://www.medpractice.example/", ResponseNamespace="https://www.medpractice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SendAnything(string subject, string text) {
            object[] results = this.Invoke("SendAnything", new object[] {
                        subject,
                        text});
            return ((string)(results[0]));
        }
        
        public void SendAnythingAsync(string subject, string text) {
            this.SendAnythingAsync(subject, text, null);
        }
        
        public void SendAnythingAsync(string subject, string text, object userState) {
            if ((this.SendAnythingOperationCompleted == null)) {
                this.SendAnythingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendAnythingOperationCompleted);
            }
            this.InvokeAsync("SendAnything", new object[] {
                        subject,
                        text}, this.SendAnythingOperationCompleted, userState);
        }
        
        private void OnSendAnythingOperationCompleted(object arg) {
            if ((this.SendAnythingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendAnythingCompleted(this, new SendAnythingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://www.medpractice.example/WhyDoYouUninstall", RequestNamespace="https://www.medpractice.example/", ResponseNamespace="https://www.medpractice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void WhyDoYouUninstall(string why, string comment, string who, string when, string hardwareFingerprint, int userCount, bool isServer, string version) {
            this.Invoke("WhyDoYouUninstall", new object[] {
                        why,
                        comment,
                        who,
                        when,
                        hardwareFingerprint,
                        userCount,
                        isServer,
                        version});
        }
        
        public void WhyDoYouUninstallAsync(string why, string comment, string who, string when, string hardwareFingerprint, int userCount, bool isServer, string version) {
            this.WhyDoYouUninstallAsync(why, comment, who, when, hardwareFingerprint, userCount, isServer, version, null);
        }
        
        public void WhyDoYouUninstallAsync(string why, string comment, string who, string when, string hardwareFingerprint, int userCount, bool isServer, string version, object userState) {
            if ((this.WhyDoYouUninstallOperationCompleted == null)) {
                this.WhyDoYouUninstallOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWhyDoYouUninstallOperationCompleted);
            }
            this.InvokeAsync("WhyDoYouUninstall", new object[] {
                        why,
                        comment,
                        who,
                        when,
                        hardwareFingerprint,
                        userCount,
                        isServer,
                        version}, this.WhyDoYouUninstallOperationCompleted, userState);
        }
        
        private void OnWhyDoYouUninstallOperationCompleted(object arg) {
            if ((this.WhyDoYouUninstallCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.WhyDoYouUninstallCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://www.medpractice.example/LogWebService", RequestNamespace="https://www.medpractice.example/", ResponseNamespace="https://www.medpractice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string LogWebService(string subject, string shortMessage, string longMessage, string extraData, string who, string licenseDate, bool isServer, int users, string activationKey, string version) {
            object[] results = this.Invoke("LogWebService", new object[] {
                        subject,
                        shortMessage,
                        longMessage,
                        extraData,
                        who,
                        licenseDate,
                        isServer,
                        users,
                        activationKey,
                        version});
            return ((string)(results[0]));
        }
        
        public void LogWebServiceAsync(string subject, string shortMessage, string longMessage, string extraData, string who, string licenseDate, bool isServer, int users, string activationKey, string version) {
            this.LogWebServiceAsync(subject, shortMessage, longMessage, extraData, who, licenseDate, isServer, users, activationKey, version, null);
        }
        
        public void LogWebServiceAsync(string subject, string shortMessage, string longMessage, string extraData, string who, string licenseDate, bool isServer, int users, string activationKey, string version, object userState) {
            if ((this.LogWebServiceOperationCompleted == null)) {
                this.LogWebServiceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLogWebServiceOperationCompleted);
            }
            this.InvokeAsync("LogWebService", new object[] {
                        subject,
                        shortMessage,
                        longMessage,
                        extraData,
                        who,
                        licenseDate,
                        isServer,
                        users,
                        activationKey,
                        version}, this.LogWebServiceOperationCompleted, userState);
        }
        
        private void OnLogWebServiceOperationCompleted(object arg) {
            if ((this.LogWebServiceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LogWebServiceCompleted(this, new LogWebServiceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://www.medpractice.example/SendInstallationLogv2", RequestNamespace="https://www.medpractice.example/", ResponseNamespace="https://www.medpractice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SendInstallationLogv2(string comment, string who, string when, string hardwareFingerprint, int userCount, bool isServer, string version, string log, System.DateTime computerDate, string pw) {
            this.Invoke("SendInstallationLogv2", new object[] {
                        comment,
                        who,
                        when,
                        hardwareFingerprint,
                        userCount,
                        isServer,
                        version,
                        log,
                        computerDate,
                        pw});
        }
        
        public void SendInstallationLogv2Async(string comment, string who, string when, string hardwareFingerprint, int userCount, bool isServer, string version, string log, System.DateTime computerDate, string pw) {
            this.SendInstallationLogv2Async(comment, who, when, hardwareFingerprint, userCount, isServer, version, log, computerDate, pw, null);
        }
        
        public void SendInstallationLogv2Async(string comment, string who, string when, string hardwareFingerprint, int userCount, bool isServer, string version, string log, System.DateTime computerDate, string pw, object userState) {
            if ((this.SendInstallationLogv2OperationCompleted == null)) {
                this.SendInstallationLogv2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendInstallationLogv2OperationCompleted);
            }
            this.InvokeAsync("SendInstallationLogv2", new object[] {
                        comment,
                        who,
                        when,
                        hardwareFingerprint,
                        userCount,
                        isServer,
                        version,
                        log,
                        computerDate,
                        pw}, this.SendInstallationLogv2OperationCompleted, userState);
        }
        
        private void OnSendInstallationLogv2OperationCompleted(object arg) {
            if ((this.SendInstallationLogv2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendInstallationLogv2Completed(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://www.medpractice.example/SendAnythingv2", RequestNamespace="https://www.medpractice.example/", ResponseNamespace="https://www.medpractice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SendAnythingv2(string subject, string text, System.DateTime computerDate, string pw) {
            object[] results = this.Invoke("SendAnythingv2", new object[] {
                        subject,
                        text,
                        computerDate,
                        pw});
            return ((string)(results[0]));
        }
        
        public void SendAnythingv2Async(string subject, string text, System.DateTime computerDate, string pw) {
            this.SendAnythingv2Async(subject, text, computerDate, pw, null);
        }
        
        public void SendAnythingv2Async(string subject, string text, System.DateTime computerDate, string pw, object userState) {
            if ((this.SendAnythingv2OperationCompleted == null)) {
                this.SendAnythingv2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendAnythingv2OperationCompleted);
            }
            this.InvokeAsync("SendAnythingv2", new object[] {
                        subject,
                        text,
                        computerDate,
                        pw}, this.SendAnythingv2OperationCompleted, userState);
        }
        
        private void OnSendAnythingv2OperationCompleted(object arg) {
            if ((this.SendAnythingv2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendAnythingv2Completed(this, new SendAnythingv2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://www.medpractice.example/LogWebServicev2", RequestNamespace="https://www.medpractice.example/", ResponseNamespace="https://www.medpractice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string LogWebServicev2(string subject, string shortMessage, string longMessage, string extraData, string who, string licenseDate, bool isServer, int users, string activationKey, string version, System.DateTime computerDate, string pw) {
            object[] results = this.Invoke("LogWebServicev2", new object[] {
                        subject,
                        shortMessage,
                        longMessage,
                        extraData,
                        who,
                        licenseDate,
                        isServer,
                        users,
                        activationKey,
                        version,
                        computerDate,
                        pw});
            return ((string)(results[0]));
        }
        
        public void LogWebServicev2Async(string subject, string shortMessage, string longMessage, string extraData, string who, string licenseDate, bool isServer, int users, string activationKey, string version, System.DateTime computerDate, string pw) {
            this.LogWebServicev2Async(subject, shortMessage, longMessage, extraData, who, licenseDate, isServer, users, activationKey, version, computerDate, pw, null);
        }
        
        public void LogWebServicev2Async(string subject, string shortMessage, string longMessage, string extraData, string who, string licenseDate, bool isServer, int users, string activationKey, string version, System.DateTime computerDate, string pw, object userState) {
            if ((this.LogWebServicev2OperationCompleted == null)) {
                this.LogWebServicev2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnLogWebServicev2OperationCompleted);
            }
            this.InvokeAsync("LogWebServicev2", new object[] {
                        subject,
                        shortMessage,
                        longMessage,
                        extraData,
                        who,
                        licenseDate,
                        isServer,
                        users,
                        activationKey,
                        version,
                        computerDate,
                        pw}, this.LogWebServicev2OperationCompleted, userState);
        }
        
        private void OnLogWebServicev2OperationCompleted(object arg) {
            if ((this.LogWebServicev2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LogWebServicev2Completed(this, new LogWebServicev2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://www.medpractice.example/SendAnythingViaMail", RequestNamespace="https://www.medpractice.example/", ResponseNamespace="https://www.medpractice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SendAnythingViaMail(string subject, string text, string customPW) {
            object[] results = this.Invoke("SendAnythingViaMail", new object[] {
                        subject,
                        text,
                        customPW});
            return ((string)(results[0]));
        }
        
        public void SendAnythingViaMailAsync(string subject, string text, string customPW) {
            this.SendAnythingViaMailAsync(subject, text, customPW, null);
        }
        
        public void SendAnythingViaMailAsync(string subject, string text, string customPW, object userState) {
            if ((this.SendAnythingViaMailOperationCompleted == null)) {
                this.SendAnythingViaMailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendAnythingViaMailOperationCompleted);
            }
            this.InvokeAsync("SendAnythingViaMail", new object[] {
                        subject,
                        text,
                        customPW}, this.SendAnythingViaMailOperationCompleted, userState);
        }
        
        private void OnSendAnythingViaMailOperationCompleted(object arg) {
            if ((this.SendAnythingViaMailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendAnythingViaMailCompleted(this, new SendAnythingViaMailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://www.medpractice.example/SendMailToRecipient", RequestNamespace="https://www.medpractice.example/", ResponseNamespace="https://www.medpractice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SendMailToRecipient(string to, string subject, string text, string customPW) {
            object[] results = this.Invoke("SendMailToRecipient", new object[] {
                        to,
                        subject,
                        text,
                        customPW});
            return ((string)(results[0]));
        }
        
        public void SendMailToRecipientAsync(string to, string subject, string text, string customPW) {
            this.SendMailToRecipientAsync(to, subject, text, customPW, null);
        }
        
        public void SendMailToRecipientAsync(string to, string subject, string text, string customPW, object userState) {
            if ((this.SendMailToRecipientOperationCompleted == null)) {
                this.SendMailToRecipientOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendMailToRecipientOperationCompleted);
            }
            this.InvokeAsync("SendMailToRecipient", new object[] {
                        to,
                        subject,
                        text,
                        customPW}, this.SendMailToRecipientOperationCompleted, userState);
        }
        
        private void OnSendMailToRecipientOperationCompleted(object arg) {
            if ((this.SendMailToRecipientCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendMailToRecipientCompleted(this, new SendMailToRecipientCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://www.medpractice.example/UpdateGeneralStuff", RequestNamespace="https://www.medpractice.example/", ResponseNamespace="https://www.medpractice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateGeneralStuff(string field, string valueString, int valueInt, string pw) {
            this.Invoke("UpdateGeneralStuff", new object[] {
                        field,
                        valueString,
                        valueInt,
                        pw});
        }
        
        public void UpdateGeneralStuffAsync(string field, string valueString, int valueInt, string pw) {
            this.UpdateGeneralStuffAsync(field, valueString, valueInt, pw, null);
        }
        
        public void UpdateGeneralStuffAsync(string field, string valueString, int valueInt, string pw, object userState) {
            if ((this.UpdateGeneralStuffOperationCompleted == null)) {
                this.UpdateGeneralStuffOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateGeneralStuffOperationCompleted);
            }
            this.InvokeAsync("UpdateGeneralStuff", new object[] {
                        field,
                        valueString,
                        valueInt,
                        pw}, this.UpdateGeneralStuffOperationCompleted, userState);
        }
        
        private void OnUpdateGeneralStuffOperationCompleted(object arg) {
            if ((this.UpdateGeneralStuffCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateGeneralStuffCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

	public new void CancelAsync(object userState) {
	    base.CancelAsync(userState);
	}

	private bool IsLocalFileSystemWebService(string url)
	{
	    if (((url == null) 
			|| (url == string.Empty)))
	    {
		return false;
	    }
	    System.Uri wsUri = new System.Uri(url);
	    if (((wsUri.Port >= 1024) 
			&& (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0)))
	    {
		return true;
	    }
	    return false;
	}
    }
}

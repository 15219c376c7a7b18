namespace DoctorsOfficeInstaller.it.doctorsoffice.www {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    public delegate void HowWeFoundYouSurveyCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    public delegate void LogWebServiceCompletedEventHandler(object sender, LogWebServiceCompletedEventArgs e);
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    public delegate void LogWebServicev2CompletedEventHandler(object sender, LogWebServicev2CompletedEventArgs e);
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    public delegate void SendAnythingCompletedEventHandler(object sender, SendAnythingCompletedEventArgs e);
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    public delegate void SendAnythingViaMailCompletedEventHandler(object sender, SendAnythingViaMailCompletedEventArgs e);
}

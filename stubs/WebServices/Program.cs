// Stand-in for the maker's web services, which cannot be had here: a small SOAP 1.1 server on
// 127.0.0.1 answering the operations the suite's own proxies call.
// - SurveyService.asmx (installer 002 and main program 032): every call is accepted and recorded
//   (one line on standard output with the operation and the request body); string results are
//   empty.
// - KeyGeneratorService.asmx (licence/key server, 032): always refuses. CheckDisabled answers
//   true (the licence is disabled), every other operation (serials, activations, licence
//   versions) answers a SOAP fault.
//
// Start: dotnet stubs/WebServices/bin/Debug/net10.0/WebServicesStandIn.dll --port 2302
// The port may also come from the environment: WEBSTANDIN_PORT. SIGTERM/SIGINT stop it.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Xml.Linq;

namespace WebServicesStandIn
{
    public static class Program
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";

        // Survey operations that return a string; the others return nothing.
        private static readonly string[] StringResults =
        {
            "SendAnything", "LogWebService", "SendAnythingv2", "LogWebServicev2", "SendAnythingViaMail", "SendMailToRecipient"
        };

        public static int Main(string[] args)
        {
            string port = Environment.GetEnvironmentVariable("WEBSTANDIN_PORT") ?? "2302";
            for (int i = 0; i + 1 < args.Length; i++)
            {
                if (args[i] == "--port")
                    port = args[i + 1];
            }

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("Web services stand-in listening on 127.0.0.1:" + port);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    Answer(context);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex.Message);
                    try { context.Response.Abort(); } catch { }
                }
            }
        }

        private static void Answer(HttpListenerContext context)
        {
            string body;
            using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                body = reader.ReadToEnd();

            XElement call = XDocument.Parse(body).Root.Element(Soap + "Body").Elements().First();
            string operation = call.Name.LocalName;
            string ns = call.Name.NamespaceName;
            string path = context.Request.Url.AbsolutePath;

            int status = 200;
            string content;
            if (path.IndexOf("KeyGenerator", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                Console.WriteLine("KeyGeneratorService " + operation + ": refused");
                if (operation == "CheckDisabled")
                    content = Result(ns, operation, "true");
                else
                {
                    status = 500;
                    content = "<soap:Fault><faultcode>soap:Client</faultcode><faultstring>The key server refuses this request.</faultstring></soap:Fault>";
                }
            }
            else
            {
                Console.WriteLine("SurveyService " + operation + ": " + body);
                content = Result(ns, operation, StringResults.Contains(operation) ? "" : null);
            }

            byte[] bytes = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?>"
                + "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">"
                + "<soap:Body>" + content + "</soap:Body></soap:Envelope>");
            context.Response.StatusCode = status;
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        // The wrapped literal response: <OpResponse xmlns="ns"><OpResult>value</OpResult></OpResponse>,
        // without the result element for an operation that returns nothing.
        private static string Result(string ns, string operation, string value)
        {
            string result = value == null ? "" : "<" + operation + "Result>" + SecurityElement.Escape(value) + "</" + operation + "Result>";
            return "<" + operation + "Response xmlns=\"" + SecurityElement.Escape(ns) + "\">" + result + "</" + operation + "Response>";
        }
    }
}

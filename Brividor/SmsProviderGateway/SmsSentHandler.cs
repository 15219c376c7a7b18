/*
 * Callback signatures for sent notifications, logging, expanding placeholders into one or many
 * strings, and issuing a request.
 */
namespace Brividor.SmsProviderGateway {
	public delegate void SmsSentHandler(SmsRequestResult sentResult);
	public delegate void LogHandler(string text);
	public delegate string ProcessPlaceholdersHandler(string toProcess);
	public delegate string[] ProcessPlaceholdersMultiHandler(string toProcess);
	public delegate SmsRequestResult SmsRequestHandler(string request);
}

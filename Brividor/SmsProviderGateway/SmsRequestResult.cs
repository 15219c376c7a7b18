/*
 * Carries the HTTP status code, response text and outcome of one provider request.
 */
using System.Net;

namespace Brividor.SmsProviderGateway {
	public class SmsRequestResult {
		public HttpStatusCode responseCode;

		public string response;
		public string other;
		public string msgID;

		public SmsRequestStatus status = SmsRequestStatus.Unknown;
	}
}

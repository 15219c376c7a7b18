/*
 * Outcome of a provider request; Unknown is the default value, zero.
 */
namespace Brividor.SmsProviderGateway {
	public enum SmsRequestStatus {
		Unknown,
		OK,
		Failure
	}
}

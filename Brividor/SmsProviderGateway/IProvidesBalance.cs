/*
 * Contract for gateways that can report the account balance as a request result.
 */
namespace Brividor.SmsProviderGateway {
	public interface IProvidesBalance {
		SmsRequestResult QueryBalance();
	}
}

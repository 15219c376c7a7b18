/*
 * Message states: pending, in progress and completed for each operation, followed by failure and
 * special states.
 */
namespace Brividor.SmsProviderGateway {
	public enum SmsStatus {
		ToBeScheduled,
		ToBeSent,
		ToBeCancelled,
		ToBeQueried,
		ToBeModified,
		Scheduling,
		Sending,
		Cancelling,
		Querying,
		Modifying,
		Scheduled,
		Sent,
		Cancelled,
		Queried,
		Modified,
		Failed,
		Error,
		QueryOutbox,
		NotSaved
	}
}

/*
 * Holds one message and tracks where it is in a request lifecycle. Each operation moves from
 * pending (ToBe...) to in progress (...ing) to done (Scheduled, Sent and so on). SetProcessing,
 * SetSuccess and ResetState move status between these steps, and TimesAttemptedProcessing counts
 * how often processing began.
 */
using System;
using System.Linq;

namespace Brividor.SmsProviderGateway {
	public class Sms {
		public Sms() { }

		public SmsStatus status;

		public string clientAssignedID;
		public string serverAssignedID;

		public string messageText;
		public string destination;

		public bool success;

		public DateTime scheduledDateTime;

		public object extraParameter;

		/// <summary>
		/// Only SetProcessing raises this counter, and ResetState does not clear it.
		/// </summary>
		protected int timesAttemptedProcessing = 0;

		public int TimesAttemptedProcessing { get { return timesAttemptedProcessing; } }

		/// <summary>
		/// Marks an operation done from either its pending or its in-progress state, so a message
		/// can succeed without first being marked as processing. Failed, Error, QueryOutbox,
		/// NotSaved and completed states stay unchanged.
		/// </summary>
		public void SetSuccess() {
			switch (status) {
				// move forward current status
				case SmsStatus.ToBeScheduled: status = SmsStatus.Scheduled;
					break;
				case SmsStatus.ToBeSent: status = SmsStatus.Sent;
					break;
				case SmsStatus.ToBeCancelled: status = SmsStatus.Cancelled;
					break;
				case SmsStatus.ToBeQueried: status = SmsStatus.Queried;
					break;
				case SmsStatus.ToBeModified: status = SmsStatus.Modified;
					break;

				// move forward processing status
				case SmsStatus.Scheduling: status = SmsStatus.Scheduled;
					break;
				case SmsStatus.Sending: status = SmsStatus.Sent;
					break;
				case SmsStatus.Cancelling: status = SmsStatus.Cancelled;
					break;
				case SmsStatus.Querying: status = SmsStatus.Queried;
					break;
				case SmsStatus.Modifying: status = SmsStatus.Modified;
					break;
			}
		}

		public void SetProcessing() {
			// The count rises on every call, even when status is not pending and so does not
			// change.
			++timesAttemptedProcessing;
			switch (status) {
				// move lastingly current status to processing status
				case SmsStatus.ToBeScheduled: status = SmsStatus.Scheduling;
					break;
				case SmsStatus.ToBeSent: status = SmsStatus.Sending;
					break;
				case SmsStatus.ToBeCancelled: status = SmsStatus.Cancelling;
					break;
				case SmsStatus.ToBeQueried: status = SmsStatus.Querying;
					break;
				case SmsStatus.ToBeModified: status = SmsStatus.Modifying;
					break;
			}
		}

		/// <summary>
		/// Returns an in-progress or completed operation to pending so it can be tried again; for
		/// example, Sending or Sent becomes ToBeSent.
		/// </summary>
		public void ResetState() {
			switch (status) {
				// return from processing status to previous current status
				case SmsStatus.Scheduling: status = SmsStatus.ToBeScheduled;
					break;
				case SmsStatus.Sending: status = SmsStatus.ToBeSent;
					break;
				case SmsStatus.Cancelling: status = SmsStatus.ToBeCancelled;
					break;
				case SmsStatus.Querying: status = SmsStatus.ToBeQueried;
					break;
				case SmsStatus.Modifying: status = SmsStatus.ToBeModified;
					break;

				// return from successful to previous current status
				case SmsStatus.Scheduled: status = SmsStatus.ToBeScheduled;
					break;
				case SmsStatus.Sent: status = SmsStatus.ToBeSent;
					break;
				case SmsStatus.Cancelled: status = SmsStatus.ToBeCancelled;
					break;
				case SmsStatus.Queried: status = SmsStatus.ToBeQueried;
					break;
				case SmsStatus.Modified: status = SmsStatus.ToBeModified;
					break;
			}
		}
	}
}

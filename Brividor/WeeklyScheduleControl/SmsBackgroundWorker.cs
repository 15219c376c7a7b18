using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using Brividor.SmsProviderGateway;

namespace Brividor.WeeklyScheduleControl
{
    /// <summary>
    /// This class handles the sending and cancelling of sms 
    /// messages as a background task
    /// </summary>
    public class SmsBackgroundWorker : BackgroundWorker
    {
        /// <summary>
        /// Counts only messages whose gateway call returned HTTP OK.
        /// </summary>
        int _totalSmsProcessed = 0;
        SmsBaseGateway _gateway = null;

        /// <summary>
        /// Bulk off new updates into a queue
        /// </summary>
        private Queue<Sms> _internalQueue = new Queue<Sms>();

        /// <summary>
        /// The object to lock with when accessing critical data
        /// </summary>
        private object _lock = new object();

        /// <summary>
        /// The only constructor we need. This constructor
        /// sets up the gateway which our background worker
        /// instance will use to send sms messages. The 
        /// worker provides progress reports.
        /// </summary>
        /// <param name="gateway">A different gateway can be provided</param>
        public SmsBackgroundWorker(SmsBaseGateway gateway)
        {
            this._gateway = gateway;
            WorkerReportsProgress = true;
        }   

        /// <summary>
        /// Provide access to the total sms processed
        /// </summary>
        public int TotalSmsProcessed
        {
            get
            {
                lock (_lock)
                {
                    return _totalSmsProcessed;
                }
            }
        }

        /// <summary>
        /// Provide access to the number of sms remaining to be
        /// processed in the background worker
        /// </summary>
        public int SmsToProcess
        {
            get
            {
                // Queue reads lock on the queue itself, so this count can be taken without holding
                // _lock.
                lock (_internalQueue)
                {
                    return _internalQueue.Count;
                }
            }
        }
        
        /// <summary>
        /// Instruct the background worker to perform a sms action. 
        /// This can include sending a new message, cancelling 
        /// a future message or querying the gateway for information 
        /// on an sms. If the background worker is currently busy 
        /// with something else, then the sms provided will be 
        /// queued
        /// </summary>
        /// <param name="sms">The sms we want to provide information about</param>
        /// <returns></returns>
        public bool PerformSmsAction(Sms sms)
        {
            // _lock makes the IsBusy check and the start or enqueue one step, so a message cannot
            // slip between them.
            lock (_lock)
            {
                if (IsBusy)
                {
                    lock (_internalQueue)
                    {
                        _internalQueue.Enqueue(sms);
                    }
                    // False means the message was queued; OnRunWorkerCompleted starts it later.
                    return false;
                }
                else
                {
                    // An exception from RunWorkerAsync is swallowed, and the method still returns
                    // true.
                    try
                    { 
                        this.RunWorkerAsync(sms);
                    }
                    catch(Exception)
                    {
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// Queue a bunch of sms messages in the background task
        /// and then initiate the processing of the first one.
        /// </summary>
        /// <param name="smsList">The list of Sms messages to be queued</param>
        /// <returns>true if we have dequeued an sms, has to be false if the worker was already busy</returns>
        public bool PerformBulkSmsAction(List<Sms> smsList)
        {
            lock (_lock)
            {
                Sms ToDequeue;
                lock (_internalQueue)
                {
                    // Messages are queued before the busy check, so all of them are processed
                    // either way.
                    foreach (Sms s in smsList)
                        _internalQueue.Enqueue(s);

                    if (IsBusy) 
                        return false;

                    // The first of the queued messages is run now; a non-empty list is required,
                    // because Dequeue throws on an empty queue.
                    ToDequeue = _internalQueue.Dequeue();
                }
                this.RunWorkerAsync(ToDequeue);
                return true;
            }
        }

        /// <summary>
        /// Run the worker task asynchronously (we've been provided 
        /// with a message) so process it.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDoWork(System.ComponentModel.DoWorkEventArgs e)
        {
            Sms message = (Sms)e.Argument;

            SmsProcessingState state = new SmsProcessingState();
            state.relevantSms = message;

            lock (_lock)
            {
                state.smsSent = _totalSmsProcessed;
            }

            lock (_internalQueue)
            {
                // Adds one for the message now running, which has already left the queue.
                state.smsToSend = _internalQueue.Count + 1;
            }
            
            state.statusMessage = "Commencing Async: Processing Sms Message";
            ReportProgress(0, state);

            // Check if the process should be cancelled.
            if (CancellationPending)
            {
                state.statusMessage = "Sms processing cancelled.";
                e.Cancel = true;
                message.success = false;
                e.Result = state;
                return;
            }

            state.statusMessage = "Commencing Http Request: " + message.clientAssignedID;
            // Marks the message as processing before the gateway call; the request is chosen by the
            // status it came with.
            SmsStatus requestedStatus = message.status;
            message.SetProcessing();
            ReportProgress(50, state);

            SmsRequestResult message_result = null;
            switch (requestedStatus)
            {
                // A reminder to be sent by the provider at its scheduled time.
                case SmsStatus.ToBeScheduled:
                    message_result = _gateway.SendSms(message.messageText, message.destination, message.clientAssignedID, message.scheduledDateTime);
                break;

                case SmsStatus.ToBeCancelled:
                // The following is called when we want to cancel a scheduled
                // message
                    message_result = _gateway.CancelScheduledMessage(message.clientAssignedID);
                break;

                // An ERROR status cancels and then resends with the original schedule; only the
                // SendSms result is kept.
                case SmsStatus.Error:
                // The following occurs when we wanted to cancel a message
                // but it returned an error. Resend the same message (as though
                // it were in the original state)
                    message_result = _gateway.CancelScheduledMessage(message.clientAssignedID);
                    message_result = _gateway.SendSms(message.messageText, message.destination, message.clientAssignedID, message.scheduledDateTime);
                break;

                // A FAILED status only queries the gateway; success then depends on that query
                // returning OK.
                case SmsStatus.Failed:
                    message_result = _gateway.QueryMessageStatus(message.clientAssignedID);
                break;

                case SmsStatus.QueryOutbox:
                    message_result = _gateway.CancelScheduledMessage(message.clientAssignedID);
                    message_result = _gateway.SendSms(message.messageText, message.destination, message.clientAssignedID, message.scheduledDateTime);
                break;

                // NOT_SAVED sends without a scheduled time, unlike the ERROR and QUERY_OUTBOX
                // paths.
                case SmsStatus.NotSaved:      
                    message_result = _gateway.CancelScheduledMessage(message.clientAssignedID);
                    message_result = _gateway.SendSms(message.messageText, message.destination, message.clientAssignedID);
                break;
            }

            // A null result covers any status the switch does not handle, and such messages count
            // as failures.
            if (message_result == null)
            {
                message.success = false;
            }
            else if (message_result.responseCode == HttpStatusCode.OK)
            {
                message.success = true;
                message.SetSuccess();
                // Only this thread writes the counter; TotalSmsProcessed reads it under _lock.
                _totalSmsProcessed++;
            }
            else
            {
                message.success = false;
            }

            lock (_lock)
            {
                e.Result = state;
                // A cancellation requested during the HTTP call is still reported, even after a
                // successful send.
                if (CancellationPending)
                {
                    state.statusMessage = "Sms processing cancelled.";
                    e.Cancel = true;
                }
            }
        }//onDoWork

        /// <summary>
        /// Process the effects of the completion of the RunWorkerAsync call.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnRunWorkerCompleted(System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // if for example, the background process cancels itself instead of broadcasting it through CancellationPending
            // it isn't detected, hence we should cover for this case
            Sms toSend = null;
            // A cancelled run neither retries nor takes the next queued message, so the queue
            // stays put until another action starts the worker.
            if (e.Cancelled)
            {
                base.OnRunWorkerCompleted(e);
                return;
            }
            if (e.Error != null)
            {
                // After a worker exception, the failed message is not retried and base completion
                // is not raised (its handler reads Result), but queued messages still start.
                LogHelper.LogException(e.Error);
            }

            // look for failures and re-queue a message if it is failing
            // and attempts are less than 4
            Sms targetMessage = e.Error == null ? ((SmsProcessingState)e.Result).relevantSms : null;
            // A failed message is retried up to four attempts before the queue moves on;
            // ResetState must return it to a status the switch handles.
            if (targetMessage != null && !targetMessage.success)
            {
                if (targetMessage.TimesAttemptedProcessing < 4)
                {
                    targetMessage.ResetState();
                    // Retrying restarts the worker at once, so queued messages wait behind every
                    // retry.
                    this.RunWorkerAsync(targetMessage);
                    base.OnRunWorkerCompleted(e);
                    return;
                }
                //else force fall through
            }

            // if we have message in the queue
            // then dequeue it and send it
            lock (_internalQueue)
            {
                if (_internalQueue.Count > 0)
                {
                    toSend = _internalQueue.Dequeue();
                }
            }

            // send the remaining sms
            if (toSend != null)
            {
                // Starting the next message from the completion handler chains the queue one
                // message at a time.
                RunWorkerAsync(toSend);
            }

            if (e.Error == null)
                base.OnRunWorkerCompleted(e);
        }
    }
}

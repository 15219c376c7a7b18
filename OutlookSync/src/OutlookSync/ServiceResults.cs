/*
 * Typed completion arguments for the asynchronous SOAP calls. Each class keeps the object array
 * handed over when the call completes and exposes its first element, cast to the call's return
 * type, as Result. Reading Result first rethrows a failure or a cancellation from the base class,
 * so a handler that must not throw checks Error or Cancelled before reading it. Delegates whose
 * argument is the plain AsyncCompletedEventArgs belong to calls with no return value. The classes
 * here share names with those in DoctorsOfficeInstaller.it.doctorsoffice.www but are separate
 * types.
 */
namespace OutlookSync
{
    using System;
    using System.ComponentModel;

    // Completion handlers and results of the asynchronous calls of the key generator and
    // survey SOAP clients (KeyGeneratorService, SurveyService).

    /// <remarks/>
    public delegate void ResultHandler1(object sender, IntResultArgs e);

    /// <remarks/>
    public delegate void ResultHandler2(object sender, StringResultArgs3 e);

    /// <remarks/>
    public delegate void ResultHandler3(object sender, IntResultArgs7 e);

    /// <remarks/>
    public delegate void SendInstallationLogv2CompletedEventHandler(object sender, AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void ResultHandler5(object sender, IntResultArgs3 e);

    /// <remarks/>
    public delegate void ResultHandler6(object sender, IntResultArgs2 e);

    /// <remarks/>
    public delegate void SendMailToRecipientCompletedEventHandler(object sender, SendMailToRecipientCompletedEventArgs e);

    /// <remarks/>
    public delegate void SendInstallationLogCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void LogWebServiceCompletedEventHandler(object sender, LogWebServiceCompletedEventArgs e);

    /// <remarks/>
    public delegate void ResultHandler10(object sender, IntResultArgs6 e);

    /// <remarks/>
    public delegate void ResultHandler11(object sender, IntResultArgs4 e);

    /// <remarks/>
    public delegate void LogWebServicev2CompletedEventHandler(object sender, LogWebServicev2CompletedEventArgs e);

    /// <remarks/>
    public delegate void ResultHandler13(object sender, IntArrayResultArgs e);

    /// <remarks/>
    public delegate void SendAnythingCompletedEventHandler(object sender, SendAnythingCompletedEventArgs e);

    /// <remarks/>
    public delegate void SendAnythingViaMailCompletedEventHandler(object sender, SendAnythingViaMailCompletedEventArgs e);

    /// <remarks/>
    public delegate void ResultHandler16(object sender, StringResultArgs e);

    /// <remarks/>
    public delegate void SendAnythingv2CompletedEventHandler(object sender, SendAnythingv2CompletedEventArgs e);

    /// <remarks/>
    public delegate void WhyDoYouUninstallCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void ResultHandler19(object sender, StringResultArgs2 e);

    /// <remarks/>
    public delegate void ResultHandler20(object sender, BoolResultArgs2 e);

    /// <remarks/>
    public delegate void HowWeFoundYouSurveyCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void ResultHandler22(object sender, StringResultArgs4 e);

    /// <remarks/>
    public delegate void UpdateGeneralStuffCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void ResultHandler24(object sender, IntResultArgs5 e);

    /// <remarks/>
    public delegate void ResultHandler25(object sender, BoolResultArgs e);

    /// <remarks/>
    public delegate void ResultHandler26(object sender, AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void ResultHandler27(object sender, StringResultArgs5 e);

    /// <remarks/>
    public partial class IntResultArgs : AsyncCompletedEventArgs
    {
        /// <summary>
        /// Holds the call's return values in order; Result reads element 0 only.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Internal, so only this assembly can build one. The base class keeps the error, the
        /// cancel flag and the state token the caller gave to the asynchronous call.
        /// </summary>
        internal IntResultArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>What GetNextFreeIdTest returned.</summary>
        public int Result
        {
            get
            {
                // Throws InvalidOperationException when Cancelled is set, and
                // TargetInvocationException wrapping Error when Error is set, before the array is
                // touched.
                this.RaiseExceptionIfNecessary();
                // This is an unbox, so element 0 must be a boxed int or the cast throws. A null
                // element throws NullReferenceException.
                return ((int)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    public partial class StringResultArgs3 : AsyncCompletedEventArgs
    {
        private object[] results;

        /// <summary>
        /// The array is kept by reference, not copied, so a later change to it shows in Result.
        /// </summary>
        internal StringResultArgs3(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>What CheckActivation returned.</summary>
        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                // A string cast lets null through, so a handler can get null here without any
                // error.
                return ((string)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    public partial class IntResultArgs7 : AsyncCompletedEventArgs
    {
        private object[] results;

        internal IntResultArgs7(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            // Stored as given. A null array is accepted here and fails only when Result reads
            // element 0.
            this.results = results;
        }

        /// <summary>What UpdateLicenseVersion returned.</summary>
        public int Result
        {
            get
            {
                // A cancelled call ends here with InvalidOperationException even if the array
                // holds a value.
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    public partial class IntResultArgs3 : AsyncCompletedEventArgs
    {
        /// <summary>
        /// For an int return, element 0 holds the value boxed.
        /// </summary>
        private object[] results;

        internal IntResultArgs3(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>What GetNextFreeId returned.</summary>
        public int Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                // For example, a boxed 42 yields 42, but a boxed long 42 throws
                // InvalidCastException, because unboxing needs the exact type.
                return ((int)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    public partial class IntResultArgs2 : AsyncCompletedEventArgs
    {
        private object[] results;

        internal IntResultArgs2(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>What GetNextFreeIdTest2 returned.</summary>
        public int Result
        {
            get
            {
                // A handler that must not throw checks e.Error and e.Cancelled first, since this
                // line rethrows either.
                this.RaiseExceptionIfNecessary();
                // The same unboxing rule applies as for the other int results.
                return ((int)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    public partial class SendMailToRecipientCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        /// <summary>
        /// userState is the object passed to the asynchronous call. It comes back as UserState so a
        /// handler can tell overlapping calls apart.
        /// </summary>
        internal SendMailToRecipientCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>What SendMailToRecipient returned.</summary>
        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                // The string is returned as sent back; an empty string and null both pass without
                // an error.
                return ((string)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    public partial class LogWebServiceCompletedEventArgs : AsyncCompletedEventArgs
    {
        /// <summary>
        /// Element 0 is the only one read; any further elements are ignored.
        /// </summary>
        private object[] results;

        internal LogWebServiceCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>What LogWebService returned.</summary>
        public string Result
        {
            get
            {
                // On a failed call this throws TargetInvocationException, with the original error
                // as its InnerException.
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    public partial class IntResultArgs6 : AsyncCompletedEventArgs
    {
        private object[] results;

        internal IntResultArgs6(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>What Test returned.</summary>
        public int Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                // int has no null, so a missing value does not come out as 0 but throws instead.
                return ((int)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    public partial class IntResultArgs4 : AsyncCompletedEventArgs
    {
        private object[] results;

        internal IntResultArgs4(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            // Nothing is checked here; a wrong or short array shows up only when Result is read.
            this.results = results;
        }

        /// <summary>What UpdateActivation returned.</summary>
        public int Result
        {
            get
            {
                // The check runs on each read, so every read of a failed result throws again.
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    public partial class LogWebServicev2CompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal LogWebServicev2CompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>What LogWebServicev2 returned.</summary>
        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                // A string cast does not convert: a non-string element throws
                // InvalidCastException.
                return ((string)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    public partial class IntArrayResultArgs : AsyncCompletedEventArgs
    {
        /// <summary>
        /// Element 0 holds the whole returned array, not its items.
        /// </summary>
        private object[] results;

        internal IntArrayResultArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>What GetAlreadyGivenTans returned.</summary>
        public int[] Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                // A reference cast, so the same array comes back on each read, not a copy. A
                // handler that changes it changes it for every later reader. A null element gives
                // null.
                return ((int[])(this.results[0]));
            }
        }
    }

    /// <remarks/>
    public partial class SendAnythingCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal SendAnythingCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            // Only the reference is stored; the caller keeps ownership of the array.
            this.results = results;
        }

        /// <summary>What SendAnything returned.</summary>
        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                // The string passes through unchanged; any parsing of it is up to the handler.
                return ((string)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    public partial class SendAnythingViaMailCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal SendAnythingViaMailCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>What SendAnythingViaMail returned.</summary>
        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                // When the read succeeds, the value is whatever string the call returned, possibly
                // null.
                return ((string)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    public partial class StringResultArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal StringResultArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>What CreateTemporarySerialWithVersion returned.</summary>
        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                // Same rule as the other string results: the call must have succeeded, and null
                // passes through.
                return ((string)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    public partial class SendAnythingv2CompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal SendAnythingv2CompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>What SendAnythingv2 returned.</summary>
        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                // Reading this inside a handler without checking Error first turns a failed call
                // into an exception in the handler.
                return ((string)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    public partial class StringResultArgs2 : AsyncCompletedEventArgs
    {
        private object[] results;

        internal StringResultArgs2(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>What CreateTemporarySerial returned.</summary>
        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                // Element 0 is returned as is, with no trimming or checking of its content.
                return ((string)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    public partial class BoolResultArgs2 : AsyncCompletedEventArgs
    {
        private object[] results;

        internal BoolResultArgs2(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>What CheckDisabled returned.</summary>
        public bool Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                // Unboxes to bool. A null element throws, so a missing answer never reads as
                // false.
                return ((bool)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    public partial class StringResultArgs4 : AsyncCompletedEventArgs
    {
        private object[] results;

        internal StringResultArgs4(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>What AddActivation returned.</summary>
        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                // If both Error and Cancelled are unset, the value is read directly.
                return ((string)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    public partial class IntResultArgs5 : AsyncCompletedEventArgs
    {
        private object[] results;

        internal IntResultArgs5(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>What CheckLicenseVersion returned.</summary>
        public int Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                // Needs a boxed int exactly, the same as the other int results.
                return ((int)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    public partial class BoolResultArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal BoolResultArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>What UpdateGivenTo returned.</summary>
        public bool Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                // An exact boxed bool is needed; any other type throws InvalidCastException.
                return ((bool)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    public partial class StringResultArgs5 : AsyncCompletedEventArgs
    {
        private object[] results;

        internal StringResultArgs5(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>What DeleteActivation returned.</summary>
        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                // The same order holds here as in every class above: rethrow first, then cast
                // element 0.
                return ((string)(this.results[0]));
            }
        }
    }
}

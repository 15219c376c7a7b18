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
    public delegate void ResultHandler4(object sender, AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void ResultHandler5(object sender, IntResultArgs3 e);

    /// <remarks/>
    public delegate void ResultHandler6(object sender, IntResultArgs2 e);

    /// <remarks/>
    public delegate void ResultHandler7(object sender, SummaryCompletedEventArgs e);

    /// <remarks/>
    public delegate void ResultHandler8(object sender, AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void ResultHandler9(object sender, ContentCompletedEventArgs e);

    /// <remarks/>
    public delegate void ResultHandler10(object sender, IntResultArgs6 e);

    /// <remarks/>
    public delegate void ResultHandler11(object sender, IntResultArgs4 e);

    /// <remarks/>
    public delegate void ResultHandler12(object sender, NameCompletedEventArgs e);

    /// <remarks/>
    public delegate void ResultHandler13(object sender, IntArrayResultArgs e);

    /// <remarks/>
    public delegate void ResultHandler14(object sender, TextCompletedEventArgs e);

    /// <remarks/>
    public delegate void ResultHandler15(object sender, ValueCompletedEventArgs e);

    /// <remarks/>
    public delegate void ResultHandler16(object sender, StringResultArgs e);

    /// <remarks/>
    public delegate void ResultHandler17(object sender, MessageCompletedEventArgs e);

    /// <remarks/>
    public delegate void ResultHandler18(object sender, AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void ResultHandler19(object sender, StringResultArgs2 e);

    /// <remarks/>
    public delegate void ResultHandler20(object sender, BoolResultArgs2 e);

    /// <remarks/>
    public delegate void ResultHandler21(object sender, AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void ResultHandler22(object sender, StringResultArgs4 e);

    /// <remarks/>
    public delegate void ResultHandler23(object sender, AsyncCompletedEventArgs e);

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
        private object[] results;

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
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    public partial class StringResultArgs3 : AsyncCompletedEventArgs
    {
        private object[] results;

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
            this.results = results;
        }

        /// <summary>What UpdateLicenseVersion returned.</summary>
        public int Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    public partial class IntResultArgs3 : AsyncCompletedEventArgs
    {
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
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    public partial class SummaryCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal SummaryCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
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
                return ((string)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    public partial class ContentCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal ContentCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>What LogWebService returned.</summary>
        public string Result
        {
            get
            {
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
            this.results = results;
        }

        /// <summary>What UpdateActivation returned.</summary>
        public int Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    public partial class NameCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal NameCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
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
                return ((string)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    public partial class IntArrayResultArgs : AsyncCompletedEventArgs
    {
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
                return ((int[])(this.results[0]));
            }
        }
    }

    /// <remarks/>
    public partial class TextCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal TextCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>What SendAnything returned.</summary>
        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    public partial class ValueCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal ValueCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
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
                return ((string)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    public partial class MessageCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal MessageCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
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
                return ((string)(this.results[0]));
            }
        }
    }
}

/*
 * Event argument classes that carry the outcome of the SMS service's asynchronous calls back to
 * their handlers. Each class keeps the object array of results it is built with. Its Result
 * property first lets the base class throw on error or cancellation, then casts the first element
 * to that call's return type.
 */
namespace BulkEmail.WithNameService {
    // The completion delegates and event arguments the proxy names, in the generated proxies' shape.
    public delegate void GetSMSStatusCompletedEventHandler(object sender, GetSMSStatusCompletedEventArgs e);

    public partial class GetSMSStatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// The call's return values; only element 0, the method's return value, is ever read.
        /// </summary>
        private object[] results;
        /// <summary>
        /// Internal, so only code in this assembly builds these arguments; the error, cancel flag
        /// and user state go to the base class.
        /// </summary>
        internal GetSMSStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public System.Data.DataTable Result {
            get {
                // Throws TargetInvocationException wrapping Error when the call failed, and
                // InvalidOperationException when it was cancelled, so a value is returned only
                // after success.
                this.RaiseExceptionIfNecessary();
                // A null element gives a null table; an element of another type throws
                // InvalidCastException.
                return ((System.Data.DataTable)(this.results[0]));
            }
        }
    }

    public delegate void GetWithNamePointsByUserNameCompletedEventHandler(object sender, GetWithNamePointsByUserNameCompletedEventArgs e);

    public partial class GetWithNamePointsByUserNameCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetWithNamePointsByUserNameCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// Unboxing needs a boxed long exactly: a boxed int throws InvalidCastException, and null
        /// throws NullReferenceException.
        /// </summary>
        public long Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((long)(this.results[0]));
            }
        }
    }

    public delegate void GetWithNameReportsByDateCompletedEventHandler(object sender, GetWithNameReportsByDateCompletedEventArgs e);

    public partial class GetWithNameReportsByDateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetWithNameReportsByDateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// The report by date and the report by sender ID both return a DataTable, read the same
        /// way as the status call.
        /// </summary>
        public System.Data.DataTable Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataTable)(this.results[0]));
            }
        }
    }

    public delegate void GetWithNameReportsBySenderIDCompletedEventHandler(object sender, GetWithNameReportsBySenderIDCompletedEventArgs e);

    public partial class GetWithNameReportsBySenderIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetWithNameReportsBySenderIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public System.Data.DataTable Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataTable)(this.results[0]));
            }
        }
    }

    public delegate void SendBulkWithNameSMSCompletedEventHandler(object sender, SendBulkWithNameSMSCompletedEventArgs e);

    public partial class SendBulkWithNameSMSCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal SendBulkWithNameSMSCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// A string result passes through as it is, null included.
        /// </summary>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    public delegate void SendScheduleWithNameSMSCompletedEventHandler(object sender, SendScheduleWithNameSMSCompletedEventArgs e);

    public partial class SendScheduleWithNameSMSCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal SendScheduleWithNameSMSCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// This uses the same check and cast as the bulk send; the two classes differ only in which
        /// call they report.
        /// </summary>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
}

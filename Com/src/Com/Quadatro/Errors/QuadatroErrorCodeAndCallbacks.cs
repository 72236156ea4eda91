/*
 * Makes a Java error-code enum and a set of Java listener and callback interfaces usable from C#
 * through JNI bindings. Each enum constant is fetched on demand from the matching static field of
 * the Java class and wrapped as a managed peer. ValueOf and Values forward to the enum's static
 * valueOf and values methods. Every field and method lookup on the enum goes through the single
 * static _members table, which names the Java class once for the whole type. The Register
 * attributes pair each C# member with its Java name and JNI signature, and on the interfaces also
 * name the connector that routes Java calls to a C# implementation; ErrorCallback adds an onResult
 * overload that takes an error, next to the generic Callback one.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Quadatro.Errors
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.quadatro.errors']/class[@name='QuadatroErrorCode']"
    [Register("com/quadatro/errors/QuadatroErrorCode", DoNotGenerateAcw = true)]
    public sealed partial class QuadatroErrorCode : global::Java.Lang.Enum
    {

        // Metadata.xml XPath field reference: path="/api/package[@name='com.quadatro.errors']/class[@name='QuadatroErrorCode']/field[@name='QUADATRO_NOT_INITIALIZED']"
        [Register("QUADATRO_NOT_INITIALIZED")]
        public static global::Com.Quadatro.Errors.QuadatroErrorCode QuadatroNotInitialized {
            get {
                // Reads the Java static field through _members using an ID of the form
                // "FIELDNAME.Ltype;": the part before the dot must equal the Java field name, and
                // the part after is the JNI descriptor of the enum class. GetObject then wraps the
                // returned handle, and because of TransferLocalRef it takes over the local
                // reference, so the binding releases it instead of leaving it to pile up in the
                // current JNI frame.
                return global::Java.Lang.Object.GetObject<global::Com.Quadatro.Errors.QuadatroErrorCode>(_members.StaticFields.GetObjectValue("QUADATRO_NOT_INITIALIZED.Lcom/quadatro/errors/QuadatroErrorCode;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.quadatro.errors']/class[@name='QuadatroErrorCode']/field[@name='ANALYTICS_DISABLED']"
        [Register("ANALYTICS_DISABLED")]
        public static global::Com.Quadatro.Errors.QuadatroErrorCode AnalyticsDisabled {
            get {
                // Same pattern as QuadatroNotInitialized. The field is read through JNI again on
                // every get, so code that checks the same code many times can hold the result in a
                // local.
                return global::Java.Lang.Object.GetObject<global::Com.Quadatro.Errors.QuadatroErrorCode>(_members.StaticFields.GetObjectValue("ANALYTICS_DISABLED.Lcom/quadatro/errors/QuadatroErrorCode;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.quadatro.errors']/class[@name='QuadatroErrorCode']/field[@name='AUTHENTICATION_ERROR']"
        [Register("AUTHENTICATION_ERROR")]
        public static global::Com.Quadatro.Errors.QuadatroErrorCode AuthenticationError {
            get {
                // The C# property name can change freely. The string passed to GetObjectValue must
                // keep matching the Java field, though; a mismatch is not caught when compiling
                // and only fails when the getter first runs.
                return global::Java.Lang.Object.GetObject<global::Com.Quadatro.Errors.QuadatroErrorCode>(_members.StaticFields.GetObjectValue("AUTHENTICATION_ERROR.Lcom/quadatro/errors/QuadatroErrorCode;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.quadatro.errors']/class[@name='QuadatroErrorCode']/field[@name='BAD_REQUEST']"
        [Register("BAD_REQUEST")]
        public static global::Com.Quadatro.Errors.QuadatroErrorCode BadRequest {
            get {
                // Like every constant here, the descriptor after the dot names
                // com/quadatro/errors/QuadatroErrorCode, so the field is read as an object of the
                // enum class and GetObject casts it to this managed type.
                return global::Java.Lang.Object.GetObject<global::Com.Quadatro.Errors.QuadatroErrorCode>(_members.StaticFields.GetObjectValue("BAD_REQUEST.Lcom/quadatro/errors/QuadatroErrorCode;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.quadatro.errors']/class[@name='QuadatroErrorCode']/field[@name='BILLING_ERROR']"
        [Register("BILLING_ERROR")]
        public static global::Com.Quadatro.Errors.QuadatroErrorCode BillingError {
            get {
                // Only the name segment differs between these getters. A new constant copied from
                // one of them needs both the Register name and the field ID string changed, or it
                // reads the old field.
                return global::Java.Lang.Object.GetObject<global::Com.Quadatro.Errors.QuadatroErrorCode>(_members.StaticFields.GetObjectValue("BILLING_ERROR.Lcom/quadatro/errors/QuadatroErrorCode;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.quadatro.errors']/class[@name='QuadatroErrorCode']/field[@name='BILLING_NETWORK_ERROR']"
        [Register("BILLING_NETWORK_ERROR")]
        public static global::Com.Quadatro.Errors.QuadatroErrorCode BillingNetworkError {
            get {
                // Nothing is cached on the managed side; the value always comes from the Java
                // class, whose static initialisation happens inside the JVM on first access.
                return global::Java.Lang.Object.GetObject<global::Com.Quadatro.Errors.QuadatroErrorCode>(_members.StaticFields.GetObjectValue("BILLING_NETWORK_ERROR.Lcom/quadatro/errors/QuadatroErrorCode;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.quadatro.errors']/class[@name='QuadatroErrorCode']/field[@name='BILLING_SERVICE_DISCONNECTED']"
        [Register("BILLING_SERVICE_DISCONNECTED")]
        public static global::Com.Quadatro.Errors.QuadatroErrorCode BillingServiceDisconnected {
            get {
                // The _members table this getter uses is a static readonly field, so C#
                // initialises it before any of these getters can run.
                return global::Java.Lang.Object.GetObject<global::Com.Quadatro.Errors.QuadatroErrorCode>(_members.StaticFields.GetObjectValue("BILLING_SERVICE_DISCONNECTED.Lcom/quadatro/errors/QuadatroErrorCode;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.quadatro.errors']/class[@name='QuadatroErrorCode']/field[@name='BILLING_SERVICE_TIMEOUT']"
        [Register("BILLING_SERVICE_TIMEOUT")]
        public static global::Com.Quadatro.Errors.QuadatroErrorCode BillingServiceTimeout {
            get {
                // Holds the same JNI field-read-then-wrap sequence as the others, with
                // BILLING_SERVICE_TIMEOUT as the field name.
                return global::Java.Lang.Object.GetObject<global::Com.Quadatro.Errors.QuadatroErrorCode>(_members.StaticFields.GetObjectValue("BILLING_SERVICE_TIMEOUT.Lcom/quadatro/errors/QuadatroErrorCode;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.quadatro.errors']/class[@name='QuadatroErrorCode']/field[@name='BILLING_SERVICE_UNAVAILABLE']"
        [Register("BILLING_SERVICE_UNAVAILABLE")]
        public static global::Com.Quadatro.Errors.QuadatroErrorCode BillingServiceUnavailable {
            get {
                // The position of a getter in this class has no effect on the constant's Java
                // ordinal; Values returns constants in the order the Java class declares them.
                return global::Java.Lang.Object.GetObject<global::Com.Quadatro.Errors.QuadatroErrorCode>(_members.StaticFields.GetObjectValue("BILLING_SERVICE_UNAVAILABLE.Lcom/quadatro/errors/QuadatroErrorCode;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.quadatro.errors']/class[@name='QuadatroErrorCode']/field[@name='BILLING_UNAVAILABLE']"
        [Register("BILLING_UNAVAILABLE")]
        public static global::Com.Quadatro.Errors.QuadatroErrorCode BillingUnavailable {
            get {
                return global::Java.Lang.Object.GetObject<global::Com.Quadatro.Errors.QuadatroErrorCode>(_members.StaticFields.GetObjectValue("BILLING_UNAVAILABLE.Lcom/quadatro/errors/QuadatroErrorCode;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.quadatro.errors']/class[@name='QuadatroErrorCode']/field[@name='CURRENT_SUBSCRIPTION_TO_UPDATE_NOT_FOUND_IN_HISTORY']"
        [Register("CURRENT_SUBSCRIPTION_TO_UPDATE_NOT_FOUND_IN_HISTORY")]
        public static global::Com.Quadatro.Errors.QuadatroErrorCode CurrentSubscriptionToUpdateNotFoundInHistory {
            get {
                // The longest field name in the set; the ID string must repeat it character for
                // character, followed by the same enum descriptor.
                return global::Java.Lang.Object.GetObject<global::Com.Quadatro.Errors.QuadatroErrorCode>(_members.StaticFields.GetObjectValue("CURRENT_SUBSCRIPTION_TO_UPDATE_NOT_FOUND_IN_HISTORY.Lcom/quadatro/errors/QuadatroErrorCode;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.quadatro.errors']/class[@name='QuadatroErrorCode']/field[@name='DECODING_FAILED']"
        [Register("DECODING_FAILED")]
        public static global::Com.Quadatro.Errors.QuadatroErrorCode DecodingFailed {
            get {
                // Returns the Java constant for DECODING_FAILED wrapped as a QuadatroErrorCode
                // peer, with the local reference handed to the wrapper.
                return global::Java.Lang.Object.GetObject<global::Com.Quadatro.Errors.QuadatroErrorCode>(_members.StaticFields.GetObjectValue("DECODING_FAILED.Lcom/quadatro/errors/QuadatroErrorCode;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.quadatro.errors']/class[@name='QuadatroErrorCode']/field[@name='DEVELOPER_ERROR']"
        [Register("DEVELOPER_ERROR")]
        public static global::Com.Quadatro.Errors.QuadatroErrorCode DeveloperError {
            get {
                return global::Java.Lang.Object.GetObject<global::Com.Quadatro.Errors.QuadatroErrorCode>(_members.StaticFields.GetObjectValue("DEVELOPER_ERROR.Lcom/quadatro/errors/QuadatroErrorCode;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.quadatro.errors']/class[@name='QuadatroErrorCode']/field[@name='FEATURE_NOT_SUPPORTED']"
        [Register("FEATURE_NOT_SUPPORTED")]
        public static global::Com.Quadatro.Errors.QuadatroErrorCode FeatureNotSupported {
            get {
                // The Register attribute above carries the Java field name so the binding tools
                // can relate this property to FEATURE_NOT_SUPPORTED; the lookup itself uses only
                // the string in this line.
                return global::Java.Lang.Object.GetObject<global::Com.Quadatro.Errors.QuadatroErrorCode>(_members.StaticFields.GetObjectValue("FEATURE_NOT_SUPPORTED.Lcom/quadatro/errors/QuadatroErrorCode;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.quadatro.errors']/class[@name='QuadatroErrorCode']/field[@name='INVALID_JSON']"
        [Register("INVALID_JSON")]
        public static global::Com.Quadatro.Errors.QuadatroErrorCode InvalidJson {
            get {
                return global::Java.Lang.Object.GetObject<global::Com.Quadatro.Errors.QuadatroErrorCode>(_members.StaticFields.GetObjectValue("INVALID_JSON.Lcom/quadatro/errors/QuadatroErrorCode;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.quadatro.errors']/class[@name='QuadatroErrorCode']/field[@name='ITEM_ALREADY_OWNED']"
        [Register("ITEM_ALREADY_OWNED")]
        public static global::Com.Quadatro.Errors.QuadatroErrorCode ItemAlreadyOwned {
            get {
                // Reads ITEM_ALREADY_OWNED the same way; the handle from GetObjectValue is only
                // valid until GetObject takes ownership of it, so it is used in place and not
                // stored.
                return global::Java.Lang.Object.GetObject<global::Com.Quadatro.Errors.QuadatroErrorCode>(_members.StaticFields.GetObjectValue("ITEM_ALREADY_OWNED.Lcom/quadatro/errors/QuadatroErrorCode;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.quadatro.errors']/class[@name='QuadatroErrorCode']/field[@name='ITEM_NOT_OWNED']"
        [Register("ITEM_NOT_OWNED")]
        public static global::Com.Quadatro.Errors.QuadatroErrorCode ItemNotOwned {
            get {
                return global::Java.Lang.Object.GetObject<global::Com.Quadatro.Errors.QuadatroErrorCode>(_members.StaticFields.GetObjectValue("ITEM_NOT_OWNED.Lcom/quadatro/errors/QuadatroErrorCode;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.quadatro.errors']/class[@name='QuadatroErrorCode']/field[@name='ITEM_UNAVAILABLE']"
        [Register("ITEM_UNAVAILABLE")]
        public static global::Com.Quadatro.Errors.QuadatroErrorCode ItemUnavailable {
            get {
                return global::Java.Lang.Object.GetObject<global::Com.Quadatro.Errors.QuadatroErrorCode>(_members.StaticFields.GetObjectValue("ITEM_UNAVAILABLE.Lcom/quadatro/errors/QuadatroErrorCode;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.quadatro.errors']/class[@name='QuadatroErrorCode']/field[@name='NO_PRODUCT_IDS_FOUND']"
        [Register("NO_PRODUCT_IDS_FOUND")]
        public static global::Com.Quadatro.Errors.QuadatroErrorCode NoProductIdsFound {
            get {
                // Same static field read for NO_PRODUCT_IDS_FOUND.
                return global::Java.Lang.Object.GetObject<global::Com.Quadatro.Errors.QuadatroErrorCode>(_members.StaticFields.GetObjectValue("NO_PRODUCT_IDS_FOUND.Lcom/quadatro/errors/QuadatroErrorCode;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.quadatro.errors']/class[@name='QuadatroErrorCode']/field[@name='NO_PURCHASES_TO_RESTORE']"
        [Register("NO_PURCHASES_TO_RESTORE")]
        public static global::Com.Quadatro.Errors.QuadatroErrorCode NoPurchasesToRestore {
            get {
                return global::Java.Lang.Object.GetObject<global::Com.Quadatro.Errors.QuadatroErrorCode>(_members.StaticFields.GetObjectValue("NO_PURCHASES_TO_RESTORE.Lcom/quadatro/errors/QuadatroErrorCode;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.quadatro.errors']/class[@name='QuadatroErrorCode']/field[@name='PENDING_PURCHASE']"
        [Register("PENDING_PURCHASE")]
        public static global::Com.Quadatro.Errors.QuadatroErrorCode PendingPurchase {
            get {
                // Same static field read for PENDING_PURCHASE; the result is a Java.Lang.Enum
                // subclass, so Java enum members such as Name() and Ordinal() are available on it.
                return global::Java.Lang.Object.GetObject<global::Com.Quadatro.Errors.QuadatroErrorCode>(_members.StaticFields.GetObjectValue("PENDING_PURCHASE.Lcom/quadatro/errors/QuadatroErrorCode;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.quadatro.errors']/class[@name='QuadatroErrorCode']/field[@name='PRODUCT_NOT_FOUND']"
        [Register("PRODUCT_NOT_FOUND")]
        public static global::Com.Quadatro.Errors.QuadatroErrorCode ProductNotFound {
            get {
                return global::Java.Lang.Object.GetObject<global::Com.Quadatro.Errors.QuadatroErrorCode>(_members.StaticFields.GetObjectValue("PRODUCT_NOT_FOUND.Lcom/quadatro/errors/QuadatroErrorCode;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.quadatro.errors']/class[@name='QuadatroErrorCode']/field[@name='REQUEST_FAILED']"
        [Register("REQUEST_FAILED")]
        public static global::Com.Quadatro.Errors.QuadatroErrorCode RequestFailed {
            get {
                // Same static field read for REQUEST_FAILED.
                return global::Java.Lang.Object.GetObject<global::Com.Quadatro.Errors.QuadatroErrorCode>(_members.StaticFields.GetObjectValue("REQUEST_FAILED.Lcom/quadatro/errors/QuadatroErrorCode;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.quadatro.errors']/class[@name='QuadatroErrorCode']/field[@name='SERVER_ERROR']"
        [Register("SERVER_ERROR")]
        public static global::Com.Quadatro.Errors.QuadatroErrorCode ServerError {
            get {
                return global::Java.Lang.Object.GetObject<global::Com.Quadatro.Errors.QuadatroErrorCode>(_members.StaticFields.GetObjectValue("SERVER_ERROR.Lcom/quadatro/errors/QuadatroErrorCode;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.quadatro.errors']/class[@name='QuadatroErrorCode']/field[@name='UNKNOWN']"
        [Register("UNKNOWN")]
        public static global::Com.Quadatro.Errors.QuadatroErrorCode Unknown {
            get {
                // Same static field read for UNKNOWN, with the field name and descriptor joined by
                // a dot as in every other getter.
                return global::Java.Lang.Object.GetObject<global::Com.Quadatro.Errors.QuadatroErrorCode>(_members.StaticFields.GetObjectValue("UNKNOWN.Lcom/quadatro/errors/QuadatroErrorCode;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.quadatro.errors']/class[@name='QuadatroErrorCode']/field[@name='UNSUPPORTED_DATA']"
        [Register("UNSUPPORTED_DATA")]
        public static global::Com.Quadatro.Errors.QuadatroErrorCode UnsupportedData {
            get {
                return global::Java.Lang.Object.GetObject<global::Com.Quadatro.Errors.QuadatroErrorCode>(_members.StaticFields.GetObjectValue("UNSUPPORTED_DATA.Lcom/quadatro/errors/QuadatroErrorCode;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.quadatro.errors']/class[@name='QuadatroErrorCode']/field[@name='USER_CANCELED']"
        [Register("USER_CANCELED")]
        public static global::Com.Quadatro.Errors.QuadatroErrorCode UserCanceled {
            get {
                return global::Java.Lang.Object.GetObject<global::Com.Quadatro.Errors.QuadatroErrorCode>(_members.StaticFields.GetObjectValue("USER_CANCELED.Lcom/quadatro/errors/QuadatroErrorCode;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.quadatro.errors']/class[@name='QuadatroErrorCode']/field[@name='WRONG_PARAMETER']"
        [Register("WRONG_PARAMETER")]
        public static global::Com.Quadatro.Errors.QuadatroErrorCode WrongParameter {
            get {
                // Last constant in the set; any constant added to the Java enum is reachable here
                // only after a getter of this form is added, though Values and ValueOf still
                // return it.
                return global::Java.Lang.Object.GetObject<global::Com.Quadatro.Errors.QuadatroErrorCode>(_members.StaticFields.GetObjectValue("WRONG_PARAMETER.Lcom/quadatro/errors/QuadatroErrorCode;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }


        /// <summary>
        /// Raw JNI handle of the Java class, taken from the class reference that _members holds,
        /// for other binding code in this assembly that needs the class itself.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Hands the shared member table to the Java.Lang.Object base, so peer bookkeeping and JNI
        /// calls done by the base class use the same Java class as the getters above.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0051:Remove unused private members", Justification = "Field, property, and method rarely used.")]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get {
                return _members;
            }
        }

        /// <summary>
        /// Gives the base class the JNI handle of the Java class this binding stands for; it is the
        /// same handle that class_ref returns.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0051:Remove unused private members", Justification = "Field, property, and method rarely used.")]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Managed type paired with ThresholdClass; _members was built with
        /// typeof(QuadatroErrorCode), so this returns this type.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0051:Remove unused private members", Justification = "Field, property, and method rarely used.")]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object rather than creating one. transfer decides whether the new
        /// peer takes over, copies or leaves the handle; GetObject builds constants through a
        /// constructor of this shape.
        /// </summary>
        internal QuadatroErrorCode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


        // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.errors']/class[@name='QuadatroErrorCode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("valueOf", "(Ljava/lang/String;)Lcom/quadatro/errors/QuadatroErrorCode;", "")]
        public static unsafe global::Com.Quadatro.Errors.QuadatroErrorCode ValueOf (string value)
        {
            // Creates a Java string as a local reference. It must exist before the call and is
            // freed in the finally block whether or not valueOf succeeds.
            var native_value = global::Android.Runtime.JNIEnv.NewString (value);
            // Method ID joining the Java name with its JNI signature: one String argument and a
            // QuadatroErrorCode result.
            const string __id = "valueOf.(Ljava/lang/String;)Lcom/quadatro/errors/QuadatroErrorCode;";
            try {
                // A single argument slot on the stack, which is why the method is unsafe; the slot
                // lives only until the method returns, which is long enough for the synchronous
                // JNI call.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_value);
                // Calls the Java static valueOf. A Java exception thrown there for a name that
                // matches no constant propagates to the caller, after the finally block has freed
                // the string.
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                // Wraps the returned constant and gives the wrapper ownership of its local
                // reference, as the field getters do.
                return global::Java.Lang.Object.GetObject<global::Com.Quadatro.Errors.QuadatroErrorCode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Deletes the string's local reference. Without this, each call would leave one
                // reference behind until the JNI frame ends.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.errors']/class[@name='QuadatroErrorCode']/method[@name='values' and count(parameter)=0]"
        [Register ("values", "()[Lcom/quadatro/errors/QuadatroErrorCode;", "")]
        public static unsafe global::Com.Quadatro.Errors.QuadatroErrorCode[] Values ()
        {
            // Method ID for the Java values() method, which takes no arguments and returns an
            // array of the enum.
            const string __id = "values.()[Lcom/quadatro/errors/QuadatroErrorCode;";
            try {
                // null is passed for the argument pointer because values() takes no parameters.
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
                // Converts the Java array into a managed QuadatroErrorCode array, with each
                // element wrapped, and releases the array's local reference through
                // TransferLocalRef; the array comes back in Java declaration order.
                return (global::Com.Quadatro.Errors.QuadatroErrorCode[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Quadatro.Errors.QuadatroErrorCode));
            } finally {
            }
        }

        /// <summary>
        /// Built once per process. It ties the JNI class name to this managed type, and every field
        /// read, static call and threshold value above is looked up through it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/quadatro/errors/QuadatroErrorCode", typeof (QuadatroErrorCode));
    }
}
namespace Com.Quadatro.Listeners
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.quadatro.listeners']/interface[@name='OnProfileUpdatedListener']"
    [Register ("com/quadatro/listeners/OnProfileUpdatedListener", "", "Com.Quadatro.Listeners.IOnProfileUpdatedListenerInvoker")]
    public partial interface IOnProfileUpdatedListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.listeners']/interface[@name='OnProfileUpdatedListener']/method[@name='onProfileReceived' and count(parameter)=1 and parameter[1][@type='com.quadatro.models.QuadatroProfile']]"
        [Register ("onProfileReceived", "(Lcom/quadatro/models/QuadatroProfile;)V", "GetOnProfileReceived_Lcom_quadatro_models_QuadatroProfile_Handler:Com.Quadatro.Listeners.IOnProfileUpdatedListenerInvoker, Xamarin.Quadatro.Android")]
        void OnProfileReceived (global::Com.Quadatro.Models.QuadatroProfile profile);
    }
}
namespace Com.Quadatro.Utils
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.quadatro.utils']/interface[@name='QuadatroLogHandler']"
    [Register ("com/quadatro/utils/QuadatroLogHandler", "", "Com.Quadatro.Utils.IQuadatroLogHandlerInvoker")]
    public partial interface IQuadatroLogHandler : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.utils']/interface[@name='QuadatroLogHandler']/method[@name='onLogMessageReceived' and count(parameter)=2 and parameter[1][@type='com.quadatro.utils.QuadatroLogLevel'] and parameter[2][@type='java.lang.String']]"
        [Register ("onLogMessageReceived", "(Lcom/quadatro/utils/QuadatroLogLevel;Ljava/lang/String;)V", "GetOnLogMessageReceived_Lcom_quadatro_utils_QuadatroLogLevel_Ljava_lang_String_Handler:Com.Quadatro.Utils.IQuadatroLogHandlerInvoker, Xamarin.Quadatro.Android")]
        void OnLogMessageReceived (global::Com.Quadatro.Utils.QuadatroLogLevel level, string message);
    }

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.quadatro.utils']/interface[@name='Callback']"
    [Register ("com/quadatro/utils/Callback", "", "Com.Quadatro.Utils.ICallbackInvoker")]
    [global::Java.Interop.JavaTypeParameters (new string [] { "T" })]
    public partial interface ICallback : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.utils']/interface[@name='Callback']/method[@name='onResult' and count(parameter)=1 and parameter[1][@type='T']]"
        [Register ("onResult", "(Ljava/lang/Object;)V", "GetOnResult_Ljava_lang_Object_Handler:Com.Quadatro.Utils.ICallbackInvoker, Xamarin.Quadatro.Android")]
        void OnResult (global::Java.Lang.Object result);
    }

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.quadatro.utils']/interface[@name='ErrorCallback']"
    [Register ("com/quadatro/utils/ErrorCallback", "", "Com.Quadatro.Utils.IErrorCallbackInvoker")]
    public partial interface IErrorCallback : ICallback, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.utils']/interface[@name='ErrorCallback']/method[@name='onResult' and count(parameter)=1 and parameter[1][@type='com.quadatro.errors.QuadatroError']]"
        [Register ("onResult", "(Lcom/quadatro/errors/QuadatroError;)V", "GetOnResult_Lcom_quadatro_errors_QuadatroError_Handler:Com.Quadatro.Utils.IErrorCallbackInvoker, Xamarin.Quadatro.Android")]
        void OnResult (global::Com.Quadatro.Errors.QuadatroError result);
    }
}

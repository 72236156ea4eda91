/*
 * Binds a Java product discount phase for managed code. It covers a price, a number of periods, a
 * payment mode, a subscription period, and localized text for the period count and the period. The
 * public constructor turns its six arguments into JNI values, creates the Java object, and binds
 * this managed peer to it. Each getter then calls the matching Java getter nonvirtually and wraps
 * the result. The nested PaymentMode type binds a Java enum the same way the period unit enum
 * does: cached static field IDs, plus ValueOf and Values. The outer and nested types each keep
 * their own _members table, so each resolves methods against its own Java class.
 */
using Android.Runtime;
using Com.Quadatro.Models;
using Java.Interop;
using System;
using System.Text;

namespace Com.Quadatro.Models
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProductDiscountPhase']"
    [Register("com/quadatro/models/QuadatroProductDiscountPhase", DoNotGenerateAcw = true)]
    public sealed class QuadatroProductDiscountPhase : Java.Lang.Object
    {
        /// <summary>
        /// Java class handle from this type's _members. The nested PaymentMode declares its own
        /// class_ref, so its field lookups use the enum's class instead of this one.
        /// </summary>
        internal new static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "HeapAnalyzerThisMemberAccessesHeapSevereRule")]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            // Gives base-class helpers the peer table for this Java class.
            get { return _members; }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "HeapAnalyzerThisMemberAccessesHeapSevereRule")]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override IntPtr ThresholdClass {
            // With ThresholdType below, tells the Java.Lang.Object base which Java class and
            // managed type this peer corresponds to.
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "HeapAnalyzerThisMemberAccessesHeapSevereRule")]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java reference, such as the ones the getters of other types receive;
        /// transfer states how the base treats ownership of that reference.
        /// </summary>
        internal QuadatroProductDiscountPhase(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {}

        /// <summary>
        /// Resolves the Java class by its JNI name and caches instance-method IDs keyed by
        /// "name.signature" strings like "getNumberOfPeriods.()I". Here that key means
        /// getNumberOfPeriods, taking no parameters and returning int.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/quadatro/models/QuadatroProductDiscountPhase", typeof(QuadatroProductDiscountPhase));

        [global::Android.Runtime.Register(".ctor", "(Lcom/quadatro/models/QuadatroPaywallProduct$Price;ILcom/quadatro/models/QuadatroProductDiscountPhase$PaymentMode;Ljava/lang/String;Lcom/quadatro/models/QuadatroProductSubscriptionPeriod;Ljava/lang/String;)V", "")]
        public unsafe QuadatroProductDiscountPhase(global::Com.Quadatro.Models.QuadatroPaywallProduct.Price price, int numberOfPeriods, global::Com.Quadatro.Models.QuadatroProductDiscountPhase.PaymentMode paymentMode, string? localizedNumberOfPeriods, global::Com.Quadatro.Models.QuadatroProductSubscriptionPeriod subscriptionPeriod, string? localizedSubscriptionPeriod) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If a Java handle is already attached to this peer, the Java object exists and a
            // second one must not be created, so construction stops here.
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            // Both strings become Java local references before the try block. The finally block
            // deletes both of them whether creation succeeds or throws.
            IntPtr native_localizedNumberOfPeriods = JNIEnv.NewString (localizedNumberOfPeriods);
            IntPtr native_localizedSubscriptionPeriod = JNIEnv.NewString (localizedSubscriptionPeriod);
            try {
                // Six argument slots on the stack, in the exact order of the Java constructor
                // signature; reordering them would pass values to the wrong parameters.
                JniArgumentValue* __args = stackalloc JniArgumentValue [6];
                // A null managed wrapper is passed as IntPtr.Zero, which reaches Java as null.
                // Object arguments go in as their existing handles, without new references.
                __args [0] = new JniArgumentValue (price == null ? IntPtr.Zero : ((global::Java.Lang.Object) price).Handle);
                // numberOfPeriods is passed as a plain JNI int; the signature's "I" in second
                // position matches this slot.
                __args [1] = new JniArgumentValue (numberOfPeriods);
                __args [2] = new JniArgumentValue (paymentMode == null ? IntPtr.Zero : ((global::Java.Lang.Object) paymentMode).Handle);
                __args [3] = new JniArgumentValue (native_localizedNumberOfPeriods);
                __args [4] = new JniArgumentValue (subscriptionPeriod == null ? IntPtr.Zero : ((global::Java.Lang.Object) subscriptionPeriod).Handle);
                __args [5] = new JniArgumentValue (native_localizedSubscriptionPeriod);
                // Starts creating the Java instance with the full constructor signature and the
                // runtime type of this peer.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/quadatro/models/QuadatroPaywallProduct$Price;ILcom/quadatro/models/QuadatroProductDiscountPhase$PaymentMode;Ljava/lang/String;Lcom/quadatro/models/QuadatroProductSubscriptionPeriod;Ljava/lang/String;)V", this.GetType (), __args);
                // Binds the new Java object to this peer before FinishCreateInstance runs, so the
                // finishing step sees a managed object that already owns its handle.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Completes construction with the same signature and arguments; it must follow
                // SetHandle and use the same args array.
                _members.InstanceMethods.FinishCreateInstance ("(Lcom/quadatro/models/QuadatroPaywallProduct$Price;ILcom/quadatro/models/QuadatroProductDiscountPhase$PaymentMode;Ljava/lang/String;Lcom/quadatro/models/QuadatroProductSubscriptionPeriod;Ljava/lang/String;)V", this, __args);
            } finally {
                // Deleting the string local references here keeps them from piling up in the JNI
                // local reference table, even when creation throws.
                JNIEnv.DeleteLocalRef (native_localizedNumberOfPeriods);
                JNIEnv.DeleteLocalRef (native_localizedSubscriptionPeriod);
                // Keeps the wrappers alive until after the JNI calls, so a finalizer cannot
                // release their handles while Java still uses them.
                GC.KeepAlive (price);
                GC.KeepAlive (paymentMode);
                GC.KeepAlive (subscriptionPeriod);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProductDiscountPhase']/method[@name='getLocalizedNumberOfPeriods' and count(parameter)=0]"
        public unsafe string? LocalizedNumberOfPeriods
        {
            [Register ("getLocalizedNumberOfPeriods", "()Ljava/lang/String;", "")]
            get {
                // Key for the Java getter taking no parameters and returning a String.
                const string __id = "getLocalizedNumberOfPeriods.()Ljava/lang/String;";
                try {
                    // Nonvirtual call on this sealed type: the Java method of this class runs
                    // directly, with no managed override lookup. Passing null means no arguments.
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null);
                    // GetString copies the Java string into a managed string and releases the
                    // local reference through TransferLocalRef. The property is declared nullable
                    // because the Java side can return null.
                    return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProductDiscountPhase']/method[@name='getLocalizedSubscriptionPeriod' and count(parameter)=0]"
        public unsafe string? LocalizedSubscriptionPeriod
        {
            [Register ("getLocalizedSubscriptionPeriod", "()Ljava/lang/String;", "")]
            get {
                const string __id = "getLocalizedSubscriptionPeriod.()Ljava/lang/String;";
                try {
                    // Same path as LocalizedNumberOfPeriods: a nonvirtual call, then conversion of
                    // the returned Java string with release of its local reference.
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null);
                    return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProductDiscountPhase']/method[@name='getNumberOfPeriods' and count(parameter)=0]"
        public unsafe int NumberOfPeriods
        {
            [Register ("getNumberOfPeriods", "()I", "")]
            get {
                const string __id = "getNumberOfPeriods.()I";
                try {
                    // A primitive int comes back by value, so there is no handle to wrap or
                    // release and the result is returned as it is.
                    var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method(__id, this, null);
                    return __rm;
                } finally {
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProductDiscountPhase']/method[@name='getPaymentMode' and count(parameter)=0]"
        [Register ("getPaymentMode", "()Lcom/quadatro/models/QuadatroProductDiscountPhase$PaymentMode;", "")]
        public unsafe global::Com.Quadatro.Models.QuadatroProductDiscountPhase.PaymentMode GetPaymentMode()
        {
            // Key for getPaymentMode: no parameters, returning the nested PaymentMode enum,
            // written with "$" as the JNI form of an inner class.
            const string __id = "getPaymentMode.()Lcom/quadatro/models/QuadatroProductDiscountPhase$PaymentMode;";
            try {
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null);
                // GetObject wraps the returned enum reference as a PaymentMode peer and takes
                // ownership of the local reference.
                return global::Java.Lang.Object.GetObject<global::Com.Quadatro.Models.QuadatroProductDiscountPhase.PaymentMode>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProductDiscountPhase']/method[@name='getPrice' and count(parameter)=0]"
        public unsafe global::Com.Quadatro.Models.QuadatroPaywallProduct.Price Price
        {
            [Register ("getPrice", "()Lcom/quadatro/models/QuadatroPaywallProduct$Price;", "")]
            get {
                const string __id = "getPrice.()Lcom/quadatro/models/QuadatroPaywallProduct$Price;";
                try {
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null);
                    // The returned Price reference is wrapped as the nested
                    // QuadatroPaywallProduct.Price type, and GetObject releases the local
                    // reference.
                    return global::Java.Lang.Object.GetObject<global::Com.Quadatro.Models.QuadatroPaywallProduct.Price>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProductDiscountPhase']/method[@name='getSubscriptionPeriod' and count(parameter)=0]"
        public unsafe global::Com.Quadatro.Models.QuadatroProductSubscriptionPeriod SubscriptionPeriod
        {
            [Register ("getSubscriptionPeriod", "()Lcom/quadatro/models/QuadatroProductSubscriptionPeriod;", "")]
            get {
                const string __id = "getSubscriptionPeriod.()Lcom/quadatro/models/QuadatroProductSubscriptionPeriod;";
                try {
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null);
                    // Wraps the Java subscription period object the same way, as a
                    // QuadatroProductSubscriptionPeriod peer.
                    return global::Java.Lang.Object.GetObject<global::Com.Quadatro.Models.QuadatroProductSubscriptionPeriod>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        // Metadata.xml XPath class reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProductDiscountPhase.PaymentMode']"
        [Register("com/quadatro/models/QuadatroProductDiscountPhase$PaymentMode", DoNotGenerateAcw = true)]
        public sealed class PaymentMode : global::Java.Lang.Enum
        {
            /// <summary>
            /// Cached JNI field ID for FREE_TRIAL, where IntPtr.Zero means not yet looked up. The
            /// enum's class_ref is used for the lookup, not the outer class's.
            /// </summary>
            static IntPtr FREE_TRIAL_jfieldId;

            // Metadata.xml XPath field reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProductDiscountPhase.PaymentMode']/field[@name='FREE_TRIAL']"
            [Register("FREE_TRIAL")]
            public static global::Com.Quadatro.Models.QuadatroProductDiscountPhase.PaymentMode FreeTrial {
                get {
                    // Looked up once; threads racing here get the same ID from JNI, so the
                    // unsynchronized write stores one value either way.
                    if (FREE_TRIAL_jfieldId == IntPtr.Zero)
                        FREE_TRIAL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FREE_TRIAL", "Lcom/quadatro/models/QuadatroProductDiscountPhase$PaymentMode;");
                    IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, FREE_TRIAL_jfieldId);
                    // The local reference from GetStaticObjectField passes to GetObject, which
                    // releases it after wrapping the constant.
                    return global::Java.Lang.Object.GetObject<global::Com.Quadatro.Models.QuadatroProductDiscountPhase.PaymentMode> (__ret, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Same lazy field-ID pattern as FREE_TRIAL, here for PAY_AS_YOU_GO; PAY_UPFRONT and
            /// UNKNOWN below repeat it.
            /// </summary>
            static IntPtr PAY_AS_YOU_GO_jfieldId;

            // Metadata.xml XPath field reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProductDiscountPhase.PaymentMode']/field[@name='PAY_AS_YOU_GO']"
            [Register("PAY_AS_YOU_GO")]
            public static global::Com.Quadatro.Models.QuadatroProductDiscountPhase.PaymentMode PayAsYouGo {
                get {
                    if (PAY_AS_YOU_GO_jfieldId == IntPtr.Zero)
                        PAY_AS_YOU_GO_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PAY_AS_YOU_GO", "Lcom/quadatro/models/QuadatroProductDiscountPhase$PaymentMode;");
                    IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PAY_AS_YOU_GO_jfieldId);
                    return global::Java.Lang.Object.GetObject<global::Com.Quadatro.Models.QuadatroProductDiscountPhase.PaymentMode> (__ret, JniHandleOwnership.TransferLocalRef);
                }
            }

            static IntPtr PAY_UPFRONT_jfieldId;

            // Metadata.xml XPath field reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProductDiscountPhase.PaymentMode']/field[@name='PAY_UPFRONT']"
            [Register("PAY_UPFRONT")]
            public static global::Com.Quadatro.Models.QuadatroProductDiscountPhase.PaymentMode PayUpfront {
                get {
                    if (PAY_UPFRONT_jfieldId == IntPtr.Zero)
                        PAY_UPFRONT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PAY_UPFRONT", "Lcom/quadatro/models/QuadatroProductDiscountPhase$PaymentMode;");
                    IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PAY_UPFRONT_jfieldId);
                    return global::Java.Lang.Object.GetObject<global::Com.Quadatro.Models.QuadatroProductDiscountPhase.PaymentMode> (__ret, JniHandleOwnership.TransferLocalRef);
                }
            }

            static IntPtr UNKNOWN_jfieldId;

            // Metadata.xml XPath field reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProductDiscountPhase.PaymentMode']/field[@name='UNKNOWN']"
            [Register("UNKNOWN")]
            public static global::Com.Quadatro.Models.QuadatroProductDiscountPhase.PaymentMode Unknown {
                get {
                    if (UNKNOWN_jfieldId == IntPtr.Zero)
                        UNKNOWN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "UNKNOWN", "Lcom/quadatro/models/QuadatroProductDiscountPhase$PaymentMode;");
                    IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, UNKNOWN_jfieldId);
                    return global::Java.Lang.Object.GetObject<global::Com.Quadatro.Models.QuadatroProductDiscountPhase.PaymentMode> (__ret, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Handle of the PaymentMode Java class. It hides the outer class_ref inside this
            /// nested type, so the constant getters above resolve their fields here.
            /// </summary>
            internal new static IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "HeapAnalyzerThisMemberAccessesHeapSevereRule")]
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                // Returns the enum's own peer table, separate from the outer class's.
                get { return _members; }
            }

            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "HeapAnalyzerThisMemberAccessesHeapSevereRule")]
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            protected override IntPtr ThresholdClass {
                // With ThresholdType, maps this peer to the PaymentMode Java class and the
                // PaymentMode managed type for the Java.Lang.Object base.
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "HeapAnalyzerThisMemberAccessesHeapSevereRule")]
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Wraps an existing Java enum reference, as GetPaymentMode and the constant getters
            /// receive one.
            /// </summary>
            internal PaymentMode(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {}

            /// <summary>
            /// Static initializer, so it is set before any static getter reads class_ref. It is
            /// keyed by the inner-class JNI name with "$".
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("com/quadatro/models/QuadatroProductDiscountPhase$PaymentMode", typeof(PaymentMode));

            // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProductDiscountPhase.PaymentMode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register("valueOf", "(Ljava/lang/String;)Lcom/quadatro/models/QuadatroProductDiscountPhase$PaymentMode;", "")]
            public static unsafe global::Com.Quadatro.Models.QuadatroProductDiscountPhase.PaymentMode ValueOf(string? value)
            {
                // The name becomes a Java local reference, which the finally block deletes even if
                // valueOf throws.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_value);
                    // Calls the Java static valueOf with the single String argument and wraps the
                    // returned enum reference.
                    var __rm = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lcom/quadatro/models/QuadatroProductDiscountPhase$PaymentMode;", __args);
                    return global::Java.Lang.Object.GetObject<global::Com.Quadatro.Models.QuadatroProductDiscountPhase.PaymentMode>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProductDiscountPhase.PaymentMode']/method[@name='values' and count(parameter)=0]"
            [Register("values", "()[Lcom/quadatro/models/QuadatroProductDiscountPhase$PaymentMode;", "")]
            public static unsafe global::Com.Quadatro.Models.QuadatroProductDiscountPhase.PaymentMode[] Values()
            {
                const string __id = "values.()[Lcom/quadatro/models/QuadatroProductDiscountPhase$PaymentMode;";
                try {
                    // Calls the Java static values method with no arguments.
                    var __rm = _members.StaticMethods.InvokeObjectMethod(__id, null);
                    // GetArray copies the returned Java array into managed PaymentMode wrappers
                    // and releases the array's local reference.
                    return (global::Com.Quadatro.Models.QuadatroProductDiscountPhase.PaymentMode[]) JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(global::Com.Quadatro.Models.QuadatroProductDiscountPhase.PaymentMode));
                } finally {
                }
            }
        }
    }
}

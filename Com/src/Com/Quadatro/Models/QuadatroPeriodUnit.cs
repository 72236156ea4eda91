/*
 * Binds a Java enum of period units (day, month, unknown, week, year) for managed code through
 * JNI. Each constant property finds its Java static field once, caches the field ID, and on every
 * read fetches the Java constant and wraps it with GetObject. ValueOf and Values call the enum's
 * static Java methods through the shared _members table. That table also supplies the class handle
 * used by every other member. No constant is held on the managed side, so each access crosses into
 * Java.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Quadatro.Models
{
    [global::Android.Runtime.Register("com/quadatro/models/QuadatroPeriodUnit", DoNotGenerateAcw=true)]
    public sealed class QuadatroPeriodUnit : global::Java.Lang.Enum {
        /// <summary>
        /// Cached JNI field ID for DAY, where IntPtr.Zero means it has not been looked up yet. JNI
        /// field IDs stay valid while the class is loaded, so one lookup serves every later read.
        /// </summary>
        static IntPtr DAY_jfieldId;

        [global::Android.Runtime.Register ("DAY")]
        public static global::Com.Quadatro.Models.QuadatroPeriodUnit Day {
            get {
                // The check and the write are not synchronized, but threads racing here all
                // receive the same ID from JNI and store the same value.
                if (DAY_jfieldId == IntPtr.Zero)
                    DAY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DAY", "Lcom/quadatro/models/QuadatroPeriodUnit;");
                // GetStaticObjectField returns a JNI local reference to the enum constant; the
                // next line hands it to GetObject.
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DAY_jfieldId);
                // TransferLocalRef gives GetObject ownership of the local reference, which it
                // releases after wrapping, so repeated reads do not fill the local reference
                // table.
                return global::Java.Lang.Object.GetObject<global::Com.Quadatro.Models.QuadatroPeriodUnit> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Same lazy field-ID cache as DAY, here for MONTH; UNKNOWN, WEEK and YEAR below follow the
        /// identical pattern.
        /// </summary>
        static IntPtr MONTH_jfieldId;

        [global::Android.Runtime.Register ("MONTH")]
        public static global::Com.Quadatro.Models.QuadatroPeriodUnit Month {
            get {
                if (MONTH_jfieldId == IntPtr.Zero)
                    MONTH_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MONTH", "Lcom/quadatro/models/QuadatroPeriodUnit;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MONTH_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Com.Quadatro.Models.QuadatroPeriodUnit> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        static IntPtr UNKNOWN_jfieldId;

        [global::Android.Runtime.Register ("UNKNOWN")]
        public static global::Com.Quadatro.Models.QuadatroPeriodUnit Unknown {
            get {
                if (UNKNOWN_jfieldId == IntPtr.Zero)
                    UNKNOWN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "UNKNOWN", "Lcom/quadatro/models/QuadatroPeriodUnit;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, UNKNOWN_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Com.Quadatro.Models.QuadatroPeriodUnit> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        static IntPtr WEEK_jfieldId;

        [global::Android.Runtime.Register ("WEEK")]
        public static global::Com.Quadatro.Models.QuadatroPeriodUnit Week {
            get {
                if (WEEK_jfieldId == IntPtr.Zero)
                    WEEK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "WEEK", "Lcom/quadatro/models/QuadatroPeriodUnit;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, WEEK_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Com.Quadatro.Models.QuadatroPeriodUnit> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        static IntPtr YEAR_jfieldId;

        [global::Android.Runtime.Register ("YEAR")]
        public static global::Com.Quadatro.Models.QuadatroPeriodUnit Year {
            get {
                if (YEAR_jfieldId == IntPtr.Zero)
                    YEAR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "YEAR", "Lcom/quadatro/models/QuadatroPeriodUnit;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, YEAR_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Com.Quadatro.Models.QuadatroPeriodUnit> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Java class handle taken from _members. Every GetStaticFieldID call above passes it, so
        /// all the lookups resolve against the same class.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "HeapAnalyzerThisMemberAccessesHeapSevereRule")]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "HeapAnalyzerThisMemberAccessesHeapSevereRule")]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override IntPtr ThresholdClass {
            // Together with ThresholdType below, tells the Java.Lang.Object base which Java class
            // and managed type this peer maps to.
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "HeapAnalyzerThisMemberAccessesHeapSevereRule")]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java reference, such as one GetObject receives; transfer tells the
        /// base how to treat ownership of that reference.
        /// </summary>
        internal QuadatroPeriodUnit (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Static initializer, so it runs before any static member can read class_ref. It resolves
        /// the Java class by its JNI name and caches method IDs keyed by name and signature.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/quadatro/models/QuadatroPeriodUnit", typeof (QuadatroPeriodUnit));

        [global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/quadatro/models/QuadatroPeriodUnit;", "")]
        public static unsafe global::Com.Quadatro.Models.QuadatroPeriodUnit ValueOf (string? value)
        {
            // The string becomes a Java local reference, which the finally block deletes even when
            // the call throws.
            IntPtr native_value = JNIEnv.NewString (value);
            try {
                // A one-slot argument array on the stack; it lives only for this call and needs no
                // heap allocation.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_value);
                // The key is the method name, a dot, then the JNI signature: one String parameter,
                // returning QuadatroPeriodUnit.
                var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/quadatro/models/QuadatroPeriodUnit;", __args);
                return global::Java.Lang.Object.GetObject<global::Com.Quadatro.Models.QuadatroPeriodUnit> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_value);
            }
        }

        [global::Android.Runtime.Register ("values", "()[Lcom/quadatro/models/QuadatroPeriodUnit;", "")]
        public static unsafe global::Com.Quadatro.Models.QuadatroPeriodUnit[] Values ()
        {
            const string __id = "values.()[Lcom/quadatro/models/QuadatroPeriodUnit;";
            try {
                // Static call with no arguments; the key "values.()[L...;" means no parameters and
                // an array of this enum as the result.
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
                // GetArray copies the Java array into a managed array of wrappers and, through
                // TransferLocalRef, releases the array's local reference.
                return (global::Com.Quadatro.Models.QuadatroPeriodUnit[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Quadatro.Models.QuadatroPeriodUnit));
            } finally {
            }
        }

    }
}

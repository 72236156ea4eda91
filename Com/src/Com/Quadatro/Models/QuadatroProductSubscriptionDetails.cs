/*
 * Wraps a Java subscription-details object so managed code can build one and read its fields
 * through JNI. The constructor turns its three strings into JNI local references and passes the
 * other four arguments as their existing Java handles. It then creates the Java instance and binds
 * it to this wrapper. Each getter calls the matching Java getter through the static _members table
 * and converts the returned local reference into a managed string or wrapper. The nested
 * RenewalType wraps a Java enum with two constants and its valueOf and values methods, using its
 * own _members table.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Text;
using Android.Text.Format;
using Android.Text.Method;
using Android.Text.Style;
using Android.Views.InputMethods;
using Android.Views;
using Android.Widget;

using Com.Quadatro.Models;
using Com.Quadatro.Utils;
namespace Com.Quadatro.Models
{
    /// <summary>
    /// <para>Represents the details of a subscription product.</para>
    /// </summary>
    /// <remarks>
    /// <para>Represents the details of a subscription product.</para>
    /// </remarks>
    [global::Android.Runtime.Register ("com/quadatro/models/QuadatroProductSubscriptionDetails", DoNotGenerateAcw=true)]
    public sealed class QuadatroProductSubscriptionDetails : global::Java.Lang.Object {

		/// <summary>
		/// Returns the JNI class handle that _members resolved from this class's JNI name; "new"
		/// hides the base class member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points the runtime at this class's own member table, so field and method lookups resolve
		/// against this Java class and not the base Object.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Never)]
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this exact class's JNI handle to the Java.Lang.Object base; because the class is
		/// sealed, no subclass can supply a different one.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Never)]
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports this exact managed type, paired with the class handle above, so the base sees
		/// both thresholds naming the same class.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Never)]
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists; transfer says whether
		/// this wrapper takes ownership of javaReference or leaves it with the caller.
		/// </summary>
		internal QuadatroProductSubscriptionDetails (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProductSubscriptionDetails']/constructor[@name='QuadatroProductSubscriptionDetails' and count(parameter)=7 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.quadatro.utils.ImmutableList'] and parameter[4][@type='com.quadatro.models.QuadatroProductSubscriptionDetails.RenewalType'] and parameter[5][@type='com.quadatro.models.QuadatroProductSubscriptionPeriod'] and parameter[6][@type='java.lang.String'] and parameter[7][@type='com.quadatro.utils.ImmutableList']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Lcom/quadatro/utils/ImmutableList;Lcom/quadatro/models/QuadatroProductSubscriptionDetails$RenewalType;Lcom/quadatro/models/QuadatroProductSubscriptionPeriod;Ljava/lang/String;Lcom/quadatro/utils/ImmutableList;)V", "")]
		public unsafe QuadatroProductSubscriptionDetails (string? basePlanId, string? offerId, global::Com.Quadatro.Utils.ImmutableList offerTags, global::Com.Quadatro.Models.QuadatroProductSubscriptionDetails.RenewalType? renewalType, global::Com.Quadatro.Models.QuadatroProductSubscriptionPeriod? subscriptionPeriod, string? localizedSubscriptionPeriod, global::Com.Quadatro.Utils.ImmutableList introductoryOfferPhases)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java instance is already bound to this peer, and building
			// another would leave that first instance unreferenced by this wrapper.
			if (Handle != IntPtr.Zero)
				return;

			// Each managed string becomes a JNI local reference, and a null string becomes
			// IntPtr.Zero, which Java sees as null; all three are released in the finally block.
			IntPtr native_basePlanId = JNIEnv.NewString (basePlanId);
			IntPtr native_offerId = JNIEnv.NewString (offerId);
			IntPtr native_localizedSubscriptionPeriod = JNIEnv.NewString (localizedSubscriptionPeriod);
			try {
				// Seven stack slots, filled in the exact order of the constructor's JNI signature;
				// swapping two slots would hand Java arguments of the wrong type.
				JniArgumentValue* __args = stackalloc JniArgumentValue [7];
				__args [0] = new JniArgumentValue (native_basePlanId);
				__args [1] = new JniArgumentValue (native_offerId);
				// A null wrapper is passed as IntPtr.Zero (Java null), and a non-null one as its
				// existing handle, so no new reference is created that would need freeing.
				__args [2] = new JniArgumentValue ((offerTags == null) ? IntPtr.Zero : ((global::Java.Lang.Object) offerTags).Handle);
				__args [3] = new JniArgumentValue ((renewalType == null) ? IntPtr.Zero : ((global::Java.Lang.Object) renewalType).Handle);
				__args [4] = new JniArgumentValue ((subscriptionPeriod == null) ? IntPtr.Zero : ((global::Java.Lang.Object) subscriptionPeriod).Handle);
				__args [5] = new JniArgumentValue (native_localizedSubscriptionPeriod);
				__args [6] = new JniArgumentValue ((introductoryOfferPhases == null) ? IntPtr.Zero : ((global::Java.Lang.Object) introductoryOfferPhases).Handle);
				// Creation is split in two steps, and SetHandle comes between them so this wrapper
				// owns the new local reference before creation finishes with the same arguments.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Lcom/quadatro/utils/ImmutableList;Lcom/quadatro/models/QuadatroProductSubscriptionDetails$RenewalType;Lcom/quadatro/models/QuadatroProductSubscriptionPeriod;Ljava/lang/String;Lcom/quadatro/utils/ImmutableList;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Lcom/quadatro/utils/ImmutableList;Lcom/quadatro/models/QuadatroProductSubscriptionDetails$RenewalType;Lcom/quadatro/models/QuadatroProductSubscriptionPeriod;Ljava/lang/String;Lcom/quadatro/utils/ImmutableList;)V", this, __args);
			} finally {
				// Freed in finally so they are released even when the Java constructor throws;
				// deleting a local reference drops only this handle, so strings the Java object
				// kept stay reachable.
				JNIEnv.DeleteLocalRef (native_basePlanId);
				JNIEnv.DeleteLocalRef (native_offerId);
				JNIEnv.DeleteLocalRef (native_localizedSubscriptionPeriod);
				// Keeps each managed wrapper alive until here, so its handle, copied raw into
				// __args, cannot be released by collection while Java is still using it.
				GC.KeepAlive (offerTags);
				GC.KeepAlive (renewalType);
				GC.KeepAlive (subscriptionPeriod);
				GC.KeepAlive (introductoryOfferPhases);
			}
		}

		/// <summary>
		/// One static table per class, keyed by its JNI class name; the "name.signature" strings
		/// passed to it below select the Java member, and it is initialized before any member of
		/// the class runs.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/quadatro/models/QuadatroProductSubscriptionDetails", typeof (QuadatroProductSubscriptionDetails));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProductSubscriptionDetails']/method[@name='getBasePlanId' and count(parameter)=0]"
		public unsafe string? BasePlanId {
			[Register ("getBasePlanId", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getBasePlanId.()Ljava/lang/String;";
				// A nonvirtual call runs exactly this class's getter, which is equivalent to a
				// virtual one here because the class is sealed.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// GetString copies the Java string into a managed one and releases the local
				// reference because of TransferLocalRef; a null Java result becomes null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProductSubscriptionDetails']/method[@name='getIntroductoryOfferEligibility' and count(parameter)=0]"
		public unsafe global::Com.Quadatro.Models.QuadatroEligibility IntroductoryOfferEligibility {
			[Register ("getIntroductoryOfferEligibility", "()Lcom/quadatro/models/QuadatroEligibility;", "")]
			get {
				const string __id = "getIntroductoryOfferEligibility.()Lcom/quadatro/models/QuadatroEligibility;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// GetObject returns the existing managed wrapper for the returned Java object if
				// there is one, otherwise it creates one; either way the local reference is
				// released, and a Java null yields null despite the non-nullable type.
				return global::Java.Lang.Object.GetObject<global::Com.Quadatro.Models.QuadatroEligibility> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProductSubscriptionDetails']/method[@name='getIntroductoryOfferPhases' and count(parameter)=0]"
		public unsafe global::Com.Quadatro.Utils.ImmutableList IntroductoryOfferPhases {
			[Register ("getIntroductoryOfferPhases", "()Lcom/quadatro/utils/ImmutableList;", "")]
			get {
				const string __id = "getIntroductoryOfferPhases.()Lcom/quadatro/utils/ImmutableList;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Same path as OfferTags below: the returned list reference is wrapped or matched
				// to its existing peer, then released.
				return global::Java.Lang.Object.GetObject<global::Com.Quadatro.Utils.ImmutableList> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProductSubscriptionDetails']/method[@name='getLocalizedSubscriptionPeriod' and count(parameter)=0]"
		public unsafe string? LocalizedSubscriptionPeriod {
			[Register ("getLocalizedSubscriptionPeriod", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getLocalizedSubscriptionPeriod.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Reads the period text from Java on every access; nothing is cached on the
				// managed side.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProductSubscriptionDetails']/method[@name='getOfferId' and count(parameter)=0]"
		public unsafe string? OfferId {
			[Register ("getOfferId", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getOfferId.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// A null Java string comes back as null, so callers must check before use.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProductSubscriptionDetails']/method[@name='getOfferTags' and count(parameter)=0]"
		public unsafe global::Com.Quadatro.Utils.ImmutableList OfferTags {
			[Register ("getOfferTags", "()Lcom/quadatro/utils/ImmutableList;", "")]
			get {
				const string __id = "getOfferTags.()Lcom/quadatro/utils/ImmutableList;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Each read goes back to Java; the wrapper can be the same managed object across
				// reads when the Java list is the same.
				return global::Java.Lang.Object.GetObject<global::Com.Quadatro.Utils.ImmutableList> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProductSubscriptionDetails']/method[@name='getRenewalType' and count(parameter)=0]"
		[Register ("getRenewalType", "()Lcom/quadatro/models/QuadatroProductSubscriptionDetails$RenewalType;", "")]
		public unsafe global::Com.Quadatro.Models.QuadatroProductSubscriptionDetails.RenewalType? GetRenewalType ()
		{
			const string __id = "getRenewalType.()Lcom/quadatro/models/QuadatroProductSubscriptionDetails$RenewalType;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// Exposed as a method rather than a property, but it resolves the same way, and a Java
			// null maps to null as the nullable return type shows.
			return global::Java.Lang.Object.GetObject<global::Com.Quadatro.Models.QuadatroProductSubscriptionDetails.RenewalType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProductSubscriptionDetails']/method[@name='getSubscriptionPeriod' and count(parameter)=0]"
		public unsafe global::Com.Quadatro.Models.QuadatroProductSubscriptionPeriod SubscriptionPeriod {
			[Register ("getSubscriptionPeriod", "()Lcom/quadatro/models/QuadatroProductSubscriptionPeriod;", "")]
			get {
				const string __id = "getSubscriptionPeriod.()Lcom/quadatro/models/QuadatroProductSubscriptionPeriod;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Passes the returned period object through GetObject, so a Java null reaches the
				// caller as null.
				return global::Java.Lang.Object.GetObject<global::Com.Quadatro.Models.QuadatroProductSubscriptionPeriod> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath class reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProductSubscriptionDetails.RenewalType']"
		[Register ("com/quadatro/models/QuadatroProductSubscriptionDetails$RenewalType", DoNotGenerateAcw=true)]
		public sealed class RenewalType : global::Java.Lang.Enum {
			/// <summary>
			/// Each access reads the Java static field again and returns the managed wrapper for
			/// that constant.
			/// </summary>
			[Register ("AUTORENEWABLE")]
			public static global::Com.Quadatro.Models.QuadatroProductSubscriptionDetails.RenewalType Autorenewable {
				get {
					const string __id = "AUTORENEWABLE.Lcom/quadatro/models/QuadatroProductSubscriptionDetails$RenewalType;";
					// Inside RenewalType, _members means the nested table, which names the enum's
					// JNI class, so the field is looked up on the enum and not on the outer class.
					var __ret = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Quadatro.Models.QuadatroProductSubscriptionDetails.RenewalType> (__ret.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
			[Register ("PREPAID")]
			public static global::Com.Quadatro.Models.QuadatroProductSubscriptionDetails.RenewalType Prepaid {
				get {
					const string __id = "PREPAID.Lcom/quadatro/models/QuadatroProductSubscriptionDetails$RenewalType;";
					var __ret = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Quadatro.Models.QuadatroProductSubscriptionDetails.RenewalType> (__ret.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Returns the enum's own JNI class handle from the nested table, hiding the outer
			/// class_ref of the same name.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[EditorBrowsable (EditorBrowsableState.Never)]
			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[EditorBrowsable (EditorBrowsableState.Never)]
			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[EditorBrowsable (EditorBrowsableState.Never)]
			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used by GetObject and GetArray to wrap enum constants that Java hands back.
			/// </summary>
			internal RenewalType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProductSubscriptionDetails.RenewalType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/quadatro/models/QuadatroProductSubscriptionDetails$RenewalType;", "")]
			public static unsafe global::Com.Quadatro.Models.QuadatroProductSubscriptionDetails.RenewalType ValueOf (string? value)
			{
				// A null value reaches Java as null; the Java enum's valueOf throws for null or
				// for a name matching no constant. For example, ValueOf("PREPAID") returns the
				// same constant as Prepaid.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/quadatro/models/QuadatroProductSubscriptionDetails$RenewalType;", __args);
					return global::Java.Lang.Object.GetObject<global::Com.Quadatro.Models.QuadatroProductSubscriptionDetails.RenewalType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Released even when valueOf throws, so a bad name cannot leak the local
					// reference.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProductSubscriptionDetails.RenewalType']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/quadatro/models/QuadatroProductSubscriptionDetails$RenewalType;", "")]
			public static unsafe global::Com.Quadatro.Models.QuadatroProductSubscriptionDetails.RenewalType[] Values ()
			{
				const string __id = "values.()[Lcom/quadatro/models/QuadatroProductSubscriptionDetails$RenewalType;";
				// A static call with no arguments; GetArray copies the Java array into a new
				// managed array of RenewalType wrappers and releases the array's local reference.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return (global::Com.Quadatro.Models.QuadatroProductSubscriptionDetails.RenewalType[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Quadatro.Models.QuadatroProductSubscriptionDetails.RenewalType));
			}

			/// <summary>
			/// Declared separately from the outer _members so every lookup in this nested class
			/// resolves against the enum's JNI class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/quadatro/models/QuadatroProductSubscriptionDetails$RenewalType", typeof (RenewalType));
		}
		
	}
}

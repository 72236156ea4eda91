/*
 * Wraps a Java period object that pairs a unit with a unit count, so managed code can create one
 * through JNI and read both values back. The constructor passes the unit's handle and the count to
 * Java, then binds the new instance to this wrapper. Both getters call Java through the static
 * _members table on every access; nothing is cached in the wrapper.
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
namespace Com.Quadatro.Models
{
    /// <summary>
    /// <para>Represents the subscription period details for a product.</para>
    /// </summary>
    /// <remarks>
    /// <para>Represents the subscription period details for a product.</para>
    /// </remarks>
    [global::Android.Runtime.Register ("com/quadatro/models/QuadatroProductSubscriptionPeriod", DoNotGenerateAcw=true)]
    public sealed class QuadatroProductSubscriptionPeriod : global::Java.Lang.Object {

		/// <summary>
		/// Returns the JNI class handle resolved from this class's JNI name; "new" hides the base
		/// class member.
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
		/// Used when the runtime wraps an existing Java period object, such as one returned by the
		/// subscription details getter.
		/// </summary>
		internal QuadatroProductSubscriptionPeriod (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProductSubscriptionPeriod']/constructor[@name='QuadatroProductSubscriptionPeriod' and count(parameter)=2 and parameter[1][@type='com.quadatro.models.QuadatroPeriodUnit'] and parameter[2][@type='int']]"
		[Register (".ctor", "(Lcom/quadatro/models/QuadatroPeriodUnit;I)V", "")]
		public unsafe QuadatroProductSubscriptionPeriod (global::Com.Quadatro.Models.QuadatroPeriodUnit unit, int numberOfUnits)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java instance is already bound to this peer.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null unit becomes Java null; a non-null unit passes its existing handle, so no
				// reference needs deleting afterwards.
				__args [0] = new JniArgumentValue ((unit == null) ? IntPtr.Zero : ((global::Java.Lang.Object) unit).Handle);
				// The count is a primitive int copied by value, so it needs no cleanup.
				__args [1] = new JniArgumentValue (numberOfUnits);
				// The wrapper takes ownership of the new local reference before creation finishes
				// with the same two arguments.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/quadatro/models/QuadatroPeriodUnit;I)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/quadatro/models/QuadatroPeriodUnit;I)V", this, __args);
			} finally {
				// Keeps the unit wrapper alive until Java has used its raw handle.
				GC.KeepAlive (unit);
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/quadatro/models/QuadatroProductSubscriptionPeriod", typeof (QuadatroProductSubscriptionPeriod));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProductSubscriptionPeriod']/method[@name='getNumberOfUnits' and count(parameter)=0]"
		public unsafe int NumberOfUnits {
			[Register ("getNumberOfUnits", "()I", "")]
			get {
				const string __id = "getNumberOfUnits.()I";
				// Returns the Java int directly; a primitive result leaves no reference to
				// release.
				return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProductSubscriptionPeriod']/method[@name='getUnit' and count(parameter)=0]"
		public unsafe global::Com.Quadatro.Models.QuadatroPeriodUnit Unit {
			[Register ("getUnit", "()Lcom/quadatro/models/QuadatroPeriodUnit;", "")]
			get {
				const string __id = "getUnit.()Lcom/quadatro/models/QuadatroPeriodUnit;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// GetObject matches or creates the unit's wrapper and releases the local
				// reference; a Java null yields null.
				return global::Java.Lang.Object.GetObject<global::Com.Quadatro.Models.QuadatroPeriodUnit> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
	}
}

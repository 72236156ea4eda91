/*
 * Exposes a set of Java model classes to .NET as managed peers: a profile with two identifier
 * strings and four maps, plus nested access-level, subscription, non-subscription, date and gender
 * types. Each type keeps a static JniPeerMembers table keyed by its JNI class name. Public
 * constructors turn .NET arguments into JNI values, create the Java object and bind it to the new
 * peer. The internal IntPtr constructors wrap Java objects that already exist. Every getter calls
 * Java on each access and converts the result, so nothing is cached on the managed side.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Quadatro.Models
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile']"
    [global::Android.Runtime.Register ("com/quadatro/models/QuadatroProfile", DoNotGenerateAcw=true)]
    public sealed class QuadatroProfile : global::Java.Lang.Object {
        
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile']/constructor[@name='QuadatroProfile' and count(parameter)=6 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.quadatro.utils.ImmutableMap&lt;java.lang.String, com.quadatro.models.QuadatroProfile.AccessLevel&gt;'] and parameter[4][@type='com.quadatro.utils.ImmutableMap&lt;java.lang.String, com.quadatro.models.QuadatroProfile.Subscription&gt;'] and parameter[5][@type='com.quadatro.utils.ImmutableMap&lt;java.lang.String, com.quadatro.models.QuadatroProfile.NonSubscription&gt;'] and parameter[6][@type='com.quadatro.utils.ImmutableMap&lt;java.lang.String, java.lang.Object&gt;']]"
        [global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Lcom/quadatro/utils/ImmutableMap;Lcom/quadatro/utils/ImmutableMap;Lcom/quadatro/utils/ImmutableMap;Lcom/quadatro/utils/ImmutableMap;)V", "")]
        public unsafe QuadatroProfile (string? profileId, string? customerUserId, global::Com.Quadatro.Utils.ImmutableMap? accessLevels, global::Com.Quadatro.Utils.ImmutableMap? subscriptions, global::Com.Quadatro.Utils.ImmutableMap? nonSubscriptions, global::Com.Quadatro.Utils.ImmutableMap? customAttributes) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // When the runtime has already attached this peer to an existing Java instance before
            // the body runs, Handle is non-zero and returning here avoids creating a second Java
            // object. The base call passes IntPtr.Zero with DoNotTransfer, so on the ordinary
            // managed-side path Handle is still zero and construction continues.
            if (Handle != IntPtr.Zero)
                return;
            
            // Each .NET string is copied into a new Java string reached through a JNI local
            // reference. These references are owned by this constructor and released in the
            // finally block below, including when the Java constructor throws.
            IntPtr native_profileId = global::Android.Runtime.JNIEnv.NewString (profileId);
            IntPtr native_customerUserId = global::Android.Runtime.JNIEnv.NewString (customerUserId);
            try {
                // The argument array lives on the stack and is valid only during this call. Its
                // slots must follow the JNI signature: two strings, then four ImmutableMap
                // references. Both leading slots are strings, so swapping profileId and
                // customerUserId would go unnoticed and silently exchange them on the Java side.
                JniArgumentValue* __args = stackalloc JniArgumentValue [6];
                __args [0] = new JniArgumentValue (native_profileId);
                __args [1] = new JniArgumentValue (native_customerUserId);
                // A null map reaches Java as a null reference (IntPtr.Zero). Otherwise the
                // wrapper's existing JNI handle is passed, so the Java profile refers to the same
                // Java map object the caller holds and not to a copy.
                __args [2] = new JniArgumentValue ((accessLevels == null) ? IntPtr.Zero : ((global::Java.Lang.Object) accessLevels).Handle);
                __args [3] = new JniArgumentValue ((subscriptions == null) ? IntPtr.Zero : ((global::Java.Lang.Object) subscriptions).Handle);
                __args [4] = new JniArgumentValue ((nonSubscriptions == null) ? IntPtr.Zero : ((global::Java.Lang.Object) nonSubscriptions).Handle);
                __args [5] = new JniArgumentValue ((customAttributes == null) ? IntPtr.Zero : ((global::Java.Lang.Object) customAttributes).Handle);
                // Obtains the new Java object for this constructor signature and this peer's
                // runtime type. The signature text must match the Register attribute on the
                // constructor character for character, or the constructor lookup fails at run time
                // rather than at build time.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Lcom/quadatro/utils/ImmutableMap;Lcom/quadatro/utils/ImmutableMap;Lcom/quadatro/utils/ImmutableMap;Lcom/quadatro/utils/ImmutableMap;)V", this.GetType (), __args);
                // The handle is bound before FinishCreateInstance, so the peer is already linked
                // to its Java object while creation completes. TransferLocalRef hands the local
                // reference to the peer, which then owns its lifetime, so the reference is not
                // deleted in this method.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Uses the same signature string and argument array as the start call. When
                // parameters change, both calls and the Register attribute have to change
                // together.
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Lcom/quadatro/utils/ImmutableMap;Lcom/quadatro/utils/ImmutableMap;Lcom/quadatro/utils/ImmutableMap;Lcom/quadatro/utils/ImmutableMap;)V", this, __args);
            } finally {
                // Only the temporary string references made above are released here. Anything the
                // Java object keeps, it holds through its own references, so deleting these local
                // ones does not affect stored values.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_profileId);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_customerUserId);
                // The map wrappers stay reachable until this point. Without this, a finalizer
                // could release a JNI handle while its raw value, copied into the argument array,
                // is still used by the constructor call. The strings need no such step because
                // their Java copies are held by the local references released above.
                GC.KeepAlive (accessLevels);
                GC.KeepAlive (subscriptions);
                GC.KeepAlive (nonSubscriptions);
                GC.KeepAlive (customAttributes);
            }
        }
        
        /// <summary>
        /// JNI class reference for the profile class, read from the shared member table. It is
        /// internal so other bindings in this assembly can refer to the class without creating an
        /// instance.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }
        
        /// <summary>
        /// Member table that ties the JNI class name to this managed type. It resolves and caches
        /// constructor, method and field IDs from the name-plus-signature strings passed to it.
        /// Every constructor, getter and override in this class goes through it, so the class name
        /// here must agree with the Register attribute on the type.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/quadatro/models/QuadatroProfile", typeof (QuadatroProfile));
        
        /// <summary>
        /// Wraps a Java profile that already exists, for example one returned from a Java call. The
        /// transfer value says how this peer treats the given reference. No Java constructor runs
        /// on this path, so none of the argument marshalling above applies.
        /// </summary>
        internal QuadatroProfile (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {
        }
        
        /// <summary>
        /// Hands the base Java.Lang.Object machinery this type's member table. It is hidden from
        /// debugger and editor listings because callers of the model do not use it.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get {
                return _members;
            }
        }
        
        /// <summary>
        /// The Java class this peer is bound to, taken from the same member table as everything
        /// else so that class and member lookups stay consistent.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }
        
        /// <summary>
        /// The managed type paired with the Java class in the member table. It comes from the same
        /// entry as ThresholdClass, so the two always describe the same binding.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }
        
        // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile']/method[@name='getAccessLevels' and count(parameter)=0]"
        public unsafe global::Com.Quadatro.Utils.ImmutableMap? AccessLevels {
            [global::Android.Runtime.Register ("getAccessLevels", "()Lcom/quadatro/utils/ImmutableMap;", "")]
            get {
                // Calls Java getAccessLevels without virtual dispatch on every read, since nothing
                // is cached. Reading the property in a loop therefore makes one JNI call per
                // iteration, so keep the result in a local when reading it repeatedly.
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getAccessLevels.()Lcom/quadatro/utils/ImmutableMap;", this, null);
                // GetObject takes over the returned local reference and gives back a managed
                // ImmutableMap for it. Per the type recorded in the reference above, keys are
                // strings and values are AccessLevel objects. The managed map type is not generic,
                // so callers cast each value.
                return global::Java.Lang.Object.GetObject<global::Com.Quadatro.Utils.ImmutableMap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        
        // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile']/method[@name='getCustomAttributes' and count(parameter)=0]"
        public unsafe global::Com.Quadatro.Utils.ImmutableMap? CustomAttributes {
            [global::Android.Runtime.Register ("getCustomAttributes", "()Lcom/quadatro/utils/ImmutableMap;", "")]
            get {
                // Same read path as AccessLevels. The recorded value type here is
                // java.lang.Object, so entries may be of any Java type and need a runtime type
                // check before a cast.
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getCustomAttributes.()Lcom/quadatro/utils/ImmutableMap;", this, null);
                return global::Java.Lang.Object.GetObject<global::Com.Quadatro.Utils.ImmutableMap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        
        // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile']/method[@name='getCustomerUserId' and count(parameter)=0]"
        public unsafe string? CustomerUserId {
            [global::Android.Runtime.Register ("getCustomerUserId", "()Ljava/lang/String;", "")]
            get {
                // Reads Java getCustomerUserId on each access. GetString turns the returned Java
                // string into a .NET string and, with TransferLocalRef, takes over the local
                // reference so it is not left behind. The result is an ordinary .NET string that
                // stays valid independently of the Java object.
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getCustomerUserId.()Ljava/lang/String;", this, null);
                return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        
        // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile']/method[@name='getNonSubscriptions' and count(parameter)=0]"
        public unsafe global::Com.Quadatro.Utils.ImmutableMap? NonSubscriptions {
            [global::Android.Runtime.Register ("getNonSubscriptions", "()Lcom/quadatro/utils/ImmutableMap;", "")]
            get {
                // Values in this map are NonSubscription objects keyed by string, per the recorded
                // map type. As with the other map getters, the wrapper is fetched from Java anew
                // on each access.
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getNonSubscriptions.()Lcom/quadatro/utils/ImmutableMap;", this, null);
                return global::Java.Lang.Object.GetObject<global::Com.Quadatro.Utils.ImmutableMap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        
        // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile']/method[@name='getProfileId' and count(parameter)=0]"
        public unsafe string? ProfileId {
            [global::Android.Runtime.Register ("getProfileId", "()Ljava/lang/String;", "")]
            get {
                // The result is whatever the Java object reports now through getProfileId, not a
                // value kept on the managed side from the constructor argument.
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getProfileId.()Ljava/lang/String;", this, null);
                return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        
        // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile']/method[@name='getSubscriptions' and count(parameter)=0]"
        public unsafe global::Com.Quadatro.Utils.ImmutableMap? Subscriptions {
            [global::Android.Runtime.Register ("getSubscriptions", "()Lcom/quadatro/utils/ImmutableMap;", "")]
            get {
                // Values are Subscription objects keyed by string, per the recorded map type. Cast
                // each looked-up value to QuadatroProfile.Subscription before reading its
                // properties.
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getSubscriptions.()Lcom/quadatro/utils/ImmutableMap;", this, null);
                return global::Java.Lang.Object.GetObject<global::Com.Quadatro.Utils.ImmutableMap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        
        // Metadata.xml XPath class reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile$AccessLevel']"
        [global::Android.Runtime.Register ("com/quadatro/models/QuadatroProfile$AccessLevel", DoNotGenerateAcw=true)]
        public sealed class AccessLevel : global::Java.Lang.Object {
            
            // Metadata.xml XPath constructor reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile$AccessLevel']/constructor[@name='QuadatroProfile.AccessLevel' and count(parameter)=19 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='java.lang.String'] and parameter[7][@type='java.lang.String'] and parameter[8][@type='java.lang.String'] and parameter[9][@type='java.lang.String'] and parameter[10][@type='boolean'] and parameter[11][@type='java.lang.String'] and parameter[12][@type='boolean'] and parameter[13][@type='java.lang.String'] and parameter[14][@type='java.lang.String'] and parameter[15][@type='java.lang.String'] and parameter[16][@type='boolean'] and parameter[17][@type='boolean'] and parameter[18][@type='java.lang.String'] and parameter[19][@type='java.lang.String']]"
            [global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;ZLjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZLjava/lang/String;ZLjava/lang/String;Ljava/lang/String;Ljava/lang/String;ZZLjava/lang/String;Ljava/lang/String;)V", "")]
            public unsafe AccessLevel (string? id, bool isActive, string? vendorProductId, string? offerId, string? store, string? activatedAt, string? startsAt, string? renewedAt, string? expiresAt, bool isLifetime, string? cancellationReason, bool isRefund, string? activeIntroductoryOfferType, string? activePromotionalOfferType, string? activePromotionalOfferId, bool willRenew, bool isInGracePeriod, string? unsubscribedAt, string? billingIssueDetectedAt) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // Same guard as in the profile constructor: when a peer is already bound to a Java
                // instance, creation is skipped entirely.
                if (Handle != IntPtr.Zero)
                    return;
                
                // Fourteen of the nineteen parameters are strings, and each gets its own Java
                // string local reference here. The five booleans need none, because
                // JniArgumentValue stores them directly in the argument slot.
                IntPtr native_id = global::Android.Runtime.JNIEnv.NewString (id);
                IntPtr native_vendorProductId = global::Android.Runtime.JNIEnv.NewString (vendorProductId);
                IntPtr native_offerId = global::Android.Runtime.JNIEnv.NewString (offerId);
                IntPtr native_store = global::Android.Runtime.JNIEnv.NewString (store);
                IntPtr native_activatedAt = global::Android.Runtime.JNIEnv.NewString (activatedAt);
                IntPtr native_startsAt = global::Android.Runtime.JNIEnv.NewString (startsAt);
                IntPtr native_renewedAt = global::Android.Runtime.JNIEnv.NewString (renewedAt);
                IntPtr native_expiresAt = global::Android.Runtime.JNIEnv.NewString (expiresAt);
                IntPtr native_cancellationReason = global::Android.Runtime.JNIEnv.NewString (cancellationReason);
                IntPtr native_activeIntroductoryOfferType = global::Android.Runtime.JNIEnv.NewString (activeIntroductoryOfferType);
                IntPtr native_activePromotionalOfferType = global::Android.Runtime.JNIEnv.NewString (activePromotionalOfferType);
                IntPtr native_activePromotionalOfferId = global::Android.Runtime.JNIEnv.NewString (activePromotionalOfferId);
                IntPtr native_unsubscribedAt = global::Android.Runtime.JNIEnv.NewString (unsubscribedAt);
                IntPtr native_billingIssueDetectedAt = global::Android.Runtime.JNIEnv.NewString (billingIssueDetectedAt);
                try {
                    // Booleans sit at indices 1, 9, 11, 15 and 16 (isActive, isLifetime, isRefund,
                    // willRenew, isInGracePeriod), matching the Z entries in the signature; every
                    // other slot holds a string reference. Adding or reordering a parameter means
                    // updating this array, the signature in all three places and the
                    // DeleteLocalRef list together.
                    JniArgumentValue* __args = stackalloc JniArgumentValue [19];
                    __args [0] = new JniArgumentValue (native_id);
                    __args [1] = new JniArgumentValue (isActive);
                    __args [2] = new JniArgumentValue (native_vendorProductId);
                    __args [3] = new JniArgumentValue (native_offerId);
                    __args [4] = new JniArgumentValue (native_store);
                    __args [5] = new JniArgumentValue (native_activatedAt);
                    // Here startsAt comes before renewedAt and expiresAt, while the Subscription
                    // constructor puts startsAt after expiresAt. Code that copies values between
                    // the two types must follow each type's own order, because every one of these
                    // slots is a string and a shift in position would not be caught.
                    __args [6] = new JniArgumentValue (native_startsAt);
                    __args [7] = new JniArgumentValue (native_renewedAt);
                    __args [8] = new JniArgumentValue (native_expiresAt);
                    __args [9] = new JniArgumentValue (isLifetime);
                    __args [10] = new JniArgumentValue (native_cancellationReason);
                    __args [11] = new JniArgumentValue (isRefund);
                    __args [12] = new JniArgumentValue (native_activeIntroductoryOfferType);
                    __args [13] = new JniArgumentValue (native_activePromotionalOfferType);
                    __args [14] = new JniArgumentValue (native_activePromotionalOfferId);
                    __args [15] = new JniArgumentValue (willRenew);
                    __args [16] = new JniArgumentValue (isInGracePeriod);
                    __args [17] = new JniArgumentValue (native_unsubscribedAt);
                    __args [18] = new JniArgumentValue (native_billingIssueDetectedAt);
                    // Creates the Java AccessLevel with a signature string that is identical to
                    // the Register attribute above.
                    var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;ZLjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZLjava/lang/String;ZLjava/lang/String;Ljava/lang/String;Ljava/lang/String;ZZLjava/lang/String;Ljava/lang/String;)V", this.GetType (), __args);
                    // After this line the peer owns the new object's reference. The string
                    // references built above still belong to this constructor.
                    SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                    // Completes creation with the same nineteen-slot array, which must still hold
                    // live string references at this point. That is why the deletes come only in
                    // the finally block.
                    _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;ZLjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZLjava/lang/String;ZLjava/lang/String;Ljava/lang/String;Ljava/lang/String;ZZLjava/lang/String;Ljava/lang/String;)V", this, __args);
                } finally {
                    // Each of the fourteen local references is deleted exactly once, on success or
                    // failure. A new string parameter without a matching delete here would leave a
                    // reference unreleased, and JNI local reference capacity is limited.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_id);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_vendorProductId);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_offerId);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_store);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_activatedAt);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_startsAt);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_renewedAt);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_expiresAt);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_cancellationReason);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_activeIntroductoryOfferType);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_activePromotionalOfferType);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_activePromotionalOfferId);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_unsubscribedAt);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_billingIssueDetectedAt);
                }
            }
            
            /// <summary>
            /// Internal JNI class reference for the nested AccessLevel class, shared from its own
            /// member table.
            /// </summary>
            internal static IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }
            
            /// <summary>
            /// Member table for the nested Java class. The $ in the JNI name is the JVM's naming
            /// for a nested class, here QuadatroProfile.AccessLevel.
            /// </summary>
            static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/quadatro/models/QuadatroProfile$AccessLevel", typeof (AccessLevel));
            
            /// <summary>
            /// Used when the runtime wraps an AccessLevel that Java already created, such as a
            /// value taken from a profile's AccessLevels map.
            /// </summary>
            internal AccessLevel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {
            }
            
            /// <summary>
            /// Exposes this nested type's own member table, separate from the outer profile's, to
            /// the base-class machinery.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get {
                    return _members;
                }
            }
            
            /// <summary>
            /// Java class of this peer, read from the nested type's member table.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }
            
            /// <summary>
            /// Managed type paired with that class in the same table.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }
            
            // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile$AccessLevel']/method[@name='getActivatedAt' and count(parameter)=0]"
            public unsafe string? ActivatedAt {
                [global::Android.Runtime.Register ("getActivatedAt", "()Ljava/lang/String;", "")]
                get {
                    // Returns the Java string from getActivatedAt as .NET text. No parsing into a
                    // date or time happens here, so callers interpret the format themselves.
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getActivatedAt.()Ljava/lang/String;", this, null);
                    return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            
            // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile$AccessLevel']/method[@name='getActiveIntroductoryOfferType' and count(parameter)=0]"
            public unsafe string? ActiveIntroductoryOfferType {
                [global::Android.Runtime.Register ("getActiveIntroductoryOfferType", "()Ljava/lang/String;", "")]
                get {
                    // Plain string from Java with no mapping to a .NET enum, so any comparison is
                    // on the raw text.
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getActiveIntroductoryOfferType.()Ljava/lang/String;", this, null);
                    return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            
            // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile$AccessLevel']/method[@name='getActivePromotionalOfferId' and count(parameter)=0]"
            public unsafe string? ActivePromotionalOfferId {
                [global::Android.Runtime.Register ("getActivePromotionalOfferId", "()Ljava/lang/String;", "")]
                get {
                    // Read from Java on each access through getActivePromotionalOfferId, using the
                    // same object-to-string conversion as the other text getters.
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getActivePromotionalOfferId.()Ljava/lang/String;", this, null);
                    return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            
            // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile$AccessLevel']/method[@name='getActivePromotionalOfferType' and count(parameter)=0]"
            public unsafe string? ActivePromotionalOfferType {
                [global::Android.Runtime.Register ("getActivePromotionalOfferType", "()Ljava/lang/String;", "")]
                get {
                    // Text value from getActivePromotionalOfferType, returned unchanged, with the
                    // same conversion and no interpretation on the managed side.
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getActivePromotionalOfferType.()Ljava/lang/String;", this, null);
                    return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            
            // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile$AccessLevel']/method[@name='getBillingIssueDetectedAt' and count(parameter)=0]"
            public unsafe string? BillingIssueDetectedAt {
                [global::Android.Runtime.Register ("getBillingIssueDetectedAt", "()Ljava/lang/String;", "")]
                get {
                    // Read from Java each time as a string, so repeated reads within one operation
                    // should use a local copy.
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getBillingIssueDetectedAt.()Ljava/lang/String;", this, null);
                    return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            
            // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile$AccessLevel']/method[@name='getCancellationReason' and count(parameter)=0]"
            public unsafe string? CancellationReason {
                [global::Android.Runtime.Register ("getCancellationReason", "()Ljava/lang/String;", "")]
                get {
                    // Returns the Java text from getCancellationReason with no translation into a
                    // managed type.
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getCancellationReason.()Ljava/lang/String;", this, null);
                    return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            
            // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile$AccessLevel']/method[@name='getExpiresAt' and count(parameter)=0]"
            public unsafe string? ExpiresAt {
                [global::Android.Runtime.Register ("getExpiresAt", "()Ljava/lang/String;", "")]
                get {
                    // Text from getExpiresAt. Comparing it with other times requires parsing by
                    // the caller, since this layer passes the string through unchanged.
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getExpiresAt.()Ljava/lang/String;", this, null);
                    return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            
            // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile$AccessLevel']/method[@name='getId' and count(parameter)=0]"
            public unsafe string? Id {
                [global::Android.Runtime.Register ("getId", "()Ljava/lang/String;", "")]
                get {
                    // The member table key combines the Java method name and signature. If that
                    // key does not match the Java class, the failure appears on first access of
                    // this property rather than at build time.
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getId.()Ljava/lang/String;", this, null);
                    return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            
            // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile$AccessLevel']/method[@name='isActive' and count(parameter)=0]"
            public unsafe bool IsActive {
                [global::Android.Runtime.Register ("isActive", "()Z", "")]
                get {
                    // Boolean getters use InvokeNonvirtualBooleanMethod, which returns the JNI
                    // boolean directly as a bool. No object reference is created, so there is
                    // nothing to convert or release.
                    return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("isActive.()Z", this, null);
                }
            }
            
            // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile$AccessLevel']/method[@name='isInGracePeriod' and count(parameter)=0]"
            public unsafe bool IsInGracePeriod {
                [global::Android.Runtime.Register ("isInGracePeriod", "()Z", "")]
                get {
                    // Calls Java isInGracePeriod on every read. The result is a fresh value from
                    // Java, not one stored on the peer.
                    return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("isInGracePeriod.()Z", this, null);
                }
            }
            
            // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile$AccessLevel']/method[@name='isLifetime' and count(parameter)=0]"
            public unsafe bool IsLifetime {
                [global::Android.Runtime.Register ("isLifetime", "()Z", "")]
                get {
                    // Boolean read through isLifetime using the same nonvirtual call as the other
                    // flags.
                    return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("isLifetime.()Z", this, null);
                }
            }
            
            // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile$AccessLevel']/method[@name='isRefund' and count(parameter)=0]"
            public unsafe bool IsRefund {
                [global::Android.Runtime.Register ("isRefund", "()Z", "")]
                get {
                    // Calls Java isRefund. The key string must keep the is prefix that the Java
                    // method uses.
                    return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("isRefund.()Z", this, null);
                }
            }
            
            // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile$AccessLevel']/method[@name='getOfferId' and count(parameter)=0]"
            public unsafe string? OfferId {
                [global::Android.Runtime.Register ("getOfferId", "()Ljava/lang/String;", "")]
                get {
                    // Text from getOfferId, converted and its local reference released by
                    // GetString.
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getOfferId.()Ljava/lang/String;", this, null);
                    return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            
            // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile$AccessLevel']/method[@name='getRenewedAt' and count(parameter)=0]"
            public unsafe string? RenewedAt {
                [global::Android.Runtime.Register ("getRenewedAt", "()Ljava/lang/String;", "")]
                get {
                    // Returns getRenewedAt as a string, with parsing left to callers like the
                    // other time fields.
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getRenewedAt.()Ljava/lang/String;", this, null);
                    return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            
            // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile$AccessLevel']/method[@name='getStartsAt' and count(parameter)=0]"
            public unsafe string? StartsAt {
                [global::Android.Runtime.Register ("getStartsAt", "()Ljava/lang/String;", "")]
                get {
                    // Returns getStartsAt as a string. It is stored as a separate slot from
                    // activatedAt in the constructor, so the two values are independent inputs.
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getStartsAt.()Ljava/lang/String;", this, null);
                    return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            
            // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile$AccessLevel']/method[@name='getStore' and count(parameter)=0]"
            public unsafe string? Store {
                [global::Android.Runtime.Register ("getStore", "()Ljava/lang/String;", "")]
                get {
                    // Text from getStore, returned unchanged without mapping to any managed enum.
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getStore.()Ljava/lang/String;", this, null);
                    return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            
            // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile$AccessLevel']/method[@name='getUnsubscribedAt' and count(parameter)=0]"
            public unsafe string? UnsubscribedAt {
                [global::Android.Runtime.Register ("getUnsubscribedAt", "()Ljava/lang/String;", "")]
                get {
                    // Returns getUnsubscribedAt as a string read from Java on each access.
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getUnsubscribedAt.()Ljava/lang/String;", this, null);
                    return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            
            // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile$AccessLevel']/method[@name='getVendorProductId' and count(parameter)=0]"
            public unsafe string? VendorProductId {
                [global::Android.Runtime.Register ("getVendorProductId", "()Ljava/lang/String;", "")]
                get {
                    // Text from getVendorProductId, converted with the same ownership transfer as
                    // the other string getters.
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getVendorProductId.()Ljava/lang/String;", this, null);
                    return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            
            // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile$AccessLevel']/method[@name='getWillRenew' and count(parameter)=0]"
            public unsafe bool WillRenew {
                [global::Android.Runtime.Register ("getWillRenew", "()Z", "")]
                get {
                    // The Java method is getWillRenew, not isWillRenew, and the member key must
                    // use that exact name or the lookup fails.
                    return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("getWillRenew.()Z", this, null);
                }
            }
        }

        // Metadata.xml XPath class reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile$Date']"
        [global::Android.Runtime.Register ("com/quadatro/models/QuadatroProfile$Date", DoNotGenerateAcw=true)]
        public sealed class Date : global::Java.Lang.Object {
            
            // Metadata.xml XPath constructor reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile$Date']/constructor[@name='QuadatroProfile.Date' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
            [global::Android.Runtime.Register (".ctor", "(III)V", "")]
            public unsafe Date (int year, int month, int date) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // Same guard against building a second Java object for a peer that is already
                // bound.
                if (Handle != IntPtr.Zero)
                    return;
                
                // Three int slots in year, month, date order match the (III)V signature. Nothing
                // is checked on the managed side, so a value such as month 13 reaches the Java
                // constructor unchanged, and any validation or exception comes from Java.
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (year);
                __args [1] = new JniArgumentValue (month);
                __args [2] = new JniArgumentValue (date);
                // Only int arguments are involved, so there are no local references to release and
                // no try/finally is needed.
                var __r = _members.InstanceMethods.StartCreateInstance ("(III)V", this.GetType (), __args);
                // The peer takes ownership of the new Java object's local reference before
                // creation is completed.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Completes creation with the same three-slot array and signature as the start
                // call.
                _members.InstanceMethods.FinishCreateInstance ("(III)V", this, __args);
            }
            
            /// <summary>
            /// Internal JNI class reference for the nested Date class.
            /// </summary>
            internal static IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }
            
            /// <summary>
            /// Member table for the nested Date class. Only a constructor is bound against it, and
            /// no getters are, so values passed in cannot be read back through this managed type.
            /// </summary>
            static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/quadatro/models/QuadatroProfile$Date", typeof (Date));
            
            /// <summary>
            /// Wraps an existing Java Date without running its constructor.
            /// </summary>
            internal Date (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {
            }
            
            /// <summary>
            /// Date's own member table for the base-class machinery.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get {
                    return _members;
                }
            }
            
            /// <summary>
            /// Java class of a Date peer, from its member table.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }
            
            /// <summary>
            /// Managed type recorded for Date in the same table.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }
        }

        // Metadata.xml XPath class reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile$Gender']"
        [global::Android.Runtime.Register ("com/quadatro/models/QuadatroProfile$Gender", DoNotGenerateAcw=true)]
        public sealed class Gender : global::Java.Lang.Enum {

            /// <summary>
            /// Internal JNI class reference for the Gender enum class.
            /// </summary>
            internal static IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }
            
            /// <summary>
            /// Member table for the Java enum. The static methods and static fields below are
            /// resolved through it.
            /// </summary>
            static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/quadatro/models/QuadatroProfile$Gender", typeof (Gender));
            
            /// <summary>
            /// Gender's member table for the base-class machinery.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get {
                    return _members;
                }
            }
            
            /// <summary>
            /// Java class of this enum peer.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }
            
            /// <summary>
            /// Managed type paired with the enum class.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }
            
            /// <summary>
            /// The only constructor is internal and wraps an existing Java constant, so instances
            /// come solely from the static properties, ValueOf or Values and are never created from
            /// .NET.
            /// </summary>
            internal Gender (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {
            }
            
            // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile$Gender']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/quadatro/models/QuadatroProfile$Gender;", "")]
            public static unsafe Gender ValueOf (string? value)
            {
                // Copies the name into a Java string. For a Java enum, valueOf matches the
                // constant name exactly: ValueOf("MALE") gives the MALE constant, while
                // ValueOf("male") or an unknown name makes Java throw, which surfaces here as a
                // Java exception.
                IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_value);
                    // A static call, so no instance is passed, only the one-slot argument array.
                    var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/quadatro/models/QuadatroProfile$Gender;", __args);
                    // Turns the returned reference into a Gender peer and takes over the local
                    // reference.
                    return global::Java.Lang.Object.GetObject<Gender> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    // The temporary name string is deleted whether or not valueOf threw.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
                }
            }
            
            // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile$Gender']/method[@name='values' and count(parameter)=0]"
            [global::Android.Runtime.Register ("values", "()[Lcom/quadatro/models/QuadatroProfile$Gender;", "")]
            public static unsafe Gender[] Values ()
            {
                // Calls the Java enum's values, which builds a new array on each call. GetArray
                // copies it into a fresh Gender[] in Java declaration order and releases the array
                // reference, so changing the returned array does not affect later calls.
                return (Gender[]?) global::Android.Runtime.JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/quadatro/models/QuadatroProfile$Gender;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (Gender));
            }
            
            // Metadata.xml XPath field reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile$Gender']/field[@name='FEMALE']"
            [global::Android.Runtime.Register ("FEMALE")]
            public static Gender Female {
                get {
                    // Reads the static FEMALE field from Java on every access. Because Java enum
                    // constants are single instances, equality via Equals compares the underlying
                    // Java objects.
                    return global::Java.Lang.Object.GetObject<Gender> (_members.StaticFields.GetObjectValue ("FEMALE.Lcom/quadatro/models/QuadatroProfile$Gender;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            
            // Metadata.xml XPath field reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile$Gender']/field[@name='MALE']"
            [global::Android.Runtime.Register ("MALE")]
            public static Gender Male {
                get {
                    // Static MALE field, read each time through the member table using the
                    // name-plus-type key.
                    return global::Java.Lang.Object.GetObject<Gender> (_members.StaticFields.GetObjectValue ("MALE.Lcom/quadatro/models/QuadatroProfile$Gender;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            
            // Metadata.xml XPath field reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile$Gender']/field[@name='OTHER']"
            [global::Android.Runtime.Register ("OTHER")]
            public static Gender Other {
                get {
                    // Static OTHER field, read and wrapped the same way as the other two
                    // constants.
                    return global::Java.Lang.Object.GetObject<Gender> (_members.StaticFields.GetObjectValue ("OTHER.Lcom/quadatro/models/QuadatroProfile$Gender;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
        }

        // Metadata.xml XPath class reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile$NonSubscription']"
        [global::Android.Runtime.Register ("com/quadatro/models/QuadatroProfile$NonSubscription", DoNotGenerateAcw=true)]
        public sealed class NonSubscription : global::Java.Lang.Object {
            
            // Metadata.xml XPath constructor reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile$NonSubscription']/constructor[@name='QuadatroProfile.NonSubscription' and count(parameter)=8 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='boolean'] and parameter[7][@type='boolean'] and parameter[8][@type='boolean']]"
            [global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZZZ)V", "")]
            public unsafe NonSubscription (string? purchaseId, string? vendorProductId, string? vendorTransactionId, string? store, string? purchasedAt, bool isConsumable, bool isSandbox, bool isRefund) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // Same guard as the other constructors against re-creating a Java object for a
                // bound peer.
                if (Handle != IntPtr.Zero)
                    return;
                
                // The five string parameters each get a Java string local reference here, while
                // the three booleans are passed directly.
                IntPtr native_purchaseId = global::Android.Runtime.JNIEnv.NewString (purchaseId);
                IntPtr native_vendorProductId = global::Android.Runtime.JNIEnv.NewString (vendorProductId);
                IntPtr native_vendorTransactionId = global::Android.Runtime.JNIEnv.NewString (vendorTransactionId);
                IntPtr native_store = global::Android.Runtime.JNIEnv.NewString (store);
                IntPtr native_purchasedAt = global::Android.Runtime.JNIEnv.NewString (purchasedAt);
                try {
                    // Strings fill slots 0 to 4 and booleans fill slots 5 to 7 in isConsumable,
                    // isSandbox, isRefund order. All three flags are bool, so swapping two of them
                    // still compiles and runs, just with the wrong values on the Java side.
                    JniArgumentValue* __args = stackalloc JniArgumentValue [8];
                    __args [0] = new JniArgumentValue (native_purchaseId);
                    __args [1] = new JniArgumentValue (native_vendorProductId);
                    __args [2] = new JniArgumentValue (native_vendorTransactionId);
                    __args [3] = new JniArgumentValue (native_store);
                    __args [4] = new JniArgumentValue (native_purchasedAt);
                    __args [5] = new JniArgumentValue (isConsumable);
                    __args [6] = new JniArgumentValue (isSandbox);
                    __args [7] = new JniArgumentValue (isRefund);
                    // Creates the Java NonSubscription. This signature, the Register attribute and
                    // the finish call must stay identical.
                    var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZZZ)V", this.GetType (), __args);
                    // The peer takes ownership of the new object's reference here.
                    SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                    // Finishes creation while the string references in the array are still alive.
                    _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZZZ)V", this, __args);
                } finally {
                    // Each of the five string references is released exactly once, even if
                    // creation fails.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_purchaseId);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_vendorProductId);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_vendorTransactionId);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_store);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_purchasedAt);
                }
            }
            
            /// <summary>
            /// Internal JNI class reference for the nested NonSubscription class.
            /// </summary>
            internal static IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }
            
            /// <summary>
            /// Member table for NonSubscription, used by its constructor and all eight getters.
            /// </summary>
            static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/quadatro/models/QuadatroProfile$NonSubscription", typeof (NonSubscription));
            
            /// <summary>
            /// Wraps a NonSubscription that Java already holds, such as a value from a profile's
            /// NonSubscriptions map.
            /// </summary>
            internal NonSubscription (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {
            }
            
            /// <summary>
            /// NonSubscription's member table for the base-class machinery.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get {
                    return _members;
                }
            }
            
            /// <summary>
            /// Java class bound to this peer type.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }
            
            /// <summary>
            /// Managed type recorded alongside that class.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }
            
            // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile$NonSubscription']/method[@name='isConsumable' and count(parameter)=0]"
            public unsafe bool IsConsumable {
                [global::Android.Runtime.Register ("isConsumable", "()Z", "")]
                get {
                    // Calls Java isConsumable on each read; the flag comes back as a plain bool
                    // with no reference to release.
                    return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("isConsumable.()Z", this, null);
                }
            }
            
            // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile$NonSubscription']/method[@name='isOneTime' and count(parameter)=0]"
            [global::System.ObsoleteAttribute (@"deprecated")]
            public unsafe bool IsOneTime {
                // Marked obsolete, so any use of it produces a build warning. The call itself
                // works like the other boolean getters.
                [global::Android.Runtime.Register ("isOneTime", "()Z", "")]
                get {
                    return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("isOneTime.()Z", this, null);
                }
            }
            
            // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile$NonSubscription']/method[@name='isRefund' and count(parameter)=0]"
            public unsafe bool IsRefund {
                [global::Android.Runtime.Register ("isRefund", "()Z", "")]
                get {
                    // Calls Java isRefund on this class's own member table, which is separate from
                    // the AccessLevel and Subscription methods of the same name.
                    return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("isRefund.()Z", this, null);
                }
            }
            
            // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile$NonSubscription']/method[@name='isSandbox' and count(parameter)=0]"
            public unsafe bool IsSandbox {
                [global::Android.Runtime.Register ("isSandbox", "()Z", "")]
                get {
                    // Boolean from Java isSandbox, read fresh each time.
                    return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("isSandbox.()Z", this, null);
                }
            }
            
            // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile$NonSubscription']/method[@name='getPurchaseId' and count(parameter)=0]"
            public unsafe string? PurchaseId {
                [global::Android.Runtime.Register ("getPurchaseId", "()Ljava/lang/String;", "")]
                get {
                    // Text from getPurchaseId, converted into a .NET string with the local
                    // reference taken over.
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getPurchaseId.()Ljava/lang/String;", this, null);
                    return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            
            // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile$NonSubscription']/method[@name='getPurchasedAt' and count(parameter)=0]"
            public unsafe string? PurchasedAt {
                [global::Android.Runtime.Register ("getPurchasedAt", "()Ljava/lang/String;", "")]
                get {
                    // Returns getPurchasedAt as a string. Parsing into a date is left to the
                    // caller.
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getPurchasedAt.()Ljava/lang/String;", this, null);
                    return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            
            // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile$NonSubscription']/method[@name='getStore' and count(parameter)=0]"
            public unsafe string? Store {
                [global::Android.Runtime.Register ("getStore", "()Ljava/lang/String;", "")]
                get {
                    // Text from getStore, returned as-is from Java.
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getStore.()Ljava/lang/String;", this, null);
                    return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            
            // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile$NonSubscription']/method[@name='getVendorProductId' and count(parameter)=0]"
            public unsafe string? VendorProductId {
                [global::Android.Runtime.Register ("getVendorProductId", "()Ljava/lang/String;", "")]
                get {
                    // Returns getVendorProductId as a string read from Java each time.
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getVendorProductId.()Ljava/lang/String;", this, null);
                    return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            
            // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile$NonSubscription']/method[@name='getVendorTransactionId' and count(parameter)=0]"
            public unsafe string? VendorTransactionId {
                [global::Android.Runtime.Register ("getVendorTransactionId", "()Ljava/lang/String;", "")]
                get {
                    // Text from getVendorTransactionId, converted like the other string getters.
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getVendorTransactionId.()Ljava/lang/String;", this, null);
                    return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
        }

        // Metadata.xml XPath class reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile$Subscription']"
        [global::Android.Runtime.Register ("com/quadatro/models/QuadatroProfile$Subscription", DoNotGenerateAcw=true)]
        public sealed class Subscription : global::Java.Lang.Object {
            
            // Metadata.xml XPath constructor reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile$Subscription']/constructor[@name='QuadatroProfile.Subscription' and count(parameter)=21 and parameter[1][@type='boolean'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='java.lang.String'] and parameter[7][@type='java.lang.String'] and parameter[8][@type='java.lang.String'] and parameter[9][@type='java.lang.String'] and parameter[10][@type='java.lang.String'] and parameter[11][@type='boolean'] and parameter[12][@type='java.lang.String'] and parameter[13][@type='java.lang.String'] and parameter[14][@type='java.lang.String'] and parameter[15][@type='boolean'] and parameter[16][@type='boolean'] and parameter[17][@type='java.lang.String'] and parameter[18][@type='java.lang.String'] and parameter[19][@type='boolean'] and parameter[20][@type='boolean'] and parameter[21][@type='java.lang.String']]"
            [global::Android.Runtime.Register (".ctor", "(ZLjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZLjava/lang/String;Ljava/lang/String;Ljava/lang/String;ZZLjava/lang/String;Ljava/lang/String;ZZLjava/lang/String;)V", "")]
            public unsafe Subscription (bool isActive, string? vendorProductId, string? vendorTransactionId, string? vendorOriginalTransactionId, string? offerId, string? store, string? activatedAt, string? renewedAt, string? expiresAt, string? startsAt, bool isLifetime, string? activeIntroductoryOfferType, string? activePromotionalOfferType, string? activePromotionalOfferId, bool willRenew, bool isInGracePeriod, string? unsubscribedAt, string? billingIssueDetectedAt, bool isSandbox, bool isRefund, string? cancellationReason) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // Same guard as the other constructors; a peer that is already bound skips
                // creation.
                if (Handle != IntPtr.Zero)
                    return;
                
                // All fifteen string parameters get local references here. The six booleans need
                // none because they are stored directly in their slots.
                IntPtr native_vendorProductId = global::Android.Runtime.JNIEnv.NewString (vendorProductId);
                IntPtr native_vendorTransactionId = global::Android.Runtime.JNIEnv.NewString (vendorTransactionId);
                IntPtr native_vendorOriginalTransactionId = global::Android.Runtime.JNIEnv.NewString (vendorOriginalTransactionId);
                IntPtr native_offerId = global::Android.Runtime.JNIEnv.NewString (offerId);
                IntPtr native_store = global::Android.Runtime.JNIEnv.NewString (store);
                IntPtr native_activatedAt = global::Android.Runtime.JNIEnv.NewString (activatedAt);
                IntPtr native_renewedAt = global::Android.Runtime.JNIEnv.NewString (renewedAt);
                IntPtr native_expiresAt = global::Android.Runtime.JNIEnv.NewString (expiresAt);
                IntPtr native_startsAt = global::Android.Runtime.JNIEnv.NewString (startsAt);
                IntPtr native_activeIntroductoryOfferType = global::Android.Runtime.JNIEnv.NewString (activeIntroductoryOfferType);
                IntPtr native_activePromotionalOfferType = global::Android.Runtime.JNIEnv.NewString (activePromotionalOfferType);
                IntPtr native_activePromotionalOfferId = global::Android.Runtime.JNIEnv.NewString (activePromotionalOfferId);
                IntPtr native_unsubscribedAt = global::Android.Runtime.JNIEnv.NewString (unsubscribedAt);
                IntPtr native_billingIssueDetectedAt = global::Android.Runtime.JNIEnv.NewString (billingIssueDetectedAt);
                IntPtr native_cancellationReason = global::Android.Runtime.JNIEnv.NewString (cancellationReason);
                try {
                    // Booleans sit at indices 0, 10, 14, 15, 18 and 19 (isActive, isLifetime,
                    // willRenew, isInGracePeriod, isSandbox, isRefund), matching the Z entries in
                    // the signature. Unlike AccessLevel, isActive comes first, there is no id
                    // slot, and cancellationReason is last.
                    JniArgumentValue* __args = stackalloc JniArgumentValue [21];
                    __args [0] = new JniArgumentValue (isActive);
                    __args [1] = new JniArgumentValue (native_vendorProductId);
                    __args [2] = new JniArgumentValue (native_vendorTransactionId);
                    __args [3] = new JniArgumentValue (native_vendorOriginalTransactionId);
                    __args [4] = new JniArgumentValue (native_offerId);
                    __args [5] = new JniArgumentValue (native_store);
                    __args [6] = new JniArgumentValue (native_activatedAt);
                    __args [7] = new JniArgumentValue (native_renewedAt);
                    __args [8] = new JniArgumentValue (native_expiresAt);
                    // startsAt follows expiresAt here, which is the reverse of AccessLevel's
                    // order. Since both are strings, a mix-up between the two constructors
                    // compiles and runs with shifted values.
                    __args [9] = new JniArgumentValue (native_startsAt);
                    __args [10] = new JniArgumentValue (isLifetime);
                    __args [11] = new JniArgumentValue (native_activeIntroductoryOfferType);
                    __args [12] = new JniArgumentValue (native_activePromotionalOfferType);
                    __args [13] = new JniArgumentValue (native_activePromotionalOfferId);
                    __args [14] = new JniArgumentValue (willRenew);
                    __args [15] = new JniArgumentValue (isInGracePeriod);
                    __args [16] = new JniArgumentValue (native_unsubscribedAt);
                    __args [17] = new JniArgumentValue (native_billingIssueDetectedAt);
                    __args [18] = new JniArgumentValue (isSandbox);
                    __args [19] = new JniArgumentValue (isRefund);
                    // The final slot holds cancellationReason, which is the last of the fifteen
                    // string references released in the finally block.
                    __args [20] = new JniArgumentValue (native_cancellationReason);
                    // Creates the Java Subscription. The 21-slot signature must match the Register
                    // attribute and the finish call exactly.
                    var __r = _members.InstanceMethods.StartCreateInstance ("(ZLjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZLjava/lang/String;Ljava/lang/String;Ljava/lang/String;ZZLjava/lang/String;Ljava/lang/String;ZZLjava/lang/String;)V", this.GetType (), __args);
                    // Ownership of the new object's local reference passes to the peer before
                    // creation completes.
                    SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                    // Completes creation while all fifteen string references in the array are
                    // still valid.
                    _members.InstanceMethods.FinishCreateInstance ("(ZLjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZLjava/lang/String;Ljava/lang/String;Ljava/lang/String;ZZLjava/lang/String;Ljava/lang/String;ZZLjava/lang/String;)V", this, __args);
                } finally {
                    // Each string reference is released once, whether construction succeeded or
                    // threw. Keep this list in step with the NewString calls above.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_vendorProductId);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_vendorTransactionId);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_vendorOriginalTransactionId);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_offerId);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_store);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_activatedAt);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_renewedAt);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_expiresAt);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_startsAt);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_activeIntroductoryOfferType);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_activePromotionalOfferType);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_activePromotionalOfferId);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_unsubscribedAt);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_billingIssueDetectedAt);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_cancellationReason);
                }
            }
            
            /// <summary>
            /// Internal JNI class reference for the nested Subscription class.
            /// </summary>
            internal static IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }
            
            /// <summary>
            /// Member table for Subscription. Its keys are separate from AccessLevel's even where
            /// the method names are the same.
            /// </summary>
            static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/quadatro/models/QuadatroProfile$Subscription", typeof (Subscription));
            
            /// <summary>
            /// Wraps a Subscription that Java already holds, such as a value from a profile's
            /// Subscriptions map.
            /// </summary>
            internal Subscription (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {
            }
            
            /// <summary>
            /// Subscription's member table for the base-class machinery.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get {
                    return _members;
                }
            }
            
            /// <summary>
            /// Java class bound to Subscription peers.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }
            
            /// <summary>
            /// Managed type recorded with that class.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }
            
            // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile$Subscription']/method[@name='getActivatedAt' and count(parameter)=0]"
            public unsafe string? ActivatedAt {
                [global::Android.Runtime.Register ("getActivatedAt", "()Ljava/lang/String;", "")]
                get {
                    // Returns getActivatedAt as raw text, without parsing.
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getActivatedAt.()Ljava/lang/String;", this, null);
                    return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            
            // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile$Subscription']/method[@name='getActiveIntroductoryOfferType' and count(parameter)=0]"
            public unsafe string? ActiveIntroductoryOfferType {
                [global::Android.Runtime.Register ("getActiveIntroductoryOfferType", "()Ljava/lang/String;", "")]
                get {
                    // Plain string from getActiveIntroductoryOfferType, with no enum mapping on
                    // the managed side.
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getActiveIntroductoryOfferType.()Ljava/lang/String;", this, null);
                    return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            
            // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile$Subscription']/method[@name='getActivePromotionalOfferId' and count(parameter)=0]"
            public unsafe string? ActivePromotionalOfferId {
                [global::Android.Runtime.Register ("getActivePromotionalOfferId", "()Ljava/lang/String;", "")]
                get {
                    // Text from getActivePromotionalOfferId, read from Java on each access.
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getActivePromotionalOfferId.()Ljava/lang/String;", this, null);
                    return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            
            // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile$Subscription']/method[@name='getActivePromotionalOfferType' and count(parameter)=0]"
            public unsafe string? ActivePromotionalOfferType {
                [global::Android.Runtime.Register ("getActivePromotionalOfferType", "()Ljava/lang/String;", "")]
                get {
                    // Returns getActivePromotionalOfferType unchanged.
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getActivePromotionalOfferType.()Ljava/lang/String;", this, null);
                    return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            
            // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile$Subscription']/method[@name='getBillingIssueDetectedAt' and count(parameter)=0]"
            public unsafe string? BillingIssueDetectedAt {
                [global::Android.Runtime.Register ("getBillingIssueDetectedAt", "()Ljava/lang/String;", "")]
                get {
                    // Text from getBillingIssueDetectedAt. Interpreting it as a time is left to
                    // the caller.
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getBillingIssueDetectedAt.()Ljava/lang/String;", this, null);
                    return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            
            // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile$Subscription']/method[@name='getCancellationReason' and count(parameter)=0]"
            public unsafe string? CancellationReason {
                [global::Android.Runtime.Register ("getCancellationReason", "()Ljava/lang/String;", "")]
                get {
                    // Returns getCancellationReason as a string, which in this type's constructor
                    // is the last argument.
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getCancellationReason.()Ljava/lang/String;", this, null);
                    return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            
            // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile$Subscription']/method[@name='getExpiresAt' and count(parameter)=0]"
            public unsafe string? ExpiresAt {
                [global::Android.Runtime.Register ("getExpiresAt", "()Ljava/lang/String;", "")]
                get {
                    // Text from getExpiresAt, returned without date handling.
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getExpiresAt.()Ljava/lang/String;", this, null);
                    return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            
            // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile$Subscription']/method[@name='isActive' and count(parameter)=0]"
            public unsafe bool IsActive {
                [global::Android.Runtime.Register ("isActive", "()Z", "")]
                get {
                    // Boolean from Java isActive. It was the first constructor argument here,
                    // unlike in AccessLevel, where it is second.
                    return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("isActive.()Z", this, null);
                }
            }
            
            // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile$Subscription']/method[@name='isInGracePeriod' and count(parameter)=0]"
            public unsafe bool IsInGracePeriod {
                [global::Android.Runtime.Register ("isInGracePeriod", "()Z", "")]
                get {
                    // Calls Java isInGracePeriod each time and returns the bool directly.
                    return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("isInGracePeriod.()Z", this, null);
                }
            }
            
            // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile$Subscription']/method[@name='isLifetime' and count(parameter)=0]"
            public unsafe bool IsLifetime {
                [global::Android.Runtime.Register ("isLifetime", "()Z", "")]
                get {
                    // Boolean from isLifetime, read without caching.
                    return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("isLifetime.()Z", this, null);
                }
            }
            
            // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile$Subscription']/method[@name='isRefund' and count(parameter)=0]"
            public unsafe bool IsRefund {
                [global::Android.Runtime.Register ("isRefund", "()Z", "")]
                get {
                    // Boolean from Java isRefund on the Subscription class.
                    return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("isRefund.()Z", this, null);
                }
            }
            
            // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile$Subscription']/method[@name='isSandbox' and count(parameter)=0]"
            public unsafe bool IsSandbox {
                [global::Android.Runtime.Register ("isSandbox", "()Z", "")]
                get {
                    // Boolean from isSandbox. AccessLevel has no counterpart to this getter.
                    return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("isSandbox.()Z", this, null);
                }
            }
            
            // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile$Subscription']/method[@name='getOfferId' and count(parameter)=0]"
            public unsafe string? OfferId {
                [global::Android.Runtime.Register ("getOfferId", "()Ljava/lang/String;", "")]
                get {
                    // Text from getOfferId, converted with the local reference taken over.
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getOfferId.()Ljava/lang/String;", this, null);
                    return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            
            // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile$Subscription']/method[@name='getRenewedAt' and count(parameter)=0]"
            public unsafe string? RenewedAt {
                [global::Android.Runtime.Register ("getRenewedAt", "()Ljava/lang/String;", "")]
                get {
                    // Returns getRenewedAt as a raw string.
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getRenewedAt.()Ljava/lang/String;", this, null);
                    return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            
            // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile$Subscription']/method[@name='getStartsAt' and count(parameter)=0]"
            public unsafe string? StartsAt {
                [global::Android.Runtime.Register ("getStartsAt", "()Ljava/lang/String;", "")]
                get {
                    // Returns getStartsAt as a raw string.
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getStartsAt.()Ljava/lang/String;", this, null);
                    return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            
            // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile$Subscription']/method[@name='getStore' and count(parameter)=0]"
            public unsafe string? Store {
                [global::Android.Runtime.Register ("getStore", "()Ljava/lang/String;", "")]
                get {
                    // Text from getStore, read fresh on each access.
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getStore.()Ljava/lang/String;", this, null);
                    return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            
            // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile$Subscription']/method[@name='getUnsubscribedAt' and count(parameter)=0]"
            public unsafe string? UnsubscribedAt {
                [global::Android.Runtime.Register ("getUnsubscribedAt", "()Ljava/lang/String;", "")]
                get {
                    // Returns getUnsubscribedAt as a string.
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getUnsubscribedAt.()Ljava/lang/String;", this, null);
                    return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            
            // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile$Subscription']/method[@name='getVendorOriginalTransactionId' and count(parameter)=0]"
            public unsafe string? VendorOriginalTransactionId {
                [global::Android.Runtime.Register ("getVendorOriginalTransactionId", "()Ljava/lang/String;", "")]
                get {
                    // Text from getVendorOriginalTransactionId, a getter that only Subscription
                    // binds among these types.
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getVendorOriginalTransactionId.()Ljava/lang/String;", this, null);
                    return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            
            // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile$Subscription']/method[@name='getVendorProductId' and count(parameter)=0]"
            public unsafe string? VendorProductId {
                [global::Android.Runtime.Register ("getVendorProductId", "()Ljava/lang/String;", "")]
                get {
                    // Returns getVendorProductId as a string read from Java.
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getVendorProductId.()Ljava/lang/String;", this, null);
                    return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            
            // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile$Subscription']/method[@name='getVendorTransactionId' and count(parameter)=0]"
            public unsafe string? VendorTransactionId {
                [global::Android.Runtime.Register ("getVendorTransactionId", "()Ljava/lang/String;", "")]
                get {
                    // Text from getVendorTransactionId, converted like the other string getters.
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getVendorTransactionId.()Ljava/lang/String;", this, null);
                    return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            
            // Metadata.xml XPath method reference: path="/api/package[@name='com.quadatro.models']/class[@name='QuadatroProfile$Subscription']/method[@name='getWillRenew' and count(parameter)=0]"
            public unsafe bool WillRenew {
                [global::Android.Runtime.Register ("getWillRenew", "()Z", "")]
                get {
                    // The key uses the Java name getWillRenew exactly, matching the same getter on
                    // AccessLevel.
                    return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("getWillRenew.()Z", this, null);
                }
            }
        }
    }
}

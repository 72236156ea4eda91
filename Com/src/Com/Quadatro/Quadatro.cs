using System;

using Android.Content;
using Android.Runtime;
using Com.Quadatro.Listeners;
using Com.Quadatro.Models;
using Com.Quadatro.Utils;

namespace Com.Quadatro
{
    using System;

    using Android.Runtime;
    using Java.Interop;

    [Register("com/quadatro/Quadatro", DoNotGenerateAcw = true)]
    public sealed class Quadatro : global::Java.Lang.Object
    {
#pragma warning disable 0169
        private WeakReference weak_implementor_SetOnProfileUpdatedListener;

        /// <summary>
        /// Sets a listener, <see cref="ProfileUpdatedEventArgs"/>, which will be called every time when Quadatro's servers provide a new state of user's profile.
        /// Important: Listener must be set as early as possible, for example, in custom Application class
        /// </summary>
        public event EventHandler<ProfileUpdatedEventArgs> ProfileUpdated
        {
            add
            {
                global::Java.Interop.EventHelper.AddEventHandler<Com.Quadatro.Listeners.IOnProfileUpdatedListener, Com.Quadatro.Listeners.IOnProfileUpdatedListenerImplementor>(ref weak_implementor_SetOnProfileUpdatedListener, __CreateIOnProfileUpdatedListenerImplementor, SetOnProfileUpdatedListener, (Com.Quadatro.Listeners.IOnProfileUpdatedListenerImplementor __h) => { __h.Handler += value; });
            }
            remove
            {
                global::Java.Interop.EventHelper.RemoveEventHandler<Com.Quadatro.Listeners.IOnProfileUpdatedListener, Com.Quadatro.Listeners.IOnProfileUpdatedListenerImplementor>(ref weak_implementor_SetOnProfileUpdatedListener, Com.Quadatro.Listeners.IOnProfileUpdatedListenerImplementor.__IsEmpty, (IOnProfileUpdatedListener __v) => { SetOnProfileUpdatedListener(null); }, (Com.Quadatro.Listeners.IOnProfileUpdatedListenerImplementor __h) => { __h.Handler -= value; });
            }
        }

        private IOnProfileUpdatedListenerImplementor __CreateIOnProfileUpdatedListenerImplementor()
        {
            return new IOnProfileUpdatedListenerImplementor(this);
        }

        [Register("INSTANCE")]
        public static Com.Quadatro.Quadatro Instance
        {
            get
            {
                Com.Quadatro.Quadatro __ret = global::Java.Lang.Object.GetObject<Com.Quadatro.Quadatro>(_members.StaticFields.GetObjectValue("INSTANCE.Lcom/quadatro/Quadatro;").Handle, JniHandleOwnership.TransferLocalRef);
                return __ret;
            }
        }

        /// <summary>
        /// Gets/Sets the Logger threshold level.
        /// This affects which messages that get logged and depends on the level that managing handler is allowing to log
        /// </summary>
        public static unsafe Com.Quadatro.Utils.QuadatroLogLevel LogLevel
        {
            [Register("getLogLevel", "()Lcom/quadatro/utils/QuadatroLogLevel;", "")]
            get
            {
                const string __id = "getLogLevel.()Lcom/quadatro/utils/QuadatroLogLevel;";
                Com.Quadatro.Utils.QuadatroLogLevel __ret = global::Java.Lang.Object.GetObject<Com.Quadatro.Utils.QuadatroLogLevel>(_members.StaticMethods.InvokeObjectMethod(__id, null).Handle, JniHandleOwnership.TransferLocalRef);
                return __ret;
            }
            [Register("setLogLevel", "(Lcom/quadatro/utils/QuadatroLogLevel;)V", "")]
            set
            {
                const string __id = "setLogLevel.(Lcom/quadatro/utils/QuadatroLogLevel;)V";
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object)value).Handle);
                    _members.StaticMethods.InvokeVoidMethod(__id, __args);
                }
                finally
                {
                    GC.KeepAlive(value);
                }
            }
        }

        /// <summary>
        /// Activates sdk
        /// </summary>
        /// <param name="context">Application <see cref="Context"/> instance to have a possibillity to collect persisted events and to track the life time of events of the application.</param>
        /// <param name="appKey">Public SDK Key that you can get in the Quadatro Dashboard at App settings.</param>
        [Register("activate", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
        public static unsafe void Activate(Android.Content.Context context, string appKey)
        {
            const string __id = "activate.(Landroid/content/Context;Ljava/lang/String;)V";
            IntPtr native_appKey = JNIEnv.NewString(appKey);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object)context).Handle);
                __args[1] = new JniArgumentValue(native_appKey);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_appKey);
                GC.KeepAlive(context);
            }
        }

        /// <summary>
        /// Activates sdk
        /// </summary>
        /// <param name="context">Application <see cref="Context"/> instance to have a possibillity to collect persisted events and to track the life time of events of the application.</param>
        /// <param name="appKey">Public SDK Key that you can get in the Quadatro Dashboard at App settings.</param>
        /// <param name="observerMode">Disables automatic interception of purchases and allows to fill purchases info from code. Useful in case if you have implemented app's billing by yourself, but want to track subscription status via Quadatro backend.</param>
        [Register("activate", "(Landroid/content/Context;Ljava/lang/String;Z)V", "")]
        public static unsafe void Activate(Android.Content.Context context, string appKey, bool observerMode)
        {
            const string __id = "activate.(Landroid/content/Context;Ljava/lang/String;Z)V";
            IntPtr native_appKey = JNIEnv.NewString(appKey);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object)context).Handle);
                __args[1] = new JniArgumentValue(native_appKey);
                __args[2] = new JniArgumentValue(observerMode);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_appKey);
                GC.KeepAlive(context);
            }
        }

        /// <summary>
        /// Activates sdk and sets customer user id
        /// </summary>
        /// <param name="context">Application <see cref="Context"/> instance to have a possibillity to collect persisted events and to track the life time of events of the application.</param>
        /// <param name="appKey">Public SDK Key that you can get in the Quadatro Dashboard at App settings.</param>
        /// <param name="observerMode">Disables automatic interception of purchases and allows to fill purchases info from code. Useful in case if you have implemented app's billing by yourself, but want to track subscription status via Quadatro backend.</param>
        /// <param name="customerUserId"></param>
        [Register("activate", "(Landroid/content/Context;Ljava/lang/String;ZLjava/lang/String;)V", "")]
        public static unsafe void Activate(Android.Content.Context context, string appKey, bool observerMode, string customerUserId)
        {
            const string __id = "activate.(Landroid/content/Context;Ljava/lang/String;ZLjava/lang/String;)V";
            IntPtr native_appKey = JNIEnv.NewString(appKey);
            IntPtr native_customerUserId = JNIEnv.NewString(customerUserId);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[4];
                __args[0] = new JniArgumentValue((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object)context).Handle);
                __args[1] = new JniArgumentValue(native_appKey);
                __args[2] = new JniArgumentValue(observerMode);
                __args[3] = new JniArgumentValue(native_customerUserId);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_appKey);
                JNIEnv.DeleteLocalRef(native_customerUserId);
                GC.KeepAlive(context);
            }
        }

        /// <summary>
        /// Retrieves the paywall by its identifier configured in Quadatro Dashboard.
        /// </summary>
        /// <param name="id">Paywall Identifier</param>
        /// <param name="callback">callback <see cref="QuadatroPaywall"/> or <see cref="QuadatroError"/></param>
        [Register("getPaywall", "(Ljava/lang/String;Lcom/quadatro/utils/ResultCallback;)V", "")]
        public static unsafe void GetPaywall(string id, Com.Quadatro.Utils.IResultCallback callback)
        {
            const string __id = "getPaywall.(Ljava/lang/String;Lcom/quadatro/utils/ResultCallback;)V";
            IntPtr native_id = JNIEnv.NewString(id);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_id);
                __args[1] = new JniArgumentValue((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object)callback).Handle);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_id);
                GC.KeepAlive(callback);
            }
        }

        /// <summary>
        /// Retrieves the paywall by its identifier configured in Quadatro Dashboard and localized to a specific locale
        /// </summary>
        /// <param name="id">Paywall Identifier</param>
        /// <param name="locale">Used to make Quadatro localize paywall based on a custom developer's logic and use this variation for the user.</param>
        /// <param name="callback">callback <see cref="QuadatroPaywall"/> or <see cref="QuadatroError"/></param>
        [Register("getPaywall", "(Ljava/lang/String;Ljava/lang/String;Lcom/quadatro/utils/ResultCallback;)V", "")]
        public static unsafe void GetPaywall(string id, string locale, Com.Quadatro.Utils.IResultCallback callback)
        {
            const string __id = "getPaywall.(Ljava/lang/String;Ljava/lang/String;Lcom/quadatro/utils/ResultCallback;)V";
            IntPtr native_id = JNIEnv.NewString(id);
            IntPtr native_locale = JNIEnv.NewString(locale);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(native_id);
                __args[1] = new JniArgumentValue(native_locale);
                __args[2] = new JniArgumentValue((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object)callback).Handle);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_id);
                JNIEnv.DeleteLocalRef(native_locale);
                GC.KeepAlive(callback);
            }
        }

        /// <summary>
        /// Retrieves products for specified paywall which were configured in Quadatro Dashboard.
        ///            <br/>
        ///            Requested product from Google Play will be in 'null' if any error happened during product fetching.
        /// </summary>
        /// <param name="paywall">the <see cref="QuadatroPaywall"/> for which you need to get array of products</param>
        /// <param name="callback">callback <see cref="QuadatroPaywallProduct"/> or <see cref="QuadatroError"/></param>
        [Register("getPaywallProducts", "(Lcom/quadatro/models/QuadatroPaywall;Lcom/quadatro/utils/ResultCallback;)V", "")]
        public static unsafe void GetPaywallProducts(Com.Quadatro.Models.QuadatroPaywall paywall, Com.Quadatro.Utils.IResultCallback callback)
        {
            const string __id = "getPaywallProducts.(Lcom/quadatro/models/QuadatroPaywall;Lcom/quadatro/utils/ResultCallback;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue((paywall == null) ? IntPtr.Zero : ((global::Java.Lang.Object)paywall).Handle);
                __args[1] = new JniArgumentValue((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object)callback).Handle);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
            finally
            {
                GC.KeepAlive(paywall);
                GC.KeepAlive(callback);
            }
        }

        /// <summary>
        /// Sends request to Quadatro server to get information about user's profile.
        /// </summary>
        /// <param name="callback">callback <see cref="QuadatroProfile"/> or <see cref="QuadatroError"/></param>
        [Register("getProfile", "(Lcom/quadatro/utils/ResultCallback;)V", "")]
        public static unsafe void GetProfile(Com.Quadatro.Utils.IResultCallback callback)
        {
            const string __id = "getProfile.(Lcom/quadatro/utils/ResultCallback;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object)callback).Handle);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
            finally
            {
                GC.KeepAlive(callback);
            }
        }

        /// <summary>
        /// Gets view configuration by paywall from Backend.
        /// View configuration is cache first, network second. If we have result in cache we will call back immediately,
        /// and then will send request to network. On network complete we will call back again with actual config.
        /// </summary>
        /// <param name="paywall">the <see cref="QuadatroPaywall"/> for which you want to get the view configuration.</param>
        /// <param name="callback">callback <see cref="QuadatroViewConfiguration"/> or <see cref="QuadatroError"/></param>
        [Register("getViewConfiguration", "(Lcom/quadatro/models/QuadatroPaywall;Lcom/quadatro/utils/ResultCallback;)V", "")]
        public static unsafe void GetViewConfiguration(Com.Quadatro.Models.QuadatroPaywall paywall, Com.Quadatro.Utils.IResultCallback callback)
        {
            const string __id = "getViewConfiguration.(Lcom/quadatro/models/QuadatroPaywall;Lcom/quadatro/utils/ResultCallback;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue((paywall == null) ? IntPtr.Zero : ((global::Java.Lang.Object)paywall).Handle);
                __args[1] = new JniArgumentValue((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object)callback).Handle);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
            finally
            {
                GC.KeepAlive(paywall);
                GC.KeepAlive(callback);
            }
        }

        /// <summary>
        /// Sets profileId (yours userId) for the current user and sends data to Quadatro Backend
        /// </summary>
        /// <param name="customerUserId"></param>
        /// <param name="callback">callback <see cref="IErrorCallback"/></param>
        [Register("identify", "(Ljava/lang/String;Lcom/quadatro/utils/ErrorCallback;)V", "")]
        public static unsafe void Identify(string customerUserId, Com.Quadatro.Utils.IErrorCallback callback)
        {
            const string __id = "identify.(Ljava/lang/String;Lcom/quadatro/utils/ErrorCallback;)V";
            IntPtr native_customerUserId = JNIEnv.NewString(customerUserId);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_customerUserId);
                __args[1] = new JniArgumentValue((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object)callback).Handle);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_customerUserId);
                GC.KeepAlive(callback);
            }
        }

        /// <summary>
        /// Sends the log about which onboarding you are showing with onboarding's screen
        /// </summary>
        /// <param name="name">Onboarding name shown to user</param>
        /// <param name="screenName">Shown screen on device</param>
        /// <param name="screenOrder">Shown order on device</param>
        [Register("logShowOnboarding", "(Ljava/lang/String;Ljava/lang/String;I)V", "")]
        public static unsafe void LogShowOnboarding(string name, string screenName, int screenOrder)
        {
            const string __id = "logShowOnboarding.(Ljava/lang/String;Ljava/lang/String;I)V";
            IntPtr native_name = JNIEnv.NewString(name);
            IntPtr native_screenName = JNIEnv.NewString(screenName);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(native_name);
                __args[1] = new JniArgumentValue(native_screenName);
                __args[2] = new JniArgumentValue(screenOrder);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_name);
                JNIEnv.DeleteLocalRef(native_screenName);
            }
        }

        /// <summary>
        /// Sends the log about which onboarding you are showing with onboarding's screen
        /// </summary>
        /// <param name="name">Onboarding name shown to user</param>
        /// <param name="screenName">Shown screen on device</param>
        /// <param name="screenOrder">Shown order on device</param>
        /// <param name="callback">callback <see cref="IErrorCallback"/></param>
        [Register("logShowOnboarding", "(Ljava/lang/String;Ljava/lang/String;ILcom/quadatro/utils/ErrorCallback;)V", "")]
        public static unsafe void LogShowOnboarding(string name, string screenName, int screenOrder, Com.Quadatro.Utils.IErrorCallback callback)
        {
            const string __id = "logShowOnboarding.(Ljava/lang/String;Ljava/lang/String;ILcom/quadatro/utils/ErrorCallback;)V";
            IntPtr native_name = JNIEnv.NewString(name);
            IntPtr native_screenName = JNIEnv.NewString(screenName);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[4];
                __args[0] = new JniArgumentValue(native_name);
                __args[1] = new JniArgumentValue(native_screenName);
                __args[2] = new JniArgumentValue(screenOrder);
                __args[3] = new JniArgumentValue((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object)callback).Handle);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_name);
                JNIEnv.DeleteLocalRef(native_screenName);
                GC.KeepAlive(callback);
            }
        }

        /// <summary>
        /// Sends the event if paywall for user was shown
        /// </summary>
        /// <param name="paywall">the <see cref="QuadatroPaywall"/> object that was shown for user</param>
        [Register("logShowPaywall", "(Lcom/quadatro/models/QuadatroPaywall;)V", "")]
        public static unsafe void LogShowPaywall(Com.Quadatro.Models.QuadatroPaywall paywall)
        {
            const string __id = "logShowPaywall.(Lcom/quadatro/models/QuadatroPaywall;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((paywall == null) ? IntPtr.Zero : ((global::Java.Lang.Object)paywall).Handle);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
            finally
            {
                GC.KeepAlive(paywall);
            }
        }

        /// <summary>
        /// Sends the event if paywall for user was shown
        /// </summary>
        /// <param name="paywall">the <see cref="QuadatroPaywall"/> object that was shown for user</param>
        /// <param name="viewConfiguration">localized builder configuration. See more https://docs.quadatro.io/docs/configure-products-scheme#localize-builder-configuration</param>
        /// <param name="callback">callback <see cref="IErrorCallback"/></param>
        [Register("logShowPaywall", "(Lcom/quadatro/models/QuadatroPaywall;Lcom/quadatro/models/QuadatroViewConfiguration;Lcom/quadatro/utils/ErrorCallback;)V", "")]
        public unsafe void LogShowPaywall(Com.Quadatro.Models.QuadatroPaywall paywall, Com.Quadatro.Models.QuadatroViewConfiguration viewConfiguration, Com.Quadatro.Utils.IErrorCallback callback)
        {
            const string __id = "logShowPaywall.(Lcom/quadatro/models/QuadatroPaywall;Lcom/quadatro/models/QuadatroViewConfiguration;Lcom/quadatro/utils/ErrorCallback;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue((paywall == null) ? IntPtr.Zero : ((global::Java.Lang.Object)paywall).Handle);
                __args[1] = new JniArgumentValue((viewConfiguration == null) ? IntPtr.Zero : ((global::Java.Lang.Object)viewConfiguration).Handle);
                __args[2] = new JniArgumentValue((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object)callback).Handle);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                GC.KeepAlive(paywall);
                GC.KeepAlive(viewConfiguration);
                GC.KeepAlive(callback);
            }
        }

        /// <summary>
        /// Sends the event if paywall for user was shown
        /// </summary>
        /// <param name="paywall">the <see cref="QuadatroPaywall"/> object that was shown for user</param>
        /// <param name="callback">callback <see cref="IErrorCallback"/></param>
        [Register("logShowPaywall", "(Lcom/quadatro/models/QuadatroPaywall;Lcom/quadatro/utils/ErrorCallback;)V", "")]
        public static unsafe void LogShowPaywall(Com.Quadatro.Models.QuadatroPaywall paywall, Com.Quadatro.Utils.IErrorCallback callback)
        {
            const string __id = "logShowPaywall.(Lcom/quadatro/models/QuadatroPaywall;Lcom/quadatro/utils/ErrorCallback;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue((paywall == null) ? IntPtr.Zero : ((global::Java.Lang.Object)paywall).Handle);
                __args[1] = new JniArgumentValue((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object)callback).Handle);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
            finally
            {
                GC.KeepAlive(paywall);
                GC.KeepAlive(callback);
            }
        }

        /// <summary>
        /// Logouts user profile and cleans the QuadatroProfile model in local storage.
        /// </summary>
        /// <param name="callback">callback <see cref="IErrorCallback"/></param>
        [Register("logout", "(Lcom/quadatro/utils/ErrorCallback;)V", "")]
        public static unsafe void Logout(Com.Quadatro.Utils.IErrorCallback callback)
        {
            const string __id = "logout.(Lcom/quadatro/utils/ErrorCallback;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object)callback).Handle);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
            finally
            {
                GC.KeepAlive(callback);
            }
        }

        /// <summary>
        /// Makes a purchase
        /// </summary>
        /// <param name="activity">in which managed payment</param>
        /// <param name="product">the <see cref="QuadatroPaywallProduct"/> object that will be purchased</param>
        /// <param name="subscriptionUpdateParams">object that represents a subscription which a user wants to upgrade/downgrade from.</param>
        /// <param name="isOfferPersonalized">Declare whether you use personalized offer in the purchase flow</param>
        /// <param name="callback">callback <see cref="QuadatroPurchaseResult"/> or <see cref="QuadatroError"/></param>
        [Register("makePurchase", "(Landroid/app/Activity;Lcom/quadatro/models/QuadatroPaywallProduct;Lcom/quadatro/models/QuadatroSubscriptionUpdateParameters;ZLcom/quadatro/utils/ResultCallback;)V", "")]
        public static unsafe void MakePurchase(Android.App.Activity activity, Com.Quadatro.Models.QuadatroPaywallProduct product, Com.Quadatro.Models.QuadatroSubscriptionUpdateParameters subscriptionUpdateParams, bool isOfferPersonalized, Com.Quadatro.Utils.IResultCallback callback)
        {
            const string __id = "makePurchase.(Landroid/app/Activity;Lcom/quadatro/models/QuadatroPaywallProduct;Lcom/quadatro/models/QuadatroSubscriptionUpdateParameters;ZLcom/quadatro/utils/ResultCallback;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[5];
                __args[0] = new JniArgumentValue((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object)activity).Handle);
                __args[1] = new JniArgumentValue((product == null) ? IntPtr.Zero : ((global::Java.Lang.Object)product).Handle);
                __args[2] = new JniArgumentValue((subscriptionUpdateParams == null) ? IntPtr.Zero : ((global::Java.Lang.Object)subscriptionUpdateParams).Handle);
                __args[3] = new JniArgumentValue(isOfferPersonalized);
                __args[4] = new JniArgumentValue((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object)callback).Handle);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
            finally
            {
                GC.KeepAlive(activity);
                GC.KeepAlive(product);
                GC.KeepAlive(subscriptionUpdateParams);
                GC.KeepAlive(callback);
            }
        }

        /// <summary>
        /// Makes a purchase
        /// </summary>
        /// <param name="activity">in which purcahse will be managed</param>
        /// <param name="product">the <see cref="QuadatroPaywallProduct"/> object that will be purchased.</param>
        /// <param name="subscriptionUpdateParams">object that represents a subscription which a user wants to upgrade/downgrade from.</param>
        /// <param name="callback">callback <see cref="QuadatroPurchaseResult"/> or <see cref="QuadatroError"/></param>
        [Register("makePurchase", "(Landroid/app/Activity;Lcom/quadatro/models/QuadatroPaywallProduct;Lcom/quadatro/models/QuadatroSubscriptionUpdateParameters;Lcom/quadatro/utils/ResultCallback;)V", "")]
        public static unsafe void MakePurchase(Android.App.Activity activity, Com.Quadatro.Models.QuadatroPaywallProduct product, Com.Quadatro.Models.QuadatroSubscriptionUpdateParameters subscriptionUpdateParams, Com.Quadatro.Utils.IResultCallback callback)
        {
            const string __id = "makePurchase.(Landroid/app/Activity;Lcom/quadatro/models/QuadatroPaywallProduct;Lcom/quadatro/models/QuadatroSubscriptionUpdateParameters;Lcom/quadatro/utils/ResultCallback;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[4];
                __args[0] = new JniArgumentValue((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object)activity).Handle);
                __args[1] = new JniArgumentValue((product == null) ? IntPtr.Zero : ((global::Java.Lang.Object)product).Handle);
                __args[2] = new JniArgumentValue((subscriptionUpdateParams == null) ? IntPtr.Zero : ((global::Java.Lang.Object)subscriptionUpdateParams).Handle);
                __args[3] = new JniArgumentValue((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object)callback).Handle);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
            finally
            {
                GC.KeepAlive(activity);
                GC.KeepAlive(product);
                GC.KeepAlive(subscriptionUpdateParams);
                GC.KeepAlive(callback);
            }
        }

        /// <summary>
        /// Makes a purchase
        /// </summary>
        /// <param name="activity">in which managed payment</param>
        /// <param name="product">the <see cref="QuadatroPaywallProduct"/> object that will be purchased</param>
        /// <param name="callback">callback <see cref="QuadatroPurchaseResult"/> or <see cref="QuadatroError"/></param>
        [Register("makePurchase", "(Landroid/app/Activity;Lcom/quadatro/models/QuadatroPaywallProduct;Lcom/quadatro/utils/ResultCallback;)V", "")]
        public static unsafe void MakePurchase(Android.App.Activity activity, Com.Quadatro.Models.QuadatroPaywallProduct product, Com.Quadatro.Utils.IResultCallback callback)
        {
            const string __id = "makePurchase.(Landroid/app/Activity;Lcom/quadatro/models/QuadatroPaywallProduct;Lcom/quadatro/utils/ResultCallback;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object)activity).Handle);
                __args[1] = new JniArgumentValue((product == null) ? IntPtr.Zero : ((global::Java.Lang.Object)product).Handle);
                __args[2] = new JniArgumentValue((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object)callback).Handle);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
            finally
            {
                GC.KeepAlive(activity);
                GC.KeepAlive(product);
                GC.KeepAlive(callback);
            }
        }

        /// <summary>
        /// Sync Purchases
        /// </summary>
        /// <param name="callback">receives the latest profile in <see cref="QuadatroProfile"/> or <see cref="QuadatroError"/></param>
        [Register("restorePurchases", "(Lcom/quadatro/utils/ResultCallback;)V", "")]
        public static unsafe void RestorePurchases(Com.Quadatro.Utils.IResultCallback callback)
        {
            const string __id = "restorePurchases.(Lcom/quadatro/utils/ResultCallback;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object)callback).Handle);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
            finally
            {
                GC.KeepAlive(callback);
            }
        }

        /// <summary>
        /// Sets fallback paywalls that will be used in cases when there are no access to network.
        /// See more: https://docs.quadatro.io/docs/ios-getting-paywalls-and-products
        /// </summary>
        /// <param name="paywalls">json file as string that contains saved paywalls that you can download after paywall's changing.</param>
        [Register("setFallbackPaywalls", "(Ljava/lang/String;)V", "")]
        public static unsafe void SetFallbackPaywalls(string paywalls)
        {
            const string __id = "setFallbackPaywalls.(Ljava/lang/String;)V";
            IntPtr native_paywalls = JNIEnv.NewString(paywalls);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_paywalls);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_paywalls);
            }
        }

        /// <summary>
        /// Sets fallback paywalls that will be used in cases when there are no access to network.
        /// See more: https://docs.quadatro.io/docs/ios-getting-paywalls-and-products
        /// </summary>
        /// <param name="paywalls">json file as string that contains saved paywalls that you can download after paywall's changing.</param>
        /// <param name="callback">callback <see cref="IErrorCallback"/></param>
        [Register("setFallbackPaywalls", "(Ljava/lang/String;Lcom/quadatro/utils/ErrorCallback;)V", "")]
        public static unsafe void SetFallbackPaywalls(string paywalls, Com.Quadatro.Utils.IErrorCallback callback)
        {
            const string __id = "setFallbackPaywalls.(Ljava/lang/String;Lcom/quadatro/utils/ErrorCallback;)V";
            IntPtr native_paywalls = JNIEnv.NewString(paywalls);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_paywalls);
                __args[1] = new JniArgumentValue((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object)callback).Handle);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_paywalls);
                GC.KeepAlive(callback);
            }
        }

        /// <summary>
        /// Sets log handler to manage logs. Logs will be sent to this handler independently of `logLevel` value
        /// </summary>
        /// <param name="logHandler">Change Log Handler that you want to handle logs and message</param>
        /// <seealso cref="LogLevel"/>
        [Register("setLogHandler", "(Lcom/quadatro/utils/QuadatroLogHandler;)V", "")]
        public static unsafe void SetLogHandler(Com.Quadatro.Utils.IQuadatroLogHandler logHandler)
        {
            const string __id = "setLogHandler.(Lcom/quadatro/utils/QuadatroLogHandler;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((logHandler == null) ? IntPtr.Zero : ((global::Java.Lang.Object)logHandler).Handle);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
            finally
            {
                GC.KeepAlive(logHandler);
            }
        }

        /// <summary>
        /// Sets a listener, <see cref="ProfileUpdatedEventArgs"/>, which will be called every time when Quadatro's servers provide a new state of user's profile.
        /// Important: Listener must be set as early as possible, for example, in custom Application class
        /// </summary>
        /// <param name="onProfileUpdatedListener">An object that will listen for the data received from the profile upload. <see cref="ProfileUpdatedEventArgs"/></param>
        [Register("setOnProfileUpdatedListener", "(Lcom/quadatro/listeners/OnProfileUpdatedListener;)V", "")]
        public static unsafe void SetOnProfileUpdatedListener(Com.Quadatro.Listeners.IOnProfileUpdatedListener onProfileUpdatedListener)
        {
            const string __id = "setOnProfileUpdatedListener.(Lcom/quadatro/listeners/OnProfileUpdatedListener;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((onProfileUpdatedListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object)onProfileUpdatedListener).Handle);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
            finally
            {
                GC.KeepAlive(onProfileUpdatedListener);
            }
        }

        /// <summary>
        /// Sets the variation id of the purchased product.
        /// When you make purchases directly from the storekit, you can get a product from a product container
        /// (<see cref="QuadatroPaywallProduct"/>).All purchased products are purchased with the
        /// transactionId ('transaction.transactionId'). Since the product container can be taken only from
        /// the variationId parameter (<see cref="QuadatroPaywall.VariationId"/>), you must set it yourself using the current method.
        /// </summary>
        /// <param name="forTransactionId">Transaction Identifier of the successful Google Play purchase</param>
        /// <param name="variationId">Paywall.VariationId of the purchased product.</param>
        /// <param name="callback">callback <see cref="IErrorCallback"/></param>
        [Register("setVariationId", "(Ljava/lang/String;Ljava/lang/String;Lcom/quadatro/utils/ErrorCallback;)V", "")]
        public static unsafe void SetVariationId(string forTransactionId, string variationId, Com.Quadatro.Utils.IErrorCallback callback)
        {
            const string __id = "setVariationId.(Ljava/lang/String;Ljava/lang/String;Lcom/quadatro/utils/ErrorCallback;)V";
            IntPtr native_forTransactionId = JNIEnv.NewString(forTransactionId);
            IntPtr native_variationId = JNIEnv.NewString(variationId);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(native_forTransactionId);
                __args[1] = new JniArgumentValue(native_variationId);
                __args[2] = new JniArgumentValue((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object)callback).Handle);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_forTransactionId);
                JNIEnv.DeleteLocalRef(native_variationId);
                GC.KeepAlive(callback);
            }
        }

        /// <summary>
        /// Updates subscription attribution in the server and local storage
        ///
        /// </summary>
        /// <param name="attribution">Attribution</param>
        /// <param name="source">Attribution source</param>
        /// <param name="callback">Sends <see cref="IErrorCallback"/> when state has been updated</param>
        [Register("updateAttribution", "(Ljava/lang/Object;Lcom/quadatro/models/QuadatroAttributionSource;Lcom/quadatro/utils/ErrorCallback;)V", "")]
        public static unsafe void UpdateAttribution(Java.Lang.Object attribution, Com.Quadatro.Models.QuadatroAttributionSource source, Com.Quadatro.Utils.IErrorCallback callback)
        {
            const string __id = "updateAttribution.(Ljava/lang/Object;Lcom/quadatro/models/QuadatroAttributionSource;Lcom/quadatro/utils/ErrorCallback;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue((attribution == null) ? IntPtr.Zero : ((global::Java.Lang.Object)attribution).Handle);
                __args[1] = new JniArgumentValue((source == null) ? IntPtr.Zero : ((global::Java.Lang.Object)source).Handle);
                __args[2] = new JniArgumentValue((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object)callback).Handle);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
            finally
            {
                GC.KeepAlive(attribution);
                GC.KeepAlive(source);
                GC.KeepAlive(callback);
            }
        }

        /// <summary>
        /// Updates subscription attribution in the server and local storage
        /// </summary>
        /// <param name="attribution">Attribution</param>
        /// <param name="source">Attribution source</param>
        /// <param name="networkUserId">User's unique identifier to link installation events in other services (Facebook, AppsFlyer etc.) with Quadatro events. (Android only)</param>
        /// <param name="callback">Sends <see cref="IErrorCallback"/> when state has been updated</param>
        [Register("updateAttribution", "(Ljava/lang/Object;Lcom/quadatro/models/QuadatroAttributionSource;Ljava/lang/String;Lcom/quadatro/utils/ErrorCallback;)V", "")]
        public static unsafe void UpdateAttribution(Java.Lang.Object attribution, Com.Quadatro.Models.QuadatroAttributionSource source, string networkUserId, Com.Quadatro.Utils.IErrorCallback callback)
        {
            const string __id = "updateAttribution.(Ljava/lang/Object;Lcom/quadatro/models/QuadatroAttributionSource;Ljava/lang/String;Lcom/quadatro/utils/ErrorCallback;)V";
            IntPtr native_networkUserId = JNIEnv.NewString(networkUserId);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[4];
                __args[0] = new JniArgumentValue((attribution == null) ? IntPtr.Zero : ((global::Java.Lang.Object)attribution).Handle);
                __args[1] = new JniArgumentValue((source == null) ? IntPtr.Zero : ((global::Java.Lang.Object)source).Handle);
                __args[2] = new JniArgumentValue(native_networkUserId);
                __args[3] = new JniArgumentValue((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object)callback).Handle);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_networkUserId);
                GC.KeepAlive(attribution);
                GC.KeepAlive(source);
                GC.KeepAlive(callback);
            }
        }

        /// <summary>
        /// Update user attributes
        ///         To clear the value that was set before, pass <see cref="QuadatroProfileParameters.Builder.DeleteAttribute(String)"/>
        /// <br/>
        ///      For example:
        ///              withGender(null)
        ///              withEmail(String.Empty)
        ///              or use DeleteAttribute if you use builder
        ///              DeleteAttribute(QuadatroProfileParameters.BuilderAttribute.Email);
        ///
        /// </summary>
        /// <param name="params">the <see cref="QuadatroProfileParameters"/> to update</param>
        /// <param name="callback">callback <see cref="IErrorCallback"/></param>
        [Register("updateProfile", "(Lcom/quadatro/models/QuadatroProfileParameters;Lcom/quadatro/utils/ErrorCallback;)V", "")]
        public static unsafe void UpdateProfile(Com.Quadatro.Models.QuadatroProfileParameters @params, Com.Quadatro.Utils.IErrorCallback callback)
        {
            const string __id = "updateProfile.(Lcom/quadatro/models/QuadatroProfileParameters;Lcom/quadatro/utils/ErrorCallback;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue((@params == null) ? IntPtr.Zero : ((global::Java.Lang.Object)@params).Handle);
                __args[1] = new JniArgumentValue((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object)callback).Handle);
                _members.StaticMethods.InvokeVoidMethod(__id, __args);
            }
            finally
            {
                GC.KeepAlive(@params);
                GC.KeepAlive(callback);
            }
        }

        internal static IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }
        static readonly JniPeerMembers _members = new XAPeerMembers("com/quadatro/Quadatro", typeof(Quadatro));
#pragma warning restore 0169

        internal Quadatro(IntPtr javaReference, JniHandleOwnership transfer)
        : base(javaReference, transfer)
        {
        }
    }

}

/*
 * Wraps the native Quadatro Android SDK behind IQuadatro. It activates the SDK, loads a paywall
 * and its products, makes and restores purchases, and tracks whether the "premium" access level is
 * active. Each SDK call takes a ResultCallback whose lambda completes a TaskCompletionSource,
 * which turns the Java callback into a Task. All state is in static fields, so Instance and any
 * other instance share one subscription flag, one paywall and one pair of product lists. Calls
 * must run in order: GetPaywallAsync stores the paywall that GetProductsAsync needs, and
 * MakePurchase looks products up in the lists that GetProductsAsync fills.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Quadatro.Core.Models;
using Android.Content;
using Android.Runtime;
using Com.Quadatro;
using Com.Quadatro.Models;
using Com.Quadatro.Utils;
using DroneAssist.Interfaces;
using Java.Util;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace DroneAssist.Droid
{
    public class QuadatroImplementation : IQuadatro
    {
        public static QuadatroImplementation Instance = new QuadatroImplementation();

        /// <summary>
        /// Written by the profile-updated handler and by GetActiveSubscriptionAsync. Both
        /// properties below return this same flag.
        /// </summary>
        public static bool IsSubscriptionActive = false;

        public bool HasActiveSubscription
        {
            get
            {
                return IsSubscriptionActive;
            }
        }

        public bool HasPremiumAccess
        {
            get
            {
                return IsSubscriptionActive;
            }
        }

        /// <summary>
        /// Native product objects from the SDK, which MakePurchase hands back to it. This list and
        /// the model list are replaced, not appended to, each time GetProductsAsync succeeds.
        /// </summary>
        public static List<QuadatroPaywallProduct> _quadatroProducts = new List<QuadatroPaywallProduct>();

        /// <summary>
        /// Platform-neutral copies of the same products, in the same order, exposed through
        /// Products.
        /// </summary>
        public static List<QuadatroProductModel> _coreQuadatroProducts = new List<QuadatroProductModel>();

        public bool IsPaywallLoaded => _loadedPaywall != null;

        public static QuadatroPaywall _loadedPaywall;

        /// <summary>
        /// The null-conditional makes the comparison false instead of throwing when the list is
        /// null.
        /// </summary>
        public bool IsProductsLoaded => _coreQuadatroProducts?.Count > 0;

        public List<QuadatroProductModel> Products => _coreQuadatroProducts;

        /// <summary>
        /// A call with only a key binds to this overload, because C# prefers the candidate that
        /// needs no default arguments. Only this overload subscribes to ProfileUpdated. The
        /// subscription check at the end is not awaited, so it runs in the background.
        /// </summary>
        public void Activate(string apiKey)
        {
            Quadatro.Instance.ProfileUpdated += QuadatroProfileUpdated;
            Quadatro.Activate(Platform.AppContext, apiKey);

            GetActiveSubscriptionAsync();
        }

        /// <summary>
        /// Keeps IsSubscriptionActive in step with profiles pushed by the SDK. If there is no
        /// "premium" entry, or the entry does not cast to an access level, the flag keeps its old
        /// value.
        /// </summary>
        private void QuadatroProfileUpdated(object sender, Com.Quadatro.Listeners.ProfileUpdatedEventArgs e)
        {
            var premium = e.Profile.AccessLevels.Get("premium");

            if (premium != null)
            {
                var result = premium.JavaCast<QuadatroProfile.AccessLevel>();

                if (result != null)
                {
                    IsSubscriptionActive = result.IsActive;
                }
            }
        }

        /// <summary>
        /// Passes observerMode through to the SDK. Unlike the key-only overload, this one does not
        /// listen for profile updates.
        /// </summary>
        public void Activate(string apiKey, bool observerMode = false)
        {
            Quadatro.Activate(Platform.AppContext, apiKey, observerMode);

            GetActiveSubscriptionAsync();
        }

        /// <summary>
        /// The task resolves true only for a Success result with a non-null value. SDK errors,
        /// Error results, other results and exceptions thrown while starting the purchase all
        /// resolve false after being tracked.
        /// </summary>
        public Task<bool> MakePurchase(string productId)
        {
            // If no loaded product has this id, product is null and is passed to the SDK as it is.
            // The list stays empty until GetProductsAsync has succeeded.
            var product = _quadatroProducts.FirstOrDefault(product => product.ProductDetails.ProductId == productId);

            var tcs = new TaskCompletionSource<bool>();

            try
            {
                Quadatro.MakePurchase(Platform.CurrentActivity, product, new ResultCallback((result, error) =>
                {
                    if (error != null)
                    {
						Consts.AnalyticsService.TrackEvent("quadatro_purchase_error");
						Consts.AnalyticsService.ReportError(error);

						tcs.TrySetResult(false);
                        tcs.TrySetException(new Exception(error.Message));
                        return;
                    }

                    if (result is QuadatroResult.Error)
                    {
						Consts.AnalyticsService.TrackEvent("quadatro_purchase_result_error");

						// Unwraps the error carried by the Error result down to its root cause.
						// Nothing is reported if any step yields null.
						var _error = (result as QuadatroResult.Error)?.GetError()?.GetBaseException();

						if(_error != null)
                        {
							Consts.AnalyticsService.ReportError(_error);
						}

						tcs.TrySetResult(false);
                        return;
                    }

                    if (result is QuadatroResult.Success success && success.Value != null)
                    {
                        tcs.TrySetResult(true);
                        return;
                    }

					Consts.AnalyticsService.TrackEvent("quadatro_purchase_null_result");

					tcs.TrySetResult(false);
                    tcs.TrySetException(new Exception("Failed to extract QuadatroProducts Success."));
                    return;


                }));
            }
            catch(Exception ex)
            {
				Consts.AnalyticsService.TrackEvent("quadatro_purchase_exception");
				Consts.AnalyticsService.ReportError(ex);

				tcs.TrySetResult(false);
                tcs.TrySetException(ex);
            }

            return tcs.Task;
        }

        /// <summary>
        /// Uses the same callback pattern as MakePurchase but without analytics. It resolves true
        /// for a Success with a non-null value and false otherwise, and it does not update
        /// IsSubscriptionActive.
        /// </summary>
        public Task<bool> RestorePurchases()
        {
            var tcs = new TaskCompletionSource<bool>();

            Quadatro.RestorePurchases(new ResultCallback((result, error) =>
            {
                if (error != null)
                {
                    tcs.TrySetResult(false);
                    tcs.TrySetException(new Exception(error.Message));
                    return;
                }

                if (result is QuadatroResult.Success success)
                {
                    var invalidProfile = result as QuadatroResult.Error;

                    if (invalidProfile != null)
                    {
                        tcs.TrySetResult(false);
                        return;
                    }

                    if (success.Value != null)
                    {
                        tcs.TrySetResult(true);
                        return;
                    }

                    tcs.TrySetResult(false);
                    tcs.TrySetException(new Exception("RestorePurchases returned null."));
                    return;
                }

                tcs.TrySetResult(false);
                tcs.TrySetException(new Exception("Unexpected result type in RestorePurchases."));
            }));

            return tcs.Task;
        }

        /// <summary>
        /// Reads the profile and looks up the "premium" access level. An SDK error faults the task
        /// and sends no message. A missing entry gives false, leaves the flag unchanged and sends
        /// "QuadatroGetUserSubscriptionComplete". An entry that does not cast clears the flag and
        /// sends the same message. A found access level sets the flag to IsActive, sends
        /// "UpdatePurchase" and returns IsActive. Any other result gives false with the completion
        /// message.
        /// </summary>
        public Task<bool> GetActiveSubscriptionAsync()
        {
            var tcs = new TaskCompletionSource<bool>();

            Quadatro.GetProfile(new ResultCallback((result, error) =>
            {
                if (error != null)
                {
                    Consts.AnalyticsService.ReportError(error);

					tcs.TrySetException(new Exception(error.Message));
                    return;
                }

                if (result is QuadatroResult.Success success && success.Value != null)
                {
                    // Success.Value arrives as a plain Java object, and JavaCast gives the typed
                    // profile wrapper.
                    var profile = success.Value.JavaCast<QuadatroProfile>();

                    var premium = profile.AccessLevels.Get("premium");

                    if (premium == null)
                    {
                        tcs.TrySetResult(false);

                        MessagingCenter.Send(new object(), "QuadatroGetUserSubscriptionComplete");
                        return;
                    }

                    var accessLevel = premium.JavaCast<QuadatroProfile.AccessLevel>();

                    if (accessLevel == null)
                    {
                        IsSubscriptionActive = false;

                        MessagingCenter.Send(new object(), "QuadatroGetUserSubscriptionComplete");

                        tcs.TrySetResult(false);
                        return;
                    }

                    IsSubscriptionActive = accessLevel.IsActive;

                    MessagingCenter.Send(new object(), "UpdatePurchase");

                    tcs.TrySetResult(accessLevel.IsActive);
                    return;
                }

                MessagingCenter.Send(new object(), "QuadatroGetUserSubscriptionComplete");

                tcs.TrySetResult(false);
            }));

            return tcs.Task;
        }

        /// <summary>
        /// When no paywall is loaded, this tracks "quadatro_products_paywall_null" and returns null
        /// rather than a Task, so GetPaywallAsync has to succeed first.
        /// </summary>
        public Task GetProductsAsync()
        {
            if (_loadedPaywall == null)
            {
				Consts.AnalyticsService.TrackEvent("quadatro_products_paywall_null");

				return null;
            }

            var tcs = new TaskCompletionSource<bool>();

            Quadatro.GetPaywallProducts(_loadedPaywall, new ResultCallback((result, error) =>
            {
                if (error != null)
                {
					Consts.AnalyticsService.TrackEvent("quadatro_products_error");
					Consts.AnalyticsService.ReportError(error);

					tcs.TrySetException(new Exception(error.Message));
                    return;
                }

                // An Error result resolves the task to false, while an SDK error above faults it
                // instead.
                if(result is QuadatroResult.Error)
                {
					Consts.AnalyticsService.TrackEvent("quadatro_products_result_error");

					var _error = (result as QuadatroResult.Error)?.GetError()?.GetBaseException();

					if (_error != null)
					{
						Consts.AnalyticsService.ReportError(_error);
					}

					tcs.TrySetResult(false);

                    return;
                }

                if (result is QuadatroResult.Success)
                {
                    var products = (result as QuadatroResult.Success).Value;


                    if (products != null)
                    {
                        // The SDK delivers the products as a Java ArrayList, and each element is
                        // cast to QuadatroPaywallProduct before mapping.
                        var productsArr = products.JavaCast<ArrayList>().ToArray();


                        _quadatroProducts = productsArr.Select(o => o.JavaCast<QuadatroPaywallProduct>()).ToList();

                        // Price holds the raw amount as text and CurrencyCode holds its code,
                        // while LocalizedPrice keeps the SDK's ready-formatted string for display.
                        _coreQuadatroProducts = _quadatroProducts.Select(p => new QuadatroProductModel()
                        {
                            Id = p.ProductDetails.ProductId,
                            LocalizedPeriod = p.SubscriptionDetails.LocalizedSubscriptionPeriod,
                            LocalizedTitle = p.LocalizedTitle,
                            LocalizedPrice = p.GetPrice().LocalizedString,
                            Price = p.GetPrice().Amount.ToString(),
                            CurrencyCode = p.GetPrice().CurrencyCode,
                        }).ToList();


                        tcs.TrySetResult(true);
                    }
                    else
                    {
						Consts.AnalyticsService.ReportError(error);
						throw new Exception("Failed to extract QuadatroProducts Success.");
                    }

                }
            }));

            return tcs.Task;
        }

        /// <summary>
        /// Loads the paywall with the given id into _loadedPaywall, which GetProductsAsync reads.
        /// The task resolves true when the paywall is stored, false on an Error result, and faults
        /// on an SDK error.
        /// </summary>
        public Task GetPaywallAsync(string id)
        {
            var tcs = new TaskCompletionSource<bool>();

            Quadatro.GetPaywall(id, new ResultCallback((result, error) =>
            {
                if (error != null)
                {
					Consts.AnalyticsService.TrackEvent("quadatro_paywall_error");
					Consts.AnalyticsService.ReportError(error);

					tcs.TrySetException(new Exception(error.Message));
                    return;
                }

                if (result is QuadatroResult.Error)
                {
					Consts.AnalyticsService.TrackEvent("quadatro_paywall_result_error");

					var _error = (result as QuadatroResult.Error)?.GetError()?.GetBaseException();

					if (_error != null)
					{
						Consts.AnalyticsService.ReportError(_error);
					}

					tcs.TrySetResult(false);
                    return;
                }

                if(result is QuadatroResult.Success)
                {
                    var paywall = (result as QuadatroResult.Success).Value;


                    if (paywall is QuadatroPaywall quadatroPaywall)
                    {
                        _loadedPaywall = quadatroPaywall;

                        tcs.TrySetResult(true);

                        return;
                    }
                    else
                    {
                        throw new Exception("Failed to extract QuadatroPaywall Success.");
                    }
                }               
            }));

            return tcs.Task;
        }

        /// <summary>
        /// Runs synchronously. The model's NativePaywall must hold a QuadatroPaywall, or the cast
        /// throws InvalidCastException.
        /// </summary>
        public void LogShowPaywallAsync(QuadatroPaywallModel paywall)
        {
            Quadatro.LogShowPaywall((QuadatroPaywall)paywall.NativePaywall);
        }
    }

    /// <summary>
    /// Adapts the SDK's Java callback interface to a C# delegate. It derives from Java.Lang.Object
    /// so that Java code can hold and call it, and both OnResult forms forward to the same
    /// delegate.
    /// </summary>
    public class ResultCallback : Java.Lang.Object, IResultCallback
    {
        private readonly Action<QuadatroResult, Java.Lang.Exception> _callback;

        public ResultCallback(Action<QuadatroResult, Java.Lang.Exception> callback)
        {
            _callback = callback;
        }

        public void OnResult(QuadatroResult result, Java.Lang.Exception error)
        {
            _callback?.Invoke(result, error);
        }

        // реализация интерфейса ICallback
        public void OnResult(Java.Lang.Object result)
        {
            // The one-argument form never passes an error. A result that is not a QuadatroResult
            // reaches the delegate as null, which the callers above treat as neither Success nor
            // Error.
            if (result is QuadatroResult quadatroResult)
            {
                _callback?.Invoke(quadatroResult, null);
            }
            else
            {
                _callback?.Invoke(null, null);
            }
        }
    }
    }

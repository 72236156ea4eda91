// Stand-in for the analytics SDKs the head calls: Firebase.Analytics.FirebaseAnalytics, the Facebook
// app-events logger (CrossGeeks.Facebook.AppEvents.AppEventsLogger, with Java.Math.BigDecimal and
// Java.Util.Currency) and YandexMetricaPCL. Nothing is sent: each event is written to stderr as
// "[analytics] ...".
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;

namespace Firebase.Analytics
{
    public sealed class FirebaseAnalytics
    {
        /// <summary>
        /// Each call makes a new instance, unlike Firebase, whose GetInstance gives the same
        /// instance each time.
        /// </summary>
        public static FirebaseAnalytics GetInstance(Context context) => new FirebaseAnalytics();

        public void LogEvent(string name, Bundle parameters) => Console.Error.WriteLine($"[analytics] firebase {name} {parameters}".TrimEnd());
    }
}

namespace Java.Math
{
    public sealed class BigDecimal
    {
        readonly decimal _value;

        public BigDecimal(string value)
        {
            // A value beyond decimal's range or precision makes decimal.Parse throw here, where
            // Java's BigDecimal holds any number of digits.
            _value = decimal.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
        }

        public override string ToString() => _value.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
}

namespace Java.Util
{
    public sealed class Currency
    {
        Currency(string code)
        {
            CurrencyCode = code;
        }

        public string CurrencyCode { get; }

        /// <summary>
        /// Any string is accepted and each call gives a new instance, unlike Java, which throws for
        /// a code it does not know and gives one instance per currency.
        /// </summary>
        public static Currency GetInstance(string currencyCode) => new Currency(currencyCode);
    }
}

namespace CrossGeeks.Facebook.AppEvents
{
    public sealed class AppEventsLogger
    {
        public static AppEventsLogger NewLogger(Context context) => new AppEventsLogger();

        public void LogEvent(string eventName) => Console.Error.WriteLine($"[analytics] facebook {eventName}");

        public void LogPurchase(Java.Math.BigDecimal purchaseAmount, Java.Util.Currency currency) =>
            Console.Error.WriteLine($"[analytics] facebook purchase {purchaseAmount} {currency.CurrencyCode}");
    }
}

namespace YandexMetricaPCL
{
    public sealed class YandexAppMetricaRevenue
    {
        public YandexAppMetricaRevenue(long price, string currency)
        {
            Price = price;
            Currency = currency;
        }

        public long Price { get; }
        public string Currency { get; }
    }

    public sealed class YandexMetrica
    {
        public static YandexMetrica Implementation { get; } = new YandexMetrica();

        public void ReportEvent(string message) => Console.Error.WriteLine($"[analytics] yandex {message}");

        public void ReportEvent(string message, IDictionary<string, string> parameters) =>
            Console.Error.WriteLine($"[analytics] yandex {message} {string.Join(" ", parameters.Select(pair => pair.Key + "=" + pair.Value))}");

        public void ReportRevenue(YandexAppMetricaRevenue revenue) => Console.Error.WriteLine($"[analytics] yandex revenue {revenue.Price} {revenue.Currency}");

        /// <summary>
        /// The exception is ignored and only the message is printed, whereas the Yandex SDK reports
        /// the exception with it.
        /// </summary>
        public void ReportError(string message, Exception exception) => Console.Error.WriteLine($"[analytics] yandex error {message}");
    }
}

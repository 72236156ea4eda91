/*
 * Unit and price-text helpers: meters to rounded feet, wind speed from km/h into the unit chosen
 * in preferences, and a price string split into digits and symbol, divided by 12 and rebuilt.
 */
using System;

namespace DroneAssist.Common;

public static class Utils
{
    public static int MetersToFeet(double value)
    {
        // Math.Round with 0 digits rounds halves to even; 100 m gives 328.084, so 328.
        return (int)Math.Round(value * 3.28084, 0);
    }


    /// <summary>
    /// Null gives 0, e.g. 36 km/h becomes 10.0 in meters per second, and an unknown unit returns
    /// the input.
    /// </summary>
    public static double WindSpeedFromKmPerHour(double? windSpeed)
    {
        if (windSpeed == null)
            return 0;
        else
        {
            if (Helpers.PreferencesHelper.SpeedUnits == Enums.SpeedUnits.KmInHours)
                return (double)windSpeed;
            else if (Helpers.PreferencesHelper.SpeedUnits == Enums.SpeedUnits.MilesInHour)
                return Math.Round((double)(windSpeed * Consts.KmToMileConversion), 1);
            else if (Helpers.PreferencesHelper.SpeedUnits == Enums.SpeedUnits.MetersInSeconds)
                return Math.Round((double)(windSpeed * 1000) / 3600, 1); 
            else
                return (double)windSpeed;
        }
    }

    /// <summary>
    /// E.g. "$59.99" gives symbol "$", and 59.99 / 12 rounds to 5.00; the text starts with a
    /// non-digit, so the result is "$ 5.00".
    /// </summary>
    public static string ParseCurrency(string currencyString)
    {
        string s = GetNonDigitString(currencyString).Trim();
        decimal i = decimal.Parse(GetDigitString(currencyString)) / 12;

        var result = IsFirstDigit(currencyString.Trim()) ? string.Format("{0} {1}", Decimal.Round(i, 2), s) : string.Format("{0} {1}", s, Decimal.Round(i, 2));
        Console.WriteLine(result);

        return result;
    }

    public static string GetDigitString(string currencyString)
    {
        string str = "";
        foreach (char c in currencyString)
        {
            if (char.IsNumber(c) || c == ',' || c == '.')
                str += c.ToString();
        }
        return str;
    }

    public static string GetNonDigitString(string currencyString)
    {
        string str = "";
        foreach (char c in currencyString)
        {
            if (!char.IsNumber(c) && c != ',' && c != '.')
                str += c.ToString();
        }
        return str;
    }

    public static bool IsFirstDigit(string currencyString)
    {
        return char.IsNumber(currencyString[0]);
    }

}

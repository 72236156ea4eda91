/*
 * Downloads a plain-text three-day geomagnetic forecast and turns its Kp table into three lists of
 * hourly readings, one list per forecast day. GetKpIndex splits the text into lines, and
 * CleanLineList drops everything above the Kp header. The next line supplies the three dates, and
 * each following table row goes through AddToKpModelList until the first blank line. On any
 * failure the error is tracked and reported, and the caller gets an empty outer list instead of
 * three day lists.
 */
using DroneAssist.Models.Weather;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace DroneAssist.Services
{
    public static  class KpIndexService
    {
        private const string apiUrl = "https://services.swpc.noaa.gov/text/3-day-geomag-forecast.txt";
        private const string targetString = "Kp index forecast";
        static HttpClient httpClient;

        static KpIndexService()
        {
            httpClient = new HttpClient();
        }

        public static async Task<List<List<GeoMagneticModel>>> GetKpIndex()
        {
            Console.WriteLine("CALL KP INDEX LOAD");
            try
            {
                HttpResponseMessage response = await httpClient.GetAsync(apiUrl);

                // A non-OK status is only tracked. The body is still parsed, and a body without
                // the expected table ends up in the catch below.
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    Consts.TrackEvent("kp_index_bad_response");
                }

                string text = await response.Content.ReadAsStringAsync();

                string splitString = Environment.NewLine;
                char spliChar = '$';

                string textClean = text.Replace(splitString, "$");

                List<string> linesList = textClean.Split(spliChar).ToList();
                // After cleaning, linesList[0] is the header line and linesList[1] is the dates
                // line; the indexing below relies on both.
                CleanLineList(linesList);

                List<List<GeoMagneticModel>> forecastByDays = new List < List<GeoMagneticModel> >();
                List<GeoMagneticModel> dayOne = new List<GeoMagneticModel>();
                List<GeoMagneticModel> dayTwo = new List<GeoMagneticModel>();
                List<GeoMagneticModel> dayThree = new List<GeoMagneticModel>();

                // Expects month and day tokens in pairs. For example, "Mar 10 Mar 11 Mar 12" gives
                // [Mar, 10, Mar, 11, Mar, 12], so even indexes are months and odd indexes are
                // days.
                List<string> dayNamesAndNumbers = linesList[1].Trim().ToCleanList();

                // Dated in the current year, and a date before the first one (a forecast crossing
                // into January) in the next; a month value of 0 from MonthToNumber throws here.
                DateTime dayOneDate = new DateTime(DateTime.Now.Year, MonthToNumber(dayNamesAndNumbers[0]), Convert.ToInt16(dayNamesAndNumbers[1]));
                DateTime dayTwoDate = new DateTime(DateTime.Now.Year, MonthToNumber(dayNamesAndNumbers[2]), Convert.ToInt16(dayNamesAndNumbers[3]));
                DateTime dayThreeDate = new DateTime(DateTime.Now.Year, MonthToNumber(dayNamesAndNumbers[4]), Convert.ToInt16(dayNamesAndNumbers[5]));
                if (dayTwoDate < dayOneDate) dayTwoDate = dayTwoDate.AddYears(1);
                if (dayThreeDate < dayOneDate) dayThreeDate = dayThreeDate.AddYears(1);

                int startHours = 0;
                // Rows start at index 2 and stop at the first blank line. Each row covers three
                // hours: for example, eight rows make startHours run 0, 3, …, 21, filling hours 0
                // to 23 of each day.
                for (int i = 2; i < linesList.Count; i ++)
                {
                    if (string.IsNullOrWhiteSpace(linesList[i]))
                    {
                        break;
                    }

                    List<string> kpIndexForecastData = linesList[i].ToCleanList();
                    
                    AddToKpModelList( dayOne, dayTwo, dayThree, kpIndexForecastData, startHours, dayOneDate, dayTwoDate, dayThreeDate);
                
                    startHours += 3;
                }

                forecastByDays.Add(dayOne);
                forecastByDays.Add(dayTwo);
                forecastByDays.Add(dayThree);

                return forecastByDays;
            }
            catch (Exception e)
            {
                Consts.TrackEvent("kp_index_load_error");
                Consts.AnalyticsService.ReportError(e);
            }

            return new List<List<GeoMagneticModel>>();
        }

        /// <summary>
        /// Removes leading lines until the first one contains the target text. If no line does, the
        /// list empties and lineList[0] throws ArgumentOutOfRangeException, which GetKpIndex
        /// catches.
        /// </summary>
        private static void CleanLineList(List<string> lineList)
        {
            string text = lineList[0];
            while (!text.Contains(targetString))
            {
                lineList.RemoveAt(0);
                text = lineList[0];
            }
        }

        /// <summary>
        /// data[0] is the row label and is not read; data[1] to data[3] are the Kp values for days
        /// one to three. Each value is repeated for three hourly entries. Example: a row with
        /// startHours 6 and values 2.33, 3.00, 1.67 adds entries at 06:00, 07:00 and 08:00 of 2.33
        /// to day one, 3.00 to day two and 1.67 to day three.
        /// </summary>
        public static void AddToKpModelList(List<GeoMagneticModel> day1List, List<GeoMagneticModel> day2List, List<GeoMagneticModel> day3List, List<string> data, int startHours, DateTime day1, DateTime day2, DateTime day3)
        {
            TimeSpan firstHour = new TimeSpan(startHours, 0, 0);
            TimeSpan secondHour = new TimeSpan(startHours + 1, 0, 0);
            TimeSpan thirdHour = new TimeSpan(startHours + 2, 0, 0);

            // Invariant culture makes "2.33" parse with a dot as the decimal separator, whatever
            // the device locale.
            double kpOne = Convert.ToDouble(data[1], System.Globalization.CultureInfo.InvariantCulture);
            double kpTwo = Convert.ToDouble(data[2], System.Globalization.CultureInfo.InvariantCulture);
            double kpThree = Convert.ToDouble(data[3], System.Globalization.CultureInfo.InvariantCulture);

            // Date drops any time part, so the offsets count from midnight. A startHours of 24 or
            // more rolls the entries into the following calendar day.
            day1List.Add(new GeoMagneticModel(day1.Date + firstHour, kpOne));
            day1List.Add(new GeoMagneticModel(day1.Date + secondHour, kpOne));
            day1List.Add(new GeoMagneticModel(day1.Date + thirdHour, kpOne));

            day2List.Add(new GeoMagneticModel(day2.Date + firstHour, kpTwo));
            day2List.Add(new GeoMagneticModel(day2.Date + secondHour, kpTwo));
            day2List.Add(new GeoMagneticModel(day2.Date + thirdHour, kpTwo));

            day3List.Add(new GeoMagneticModel(day3.Date + firstHour, kpThree));
            day3List.Add(new GeoMagneticModel(day3.Date + secondHour, kpThree));
            day3List.Add(new GeoMagneticModel(day3.Date + thirdHour, kpThree));
        }

        /// <summary>
        /// C# allows extension methods only in a static class like this one. The method splits on
        /// spaces only and drops empty pieces, so "  Mar  10" gives [Mar, 10].
        /// </summary>
        public static List<string> ToCleanList(this string s) => s.Split(' ').Where(i => !string.IsNullOrWhiteSpace(i)).ToList();

        /// <summary>
        /// Matches three-letter English month abbreviations exactly, including case. Any other text
        /// is tracked as an event and yields 0.
        /// </summary>
        private static int MonthToNumber(string month)
        {
            int result = 0;

            switch (month)
            {
                case "Jan":
                    result = 1;
                    break;
                case "Feb":
                    result = 2;
                    break;
                case "Mar":
                    result = 3;
                    break;
                case "Apr":
                    result = 4;
                    break;
                case "May":
                    result = 5;
                    break;
                case "Jun":
                    result = 6;
                    break;
                case "Jul":
                    result = 7;
                    break;
                case "Aug":
                    result = 8;
                    break;
                case "Sep":
                    result = 9;
                    break;
                case "Oct":
                    result = 10;
                    break;
                case "Nov":
                    result = 11;
                    break;
                case "Dec":
                    result = 12;
                    break;
                default:
                    Consts.TrackEvent("BAD MONTH NAME " + month);
                    break;
            }

            return result;
        }
    }
}

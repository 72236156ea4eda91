/*
 * Reads the drone model list that is embedded in the assembly as a JSON resource, and deserializes
 * it with Json.NET in one async call.
 */
using DroneAssist.Models;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;

namespace DroneAssist.Common
{
    public class FileHelper
    {

        public static async Task<List<DroneModel>> LoadDronesFromJsonAsync()
        {
            var assembly = IntrospectionExtensions.GetTypeInfo(typeof(FileHelper)).Assembly;
            string resourceID = "DroneAssist.Resources.drone_models.json";
            using (var stream = assembly.GetManifestResourceStream(resourceID))
            {
                // A missing resource returns null instead of throwing, so callers must handle null
                // as well as an empty list.
                if (stream == null) return null;

                using (var reader = new System.IO.StreamReader(stream))
                {
                    string jsonString = await reader.ReadToEndAsync();
                    return JsonConvert.DeserializeObject<List<DroneModel>>(jsonString);
                }
            }
        }
    }
}

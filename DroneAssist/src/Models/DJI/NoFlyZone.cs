/*
 * Newtonsoft shapes for the DJI geo-areas answer, whose keys are mapped explicitly to PascalCase
 * members. An area carries its own centre and radius, plus optional sub-areas that are drawn
 * separately. Keys absent from the answer leave the member at its default, so lists can be null.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DroneAssist.Models.DJI
{
    /// <summary>
    /// The DJI geo areas answer: {"areas": [...]}, names in snake_case.
    /// </summary>
    public class NoFlyZone
    {
        [JsonProperty("areas")]
        public List<Area> Areas { get; set; }
    }

    public class Area
    {
        [JsonProperty("area_id")]
        public int AreaId { get; set; }
        [JsonProperty("name")]
        public string Name { get; set; }
        [JsonProperty("type")]
        public int Type { get; set; }
        [JsonProperty("level")]
        public int Level { get; set; }
        [JsonProperty("color")]
        public string Color { get; set; }
        [JsonProperty("lat")]
        public double Lat { get; set; }
        [JsonProperty("lng")]
        public double Lng { get; set; }
        /// <summary>
        /// Radius of the whole area around lat/lng.
        /// </summary>
        [JsonProperty("radius")]
        public double Radius { get; set; }
        [JsonProperty("address")]
        public string Address { get; set; }
        [JsonProperty("description")]
        public string Description { get; set; }
        [JsonProperty("url")]
        public string Url { get; set; }
        [JsonProperty("phone")]
        public string Phone { get; set; }
        [JsonProperty("faa_id")]
        public string FaaId { get; set; }
        [JsonProperty("iata")]
        public string Iata { get; set; }
        [JsonProperty("sub_areas")]
        public List<SubArea> SubAreas { get; set; }
    }

    /// <summary>
    /// One drawn part of an area: a circle (lat, lng, radius in metres) or, when polygon_points is
    /// set, polygons of [lng, lat] points.
    /// </summary>
    public class SubArea
    {
        [JsonProperty("color")]
        public string color { get; set; }
        [JsonProperty("lat")]
        public double Lat { get; set; }
        [JsonProperty("lng")]
        public double Lng { get; set; }
        [JsonProperty("radius")]
        public double Radius { get; set; }
        [JsonProperty("polygon_points")]
        public List<List<List<double>>> PolygonPoints { get; set; }
    }
}

using System.Collections.Generic;

namespace DroneAssist.Models.Place
{
    /// <summary>
    /// The place autocomplete answer: {"status", "predictions": [{"description", "place_id"}]}.
    /// </summary>
    public class PlacesLocationPredictions
    {
        public string Status { get; set; }
        public List<Prediction> Predictions { get; set; }
    }

    public class Prediction
    {
        public string Description { get; set; }
    }
}

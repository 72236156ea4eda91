/*
 * A drone's brand and model name.
 */
namespace DroneAssist.Models
{
    public class DroneModel
    {
        public string Brand { get; set; }
        public string Name { get; set; }
    }
}

namespace DroneAssist.Models
{
    /// <summary>
    /// A drone offer of the store: its banner image and the shop link it opens.
    /// </summary>
    public class DroneStoreModel
    {
        public DroneStoreModel(string name, string imageUrl, bool isActive, int id, string link)
        {
            Name = name;
            ImageUrl = imageUrl;
            IsActive = isActive;
            Id = id;
            Link = link;
        }

        public string Name { get; }
        public string ImageUrl { get; }
        public bool IsActive { get; }
        public int Id { get; }
        public string Link { get; }
    }
}

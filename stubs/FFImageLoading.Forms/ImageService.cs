// Stand-in for FFImageLoading.ImageService: loads images from the web into a memory cache.
// Preload downloads in the background and, as a preload does, ignores a failed download.
using System;
using System.Collections.Concurrent;
using System.Net.Http;
using System.Threading.Tasks;

namespace FFImageLoading
{
    public class ImageService
    {
        static readonly HttpClient Client = new HttpClient();

        public static ImageService Instance { get; } = new ImageService();

        /// <summary>The downloaded images by url.</summary>
        public ConcurrentDictionary<string, byte[]> MemoryCache { get; } = new ConcurrentDictionary<string, byte[]>();

        public TaskParameter LoadUrl(string url) => new TaskParameter(this, url);

        internal async Task Download(string url)
        {
            if (MemoryCache.ContainsKey(url))
                return;
            try
            {
                MemoryCache[url] = await Client.GetByteArrayAsync(url).ConfigureAwait(false);
            }
            catch (Exception)
            {
            }
        }
    }

    public class TaskParameter
    {
        readonly ImageService _service;
        readonly string _url;

        internal TaskParameter(ImageService service, string url)
        {
            _service = service;
            _url = url;
        }

        public void Preload() => Task.Run(() => _service.Download(_url));
    }
}

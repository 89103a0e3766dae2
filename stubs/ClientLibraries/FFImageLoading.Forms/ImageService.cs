// Stand-in for FFImageLoading (no registry serves it): images are fetched once, kept in a memory
// cache and, for downloads, in a disk cache under the app's cache folder, keyed by the MD5 of the
// address; InvalidateCacheAsync clears them. Decoding and re-encoding go through SkiaSharp.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using FFImageLoading.Cache;
using SkiaSharp;
using Xamarin.Essentials;

namespace FFImageLoading
{
    public class ImageService
    {
        static readonly HttpClient Http = new HttpClient();

        readonly ConcurrentDictionary<string, byte[]> _memoryCache = new ConcurrentDictionary<string, byte[]>();

        public static ImageService Instance { get; } = new ImageService();

        public Configuration Config { get; } = new Configuration();

        public TaskParameter LoadUrl(string url) => new TaskParameter(this, url);

        public Task InvalidateCacheAsync(CacheType cacheType)
        {
            if (cacheType != CacheType.Disk)
                _memoryCache.Clear();
            if (cacheType != CacheType.Memory)
                Config.DiskCache.Clear();
            return Task.CompletedTask;
        }

        /// <summary>
        /// The bytes behind an address: from memory, else from the disk cache, else downloaded (or
        /// read, for a local file) and cached.
        /// </summary>
        internal async Task<byte[]> LoadAsync(string address)
        {
            var key = Config.MD5Helper.MD5(address);
            if (_memoryCache.TryGetValue(key, out var bytes))
                return bytes;

            var isDownload = Uri.TryCreate(address, UriKind.Absolute, out var uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
            if (!isDownload)
                bytes = await File.ReadAllBytesAsync(address).ConfigureAwait(false);
            else if (await Config.DiskCache.ExistsAsync(key).ConfigureAwait(false))
                bytes = Config.DiskCache.Read(key);
            else
            {
                bytes = await Http.GetByteArrayAsync(uri).ConfigureAwait(false);
                Config.DiskCache.Write(key, bytes);
            }

            _memoryCache[key] = bytes;
            return bytes;
        }
    }

    public class Configuration
    {
        public MD5Helper MD5Helper { get; } = new MD5Helper();

        public DiskCache DiskCache { get; } = new DiskCache();
    }

    public class MD5Helper
    {
        public string MD5(string input) =>
            Convert.ToHexString(System.Security.Cryptography.MD5.HashData(Encoding.UTF8.GetBytes(input))).ToLowerInvariant();
    }

    public class DiskCache
    {
        static string Folder => Directory.CreateDirectory(Path.Combine(FileSystem.CacheDirectory, "FFImageLoading")).FullName;

        public Task<bool> ExistsAsync(string key) => Task.FromResult(File.Exists(Path.Combine(Folder, key)));

        internal byte[] Read(string key) => File.ReadAllBytes(Path.Combine(Folder, key));

        internal void Write(string key, byte[] bytes) => File.WriteAllBytes(Path.Combine(Folder, key), bytes);

        internal void Clear()
        {
            foreach (var file in Directory.GetFiles(Folder))
                File.Delete(file);
        }
    }

    public class TaskParameter
    {
        readonly ImageService _service;
        readonly string _address;

        internal TaskParameter(ImageService service, string address)
        {
            _service = service;
            _address = address;
        }

        public async Task<Stream> AsJPGStreamAsync(int quality)
        {
            var bytes = await _service.LoadAsync(_address).ConfigureAwait(false);
            return new MemoryStream(ImageEncoder.Encode(bytes, SKEncodedImageFormat.Jpeg, quality, 0, 0));
        }
    }

    static class ImageEncoder
    {
        /// <summary>
        /// Decodes an image and encodes it again; a width or height of 0 keeps the image's own,
        /// or follows the other one's scale.
        /// </summary>
        internal static byte[] Encode(byte[] image, SKEncodedImageFormat format, int quality, int width, int height)
        {
            using (var bitmap = SKBitmap.Decode(image) ?? throw new InvalidDataException("Not an image"))
            {
                var scale = width > 0 ? (float)width / bitmap.Width : height > 0 ? (float)height / bitmap.Height : 1;
                var info = new SKImageInfo(width > 0 ? width : (int)(bitmap.Width * scale), height > 0 ? height : (int)(bitmap.Height * scale));
                using (var sized = info.Width == bitmap.Width && info.Height == bitmap.Height ? null : bitmap.Resize(info, SKFilterQuality.High))
                using (var data = (sized ?? bitmap).Encode(format, quality))
                    return data.ToArray();
            }
        }
    }
}

namespace FFImageLoading.Cache
{
    public enum CacheType
    {
        Memory,
        Disk,
        All
    }
}

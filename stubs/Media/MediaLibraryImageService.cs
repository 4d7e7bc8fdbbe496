// Stand-in for the host's media library: an image's URL is the library's address and the media id.
using ZenvaLix.Content;

namespace Stubs.Media
{
    public class MediaLibraryImageService : IImageService
    {
        private readonly string _libraryUrl;

        public MediaLibraryImageService(string libraryUrl)
        {
            _libraryUrl = libraryUrl;
        }

        public Image GetImage(string mediaId)
        {
            return new Image { Url = string.IsNullOrEmpty(mediaId) ? null : _libraryUrl + mediaId };
        }
    }
}

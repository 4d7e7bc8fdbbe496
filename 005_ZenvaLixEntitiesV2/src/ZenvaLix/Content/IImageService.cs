namespace ZenvaLix.Content
{
    /// <summary>
    /// Finds images in the media library.
    /// </summary>
    public interface IImageService
    {
        Image GetImage(string mediaId);
    }
}

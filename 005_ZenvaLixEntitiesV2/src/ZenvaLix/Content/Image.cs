namespace ZenvaLix.Content
{
    /// <summary>
    /// An image of the media library.
    /// </summary>
    public class Image
    {
        public string Url { get; set; }
    }
}

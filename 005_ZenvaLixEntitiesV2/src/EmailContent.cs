/*
 * Ties an email profile and an email type to the subject and content id used for one culture.
 */
namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// An email's content in one culture.
    /// </summary>
    public class EmailContent : IEntity
    {
        public virtual int EmailContentId { get; set; }

        public virtual string CultureCode { get; set; }

        public virtual string Subject { get; set; }

        public virtual string ContentId { get; set; }

        public virtual EmailProfile EmailProfile { get; set; }

        public virtual EmailType EmailType { get; set; }

        /// <summary>
        /// Id mirrors EmailContentId and has no setter.
        /// </summary>
        public virtual int Id
        {
            get { return EmailContentId; }
        }
    }
}

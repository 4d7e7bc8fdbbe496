namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// The sender and copies of one email type in a profile.
    /// </summary>
    public class EmailProfileInformation : IEntity
    {
        public virtual int EmailProfileInformationId { get; set; }

        public virtual string FromName { get; set; }

        public virtual string FromAddress { get; set; }

        public virtual string CcAddress { get; set; }

        public virtual string BccAddress { get; set; }

        public virtual EmailProfile EmailProfile { get; set; }

        public virtual EmailType EmailType { get; set; }

        public virtual int Id
        {
            get { return EmailProfileInformationId; }
        }
    }
}

/*
 * A named parameter with a global resource key and a query string key.
 */
namespace ZenvaLix.EntitiesV2
{
    /// <summary>
    /// A parameter an email type takes.
    /// </summary>
    public class EmailParameter : IEntity
    {
        public virtual int EmailParameterId { get; set; }

        public virtual string Name { get; set; }

        public virtual string GlobalResourceKey { get; set; }

        public virtual string QueryStringKey { get; set; }

        /// <summary>
        /// Id mirrors EmailParameterId.
        /// </summary>
        public virtual int Id
        {
            get { return EmailParameterId; }
        }
    }
}

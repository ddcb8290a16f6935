namespace Mileria.GXW3.Domain.Managed.Lang
{
    /// <summary>
    /// The Domain Database interface
    /// </summary>
    public interface IDomainDatabase
    {
        /// <summary>
        /// Add domain information to the database
        /// </summary>
        /// <param name="name">domain name</param>
        /// <param name="type">domain type</param>
        /// <returns>the new domain ID</returns>
        Id Add(string name, DomainType type);

        /// <summary>
        /// Lookup by name
        /// </summary>
        /// <param name="name">domain name</param>
        /// <returns>Domain infomation</returns>
        DomainInfo LookupByName(string name);

        /// <summary>
        /// Lookup by id
        /// </summary>
        /// <param name="domain">domain ID</param>
        /// <returns>domain info structure</returns>
        DomainInfo LookupById(Id domain);

        /// <summary>
        /// Lookup the domain by the type
        /// </summary>
        /// <param name="domainType">domain type</param>
        /// <returns>list of domain infomation</returns>
        DomainInfo[] LookupAllByType(DomainType domainType);

        /// <summary>
        /// Reset the database
        /// </summary>
        void Reset();
    }
}

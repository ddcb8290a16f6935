namespace Mileria.GXW3.Domain.Managed.Lang
{
    /// <summary>
    /// The lable database read interface
    /// </summary>
    public interface ILabelDatabaseRead
    {
        /// <summary>
        /// Lookup domain by ID
        /// </summary>
        /// <param name="domain">domain ID</param>
        /// <returns>domain info structure</returns>
        DomainInfo LookupDomainById(Id domain);

        /// <summary>
        /// Lookup domain by name
        /// </summary>
        /// <param name="name">domain name</param>
        /// <returns>domain info structure</returns>
        DomainInfo LookupDomainByName(string name);

        /// <summary>
        /// Lookup by Domain and Name
        /// </summary>
        /// <param name="domain">Domain ID</param>
        /// <param name="name">Name</param>
        /// <returns>label info structure</returns>
        LabelInfo LookupByDomainAndName(Id domain, string name);

        /// <summary>
        /// Lookup by name
        /// </summary>
        /// <param name="name">Name</param>
        /// <returns>Label infomation</returns>
        LabelInfo LookupByName(string name);

        /// <summary>
        /// Lookup by ID
        /// </summary>
        /// <param name="label">LAbel ID</param>
        /// <returns>label info structure</returns>
        LabelInfo LookupById(Id label);

        /// <summary>
        /// Lookup by label
        /// </summary>
        /// <param name="label">Label</param>
        /// <returns>Label infomation</returns>
        LabelInfo Lookup(Label label);

        /// <summary>
        /// Lookup all by ID
        /// </summary>
        /// <param name="domain">Domain ID</param>
        /// <returns>Collection of label infpmation</returns>
        LabelInfo[] LookupAllInDomain(Id domain);

        /// <summary>
        /// Lookup all in statement order
        /// </summary>
        /// <param name="domain">Domain ID</param>
        /// <returns>collection of label infomation</returns>
        LabelInfo[] LookupAllInDomainInStOrder(Id domain);
    }
}

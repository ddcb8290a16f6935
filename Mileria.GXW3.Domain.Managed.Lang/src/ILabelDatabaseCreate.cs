namespace Mileria.GXW3.Domain.Managed.Lang
{
    /// <summary>
    /// The lable creation interface
    /// </summary>
    public interface ILabelDatabaseCreate
    {
        /// <summary>
        /// Add a label into the database
        /// </summary>
        /// <param name="domain">Domain ID</param>
        /// <param name="name">Label name</param>
        /// <param name="vt">Type infomation</param>
        /// <param name="am">Access modifier</param>
        /// <param name="pt">Persistence</param>
        /// <returns>Label ID</returns>
        Id Add(Id domain, string name, TypeInfo vt, AccessModifier am, Persistence pt);

        /// <summary>
        /// Add a label into the database
        /// </summary>
        /// <param name="domain">Domain ID</param>
        /// <param name="name">Label name</param>
        /// <param name="vt">Type infomation</param>
        /// <param name="am">Access modifier</param>
        /// <param name="pt">Persistence</param>
        /// <param name="labelUpdate">Label Update</param>
        /// <returns>Label ID</returns>
        Id Add(Id domain, string name, TypeInfo vt, AccessModifier am, Persistence pt, bool labelUpdate);

        /// <summary>
        /// Add a label into the database
        /// </summary>
        /// <param name="domain">Domain ID</param>
        /// <param name="name">Label name</param>
        /// <param name="vt">Type</param>
        /// <param name="im">IO mode</param>
        /// <param name="pt">Persistence</param>
        /// <returns>Label ID</returns>
        Id Add(Id domain, string name, TypeInfo vt, IoMode im, Persistence pt);

        /// <summary>
        /// Add domain information to the database
        /// </summary>
        /// <param name="name">Domain name</param>
        /// <param name="type">Domain type</param>
        /// <returns>new Domain ID</returns>
        Id AddDomain(string name, DomainType type);
    }
}

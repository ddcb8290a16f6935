using System.Collections.Generic;

namespace Mileria.GXW3.Domain.Managed.Lang
{
    /// <summary>
    /// The label info interface
    /// </summary>
    public interface ILabelInfoDatabase
    {
        /// <summary>
        /// Add a label into the database
        /// </summary>
        /// <param name="domainInfo">Domain information</param>
        /// <param name="name">Label name</param>
        /// <param name="type">Type infomation</param>
        /// <param name="am">Access modifier</param>
        /// <param name="pt">Persistence</param>
        /// <returns>Label ID</returns>
        Id Add(DomainInfo domainInfo, string name, TypeInfo type, AccessModifier am, Persistence pt);

        /// <summary>
        /// Add a label
        /// </summary>
        /// <param name="domainInfo">Domain Information</param>
        /// <param name="name">Label name</param>
        /// <param name="labelSetToLastRowFlag">Label Set To Last Row Flag</param>
        /// <param name="type">Type infomation</param>
        /// <param name="am">Access modifier</param>
        /// <param name="pt">Persistence</param>
        /// <returns>Label ID</returns>
        Id Add(DomainInfo domainInfo, string name, bool labelSetToLastRowFlag, TypeInfo type, AccessModifier am, Persistence pt);

        /// <summary>
        /// Add a label
        /// </summary>
        /// <param name="domainInfo">Domain Information</param>
        /// <param name="name">Label name</param>
        /// <param name="labelSetToLastRowFlag">Label Set To Last Row Flag</param>
        /// <param name="type">Type infomation</param>
        /// <param name="am">Access modifier</param>
        /// <param name="pt">Persistence</param>
        /// <param name="labelUpdate">Label Update</param>
        /// <returns>Label ID</returns>
        Id Add(DomainInfo domainInfo, string name, bool labelSetToLastRowFlag, TypeInfo type, AccessModifier am, Persistence pt, bool labelUpdate);

        /// <summary>
        /// Add a label
        /// </summary>
        /// <param name="domainInfo">Domain Information</param>
        /// <param name="name">Label name</param>
        /// <param name="labelSetToLastRowFlag">Label Set To Last Row Flag</param>
        /// <param name="fbDefineName">FB Define Name</param>
        /// <param name="iArrayNum">Array Num</param>
        /// <param name="type">Type infomation</param>
        /// <param name="am">Access modifier</param>
        /// <param name="pt">Persistence</param>
        /// <returns>Label ID</returns>
        Id AddFBInstance(DomainInfo domainInfo, string name, string fbDefineName, bool labelSetToLastRowFlag, ushort iArrayNum, TypeInfo type, AccessModifier am, Persistence pt);

        /// <summary>
        /// Add a label into the database
        /// </summary>
        /// <param name="domainInfo">Domain information</param>
        /// <param name="name">Label name</param>
        /// <param name="type">Type infomation</param>
        /// <param name="am">Access modifier</param>
        /// <param name="pt">Persistence</param>
        /// <param name="labelUpdate">Label Update</param>
        /// <returns>Label ID</returns>
        Id Add(DomainInfo domainInfo, string name, TypeInfo type, AccessModifier am, Persistence pt, bool labelUpdate);

        /// <summary>
        /// Add a label into the database
        /// </summary>
        /// <param name="domainInfo">Domain name</param>
        /// <param name="name">Label name</param>
        /// <param name="type">Type</param>
        /// <param name="im">IO mode</param>
        /// <param name="pt">Persistence</param>
        /// <returns>Label ID</returns>
        Id Add(DomainInfo domainInfo, string name, TypeInfo type, IoMode im, Persistence pt);

        /// <summary>
        /// Add a label
        /// </summary>
        /// <param name="domainInfo">Domain Information</param>
        /// <param name="name">Label name</param>
        /// <param name="type">Type information</param>
        /// <returns>Label ID</returns>
        Id AddMember(DomainInfo domainInfo, string name, TypeInfo type);

        /// <summary>
        /// Look up by domain and name
        /// </summary>
        /// <param name="domain">domain ID</param>
        /// <param name="name">Label name</param>
        /// <returns>LabelInfo of the label</returns>
        LabelInfo LookupByDomainAndName(Id domain, string name);

        /// <summary>
        /// Look up the label by the Label ID
        /// </summary>
        /// <param name="label">Label ID</param>
        /// <returns>the label infomation</returns>
        LabelInfo LookupById(Id label);

        /// <summary>
        /// Loek up the info from the label
        /// </summary>
        /// <param name="label">the label structure</param>
        /// <returns>label information</returns>
        LabelInfo Lookup(Label label);

        /// <summary>
        /// Loek up the info from the label
        /// </summary>
        /// <param name="label">the label structure</param>
        /// <returns>label information</returns>
        LabelInfo Lookup(DefinedLabel label);

        /// <summary>
        /// Look up all info of the label
        /// </summary>
        /// <param name="domain">Domain ID</param>
        /// <returns>list of label information</returns>
        LabelInfo[] LookupAllInDomain(Id domain);

        /// <summary>
        /// Look up all info of the label in the statement order
        /// </summary>
        /// <param name="domain">Domain ID</param>
        /// <returns>List of label infomation</returns>
        LabelInfo[] LookupAllInDomainInStOrder(Id domain);

        /// <summary>
        /// Look up all global label
        /// </summary>
        /// <returns>list of label information</returns>
        LabelInfo[] LookupAllGlobalRows();

        /// <summary>
        /// Look up all local label
        /// </summary>
        /// <returns>list of label information</returns>
        LabelInfo[] LookupAllLocalRows();

        /// <summary>
        /// Look up all global and local label
        /// </summary>
        /// <returns>list of label information</returns>
        List<LabelInfo> GetLabelDataAllGlobalAndLocal();

        /// <summary>
        /// Reset the database
        /// </summary>
        void Reset();

        /// <summary>
        /// Get label id by associated label id
        /// </summary>
        /// <param name="rowId">associated label id</param>
        /// <returns>label id</returns>
        ulong GetRelatedLabelId(int rowId);

        /// <summary>
        /// Get the label name
        /// </summary>
        /// <param name="label">Label name</param>
        /// <returns>the label name</returns>
        string GetLabelName(DefinedLabel label);

        /// <summary>
        /// Get the label type
        /// </summary>
        /// <param name="label">Label name</param>
        /// <returns>the label type</returns>
        TypeInfo GetLabelType(DefinedLabel label);

        /// <summary>
        /// Whether the label exists
        /// </summary>
        /// <param name="label">Label name</param>
        /// <returns>true if the label exists</returns>
        bool Exists(DefinedLabel label);
    }
}

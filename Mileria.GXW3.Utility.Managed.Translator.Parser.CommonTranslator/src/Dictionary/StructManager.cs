/*
 * Loads struct definitions from LabelDatabase on demand and caches them in a StructDictionary.
 * Both Lookup overloads try the cache first and fall back to Load. Load accepts only domains of
 * type Struct, optionally reads all members, and caches the result. LookupMember does the same per
 * member, loading a single member label when the struct's member table lacks it. DataTypeManager
 * and LabelDatabase are not set by the constructor and must be assigned before any lookup reaches
 * the database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Label = Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.Label;
using Mileria.GXW3.Domain.Managed.Lang;
using DataType = Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model;

namespace Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary
{
  public class StructManager
  {
    /// <summary>
    /// Used by LoadMember to turn member info into typed labels.
    /// </summary>
    public DataTypeManager DataTypeManager;
    /// <summary>
    /// Source of domain and member info for every cache miss.
    /// </summary>
    public LabelDatabase LabelDatabase;

    private StructDictionary StructDic;

    CompileOption Option;

    /// <summary>
    /// One label per manager whose type is DataType.ERROR, exposed as a public field.
    /// </summary>
    public Label MemberNotFound = new Label()
    {
      Type = DataType.ERROR
    };

    public StructManager(CompileOption Option)
    {
      this.Option = Option;
      StructDic = new StructDictionary(Option);
    }

    public void Reset()
    {
      // Only cached structs are dropped; the database, type manager and option stay in place.
      StructDic.Reset();
    }


    protected void LoadMember(Struct structure, Mileria.GXW3.Domain.Managed.Lang.LabelInfo memberInfo)
    {
      // The label comes from the shared factory, then is marked VAR_MEMBER before it joins the
      // struct's own member table.
      Label memberLabel = LabelFactoryBase<Label>.CreateLabel(DataTypeManager, memberInfo);
      memberLabel.Class = LabelClass.VAR_MEMBER;
      structure.Members.CreateLabel(memberLabel);
    }


    protected void LoadMember(Struct structure)
    {
      foreach (Mileria.GXW3.Domain.Managed.Lang.LabelInfo member in LabelDatabase.LookupAllInDomain(structure.Id)) {
        LoadMember(structure, member);
      }
    }


    protected void LoadMember(Struct structure, string name)
    {
      Mileria.GXW3.Domain.Managed.Lang.LabelInfo member = LabelDatabase.LookupByDomainAndName(structure.Id, name);
      // An unknown name adds nothing, so the lookup that follows in LookupMember returns null.
      if (member != null) {
        LoadMember(structure, member);
      }
    }


    protected Struct Load(Mileria.GXW3.Domain.Managed.Lang.DomainInfo domainInfo)
    {
      // A missing domain or a non-struct domain returns null and caches nothing, so each later
      // lookup for it queries the database again.
      if (domainInfo == null) {
        return null;
      }

      if (domainInfo.Type != Mileria.GXW3.Domain.Managed.Lang.DomainType.Struct) {
        return null;
      }

      Struct structure = new Struct(Option);
      structure.Id = domainInfo.DomainId;
      structure.Name = domainInfo.Name;

      // When member loading is off, members are read one at a time by LookupMember as they are
      // asked for.
      if (Option.EnableLoadMember) {
        LoadMember(structure);
      }

      // Caching here lets the next Lookup by name or by id skip the database.
      StructDic.Add(structure);

      return structure;
    }


    private Struct Load(Mileria.GXW3.Domain.Managed.Lang.Id domain)
    {
      Mileria.GXW3.Domain.Managed.Lang.DomainInfo domainInfo = LabelDatabase.LookupDomainById(domain);
      return Load(domainInfo);
    }


    private Struct Load(string name)
    {
      Mileria.GXW3.Domain.Managed.Lang.DomainInfo domainInfo = LabelDatabase.LookupDomainByName(name);
      return Load(domainInfo);
    }


    public Struct Lookup(string name)
    {
      Struct structure = StructDic.Lookup(name);

      if (structure == null) {
        structure = Load(name);
      }

      return structure;
    }


    public Struct Lookup(Mileria.GXW3.Domain.Managed.Lang.Id domain)
    {
      Struct structure = StructDic.Lookup(domain);

      if (structure == null) {
        structure = Load(domain);
      }

      return structure;
    }


    /// <summary>
    /// Tries the struct's member table, then loads that one member from the database and looks
    /// again; returns null when the database lacks it, and a null struct throws.
    /// </summary>
    public Label LookupMember(Struct structure, string name)
    {
      Label member = structure.Members.Lookup(name);

      if (member != null) {
        return member;
      }

      LoadMember(structure, name);

      return structure.Members.Lookup(name);
    }


    /// <summary>
    /// Specializes DomainDictonary for Struct so the cache can be looked up by name or by domain
    /// id.
    /// </summary>
    private class StructDictionary : DomainDictonary<Struct>
    {
      public StructDictionary(CompileOption Option) : base(Option)
      {
      }
    }
  }
}

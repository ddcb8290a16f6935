/*
 * Wraps a label database and a function database behind ILabelDatabaseRead and applies the compile
 * option's case rule to name lookups. Name-based methods pass the name through Key. Id-based
 * methods, LookupByNameDirect and the list queries pass their arguments through unchanged.
 * LookupFunction returns a FunctionDef only for domains of type Function, and only when a function
 * database was supplied.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Mileria.GXW3.Domain.Managed.Lang;
using FunctionDef = Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid.FunctionDef;

namespace Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary
{
    public class LabelDatabase : ILabelDatabaseRead
    {
        protected CompileOption Option;

        public AbstractLabelDatabase database;
        public AbstractFunctionDatabase funcdb;


        public LabelDatabase(AbstractLabelDatabase database, AbstractFunctionDatabase funcdb, CompileOption Option)
        {
            this.database = database;
            this.funcdb = funcdb;
            this.Option = Option;
        }

        protected string Key(string name)
        {
            // Example: when case is ignored, "abc" becomes "ABC" under the application's current
            // culture; a null name throws at this call.
            if (!Option.EnableNameSensitiveCase)
            {
                return name.ToUpper(Mileria.GXW3.Standard.Managed.Globalization.GXW3CultureInfo.CurrentCulture);
            }

            return name;
        }

        public PouId DomainId
        {
            // The as cast gives null when the database's DomainId is not a PouId.
            get { return database.DomainId as PouId; }
            set { database.DomainId = value; }
        }

        public DomainInfo LookupDomainById(Id domain)
        {
            return database.LookupDomainById(domain);
        }

        public DomainInfo LookupDomainByName(string name)
        {
            return database.LookupDomainByName(Key(name));
        }

        public LabelInfo LookupByDomainAndName(Id domain, string name)
        {
            return database.LookupByDomainAndName(domain, this.Key(name));
        }

        public LabelInfo LookupByName(string name)
        {
            return database.LookupByName(this.Key(name));
        }

        public LabelInfo LookupByNameDirect(string key)
        {
            // The caller must supply a key that is already normalised, because no case folding is
            // applied here.
            return database.LookupByName(key);
        }

        public LabelInfo LookupById(Id label)
        {
            return database.LookupById(label);
        }

        public LabelInfo Lookup(Label label)
        {
            return database.Lookup(label);
        }

        public LabelInfo[] LookupAllInDomain(Id domain)
        {
            return database.LookupAllInDomain(domain);
        }

        public LabelInfo[] LookupAllInDomainInStOrder(Id domain)
        {
            return database.LookupAllInDomainInStOrder(domain);
        }

        public FunctionDef LookupFunction(DomainInfo domain)
        {
            if (funcdb == null)
            {
                return null;
            }

            if (domain == null)
            {
                return null;
            }

            if (domain.Type != DomainType.Function)
            {
                return null;
            }

            // The definition is always fetched with the fixed second argument "Project".
            return funcdb.GetDef(domain.Name, "Project");
        }

        public FunctionDef LookupFunction(Id domain)
        {
            return LookupFunction(LookupDomainById(domain));
        }

        public FunctionDef LookupFunction(string name)
        {
            return LookupFunction(LookupDomainByName(name));
        }
    }
}

/*
 * Adapts a tree built by the AdapterFactory to the IDomainDatabase interface, so that function
 * blocks, functions, programs, structs and global labels can be added, found by name or id, listed
 * by kind, and cleared. Every call goes straight to the one tree created in the constructor, and
 * no other state is kept.
 */
namespace Mileria.GXW3.Utility.Managed.Storage.Base
{
    using System.Linq;
    using Mileria.GXW3.Domain.Managed.Lang;
    using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
    using Mileria.GXW3.Entity.Managed.Framework;

    internal class EntityDomainDatabase : IDomainDatabase
    {
        private ITree _tree;

        public EntityDomainDatabase(AdapterFactory factory, string szRootName)
        {
            _tree = factory.CreateTree(szRootName);
        }

        /// <summary>
        /// Only function blocks, functions and structs can be created; any other kind, Program
        /// included, throws NotImplementedException.
        /// </summary>
        public Id Add(string name, DomainType type)
        {
            switch (type)
            {
                case DomainType.FunctionBlock:
                    return _tree.AddDef(new FunctionBlockDef(null, name));
                case DomainType.Function:
                    return _tree.AddDef(new FunctionDef(null, name, -1));
                case DomainType.Struct:
                    return _tree.AddDef(new StructDef(null, name));
                default:
                    throw new System.NotImplementedException();
            }
        }

        /// <summary>
        /// Kinds are tried in a fixed order (function block, function, program, struct), so a name
        /// shared by two kinds resolves to the earlier one. POU ids are mapped through HeaderId,
        /// while a struct id is returned as a plain PouId. Returns null when nothing matches.
        /// </summary>
        public DomainInfo LookupByName(string name)
        {
            IFbPou fb = _tree.GetFbPou(name);
            if (null != fb) return new DomainInfo(fb.Name, DomainType.FunctionBlock) { DomainId = _tree.HeaderId(new PouId(fb.Id)) };

            IFunPou fun = _tree.GetFunPou(name);
            if (null != fun) return new DomainInfo(fun.Name, DomainType.Function) { DomainId = _tree.HeaderId(new PouId(fun.Id)) };

            IPrgPou prg = _tree.GetPrgPou(name);
            if (null != prg) return new DomainInfo(prg.Name, DomainType.Program) { DomainId = _tree.HeaderId(new PouId(prg.Id)) };

            IStructureData str = _tree.GetStructData(name);
            if (null != str) return new DomainInfo(str.Name, DomainType.Struct) { DomainId = new PouId(str.Id) };

            return null;
        }

        public DomainInfo LookupById(Id domainId)
        {
            // The id must be a PouId; any other Id type throws InvalidCastException here.
            ILabelBase label = _tree.GetLabelBase(((PouId)domainId).ElementId);
            if (null == label || null == label.Parent)
                return null;

            // Parent kinds are checked before the label's own kind, so a label under a POU reports
            // that POU's name. A struct or global label is only recognised when its parent is not
            // a POU. The given id is returned unchanged.
            if (label.Parent is IPrgPou) return new DomainInfo(label.Parent.Name, DomainType.Program) { DomainId = domainId };
            if (label.Parent is IFbPou) return new DomainInfo(label.Parent.Name, DomainType.FunctionBlock) { DomainId = domainId };
            if (label.Parent is IFunPou) return new DomainInfo(label.Parent.Name, DomainType.Function) { DomainId = domainId };

            if (label is IStructureData) return new DomainInfo(label.Name, DomainType.Struct) { DomainId = domainId };
            if (label is IGlobalLabel) return new DomainInfo(label.Name, DomainType.Project) { DomainId = domainId };

            return null;
        }

        public DomainInfo[] LookupAllByType(DomainType domainType)
        {
            switch(domainType)
            {
                case DomainType.Function:
                    // These ids are plain PouId values, not HeaderId values as in LookupByName.
                    return _tree.GetFunPous().Select(fun => new DomainInfo(fun.Name, DomainType.Function) { DomainId = new PouId(fun.Id) }).ToArray();
                case DomainType.FunctionBlock:
                    return _tree.GetFbPous().Select(fb => new DomainInfo(fb.Name, DomainType.FunctionBlock) { DomainId = new PouId(fb.Id) }).ToArray();
                case DomainType.Struct:
                    return _tree.GetStructData().Select(str => new DomainInfo(str.Name, DomainType.Struct) { DomainId = new PouId(str.Id) }).ToArray();
                default:
                    throw new System.NotImplementedException();
            }
        }

        public void Reset()
        {
            _tree.Reset();
        }
    }
}

namespace Mileria.GXW3.Utility.Managed.Storage.Base {
    using Mileria.GXW3.Domain.Managed.Lang;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
    using Mileria.GXW3.Entity.Managed.Framework;
    using GridDef = Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid;

    /// <summary>
    /// The definitions the domain and function databases add and remove: a function block or
    /// function goes into the FB/FUN folder, a structure into the structure folder, each under the
    /// definition's data name; the caches are dropped so the getters read the tree again.
    /// </summary>
    internal partial class ElementTree {
        public Id AddDef(GridDef.PouDef pouDef) {
            uint type = (pouDef is GridDef.FunctionBlockDef) ? Types.FbPou : Types.FunPou;
            return _AddElement(type, Types.FbFunFolder, pouDef.DataName);
        }

        public Id AddDef(StructDef structDef) {
            return _AddElement(Types.StructureData, Types.StructureFolder, structDef.DataName);
        }

        public void RemoveDef(string dataName) {
            IElement e = (IElement)GetFbPou(dataName) ?? (IElement)GetFunPou(dataName) ?? (IElement)GetStructData(dataName);
            if (e != null) {
                _provider.DeleteElement(ref e);
                Clear();
            }
        }

        public void Reset() {
            Clear();
        }

        private Id _AddElement(uint type, uint folderType, string name) {
            IElement folder = _provider.FindFirstElement(folderType);
            IElement e = _provider.CreateElement(type, name, folder);
            Clear();
            return new PouId(e.ElemId);
        }
    }
}

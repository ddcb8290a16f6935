/*
 * Creates storage-side objects and converts between body, header and POU ids. Callers get trees,
 * label tables and paired ladder/MIL storages through it.
 */
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using System;

namespace Mileria.GXW3.Utility.Managed.Storage.Base
{
    public interface AdapterFactory
	{
		ITree CreateTree(string szRootName);
		LabelCrossInfo CreateLabelCrossInfo(string szRootName = "Project");
		LabelTable GetTable(Id id);
		Id GetHeaderId(ulong bodyId);
		Id PouIdToHeaderId(ulong pouId);
		Id HeaderIdToPouId(ulong headerId);
		Tuple<ILadderStorage, IMilStorage> CreateStorages(ulong bodyId);
		string HeaderIdToName(ulong headerId);
	}
}

/*
 * Fills the label-style completion table with the members of one or more elements looked up by id.
 * initData is either a boxed ulong id, which yields a single element, or a comma-separated string
 * of ids. The table is reused and cleared between calls, so only the latest elements' rows remain.
 */
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Entity.Managed.Framework;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Mileria.GXW3.Controller.Offline.AutoComplete.Managed
{
    internal class FBStructMemberData : LabelData
    {
        public override void Initialize(object subType, object initData)
        {
            if (m_dataTable == null)
            {
                m_dataTable = CreateDataTable();
            }
            else
            {
                m_dataTable.Clear();
            }
            using (EntityProvider provider = new EntityProvider())
            {
                IElement element;
                //変数型エレメントの取得
                if (typeof(string) != initData.GetType())
                {
                    // The cast unboxes, so a non-string initData must be exactly a ulong.
                    element = provider.FindElement((ulong)initData);
                    MakeData(m_dataTable, new IElement[] { element }, true);
                }
                else
                {
                    // For "12,x,,34" only 12 and 34 parse; other pieces are skipped, and if none
                    // parse, MakeData is not called and the table stays empty.
                    String[] str_elements = Convert.ToString(initData).Split(new Char[] { ',' });
                    List<IElement> elements = new List<IElement>();

                    foreach (string elem in str_elements)
                    {
                        ulong _temp = 0;

                        if (ulong.TryParse(elem, out _temp))
                        {
                            IElement _el_temp;

                            _el_temp = provider.FindElement(_temp);

                            elements.Add(_el_temp);
                        }
                    }

                    if (0 < elements.Count)
                    {
                        MakeData(m_dataTable, elements.ToArray(), false);
                    }
                }
            }
        }
    }
}

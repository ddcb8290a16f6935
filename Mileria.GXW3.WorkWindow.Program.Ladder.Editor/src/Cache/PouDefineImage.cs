/*
 * Holds the data describing a POU definition, nested as two plain holders in the partial
 * PouDefineImage class. One keeps an id, a name, a title and its input and output names as copied
 * lists. The other pairs an Image with a name, a title and argument arrays. Both only store what
 * their constructors receive.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Cache
{
    public partial class PouDefineImage
    {
        public class PouDefineData
        {
            public System.UInt64 DataId { get; private set; }
            public string DataName { get; private set; }
            public string Title { get; private set; }
            /// <summary>
            /// The setter is private, but the list itself stays mutable, so callers can still Add
            /// to or Remove from it.
            /// </summary>
            public List<string> Ins { get; private set; }
            public List<string> Outs { get; private set; }
            public PouDefineData(System.UInt64 dataId, string dataName, string title, List<string> ins, List<string> outs)
            {
                DataId = dataId;
                DataName = dataName;
                Title = title;
                // AddRange copies the caller's elements into a new list, so later edits to the
                // passed list don't show here; a null ins or outs makes AddRange throw
                // ArgumentNullException.
                Ins = new List<string>();
                Ins.AddRange(ins);
                Outs = new List<string>();
                Outs.AddRange(outs);
            }
        }

        // 関数画像
        public class PouDefineImageData
        {
            public Image Image { get; private set; }
            public string Name { get; private set; }
            public string Title { get; private set; }
            public string[] InputArgs { get; private set; }
            public string[] OutArgs { get; private set; }
            public PouDefineImageData(Image img, string name, string title, string[] inputArgs, string[] outputArgs)
            {
                Image = img;
                Name = name;
                Title = title;
                // The arrays are stored as references, not copied, so later changes to the
                // caller's arrays show through InputArgs and OutArgs.
                InputArgs = inputArgs;
                OutArgs = outputArgs;
            }
        }
    }

}

/*
 * Record for a program or FB node; it adds the counts and offsets of component FBs and component
 * variables, which SerializeToUex writes after the UexBlock fields.
 */
using System;
using System.IO;

namespace Mileria.GXW3.WorkWindow.OpcUa.AddressSpace.AddressSpaceEditor.Uex.UexCommonBlocks
{
    //Pouとアクセスすると、Programの親クラスであるPouの意味ではなく、
    //Project検索画面表示対象として、プログラムとFB全てを含むものとする。
    //以下UexPouはユメックスのPou/Program/FBは同等のものとして定義
    public class UexPou : UexBlock
    {
        public UInt16 numof_component_fbs { get; set; }
        public uint component_fbs_offset { get; set; }
        public UInt16 numof_component_vars { get; set; }
        public uint component_vars_offset { get; set; }
        //FBリストの場合のインデックスを格納
        public int fbListIndex { get; set; }
        public int varListIndex { get; set; }

        public UexPou()
        {
            numof_component_fbs = 0;
            fbListIndex = -1;
            numof_component_vars = 0;
            varListIndex = -1;
        }

        /// <summary>
        /// Stores the counts and the start indexes into the FB and variable lists. The indexes are
        /// not serialized, and the constructor's -1 means no list is assigned.
        /// </summary>
        public override void SetComponentCountAndIndex(UInt16 numOfFbs, int fbIndex, UInt16 numOfVars, int varsIndex)
        {
            this.numof_component_fbs = numOfFbs;
            this.fbListIndex = fbIndex;
            this.numof_component_vars = numOfVars;
            this.varListIndex = varsIndex;
        }

        /// <summary>
        /// This hides rather than overrides the base method, so a call through a UexBlock reference
        /// writes only the two base fields.
        /// </summary>
        public void SerializeToUex(MemoryStream stream)
        {
            //UexBlockに共通
            base.SerializeToUex(stream);

            //numof_component_fbs
            stream.Write(this.numof_component_fbs);

            //component_fbs_offset
            stream.Write(this.component_fbs_offset);

            //numof_component_vars
            stream.Write(this.numof_component_vars);

            //component_vars_offset
            stream.Write(this.component_vars_offset);
        }

    }
}

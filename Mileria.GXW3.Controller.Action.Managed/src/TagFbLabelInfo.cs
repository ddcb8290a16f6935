/*
 * Holds the eight strings that describe one label to register, as carried in the list passed to
 * ITagFbLabelAction.Register. The default constructor sets every property to an empty string, and
 * the other constructor assigns each property from its matching argument.
 */
using System;

namespace Mileria.GXW3.Controller.Action.Managed {
    public class TagFbLabelInfo {
        public string Name { get; set; }
        public string FbType { get; set; }
        public string StructType { get; set; }
        public string TagType { get; set; }
        public string TopAdress { get; set; }
        public string Comment { get; set; }
        public string ApplyName { get; set; }
        public string ReferApplyName { get; set; }

        /// <summary>
        /// With every property set to string.Empty, a default instance holds no null until a caller
        /// assigns one.
        /// </summary>
        public TagFbLabelInfo() {
            Name = string.Empty;
            FbType = string.Empty;
            TopAdress = string.Empty;
            Comment = string.Empty;
            StructType = string.Empty;
            TagType = string.Empty;
            ApplyName = string.Empty;
            ReferApplyName = string.Empty;
        }

        /// <summary>
        /// Arguments are stored as given, so null stays null. Parameters map by meaning, not name:
        /// fb to FbType, st to StructType, type to TagType, adress to TopAdress.
        /// </summary>
        public TagFbLabelInfo(string name, string fb, string st, string type, string adress, string comment, string applyName, string referApplyName) {
            Name = name;
            FbType = fb;
            StructType = st;
            TagType = type;
            TopAdress = adress;
            Comment = comment;
            ApplyName = applyName;
            ReferApplyName = referApplyName;
        }
    }
}

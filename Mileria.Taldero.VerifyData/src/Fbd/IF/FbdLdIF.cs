/*
 * Holds the contents of a body read by XmlSerializer. Each element kind (variables, blocks,
 * labels, returns, jumps, connectors, left power rails, contacts, coils, comments and action
 * blocks) is deserialized into a list of its Fbd subtype, and an override of the matching
 * base-typed property exposes that list as the base type. The coil, contact, variable, label,
 * jump, return, connector, comment and left power rail subtypes append the local position to their
 * compare strings, so reading through this class makes position part of any comparison.
 */
using System.Xml.Serialization;
using Mileria.Taldero.VerifyData.PcsXml.IF;
using System.Collections.Generic;

namespace Mileria.Taldero.VerifyData.Fbd.IF
{
    public  class FbdLdIF : LdIF
    {
        /// <summary>
        /// 入力
        /// </summary>
        [XmlElement("inVariable")]
        public List<FbdInVariableIF> _InVariables { get; set; }
        /// <summary>
        /// A base-typed view of _InVariables. The getter always returns a list built by ConvertAll,
        /// so it never returns null. Adding to or removing from the returned list does not change
        /// _InVariables, although its items are the same objects.
        /// </summary>
        public override List<InVariableIF> InVariables
        {
            get
            {
                // An XML body with no inVariable elements leaves the backing list null. It is
                // replaced here with an empty list, which stays stored.
                if (this._InVariables == null) { this._InVariables = new List<FbdInVariableIF>(); }
                return this._InVariables.ConvertAll<InVariableIF>(e => e);
            }
            set
            {
                // The setter needs a non-null list and casts each element with as. An element that
                // is an InVariableIF but not an FbdInVariableIF is stored as a null entry. The
                // backing list becomes a new list, not the caller's list.
                this._InVariables = value.ConvertAll<FbdInVariableIF>(e => e as FbdInVariableIF);
            }
        }

        /// <summary>
        /// 入出力
        /// </summary>
        [XmlElement("inOutVariable")]
        public List<FbdInOutVariableIF> _InOutVariables { get; set; }
        /// <summary>
        /// Follows the same rules as InVariables for inOutVariable elements: an empty list is
        /// created on first read, a copy is returned on get, and elements are cast with as on set.
        /// </summary>
        public override List<InOutVariableIF> InOutVariables
        {
            get
            {
                if (this._InOutVariables == null) { this._InOutVariables = new List<FbdInOutVariableIF>(); }
                return this._InOutVariables.ConvertAll<InOutVariableIF>(e => e);
            }
            set
            {
                this._InOutVariables = value.ConvertAll<FbdInOutVariableIF>(e => e as FbdInOutVariableIF);
            }
        }

        /// <summary>
        /// 出力
        /// </summary>
        [XmlElement("outVariable")]
        public List<FbdOutVariableIF> _OutVariables { get; set; }
        /// <summary>
        /// The same pattern for outVariable elements. Changes persist only through this setter or
        /// through _OutVariables.
        /// </summary>
        public override List<OutVariableIF> OutVariables
        {
            get
            {
                if (this._OutVariables == null) { this._OutVariables = new List<FbdOutVariableIF>(); }
                return this._OutVariables.ConvertAll<OutVariableIF>(e => e);
            }
            set
            {
                this._OutVariables = value.ConvertAll<FbdOutVariableIF>(e => e as FbdOutVariableIF);
            }
        }

        /// <summary>
        /// ブロック
        /// </summary>
        [XmlElement("block")]
        public List<FbdBlockIF> _Blocks { get; set; }
        /// <summary>
        /// The same get and set rules, applied to FbdBlockIF.
        /// </summary>
        public override List<BlockIF> Blocks
        {
            get
            {
                if (this._Blocks == null) { this._Blocks = new List<FbdBlockIF>(); }
                return this._Blocks.ConvertAll<BlockIF>(e => e);
            }
            set
            {
                this._Blocks = value.ConvertAll<FbdBlockIF>(e => e as FbdBlockIF);
            }
        }

        /// <summary>
        /// ラベル
        /// </summary>
        [XmlElement("label")]
        public List<FbdLabelIF> _Labels { get; set; }
        /// <summary>
        /// The same pattern for label elements.
        /// </summary>
        public override List<LabelIF> Labels
        {
            get
            {
                if (this._Labels == null) { this._Labels = new List<FbdLabelIF>(); }
                return this._Labels.ConvertAll<LabelIF>(e => e);
            }
            set
            {
                this._Labels = value.ConvertAll<FbdLabelIF>(e => e as FbdLabelIF);
            }
        }

        /// <summary>
        /// 中止
        /// </summary>
        [XmlElement("return")]
        public List<FbdReturnIF> _Returns { get; set; }
        /// <summary>
        /// The same pattern for return elements.
        /// </summary>
        public override List<ReturnIF> Returns
        {
            get
            {
                if (this._Returns == null) { this._Returns = new List<FbdReturnIF>(); }
                return this._Returns.ConvertAll<ReturnIF>(e => e);
            }
            set
            {
                this._Returns = value.ConvertAll<FbdReturnIF>(e => e as FbdReturnIF);
            }
        }

        /// <summary>
        /// ジャンプ
        /// </summary>
        [XmlElement("jump")]
        public List<FbdJumpIF> _Jumps { get; set; }
        /// <summary>
        /// The same pattern for jump elements.
        /// </summary>
        public override List<JumpIF> Jumps
        {
            get
            {
                if (this._Jumps == null) { this._Jumps = new List<FbdJumpIF>(); }
                return this._Jumps.ConvertAll<JumpIF>(e => e);
            }
            set
            {
                this._Jumps = value.ConvertAll<FbdJumpIF>(e => e as FbdJumpIF);
            }
        }

        /// <summary>
        /// 接続子
        /// </summary>
        [XmlElement("connector")]
        public List<FbdConnectorIF> _Connectors { get; set; }
        /// <summary>
        /// The same pattern for connector elements.
        /// </summary>
        public override List<ConnectorIF> Connectors
        {
            get
            {
                if (this._Connectors == null) { this._Connectors = new List<FbdConnectorIF>(); }
                return this._Connectors.ConvertAll<ConnectorIF>(e => e);
            }
            set
            {
                this._Connectors = value.ConvertAll<FbdConnectorIF>(e => e as FbdConnectorIF);
            }
        }

        /// <summary>
        /// 左電源線
        /// </summary>
        [XmlElement("leftPowerRail")]
        public virtual List<FbdLeftPowerRailIF> _LeftPowerRails { get; set; }
        /// <summary>
        /// Unlike the other backing lists, _LeftPowerRails is virtual, so a subclass override of it
        /// is what this getter and setter read and write.
        /// </summary>
        public override List<LeftPowerRailIF> LeftPowerRails
        {
            get
            {
                if (this._LeftPowerRails == null) { this._LeftPowerRails = new List<FbdLeftPowerRailIF>(); }
                return this._LeftPowerRails.ConvertAll<LeftPowerRailIF>(e => e);
            }
            set
            {
                this._LeftPowerRails = value.ConvertAll<FbdLeftPowerRailIF>(e => e as FbdLeftPowerRailIF);
            }
        }

        /// <summary>
        /// 常開リレー
        /// </summary>
        [XmlElement("contact")]
        public List<FbdContactIF> _Contacts { get; set; }
        /// <summary>
        /// The same pattern for contact elements.
        /// </summary>
        public override List<ContactIF> Contacts
        {
            get
            {
                if (this._Contacts == null) { this._Contacts = new List<FbdContactIF>(); }
                return this._Contacts.ConvertAll<ContactIF>(e => e);
            }
            set
            {
                this._Contacts = value.ConvertAll<FbdContactIF>(e => e as FbdContactIF);
            }
        }

        /// <summary>
        /// リレーコイル
        /// </summary>
        [XmlElement("coil")]
        public List<FbdCoilIF> _Coils { get; set; }
        /// <summary>
        /// The same pattern for coil elements.
        /// </summary>
        public override List<CoilIF> Coils
        {
            get
            {
                if (this._Coils == null) { this._Coils = new List<FbdCoilIF>(); }
                return this._Coils.ConvertAll<CoilIF>(e => e);
            }
            set
            {
                this._Coils = value.ConvertAll<FbdCoilIF>(e => e as FbdCoilIF);
            }
        }

        /// <summary>
        /// コメント
        /// </summary>
        [XmlElement("comment")]
        public List<FbdCommentIF> _Comments { get; set; }
        /// <summary>
        /// The same pattern for comment elements.
        /// </summary>
        public override List<CommentIF> Comments
        {
            get
            {
                if (this._Comments == null) { this._Comments = new List<FbdCommentIF>(); }
                return this._Comments.ConvertAll<CommentIF>(e => e);
            }
            set
            {
                this._Comments = value.ConvertAll<FbdCommentIF>(e => e as FbdCommentIF);
            }
        }

        /// <summary>
        /// アクションブロック
        /// </summary>
        [XmlElement("actionBlock")]
        public List<FbdActionBlockIF> _ActionBlocks { get; set; }
        /// <summary>
        /// The same pattern for actionBlock elements, stored as FbdActionBlockIF.
        /// </summary>
        public override List<ActionBlockIF> ActionBlocks
        {
            get
            {
                if (this._ActionBlocks == null) { this._ActionBlocks = new List<FbdActionBlockIF>(); }
                return this._ActionBlocks.ConvertAll<ActionBlockIF>(e => e);
            }
            set
            {
                this._ActionBlocks = value.ConvertAll<FbdActionBlockIF>(e => e as FbdActionBlockIF);
            }
        }
    }
}

/*
 * Turns a serialized id string into a domain Variable. The string is read as a string bag followed
 * by an object-node tree, the tree is resolved against the bag, and a dispatcher then switches on
 * each node's name to build devices, constants, labels or composite variables, with composite
 * kinds recursing back through the dispatcher for their parts. Two dispatchers exist: Translate
 * and TraceabilityIdTranslate, the second sending label and element-id text through
 * StringToIdTranslator.TraceabilityIdTranslate. An unknown node name or constant symbol throws
 * MiscSerializerUnsupportedItemException, and an unparsable value throws
 * MiscSerializerInvalidFormatException.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Mileria.GXW3.Utility.Managed.Translator.Lang {
    using Domain = Mileria.GXW3.Domain.Managed;

    public class IdStringToVariableTranslator {
        /// <summary>
        /// Passed to the StringToIdTranslator instances that the label builders create on each
        /// call.
        /// </summary>
        private TranslatorContext Context;
        /// <summary>
        /// Built on the same context; only the element-id builders use this shared instance.
        /// </summary>
        private StringToIdTranslator s2i;
        /// <summary>
        /// Maps the names found in "vt" children to VariableType values.
        /// </summary>
        private IdStringToVariableTypeTranslator is2vt;

        public IdStringToVariableTranslator(TranslatorContext context) {
            Context = context;
            s2i = new StringToIdTranslator(context);
            is2vt = new IdStringToVariableTypeTranslator();
        }

        /// <summary>
        /// Order matters: the string bag is parsed first, one position is skipped before the object
        /// node is parsed, and Resolve runs only after both parses, against the filled bag.
        /// </summary>
        public Domain.Lang.Variable Translate(string ids) {
            var ps = new HierarchyScript.PositionedString(ids);

            var top = new HierarchyScript.ObjNode();
            var baglist = new HierarchyScript.StringBag();

            baglist.Parse(ps);
            ps.Inc();
            top.Parse(ps);
            top.Resolve(baglist);

            return Translate(top);
        }

        public Domain.Lang.Variable Translate(HierarchyScript.ObjNode top) {
            switch (top.Name) {
                case "d":
                case "sd":
                    return TranslateDevice(top);
                case "c":
                    return TranslateConst(top);

                case "M":
                    return TranslateModifiedVariable(top);
                case "B":
                    return TranslateBlockVariable(top);
                case "l":
                    return TranslateLabel(top);
                case "pl":
                    return TranslatePseudoLabel(top);
                case "ul":
                    return TranslateUndefinedLabel(top);
                case "tl":
                    return TranslateTempLabel(top);
                case "A":
                    return TranslateArrayMember(top);
                case "I":
                    return TranslateInstanceMember(top);
                case "e":
                    return TranslateElementId(top);
            }
            // Any name not matched above ends here; the match is case-sensitive, so "D" is not
            // treated as a device.
            throw new MiscSerializerUnsupportedItemException();
        }

        #region Translate Methods; outputs Variable

        /// <summary>
        /// Reads the symbol from "s" by enum name, the number from "a" as a decimal int, optional
        /// text from "t", an optional "sc" flag and the variable type from "vt". The s, a and vt
        /// children must be present because their Name is read with no null check.
        /// </summary>
        private Domain.Lang.Variable TranslateDevice(HierarchyScript.ObjNode top) {
            Domain.Lang.DeviceSymbol symbol;
            if (!Enum.TryParse(top.AsObj("s").Name, out symbol))
                throw new MiscSerializerInvalidFormatException();
            int number;
            if (!int.TryParse(top.AsObj("a").Name, out number))
                throw new MiscSerializerInvalidFormatException();
            var dn = top.AsObj("t");
            var sc = top.AsObj("sc");
            var vt = top.AsObj("vt");

            // Example: s=D, a=100, sc=l gives a Device numbered 100 with the flag argument true;
            // any other sc name, or no sc child, gives false.
            var device = new Domain.Lang.Device(symbol, number, (sc != null && sc.Name.Equals("l"))) {
                Text = (dn != null ? dn.Name : null),
                VariableType = is2vt.TranslateVariableType(vt.Name)
            };
            // An "sd" node wraps the finished device, text and type included, in a SafetyDevice; a
            // "d" node returns it unwrapped.
            return top.Name.Equals("sd") ? new Domain.Lang.SafetyDevice(device) : device;
        }

        private Domain.Lang.Variable TranslateConst(HierarchyScript.ObjNode top) {
            Domain.Lang.DeviceSymbol symbol;
            if (!Enum.TryParse(top.AsObj("s").Name, out symbol))
                throw new MiscSerializerInvalidFormatException();

            var t = top.AsObj("t");
            var si = top.AsObj("si");
            switch (symbol) {
                case Domain.Lang.DeviceSymbol.K_1: {
                        if (si != null && si.Name.Equals("u")) {
                            ushort value;
                            if (!ushort.TryParse(top.AsObj("v").Name, out value))
                                throw new MiscSerializerInvalidFormatException();
                            Domain.Lang.KConst16U kconst16u = new Domain.Lang.KConst16U(value);
                            kconst16u.Text = (t != null ? t.Name : null);
                            return kconst16u;
                        } else {
                            short value;
                            if (!short.TryParse(top.AsObj("v").Name, out value))
                                throw new MiscSerializerInvalidFormatException();
                            Domain.Lang.KConst16S kconst16s = new Domain.Lang.KConst16S(value);
                            kconst16s.Text = (t != null ? t.Name : null);
                            return kconst16s;
                        }
                    }
                case Domain.Lang.DeviceSymbol.L: {
                        if (si != null && si.Name.Equals("u")) {
                            uint value;
                            if (!uint.TryParse(top.AsObj("v").Name, out value))
                                throw new MiscSerializerInvalidFormatException();
                            Domain.Lang.KConst32U kconst32u = new Domain.Lang.KConst32U(value);
                            kconst32u.Text = (t != null ? t.Name : null);
                            return kconst32u;
                        } else {
                            int value;
                            if (!int.TryParse(top.AsObj("v").Name, out value))
                                throw new MiscSerializerInvalidFormatException();
                            Domain.Lang.KConst32S kconst32s = new Domain.Lang.KConst32S(value);
                            kconst32s.Text = (t != null ? t.Name : null);
                            return kconst32s;
                        }
                    }
                case Domain.Lang.DeviceSymbol.H_1: {
                        if (si != null && si.Name.Equals("s")) {
                            short value;
                            if (!short.TryParse(top.AsObj("v").Name, out value))
                                throw new MiscSerializerInvalidFormatException();
                            Domain.Lang.HConst16S hconst16s = new Domain.Lang.HConst16S(value);
                            hconst16s.Text = (t != null ? t.Name : null);
                            return hconst16s;
                        } else {
                            ushort value;
                            if (!ushort.TryParse(top.AsObj("v").Name, out value))
                                throw new MiscSerializerInvalidFormatException();
                            Domain.Lang.HConst16U hconst16u = new Domain.Lang.HConst16U(value);
                            hconst16u.Text = (t != null ? t.Name : null);
                            return hconst16u;
                        }
                    }
                case Domain.Lang.DeviceSymbol.I: {
                        if (si != null && si.Name.Equals("s")) {
                            int value;
                            if (!int.TryParse(top.AsObj("v").Name, out value))
                                throw new MiscSerializerInvalidFormatException();
                            Domain.Lang.HConst32S hconst32s = new Domain.Lang.HConst32S(value);
                            hconst32s.Text = (t != null ? t.Name : null);
                            return hconst32s;
                        } else {
                            uint value;
                            if (!uint.TryParse(top.AsObj("v").Name, out value))
                                throw new MiscSerializerInvalidFormatException();
                            Domain.Lang.HConst32U hconst32u = new Domain.Lang.HConst32U(value);
                            hconst32u.Text = (t != null ? t.Name : null);
                            return hconst32u;
                        }
                    }
                // D and E_2n read "v" as hex digits of a raw 32-bit pattern and reinterpret those
                // bits as a float: "3F800000" gives 1.0f. Up to eight hex digits fit, with high
                // patterns wrapping to negative ints before the reinterpretation.
                case Domain.Lang.DeviceSymbol.D: {
                        int value;
                        if (!int.TryParse(top.AsObj("v").Name, System.Globalization.NumberStyles.HexNumber, System.Globalization.NumberFormatInfo.InvariantInfo, out value))
                            throw new MiscSerializerInvalidFormatException();
                        // GetBytes and ToSingle use the same machine byte order, so the bit
                        // pattern passes through unchanged.
                        var bytes = BitConverter.GetBytes(value);
                        var econst32 = new Domain.Lang.EnConst32(BitConverter.ToSingle(bytes, 0));
                        econst32.Text = (t != null ? t.Name : null);
                        return econst32;
                    }
                // F and G read "v" as hex digits of a 64-bit pattern and reinterpret it as a
                // double: "3FF0000000000000" gives 1.0.
                case Domain.Lang.DeviceSymbol.F: {
                        long value;
                        if (!long.TryParse(top.AsObj("v").Name, System.Globalization.NumberStyles.HexNumber, System.Globalization.NumberFormatInfo.InvariantInfo, out value))
                            throw new MiscSerializerInvalidFormatException();
                        var econst64 = new Domain.Lang.EnConst64(BitConverter.Int64BitsToDouble(value));
                        econst64.Text = (t != null ? t.Name : null);
                        return econst64;
                    }
                // Same hex-to-float handling as D, producing an EeConst32.
                case Domain.Lang.DeviceSymbol.E_2n: {
                        int value;
                        if (!int.TryParse(top.AsObj("v").Name, System.Globalization.NumberStyles.HexNumber, System.Globalization.NumberFormatInfo.InvariantInfo, out value))
                            throw new MiscSerializerInvalidFormatException();
                        var bytes = BitConverter.GetBytes(value);
                        var eeconst32 = new Domain.Lang.EeConst32(BitConverter.ToSingle(bytes, 0));
                        eeconst32.Text = (t != null ? t.Name : null);
                        return eeconst32;
                    }
                case Domain.Lang.DeviceSymbol.G: {
                        long value;
                        if (!long.TryParse(top.AsObj("v").Name, System.Globalization.NumberStyles.HexNumber, System.Globalization.NumberFormatInfo.InvariantInfo, out value))
                            throw new MiscSerializerInvalidFormatException();
                        var eeconst64 = new Domain.Lang.EeConst64(BitConverter.Int64BitsToDouble(value));
                        eeconst64.Text = (t != null ? t.Name : null);
                        return eeconst64;
                    }
                // The "v" text becomes the string value without any parsing.
                case Domain.Lang.DeviceSymbol.Z: {
                        var stringConst = new Domain.Lang.StringConst(top.AsObj("v").Name);
                        stringConst.Text = (t != null ? t.Name : null);
                        return stringConst;
                    }
                // Ks and Dots both parse "v" as a decimal short.
                case Domain.Lang.DeviceSymbol.Ks: {
                        short value;
                        if (!short.TryParse(top.AsObj("v").Name, out value))
                            throw new MiscSerializerInvalidFormatException();
                        var ksConst = new Domain.Lang.KsConst(value);
                        ksConst.Text = (t != null ? t.Name : null);
                        return ksConst;
                    }
                // Ats reads neither "v" nor "t", so the result carries no text.
                case Domain.Lang.DeviceSymbol.Ats: {
                        return new Domain.Lang.AtsConst();
                    }
                case Domain.Lang.DeviceSymbol.Dots: {
                        short value;
                        if (!short.TryParse(top.AsObj("v").Name, out value))
                            throw new MiscSerializerInvalidFormatException();
                        var dotsConst = new Domain.Lang.DotsConst(value);
                        dotsConst.Text = (t != null ? t.Name : null);
                        return dotsConst;
                    }

            }
            // Any other symbol, even one that parsed as a valid DeviceSymbol, is unsupported as a
            // constant.
            throw new MiscSerializerUnsupportedItemException();
        }

        /// <summary>
        /// Base "b" and modifier "m" are translated recursively through the plain dispatcher.
        /// </summary>
        private Domain.Lang.Variable TranslateModifiedVariable(HierarchyScript.ObjNode top) {
            var bottom = Translate(top.AsObj("b"));
            var modifier = Translate(top.AsObj("m"));

            // A modifier that comes back as an Ats device is replaced by a fresh AtsConst,
            // dropping its number and text, so both the "d" and "c" encodings of Ats reach
            // ModifiedVariable as AtsConst.
            if (modifier is Domain.Lang.Device && ((modifier as Domain.Lang.Device).Symbol ==  Domain.Lang.DeviceSymbol.Ats )) {
                modifier = new Domain.Lang.AtsConst();
            }

            return new Domain.Lang.ModifiedVariable(bottom, modifier);
        }

        /// <summary>
        /// Translates the range ends "b" and "e" through Translate, even when reached from the
        /// traceability dispatcher; "vt" is optional here and defaults to NONE.
        /// </summary>
        private Domain.Lang.Variable TranslateBlockVariable(HierarchyScript.ObjNode top) {
            var from = Translate(top.AsObj("b"));
            var to = Translate(top.AsObj("e"));
            var vt = top.AsObj("vt");

            var blkVar = new Domain.Lang.BlockVariable(from, to);
            blkVar.VariableType = ToVariableType(vt);
            return blkVar;
        }

        /// <summary>
        /// Each label builder creates its own StringToIdTranslator on the shared context instead of
        /// using the field; the id text comes from the "id" child.
        /// </summary>
        private Domain.Lang.Variable TranslateLabel(HierarchyScript.ObjNode top) {
            StringToIdTranslator s2i = new StringToIdTranslator(Context);
            return new Domain.Lang.Label(s2i.Translate(top.AsObj("id").Name));
        }

        private Domain.Lang.Variable TranslatePseudoLabel(HierarchyScript.ObjNode top) {
            StringToIdTranslator s2i = new StringToIdTranslator(Context);
            return new Domain.Lang.PseudoLabel(s2i.Translate(top.AsObj("id").Name));
        }

        /// <summary>
        /// The "n" text is kept as the label name; no id conversion happens.
        /// </summary>
        private Domain.Lang.Variable TranslateUndefinedLabel(HierarchyScript.ObjNode top) {
            return new Domain.Lang.UndefinedLabel(top.AsObj("n").Name);
        }

        private Domain.Lang.Variable TranslateTempLabel(HierarchyScript.ObjNode top) {
            StringToIdTranslator s2i = new StringToIdTranslator(Context);
            return new Domain.Lang.TempLabel(s2i.Translate(top.AsObj("id").Name));        
        }

        /// <summary>
        /// Translates the array base "a", then each element of list "i" in order, giving one index
        /// Variable per element; the elements are expected to be object nodes.
        /// </summary>
        private Domain.Lang.Variable TranslateArrayMember(HierarchyScript.ObjNode top) {
            var arrayVar = Translate(top.AsObj("a"));
            var indexes = top.AsList("i").Elements.Select(delegate(HierarchyScript.Node i) { return Translate(i as HierarchyScript.ObjNode); }).ToArray();
            return new Domain.Lang.ArrayMember(arrayVar, indexes);
        }

        /// <summary>
        /// Base "b" and member "m" are translated independently; the member is a full Variable, not
        /// a bare name.
        /// </summary>
        private Domain.Lang.Variable TranslateInstanceMember(HierarchyScript.ObjNode top) {
            var top_obj = Translate(top.AsObj("b"));
            var mem_obj = Translate(top.AsObj("m"));

            return new Domain.Lang.InstanceMember(top_obj, mem_obj);
        }

        /// <summary>
        /// Uses the field translator built in the constructor.
        /// </summary>
        private Domain.Lang.Variable TranslateElementId(HierarchyScript.ObjNode top) {
            return new Domain.Lang.DefinedElementId(s2i.Translate(top.AsObj("id").Name));
        }

        #endregion

        #region Supporting Classes

        /// <summary>
        /// A missing node yields NONE instead of failing, unlike the device builder, which requires
        /// "vt".
        /// </summary>
        private Domain.Lang.VariableType ToVariableType(HierarchyScript.ObjNode obj) {
            if (obj == null)
                return Domain.Lang.VariableType.NONE;
            return is2vt.TranslateVariableType(obj.Name);
        }

        #endregion

        #region for traceability

        /// <summary>
        /// Same parse sequence as Translate(string); only the dispatch that follows differs.
        /// </summary>
        public Domain.Lang.Variable TraceabilityIdTranslate(string ids) {
            var ps = new HierarchyScript.PositionedString(ids);

            var top = new HierarchyScript.ObjNode();
            var baglist = new HierarchyScript.StringBag();

            baglist.Parse(ps);
            ps.Inc();
            top.Parse(ps);
            top.Resolve(baglist);

            return TraceabilityIdTranslate(top);
        }

        public Domain.Lang.Variable TraceabilityIdTranslate(HierarchyScript.ObjNode top) {
            switch (top.Name) {
                case "d":
                case "sd":
                    return TranslateDevice(top);
                case "c":
                    return TranslateConst(top);

                case "M":
                    return TranslateModifiedVariable2(top);
                case "B":
                    return TranslateBlockVariable(top);
                case "l":
                    return TranslateLabel2(top);
                case "pl":
                    return TranslatePseudoLabel2(top);
                case "ul":
                    return TranslateUndefinedLabel(top);
                case "tl":
                    return TranslateTempLabel2(top);
                case "A":
                    return TranslateArrayMember2(top);
                case "I":
                    return TranslateInstanceMember2(top);
                case "e":
                    return TranslateElementId2(top);
            }
            throw new MiscSerializerUnsupportedItemException();
        }

        /// <summary>
        /// Same Ats replacement as TranslateModifiedVariable, with both children translated by the
        /// traceability dispatcher.
        /// </summary>
        private Domain.Lang.Variable TranslateModifiedVariable2(HierarchyScript.ObjNode top) {
            var bottom = TraceabilityIdTranslate(top.AsObj("b"));
            var modifier = TraceabilityIdTranslate(top.AsObj("m"));

            if (modifier is Domain.Lang.Device && ((modifier as Domain.Lang.Device).Symbol == Domain.Lang.DeviceSymbol.Ats)) {
                modifier = new Domain.Lang.AtsConst();
            }

            return new Domain.Lang.ModifiedVariable(bottom, modifier);
        }

        /// <summary>
        /// Like TranslateLabel, but the id text goes through
        /// StringToIdTranslator.TraceabilityIdTranslate.
        /// </summary>
        private Domain.Lang.Variable TranslateLabel2(HierarchyScript.ObjNode top) {
            StringToIdTranslator s2i = new StringToIdTranslator(Context);
            return new Domain.Lang.Label(s2i.TraceabilityIdTranslate(top.AsObj("id").Name));
        }

        private Domain.Lang.Variable TranslatePseudoLabel2(HierarchyScript.ObjNode top) {
            StringToIdTranslator s2i = new StringToIdTranslator(Context);
            return new Domain.Lang.PseudoLabel(s2i.TraceabilityIdTranslate(top.AsObj("id").Name));
        }

        private Domain.Lang.Variable TranslateTempLabel2(HierarchyScript.ObjNode top) {
            StringToIdTranslator s2i = new StringToIdTranslator(Context);
            return new Domain.Lang.TempLabel(s2i.TraceabilityIdTranslate(top.AsObj("id").Name));
        }
		
        /// <summary>
        /// The base and every index are translated by the traceability dispatcher.
        /// </summary>
        private Domain.Lang.Variable TranslateArrayMember2(HierarchyScript.ObjNode top) {
            var arrayVar = TraceabilityIdTranslate(top.AsObj("a"));
            var indexes = top.AsList("i").Elements.Select(delegate(HierarchyScript.Node i) { return TraceabilityIdTranslate(i as HierarchyScript.ObjNode); }).ToArray();
            return new Domain.Lang.ArrayMember(arrayVar, indexes);
        }

        private Domain.Lang.Variable TranslateInstanceMember2(HierarchyScript.ObjNode top) {
            var top_obj = TraceabilityIdTranslate(top.AsObj("b"));
            var mem_obj = TraceabilityIdTranslate(top.AsObj("m"));

            return new Domain.Lang.InstanceMember(top_obj, mem_obj);
        }

        /// <summary>
        /// Uses the field translator's traceability conversion.
        /// </summary>
        private Domain.Lang.Variable TranslateElementId2(HierarchyScript.ObjNode top) {
            return new Domain.Lang.DefinedElementId(s2i.TraceabilityIdTranslate(top.AsObj("id").Name));
        }
        
        #endregion
    }
}

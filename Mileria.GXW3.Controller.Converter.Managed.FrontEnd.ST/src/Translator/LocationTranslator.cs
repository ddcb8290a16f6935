/*
 * Builds jump-style strings that point from a translated element back to its ST source. The outer
 * form joins three tab-separated fields, ID, PI and S, and the PI field is either the bare ST
 * position or, for the header overload, the header followed by ",ISTJump=" and that position. The
 * position part is comma-separated, with one-based row and column.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Lang.Checker;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Domain.Managed.Lang.St;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator
{
    class LocationTranslator
    {
        public static string TransrateJumpStyle(ulong elementId,
                                                Mileria.GXW3.Domain.Managed.Lang.St.StLocation location,
                                                /* apStatement.Select */ int select = 0)
        {
            return TransrateJumpStyle(elementId,
                                      TransrateJumpStyle(location),
                                      select);
        }

        public static string TransrateJumpStyle(ulong elementId,
                                                String ldJumpHeader,
                                                Mileria.GXW3.Domain.Managed.Lang.St.StLocation location,
                                                /* apStatement.Select */ int select = 0)
        {
            String withLdJumpHeader = ldJumpHeader
                                    + ",ISTJump=" + TransrateJumpStyle(location);

            return TransrateJumpStyle(elementId,
                                      withLdJumpHeader,
                                      select);
        }

        public static string TransrateJumpStyle(ulong elementId,
                                                String location,
                                                /* apStatement.Select */ int select = 0)
        {
            List<string> styleParameters = new List<string>();
            styleParameters.Add("ID=" + elementId);
            styleParameters.Add("PI=" + location);
            styleParameters.Add("S=" + select);
            // Example: elementId 7, location text P and select 0 give ID=7, PI=P and S=0 joined by
            // tab characters, in that order.
            return String.Join("\t", styleParameters.ToArray());
        }

        public static string TransrateJumpStyle(Mileria.GXW3.Domain.Managed.Lang.St.StLocation location)
        {
            List<string> styleParameters = new List<string>();
            // Line and Column are zero-based in StLocation and shifted to one-based here; Length
            // is copied unchanged.
            styleParameters.Add("Row=" + (location.Line + 1));
            styleParameters.Add("Col=" + (location.Column + 1));
            styleParameters.Add("StrLen=" + location.Length);
            return String.Join(",", styleParameters.ToArray());
        }
    }
}

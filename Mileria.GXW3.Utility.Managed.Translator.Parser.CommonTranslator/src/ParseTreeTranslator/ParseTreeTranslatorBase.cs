/*
 * Builds Operand results from a GOLD parse tree and attaches source locations to them. Each
 * token's UserObject gets a Location: a terminal gets its own position and text, and a nonterminal
 * gets a span built from its children, so children must be located before their parent.
 * CreateObject wraps the Operand returned by Action in a ParseOperand that carries this location.
 * Translate unwraps it again when ParseHandler is set. GetSymbol turns a nonterminal's location
 * back into source text through SourceManager.
 */
using System;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Checker;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model;
using com.calitha.goldparser;
using Mileria.GXW3.Utility.Managed.Parser.GoldParserLibrary.TreeTranslator;
using Location = Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Checker.Location;

namespace Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.ParseTreeTranslator
{
    public class ParseTreeTranslatorBase : ParseTreeTranslatorBase<Operand>
    {
        /// <summary>
        /// Must be assigned before GetSymbol finds a location, because GetSymbol calls it without a
        /// null check.
        /// </summary>
        public SourceManager SourceManager;

        protected override Operand CreateObject(TerminalToken token)
        {
            var operand = new ParseOperand();

            token.UserObject = new Location(token.Location, token.Text);
            operand.operand = Action(token);
            operand.SetLocation(token.UserObject as Location);
            return operand;
        }

        protected override Operand CreateObject(NonterminalToken token)
        {
            var operand = new ParseOperand();

            token.UserObject = GetNonterminalTokenLocation(token);
            operand.operand = Action(token);
            operand.SetLocation(token.UserObject as Location);
            return operand;
        }

        private class ParseOperand : Operand
        {
            public Operand operand;

            /// <summary>
            /// The wrapper always takes the location. The inner operand takes it only when it has
            /// none, so a location that Action already set is kept.
            /// </summary>
            public void SetLocation(Location location)
            {
                this.Location = location;

                if (operand == null) return;
                if (operand.Location != null) return;

                operand.Location = this.Location;
            }
        }

        public override Operand TranslateParseTree(Token ParseTree)
        {
            // Only when ParseHandler tests false is the whole tree walked first, to put a Location
            // on every token before translation.
            if (!ParseHandler)
            {
                SetupTokenLocation.SetupLocation(ParseTree);
            }
            return base.TranslateParseTree(ParseTree);
        }


        private class SetupTokenLocation : TokenTreeTraverser
        {
            private SetupTokenLocation()
            {
            }

            public static void SetupLocation(Token token)
            {
                new SetupTokenLocation().Traverse(token);
            }

            protected override void Visit(TerminalToken token)
            {
                token.UserObject = new Location(token.Location, token.Text);
            }

            /// <summary>
            /// This runs after the children are visited, so their Locations already exist when the
            /// parent's span is built.
            /// </summary>
            protected override void PostVisit(NonterminalToken token)
            {
                token.UserObject = GetNonterminalTokenLocation(token);
            }
        }

        /// <summary>
        /// UserObject may hold a Location or an Operand. An Operand gives its own Location, and
        /// anything else gives null.
        /// </summary>
        private static Location GetLocationOperand(Token token)
        {
            var location = token.UserObject as Location;
            if (token.UserObject is Operand)
            {
                location = (token.UserObject as Operand).Location;
            }
            return location;
        }

        /// <summary>
        /// The span runs from the first child with a location to the last one, and children without
        /// one are skipped. index holds where the previous located child ended, and a later child
        /// starting anywhere else sets haveWS. Example: a child at From 5 with Length 3 sets index
        /// to 8. A next child at From 9 marks a gap, while one at From 8 does not. If no child has
        /// a location, the result is null.
        /// </summary>
        private static Location GetNonterminalTokenLocation(NonterminalToken token)
        {
            Location result = null;
            Location loc = null;
            Location last = null;

            bool ws = false;
            int index = 0;
            foreach(Token t in token.Tokens)
            {
                var current = GetLocationOperand(t);
                if (loc == null)
                {
                    loc = current;
                    last = loc;
                }
                else if (current != null)
                {
                    last = current;
                    ws |= (index != last.From);
                }
                if (last != null)
                {
                    index = last.From + last.Length;
                }
            }

            if (loc != null)
            {
                // The copy starts at the first located child, and SetLast receives the last one.
                result = new Location(loc);
                result.SetLast(last);
                result.haveWS = ws;
            }
            return result;
        }

        protected override Operand Translate(Token token)
        {
            var operand = base.Translate(token);

            // With ParseHandler set, callers get the Operand that Action produced rather than its
            // ParseOperand wrapper.
            if (ParseHandler && operand is ParseTreeTranslatorBase.ParseOperand)
            {
                operand = (operand as ParseOperand).operand;
            }
            return operand;
        }

        /// <summary>
        /// This fills in a location only when one is missing. A null operand passes through
        /// unchanged.
        /// </summary>
        private static Operand SetLocation(Operand operand, Token token)
        {
            if (operand != null && operand.Location == null)
            {
                operand.Location = token.UserObject as Location;
            }
            return operand;
        }

        protected override Operand TranslateToken(TerminalToken token)
        {
            return SetLocation(base.TranslateToken(token), token);
        }

        protected override Operand TranslateToken(NonterminalToken token)
        {
            return SetLocation(base.TranslateToken(token), token);
        }

        /// <summary>
        /// Returns null when the token has no location. Otherwise SourceManager maps the location
        /// back to text.
        /// </summary>
        public override string GetSymbol(NonterminalToken token)
        {
            Location location = GetLocationOperand(token);
            if (location != null)
            {
                return SourceManager.Get(location);
            }

            return null;
        }
    }
}

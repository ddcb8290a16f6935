/*
 * Rebuilds Variable objects from a flat token stream. Translate peeks at the leading tag and hands
 * the stream to a per-kind reader, which consumes the tag and that kind's fields in a fixed order,
 * leaving the stream at the start of the next variable. The composite kinds (modif, block, array,
 * instance) call Translate again for their parts, so one top-level call consumes a whole
 * prefix-encoded subtree. Label, pseudo, tmp and element names all pass through the single
 * StringToIdTranslator created in the constructor, while undef names keep their raw string. A tag
 * mismatch throws MiscSerializerUnsupportedItemException, and bad enum names throw
 * ArgumentException from Enum.Parse.
 */
using Mileria.GXW3.Domain.Managed.Lang;
using System;
using System.Collections.Generic;

namespace Mileria.GXW3.Utility.Managed.Translator.Lang
{
    /// <summary>
    /// Every reader advances the same PositionedToken, so the order of the Get calls inside each
    /// method is the stream format. Reordering any two reads changes which token lands in which
    /// field.
    /// </summary>
    public class TokenToVariableTranslator
    {
        /// <summary>
        /// One instance serves every name-to-id lookup made by this translator: labels,
        /// pseudo-labels, temp labels and element ids. Undefined labels never touch it.
        /// </summary>
        private StringToIdTranslator s2i;
        
        /// <summary>
        /// The context is used only to build the name-to-id translator. The dispatcher keeps
        /// nothing else of it.
        /// </summary>
        public TokenToVariableTranslator( TranslatorContext context ) {
            s2i = new StringToIdTranslator( context );
        }

        /// <summary>
        /// Dispatches on the leading tag without consuming it. Each TranslateX method then reads
        /// the tag again itself, so it can tell the plain form from the ".ds" form that carries a
        /// trailing display string. Unknown tags throw MiscSerializerUnsupportedItemException.
        /// </summary>
        public Variable Translate( PositionedToken positionedToken ) {
            switch ( positionedToken.Peek() ) {
                // Device tags combine three optional suffixes in a fixed order: ".l" sets the
                // Device constructor's third argument to true, ".vt" adds a variable-type field
                // and ".ds" adds a display string. Each combination is listed by hand, so a tag
                // with a different suffix order, such as "dev.ds.l", falls through to the default
                // case.
                case "dev"        : 
                case "dev.l"      : 
                case "dev.ds"     :
                case "dev.l.ds"   :
                case "dev.vt"     :
                case "dev.l.vt"   :
                case "dev.vt.ds"  :
                case "dev.l.vt.ds": return TranslateDevice( positionedToken );
                    
                // Each numeric constant kind has a plain and a ".ds" tag. For example,
                // "kconst16s.ds" is routed to TranslateKConst16S, which reads the tag, then a
                // short, then the display text.
                case "kconst16s"   :   
                case "kconst16s.ds": return TranslateKConst16S( positionedToken );
                case "kconst16u"   :       
                case "kconst16u.ds": return TranslateKConst16U( positionedToken );
                case "kconst32s"   :       
                case "kconst32s.ds": return TranslateKConst32S( positionedToken );
                case "kconst32u"   :       
                case "kconst32u.ds": return TranslateKConst32U( positionedToken );
                case "kconst64s"   :       
                case "kconst64s.ds": return TranslateKConst64S( positionedToken );
                case "kconst64u"   :       
                case "kconst64u.ds": return TranslateKConst64U( positionedToken );

                case "hconst16s"   :       
                case "hconst16s.ds": return TranslateHConst16S( positionedToken );
                case "hconst16u"   :       
                case "hconst16u.ds": return TranslateHConst16U( positionedToken );
                case "hconst32s"   :       
                case "hconst32s.ds": return TranslateHConst32S( positionedToken );
                case "hconst32u"   :       
                case "hconst32u.ds": return TranslateHConst32U( positionedToken );
                case "hconst64s"   :       
                case "hconst64s.ds": return TranslateHConst64S( positionedToken );
                case "hconst64u"   :       
                case "hconst64u.ds": return TranslateHConst64U( positionedToken );

                // The 32-bit en/ee constants are read as float and the 64-bit ones as double. The
                // tag, not the text of the value, decides the width.
                case "enconst32"   :        
                case "enconst32.ds": return TranslateEnConst32( positionedToken );
                case "eeconst32"   :        
                case "eeconst32.ds": return TranslateEeConst32( positionedToken );
                case "enconst64"   :        
                case "enconst64.ds": return TranslateEnConst64( positionedToken );
                case "eeconst64"   :        
                case "eeconst64.ds": return TranslateEeConst64( positionedToken );

                // String constants take their value as a raw token. The ks and dots constants
                // parse an int, and ats constants have no value token at all.
                case "sconst"      :       
                case "sconst.ds"   : return TranslateStringConst( positionedToken );
                case "ksconst"     :       
                case "ksconst.ds"  : return TranslateKsConst( positionedToken );
                case "dotsconst"   :       
                case "dotsconst.ds": return TranslateDotsConst( positionedToken );
                case "atsconst"    :       
                case "atsconst.ds" : return TranslateAtsConst( positionedToken );
                
                // Label and pseudo share one reader because both turn a name into an id. Only the
                // class that is built differs.
                case "label"      : 
                case "pseudo"     : return TranslateDefinedLabel( positionedToken );
                case "undef"      : return TranslateUndefinedLabel( positionedToken );
                case "tmp"        : return TranslateTempLabel( positionedToken );
                case "element"    : return TranslateElementId( positionedToken );

                // These four tags start composite variables, and their readers call Translate
                // again for each part.
                case "modif"      : return TranslateModifiedVariable( positionedToken );
                case "block"      : return TranslateBlockVariable( positionedToken );
                case "array"      : return TranslateArrayMember( positionedToken );
                case "instance"   : return TranslateInstanceMember( positionedToken );

                // Any tag not listed above lands here, including "eol" when it appears where a
                // variable is expected rather than at the end of an index list.
                default: throw new MiscSerializerUnsupportedItemException();
            }
        }

        /// <summary>
        /// Reads the tag, the symbol and the address before branching, so every device form stores
        /// them in that order. Any trailing fields come after the address.
        /// </summary>
        private Device TranslateDevice( PositionedToken positionedToken ) {
            // The symbol is kept as a string until the branch runs. That is why an unknown symbol
            // fails only after the tag, symbol and address tokens have all been consumed.
            var type    = positionedToken.Get();
            var symbol  = positionedToken.Get();
            // The address is always parsed as a long, whatever the device kind.
            var address = positionedToken.GetAsLong();
            // The tag was already consumed by Get, so this switch re-checks the same value that
            // Translate peeked at. The default case can only be reached if the two lists of tags
            // drift apart.
            switch ( type ) {
                // The plain form has no trailing fields, so the stream is left right after the
                // address.
                case "dev"        : return new Device( TranslateDeviceSymbol( symbol ), address );
                // The ".l" forms pass true as the third constructor argument. VariableFactory
                // names that parameter local.
                case "dev.l"      : return new Device( TranslateDeviceSymbol( symbol ), address, true );
                // The display string is read here, after the address. For example, the tokens
                // [dev.ds, S, 100, T] give a Device for symbol S at address 100 with Text T.
                case "dev.ds"     : return new Device( TranslateDeviceSymbol( symbol ), address ) { Text = positionedToken.Get() };
                case "dev.l.ds"   : return new Device( TranslateDeviceSymbol( symbol ), address, true ) { Text = positionedToken.Get() };
                // The variable-type token is parsed with Enum.Parse, so an unknown name throws
                // ArgumentException after the token has been consumed.
                case "dev.vt"     : return new Device( TranslateDeviceSymbol( symbol ), address ) { VariableType = TranslateVariableType( positionedToken.Get() ) };
                case "dev.l.vt"   : return new Device( TranslateDeviceSymbol( symbol ), address, true ) { VariableType = TranslateVariableType( positionedToken.Get() ) };
                // When a device has both a variable type and a display string, the type comes first
                // in the stream, as VariableToTokenTranslator writes it; object initializers
                // evaluate in written order, so VariableType must stay ahead of Text.
                case "dev.vt.ds"  : return new Device( TranslateDeviceSymbol( symbol ), address ) { VariableType = TranslateVariableType( positionedToken.Get() ), Text = positionedToken.Get() };
                // This is the same layout as "dev.vt.ds", with the local flag set. The full stream
                // is tag, symbol, address, type, text.
                case "dev.l.vt.ds": return new Device( TranslateDeviceSymbol( symbol ), address, true ) { VariableType = TranslateVariableType( positionedToken.Get() ), Text = positionedToken.Get() };
                // This is reached only if Translate routes a "dev" tag here that this list does
                // not contain.
                default: throw new MiscSerializerUnsupportedItemException();
            }
        }

        /// <summary>
        /// Enum.Parse is case-sensitive here and throws ArgumentException for a name that is not a
        /// DeviceSymbol member. A numeric string is also accepted and cast, even if it matches no
        /// defined member.
        /// </summary>
        private DeviceSymbol TranslateDeviceSymbol( string s ) {
            // Enum.Parse also accepts a comma-separated list of names and combines them with a
            // bitwise OR, and it ignores surrounding whitespace.
            return ( DeviceSymbol ) Enum.Parse( typeof( DeviceSymbol ), s );
        }

        /// <summary>
        /// This follows the same parsing rules as TranslateDeviceSymbol and is used only by the
        /// ".vt" device forms.
        /// </summary>
        private VariableType TranslateVariableType( string s ) {
            return ( VariableType ) Enum.Parse( typeof( VariableType ), s );
        }

        /// <summary>
        /// The constant translators all share one layout: tag, then value, then the display string
        /// only for the ".ds" variant. The value is parsed before the tag is checked, so a bad
        /// value fails even when the tag is valid.
        /// </summary>
        private Variable TranslateKConst16S( PositionedToken positionedToken ) {
            var type  = positionedToken.Get();
            // The getter decides the accepted range and format. The signed and unsigned readers
            // differ only in this call and the class they construct.
            var value = positionedToken.GetAsShort();
            switch ( type ) {
                case "kconst16s"    : return new KConst16S( value ); 
                // The display string is the token right after the value. The plain form leaves
                // that token for the next variable.
                case "kconst16s.ds" : return new KConst16S( value ) { Text = positionedToken.Get() };
                default: throw new MiscSerializerUnsupportedItemException();
            }
        }

        private Variable TranslateKConst16U( PositionedToken positionedToken ) {
            var type  = positionedToken.Get();
            // This uses an unsigned 16-bit read for KConst16U. Otherwise it follows the KConst16S
            // layout.
            var value = positionedToken.GetAsUShort();
            switch ( type ) {
                case "kconst16u"    : return new KConst16U( value ); 
                case "kconst16u.ds" : return new KConst16U( value ) { Text = positionedToken.Get() };
                default: throw new MiscSerializerUnsupportedItemException();
            }
        }

        private Variable TranslateKConst32S( PositionedToken positionedToken ) {
            var type  = positionedToken.Get();
            // This uses a 32-bit signed read. The tag, value and optional text order is unchanged.
            var value = positionedToken.GetAsInt();
            switch ( type ) {
                case "kconst32s"    : return new KConst32S( value ); 
                case "kconst32s.ds" : return new KConst32S( value ) { Text = positionedToken.Get() };
                default: throw new MiscSerializerUnsupportedItemException();
            }
        }

        private Variable TranslateKConst32U( PositionedToken positionedToken ) {
            var type  = positionedToken.Get();
            // This uses a 32-bit unsigned read, paired with KConst32S.
            var value = positionedToken.GetAsUInt();
            switch ( type ) {
                case "kconst32u"    : return new KConst32U( value ); 
                case "kconst32u.ds" : return new KConst32U( value ) { Text = positionedToken.Get() };
                default: throw new MiscSerializerUnsupportedItemException();
            }
        }

        private Variable TranslateKConst64S( PositionedToken positionedToken ) {
            var type  = positionedToken.Get();
            // This uses a 64-bit signed read, the same getter device addresses use.
            var value = positionedToken.GetAsLong();
            switch ( type ) {
                case "kconst64s"    : return new KConst64S( value ); 
                case "kconst64s.ds" : return new KConst64S( value ) { Text = positionedToken.Get() };
                default: throw new MiscSerializerUnsupportedItemException();
            }
        }

        private Variable TranslateKConst64U( PositionedToken positionedToken ) {
            var type  = positionedToken.Get();
            // This uses a 64-bit unsigned read, paired with KConst64S.
            var value = positionedToken.GetAsULong();
            switch ( type ) {
                case "kconst64u"    : return new KConst64U( value ); 
                case "kconst64u.ds" : return new KConst64U( value ) { Text = positionedToken.Get() };
                default: throw new MiscSerializerUnsupportedItemException();
            }
        }

        private Variable TranslateHConst16S( PositionedToken positionedToken ) {
            var type  = positionedToken.Get();
            // The hconst readers repeat the kconst layouts width for width. Only the tag text and
            // the constructed class differ.
            var value = positionedToken.GetAsShort();
            switch ( type ) {
                case "hconst16s"    : return new HConst16S( value ); 
                case "hconst16s.ds" : return new HConst16S( value ) { Text = positionedToken.Get() };
                default: throw new MiscSerializerUnsupportedItemException();
            }
        }

        private Variable TranslateHConst16U( PositionedToken positionedToken ) {
            var type  = positionedToken.Get();
            // The unsigned 16-bit hconst is paired with HConst16S.
            var value = positionedToken.GetAsUShort();
            switch ( type ) {
                case "hconst16u"    : return new HConst16U( value ); 
                case "hconst16u.ds" : return new HConst16U( value ) { Text = positionedToken.Get() };
                default: throw new MiscSerializerUnsupportedItemException();
            }
        }

        private Variable TranslateHConst32S( PositionedToken positionedToken ) {
            var type  = positionedToken.Get();
            // The signed 32-bit hconst mirrors KConst32S.
            var value = positionedToken.GetAsInt();
            switch ( type ) {
                case "hconst32s"    : return new HConst32S( value ); 
                case "hconst32s.ds" : return new HConst32S( value ) { Text = positionedToken.Get() };
                default: throw new MiscSerializerUnsupportedItemException();
            }
        }

        private Variable TranslateHConst32U( PositionedToken positionedToken ) {
            var type  = positionedToken.Get();
            // The unsigned 32-bit hconst mirrors KConst32U.
            var value = positionedToken.GetAsUInt();
            switch ( type ) {
                case "hconst32u"    : return new HConst32U( value ); 
                case "hconst32u.ds" : return new HConst32U( value ) { Text = positionedToken.Get() };
                default: throw new MiscSerializerUnsupportedItemException();
            }
        }

        private Variable TranslateHConst64S( PositionedToken positionedToken ) {
            var type  = positionedToken.Get();
            // The signed 64-bit hconst mirrors KConst64S.
            var value = positionedToken.GetAsLong();
            switch ( type ) {
                case "hconst64s"    : return new HConst64S( value ); 
                case "hconst64s.ds" : return new HConst64S( value ) { Text = positionedToken.Get() };
                default: throw new MiscSerializerUnsupportedItemException();
            }
        }

        private Variable TranslateHConst64U( PositionedToken positionedToken ) {
            var type  = positionedToken.Get();
            // The unsigned 64-bit hconst mirrors KConst64U.
            var value = positionedToken.GetAsULong();
            switch ( type ) {
                case "hconst64u"    : return new HConst64U( value ); 
                case "hconst64u.ds" : return new HConst64U( value ) { Text = positionedToken.Get() };
                default: throw new MiscSerializerUnsupportedItemException();
            }
        }

        private Variable TranslateEnConst32( PositionedToken positionedToken ) {
            var type  = positionedToken.Get();
            // The value is parsed as a float, so it goes through whatever number format GetAsFloat
            // applies.
            var value = positionedToken.GetAsFloat();
            switch ( type ) {
                case "enconst32"    : return new EnConst32( value ); 
                case "enconst32.ds" : return new EnConst32( value ) { Text = positionedToken.Get() };
                default: throw new MiscSerializerUnsupportedItemException();
            }
        }

        private Variable TranslateEeConst32( PositionedToken positionedToken ) {
            var type  = positionedToken.Get();
            // EeConst32 reads the same float field as EnConst32. Only the class differs.
            var value = positionedToken.GetAsFloat();
            switch ( type ) {
                case "eeconst32"    : return new EeConst32( value ); 
                case "eeconst32.ds" : return new EeConst32( value ) { Text = positionedToken.Get() };
                default: throw new MiscSerializerUnsupportedItemException();
            }
        }

        private Variable TranslateEnConst64( PositionedToken positionedToken ) {
            var type  = positionedToken.Get();
            // This uses a double read for the 64-bit form of EnConst.
            var value = positionedToken.GetAsDouble();
            switch ( type ) {
                case "enconst64"    : return new EnConst64( value ); 
                case "enconst64.ds" : return new EnConst64( value ) { Text = positionedToken.Get() };
                default: throw new MiscSerializerUnsupportedItemException();
            }
        }

        private Variable TranslateEeConst64( PositionedToken positionedToken ) {
            var type  = positionedToken.Get();
            // This uses a double read for the 64-bit form of EeConst.
            var value = positionedToken.GetAsDouble();
            switch ( type ) {
                case "eeconst64"    : return new EeConst64( value ); 
                case "eeconst64.ds" : return new EeConst64( value ) { Text = positionedToken.Get() };
                default: throw new MiscSerializerUnsupportedItemException();
            }
        }

        private Variable TranslateStringConst( PositionedToken positionedToken ) {
            var type  = positionedToken.Get();
            // The value is taken with Get and is not parsed, so any token text becomes the string
            // constant.
            var value = positionedToken.Get();
            switch ( type ) {
                case "sconst"    : return new StringConst( value ); 
                case "sconst.ds" : return new StringConst( value ) { Text = positionedToken.Get() };
                default: throw new MiscSerializerUnsupportedItemException();
            }
        }

        private Variable TranslateDotsConst( PositionedToken positionedToken ) {
            var type  = positionedToken.Get();
            // DotsConst stores an int value read in the same position as the numeric constants.
            var value = positionedToken.GetAsInt();
            switch ( type ) {
                case "dotsconst"    : return new DotsConst( value ); 
                case "dotsconst.ds" : return new DotsConst( value ) { Text = positionedToken.Get() };
                default: throw new MiscSerializerUnsupportedItemException();
            }
        }

        private Variable TranslateKsConst( PositionedToken positionedToken ) {
            var type  = positionedToken.Get();
            // KsConst also reads an int, with the same tag, value and optional text layout.
            var value = positionedToken.GetAsInt();
            switch ( type ) {
                case "ksconst"    : return new KsConst( value ); 
                case "ksconst.ds" : return new KsConst( value ) { Text = positionedToken.Get() };
                default: throw new MiscSerializerUnsupportedItemException();
            }
        }

        /// <summary>
        /// AtsConst carries no value token. Its stream is only the tag plus the optional display
        /// string.
        /// </summary>
        private Variable TranslateAtsConst( PositionedToken positionedToken ) {
            // Only the tag is read before branching, because there is no value field.
            var type = positionedToken.Get();
            switch ( type ) {
                case "atsconst"    : return new AtsConst(); 
                case "atsconst.ds" : return new AtsConst() { Text = positionedToken.Get() };
                default: throw new MiscSerializerUnsupportedItemException();
            }
        }

        /// <summary>
        /// Labels and pseudo-labels are stored by name and mapped to an id through the shared
        /// StringToIdTranslator. Because the mapping goes through that translator, a name that
        /// appears again yields the same id.
        /// </summary>
        private Variable TranslateDefinedLabel( PositionedToken positionedToken ) {
            var type = positionedToken.Get();
            var s    = positionedToken.Get();
            // s2i.Translate runs before the tag check, so it is called even when the switch then
            // throws.
            var id   = s2i.Translate( s ); 
            switch ( type ) {
                case "label"  : return new Label( id );
                case "pseudo" : return new PseudoLabel( id );
                default: throw new MiscSerializerUnsupportedItemException();
            }
        }

        /// <summary>
        /// An undefined label keeps its raw string and is never mapped to an id. Skip drops the
        /// "undef" tag.
        /// </summary>
        private Variable TranslateUndefinedLabel( PositionedToken positionedToken ) {
            // Skip discards the tag without checking it. This relies on Translate having already
            // matched "undef".
            positionedToken.Skip();
            return new UndefinedLabel( positionedToken.Get() );
        }

        /// <summary>
        /// A temp label uses the same name-to-id path as labels and is wrapped as TempLabel.
        /// </summary>
        private Variable TranslateTempLabel( PositionedToken positionedToken ) {
            positionedToken.Skip();
            var s  = positionedToken.Get();
            var id = s2i.Translate( s );
            return new TempLabel( id );
        }

        /// <summary>
        /// An element id reads one name token, maps it through s2i and wraps the result as
        /// DefinedElementId.
        /// </summary>
        private Variable TranslateElementId( PositionedToken positionedToken ) {
            positionedToken.Skip();
            var s  = positionedToken.Get();
            var id = s2i.Translate( s ); 
            return new DefinedElementId( id );
        }

        /// <summary>
        /// Composite variables are written prefix-style: the tag, then two complete nested
        /// variables. The recursion depth follows the nesting depth of the stream.
        /// </summary>
        private Variable TranslateModifiedVariable( PositionedToken positionedToken ) {
            // For example, the stream [modif, dev, S, 1, kconst16s, 5] gives
            // ModifiedVariable(Device(S, 1), KConst16S(5)). Swapping the two Translate calls would
            // swap the operands.
            positionedToken.Skip();
            var head = Translate( positionedToken );
            var tail = Translate( positionedToken );
            return new ModifiedVariable( head, tail );
        }

        /// <summary>
        /// A block variable has the same two-part shape as modif. Only the class built differs.
        /// </summary>
        private Variable TranslateBlockVariable( PositionedToken positionedToken ) {
            positionedToken.Skip();
            var head = Translate( positionedToken );
            var tail = Translate( positionedToken );
            return new BlockVariable( head, tail );
        }

        /// <summary>
        /// An array member is a head variable followed by a variable-length list of index
        /// variables.
        /// </summary>
        private Variable TranslateArrayMember( PositionedToken positionedToken ) {
            // For example, [array, dev, S, 0, kconst16s, 1, kconst16s, 2, eol] gives an
            // ArrayMember whose head is the device and whose indices are the two constants.
            positionedToken.Skip();
            var head    = Translate( positionedToken );
            var indices = TranslateIndices( positionedToken );
            return new ArrayMember( head, indices );
        }

        /// <summary>
        /// The index list ends at an "eol" token. If the stream runs out before that, it throws
        /// instead of returning a partial list. An immediate "eol" gives an empty array.
        /// </summary>
        private Variable[] TranslateIndices( PositionedToken positionedToken ) {
            // A nested array consumes its own "eol" inside its recursive call, so the outer loop
            // resumes at the correct token.
            var list = new List<Variable>();
            
            while ( true ) {
                if ( positionedToken.IsEnd() ) {
                    throw new MiscSerializerUnsupportedItemException();
                }
                // The end check must come before SkipIf. Otherwise reading past the last token
                // would not be reported as an unsupported item.
                if ( positionedToken.SkipIf( "eol" ) ) {
                    break;
                }
                // Each pass consumes exactly one full variable. An unknown tag here throws from
                // Translate rather than ending the list.
                list.Add( Translate( positionedToken ) );
            }

            // An index list that ends in "eol" at once still returns an empty array, never null.
            return list.ToArray();
        }

        /// <summary>
        /// An instance member reads a head and then a tail, both full variables, in the same prefix
        /// order as modif and block.
        /// </summary>
        private Variable TranslateInstanceMember( PositionedToken positionedToken ) {
            positionedToken.Skip();
            var head = Translate( positionedToken );
            var tail = Translate( positionedToken );
            return new InstanceMember( head, tail );
        }
    }
}

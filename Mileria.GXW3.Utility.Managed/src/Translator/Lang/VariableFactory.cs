/*
 * Keeps one shared variable object per distinct combination of kind, value and display text, and
 * for devices also symbol, address and local flag. Each Get method builds a composite Key from a
 * kind tag and its arguments. It creates and stores a new object on the first request and returns
 * the pooled object after that. The pool belongs to each factory object, Instance provides a
 * shared one, and no shown code removes entries.
 */
using Mileria.GXW3.Domain.Managed.Lang;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Mileria.GXW3.Utility.Managed.Translator.Lang
{
    public class VariableFactory
    {
        private Dictionary<Key, Variable> VariablePool = new Dictionary<Key, Variable>();

        public static VariableFactory Instance = new VariableFactory();

        /// <summary>
        /// Compares keys by the text of their parts, so values of different types with equal
        /// ToString output match.
        /// </summary>
        class Key
        {
            string[] Keys;
            internal Key( params object[] keys ) {
                // Null becomes "", so a Device requested with displayString null and one with ""
                // share an entry, and the first request's Text is kept.
                Keys = keys.Select( o => o == null ? "" : o.ToString() ).ToArray();
            }

            public override int GetHashCode() {
                // Keys with equal total text length share a hash bucket; Equals then decides, so
                // lookups still match exact parts only.
                return Keys.Sum( k => k.Length );
            }
            public override bool Equals( object obj ) {
                var key = obj as Key;
                return key != null && Keys.SequenceEqual( key.Keys );
            }
        }

        public Device GetDevice( DeviceSymbol symbol, long address, string displayString = null, bool local = false ) {
            // The leading kind tag keeps different variable kinds with equal values from sharing
            // an entry.
            var key = new Key( "Device", symbol, address, displayString, local );
            if ( ! VariablePool.ContainsKey( key ) ) {
                VariablePool.Add( key, new Device( symbol, address, local ) { Text = displayString } );
            }
            return VariablePool[ key ] as Device;
        }

        public KConst16S GetKConst16S( short value, string displayString = "" ) {
            var key = new Key( "KConst16S", value, displayString );
            if ( ! VariablePool.ContainsKey( key ) ) {
                VariablePool.Add( key, new KConst16S( value ) { Text = displayString } );
            }
            return VariablePool[ key ] as KConst16S;
        }

        public KConst16U GetKConst16U( ushort value, string displayString = "" ) {
            var key = new Key( "KConst16U", value, displayString );
            if ( ! VariablePool.ContainsKey( key ) ) {
                VariablePool.Add( key, new KConst16U( value ) { Text = displayString } );
            }
            return VariablePool[ key ] as KConst16U;
        }

        /// <summary>
        /// The key is built from the float's bit pattern, so only identical values share an entry.
        /// </summary>
        public EnConst32 GetEnConst32( float value, string displayString = "" ) {
            // The bits become an int whose text is the key, so 1.0f keys as 1065353216, while 0.0f
            // and -0.0f get separate entries.
            var key = new Key( "EnConst32", BitConverter.ToInt32( BitConverter.GetBytes( value ), 0 ), displayString );
            if ( ! VariablePool.ContainsKey( key ) ) {
                VariablePool.Add( key, new EnConst32( value ) { Text = displayString } );
            }
            return VariablePool[ key ] as EnConst32;
        }

        public StringConst GetStringConst( string value, string displayString = "" ) {
            var key = new Key( "StringConst", value, displayString );
            if ( ! VariablePool.ContainsKey( key ) ) {
                VariablePool.Add( key, new StringConst( value ) { Text = displayString } );
            }
            return VariablePool[ key ] as StringConst;
        }
    }
}

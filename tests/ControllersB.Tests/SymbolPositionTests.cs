/*
 * Checks two symbol position services and the device name parser. The multiline text converter
 * turns a row, column and length into a symbol position string and back. The program indexer
 * creates device symbols, which are kept in SymbolObjects until disposed. The device server, taken
 * from the bus, splits a device name into kind, symbol, number, bit and index parts.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Controller.SymbolPos.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Symbols;
using Mileria.GXW3.Entity.Native;
using Xunit;

namespace ControllersB.Tests
{
    public class SymbolPositionTests
    {
        /// <summary>
        /// An empty subclass, so the test runs the base class conversions unchanged.
        /// </summary>
        private sealed class TextConverter : MultilineTextPositionConverterBase
        {
        }

        /// <summary>
        /// The overrides do nothing; the class only exposes the protected CreateDevice and
        /// DisposeSymbol to the tests.
        /// </summary>
        private sealed class Indexer : ProgramIndexer
        {
            public override void OnInitialGenerate(ulong sender, ref Dictionary<string, string> args, ref SymbolRequest request) { }
            public override void OnGenerate(ulong sender, ref Dictionary<string, string> args, ref SymbolRequest request) { }
            public IntPtr Device(string name, ulong elemId, int usedType) { return CreateDevice(name, elemId, "ID=1\tPI=Row=000001", "Face", usedType); }
            public void Dispose(IntPtr p) { DisposeSymbol(p); }
        }

        [Fact]
        public void TextPositionRoundTripsThroughItsSymbolPosition()
        {
            var converter = new TextConverter();
            string symbolPos = converter.ToSymbolPosition(new MultilineTextPosition { Row = 2, Column = 0, Length = 4 }, 99ul);
            // Positions are 0-based in MultilineTextPosition and 1-based, six-digit zero-padded in
            // the string: row 2 gives Row=000003 and column 0 gives Col=000001. The element id 99
            // becomes ID=99.
            Assert.Equal("ID=99\tPI=Row=000003,Col=000001,StrLen=000004\tS=1", symbolPos);

            MultilineTextPosition back = converter.ToMultilineTextPosition(symbolPos);
            Assert.Equal(2, back.Row);
            Assert.Equal(0, back.Column);
            Assert.Equal(4, back.Length);

            // A position string with no PI part converts to a zero-length position.
            MultilineTextPosition none = converter.ToMultilineTextPosition("ID=99\tS=0");
            Assert.Equal(0, none.Length);
        }

        [Fact]
        public void IndexerMakesADeviceSymbolOnlyFromValidArgumentsAndDisposesIt()
        {
            var indexer = new Indexer();
            IntPtr symbol = indexer.Device("D100", 12ul, 1);
            Assert.NotEqual(IntPtr.Zero, symbol);
            SymbolRecord record = SymbolObjects.Get(symbol);
            Assert.Equal(SymbolKind.Device, record.Kind);
            Assert.Equal("D100", record.Name);
            Assert.Equal(12ul, record.ElementId);

            // Element id 0, used type 4 or a blank name each make CreateDevice return IntPtr.Zero
            // instead of a symbol.
            Assert.Equal(IntPtr.Zero, indexer.Device("D100", 0ul, 1));
            Assert.Equal(IntPtr.Zero, indexer.Device("D100", 12ul, 4));
            Assert.Equal(IntPtr.Zero, indexer.Device(" ", 12ul, 1));

            indexer.Dispose(symbol);
            // Disposing removes the record, so the handle no longer resolves.
            Assert.Null(SymbolObjects.Get(symbol));
            // Disposing IntPtr.Zero is accepted without an error.
            indexer.Dispose(IntPtr.Zero);
        }
    }
}

namespace ControllersB.Tests
{
    using Mileria.GXW3.Controller.SymbolPos.Managed.DeviceServer;
    using Mileria.GXW3.ServiceBus.Managed;

    public class DeviceServerTests
    {
        [Fact]
        public void DeviceServerSplitsADeviceNameIntoItsParts()
        {
            IDeviceServer server;
            Assert.True(new ServiceProvider().ProvideService(out server));

            // "D10.AZ2" is read as word device D number 10, bit part A read as 10, and index part
            // Z2 giving index number 2.
            DeviceData d = server.GetDeviceData("D10.AZ2");
            Assert.Equal(DeviceKinds.Word, d.Kind);
            Assert.Equal("D", d.Base.Symbol);
            Assert.Equal(10L, d.Base.Number);
            Assert.Equal(10, d.BitIndex);
            Assert.Equal(2L, d.BaseIndex.Number);

            // Lower case is accepted, and the X number is read in hex: 1f gives 31.
            DeviceData x = server.GetDeviceData("x1f");
            Assert.Equal(DeviceKinds.Bit, x.Kind);
            Assert.Equal(31L, x.Base.Number);
            Assert.Equal(1, x.Digit);

            // D numbers are decimal, so "D1F" is not a device. A label name such as "Speed" is not
            // one either; both give null, as does a proxy with no server behind it.
            Assert.Null(server.GetDeviceData("D1F"));
            Assert.Null(server.GetDeviceData("Speed"));
            Assert.Null(new DeviceServerProxy().GetDeviceData("D0"));
        }
    }
}

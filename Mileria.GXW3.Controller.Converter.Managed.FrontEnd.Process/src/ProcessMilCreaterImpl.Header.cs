/*
 * Builds the fixed header program for the process as a MilSequence, one instruction per GenMil
 * call, with operands made by ToVar or taken from m_processKey; the order of the calls is the
 * order of the emitted program. The program runs in this order. It clears work words on S402 and
 * copies network settings from m_processKey into W15 to W29. It keeps two accumulators that carry
 * into higher words. It walks a tag area a bounded number of records per scan inside FOR…NEXT,
 * copying record words into mirror slots when they differ. It then builds a block and sends it,
 * with IsModeRedundant adding one extra contact and stack level around the send.
 */
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Mil;
using System.Collections.Generic;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Process {
    /// <summary>
    /// 工程処理インスタンス生成ツールインプリメンテーションクラス。
    /// </summary>
    public partial class ProcessMilCreaterImpl {
        /// <summary>
        /// システムヘッダを作成する。
        /// </summary>
        /// <returns>読み替えMIL。</returns>
        public MilSequence MakeSystemHeader() {
            // Collects, in call order, every instruction emitted below; the list becomes the
            // Elements of the returned sequence, so inserting or moving a GenMil call changes the
            // generated program at that exact position.
            List<MilElement> aMils = new List<MilElement>();

            // The contact on S400 opens most blocks in this method; each later LD on S400 starts a
            // fresh condition, so instructions after it do not depend on the contacts used
            // earlier.
            GenMil(ref aMils, "LD", ToVar(DeviceSymbol.DeviceS, 400));

            GenMil(ref aMils, "MOV", ToVar(DeviceSymbol.DeviceF, 312), ToVar(DeviceSymbol.DeviceZR, m_processKey.GetZRDevice(800)));

            // The operand comes straight from m_processKey.RBlockNo, so the RSET target is set per
            // process key and not fixed here.
            GenMil(ref aMils, "RSET", m_processKey.RBlockNo);

            GenMil(ref aMils, "LD", ToVar(DeviceSymbol.DeviceS, 400));
            GenMil(ref aMils, "MOV", ToVar(DeviceSymbol.DeviceM, 0), ToVar(DeviceSymbol.DeviceW, 119));
            GenMil(ref aMils, "MOV", ToVar(DeviceSymbol.DeviceM, 1), ToVar(DeviceSymbol.DeviceW, 121));
            GenMil(ref aMils, "MOV", ToVar(DeviceSymbol.DeviceM, 2), ToVar(DeviceSymbol.DeviceW, 123));
            GenMil(ref aMils, "MOV", ToVar(DeviceSymbol.DeviceM, 3), ToVar(DeviceSymbol.DeviceW, 125));
            GenMil(ref aMils, "MOV", ToVar(DeviceSymbol.DeviceM, 4), ToVar(DeviceSymbol.DeviceW, 127));
            GenMil(ref aMils, "MOV", ToVar(DeviceSymbol.DeviceM, 5), ToVar(DeviceSymbol.DeviceW, 129));
            GenMil(ref aMils, "MOV", ToVar(DeviceSymbol.DeviceM, 6), ToVar(DeviceSymbol.DeviceW, 131));
            // M0 receives K200 only after its old value was stored in W119, and EI follows so
            // interrupts are enabled once this setup is done.
            GenMil(ref aMils, "LD", ToVar(DeviceSymbol.DeviceS, 400));
            GenMil(ref aMils, "MOV", ToVar(DeviceSymbol.DeviceK, 200), ToVar(DeviceSymbol.DeviceM, 0));
            GenMil(ref aMils, "EI");

            GenMil(ref aMils, "LD", ToVar(DeviceSymbol.DeviceS, 402));
            GenMil(ref aMils, "DINC", ToVar(DeviceSymbol.DeviceW, 0));
            GenMil(ref aMils, "FMOV", ToVar(DeviceSymbol.DeviceK, 0), ToVar(DeviceSymbol.DeviceW, 2), ToVar(DeviceSymbol.DeviceK, 11));
            GenMil(ref aMils, "FMOV", ToVar(DeviceSymbol.DeviceK, 0), ToVar(DeviceSymbol.DeviceW, 802), ToVar(DeviceSymbol.DeviceK, 17));
            GenMil(ref aMils, "RST", ToVar(DeviceSymbol.DeviceW, 14, 1));

            GenMil(ref aMils, "LD", ToVar(DeviceSymbol.DeviceS, 402));
            GenMil(ref aMils, "OR", ToVar(DeviceSymbol.DeviceS, 1643));
            GenMil(ref aMils, "SET", ToVar(DeviceSymbol.DeviceW, 14, 4));
            GenMil(ref aMils, "LD", ToVar(DeviceSymbol.DeviceS, 1643));
            GenMil(ref aMils, "SET", ToVar(DeviceSymbol.DeviceW, 14, 1));
            GenMil(ref aMils, "RST", ToVar(DeviceSymbol.DeviceW, 14, 2));

            // Copies the network parameters held by m_processKey into fixed words: unit address
            // number to W15, system flags to W23, channel to W26. Later blocks read W23 bits 0 to
            // 3 and 6, so W23 must be written before those tests.
            GenMil(ref aMils, "LD", ToVar(DeviceSymbol.DeviceS, 400));

            GenMil(ref aMils, "MOV", m_processKey.NetworkUnitAddressNo, ToVar(DeviceSymbol.DeviceW, 15));
            GenMil(ref aMils, "MOV", m_processKey.SystemFlags, ToVar(DeviceSymbol.DeviceW, 23));
            GenMil(ref aMils, "MOV", m_processKey.NetworkChannelNo, ToVar(DeviceSymbol.DeviceW, 26));
            // MPS saves the S400 condition so that only the network fields depend on W23 bit 2.
            // When that bit is on, W27 gets K1 and W28/W29 get the network and station numbers.
            // MPP then restores plain S400 for the tag-count copies.
            GenMil(ref aMils, "MPS");
            GenMil(ref aMils, "AND", ToVar(DeviceSymbol.DeviceW, 23, 2));
            GenMil(ref aMils, "MOV", ToVar(DeviceSymbol.DeviceK, 1), ToVar(DeviceSymbol.DeviceW, 27));
            GenMil(ref aMils, "MOV", m_processKey.NetworkNo, ToVar(DeviceSymbol.DeviceW, 28));
            GenMil(ref aMils, "MOV", m_processKey.NetworkStationNo, ToVar(DeviceSymbol.DeviceW, 29));
            GenMil(ref aMils, "MPP");

            GenMil(ref aMils, "MOV", m_processKey.TagCount, ToVar(DeviceSymbol.DeviceW, 150));
            GenMil(ref aMils, "MOV", ToVar(DeviceSymbol.DeviceW, 135), ToVar(DeviceSymbol.DeviceW, 151));

            GenMil(ref aMils, "DI");

            // Adds F521 into W10, then divides W10 by 1000, leaving the quotient in W11 and the
            // remainder in W12. The quotient is carried into W4, and the remainder goes back to
            // W10. Example: W10 = 2350 after the add gives W11 = 2 and W12 = 350, so W4 grows by 2
            // and W10 becomes 350.
            GenMil(ref aMils, "LD", ToVar(DeviceSymbol.DeviceS, 400));
            GenMil(ref aMils, "+", ToVar(DeviceSymbol.DeviceF, 521), ToVar(DeviceSymbol.DeviceW, 10));
            GenMil(ref aMils, "/", ToVar(DeviceSymbol.DeviceW, 10), ToVar(DeviceSymbol.DeviceK, 1000), ToVar(DeviceSymbol.DeviceW, 11));
            GenMil(ref aMils, "+", ToVar(DeviceSymbol.DeviceW, 11), ToVar(DeviceSymbol.DeviceW, 4));
            GenMil(ref aMils, "MOV", ToVar(DeviceSymbol.DeviceW, 12), ToVar(DeviceSymbol.DeviceW, 10));
            // Adds F520 into the 32-bit pair W4:W5, then divides by 1000 into W6:W7 with the
            // remainder in W8:W9. The quotient is added to the pair W0:W1, and the remainder
            // becomes the new W4. Example: W4 = 1500 gives W6 = 1 and W8 = 500, so W0 grows by 1
            // and W4 restarts at 500.
            GenMil(ref aMils, "MOV", ToVar(DeviceSymbol.DeviceF, 520), ToVar(DeviceSymbol.DeviceW, 2));
            GenMil(ref aMils, "D+", ToVar(DeviceSymbol.DeviceW, 2), ToVar(DeviceSymbol.DeviceW, 4));
            GenMil(ref aMils, "D/", ToVar(DeviceSymbol.DeviceW, 4), ToVar(DeviceSymbol.DeviceKDouble, 1000), ToVar(DeviceSymbol.DeviceW, 6));
            GenMil(ref aMils, "D+", ToVar(DeviceSymbol.DeviceW, 6), ToVar(DeviceSymbol.DeviceW, 0));
            GenMil(ref aMils, "DMOV", ToVar(DeviceSymbol.DeviceW, 8), ToVar(DeviceSymbol.DeviceW, 4));

            GenMil(ref aMils, "EI");

            // The F device driven by the inverted S1630 contact takes its number and bit from
            // m_processKey.TrackingTrigger[0] and [1], so that array must hold at least two
            // entries. W23 bits 0, 1 and 6 are then mirrored onto S816, S817 and S818.
            GenMil(ref aMils, "LDI", ToVar(DeviceSymbol.DeviceS, 1630));
            GenMil(ref aMils, "OUT", ToVar(DeviceSymbol.DeviceF, m_processKey.TrackingTrigger[0], m_processKey.TrackingTrigger[1]));
            GenMil(ref aMils, "LD", ToVar(DeviceSymbol.DeviceW, 23, 0));
            GenMil(ref aMils, "OUT", ToVar(DeviceSymbol.DeviceS, 816));
            GenMil(ref aMils, "LD", ToVar(DeviceSymbol.DeviceW, 23, 1));
            GenMil(ref aMils, "OUT", ToVar(DeviceSymbol.DeviceS, 817));
            GenMil(ref aMils, "LD", ToVar(DeviceSymbol.DeviceW, 23, 6));
            GenMil(ref aMils, "OUT", ToVar(DeviceSymbol.DeviceS, 818));

            GenMil(ref aMils, "LD", ToVar(DeviceSymbol.DeviceS, 400));
            GenMil(ref aMils, "RST__16", ToVar(DeviceSymbol.DeviceW, 97, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "RST", ToVar(DeviceSymbol.DeviceW, 14, 5));
            GenMil(ref aMils, "LD", ToVar(DeviceSymbol.DeviceW, 23, 2));
            GenMil(ref aMils, "SET", ToVar(DeviceSymbol.DeviceW, 14, 5));
            GenMil(ref aMils, "LD", ToVar(DeviceSymbol.DeviceW, 23, 3));
            GenMil(ref aMils, "MOV", ToVar(DeviceSymbol.DeviceW, 15), ToVar(DeviceSymbol.DeviceM, 3));
            GenMil(ref aMils, "MOV", ToVar(DeviceSymbol.DeviceM, 3), ToVar(DeviceSymbol.DeviceM, 4));
            GenMil(ref aMils, "SFR", ToVar(DeviceSymbol.DeviceM, 4), ToVar(DeviceSymbol.DeviceK, 4));

            GenMil(ref aMils, "MOVB", m_processKey.EvEtherOpenCmpDevNo, ToVar(DeviceSymbol.DeviceW, 68, DeviceSymbol.DeviceG, 0, 0));
            GenMil(ref aMils, "AND", m_processKey.EvEtherUnitInitCmpDevNo);

            GenMil(ref aMils, "AND", ToVar(DeviceSymbol.DeviceW, 68, DeviceSymbol.DeviceG, 0, 0));
            GenMil(ref aMils, "SET", ToVar(DeviceSymbol.DeviceW, 14, 5));

            // Computes how many records remain, W151 minus the index W13, into W69:G0 and caps it
            // at TagCommTransactionsPerScan. Example: W151 = 50 and W13 = 45 gives 5; W13 = 10
            // with a cap of 10 gives 10.
            GenMil(ref aMils, "LD", ToVar(DeviceSymbol.DeviceS, 400));
            GenMil(ref aMils, "-", ToVar(DeviceSymbol.DeviceW, 151), ToVar(DeviceSymbol.DeviceW, 13), ToVar(DeviceSymbol.DeviceW, 69, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "LD>", ToVar(DeviceSymbol.DeviceW, 69, DeviceSymbol.DeviceG, 0), m_processKey.TagCommTransactionsPerScan);

            GenMil(ref aMils, "MOV", m_processKey.TagCommTransactionsPerScan, ToVar(DeviceSymbol.DeviceW, 69, DeviceSymbol.DeviceG, 0));

            GenMil(ref aMils, "FOR", ToVar(DeviceSymbol.DeviceW, 69, DeviceSymbol.DeviceG, 0));

            // Lays out three consecutive tables from the address TagAreaTopDevice, kept in W0:G0.
            // First come TagCount records of 130 words each, then TagCount entries of 8 words
            // starting at W2:G0, then 4-word entries starting at W4:G0. Example: TagCount 10 and
            // base B give W2:G0 = B+1300 and W4:G0 = B+1380.
            GenMil(ref aMils, "LD", ToVar(DeviceSymbol.DeviceS, 400));
            GenMil(ref aMils, "ADRSET", m_processKey.TagAreaTopDevice, ToVar(DeviceSymbol.DeviceW, 0, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "*", ToVar(DeviceSymbol.DeviceW, 150), ToVar(DeviceSymbol.DeviceK, 130), ToVar(DeviceSymbol.DeviceW, 2, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "D+", ToVar(DeviceSymbol.DeviceW, 0, DeviceSymbol.DeviceG, 0), ToVar(DeviceSymbol.DeviceW, 2, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "*", ToVar(DeviceSymbol.DeviceW, 150), ToVar(DeviceSymbol.DeviceK, 8), ToVar(DeviceSymbol.DeviceW, 4, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "D+", ToVar(DeviceSymbol.DeviceW, 2, DeviceSymbol.DeviceG, 0), ToVar(DeviceSymbol.DeviceW, 4, DeviceSymbol.DeviceG, 0));

            GenMil(ref aMils, "LD", ToVar(DeviceSymbol.DeviceS, 400));
            GenMil(ref aMils, "*", ToVar(DeviceSymbol.DeviceW, 13), ToVar(DeviceSymbol.DeviceK, 130), ToVar(DeviceSymbol.DeviceW, 8, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "D+", ToVar(DeviceSymbol.DeviceW, 0, DeviceSymbol.DeviceG, 0), ToVar(DeviceSymbol.DeviceW, 8, DeviceSymbol.DeviceG, 0), ToVar(DeviceSymbol.DeviceW, 10, DeviceSymbol.DeviceG, 0));

            // Writes W13+1 indirectly into the first word of the current record, so record 0 holds
            // 1. W8:G0 then points one word further, and W66:G0 points to the last word at offset
            // 129.
            GenMil(ref aMils, "+", ToVar(DeviceSymbol.DeviceW, 13), ToVar(DeviceSymbol.DeviceK, 1), ToVar("@", DeviceSymbol.DeviceW, 10, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "D+", ToVar(DeviceSymbol.DeviceW, 10, DeviceSymbol.DeviceG, 0), ToVar(DeviceSymbol.DeviceKDouble, 1), ToVar(DeviceSymbol.DeviceW, 8, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "D+", ToVar(DeviceSymbol.DeviceW, 10, DeviceSymbol.DeviceG, 0), ToVar(DeviceSymbol.DeviceKDouble, 129), ToVar(DeviceSymbol.DeviceW, 66, DeviceSymbol.DeviceG, 0));

            // Each D+ stores a pointer to a fixed word of the record, measured from W8:G0, which
            // is the record start plus 1. Offsets 1, 2, 3, 4 and 6 give the record start +2, +3,
            // +4, +5 and +7. Offsets 10 to 20 give +11 to +21, and offsets 26 and 27 give +27 and
            // +28. The register receiving each pointer is the one later read with "@".
            GenMil(ref aMils, "D+", ToVar(DeviceSymbol.DeviceW, 8, DeviceSymbol.DeviceG, 0), ToVar(DeviceSymbol.DeviceKDouble, 1), ToVar(DeviceSymbol.DeviceW, 12, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "D+", ToVar(DeviceSymbol.DeviceW, 8, DeviceSymbol.DeviceG, 0), ToVar(DeviceSymbol.DeviceKDouble, 2), ToVar(DeviceSymbol.DeviceW, 62, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "D+", ToVar(DeviceSymbol.DeviceW, 8, DeviceSymbol.DeviceG, 0), ToVar(DeviceSymbol.DeviceKDouble, 3), ToVar(DeviceSymbol.DeviceW, 14, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "D+", ToVar(DeviceSymbol.DeviceW, 8, DeviceSymbol.DeviceG, 0), ToVar(DeviceSymbol.DeviceKDouble, 4), ToVar(DeviceSymbol.DeviceW, 64, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "D+", ToVar(DeviceSymbol.DeviceW, 8, DeviceSymbol.DeviceG, 0), ToVar(DeviceSymbol.DeviceKDouble, 6), ToVar(DeviceSymbol.DeviceW, 48, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "D+", ToVar(DeviceSymbol.DeviceW, 8, DeviceSymbol.DeviceG, 0), ToVar(DeviceSymbol.DeviceKDouble, 10), ToVar(DeviceSymbol.DeviceW, 16, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "D+", ToVar(DeviceSymbol.DeviceW, 8, DeviceSymbol.DeviceG, 0), ToVar(DeviceSymbol.DeviceKDouble, 12), ToVar(DeviceSymbol.DeviceW, 18, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "D+", ToVar(DeviceSymbol.DeviceW, 8, DeviceSymbol.DeviceG, 0), ToVar(DeviceSymbol.DeviceKDouble, 14), ToVar(DeviceSymbol.DeviceW, 20, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "D+", ToVar(DeviceSymbol.DeviceW, 8, DeviceSymbol.DeviceG, 0), ToVar(DeviceSymbol.DeviceKDouble, 16), ToVar(DeviceSymbol.DeviceW, 22, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "D+", ToVar(DeviceSymbol.DeviceW, 8, DeviceSymbol.DeviceG, 0), ToVar(DeviceSymbol.DeviceKDouble, 18), ToVar(DeviceSymbol.DeviceW, 24, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "D+", ToVar(DeviceSymbol.DeviceW, 8, DeviceSymbol.DeviceG, 0), ToVar(DeviceSymbol.DeviceKDouble, 20), ToVar(DeviceSymbol.DeviceW, 26, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "D+", ToVar(DeviceSymbol.DeviceW, 8, DeviceSymbol.DeviceG, 0), ToVar(DeviceSymbol.DeviceKDouble, 26), ToVar(DeviceSymbol.DeviceW, 28, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "D+", ToVar(DeviceSymbol.DeviceW, 8, DeviceSymbol.DeviceG, 0), ToVar(DeviceSymbol.DeviceKDouble, 27), ToVar(DeviceSymbol.DeviceW, 58, DeviceSymbol.DeviceG, 0));

            // The same scheme reaches further into the record: W52:G0, W54:G0 and W30:G0 point at
            // record start +88, +91 and +96.
            GenMil(ref aMils, "D+", ToVar(DeviceSymbol.DeviceW, 8, DeviceSymbol.DeviceG, 0), ToVar(DeviceSymbol.DeviceKDouble, 87), ToVar(DeviceSymbol.DeviceW, 52, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "D+", ToVar(DeviceSymbol.DeviceW, 8, DeviceSymbol.DeviceG, 0), ToVar(DeviceSymbol.DeviceKDouble, 90), ToVar(DeviceSymbol.DeviceW, 54, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "D+", ToVar(DeviceSymbol.DeviceW, 8, DeviceSymbol.DeviceG, 0), ToVar(DeviceSymbol.DeviceKDouble, 95), ToVar(DeviceSymbol.DeviceW, 30, DeviceSymbol.DeviceG, 0));

            // W32:G0 becomes the start of this record's 8-word entry, W2:G0 plus 8 times W13. W34,
            // W36, W38 and W60 (all :G0) point at words 2, 4, 6 and 7 of that entry. Example: W13
            // = 2 puts the entry at W2:G0 + 16.
            GenMil(ref aMils, "LD", ToVar(DeviceSymbol.DeviceS, 400));
            GenMil(ref aMils, "*", ToVar(DeviceSymbol.DeviceW, 13), ToVar(DeviceSymbol.DeviceK, 8), ToVar(DeviceSymbol.DeviceW, 32, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "D+", ToVar(DeviceSymbol.DeviceW, 2, DeviceSymbol.DeviceG, 0), ToVar(DeviceSymbol.DeviceW, 32, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "D+", ToVar(DeviceSymbol.DeviceW, 32, DeviceSymbol.DeviceG, 0), ToVar(DeviceSymbol.DeviceKDouble, 2), ToVar(DeviceSymbol.DeviceW, 34, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "D+", ToVar(DeviceSymbol.DeviceW, 32, DeviceSymbol.DeviceG, 0), ToVar(DeviceSymbol.DeviceKDouble, 4), ToVar(DeviceSymbol.DeviceW, 36, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "D+", ToVar(DeviceSymbol.DeviceW, 32, DeviceSymbol.DeviceG, 0), ToVar(DeviceSymbol.DeviceKDouble, 6), ToVar(DeviceSymbol.DeviceW, 38, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "D+", ToVar(DeviceSymbol.DeviceW, 32, DeviceSymbol.DeviceG, 0), ToVar(DeviceSymbol.DeviceKDouble, 7), ToVar(DeviceSymbol.DeviceW, 60, DeviceSymbol.DeviceG, 0));

            // W40:G0 becomes the start of the 4-word entry, W4:G0 plus 4 times W13. W42, W44 and
            // W46 point at its words 1, 2 and 3, so the pointers W40 to W46 cover all four words
            // in order.
            GenMil(ref aMils, "*", ToVar(DeviceSymbol.DeviceW, 13), ToVar(DeviceSymbol.DeviceK, 4), ToVar(DeviceSymbol.DeviceW, 40, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "D+", ToVar(DeviceSymbol.DeviceW, 4, DeviceSymbol.DeviceG, 0), ToVar(DeviceSymbol.DeviceW, 40, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "D+", ToVar(DeviceSymbol.DeviceW, 40, DeviceSymbol.DeviceG, 0), ToVar(DeviceSymbol.DeviceKDouble, 1), ToVar(DeviceSymbol.DeviceW, 42, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "D+", ToVar(DeviceSymbol.DeviceW, 40, DeviceSymbol.DeviceG, 0), ToVar(DeviceSymbol.DeviceKDouble, 2), ToVar(DeviceSymbol.DeviceW, 44, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "D+", ToVar(DeviceSymbol.DeviceW, 40, DeviceSymbol.DeviceG, 0), ToVar(DeviceSymbol.DeviceKDouble, 3), ToVar(DeviceSymbol.DeviceW, 46, DeviceSymbol.DeviceG, 0));

            GenMil(ref aMils, "MOV", ToVar(DeviceSymbol.DeviceK, 0), ToVar(DeviceSymbol.DeviceW, 68, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "MOV", ToVar("@", DeviceSymbol.DeviceW, 8, DeviceSymbol.DeviceG, 0), ToVar(DeviceSymbol.DeviceW, 6, DeviceSymbol.DeviceG, 0));

            // Sets one class bit in W68:G0 from W6:G0. Bit 1 is for 1 to 8, 10 to 12, 14, 16 or
            // 24. Bit 2 is for 15, bit 3 for 13, and bit 4 for 9 or 18. Because of the ORB, 11
            // takes bit 1 and 9 takes bit 4, while 0 matches nothing here.
            GenMil(ref aMils, "LD<=", ToVar(DeviceSymbol.DeviceK, 1), ToVar(DeviceSymbol.DeviceW, 6, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "AND<=", ToVar(DeviceSymbol.DeviceW, 6, DeviceSymbol.DeviceG, 0), ToVar(DeviceSymbol.DeviceK, 8));
            GenMil(ref aMils, "LD<=", ToVar(DeviceSymbol.DeviceK, 10), ToVar(DeviceSymbol.DeviceW, 6, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "AND<=", ToVar(DeviceSymbol.DeviceW, 6, DeviceSymbol.DeviceG, 0), ToVar(DeviceSymbol.DeviceK, 12));
            GenMil(ref aMils, "ORB");
            GenMil(ref aMils, "OR=", ToVar(DeviceSymbol.DeviceK, 14), ToVar(DeviceSymbol.DeviceW, 6, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "OR=", ToVar(DeviceSymbol.DeviceK, 16), ToVar(DeviceSymbol.DeviceW, 6, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "OR=", ToVar(DeviceSymbol.DeviceK, 24), ToVar(DeviceSymbol.DeviceW, 6, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "SET", ToVar(DeviceSymbol.DeviceW, 68, DeviceSymbol.DeviceG, 0, 1));
            GenMil(ref aMils, "LD=", ToVar(DeviceSymbol.DeviceK, 15), ToVar(DeviceSymbol.DeviceW, 6, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "SET", ToVar(DeviceSymbol.DeviceW, 68, DeviceSymbol.DeviceG, 0, 2));

            GenMil(ref aMils, "LD=", ToVar(DeviceSymbol.DeviceK, 13), ToVar(DeviceSymbol.DeviceW, 6, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "SET", ToVar(DeviceSymbol.DeviceW, 68, DeviceSymbol.DeviceG, 0, 3));
            GenMil(ref aMils, "LD=", ToVar(DeviceSymbol.DeviceK, 9), ToVar(DeviceSymbol.DeviceW, 6, DeviceSymbol.DeviceG, 0));

            GenMil(ref aMils, "OR=", ToVar(DeviceSymbol.DeviceK, 18), ToVar(DeviceSymbol.DeviceW, 6, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "SET", ToVar(DeviceSymbol.DeviceW, 68, DeviceSymbol.DeviceG, 0, 4));

            // Bit 5 is for 128 to 136, 256 or 272. Bit 6 is for 17 or 19 to 22, bit 7 for 23, and
            // bit 8 for 257 or 273. The ranges do not overlap, so a value sets at most one class
            // bit, and a value such as 25 or 100 sets none.
            GenMil(ref aMils, "LD<=", ToVar(DeviceSymbol.DeviceK, 128), ToVar(DeviceSymbol.DeviceW, 6, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "AND<=", ToVar(DeviceSymbol.DeviceW, 6, DeviceSymbol.DeviceG, 0), ToVar(DeviceSymbol.DeviceK, 136));
            GenMil(ref aMils, "OR=", ToVar(DeviceSymbol.DeviceK, 256), ToVar(DeviceSymbol.DeviceW, 6, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "OR=", ToVar(DeviceSymbol.DeviceK, 272), ToVar(DeviceSymbol.DeviceW, 6, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "SET", ToVar(DeviceSymbol.DeviceW, 68, DeviceSymbol.DeviceG, 0, 5));
            GenMil(ref aMils, "LD=", ToVar(DeviceSymbol.DeviceK, 17), ToVar(DeviceSymbol.DeviceW, 6, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "OR=", ToVar(DeviceSymbol.DeviceK, 19), ToVar(DeviceSymbol.DeviceW, 6, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "OR=", ToVar(DeviceSymbol.DeviceK, 20), ToVar(DeviceSymbol.DeviceW, 6, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "OR=", ToVar(DeviceSymbol.DeviceK, 21), ToVar(DeviceSymbol.DeviceW, 6, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "OR=", ToVar(DeviceSymbol.DeviceK, 22), ToVar(DeviceSymbol.DeviceW, 6, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "SET", ToVar(DeviceSymbol.DeviceW, 68, DeviceSymbol.DeviceG, 0, 6));
            GenMil(ref aMils, "LD=", ToVar(DeviceSymbol.DeviceK, 23), ToVar(DeviceSymbol.DeviceW, 6, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "SET", ToVar(DeviceSymbol.DeviceW, 68, DeviceSymbol.DeviceG, 0, 7));
            GenMil(ref aMils, "LD=", ToVar(DeviceSymbol.DeviceK, 257), ToVar(DeviceSymbol.DeviceW, 6, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "OR=", ToVar(DeviceSymbol.DeviceK, 273), ToVar(DeviceSymbol.DeviceW, 6, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "SET", ToVar(DeviceSymbol.DeviceW, 68, DeviceSymbol.DeviceG, 0, 8));

            // For each class bit, the instructions under that LD copy record words into the 8-word
            // entry through the pointers. DMOV moves two words and MOV one. Which record offsets
            // land in entry words 0, 2, 4 and 6 depends on the class. For example, class 1 copies
            // record +11, +13 and +15, and class 4 copies +13, +15 and +17 plus +27.
            GenMil(ref aMils, "LD", ToVar(DeviceSymbol.DeviceW, 68, DeviceSymbol.DeviceG, 0, 1));

            GenMil(ref aMils, "DMOV", ToVar("@", DeviceSymbol.DeviceW, 16, DeviceSymbol.DeviceG, 0), ToVar("@", DeviceSymbol.DeviceW, 32, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "DMOV", ToVar("@", DeviceSymbol.DeviceW, 18, DeviceSymbol.DeviceG, 0), ToVar("@", DeviceSymbol.DeviceW, 34, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "DMOV", ToVar("@", DeviceSymbol.DeviceW, 20, DeviceSymbol.DeviceG, 0), ToVar("@", DeviceSymbol.DeviceW, 36, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "LD", ToVar(DeviceSymbol.DeviceW, 68, DeviceSymbol.DeviceG, 0, 2));

            GenMil(ref aMils, "DMOV", ToVar("@", DeviceSymbol.DeviceW, 16, DeviceSymbol.DeviceG, 0), ToVar("@", DeviceSymbol.DeviceW, 32, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "DMOV", ToVar("@", DeviceSymbol.DeviceW, 20, DeviceSymbol.DeviceG, 0), ToVar("@", DeviceSymbol.DeviceW, 34, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "DMOV", ToVar("@", DeviceSymbol.DeviceW, 22, DeviceSymbol.DeviceG, 0), ToVar("@", DeviceSymbol.DeviceW, 36, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "DMOV", ToVar("@", DeviceSymbol.DeviceW, 24, DeviceSymbol.DeviceG, 0), ToVar("@", DeviceSymbol.DeviceW, 38, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "LD", ToVar(DeviceSymbol.DeviceW, 68, DeviceSymbol.DeviceG, 0, 3));

            GenMil(ref aMils, "DMOV", ToVar("@", DeviceSymbol.DeviceW, 16, DeviceSymbol.DeviceG, 0), ToVar("@", DeviceSymbol.DeviceW, 32, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "DMOV", ToVar("@", DeviceSymbol.DeviceW, 18, DeviceSymbol.DeviceG, 0), ToVar("@", DeviceSymbol.DeviceW, 34, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "MOV", ToVar("@", DeviceSymbol.DeviceW, 28, DeviceSymbol.DeviceG, 0), ToVar("@", DeviceSymbol.DeviceW, 36, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "LD", ToVar(DeviceSymbol.DeviceW, 68, DeviceSymbol.DeviceG, 0, 4));

            GenMil(ref aMils, "DMOV", ToVar("@", DeviceSymbol.DeviceW, 18, DeviceSymbol.DeviceG, 0), ToVar("@", DeviceSymbol.DeviceW, 32, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "DMOV", ToVar("@", DeviceSymbol.DeviceW, 20, DeviceSymbol.DeviceG, 0), ToVar("@", DeviceSymbol.DeviceW, 34, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "DMOV", ToVar("@", DeviceSymbol.DeviceW, 22, DeviceSymbol.DeviceG, 0), ToVar("@", DeviceSymbol.DeviceW, 36, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "MOV", ToVar("@", DeviceSymbol.DeviceW, 26, DeviceSymbol.DeviceG, 0), ToVar("@", DeviceSymbol.DeviceW, 38, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "MOV", ToVar("@", DeviceSymbol.DeviceW, 58, DeviceSymbol.DeviceG, 0), ToVar("@", DeviceSymbol.DeviceW, 60, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "LD", ToVar(DeviceSymbol.DeviceW, 68, DeviceSymbol.DeviceG, 0, 5));

            GenMil(ref aMils, "DMOV", ToVar("@", DeviceSymbol.DeviceW, 22, DeviceSymbol.DeviceG, 0), ToVar("@", DeviceSymbol.DeviceW, 32, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "DMOV", ToVar("@", DeviceSymbol.DeviceW, 24, DeviceSymbol.DeviceG, 0), ToVar("@", DeviceSymbol.DeviceW, 34, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "DMOV", ToVar("@", DeviceSymbol.DeviceW, 26, DeviceSymbol.DeviceG, 0), ToVar("@", DeviceSymbol.DeviceW, 36, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "MOV", ToVar("@", DeviceSymbol.DeviceW, 16, DeviceSymbol.DeviceG, 0), ToVar("@", DeviceSymbol.DeviceW, 38, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "LD", ToVar(DeviceSymbol.DeviceW, 68, DeviceSymbol.DeviceG, 0, 6));

            GenMil(ref aMils, "DMOV", ToVar("@", DeviceSymbol.DeviceW, 16, DeviceSymbol.DeviceG, 0), ToVar("@", DeviceSymbol.DeviceW, 32, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "DMOV", ToVar("@", DeviceSymbol.DeviceW, 18, DeviceSymbol.DeviceG, 0), ToVar("@", DeviceSymbol.DeviceW, 34, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "DMOV", ToVar("@", DeviceSymbol.DeviceW, 20, DeviceSymbol.DeviceG, 0), ToVar("@", DeviceSymbol.DeviceW, 36, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "DMOV", ToVar("@", DeviceSymbol.DeviceW, 54, DeviceSymbol.DeviceG, 0), ToVar("@", DeviceSymbol.DeviceW, 38, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "LD", ToVar(DeviceSymbol.DeviceW, 68, DeviceSymbol.DeviceG, 0, 7));

            GenMil(ref aMils, "DMOV", ToVar("@", DeviceSymbol.DeviceW, 16, DeviceSymbol.DeviceG, 0), ToVar("@", DeviceSymbol.DeviceW, 32, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "DMOV", ToVar("@", DeviceSymbol.DeviceW, 20, DeviceSymbol.DeviceG, 0), ToVar("@", DeviceSymbol.DeviceW, 34, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "DMOV", ToVar("@", DeviceSymbol.DeviceW, 54, DeviceSymbol.DeviceG, 0), ToVar("@", DeviceSymbol.DeviceW, 36, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "MOV", ToVar("@", DeviceSymbol.DeviceW, 18, DeviceSymbol.DeviceG, 0), ToVar("@", DeviceSymbol.DeviceW, 38, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "MOV", ToVar("@", DeviceSymbol.DeviceW, 30, DeviceSymbol.DeviceG, 0), ToVar("@", DeviceSymbol.DeviceW, 60, DeviceSymbol.DeviceG, 0));

            // Derived bits follow. Bit 10 is on when neither class 6 nor class 7 is set. Bit 11 is
            // on when neither class 5 nor class 8 is set. Bit 12 is bit 10 without class 8. These
            // choose which source feeds 4-word entry words 2 and 3 below.
            GenMil(ref aMils, "LDI", ToVar(DeviceSymbol.DeviceW, 68, DeviceSymbol.DeviceG, 0, 6));
            GenMil(ref aMils, "ANI", ToVar(DeviceSymbol.DeviceW, 68, DeviceSymbol.DeviceG, 0, 7));
            GenMil(ref aMils, "OUT", ToVar(DeviceSymbol.DeviceW, 68, DeviceSymbol.DeviceG, 0, 10));
            GenMil(ref aMils, "LDI", ToVar(DeviceSymbol.DeviceW, 68, DeviceSymbol.DeviceG, 0, 5));
            GenMil(ref aMils, "ANI", ToVar(DeviceSymbol.DeviceW, 68, DeviceSymbol.DeviceG, 0, 8));
            GenMil(ref aMils, "OUT", ToVar(DeviceSymbol.DeviceW, 68, DeviceSymbol.DeviceG, 0, 11));
            GenMil(ref aMils, "LD", ToVar(DeviceSymbol.DeviceW, 68, DeviceSymbol.DeviceG, 0, 10));
            GenMil(ref aMils, "ANI", ToVar(DeviceSymbol.DeviceW, 68, DeviceSymbol.DeviceG, 0, 8));
            GenMil(ref aMils, "OUT", ToVar(DeviceSymbol.DeviceW, 68, DeviceSymbol.DeviceG, 0, 12));

            // The main condition needs W23 bit 2 or bit 3 and at least one class bit from 1 to 8.
            // A record whose class word matched no range is skipped by every copy and comparison
            // that follows.
            GenMil(ref aMils, "LD", ToVar(DeviceSymbol.DeviceW, 23, 2));
            GenMil(ref aMils, "OR", ToVar(DeviceSymbol.DeviceW, 23, 3));
            GenMil(ref aMils, "LD", ToVar(DeviceSymbol.DeviceW, 68, DeviceSymbol.DeviceG, 0, 1));
            GenMil(ref aMils, "OR", ToVar(DeviceSymbol.DeviceW, 68, DeviceSymbol.DeviceG, 0, 2));
            GenMil(ref aMils, "OR", ToVar(DeviceSymbol.DeviceW, 68, DeviceSymbol.DeviceG, 0, 3));
            GenMil(ref aMils, "OR", ToVar(DeviceSymbol.DeviceW, 68, DeviceSymbol.DeviceG, 0, 4));
            GenMil(ref aMils, "OR", ToVar(DeviceSymbol.DeviceW, 68, DeviceSymbol.DeviceG, 0, 5));
            GenMil(ref aMils, "OR", ToVar(DeviceSymbol.DeviceW, 68, DeviceSymbol.DeviceG, 0, 6));
            GenMil(ref aMils, "OR", ToVar(DeviceSymbol.DeviceW, 68, DeviceSymbol.DeviceG, 0, 7));
            GenMil(ref aMils, "OR", ToVar(DeviceSymbol.DeviceW, 68, DeviceSymbol.DeviceG, 0, 8));
            GenMil(ref aMils, "ANB");

            // While W14.0 is off, before the first full walk of all records ends, entry words are
            // filled without any change check. Words 0 and 1 come from the record words pointed to
            // by W12 and W14. Word 3 is filled according to bits 12, 10 and 8, and word 2
            // according to bits 11, 5 and 8.
            GenMil(ref aMils, "MPS");
            GenMil(ref aMils, "ANI", ToVar(DeviceSymbol.DeviceW, 14, 0));
            GenMil(ref aMils, "MOV", ToVar("@", DeviceSymbol.DeviceW, 12, DeviceSymbol.DeviceG, 0), ToVar("@", DeviceSymbol.DeviceW, 40, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "MOV", ToVar("@", DeviceSymbol.DeviceW, 14, DeviceSymbol.DeviceG, 0), ToVar("@", DeviceSymbol.DeviceW, 42, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "MPS");
            GenMil(ref aMils, "AND", ToVar(DeviceSymbol.DeviceW, 68, DeviceSymbol.DeviceG, 0, 12));
            GenMil(ref aMils, "MOV", ToVar("@", DeviceSymbol.DeviceW, 48, DeviceSymbol.DeviceG, 0), ToVar("@", DeviceSymbol.DeviceW, 46, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "MRD");
            GenMil(ref aMils, "ANI", ToVar(DeviceSymbol.DeviceW, 68, DeviceSymbol.DeviceG, 0, 10));
            GenMil(ref aMils, "RST__16", ToVar("@", DeviceSymbol.DeviceW, 46, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "WOR", ToVar("@", DeviceSymbol.DeviceW, 48, DeviceSymbol.DeviceG, 0), ToVar("@", DeviceSymbol.DeviceW, 52, DeviceSymbol.DeviceG, 0), ToVar("@", DeviceSymbol.DeviceW, 46, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "MRD");
            GenMil(ref aMils, "AND", ToVar(DeviceSymbol.DeviceW, 68, DeviceSymbol.DeviceG, 0, 8));
            GenMil(ref aMils, "MOV", ToVar("@", DeviceSymbol.DeviceW, 62, DeviceSymbol.DeviceG, 0), ToVar("@", DeviceSymbol.DeviceW, 46, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "MRD");
            GenMil(ref aMils, "AND", ToVar(DeviceSymbol.DeviceW, 68, DeviceSymbol.DeviceG, 0, 11));
            GenMil(ref aMils, "MOV", ToVar("@", DeviceSymbol.DeviceW, 30, DeviceSymbol.DeviceG, 0), ToVar("@", DeviceSymbol.DeviceW, 44, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "MRD");
            GenMil(ref aMils, "AND", ToVar(DeviceSymbol.DeviceW, 68, DeviceSymbol.DeviceG, 0, 5));
            GenMil(ref aMils, "MOV", ToVar("@", DeviceSymbol.DeviceW, 16, DeviceSymbol.DeviceG, 0), ToVar("@", DeviceSymbol.DeviceW, 44, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "MPP");
            GenMil(ref aMils, "AND", ToVar(DeviceSymbol.DeviceW, 68, DeviceSymbol.DeviceG, 0, 8));
            GenMil(ref aMils, "MOV", ToVar("@", DeviceSymbol.DeviceW, 64, DeviceSymbol.DeviceG, 0), ToVar("@", DeviceSymbol.DeviceW, 44, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "MPP");
            GenMil(ref aMils, "AND", ToVar(DeviceSymbol.DeviceW, 14, 5));
            GenMil(ref aMils, "ANI", ToVar(DeviceSymbol.DeviceW, 14, 1));
            GenMil(ref aMils, "AND<", ToVar(DeviceSymbol.DeviceW, 97, DeviceSymbol.DeviceG, 0), ToVar(DeviceSymbol.DeviceK, 4));

            GenMil(ref aMils, "MPS");
            GenMil(ref aMils, "ANI", ToVar(DeviceSymbol.DeviceW, 68, DeviceSymbol.DeviceG, 0, 10));
            GenMil(ref aMils, "RST__16", ToVar(DeviceSymbol.DeviceW, 56, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "WOR", ToVar("@", DeviceSymbol.DeviceW, 48, DeviceSymbol.DeviceG, 0), ToVar("@", DeviceSymbol.DeviceW, 52, DeviceSymbol.DeviceG, 0), ToVar(DeviceSymbol.DeviceW, 56, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "MPP");
            GenMil(ref aMils, "TEST", ToVar("@", DeviceSymbol.DeviceW, 66, DeviceSymbol.DeviceG, 0), ToVar(DeviceSymbol.DeviceK, 15), ToVar(DeviceSymbol.DeviceW, 68, DeviceSymbol.DeviceG, 0, 13));

            // Bit 9 is set when the main condition holds and bit 13 is on, or any source word
            // differs from its entry word. Entry words 0 and 1 are checked for every class. Word 3
            // is checked against the class-12, not-10 or class-8 source, and word 2 against the
            // class-11, 5 or 8 source. Each LD…ORB pair adds one alternative, and the final ANB
            // ties them to the condition chain.
            GenMil(ref aMils, "LD", ToVar(DeviceSymbol.DeviceW, 68, DeviceSymbol.DeviceG, 0, 13));
            GenMil(ref aMils, "OR<>", ToVar("@", DeviceSymbol.DeviceW, 12, DeviceSymbol.DeviceG, 0), ToVar("@", DeviceSymbol.DeviceW, 40, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "OR<>", ToVar("@", DeviceSymbol.DeviceW, 14, DeviceSymbol.DeviceG, 0), ToVar("@", DeviceSymbol.DeviceW, 42, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "LD", ToVar(DeviceSymbol.DeviceW, 68, DeviceSymbol.DeviceG, 0, 12));
            GenMil(ref aMils, "AND<>", ToVar("@", DeviceSymbol.DeviceW, 48, DeviceSymbol.DeviceG, 0), ToVar("@", DeviceSymbol.DeviceW, 46, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "ORB");
            GenMil(ref aMils, "LDI", ToVar(DeviceSymbol.DeviceW, 68, DeviceSymbol.DeviceG, 0, 10));
            GenMil(ref aMils, "AND<>", ToVar(DeviceSymbol.DeviceW, 56, DeviceSymbol.DeviceG, 0), ToVar("@", DeviceSymbol.DeviceW, 46, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "ORB");
            GenMil(ref aMils, "LD", ToVar(DeviceSymbol.DeviceW, 68, DeviceSymbol.DeviceG, 0, 8));
            GenMil(ref aMils, "AND<>", ToVar("@", DeviceSymbol.DeviceW, 62, DeviceSymbol.DeviceG, 0), ToVar("@", DeviceSymbol.DeviceW, 46, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "ORB");

            GenMil(ref aMils, "LD", ToVar(DeviceSymbol.DeviceW, 68, DeviceSymbol.DeviceG, 0, 11));
            GenMil(ref aMils, "AND<>", ToVar("@", DeviceSymbol.DeviceW, 30, DeviceSymbol.DeviceG, 0), ToVar("@", DeviceSymbol.DeviceW, 44, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "ORB");
            GenMil(ref aMils, "LD", ToVar(DeviceSymbol.DeviceW, 68, DeviceSymbol.DeviceG, 0, 5));
            GenMil(ref aMils, "AND<>", ToVar("@", DeviceSymbol.DeviceW, 16, DeviceSymbol.DeviceG, 0), ToVar("@", DeviceSymbol.DeviceW, 44, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "ORB");
            GenMil(ref aMils, "LD", ToVar(DeviceSymbol.DeviceW, 68, DeviceSymbol.DeviceG, 0, 8));
            GenMil(ref aMils, "AND<>", ToVar("@", DeviceSymbol.DeviceW, 64, DeviceSymbol.DeviceG, 0), ToVar("@", DeviceSymbol.DeviceW, 44, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "ORB");
            GenMil(ref aMils, "ANB");

            GenMil(ref aMils, "OUT", ToVar(DeviceSymbol.DeviceW, 68, DeviceSymbol.DeviceG, 0, 9));

            GenMil(ref aMils, "LD", ToVar(DeviceSymbol.DeviceW, 68, DeviceSymbol.DeviceG, 0, 9));
            GenMil(ref aMils, "MOV", ToVar("@", DeviceSymbol.DeviceW, 12, DeviceSymbol.DeviceG, 0), ToVar("@", DeviceSymbol.DeviceW, 40, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "MOV", ToVar("@", DeviceSymbol.DeviceW, 14, DeviceSymbol.DeviceG, 0), ToVar("@", DeviceSymbol.DeviceW, 42, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "MPS");
            GenMil(ref aMils, "AND", ToVar(DeviceSymbol.DeviceW, 68, DeviceSymbol.DeviceG, 0, 12));
            GenMil(ref aMils, "MOV", ToVar("@", DeviceSymbol.DeviceW, 48, DeviceSymbol.DeviceG, 0), ToVar("@", DeviceSymbol.DeviceW, 46, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "MRD");
            GenMil(ref aMils, "ANI", ToVar(DeviceSymbol.DeviceW, 68, DeviceSymbol.DeviceG, 0, 10));
            GenMil(ref aMils, "MOV", ToVar(DeviceSymbol.DeviceW, 56, DeviceSymbol.DeviceG, 0), ToVar("@", DeviceSymbol.DeviceW, 46, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "MRD");
            GenMil(ref aMils, "AND", ToVar(DeviceSymbol.DeviceW, 68, DeviceSymbol.DeviceG, 0, 8));
            GenMil(ref aMils, "MOV", ToVar("@", DeviceSymbol.DeviceW, 62, DeviceSymbol.DeviceG, 0), ToVar("@", DeviceSymbol.DeviceW, 46, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "MRD");
            GenMil(ref aMils, "AND", ToVar(DeviceSymbol.DeviceW, 68, DeviceSymbol.DeviceG, 0, 11));
            GenMil(ref aMils, "MOV", ToVar("@", DeviceSymbol.DeviceW, 30, DeviceSymbol.DeviceG, 0), ToVar("@", DeviceSymbol.DeviceW, 44, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "MRD");
            GenMil(ref aMils, "AND", ToVar(DeviceSymbol.DeviceW, 68, DeviceSymbol.DeviceG, 0, 5));
            GenMil(ref aMils, "MOV", ToVar("@", DeviceSymbol.DeviceW, 16, DeviceSymbol.DeviceG, 0), ToVar("@", DeviceSymbol.DeviceW, 44, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "MRD");
            GenMil(ref aMils, "AND", ToVar(DeviceSymbol.DeviceW, 68, DeviceSymbol.DeviceG, 0, 8));
            GenMil(ref aMils, "MOV", ToVar("@", DeviceSymbol.DeviceW, 64, DeviceSymbol.DeviceG, 0), ToVar("@", DeviceSymbol.DeviceW, 44, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "MPP");

            // Still on bit 9, 97 words from the record start are copied to the slot for W97:G0. M6
            // is loaded with W97:G0 times 97 just before the BMOV whose destination carries the G
            // 6 qualifier, and then the count is incremented. Example: W97:G0 = 2 gives 194.
            GenMil(ref aMils, "*", ToVar(DeviceSymbol.DeviceW, 97, DeviceSymbol.DeviceG, 0), ToVar(DeviceSymbol.DeviceK, 97), ToVar(DeviceSymbol.DeviceW, 50, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "MOV", ToVar(DeviceSymbol.DeviceW, 50, DeviceSymbol.DeviceG, 0), ToVar(DeviceSymbol.DeviceM, 6));
            GenMil(ref aMils, "BMOV", ToVar("@", DeviceSymbol.DeviceW, 10, DeviceSymbol.DeviceG, 0), ToVar(DeviceSymbol.DeviceW, 332, DeviceSymbol.DeviceG, 6), ToVar(DeviceSymbol.DeviceK, 97));
            GenMil(ref aMils, "INC", ToVar(DeviceSymbol.DeviceW, 97, DeviceSymbol.DeviceG, 0));
            // The flag taken from bit 15 of the record's last word is cleared after use, so one
            // setting of that bit causes one copy.
            GenMil(ref aMils, "LD", ToVar(DeviceSymbol.DeviceW, 68, DeviceSymbol.DeviceG, 0, 13));
            GenMil(ref aMils, "BRST", ToVar("@", DeviceSymbol.DeviceW, 66, DeviceSymbol.DeviceG, 0), ToVar(DeviceSymbol.DeviceK, 15));

            // Advances the record index every pass. When W13 reaches W151, or is below 0, it is
            // reset to 0, so the walk restarts at record 0. Example: W151 = 5 and a cap of 2 give
            // passes over 0–1 and 2–3, then over 4 with the loop count at 1, and W13 wraps.
            GenMil(ref aMils, "LD", ToVar(DeviceSymbol.DeviceS, 400));
            GenMil(ref aMils, "INC", ToVar(DeviceSymbol.DeviceW, 13));
            GenMil(ref aMils, "LD>=", ToVar(DeviceSymbol.DeviceW, 13), ToVar(DeviceSymbol.DeviceW, 151));
            GenMil(ref aMils, "OR<", ToVar(DeviceSymbol.DeviceW, 13), ToVar(DeviceSymbol.DeviceK, 0));
            GenMil(ref aMils, "RST__16", ToVar(DeviceSymbol.DeviceW, 13));

            GenMil(ref aMils, "LD", ToVar(DeviceSymbol.DeviceW, 23, 2));
            GenMil(ref aMils, "OR", ToVar(DeviceSymbol.DeviceW, 23, 3));
            GenMil(ref aMils, "ANB");

            GenMil(ref aMils, "SET", ToVar(DeviceSymbol.DeviceW, 14, 0));
            GenMil(ref aMils, "NEXT");

            GenMil(ref aMils, "LD", ToVar(DeviceSymbol.DeviceS, 400));
            GenMil(ref aMils, "RST", ToVar(DeviceSymbol.DeviceW, 68, DeviceSymbol.DeviceG, 0, 9));
            GenMil(ref aMils, "LD", ToVar(DeviceSymbol.DeviceW, 23, 2));
            GenMil(ref aMils, "OR", ToVar(DeviceSymbol.DeviceW, 23, 3));
            GenMil(ref aMils, "AND", ToVar(DeviceSymbol.DeviceW, 14, 5));
            GenMil(ref aMils, "ANI", ToVar(DeviceSymbol.DeviceW, 14, 1));
            GenMil(ref aMils, "WAND", ToVar(DeviceSymbol.DeviceS, 1630, DeviceSymbol.DeviceDigit, 4), ToVar(DeviceSymbol.DeviceH, 49), ToVar(DeviceSymbol.DeviceW, 98, DeviceSymbol.DeviceG, 0));
            // There are two send cases. If at least one block is buffered, W102:G0 is cleared and
            // bit 9 is set. If none is buffered, a send still happens when W14.4 is on or the
            // masked bits differ from W1420, and W102:G0 is then set to 1.
            GenMil(ref aMils, "MPS");
            GenMil(ref aMils, "AND>=", ToVar(DeviceSymbol.DeviceW, 97, DeviceSymbol.DeviceG, 0), ToVar(DeviceSymbol.DeviceK, 1));
            GenMil(ref aMils, "RST__16", ToVar(DeviceSymbol.DeviceW, 102, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "SET", ToVar(DeviceSymbol.DeviceW, 68, DeviceSymbol.DeviceG, 0, 9));
            GenMil(ref aMils, "MRD");
            GenMil(ref aMils, "AND=", ToVar(DeviceSymbol.DeviceW, 97, DeviceSymbol.DeviceG, 0), ToVar(DeviceSymbol.DeviceK, 0));
            GenMil(ref aMils, "LD", ToVar(DeviceSymbol.DeviceW, 14, 4));
            GenMil(ref aMils, "OR<>", ToVar(DeviceSymbol.DeviceW, 1420), ToVar(DeviceSymbol.DeviceW, 98, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "ANB");
            GenMil(ref aMils, "MOV", ToVar(DeviceSymbol.DeviceK, 1), ToVar(DeviceSymbol.DeviceW, 102, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "SET", ToVar(DeviceSymbol.DeviceW, 68, DeviceSymbol.DeviceG, 0, 9));
            GenMil(ref aMils, "MPP");

            GenMil(ref aMils, "AND", ToVar(DeviceSymbol.DeviceW, 68, DeviceSymbol.DeviceG, 0, 9));

            GenMil(ref aMils, "*", ToVar(DeviceSymbol.DeviceW, 97, DeviceSymbol.DeviceG, 0), ToVar(DeviceSymbol.DeviceK, 97), ToVar(DeviceSymbol.DeviceW, 0, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "MOV", ToVar(DeviceSymbol.DeviceW, 0, DeviceSymbol.DeviceG, 0), ToVar(DeviceSymbol.DeviceW, 100, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "+", ToVar(DeviceSymbol.DeviceK, 32), ToVar(DeviceSymbol.DeviceW, 100, DeviceSymbol.DeviceG, 0));

            // Fills the words after the length. W101:G0 takes the constant H 22608 and W103:G0
            // takes W136. W104:G0 and W105:G0 take W137 and W138 through DMOV, and W106:G0 takes
            // the S1630 bits masked by H 61.
            GenMil(ref aMils, "MOV", ToVar(DeviceSymbol.DeviceH, 22608), ToVar(DeviceSymbol.DeviceW, 101, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "MOV", ToVar(DeviceSymbol.DeviceW, 136), ToVar(DeviceSymbol.DeviceW, 103, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "DMOV", ToVar(DeviceSymbol.DeviceW, 137), ToVar(DeviceSymbol.DeviceW, 104, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "WAND", ToVar(DeviceSymbol.DeviceS, 1630, DeviceSymbol.DeviceDigit, 4), ToVar(DeviceSymbol.DeviceH, 61), ToVar(DeviceSymbol.DeviceW, 106, DeviceSymbol.DeviceG, 0));

            // W15 is copied into M4 and shifted right by 4 bits again, before the send branches.
            // MPS saves the send condition so that both the W23 bit 2 and bit 3 branches start
            // from it.
            GenMil(ref aMils, "MOV", ToVar(DeviceSymbol.DeviceW, 15), ToVar(DeviceSymbol.DeviceM, 4));
            GenMil(ref aMils, "SFR", ToVar(DeviceSymbol.DeviceM, 4), ToVar(DeviceSymbol.DeviceK, 4));
            GenMil(ref aMils, "MPS");

            if (IsModeRedundant()) {
                GenMil(ref aMils, "LD", ToVar(DeviceSymbol.DeviceS, 1630));
                GenMil(ref aMils, "OR", ToVar(DeviceSymbol.DeviceS, 1634));
                GenMil(ref aMils, "ANB");
                GenMil(ref aMils, "MPS");
            }

            // With W23 bit 2, the length word is copied to W33 and GP.SEND is issued. Its operands
            // are U0 with G4, the ZR word from GetZRDevice(24), the block length word and the ZR
            // word from GetZRDevice(14) with 2.
            GenMil(ref aMils, "AND", ToVar(DeviceSymbol.DeviceW, 23, 2));
            GenMil(ref aMils, "MOV", ToVar(DeviceSymbol.DeviceW, 100, DeviceSymbol.DeviceG, 0), ToVar(DeviceSymbol.DeviceW, 33));

            GenMil(ref aMils, "GP.SEND", ToVar(DeviceSymbol.DeviceU, 0, DeviceSymbol.DeviceG, 4), ToVar(DeviceSymbol.DeviceZR, m_processKey.GetZRDevice(24)), ToVar(DeviceSymbol.DeviceW, 100, DeviceSymbol.DeviceG, 0), ToVar(DeviceSymbol.DeviceZR, m_processKey.GetZRDevice(14), 2));

            if (IsModeRedundant()) {
                GenMil(ref aMils, "MPP");
            } else {
                GenMil(ref aMils, "MRD");
            }

            // With W23 bit 3, the length is doubled into W99:G0. Example: 323 becomes 646. The
            // instruction named by m_processKey.EvEtherSendInstruction is then issued with the
            // unit address, the channel in W26, the same two ZR words and this doubled length.
            GenMil(ref aMils, "AND", ToVar(DeviceSymbol.DeviceW, 23, 3));
            GenMil(ref aMils, "*", ToVar(DeviceSymbol.DeviceW, 100, DeviceSymbol.DeviceG, 0), ToVar(DeviceSymbol.DeviceK, 2), ToVar(DeviceSymbol.DeviceW, 0, DeviceSymbol.DeviceG, 0));
            GenMil(ref aMils, "MOV", ToVar(DeviceSymbol.DeviceW, 0, DeviceSymbol.DeviceG, 0), ToVar(DeviceSymbol.DeviceW, 99, DeviceSymbol.DeviceG, 0));

            GenMil(ref aMils, m_processKey.EvEtherSendInstruction, m_processKey.NetworkUnitAddress, ToVar(DeviceSymbol.DeviceW, 26), ToVar(DeviceSymbol.DeviceZR, m_processKey.GetZRDevice(24)), ToVar(DeviceSymbol.DeviceW, 99, DeviceSymbol.DeviceG, 0), ToVar(DeviceSymbol.DeviceZR, m_processKey.GetZRDevice(14), 2));
            GenMil(ref aMils, "MPP");

            GenMil(ref aMils, "SET", ToVar(DeviceSymbol.DeviceW, 14, 1));
            GenMil(ref aMils, "RST", ToVar(DeviceSymbol.DeviceW, 14, 4));

            GenMil(ref aMils, "MOV", ToVar(DeviceSymbol.DeviceW, 98, DeviceSymbol.DeviceG, 0), ToVar(DeviceSymbol.DeviceW, 1420));
            // W14.2 or S1643 clears W14.1, which allows the next send.
            GenMil(ref aMils, "LD", ToVar(DeviceSymbol.DeviceW, 14, 2));
            GenMil(ref aMils, "OR", ToVar(DeviceSymbol.DeviceS, 1643));
            GenMil(ref aMils, "RST", ToVar(DeviceSymbol.DeviceW, 14, 1));

            GenMil(ref aMils, "LD", ToVar(DeviceSymbol.DeviceS, 400));
            GenMil(ref aMils, "+", ToVar(DeviceSymbol.DeviceF, 521), ToVar(DeviceSymbol.DeviceW, 806));
            GenMil(ref aMils, "/", ToVar(DeviceSymbol.DeviceW, 806), ToVar(DeviceSymbol.DeviceK, 1000), ToVar(DeviceSymbol.DeviceW, 809));
            GenMil(ref aMils, "+", ToVar(DeviceSymbol.DeviceW, 809), ToVar(DeviceSymbol.DeviceW, 804));

            GenMil(ref aMils, "MOV", ToVar(DeviceSymbol.DeviceW, 810), ToVar(DeviceSymbol.DeviceW, 806));
            // The quotient goes to W811:W812 and the remainder to W813:W814, and the remainder
            // restarts W804. Example: W804 = 2500 with a divisor of 1000 gives W811 = 2 and W804 =
            // 500. Any quotient above 0 sets W802 bit 0.
            GenMil(ref aMils, "MOV", ToVar(DeviceSymbol.DeviceF, 520), ToVar(DeviceSymbol.DeviceW, 807));
            GenMil(ref aMils, "D+", ToVar(DeviceSymbol.DeviceW, 807), ToVar(DeviceSymbol.DeviceW, 804));
            GenMil(ref aMils, "D/", ToVar(DeviceSymbol.DeviceW, 804), m_processKey.CycleSpeedFastMilliSec, ToVar(DeviceSymbol.DeviceW, 811));
            GenMil(ref aMils, "DMOV", ToVar(DeviceSymbol.DeviceW, 813), ToVar(DeviceSymbol.DeviceW, 804));
            GenMil(ref aMils, "ANDD>", ToVar(DeviceSymbol.DeviceW, 811), ToVar(DeviceSymbol.DeviceKDouble, 0));
            GenMil(ref aMils, "SET", ToVar(DeviceSymbol.DeviceW, 802, 0));
            GenMil(ref aMils, "LD", ToVar(DeviceSymbol.DeviceW, 802, 0));

            GenMil(ref aMils, "/", ToVar(DeviceSymbol.DeviceW, 803), m_processKey.CycleMultiplierMiddle, ToVar(DeviceSymbol.DeviceW, 815));
            GenMil(ref aMils, "/", ToVar(DeviceSymbol.DeviceW, 803), m_processKey.CycleMultiplierSlow, ToVar(DeviceSymbol.DeviceW, 817));

            // Returns the collected instructions as a new MilSequence; the list is handed over as
            // it is, so the returned order is exactly the GenMil call order.
            return new MilSequence() {
                Elements = aMils,
            };
        }
    }
}

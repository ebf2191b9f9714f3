/*
 * Unit tests for the core library's pure logic: encoding and decoding A4 frames with their CRC,
 * fixed- and variable-width bitmaps and their bit operations, and how an EEProm image places
 * nested structures at consecutive addresses and serialises them. The last class loads language
 * files from a temporary working directory, then checks the translation of a form's control and of
 * a bitmap's description. Every test builds its own objects. Only the language test depends on
 * shared process state, the current directory, which is why it sits in the serial "db" collection.
 */
using System;
using System.IO;
using System.Windows.Forms;
using CoreLib.Class;
using CoreLib.Connections;
using CoreLib.EEProm;
using Xunit;

namespace Program.Tests
{
    public class PacchettoA4Tests
    {
        [Fact]
        public void FrameRoundTripKeepsFieldsAndChecksCrc()
        {
            // Three data bytes give a 10-byte frame: five non-data bytes, the data, then a
            // two-byte CRC. Byte 3 holds the data length plus one (3 → 4).
            PacchettoA4 p = new PacchettoA4(0xAA, PacchettoA4.CmdCode.ACK, 1, 2, 3);
            byte[] raw = p.ToByteArray();
            Assert.Equal(5 + 3 + 2, raw.Length);
            Assert.Equal(4, raw[3]);

            ReciveStatus st;
            PacchettoA4 q = PacchettoA4.FromByteArray(0xAA, raw, out st);
            Assert.Equal(ReciveStatus.OK, st);
            Assert.Equal(PacchettoA4.CmdCode.ACK, q.Cmd);
            Assert.Equal(new byte[] { 1, 2, 3 }, q.Data);
            // The CRC covers every byte before it and is stored big-endian, high byte first and
            // low byte last.
            ushort crc = PacchettoA4.GetA4CRC(raw, 0, raw.Length - 2);
            Assert.Equal(raw[raw.Length - 2], (byte) (crc >> 8));
            Assert.Equal(raw[raw.Length - 1], (byte) (crc & 0xFF));
        }

        [Fact]
        public void ShortFrameLengthMismatchAndBadCrcAreRefused()
        {
            ReciveStatus st;
            // A six-byte array is refused with BAD_DATA rather than CRC_ERROR, so the status tells
            // malformed framing apart from a checksum mismatch.
            PacchettoA4.FromByteArray(0xAA, new byte[] { 0xAA, 0x16, 0x30, 1, 0x10, 0 }, out st);
            Assert.Equal(ReciveStatus.BAD_DATA, st);

            byte[] raw = new PacchettoA4(0xAA, PacchettoA4.CmdCode.ACK, 9).ToByteArray();
            // A length byte that disagrees with the one data byte present gives BAD_DATA. The CRC
            // no longer matches either, so the length check takes precedence.
            raw[3] = 5;
            PacchettoA4.FromByteArray(0xAA, raw, out st);
            Assert.Equal(ReciveStatus.BAD_DATA, st);

            raw = new PacchettoA4(0xAA, PacchettoA4.CmdCode.ACK, 9).ToByteArray();
            // Index 5 is the single data byte after the five non-data bytes. Flipping it leaves
            // the length consistent, so only the CRC comparison fails.
            raw[5] ^= 0xFF;
            PacchettoA4.FromByteArray(0xAA, raw, out st);
            Assert.Equal(ReciveStatus.CRC_ERROR, st);
        }
    }

    public class BitmapTests
    {
        [Fact]
        public void ValueIsTruncatedToTheWidthAndBitsFollowTheValue()
        {
            // IntValue is masked to 8 bits, so 0x1FF reads back as 0xFF. Bit 0 is the least
            // significant: 0x05 sets bits 0 and 2, and setting bit 7 adds 0x80 for 0x85.
            BITMAP8 b = new BITMAP8("x", "");
            b.IntValue = 0x1FF;
            Assert.Equal(0xFF, b.ToInt());
            b.IntValue = 0x05;
            Assert.True(b.GetAt(0));
            Assert.False(b.GetAt(1));
            Assert.True(b.GetAt(2));
            b.SetAt(7, true);
            Assert.Equal(0x85, b.IntValue);

            // Bytes are big-endian: 0x1234 gives {0x12, 0x34}. FromByteArray reads two bytes
            // starting at the offset, so the leading 0 is skipped.
            BITMAP16 w = new BITMAP16().FromInt(0x1234);
            Assert.Equal(new byte[] { 0x12, 0x34 }, w.ToByteArray());
            w.FromByteArray(new byte[] { 0, 0xAB, 0xCD }, 1);
            Assert.Equal(0xABCD, w.ToInt());

            // A 24-bit BITMAP_N holds three bytes, and byte index 0 is the most significant, so
            // writing 0x7F there yields 0x7F0000.
            BITMAP_N wide = new BITMAP_N(24);
            wide.SetByteAt(0x7F, 0);
            Assert.Equal(0x7F0000, wide.ToInt());
        }

        [Fact]
        public void AndOrNotKeepTheTypeAndCopyFromCrossesWidths()
        {
            // AND, OR and NOT return a new bitmap of the receiver's type: 0xF0 & 0x3C = 0x30, 0xF0
            // | 0x3C = 0xFC, and NOT keeps 8 bits, giving 0x0F. AND also takes a plain int mask:
            // 0xF0 & 0x11 = 0x10.
            BITMAP8 a = new BITMAP8().FromInt(0xF0);
            BITMAP8 m = new BITMAP8().FromInt(0x3C);
            Assert.IsType<BITMAP8>(a.GetAND(m));
            Assert.Equal(0x30, a.GetAND(m).ToInt());
            Assert.Equal(0xFC, a.GetOR(m).ToInt());
            Assert.Equal(0x0F, a.GetNOT().ToInt());
            Assert.Equal(0x10, a.GetAND(0x11).ToInt());

            // Copying a wider bitmap into a narrower one keeps the low byte, so 0x1234 becomes
            // 0x34.
            BITMAP8 small = new BITMAP8();
            small.CopyFrom(new BITMAP16().FromInt(0x1234));
            Assert.Equal(0x34, small.ToInt());

            // Positions count from 0 at the LSB. The lowest set bit of 0xF0 is 4 and the highest
            // is 7, and a bitmap with no bits set reports -1.
            Assert.Equal(4, a.GetLSBLocation());
            Assert.Equal(7, a.GetMSBLocation());
            Assert.Equal(-1, new BITMAP8().GetLSBLocation());

            // Each listed index sets one bit: 3 and 9 give 0x208.
            BITMAP16 f = (BITMAP16) new BITMAP16().SetFlagBIT(new int[] { 3, 9 });
            Assert.Equal((1 << 3) | (1 << 9), f.ToInt());
        }

        [Fact]
        public void EqualityComparesValuesButHashingStaysByReference()
        {
            // The == and != operators compare values and accept null on either side. Equals still
            // compares references, as asserted below.
            BITMAP8 a = new BITMAP8().FromInt(7);
            BITMAP8 b = new BITMAP8().FromInt(7);
            Assert.True(a == b);
            Assert.False(a != b);
            Assert.True(a != null);
            Assert.False(a.Equals(b));
            BITMAP_N nul = null;
            Assert.True(nul == null);

            // FlagContainer binds one bit of a shared bitmap and reads it live. Starting from
            // 0x01, Set turns on _BIT2 to give 0x05, and UnSet clears only that bit, returning to
            // 0x01.
            Utils.FlagContainer fc = new Utils.FlagContainer(new BITMAP8().FromInt(0x01), BITMAP8_FLAGS._BIT2, "");
            Assert.False(fc.Get());
            fc.Set();
            Assert.True(fc.Get());
            Assert.Equal(0x05, fc.bitmap.ToInt());
            fc.UnSet();
            Assert.Equal(0x01, fc.bitmap.ToInt());
        }
    }

    public class EEPromTests
    {
        /// <summary>
        /// A five-byte structure: one BITMAP8 and two BITMAP16. SetArrayIndexInName fills the [n]
        /// in a's name with the block's index, and SetPrefix puts "p." in front.
        /// </summary>
        class Blocco : GenericStruct
        {
            public BITMAP8 a = new BITMAP8("blocco.[n].a", "");
            public BITMAP16[] b = BITMAP16.GetBitmap16Array("b", 2);

            public Blocco(int i)
            {
                Add(a);
                Add(b);
                SetArrayIndexInName(i);
                SetPrefix("p");
            }
        }

        /// <summary>
        /// Each Append places its fields after everything appended before, so declaration order
        /// does not matter, only call order.
        /// </summary>
        class Immagine : EEProm
        {
            public BITMAP32 testa = new BITMAP32("testa", "");
            public Blocco[] blocchi = { new Blocco(0), new Blocco(1) };
            public BITMAP8[][] coda = BITMAP8.GetBitmap8Matrix("coda", 2, 3);

            public Immagine()
            {
                Append(testa);
                Append(blocchi);
                Append(coda);
            }
        }

        [Fact]
        public void AddressesFollowAppendOrderAndNamesTakeIndexAndPrefix()
        {
            Immagine img = new Immagine();
            // The total is 4 for testa, 2 × 5 for the blocks and 6 for coda, 20 bytes. Addresses
            // run: testa 0–3, blocchi[0] at 4–8 (a 4, b at 5 and 7), blocchi[1] at 9–13, coda row
            // 0 at 14–16 and row 1 at 17–19.
            Assert.Equal(4 + 2 * 5 + 6, img.ByteCount);
            Assert.Equal(0, img.testa.Address);
            Assert.Equal(4, img.blocchi[0].a.Address);
            Assert.Equal(5, img.blocchi[0].b[0].Address);
            Assert.Equal(9, img.blocchi[1].a.Address);
            Assert.Equal(14, img.coda[0][0].Address);
            Assert.Equal(19, img.coda[1][2].Address);
            Assert.Equal("p.blocco.[1].a", img.blocchi[1].a.Nome);
            // ToBitMapArray flattens in the same order: testa, then a, b[0] and b[1] for each
            // block, so coda[0][0] is index 7.
            Assert.Equal(7, Array.IndexOf(img.ToBitMapArray(), img.coda[0][0]));
        }

        [Fact]
        public void BytesRoundTripIntoTheSameObjectsAndSegmentCrcsMatch()
        {
            Immagine img = new Immagine();
            BITMAP8 held = img.blocchi[1].a;
            img.testa.IntValue = 0x01020304;
            img.blocchi[1].b[1].IntValue = 0xBEEF;
            // Each bitmap is written big-endian at its address. testa fills bytes 0–3 as 1, 2, 3,
            // 4, and blocchi[1].b[1] starts at 9 + 1 + 2 = 12 with 0xBE.
            byte[] data = img.ToByteArray();
            Assert.Equal(new byte[] { 1, 2, 3, 4 }, new[] { data[0], data[1], data[2], data[3] });
            Assert.Equal(0xBE, data[12]);

            // Byte 9 is blocchi[1].a. FromByteArray writes into the existing bitmap objects, so
            // the reference held from before sees 0x42.
            data[9] = 0x42;
            img.FromByteArray(data, 0);
            Assert.Same(held, img.blocchi[1].a);
            Assert.Equal(0x42, held.ToInt());

            // With 8-byte segments, 20 bytes make three segments (8, 8, 4) with one CRC each, and
            // the last covers bytes 16–19. GetGCRC is the same CRC taken over the whole image.
            var seg = img.GetSegmentInfo(8);
            Assert.Equal(3, img.NumeroSegmenti(8));
            Assert.Equal(3, seg.Count);
            Assert.Equal(PacchettoA4.GetA4CRC(data, 16, 4), seg[2]);
            Assert.Equal(PacchettoA4.GetA4CRC(data, 0, data.Length), img.GetGCRC());
        }
    }

    [Collection("db")]   // not beside the Xwin tests, which change the working directory too
    public class GestoreLinguaTests : IDisposable
    {
        private readonly string dir;
        private readonly string old;

        /// <summary>
        /// Each test instance gets a fresh folder with a Languages subfolder and makes it the
        /// current directory, because the files are looked up through relative paths. Dispose
        /// restores the old directory before deleting the folder.
        /// </summary>
        public GestoreLinguaTests()
        {
            old = Directory.GetCurrentDirectory();
            dir = Path.Combine(Path.GetTempPath(), "lng" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "Languages"));
            Directory.SetCurrentDirectory(dir);
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(old);
            Directory.Delete(dir, true);
        }

        [Fact]
        public void LoadsTheLanguageTranslatesAFormAndTheBitmapNames()
        {
            // The main file gives the language id pr. The form file is named id.FormName.lng and
            // keys each control by its type name, with dots turned into underscores, plus the
            // control name. pr.114.lng holds a line starting with / next to the bit_X entry.
            File.WriteAllLines(Path.Combine(dir, "Languages", "Prova.lng"), new[] { "language=Prova", "languageid=pr", "1=uno" });
            File.WriteAllLines(Path.Combine(dir, "Languages", "pr.FrmProva.lng"), new[] { "System_Windows_Forms_Button.btnOk = Conferma" });
            File.WriteAllLines(Path.Combine(dir, "Languages", "pr.114.lng"), new[] { "/ commento", "bit_X = Descrizione X" });

            GestoreLingua gl = new GestoreLingua(false);
            Assert.True(gl.LoadLanguageFile(Path.Combine(".", "Languages", "Prova.lng")));
            Assert.Equal("pr", gl.language_id);

            using (Form f = new Form())
            {
                f.Name = "FrmProva";
                Button b = new Button();
                b.Name = "btnOk";
                b.Text = "Ok";
                f.Controls.Add(b);
                gl.TranslateForm(f);
                Assert.Equal("Conferma", b.Text);
            }

            // LoadEEpromFile(114) finds pr.114.lng through the id loaded above.
            // SetBitmapTranslation then replaces the bitmap's description, looked up by its name.
            Assert.True(gl.LoadEEpromFile(114));
            BITMAP8 bit = new BITMAP8("bit_X", "vecchia");
            gl.SetBitmapTranslation(bit);
            Assert.Equal("Descrizione X", bit.Descrizione);
        }
    }
}

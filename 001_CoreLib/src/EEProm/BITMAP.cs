/*
 * Provides 8, 16, 32 and 64 bit BITMAP_N types, plus static helpers that convert between BITMAP8
 * arrays and text. Every helper walks the array in index order, reads elements with ToInt or
 * IntValue and writes them with FromInt or IntValue, and keeps only local state. Plain strings go
 * one character per element through a character filter. Numeric strings go two characters per
 * element through NIBBLE.GetNibble and NIBBLE.SetNibble, and the "Cross" helpers swap the order of
 * the two halves. The factories build arrays whose elements are all constructed and named, which
 * the helpers need because they call methods on every element without null checks.
 */
using System;
using System.Linq;
using System.Text;
using QSoft;
using static CoreLib.Class.Utils;

namespace CoreLib.EEProm
{
    /// <summary>
    /// An 8-bit BITMAP_N whose static helpers treat a BITMAP8 array as a byte buffer, with element
    /// 0 holding the first character or first character pair.
    /// </summary>
    public class BITMAP8 : BITMAP_N
    {
        /// <summary>
        /// Passes only the width to BITMAP_N; the overload below also passes a name and a
        /// description.
        /// </summary>
        public BITMAP8()
            : base(8)
        {
        }
        public BITMAP8(string nome, string descrizione)
            : base(8, nome, descrizione)
        {
        }
        /// <summary>
        /// Builds n elements named "nome.[0]" to "nome.[n-1]" with empty descriptions; for nome
        /// "Serial" and n 3 the names are "Serial.[0]", "Serial.[1]" and "Serial.[2]". An n of 0
        /// gives an empty array and a negative n makes the array allocation throw.
        /// </summary>
        public static BITMAP8[] GetBitmap8Array(string nome, int n)
        {
            BITMAP8[] toRet = new BITMAP8[n];
            for (int i = 0; i < n; i++)
            {
                toRet[i] = new BITMAP8(nome + ".[" + i + "]", "");
            }

            return toRet;
        }
        /// <summary>
        /// Builds a jagged n-by-m array, indexed as [i][j], unlike the rectangular [i, j] matrices
        /// of the wider types; each name carries both indices, such as "nome.[1].[2]" for row 1,
        /// column 2.
        /// </summary>
        public static BITMAP8[][] GetBitmap8Matrix(string nome, int n, int m)
        {
            BITMAP8[][] toRet = new BITMAP8[n][];
            // All rows are allocated before the fill loop, so every toRet[i] exists when the inner
            // loop indexes it.
            for (int i = 0; i < n; i++)
            {
                toRet[i] = new BITMAP8[m];
            }

            // Every cell gets an instance, so the string helpers, which call methods on each
            // element, meet no null entries.
            for (int i = 0; i < n; i++)
            {
                for (int j = 0; j < m; j++)
                {
                    toRet[i][j] = new BITMAP8(nome + ".[" + i + "].[" + j + "]", "");
                }
            }

            return toRet;
        }

        /// <summary>
        /// Shorthand for the filtered full-character read, with only_num false.
        /// </summary>
        public static string GetAsciiString(BITMAP8[] buff)
        {
            return GetAsciiString(buff, false);
        }
        /// <summary>
        /// Turns each element into one character and drops rejected ones instead of replacing them,
        /// so the result can be shorter than the array; a null array gives "". With only_num set,
        /// only characters that Char.IsNumber accepts are kept, and that test covers Unicode number
        /// characters beyond '0'–'9'.
        /// </summary>
        public static string GetAsciiString(BITMAP8[] buff, bool only_num)
        {
            StringBuilder toRet = new StringBuilder();
            if (buff != null)
            {
                int count = buff.Length;
                for (int i = 0; i < count; i++)
                {
                    // Each element must be non-null; its integer value is cast straight to char.
                    int tmp = buff[i].ToInt();
                    if (only_num)
                    {
                        if (Char.IsNumber((char) tmp))
                        {
                            toRet.Append((char) tmp);
                        }
                    }
                    else
                    {
                        bool ok = true;
                        // The empty branches accept a range, so the allowed set is 'A'–'Z', '-',
                        // '.', '0'–'9', '_', 'a'–'z', the space, '@' and code 8. For example,
                        // elements holding 'a', '/', 'B' read back as "aB".
                        if (tmp >= (int) 'A' && tmp <= (int) 'Z')
                        {
                        }
                        else if (tmp >= (int) '-' && tmp <= (int) '9' && tmp != (int) '/')
                        {
                        }
                        else if (tmp >= (int) '_' && tmp <= (int) 'z' && tmp != (int) '`')
                        {
                        }
                        else
                        {
                            // Only code 8 and the space pass the switch; '@' is accepted
                            // afterwards because it lies between the ranges above ('9' < '@' <
                            // 'A').
                            switch (tmp)
                            {
                                case 8:
                                case 32: break;
                                default: ok = false; break;
                            }

                            if (tmp == (int) '@')
                            {
                                ok = true;
                            }
                        }

                        if (ok)
                        {
                            toRet.Append((char) tmp);
                        }
                    }
                }
            }

            return toRet.ToString();
        }
        /// <summary>
        /// Shorthand for the filtered full-character write, with only_num false.
        /// </summary>
        public static void SetAsciiString(BITMAP8[] buff, string text)
        {
            SetAsciiString(buff, text, false);
        }
        /// <summary>
        /// Writes text one character per element using the same filter as GetAsciiString. Rejected
        /// characters are skipped without using a slot, characters beyond the array are ignored,
        /// and slots left over are filled with spaces. Example: a 5-element array and "ab/c" become
        /// 'a','b','c',' ',' '. A null array does nothing, while a null text throws when the
        /// foreach enumerates it.
        /// </summary>
        public static void SetAsciiString(BITMAP8[] buff, string text, bool only_num)
        {
            if (buff != null)
            {
                int bi = 0;

                foreach (char tmp in text)
                {
                    // The loop keeps scanning after the array is full but writes nothing more.
                    if (buff.Length > bi)
                    {
                        if (only_num)
                        {
                            if (Char.IsNumber(tmp))
                            {
                                // In numeric mode a non-number character is skipped and does not
                                // use up a slot.
                                buff[bi++].FromInt((int) tmp);
                            }
                        }
                        else
                        {
                            bool ok = true;
                            if (tmp >= 'A' && tmp <= 'Z')
                            {
                            }
                            else if (tmp >= '-' && tmp <= '9' && tmp != '/')
                            {
                            }
                            else if (tmp >= '_' && tmp <= 'z' && tmp != '`')
                            {
                            }
                            else
                            {
                                switch (tmp)
                                {
                                    case (char) 8:
                                    case ' ': break;
                                    default: ok = false; break;
                                }

                                if (tmp == '@')
                                {
                                    ok = true;
                                }
                            }

                            if (ok)
                            {
                                buff[bi++].FromInt((int) tmp);
                            }
                        }
                    }
                }

                // Completo la stringa con spazi se necessario
                while (bi < buff.Length)
                {
                    // Every slot is rewritten, so no character from an earlier, longer value
                    // survives in the buffer.
                    buff[bi++].FromInt((int) ' ');
                }
            }
        }
        /// <summary>
        /// Decodes each byte into at most two characters through NIBBLE.GetNibble, emitting the
        /// first out value before the second. 0–9 become digits, 10 becomes 'P', 11 becomes 'W',
        /// and 12–15 produce nothing, so the output holds at most twice as many characters as the
        /// array has elements. Example: out values 4 and 15 give "4". A null array gives "".
        /// </summary>
        public static string GetNibbleNumericString(BITMAP8[] buff)
        {
            StringBuilder toRet = new StringBuilder();
            if (buff != null)
            {
                int count = buff.Length;
                for (int i = 0; i < count; i++)
                {
                    // The cast to byte keeps the low 8 bits of ToInt's value in the default
                    // unchecked context.
                    byte tmp = (byte) buff[i].ToInt();
                    byte nibL, nibH;
                    NIBBLE.GetNibble(tmp, out nibL, out nibH);
                    // These are separate ifs, but their values do not overlap, so each half
                    // appends at most one character.
                    if (nibL >= 0 && nibL <= 9)
                    {
                        toRet.Append((char) (nibL + (int) '0'));
                    } // Cifra singola

                    if (nibL == 11)
                    {
                        toRet.Append("W");
                    } // Carattere di WAIT

                    if (nibL == 10)
                    {
                        toRet.Append("P");
                    } // Carattere di PAUSA

                    if (nibH >= 0 && nibH <= 9)
                    {
                        toRet.Append((char) (nibH + (int) '0'));
                    } // Cifra singola

                    if (nibH == 11)
                    {
                        toRet.Append("W");
                    } // Carattere di WAIT

                    if (nibH == 10)
                    {
                        toRet.Append("P");
                    } // Carattere di PAUSA
                }
            }

            return toRet.ToString();
        }
        /// <summary>
        /// Works like GetNibbleNumericString but also maps 12 to '*' and 13 to '#', the codes that
        /// SetCrossNibbleNoPAdNumericStringExt writes; 14 and 15 still produce nothing.
        /// </summary>
        public static string GetNibbleNumericStringExt(BITMAP8[] buff)
        {
            StringBuilder toRet = new StringBuilder();
            if (buff != null)
            {
                int count = buff.Length;
                for (int i = 0; i < count; i++)
                {
                    byte tmp = (byte) buff[i].ToInt();
                    byte nibL, nibH;
                    NIBBLE.GetNibble(tmp, out nibL, out nibH);
                    if (nibL >= 0 && nibL <= 9)
                    {
                        toRet.Append((char) (nibL + (int) '0'));
                    } // Cifra singola

                    if (nibL == 11)
                    {
                        toRet.Append("W");
                    } // Carattere di WAIT

                    if (nibL == 10)
                    {
                        toRet.Append("P");
                    } // Carattere di PAUSA

                    if (nibL == 12)
                    {
                        toRet.Append("*");
                    } // Carattere di ASTERISCO

                    if (nibL == 13)
                    {
                        toRet.Append("#");
                    } // Carattere di HASH (CANCELLETTO)

                    if (nibH >= 0 && nibH <= 9)
                    {
                        toRet.Append((char) (nibH + (int) '0'));
                    } // Cifra singola

                    if (nibH == 11)
                    {
                        toRet.Append("W");
                    } // Carattere di WAIT

                    if (nibH == 10)
                    {
                        toRet.Append("P");
                    } // Carattere di PAUSA

                    if (nibH == 12)
                    {
                        toRet.Append("*");
                    } // Carattere di ASTERISCO

                    if (nibH == 13)
                    {
                        toRet.Append("#");
                    } // Carattere di HASH (CANCELLETTO)
                }
            }

            return toRet.ToString();
        }
        /// <summary>
        /// Packs text two characters per byte, passing the first character as SetNibble's first
        /// argument and the next as its second. Every byte is preset to 0xFF, so bytes not reached
        /// keep that value. Accepted are digits, 'W'/'w' (11), 'P'/'p' (10), '*' and '#' (both 15);
        /// other characters are skipped. Example: "12W" in a 3-byte array gives SetNibble(1,2),
        /// SetNibble(11,15) and a final 0xFF. A null array does nothing.
        /// </summary>
        public static void SetNibbleNumericString(BITMAP8[] buff, string text)
        {
            if (buff != null)
            {
                int leng = buff.Length;
                for (int i = 0; i < buff.Length; i++)
                {
                    buff[i].FromInt(0xFF);
                }

                int bi = 0;

                for (int i = 0; i < text.Length; i++)
                {
                    if (Char.IsNumber(text[i])
                        || text[i] == 'W' || text[i] == 'w'
                        || text[i] == 'P' || text[i] == 'p'
                        || text[i] == '*' || text[i] == '#'
                    )
                    {
                        // 0x0F is the starting value that each branch below replaces.
                        byte tmp1 = 0x0F;
                        if (Char.IsNumber(text[i]))
                        {
                            // Subtracting '0' turns a digit character into its value, e.g. '7'
                            // becomes 7.
                            tmp1 = (byte) ((int) text[i] - (int) ('0'));
                        }
                        else if (text[i] == 'W' || text[i] == 'w')
                        {
                            tmp1 = 11;
                        }
                        else if (text[i] == 'P' || text[i] == 'p')
                        {
                            tmp1 = 10;
                        }
                        else if (text[i] == '*')
                        {
                            // '*' and '#' share 15, which GetNibbleNumericString and its Ext
                            // variant turn into no character, so neither comes back from those
                            // readers.
                            tmp1 = 15;
                        }
                        else if (text[i] == '#')
                        {
                            tmp1 = 15;
                        }
                        else if (Char.IsNumber(text[i]))
                        {
                            tmp1 = (byte) ((int) text[i] - (int) ('0'));
                        }

                        // The partner is looked for only at the next position. If that character
                        // is invalid it is not consumed, the outer loop skips it, and this byte
                        // keeps 0x0F as its second half. Example: "1x2" gives SetNibble(1,15) and
                        // SetNibble(2,15).
                        byte tmp2 = 0x0F;
                        if ((i + 1) < text.Length)
                        {
                            if (Char.IsNumber(text[i + 1])
                                || text[i + 1] == 'W' || text[i + 1] == 'w'
                                || text[i + 1] == 'P' || text[i + 1] == 'p'
                                || text[i + 1] == '*' || text[i + 1] == '#'
                            )
                            {
                                i++;
                                if (Char.IsNumber(text[i]))
                                {
                                    tmp2 = (byte) ((int) text[i] - (int) ('0'));
                                }
                                else if (text[i] == 'W' || text[i] == 'w')
                                {
                                    tmp2 = 11;
                                }
                                else if (text[i] == 'P' || text[i] == 'p')
                                {
                                    tmp2 = 10;
                                }
                                else if (text[i] == '*')
                                {
                                    tmp2 = 15;
                                }
                                else if (text[i] == '#')
                                {
                                    tmp2 = 15;
                                }
                            }
                        }

                        // Pairs past the array's capacity are still scanned but not written.
                        if (bi < buff.Length)
                        {
                            buff[bi++].FromInt(NIBBLE.SetNibble(tmp1, tmp2));
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Emits the second out value of NIBBLE.GetNibble before the first, in the reverse order of
        /// GetNibbleNumericString. Values 12–15 become a space, so each byte yields exactly two
        /// characters and the result is twice the array length. Example: emitted values 5 and 15
        /// give "5 ".
        /// </summary>
        public static string GetCrossNibbleNumericString(BITMAP8[] buff)
        {
            StringBuilder toRet = new StringBuilder();
            if (buff != null)
            {
                int count = buff.Length;
                for (int i = 0; i < count; i++)
                {
                    byte tmp = (byte) buff[i].ToInt();
                    byte nibL, nibH;
                    NIBBLE.GetNibble(tmp, out nibH, out nibL);
                    if (nibL >= 0 && nibL <= 9)
                    {
                        toRet.Append((char) (nibL + (int) '0'));
                    } // Cifra singola
                    else if (nibL == 11)
                    {
                        toRet.Append("W");
                    } // Carattere di WAIT
                    else if (nibL == 10)
                    {
                        toRet.Append("P");
                    } // Carattere di PAUSA
                    else
                    {
                        toRet.Append(' ');
                    }

                    if (nibH >= 0 && nibH <= 9)
                    {
                        toRet.Append((char) (nibH + (int) '0'));
                    } // Cifra singola
                    else if (nibH == 11)
                    {
                        toRet.Append("W");
                    } // Carattere di WAIT
                    else if (nibH == 10)
                    {
                        toRet.Append("P");
                    } // Carattere di PAUSA
                    else
                    {
                        toRet.Append(' ');
                    }
                }
            }

            return toRet.ToString();
        }
        /// <summary>
        /// Same as GetCrossNibbleNumericString except that 12 becomes '*' and 13 becomes '#'; only
        /// 14 and 15 become spaces, so each byte still yields two characters.
        /// </summary>
        public static string GetCrossNibbleNumericStringExt(BITMAP8[] buff)
        {
            StringBuilder toRet = new StringBuilder();
            if (buff != null)
            {
                int count = buff.Length;
                for (int i = 0; i < count; i++)
                {
                    byte tmp = (byte) buff[i].ToInt();
                    byte nibL, nibH;
                    NIBBLE.GetNibble(tmp, out nibH, out nibL);
                    if (nibL >= 0 && nibL <= 9)
                    {
                        toRet.Append((char) (nibL + (int) '0'));
                    } // Cifra singola
                    else if (nibL == 11)
                    {
                        toRet.Append("W");
                    } // Carattere di WAIT
                    else if (nibL == 10)
                    {
                        toRet.Append("P");
                    } // Carattere di PAUSA
                    else if (nibL == 12)
                    {
                        toRet.Append("*");
                    } // Carattere di ASTERISCO
                    else if (nibL == 13)
                    {
                        toRet.Append("#");
                    } // Carattere di HASH (CANCELLETTO)
                    else
                    {
                        toRet.Append(' ');
                    }

                    if (nibH >= 0 && nibH <= 9)
                    {
                        toRet.Append((char) (nibH + (int) '0'));
                    } // Cifra singola
                    else if (nibH == 11)
                    {
                        toRet.Append("W");
                    } // Carattere di WAIT
                    else if (nibH == 10)
                    {
                        toRet.Append("P");
                    } // Carattere di PAUSA
                    else if (nibH == 12)
                    {
                        toRet.Append("*");
                    } // Carattere di ASTERISCO
                    else if (nibH == 13)
                    {
                        toRet.Append("#");
                    } // Carattere di HASH (CANCELLETTO)
                    else
                    {
                        toRet.Append(' ');
                    }
                }
            }

            return toRet.ToString();
        }
        /// <summary>
        /// Emits each byte as two uppercase hexadecimal digits, with the second out value of
        /// GetNibble first. All 16 values are mapped, so the output is always exactly two
        /// characters per element.
        /// </summary>
        public static string GetCrossNibbleNumericAnd_A_F_String(BITMAP8[] buff)
        {
            StringBuilder toRet = new StringBuilder();
            if (buff != null)
            {
                int count = buff.Length;
                for (int i = 0; i < count; i++)
                {
                    byte tmp = (byte) buff[i].ToInt();
                    byte nibL, nibH;
                    NIBBLE.GetNibble(tmp, out nibH, out nibL);
                    if (nibL >= 0 && nibL <= 9)
                    {
                        toRet.Append((char) (nibL + (int) '0'));
                    } // Cifra singola
                    else if (nibL == 10)
                    {
                        toRet.Append("A");
                    } // Cifra singola
                    else if (nibL == 11)
                    {
                        toRet.Append("B");
                    } // Cifra singola
                    else if (nibL == 12)
                    {
                        toRet.Append("C");
                    } // Cifra singola
                    else if (nibL == 13)
                    {
                        toRet.Append("D");
                    } // Cifra singola
                    else if (nibL == 14)
                    {
                        toRet.Append("E");
                    } // Cifra singola
                    else if (nibL == 15)
                    {
                        toRet.Append("F");
                    } // Cifra singola

                    if (nibH >= 0 && nibH <= 9)
                    {
                        toRet.Append((char) (nibH + (int) '0'));
                    } // Cifra singola
                    else if (nibH == 10)
                    {
                        toRet.Append("A");
                    } // Cifra singola
                    else if (nibH == 11)
                    {
                        toRet.Append("B");
                    } // Cifra singola
                    else if (nibH == 12)
                    {
                        toRet.Append("C");
                    } // Cifra singola
                    else if (nibH == 13)
                    {
                        toRet.Append("D");
                    } // Cifra singola
                    else if (nibH == 14)
                    {
                        toRet.Append("E");
                    } // Cifra singola
                    else if (nibH == 15)
                    {
                        toRet.Append("F");
                    } // Cifra singola
                }
            }

            return toRet.ToString();
        }
        /// <summary>
        /// Parses hex text. It uppercases the text, left-pads it with '0' to at least six
        /// characters and presets every byte to 0xFF. Each pair is then passed to SetNibble with
        /// the second character as the first argument. Example: "abc" becomes "000ABC" and is
        /// written as SetNibble(0,0), SetNibble(10,0), SetNibble(12,11). A null text throws at
        /// ToUpper.
        /// </summary>
        public static void SetCrossNibbleNumericAnd_A_F_String(BITMAP8[] buff, string text)
        {
            if (buff != null)
            {
                text = text.ToUpper();
                // PadLeft only lengthens the text: "5" becomes "000005" and longer text stays as
                // it is.
                text = text.PadLeft(6, '0');

                int leng = buff.Length;

                for (int i = 0; i < buff.Length; i++)
                {
                    buff[i].FromInt(0xFF);
                }

                int bi = 0;
                // Writing stops once every byte has been filled, even if text remains.
                for (int i = 0; i < text.Length && bi < buff.Length; i++)
                {
                    // Characters outside 0–9 and A–F are skipped; after ToUpper, lowercase a–f are
                    // already accepted.
                    if (Char.IsNumber(text[i]) || (text[i] >= 'A' && text[i] <= 'F'))
                    {
                        byte tmp2 = 0x0F;
                        if (Char.IsNumber(text[i]))
                        {
                            tmp2 = (byte) ((int) text[i] - (int) ('0'));
                        }
                        else if (text[i] == 'A')
                        {
                            tmp2 = 0x0A;
                        }
                        else if (text[i] == 'B')
                        {
                            tmp2 = 0x0B;
                        }
                        else if (text[i] == 'C')
                        {
                            tmp2 = 0x0C;
                        }
                        else if (text[i] == 'D')
                        {
                            tmp2 = 0x0D;
                        }
                        else if (text[i] == 'E')
                        {
                            tmp2 = 0x0E;
                        }
                        else if (text[i] == 'F')
                        {
                            tmp2 = 0x0F;
                        }

                        // A valid character with no valid next character gets 0x0F as its other
                        // half.
                        byte tmp1 = 0x0F;
                        if ((i + 1) < text.Length)
                        {
                            if (Char.IsNumber(text[i + 1]) || (text[i + 1] >= 'A' && text[i + 1] <= 'F'))
                            {
                                i++;
                                if (Char.IsNumber(text[i]))
                                {
                                    tmp1 = (byte) ((int) text[i] - (int) ('0'));
                                }
                                else if (text[i] == 'A')
                                {
                                    tmp1 = 0x0A;
                                }
                                else if (text[i] == 'B')
                                {
                                    tmp1 = 0x0B;
                                }
                                else if (text[i] == 'C')
                                {
                                    tmp1 = 0x0C;
                                }
                                else if (text[i] == 'D')
                                {
                                    tmp1 = 0x0D;
                                }
                                else if (text[i] == 'E')
                                {
                                    tmp1 = 0x0E;
                                }
                                else if (text[i] == 'F')
                                {
                                    tmp1 = 0x0F;
                                }
                            }
                        }

                        // tmp1 holds the later character and is passed first, which is the
                        // opposite of SetNibbleNumericString's argument order.
                        buff[bi++].FromInt(NIBBLE.SetNibble(tmp1, tmp2));
                    }
                }
            }
        }
        /// <summary>
        /// Packs only digits and uppercase 'F'; all other characters are skipped, lowercase 'f'
        /// included. Instead of presetting the bytes, it trims the text and right-pads it with 'F'
        /// to twice the array length. Example: a 3-byte array and "1234" become "1234FF", written
        /// as SetNibble(2,1), SetNibble(4,3), SetNibble(15,15).
        /// </summary>
        public static void SetCrossNibbleNumericString(BITMAP8[] buff, string text)
        {
            if (buff != null)
            {
                int leng = buff.Length * 2;

                // PadRight never shortens, so text longer than two characters per byte is left
                // whole and the loop stops when the array is full.
                text = text.Trim().PadRight(leng, 'F');

                int bi = 0;
                for (int i = 0; i < text.Length && bi < buff.Length; i++)
                {
                    if (Char.IsNumber(text[i]))
                    {
                        byte tmp2 = (byte) ((int) text[i] - (int) ('0'));
                        // Unlike the other setters, a character without a valid partner gets 0 as
                        // its other half, not 0x0F.
                        byte tmp1 = 0;
                        if ((i + 1) < text.Length)
                        {
                            if (Char.IsNumber(text[i + 1]))
                            {
                                i++;
                                tmp1 = (byte) ((int) text[i] - (int) ('0'));
                            }
                            else if (text[i + 1] == 'F')
                            {
                                tmp1 = 0x0F;
                                i++;
                            }
                        }

                        // Nothing is preset, so if skipped characters use up the text before the
                        // array is full, the bytes not reached keep their previous values.
                        buff[bi++].FromInt(NIBBLE.SetNibble(tmp1, tmp2));
                    }
                    else if (text[i] == 'F')
                    {
                        byte tmp2 = 0x0F;
                        byte tmp1 = 0;
                        if ((i + 1) < text.Length)
                        {
                            if (Char.IsNumber(text[i + 1]))
                            {
                                i++;
                                tmp1 = (byte) ((int) text[i] - (int) ('0'));
                            }
                            else if (text[i + 1] == 'F')
                            {
                                tmp1 = 0x0F;
                                i++;
                            }
                        }

                        buff[bi++].FromInt(NIBBLE.SetNibble(tmp1, tmp2));
                    }
                }
            }
        }
        /// <summary>
        /// Accepts the same characters as SetNibbleNumericString, presets 0xFF and pads nothing.
        /// Each pair goes to SetNibble as (second, first), and '*' and '#' both become 15. Example:
        /// "12W" in 3 bytes gives SetNibble(2,1), SetNibble(15,11) and a final 0xFF.
        /// </summary>
        public static void SetCrossNibbleNoPAdNumericString(BITMAP8[] buff, string text)
        {
            if (buff != null)
            {
                int leng = buff.Length;

                for (int i = 0; i < buff.Length; i++)
                {
                    buff[i].FromInt(0xFF);
                }

                int bi = 0;
                for (int i = 0; i < text.Length && bi < buff.Length; i++)
                {
                    // Unaccepted characters are skipped here without using a byte.
                    if (Char.IsNumber(text[i]) || text[i] == 'W' || text[i] == 'w' || text[i] == 'P' || text[i] == 'p'
                        || text[i] == '*' || text[i] == '#')
                    {
                        byte tmp1 = 0x0F;
                        if (Char.IsNumber(text[i]))
                        {
                            tmp1 = (byte) ((int) text[i] - (int) ('0'));
                        }
                        else if (text[i] == 'W' || text[i] == 'w')
                        {
                            tmp1 = 11;
                        }
                        else if (text[i] == 'P' || text[i] == 'p')
                        {
                            tmp1 = 10;
                        }
                        else if (text[i] == '*')
                        {
                            tmp1 = 15;
                        }
                        else if (text[i] == '#')
                        {
                            tmp1 = 15;
                        }

                        byte tmp2 = 0x0F;
                        if ((i + 1) < text.Length)
                        {
                            if (Char.IsNumber(text[i + 1]) || text[i + 1] == 'W' || text[i + 1] == 'w' ||
                                text[i + 1] == 'P' || text[i + 1] == 'p'
                                || text[i + 1] == '*' || text[i + 1] == '#')
                            {
                                i++;
                                if (Char.IsNumber(text[i]))
                                {
                                    tmp2 = (byte) ((int) text[i] - (int) ('0'));
                                }
                                else if (text[i] == 'W' || text[i] == 'w')
                                {
                                    tmp2 = 11;
                                }
                                else if (text[i] == 'P' || text[i] == 'p')
                                {
                                    tmp2 = 10;
                                }
                                else if (text[i] == '*')
                                {
                                    tmp2 = 15;
                                }
                                else if (text[i] == '#')
                                {
                                    tmp2 = 15;
                                }
                            }
                        }

                        // The arguments are swapped relative to SetNibbleNumericString, and a lone
                        // final character pairs with 0x0F passed as the first argument.
                        buff[bi++].FromInt(NIBBLE.SetNibble(tmp2, tmp1));
                    }
                }
            }
        }
        /// <summary>
        /// Same as SetCrossNibbleNoPAdNumericString except '*' becomes 12 and '#' becomes 13, the
        /// codes that the Ext readers turn back into '*' and '#'.
        /// </summary>
        public static void SetCrossNibbleNoPAdNumericStringExt(BITMAP8[] buff, string text)
        {
            if (buff != null)
            {
                int leng = buff.Length;

                for (int i = 0; i < buff.Length; i++)
                {
                    buff[i].FromInt(0xFF);
                }

                int bi = 0;
                for (int i = 0; i < text.Length && bi < buff.Length; i++)
                {
                    if (Char.IsNumber(text[i]) || text[i] == 'W' || text[i] == 'w' || text[i] == 'P' || text[i] == 'p'
                        || text[i] == '*' || text[i] == '#')
                    {
                        byte tmp1 = 0x0F;
                        if (Char.IsNumber(text[i]))
                        {
                            tmp1 = (byte) ((int) text[i] - (int) ('0'));
                        }
                        else if (text[i] == 'W' || text[i] == 'w')
                        {
                            tmp1 = 11;
                        }
                        else if (text[i] == 'P' || text[i] == 'p')
                        {
                            tmp1 = 10;
                        }
                        else if (text[i] == '*')
                        {
                            tmp1 = 12;
                        }
                        else if (text[i] == '#')
                        {
                            tmp1 = 13;
                        }

                        byte tmp2 = 0x0F;
                        if ((i + 1) < text.Length)
                        {
                            if (Char.IsNumber(text[i + 1]) || text[i + 1] == 'W' || text[i + 1] == 'w' ||
                                text[i + 1] == 'P' || text[i + 1] == 'p'
                                || text[i + 1] == '*' || text[i + 1] == '#')
                            {
                                i++;
                                if (Char.IsNumber(text[i]))
                                {
                                    tmp2 = (byte) ((int) text[i] - (int) ('0'));
                                }
                                else if (text[i] == 'W' || text[i] == 'w')
                                {
                                    tmp2 = 11;
                                }
                                else if (text[i] == 'P' || text[i] == 'p')
                                {
                                    tmp2 = 10;
                                }
                                else if (text[i] == '*')
                                {
                                    tmp2 = 12;
                                }
                                else if (text[i] == '#')
                                {
                                    tmp2 = 13;
                                }
                            }
                        }

                        // Writing stops at the end of the array, and bytes not reached keep the
                        // 0xFF preset.
                        buff[bi++].FromInt(NIBBLE.SetNibble(tmp2, tmp1));
                    }
                }
            }
        }
        public static string GetIP4AddressString(BITMAP8[] buff)
        {
            string str = "";

            if (buff.Length == 4)
            {
                for (int i = 0; i < buff.Length; i++)
                {
                    if (i > 0)
                    {
                        str += ".";
                    }

                    str += buff[i].IntValue.ToString();
                }
            }

            return str;
        }
        /// <summary>
        /// Splits on '.' and writes the parts to the first four elements through
        /// QConvert.GetIntOrZero only when there are exactly four parts, then returns true.
        /// Otherwise, as with "1.2.3", it returns false and leaves the array unchanged. The array
        /// needs at least four elements, and a null ip throws at Split.
        /// </summary>
        public static bool SetIP4AddressString(BITMAP8[] buff, string ip)
        {
            string[] check_ip = ip.Split('.');

            if (check_ip.Length == 4)
            {
                buff[0].IntValue = QConvert.GetIntOrZero(check_ip[0]);
                buff[1].IntValue = QConvert.GetIntOrZero(check_ip[1]);
                buff[2].IntValue = QConvert.GetIntOrZero(check_ip[2]);
                buff[3].IntValue = QConvert.GetIntOrZero(check_ip[3]);

                return true;
            }

            return false;
        }
    }
    /// <summary>
    /// A 16-bit BITMAP_N with array and matrix factories that name elements the same way as
    /// BITMAP8's.
    /// </summary>
    public class BITMAP16 : BITMAP_N
    {
        public BITMAP16()
            : base(16)
        {
        }
        public BITMAP16(string nome, string descrizione)
            : base(16, nome, descrizione)
        {
        }
        public static BITMAP16[] GetBitmap16Array(string nome, int n)
        {
            BITMAP16[] toRet = new BITMAP16[n];
            for (int i = 0; i < n; i++)
            {
                toRet[i] = new BITMAP16(nome + ".[" + i + "]", "");
            }

            return toRet;
        }
        /// <summary>
        /// Returns a rectangular [n, m] array, indexed as [i, j], with names such as
        /// "nome.[1].[2]".
        /// </summary>
        public static BITMAP16[,] GetBitmap16Matrix(string nome, int n, int m)
        {
            BITMAP16[,] toRet = new BITMAP16[n, m];

            for (int i = 0; i < n; i++)
            {
                for (int j = 0; j < m; j++)
                {
                    toRet[i, j] = new BITMAP16(nome + ".[" + i + "].[" + j + "]", "");
                }
            }

            return toRet;
        }
    }
    /// <summary>
    /// A 32-bit BITMAP_N with the same array and rectangular matrix factories as BITMAP16.
    /// </summary>
    public class BITMAP32 : BITMAP_N
    {
        public BITMAP32()
            : base(32)
        {
        }
        public BITMAP32(string nome, string descrizione)
            : base(32, nome, descrizione)
        {
        }
        public static BITMAP32[] GetBitmap32Array(string nome, int n)
        {
            BITMAP32[] toRet = new BITMAP32[n];
            for (int i = 0; i < n; i++)
            {
                toRet[i] = new BITMAP32(nome + ".[" + i + "]", "");
            }

            return toRet;
        }
        public static BITMAP32[,] GetBitmap32Matrix(string nome, int n, int m)
        {
            BITMAP32[,] toRet = new BITMAP32[n, m];

            for (int i = 0; i < n; i++)
            {
                for (int j = 0; j < m; j++)
                {
                    toRet[i, j] = new BITMAP32(nome + ".[" + i + "].[" + j + "]", "");
                }
            }

            return toRet;
        }
    }
    /// <summary>
    /// A 64-bit BITMAP_N with the same array and rectangular matrix factories as BITMAP16.
    /// </summary>
    public class BITMAP64 : BITMAP_N
    {
        public BITMAP64()
            : base(64)
        {
        }
        public BITMAP64(string nome, string descrizione)
            : base(64, nome, descrizione)
        {
        }
        public static BITMAP64[] GetBitmap64Array(string nome, int n)
        {
            BITMAP64[] toRet = new BITMAP64[n];
            for (int i = 0; i < n; i++)
            {
                toRet[i] = new BITMAP64(nome + ".[" + i + "]", "");
            }

            return toRet;
        }
        public static BITMAP64[,] GetBitmap64Matrix(string nome, int n, int m)
        {
            BITMAP64[,] toRet = new BITMAP64[n, m];

            for (int i = 0; i < n; i++)
            {
                for (int j = 0; j < m; j++)
                {
                    toRet[i, j] = new BITMAP64(nome + ".[" + i + "].[" + j + "]", "");
                }
            }

            return toRet;
        }
    }
    /// <summary>
    /// Supplies ready-made 8-bit values: unnamed _ZERO and _BIT0–_BIT7 properties, and ZERO and
    /// BIT0–BIT7 methods that take a name and a description. Each property read or method call
    /// builds a new BITMAP8, so a caller can change the result without affecting later reads.
    /// </summary>
    public class BITMAP8_FLAGS
    {
        public static BITMAP8 _ZERO
        {
            get { return new BITMAP8(); }
        }
        public static BITMAP8 _BIT0
        {
            // SetFlagBIT gets a one-element index array, and its result is cast back to BITMAP8,
            // so the cast throws InvalidCastException if the returned object is not a BITMAP8.
            get { BITMAP8 toRet = new BITMAP8(); return (BITMAP8) toRet.SetFlagBIT(new int[] {0}); }
        }
        public static BITMAP8 _BIT1
        {
            get { BITMAP8 toRet = new BITMAP8(); return (BITMAP8) toRet.SetFlagBIT(new int[] {1}); }
        }
        public static BITMAP8 _BIT2
        {
            get { BITMAP8 toRet = new BITMAP8(); return (BITMAP8) toRet.SetFlagBIT(new int[] {2}); }
        }
        public static BITMAP8 _BIT3
        {
            get { BITMAP8 toRet = new BITMAP8(); return (BITMAP8) toRet.SetFlagBIT(new int[] {3}); }
        }
        public static BITMAP8 _BIT4
        {
            get { BITMAP8 toRet = new BITMAP8(); return (BITMAP8) toRet.SetFlagBIT(new int[] {4}); }
        }
        public static BITMAP8 _BIT5
        {
            get { BITMAP8 toRet = new BITMAP8(); return (BITMAP8) toRet.SetFlagBIT(new int[] {5}); }
        }
        public static BITMAP8 _BIT6
        {
            get { BITMAP8 toRet = new BITMAP8(); return (BITMAP8) toRet.SetFlagBIT(new int[] {6}); }
        }
        public static BITMAP8 _BIT7
        {
            get { BITMAP8 toRet = new BITMAP8(); return (BITMAP8) toRet.SetFlagBIT(new int[] {7}); }
        }

        /// <summary>
        /// ZERO makes no SetFlagBIT call, unlike the BITn methods.
        /// </summary>
        public static BITMAP8 ZERO(string nome, string descrizione)
        {
            return new BITMAP8(nome, descrizione);
        }
        /// <summary>
        /// The named counterpart of _BIT0; the other BITn methods differ only in the index passed
        /// to SetFlagBIT.
        /// </summary>
        public static BITMAP8 BIT0(string nome, string descrizione)
        {
            BITMAP8 toRet = new BITMAP8(nome, descrizione);
            return (BITMAP8) toRet.SetFlagBIT(new int[] {0});
        }
        public static BITMAP8 BIT1(string nome, string descrizione)
        {
            BITMAP8 toRet = new BITMAP8(nome, descrizione);
            return (BITMAP8) toRet.SetFlagBIT(new int[] {1});
        }
        public static BITMAP8 BIT2(string nome, string descrizione)
        {
            BITMAP8 toRet = new BITMAP8(nome, descrizione);
            return (BITMAP8) toRet.SetFlagBIT(new int[] {2});
        }
        public static BITMAP8 BIT3(string nome, string descrizione)
        {
            BITMAP8 toRet = new BITMAP8(nome, descrizione);
            return (BITMAP8) toRet.SetFlagBIT(new int[] {3});
        }
        public static BITMAP8 BIT4(string nome, string descrizione)
        {
            BITMAP8 toRet = new BITMAP8(nome, descrizione);
            return (BITMAP8) toRet.SetFlagBIT(new int[] {4});
        }
        public static BITMAP8 BIT5(string nome, string descrizione)
        {
            BITMAP8 toRet = new BITMAP8(nome, descrizione);
            return (BITMAP8) toRet.SetFlagBIT(new int[] {5});
        }
        public static BITMAP8 BIT6(string nome, string descrizione)
        {
            BITMAP8 toRet = new BITMAP8(nome, descrizione);
            return (BITMAP8) toRet.SetFlagBIT(new int[] {6});
        }
        public static BITMAP8 BIT7(string nome, string descrizione)
        {
            BITMAP8 toRet = new BITMAP8(nome, descrizione);
            return (BITMAP8) toRet.SetFlagBIT(new int[] {7});
        }
    }
}

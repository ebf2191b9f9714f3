/*
 * Small helpers used across the library: a key/value item for list controls, builders for single
 * JSON pairs, a flag wrapper over BITMAP_N, a two-level lookup table, nibble packing, and a dialog
 * that copies a PNG into a fixed local folder. The classes are independent and share no state.
 * Only FlagContainer changes an object it was given, writing its results back into the BITMAP_N
 * passed as bitmap. The JSON helpers emit bare "key": value pairs, so callers add the separators
 * and braces.
 */
using System;
using System.Collections;
using System.Linq;

using System.Windows.Forms;
using QSoft;
using QDB3;
using System.IO;

using CoreLib.EEProm;

namespace CoreLib.Class
{
    public class Utils
    {
        /// <summary>
        /// Pairs any key object with a display text; ToString returns the text, so list controls
        /// show valore while the caller reads chiave back.
        /// </summary>
        public class CmbItem
        {
            public object chiave;
            public string valore;

            public CmbItem(object chiave, string valore )
            {
                this.chiave = chiave;
                this.valore = valore;
            }

            public override string ToString()
            {
                return this.valore;
            }
        }

        /// <summary>
        /// Produces "key": "value" followed by a trailing space, with no comma or braces; both
        /// parts pass through SafeJSonString first.
        /// </summary>
        public static string ToJSonString(string key, string value)
        {
            return "\"" + SafeJSonString(key) + "\": \"" + SafeJSonString(value) + "\" ";
        }

        /// <summary>
        /// Same as ToJSonString but the number is written unquoted and without the trailing space,
        /// e.g. ("n", 5) gives "n": 5.
        /// </summary>
        public static string ToJSonInt(string key, int value)
        {
            return "\"" + SafeJSonString(key) + "\": " + value;
        }
        /// <summary>
        /// Double quotes are backslash-escaped while square brackets and braces are deleted, not
        /// escaped; for example a"b[c] becomes a\"bc. Calling Replace on a null str throws
        /// NullReferenceException.
        /// </summary>
        public static string SafeJSonString(string str)
        {
            return str.Replace("\"", "\\\"").Replace("[", "").Replace("]", "").Replace("{", "").Replace("}", "");
        }

        /// <summary>
        /// Links a bitmap with a mask (flag); Set, UnSet and Zero write into the stored bitmap
        /// object rather than replacing the reference.
        /// </summary>
        public class FlagContainer
        {
            public BITMAP_N bitmap;
            public BITMAP_N flag;
            public string descrizione;

            public FlagContainer(BITMAP_N bitmap, BITMAP_N flag, string descrizione)
            {
                this.bitmap = bitmap;
                this.flag = flag;
                this.descrizione = descrizione;
            }
            
            /// <summary>
            /// bitmap |= flag, copied back into bitmap.
            /// </summary>
            public void Set()
            {
                this.bitmap.CopyFrom(this.bitmap.GetOR(flag));
            }

            public void Zero()
            {
                this.bitmap.SetZERO();
            }

            public void UnSet()
            {
                // bitmap &= ~flag, clearing only the bits present in the mask.
                this.bitmap.CopyFrom(this.bitmap.GetAND(flag.GetNOT()));
            }

            public bool Uguale()
            {
                return this.bitmap == flag;
            }
            /// <summary>
            /// True when bitmap and flag share any set bit; otherwise false, unless the mask itself
            /// is all zero, which counts as true. Example: flag 0x04 with bitmap 0x05 gives AND
            /// 0x04, so true; bitmap 0x01 gives AND 0, flag has a non-zero byte, so false; flag
            /// 0x00 returns true for any bitmap.
            /// </summary>
            public bool Get()
            {
                BITMAP_N err_tot = bitmap.GetAND(flag);
                byte[] a = err_tot.ToByteArray();
                foreach (byte b in a)
                {
                    if (b > 0 )
                    {
                        return true;
                    }
                }
                a = flag.ToByteArray();
                foreach (byte b in a)
                {
                    if (b > 0 )
                    {
                        return false;
                    }
                }

                return true;               
            }

            public override string ToString()
            {
                return this.descrizione;
            }
                 
        }

        /// <summary>
        /// Two-level table: key_main selects an inner Hashtable, key_sub selects the value within
        /// it.
        /// </summary>
        public class DHash {
             
            private Hashtable ht_main;

            public DHash()
            {
                ht_main = new Hashtable();
            }

            /// <summary>
            /// The inner table is created the first time a key_main is seen; a repeated key_sub
            /// overwrites its old value instead of throwing. Hashtable rejects null keys with
            /// ArgumentNullException.
            /// </summary>
            public void Add(Object key_main, Object key_sub, Object value)
            {
                Hashtable ht;
                if ( ht_main.Contains(key_main))
                {
                    ht = (Hashtable)ht_main[key_main];
                }
                else
                {
                    ht = new Hashtable();
                    ht_main.Add(key_main, ht);
                }

                if ( ht.Contains(key_sub))
                {
                    ht[key_sub] = value;                
                }
                else
                {
                    ht.Add(key_sub, value);
                }
            }

            /// <summary>
            /// Returns null when either key is absent, which cannot be told apart from a stored
            /// null value.
            /// </summary>
            public Object Get(Object key_main, Object key_sub)
            {
                if (ht_main.Contains(key_main))
                {
                    Hashtable ht = (Hashtable)ht_main[key_main];
                    if ( ht.Contains(key_sub))
                    {
                        return ht[key_sub];
                    }
                }
                return null;
            }
        
        }
                
        public class NIBBLE
        {
        
            /// <summary>
            /// Packs a into the high nibble and b into the low one; because byte is unsigned, only
            /// values above 0x0F are replaced, a by 0 and b by 0x0F. Example: (3, 0x0A) gives 0x3A;
            /// (0x12, 0x20) gives 0x0F.
            /// </summary>
            public static byte SetNibble(byte a, byte b)
            {
                if (a < 0 || a > 0x0F )
                {
                    a = 0;
                }
                if (b < 0 || b > 0x0F )
                {
                    b = 0x0F;
                }
                return (byte)((a << 4) + b);
            }

            /// <summary>
            /// Inverse of SetNibble: 0x3A yields a = 3, b = 0x0A.
            /// </summary>
            public static void GetNibble(byte nibble, out byte a, out byte b)
            {
                a = (byte)(nibble >> 4);
                b = (byte)(nibble & 0x0F);
            }
        
        }
        
        /// <summary>
        /// Returns true only after the chosen file is copied; cancelling the dialog or any copy
        /// error returns false. The folder is relative to the current working directory, and
        /// RestoreDirectory keeps the dialog from moving that directory.
        /// </summary>
        public static bool SetLogoInstallatore(GestoreLingua lng)
        {

            string folder = ".\\xweb\\logo_inst\\";

            OpenFileDialog fd = new OpenFileDialog();
            fd.Reset();
            fd.Title = lng.GetStaticTranslation("Carica logo installatore");
            fd.InitialDirectory = folder;
            fd.Filter = "PNG files (*.png)|*.png";
            fd.FilterIndex = 0;
            fd.RestoreDirectory = true;

            if (fd.ShowDialog() == DialogResult.OK)
            {
                string file_loaded = fd.FileName;

                try
                {
                    Directory.CreateDirectory(folder);
                    // Overwrites any earlier logo, whatever the name of the selected file.
                    File.Copy(file_loaded, folder + "logo_inst.png", true);

                    MessageBox.Show(lng.GetStaticTranslation("Logo installatore impostato con successo"), lng.GetStaticTranslation("Conferma"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return true;
                }
                catch (Exception ex)
                {


                    MessageBox.Show(ex.Message, lng.GetStaticTranslation("Errore"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }

            }
            return false;
        }



    }
}

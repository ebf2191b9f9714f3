/*
 * Describes EEPROM parameter blocks as nested GenericStruct subclasses. Each subclass builds named
 * BITMAP8, BITMAP16, BITMAP32 or BITMAP64 fields, or arrays and matrices of them, then registers
 * them with Add in a fixed order. Indexed blocks give their members dotted names containing an
 * "[n]" placeholder and call SetArrayIndexInName after the last Add. Reusable sub-structs use
 * short names and get a path through SetPrefix, also after registration. Composite blocks nest
 * these sub-structs and register them as members. The readonly FLAG_ tables name values or bit
 * masks for particular fields but are never passed to Add, and a few types add CopyFrom or
 * CopyValue helpers.
 */
using CoreLib.EEProm;
using System.Windows.Forms;


namespace Xtream6.EEprom
{
    /// <summary>
    /// Acts only as a container for two name constants and the nested struct types. C# nested
    /// classes are created on their own as CustomBitmaps.X, so nothing shown here needs an instance
    /// of this outer class.
    /// </summary>
    public class CustomBitmaps
    {
        /// <summary>
        /// Matches the base name given to the digits and length of a Strutt_codice built with
        /// enable_chk_code true. STRUCT_CODE_NAME_NO_CHK begins with this same text, so a
        /// starts-with test against this shorter constant also matches the no-check names unless
        /// the longer constant is tested first.
        /// </summary>
        public const string STRUCT_CODE_NAME = "struct_code";
        /// <summary>
        /// Prefix of the names that Strutt_codice gives to cifre and lungh when enable_chk_code is
        /// false. Code that sees only a member name can use it to tell a no-check code from a
        /// checked one.
        /// </summary>
        public const string STRUCT_CODE_NAME_NO_CHK= "struct_code_no_chk";

        /// <summary>
        /// Empty constructor; the outer class keeps no instance state.
        /// </summary>
        public CustomBitmaps()
        {
            
        }
    
        #region STRUTTURE
        #region ESTATE PRECEDENTE
        /// <summary>
        /// Two-byte version block, major followed by minor. Unlike the other structs, its fields
        /// take a CustomTooltip.EEPXPEntry value as second argument instead of a tooltip string. It
        /// calls neither SetPrefix nor SetArrayIndexInName, so the names stay exactly as written.
        /// </summary>
        public class Versione_eep : GenericStruct
        {
            public BITMAP8 major;
            public BITMAP8 minor;

            public Versione_eep()
            {
                major = new BITMAP8("versione_eep.major", CustomTooltip.EEPXPEntry.EEPROM_NONE);
                minor = new BITMAP8("versione_eep.minor", CustomTooltip.EEPXPEntry.EEPROM_NONE);

                // Add hands members to GenericStruct one at a time, so swapping these two lines
                // changes the sequence the base struct receives. The same holds for every Add
                // sequence below.
                this.Add(major);
                this.Add(minor);
            }
        }
        #endregion
        #region GENERALE
        /// <summary>
        /// General panel block. It holds a sector bitmap, ten peripheral bitmaps arranged as
        /// plain/_bus pairs, two seven-entry filler arrays, four param bytes, filler_A, lingua,
        /// nazione and two more fillers. The FLAG_ tables at the top give names to the values of
        /// lingua and nazione and to single bits of param[0] to param[2].
        /// </summary>
        public class Param_gen : GenericStruct
        {
            /// <summary>
            /// Also used as the length of Tempi_uscite.rele_sat. Changing it resizes that array and
            /// moves the members registered after it there; at 32 it adds 32 entries.
            /// </summary>
            public const int MAX_NUM_SAT_VIRTUAL = 32;
            /// <summary>
            /// Declared beside MAX_NUM_SAT_VIRTUAL with the same value of 32.
            /// </summary>
            public const int MAX_NUM_SENS_VIRTUAL = 32;

            #region FLAG
            /// <summary>
            /// Named values for the lingua byte, numbered 1 to 4. There is no entry for 0, so a
            /// lingua of 0 matches none of these names; nazione's table starts with a ZERO entry
            /// instead. Each entry is built, given its value by FromInt, and cast to BITMAP8 for
            /// the array.
            /// </summary>
            public readonly BITMAP8[] FLAG_LINGUA = {
                (BITMAP8)new BITMAP8("L_ITALIANO", CustomTooltip.param_gen.param__lingua).FromInt(1),
                (BITMAP8)new BITMAP8("L_INGLESE", CustomTooltip.param_gen.param__lingua).FromInt(2),
                (BITMAP8)new BITMAP8("L_FIAMMINGO", CustomTooltip.param_gen.param__lingua).FromInt(3),
                (BITMAP8)new BITMAP8("L_FRANCESE", CustomTooltip.param_gen.param__lingua).FromInt(4) 
            };

                /// <summary>
                /// Named values 0 to 4 for nazione. Value 0 comes from BITMAP8_FLAGS.ZERO rather
                /// than FromInt(0) and carries the name NAZ_GENERICA.
                /// </summary>
                public readonly BITMAP8[] FLAG_NAZIONI = {
                    BITMAP8_FLAGS.ZERO("NAZ_GENERICA", CustomTooltip.param_gen.param__nazione),
                    (BITMAP8)new BITMAP8("NAZ_ITALIA", CustomTooltip.param_gen.param__nazione).FromInt(1),
                    (BITMAP8)new BITMAP8("NAZ_GRAN_BRETAGNA", CustomTooltip.param_gen.param__nazione).FromInt(2),
                    (BITMAP8)new BITMAP8("NAZ_BELGIO", CustomTooltip.param_gen.param__nazione).FromInt(3),
                    (BITMAP8)new BITMAP8("NAZ_FRANCIA", CustomTooltip.param_gen.param__nazione).FromInt(4) };

                /// <summary>
                /// Single-bit masks for param[0]. Only bits 2, 3, 5 and 6 are named, so bits 0, 1,
                /// 4 and 7 have no name in this table.
                /// </summary>
                public readonly BITMAP8[] FLAG_PARAM_0 = {   
                     BITMAP8_FLAGS.BIT2("bit_ACC_FORZATA", CustomTooltip.param_gen.param__param[0]),
                        BITMAP8_FLAGS.BIT3("bit_AUTOTEST_ACC", CustomTooltip.param_gen.param__param[0]),
                        BITMAP8_FLAGS.BIT5("bit_PRGM_SE_ON", CustomTooltip.param_gen.param__param[0]),
                        BITMAP8_FLAGS.BIT6("bit_ESCLUSIONE_TAMPER_LINEE", CustomTooltip.param_gen.param__param[0]) };

                    /// <summary>
                    /// param[1] has only bit 0 named.
                    /// </summary>
                    public readonly BITMAP8[] FLAG_PARAM_1 = {
                          BITMAP8_FLAGS.BIT0("bit_MENU_INST_AVANZATO", CustomTooltip.param_gen.param__param[1]) };

                    /// <summary>
                    /// param[2] has bits 0 to 3 named, bit_ABBINAMENTO_A through _D in bit order.
                    /// No table is declared for param[3].
                    /// </summary>
                    public readonly BITMAP8[] FLAG_PARAM_2 = {
                          BITMAP8_FLAGS.BIT0("bit_ABBINAMENTO_A", CustomTooltip.param_gen.param__param[2]),
                        BITMAP8_FLAGS.BIT1("bit_ABBINAMENTO_B", CustomTooltip.param_gen.param__param[2]),
                        BITMAP8_FLAGS.BIT2("bit_ABBINAMENTO_C", CustomTooltip.param_gen.param__param[2]),
                        BITMAP8_FLAGS.BIT3("bit_ABBINAMENTO_D", CustomTooltip.param_gen.param__param[2]) };
            #endregion

            /// <summary>
            /// 64-bit sector map, registered first in the block.
            /// </summary>
            public BITMAP64 settori_attivi;

            /// <summary>
            /// Each peripheral kind has a plain 32-bit map and a _bus twin. They are created and
            /// registered as adjacent pairs in the same order, so a new kind should keep its pair
            /// together in both places.
            /// </summary>
            public BITMAP32 bmp_tastiere_lcd;
            public BITMAP32 bmp_tastiere_lcd_bus;
            public BITMAP32 bmp_satelliti;
            public BITMAP32 bmp_satelliti_bus;
            public BITMAP32 bmp_inswcpu;
            public BITMAP32 bmp_inswcpu_bus;
            public BITMAP32 bmp_kali;
            public BITMAP32 bmp_kali_bus;
            public BITMAP32 bmp_sens_virt;
            public BITMAP32 bmp_sens_virt_bus;

            /// <summary>
            /// Two arrays of seven 32-bit entries each, registered directly after the named pairs,
            /// plain array before the _bus array.
            /// </summary>
            public BITMAP32[] bmp_filler_perif;
            public BITMAP32[] bmp_filler_perif_bus;

            /// <summary>
            /// Four bytes. FLAG_PARAM_0, _1 and _2 name bits of indexes 0, 1 and 2 through the
            /// matching param__param tooltips.
            /// </summary>
            public BITMAP8[] param;

            public BITMAP32[] filler_A;

            public BITMAP8 lingua;
            public BITMAP8 nazione;

            public BITMAP8[] fillerB;
            public BITMAP32[] fillerC;

            /// <summary>
            /// Builds every member first, then registers them in one block. The registration order
            /// is settori_attivi, the ten paired bitmaps, the two filler_perif arrays, param,
            /// filler_A, lingua, nazione, fillerB and fillerC. An array goes to Add as one argument
            /// rather than element by element.
            /// </summary>
            public Param_gen()
            {
                settori_attivi = new BITMAP64("param_gen.settori_attivi", CustomTooltip.param_gen.settori_attivi);

                bmp_tastiere_lcd = new BITMAP32("param_gen.bmp_tastiere_lcd", CustomTooltip.param_gen.bmp_tastiere_lcd);
                bmp_tastiere_lcd_bus = new BITMAP32("param_gen.bmp_tastiere_lcd_bus", CustomTooltip.param_gen.bmp_tastiere_lcd_bus);
                bmp_satelliti = new BITMAP32("param_gen.bmp_satelliti", CustomTooltip.param_gen.bmp_satelliti);
                bmp_satelliti_bus = new BITMAP32("param_gen.bmp_satelliti_bus", CustomTooltip.param_gen.bmp_satelliti_bus);
                bmp_inswcpu = new BITMAP32("param_gen.bmp_inswcpu", CustomTooltip.param_gen.bmp_inswcpu);
                bmp_inswcpu_bus = new BITMAP32("param_gen.bmp_inswcpu_bus", CustomTooltip.param_gen.bmp_inswcpu_bus);
                bmp_kali = new BITMAP32("param_gen.bmp_kali", CustomTooltip.param_gen.bmp_kali);
                bmp_kali_bus = new BITMAP32("param_gen.bmp_kali_bus", CustomTooltip.param_gen.bmp_kali_bus);
                bmp_sens_virt = new BITMAP32("param_gen.bmp_sens_virt", CustomTooltip.param_gen.bmp_sens_virt);
                bmp_sens_virt_bus = new BITMAP32("param_gen.bmp_sens_virt_bus", CustomTooltip.param_gen.bmp_sens_virt_bus);

                // The element names are produced by GetBitmap32Array from the given base name; the
                // count is 7 for both the plain and the _bus array.
                bmp_filler_perif = BITMAP32.GetBitmap32Array("param_gen.bmp_filler_perif", 7);

                bmp_filler_perif_bus = BITMAP32.GetBitmap32Array("param_gen.bmp_filler_perif_bus", 7);

                // Four param bytes, followed by two 32-bit filler_A entries.
                param = BITMAP8.GetBitmap8Array("param_gen.param", 4);
                filler_A = BITMAP32.GetBitmap32Array("param_gen.filler_A", 2);
                // lingua and nazione are built with the same tooltips as FLAG_LINGUA and
                // FLAG_NAZIONI, which is what ties each byte to its value table.
                lingua = new BITMAP8("param_gen.lingua", CustomTooltip.param_gen.param__lingua);
                nazione = new BITMAP8("param_gen.nazione", CustomTooltip.param_gen.param__nazione);
                // Two filler bytes, then two 32-bit filler entries, close the block.
                fillerB = BITMAP8.GetBitmap8Array("param_gen.fillerB", 2);
                fillerC = BITMAP32.GetBitmap32Array("param_gen.fillerC", 2);

                Add(settori_attivi);
                Add(bmp_tastiere_lcd);
                Add(bmp_tastiere_lcd_bus);
                Add(bmp_satelliti);
                Add(bmp_satelliti_bus);
                Add(bmp_inswcpu);
                Add(bmp_inswcpu_bus);
                Add(bmp_kali);
                Add(bmp_kali_bus);
                Add(bmp_sens_virt);
                Add(bmp_sens_virt_bus);

                // Both filler arrays are registered after all ten single bitmaps, not interleaved
                // with them.
                Add(bmp_filler_perif);
                Add(bmp_filler_perif_bus);

                Add(param);
                Add(filler_A);
                Add(lingua);
                Add(nazione);
                Add(fillerB);
                Add(fillerC);
            }
        }
        #endregion
        #region PARAMETRI AUTOTEST
        /// <summary>
        /// Four bytes registered in declaration order: ora_primo, minuti_primo, intervallo and
        /// filler. Names are fixed, with no index and no prefix.
        /// </summary>
        public class Par_autotest : GenericStruct
        {
            public BITMAP8 ora_primo;
            public BITMAP8 minuti_primo;
            public BITMAP8 intervallo;
            public BITMAP8 filler;

            public Par_autotest()
            {
                ora_primo = new BITMAP8("par_autotest.ora_primo", CustomTooltip.par_autotest.par_autotest__ora_primo);
                minuti_primo = new BITMAP8("par_autotest.minuti_primo", CustomTooltip.par_autotest.par_autotest__minuti_primo);
                intervallo = new BITMAP8("par_autotest.intervallo", CustomTooltip.par_autotest.par_autotest__intervallo);
                filler = new BITMAP8("par_autotest.filler", CustomTooltip.par_autotest.par_autotest__filler);

                this.Add(ora_primo);
                this.Add(minuti_primo);
                this.Add(intervallo);
                this.Add(filler);
            }
        }
        #endregion
        #region TEMPI
        /// <summary>
        /// Five named timing bytes followed by filler_a (BITMAP8) and filler_b (BITMAP16). Both
        /// fillers use the same tempi__filler tooltip and are registered like any other member, so
        /// they keep their place in the sequence.
        /// </summary>
        public class Tempi : GenericStruct
        {
            public BITMAP8 latenza_mess;
            public BITMAP8 ritardo_mancanza_rete;
            public BITMAP8 avvisoManutenzione;
            public BITMAP8 tempo_sopravvivenza;
            public BITMAP8 tempo_tcm;
            public BITMAP8 filler_a;
            public BITMAP16 filler_b;
            public Tempi()
            {
                // Each byte has its own tooltip entry from CustomTooltip.tempi.
                latenza_mess = new BITMAP8("tempi.latenza_mess", CustomTooltip.tempi.tempi__latenza_mess);
                ritardo_mancanza_rete = new BITMAP8("tempi.ritardo_mancanza_rete", CustomTooltip.tempi.tempi__ritardo_mancanza_rete);
                avvisoManutenzione = new BITMAP8("tempi.avvisoManutenzione", CustomTooltip.tempi.tempi__avvisoManutenzione);

                tempo_sopravvivenza = new BITMAP8("tempi.tempo_sopravvivenza", CustomTooltip.tempi.tempi__tempo_sopravvivenza);

                tempo_tcm = new BITMAP8("tempi.tempo_tcm", CustomTooltip.tempi.tempi__tempo_tcm);

                filler_a = new BITMAP8("tempi.filler_a", CustomTooltip.tempi.tempi__filler);
                filler_b = new BITMAP16("tempi.filler_b", CustomTooltip.tempi.tempi__filler);

                this.Add(latenza_mess);
                this.Add(ritardo_mancanza_rete);
                this.Add(avvisoManutenzione);
                this.Add(tempo_sopravvivenza);
                this.Add(tempo_tcm);
                this.Add(filler_a);
                this.Add(filler_b);
            }
        }
        #endregion
        /// <summary>
        /// Sixteen byte fields. Three uscita/entrata/entr_sec triples numbered 1 to 3 come first,
        /// then preall1 to preall4, then impulsi, and_zone and a closing filler. Registration
        /// follows exactly that grouping.
        /// </summary>
        public class Tempi_zone : GenericStruct
        {
            public BITMAP8 uscita1;
            public BITMAP8 entrata1;
            public BITMAP8 entr_sec1;
            public BITMAP8 uscita2;
            public BITMAP8 entrata2;
            public BITMAP8 entr_sec2;
            public BITMAP8 uscita3;
            public BITMAP8 entrata3;
            public BITMAP8 entr_sec3;
            public BITMAP8 preall1;
            public BITMAP8 preall2;
            public BITMAP8 preall3;
            public BITMAP8 preall4;
            public BITMAP8 impulsi;
            public BITMAP8 and_zone;
            public BITMAP8 filler;

            public Tempi_zone()
            {
                // Triple 1; triples 2 and 3 repeat the same three-field pattern with their own
                // tooltips.
                uscita1 = new BITMAP8("tempi_zone.uscita1", CustomTooltip.tempi_zone.tempi_zone__uscita1);
                entrata1 = new BITMAP8("tempi_zone.entrata1", CustomTooltip.tempi_zone.tempi_zone__entrata1);
                entr_sec1 = new BITMAP8("tempi_zone.entr_sec1", CustomTooltip.tempi_zone.tempi_zone__entr_sec1);

                uscita2 = new BITMAP8("tempi_zone.uscita2", CustomTooltip.tempi_zone.tempi_zone__uscita2);
                entrata2 = new BITMAP8("tempi_zone.entrata2", CustomTooltip.tempi_zone.tempi_zone__entrata2);
                entr_sec2 = new BITMAP8("tempi_zone.entr_sec2", CustomTooltip.tempi_zone.tempi_zone__entr_sec2);

                uscita3 = new BITMAP8("tempi_zone.uscita3", CustomTooltip.tempi_zone.tempi_zone__uscita3);
                entrata3 = new BITMAP8("tempi_zone.entrata3", CustomTooltip.tempi_zone.tempi_zone__entrata3);
                entr_sec3 = new BITMAP8("tempi_zone.entr_sec3", CustomTooltip.tempi_zone.tempi_zone__entr_sec3);

                // Four preall bytes, registered after all three triples.
                preall1 = new BITMAP8("tempi_zone.preall1", CustomTooltip.tempi_zone.tempi_zone__preall1);
                preall2 = new BITMAP8("tempi_zone.preall2", CustomTooltip.tempi_zone.tempi_zone__preall2);
                preall3 = new BITMAP8("tempi_zone.preall3", CustomTooltip.tempi_zone.tempi_zone__preall3);
                preall4 = new BITMAP8("tempi_zone.preall4", CustomTooltip.tempi_zone.tempi_zone__preall4);

                impulsi = new BITMAP8("tempi_zone.impulsi", CustomTooltip.tempi_zone.tempi_zone__impulsi);
                and_zone = new BITMAP8("tempi_zone.and_zone", CustomTooltip.tempi_zone.tempi_zone__and_zone);

                filler = new BITMAP8("tempi_zone.filler", CustomTooltip.tempi_zone.tempi_zone__filler);

                // Add order mirrors the construction order above, triple by triple.
                this.Add(uscita1);
                this.Add(entrata1);
                this.Add(entr_sec1);

                this.Add(uscita2);
                this.Add(entrata2);
                this.Add(entr_sec2);

                this.Add(uscita3);
                this.Add(entrata3);
                this.Add(entr_sec3);

                this.Add(preall1);
                this.Add(preall2);
                this.Add(preall3);
                this.Add(preall4);

                this.Add(impulsi);
                this.Add(and_zone);

                this.Add(filler);
            }
        }
        /// <summary>
        /// Tamper block: one param byte, three filler bytes and a 32-bit rele_sat map. FLAG_TAMPER
        /// names bit 0 and bits 5 to 7 of param. Param_fire uses the same bit positions with its
        /// own names, and bit 0 is bit_RELE_CENTRALE in both.
        /// </summary>
        public class Param_tamper : GenericStruct
        {
            public readonly BITMAP8[] FLAG_TAMPER = {   
                BITMAP8_FLAGS.BIT0("bit_RELE_CENTRALE", CustomTooltip.param_tamper.param_tamper__param[0]),
                BITMAP8_FLAGS.BIT5("bit_TAMP_BUZZER", CustomTooltip.param_tamper.param_tamper__param[0]),
                BITMAP8_FLAGS.BIT6("bit_TAMP_MEMO_AL", CustomTooltip.param_tamper.param_tamper__param[0]),
                BITMAP8_FLAGS.BIT7("bit_TAMP_MEMO_RES", CustomTooltip.param_tamper.param_tamper__param[0])
            };

            public BITMAP8 param;
            public BITMAP8[] filler;
            public BITMAP32 rele_sat;

            public Param_tamper()
            {
                // Uses the param_tamper__param[0] tooltip, the same one every FLAG_TAMPER entry
                // carries.
                param = new BITMAP8("param_tamper.param", CustomTooltip.param_tamper.param_tamper__param[0]);
                filler = BITMAP8.GetBitmap8Array("param_tamper.filler", 3);
                rele_sat = new BITMAP32("param_tamper.rele_sat", CustomTooltip.param_tamper.param_tamper__rele_sat);
                Add(param);
                Add(filler);
                Add(rele_sat);
            }
        }
        /// <summary>
        /// Same outline as Param_tamper, except that the three filler bytes are replaced by
        /// i_sensori followed by a BITMAP16 filler. FLAG_FIRE names bit 0 and bits 5 to 7 of param.
        /// </summary>
        public class Param_fire : GenericStruct
        {
            public readonly BITMAP8[] FLAG_FIRE = {   
                BITMAP8_FLAGS.BIT0("bit_RELE_CENTRALE", CustomTooltip.param_fire.param_fire__param[0]),
                BITMAP8_FLAGS.BIT5("bit_FIRE_BUZZER", CustomTooltip.param_fire.param_fire__param[0]),
                BITMAP8_FLAGS.BIT6("bit_FIRE_MEMO_AL", CustomTooltip.param_fire.param_fire__param[0]),
                BITMAP8_FLAGS.BIT7("bit_FIRE_MEMO_RES", CustomTooltip.param_fire.param_fire__param[0])
            };

            public BITMAP8 param;
            public BITMAP8 i_sensori;
            public BITMAP16 filler;
            public BITMAP32 rele_sat;

            public Param_fire()
            {
                // Shares the param_fire__param[0] tooltip with all FLAG_FIRE entries.
                param = new BITMAP8("param_fire.param", CustomTooltip.param_fire.param_fire__param[0]);
                i_sensori = new BITMAP8("param_fire.i_sensori", CustomTooltip.param_fire.param_fire__i_sensori);
                filler = new BITMAP16("param_fire.filler", CustomTooltip.param_fire.param_fire__filler);
                rele_sat = new BITMAP32("param_fire.rele_sat", CustomTooltip.param_fire.param_fire__rele_sat);
                Add(param);
                Add(i_sensori);
                Add(filler);
                Add(rele_sat);
            }
        }
        #endregion
        #region ZONE
        /// <summary>
        /// Settings for one zone, built per array index. Most fields come as a plain/P2 pair (tipo,
        /// attributi, accensioni, rele_sat) that is created and registered side by side. The FLAG_
        /// tables name values for tipo, bits of attributi_hw and the 16-bit option masks that share
        /// the attributi tooltip.
        /// </summary>
        public class Dati_zona : GenericStruct
        {
            #region FLAG
            /// <summary>
            /// Masks for bits 0 to 5 of attributi_hw; bits 6 and 7 have no name.
            /// </summary>
            public readonly BITMAP8[] FLAG_ATTRIBUTI_HW = {   
                BITMAP8_FLAGS.BIT0("bit_DOPPIO_BIL", CustomTooltip.dati_zona.dati_zona__attributi_hw),
                BITMAP8_FLAGS.BIT1("bit_TEST", CustomTooltip.dati_zona.dati_zona__attributi_hw),
                BITMAP8_FLAGS.BIT2("bit_DISAB_SPV", CustomTooltip.dati_zona.dati_zona__attributi_hw),
                BITMAP8_FLAGS.BIT3("bit_SWALARM", CustomTooltip.dati_zona.dati_zona__attributi_hw),
                BITMAP8_FLAGS.BIT4("bit_SWAL_TAPP", CustomTooltip.dati_zona.dati_zona__attributi_hw),
                BITMAP8_FLAGS.BIT5("bit_DISAB_DSQ", CustomTooltip.dati_zona.dati_zona__attributi_hw)
            };

            /// <summary>
            /// Whole-byte values, not single bits: 0, 8 (binary 00001000, bit 3 only) and 24
            /// (00011000, bits 3 and 4). Those are the positions FLAG_ATTRIBUTI_HW names
            /// bit_SWALARM and bit_SWAL_TAPP, so SW_TAPPARELLA as a value has both of those bits
            /// set and SW_INERZIALE only the first.
            /// </summary>
            public readonly BITMAP8[] FLAG_PARAMETRO_SWALLAM = {  
                (BITMAP8)new BITMAP8( "SW_NON_ATTIVO", CustomTooltip.dati_zona.param_swallarme_0).FromInt(0),
                (BITMAP8)new BITMAP8( "SW_INERZIALE", CustomTooltip.dati_zona.param_swallarme_0).FromInt(8),
                (BITMAP8)new BITMAP8( "SW_TAPPARELLA", CustomTooltip.dati_zona.param_swallarme_0).FromInt(24)
            };

            /// <summary>
            /// 16-bit masks for bits 0 to 9, with the same dati_zona__opzioni[0] tooltip as
            /// attributi and attributiP2. Bits 10 to 15 have no name.
            /// </summary>
            public readonly BITMAP16[] FLAG_OPZIONI = {  
                BITMAP16_FLAGS.BIT0("bit_RELE_CENTRALE", CustomTooltip.dati_zona.dati_zona__opzioni[0]),
                BITMAP16_FLAGS.BIT1("bit_MEMO_AL", CustomTooltip.dati_zona.dati_zona__opzioni[0]),
                BITMAP16_FLAGS.BIT2("bit_MEMO_RES", CustomTooltip.dati_zona.dati_zona__opzioni[0]),
                BITMAP16_FLAGS.BIT3("bit_BUZZER", CustomTooltip.dati_zona.dati_zona__opzioni[0]),
                BITMAP16_FLAGS.BIT4("bit_CHIME", CustomTooltip.dati_zona.dati_zona__opzioni[0]),
                BITMAP16_FLAGS.BIT5("bit_DOOR", CustomTooltip.dati_zona.dati_zona__opzioni[0]),

                BITMAP16_FLAGS.BIT6("bit_MEMO_PREALL", CustomTooltip.dati_zona.dati_zona__opzioni[0]),
                BITMAP16_FLAGS.BIT7("bit_MEMO_RES_PREALL", CustomTooltip.dati_zona.dati_zona__opzioni[0]),

                BITMAP16_FLAGS.BIT8("bit_A600P_VALLARME", CustomTooltip.dati_zona.dati_zona__opzioni[0]),
                BITMAP16_FLAGS.BIT9("bit_A600P_VSTATOZN", CustomTooltip.dati_zona.dati_zona__opzioni[0])
            };

            /// <summary>
            /// Zone type codes compared as whole byte values. The list is not in numeric order:
            /// FIRE_LINE (29) and L_GUASTO_P to L_RAPINA (32 to 35) come after the 37 to 45
            /// entries. Codes 3, 4, 12 to 15, 30, 31, 36 and 41 have no entry. Look entries up by
            /// value, not by position, and expect a stored value in one of those gaps to match no
            /// name.
            /// </summary>
            public readonly BITMAP8[] FLAG_TIPO = { 

                BITMAP8_FLAGS.ZERO("NON_USATA", CustomTooltip.dati_zona.tipo),
                
                (BITMAP8)new BITMAP8("ISTANTANEA", CustomTooltip.dati_zona.tipo).FromInt(1),
                (BITMAP8)new BITMAP8("ISTANTANEA_INT", CustomTooltip.dati_zona.tipo).FromInt(2),

                (BITMAP8)new BITMAP8("TEMPORIZZATA_1", CustomTooltip.dati_zona.tipo).FromInt(5),
                (BITMAP8)new BITMAP8("TEMPORIZZATA_2", CustomTooltip.dati_zona.tipo).FromInt(6),
                (BITMAP8)new BITMAP8("TEMPORIZZATA_3", CustomTooltip.dati_zona.tipo).FromInt(7),

                (BITMAP8)new BITMAP8("ISTANT_BLOCCO", CustomTooltip.dati_zona.tipo).FromInt(8),

                (BITMAP8)new BITMAP8("TEMPOR_ESCL_PERM_1", CustomTooltip.dati_zona.tipo).FromInt(9),
                (BITMAP8)new BITMAP8("TEMPOR_ESCL_PERM_2", CustomTooltip.dati_zona.tipo).FromInt(10),
                (BITMAP8)new BITMAP8("TEMPOR_ESCL_PERM_3", CustomTooltip.dati_zona.tipo).FromInt(11),

                (BITMAP8)new BITMAP8("ISTANT_ESCL_PROV", CustomTooltip.dati_zona.tipo).FromInt(16),

                (BITMAP8)new BITMAP8("TEMP_BLOCCO_1", CustomTooltip.dati_zona.tipo).FromInt(17),
                (BITMAP8)new BITMAP8("TEMP_BLOCCO_2", CustomTooltip.dati_zona.tipo).FromInt(18),
                (BITMAP8)new BITMAP8("TEMP_BLOCCO_3", CustomTooltip.dati_zona.tipo).FromInt(19),

                (BITMAP8)new BITMAP8("CHIAVE_ON", CustomTooltip.dati_zona.tipo).FromInt(20),
                (BITMAP8)new BITMAP8("CHIAVE_HOME", CustomTooltip.dati_zona.tipo).FromInt(21),
                (BITMAP8)new BITMAP8("CHIAVE_AREA", CustomTooltip.dati_zona.tipo).FromInt(22),
                (BITMAP8)new BITMAP8("CHIAVE_PERI", CustomTooltip.dati_zona.tipo).FromInt(23),

                (BITMAP8)new BITMAP8("LINEA_24_ORE", CustomTooltip.dati_zona.tipo).FromInt(24),
                (BITMAP8)new BITMAP8("TEMP1_24_ORE", CustomTooltip.dati_zona.tipo).FromInt(25),
                (BITMAP8)new BITMAP8("TEMP2_24_ORE", CustomTooltip.dati_zona.tipo).FromInt(26),
                (BITMAP8)new BITMAP8("TEMP3_24_ORE", CustomTooltip.dati_zona.tipo).FromInt(27),

                (BITMAP8)new BITMAP8("TAMPER_LINE", CustomTooltip.dati_zona.tipo).FromInt(28),

                (BITMAP8)new BITMAP8("ISTANT_PREALL_1", CustomTooltip.dati_zona.tipo).FromInt(37),
                (BITMAP8)new BITMAP8("ISTANT_PREALL_2", CustomTooltip.dati_zona.tipo).FromInt(38),
                (BITMAP8)new BITMAP8("ISTANT_PREALL_3", CustomTooltip.dati_zona.tipo).FromInt(39),
                (BITMAP8)new BITMAP8("ISTANT_PREALL_4", CustomTooltip.dati_zona.tipo).FromInt(40),

                (BITMAP8)new BITMAP8("L24H_PREALL_1", CustomTooltip.dati_zona.tipo).FromInt(42),
                (BITMAP8)new BITMAP8("L24H_PREALL_2", CustomTooltip.dati_zona.tipo).FromInt(43),
                (BITMAP8)new BITMAP8("L24H_PREALL_3", CustomTooltip.dati_zona.tipo).FromInt(44),
                (BITMAP8)new BITMAP8("L24H_PREALL_4", CustomTooltip.dati_zona.tipo).FromInt(45),

                (BITMAP8)new BITMAP8("FIRE_LINE", CustomTooltip.dati_zona.tipo).FromInt(29),

                (BITMAP8)new BITMAP8("L_GUASTO_P", CustomTooltip.dati_zona.tipo).FromInt(32),
                (BITMAP8)new BITMAP8("L_GUASTO_S", CustomTooltip.dati_zona.tipo).FromInt(33),
                (BITMAP8)new BITMAP8("L_MASKING", CustomTooltip.dati_zona.tipo).FromInt(34),
                (BITMAP8)new BITMAP8("L_RAPINA", CustomTooltip.dati_zona.tipo).FromInt(35),

            };

            #endregion

            /// <summary>
            /// Registered first, but CopyFrom does not copy it, so a copied zone keeps its own
            /// zona_fisica.
            /// </summary>
            public readonly BITMAP16 zona_fisica;

            /// <summary>
            /// tipo and tipoP2 share the dati_zona.tipo tooltip and so both relate to FLAG_TIPO.
            /// </summary>
            public readonly BITMAP8 tipo;
            public readonly BITMAP8 tipoP2;

            public readonly BITMAP8 attributi_hw;
            public readonly BITMAP8 num_impulsi;

            public readonly BITMAP16 attributi;
            public readonly BITMAP16 attributiP2;

            public readonly BITMAP8 accensioni;
            public readonly BITMAP8 accensioniP2;

            public readonly BITMAP32 rele_sat;
            public readonly BITMAP32 rele_satP2;

            /// <summary>
            /// Eight bytes (count set in the constructor), copied element by element in CopyFrom.
            /// </summary>
            public readonly BITMAP8[] oc;

            public readonly BITMAP32 filler;

            /// <summary>
            /// Every member name carries the literal "[n]" placeholder, and array_index is used
            /// only by the final SetArrayIndexInName call.
            /// </summary>
            public Dati_zona(int array_index)
            {
                zona_fisica = new BITMAP16("dati_zona.[n].zona_fisica", CustomTooltip.dati_zona.zona_fisica);

                tipo = new BITMAP8("dati_zona.[n].tipo", CustomTooltip.dati_zona.tipo);
                tipoP2 = new BITMAP8("dati_zona.[n].tipoP2", CustomTooltip.dati_zona.tipo);

                attributi_hw = new BITMAP8("dati_zona.[n].attributi_hw", CustomTooltip.dati_zona.dati_zona__attributi_hw);
                num_impulsi = new BITMAP8("dati_zona.[n].num_impulsi", CustomTooltip.dati_zona.num_impulsi);

                attributi = new BITMAP16("dati_zona.[n].attributi", CustomTooltip.dati_zona.dati_zona__opzioni[0]);
                attributiP2 = new BITMAP16("dati_zona.[n].attributiP2", CustomTooltip.dati_zona.dati_zona__opzioni[0]);

                accensioni = new BITMAP8("dati_zona.[n].accensioni", "");
                accensioniP2 = new BITMAP8("dati_zona.[n].accensioniP2", "");

                rele_sat = new BITMAP32("dati_zona.[n].rele_sat", CustomTooltip.dati_zona.rele_satelliti);
                rele_satP2 = new BITMAP32("dati_zona.[n].rele_satP2", CustomTooltip.dati_zona.rele_satelliti);

                // Eight oc bytes registered as one array member between the rele_sat pair and the
                // filler.
                oc = BITMAP8.GetBitmap8Array("dati_zona.[n].oc", 8);

                filler = new BITMAP32("dati_zona.[n].filler", CustomTooltip.dati_zona.filler);

                this.Add(zona_fisica);

                this.Add(tipo);
                this.Add(tipoP2);

                this.Add(attributi_hw);
                this.Add(num_impulsi);

                this.Add(attributi);
                this.Add(attributiP2);

                this.Add(accensioni);
                this.Add(accensioniP2);

                this.Add(rele_sat);
                this.Add(rele_satP2);

                this.Add(oc);

                this.Add(filler);

                // Runs after all thirteen Add calls, so every registered member, including the
                // eight-entry oc array, is in place when it is called.
                SetArrayIndexInName(array_index);
            }

            /// <summary>
            /// Copies the zone settings from dz_src field by field: both tipo bytes, attributi_hw,
            /// num_impulsi, both attributi, both accensioni, both rele_sat and the eight oc bytes.
            /// zona_fisica and filler are left unchanged, so copying zone 3 onto zone 7 gives zone
            /// 7 the same settings but keeps its own zona_fisica. dz_src must not be null, since
            /// its fields are read directly.
            /// </summary>
            public void CopyFrom(CustomBitmaps.Dati_zona dz_src)
            {
                this.tipo.CopyFrom(dz_src.tipo);
                this.tipoP2.CopyFrom(dz_src.tipoP2);
                this.attributi_hw.CopyFrom(dz_src.attributi_hw);
                this.num_impulsi.CopyFrom(dz_src.num_impulsi);
                this.attributi.CopyFrom(dz_src.attributi);
                this.attributiP2.CopyFrom(dz_src.attributiP2);
                this.accensioni.CopyFrom(dz_src.accensioni);
                this.accensioniP2.CopyFrom(dz_src.accensioniP2);
                this.rele_sat.CopyFrom(dz_src.rele_sat);
                this.rele_satP2.CopyFrom(dz_src.rele_satP2);

                // The loop bound is this.oc.Length; dz_src.oc has the same eight entries because
                // both come from the same constructor.
                for (int n_oc = 0; n_oc < this.oc.Length; n_oc++)
                {
                    this.oc[n_oc].CopyFrom(dz_src.oc[n_oc]);
                }
            }
        }
        #endregion
        #region OC
        /// <summary>
        /// Settings for one Oc entry, built per array index. It holds categoria, sottotipo, two
        /// parameter bytes, tempo, filler_A, a 16-bit voc_param and a 64-bit settori map. Several
        /// FLAG_SOTTOTIPO_ tables give different names to the bits of the same sottotipo byte, one
        /// table per category name.
        /// </summary>
        public class Oc : GenericStruct
        {
            /// <summary>
            /// Category codes as whole bytes. Listing order differs from numeric order
            /// (OC_ACCENSIONE, 11, is third and OC_GRUPPOZONE, 10, is fifth), and code 9 has no
            /// entry, so match by value.
            /// </summary>
            public readonly BITMAP8[] FLAG_CATEGORIA = { 
                (BITMAP8)new BITMAP8( "OC_NONUSATO", CustomTooltip.oc.oc__categoria).FromInt(0),
                (BITMAP8)new BITMAP8( "OC_ZONA", CustomTooltip.oc.oc__categoria).FromInt(1),
                (BITMAP8)new BITMAP8( "OC_ACCENSIONE", CustomTooltip.oc.oc__categoria).FromInt(11),
                (BITMAP8)new BITMAP8( "OC_ACCESSO", CustomTooltip.oc.oc__categoria).FromInt(2),
                (BITMAP8)new BITMAP8( "OC_GRUPPOZONE", CustomTooltip.oc.oc__categoria).FromInt(10),
                (BITMAP8)new BITMAP8( "OC_UTENTE", CustomTooltip.oc.oc__categoria).FromInt(8),
                (BITMAP8)new BITMAP8( "OC_ALIMENTAZIONE", CustomTooltip.oc.oc__categoria).FromInt(3),
                (BITMAP8)new BITMAP8( "OC_TELEFONICO", CustomTooltip.oc.oc__categoria).FromInt(4),
                (BITMAP8)new BITMAP8( "OC_FIRE", CustomTooltip.oc.oc__categoria).FromInt(5),
                (BITMAP8)new BITMAP8( "OC_CHIAVE", CustomTooltip.oc.oc__categoria).FromInt(6),
                (BITMAP8)new BITMAP8( "OC_TIMER", CustomTooltip.oc.oc__categoria).FromInt(7),
                (BITMAP8)new BITMAP8( "OC_AUTOTEST", CustomTooltip.oc.oc__categoria).FromInt(12),
                (BITMAP8)new BITMAP8( "OC_RESET_FIRE", CustomTooltip.oc.oc__categoria).FromInt(13),
            };

            /// <summary>
            /// Bits 0 to 5 named for the zone category. The same bit means something else in
            /// another table: bit 0 is bit_OC_ZONA_ALLARME here but bit_OC_ALIMENTAZIONE_MANC_RETE
            /// below.
            /// </summary>
            public readonly BITMAP8[] FLAG_SOTTOTIPO_ZONA = { 
                BITMAP8_FLAGS.BIT0("bit_OC_ZONA_ALLARME", CustomTooltip.oc.oc__sottotipo[0]),
                BITMAP8_FLAGS.BIT1("bit_OC_ZONA_STATO", CustomTooltip.oc.oc__sottotipo[0]),
                BITMAP8_FLAGS.BIT2("bit_OC_ZONA_ESCLUSIONE", CustomTooltip.oc.oc__sottotipo[0]),
                BITMAP8_FLAGS.BIT3("bit_OC_ZONA_PREALLARME", CustomTooltip.oc.oc__sottotipo[0]),
                BITMAP8_FLAGS.BIT4("bit_OC_ZONA_SBILAN", CustomTooltip.oc.oc__sottotipo[0]),
                BITMAP8_FLAGS.BIT5("bit_OC_ZONA_TAMPER", CustomTooltip.oc.oc__sottotipo[0])
                    };

            /// <summary>
            /// Declared from bit 3 down to bit 0, so array position 0 holds the bit 3 mask. Index
            /// these entries by mask, not by position.
            /// </summary>
            public readonly BITMAP8[] FLAG_SOTTOTIPO_ACCESO = { 
                BITMAP8_FLAGS.BIT3("bit_OC_ACCESSO_COD_NORM", CustomTooltip.oc.oc__sottotipo[0]),
                BITMAP8_FLAGS.BIT2("bit_OC_ACCESSO_COD_EMER", CustomTooltip.oc.oc__sottotipo[0]),
                BITMAP8_FLAGS.BIT1("bit_OC_ACCESSO_ING_NORM", CustomTooltip.oc.oc__sottotipo[0]),
                BITMAP8_FLAGS.BIT0("bit_OC_ACCESSO_ING_EMER", CustomTooltip.oc.oc__sottotipo[0])
                    };

            /// <summary>
            /// Bits 0 to 4 named for the power-category table.
            /// </summary>
            public readonly BITMAP8[] FLAG_SOTTOTIPO_ALIMENTAZIONE = { 
                BITMAP8_FLAGS.BIT0("bit_OC_ALIMENTAZIONE_MANC_RETE", CustomTooltip.oc.oc__sottotipo[0]),
                BITMAP8_FLAGS.BIT1("bit_OC_ALIMENTAZIONE_BATT_BASSA", CustomTooltip.oc.oc__sottotipo[0]),
                BITMAP8_FLAGS.BIT2("bit_OC_ALIMENTAZIONE_MANC_BATT", CustomTooltip.oc.oc__sottotipo[0]),
                BITMAP8_FLAGS.BIT3("bit_OC_ALIMENTAZIONE_BATT_GUASTA", CustomTooltip.oc.oc__sottotipo[0]),
                BITMAP8_FLAGS.BIT4("bit_OC_ALIMENTAZIONE_ALIM_GUASTO", CustomTooltip.oc.oc__sottotipo[0])
                   };

            /// <summary>
            /// Only bits 0 and 1 are named.
            /// </summary>
            public readonly BITMAP8[] FLAG_SOTTOTIPO_TELEFONICO = {       
                BITMAP8_FLAGS.BIT0("bit_OC_TELEFONICO_MANC_LINEA", CustomTooltip.oc.oc__sottotipo[0]),
                BITMAP8_FLAGS.BIT1("bit_OC_TELEFONICO_ATTIVO", CustomTooltip.oc.oc__sottotipo[0])
                  };

            public readonly BITMAP8[] FLAG_SOTTOTIPO_ACCENSIONE = { 
                BITMAP8_FLAGS.BIT0("bit_ACC_ON", CustomTooltip.oc.oc__sottotipo[0]),
                BITMAP8_FLAGS.BIT1("bit_ACC_HOME", CustomTooltip.oc.oc__sottotipo[0]),
                BITMAP8_FLAGS.BIT2("bit_ACC_AREA", CustomTooltip.oc.oc__sottotipo[0]),
                BITMAP8_FLAGS.BIT3("bit_ACC_PERI", CustomTooltip.oc.oc__sottotipo[0])
                   };

            /// <summary>
            /// Repeats FLAG_SOTTOTIPO_ACCENSIONE bit for bit and adds bit 4, bit_ACC_DIS.
            /// </summary>
            public readonly BITMAP8[] FLAG_SOTTOTIPO_ACCENSIONE_SPEGNIMENTO = { 
                BITMAP8_FLAGS.BIT0("bit_ACC_ON", CustomTooltip.oc.oc__sottotipo[0]),
                BITMAP8_FLAGS.BIT1("bit_ACC_HOME", CustomTooltip.oc.oc__sottotipo[0]),
                BITMAP8_FLAGS.BIT2("bit_ACC_AREA", CustomTooltip.oc.oc__sottotipo[0]),
                BITMAP8_FLAGS.BIT3("bit_ACC_PERI", CustomTooltip.oc.oc__sottotipo[0]),
                BITMAP8_FLAGS.BIT4("bit_ACC_DIS", CustomTooltip.oc.oc__sottotipo[0])
                   };

            public readonly BITMAP8 categoria;
            public readonly BITMAP8 sottotipo;
            public readonly BITMAP8 parametri1;
            public readonly BITMAP8 parametri2;
            public readonly BITMAP8 tempo;
            public readonly BITMAP8 filler_A;
            public readonly BITMAP16 voc_param;
            public readonly BITMAP64 settori;

            /// <summary>
            /// parametri2 is built with the oc__parametri1[0] tooltip, the same one as parametri1.
            /// All names use the "[n]" placeholder, and SetArrayIndexInName runs after the eight
            /// Add calls.
            /// </summary>
            public Oc(int array_index)
            {
                categoria = new BITMAP8("oc.[n].categoria", CustomTooltip.oc.oc__categoria);
                sottotipo = new BITMAP8("oc.[n].sottotipo", CustomTooltip.oc.oc__sottotipo[0]);
                parametri1 = new BITMAP8("oc.[n].parametri1", CustomTooltip.oc.oc__parametri1[0]);
                parametri2 = new BITMAP8("oc.[n].parametri2", CustomTooltip.oc.oc__parametri1[0]);
                tempo = new BITMAP8("oc.[n].tempo", CustomTooltip.oc.oc__tempo);
                filler_A = new BITMAP8("oc.[n].filler_A", CustomTooltip.oc.oc__filler);
                voc_param = new BITMAP16("oc.[n].voc_param", CustomTooltip.oc.oc__voc_param);
                settori = new BITMAP64("oc.[n].settori", CustomTooltip.oc.oc__settori);

                Add(categoria);
                Add(sottotipo);
                Add(parametri1);
                Add(parametri2);
                Add(tempo);
                Add(filler_A);
                Add(voc_param);
                Add(settori);

                SetArrayIndexInName(array_index);
            }

            /// <summary>
            /// Copies every field except filler_A from oc_src; filler_A keeps the destination's
            /// value. oc_src must not be null.
            /// </summary>
            public void CopyFrom(CustomBitmaps.Oc oc_src)
            {
                this.categoria.CopyFrom(oc_src.categoria);
                this.sottotipo.CopyFrom(oc_src.sottotipo);
                this.parametri1.CopyFrom(oc_src.parametri1);
                this.parametri2.CopyFrom(oc_src.parametri2);
                this.tempo.CopyFrom(oc_src.tempo);
                this.voc_param.CopyFrom(oc_src.voc_param);
                this.settori.CopyFrom(oc_src.settori);
            }
        }
        /// <summary>
        /// Two bytes per entry, settore and tempo, named with the same "[n]" pattern and index call
        /// as the other per-index blocks.
        /// </summary>
        public class Ronda : GenericStruct
        {
            public readonly BITMAP8 settore;
            public readonly BITMAP8 tempo;

            public Ronda(int array_index)
            {
                settore = new BITMAP8("Ronda.[n].settore", CustomTooltip.ronda.ronda__settori);
                tempo = new BITMAP8("Ronda.[n].tempo", CustomTooltip.ronda.ronda__tempo);

                this.Add(settore);
                this.Add(tempo);

                SetArrayIndexInName(array_index);
            }
        }
        #endregion
        /// <summary>
        /// Time bytes per output: one for rele_cen, one per entry of rele_sat, then buzzer, oc_TA
        /// and door, registered in that order.
        /// </summary>
        public class Tempi_uscite : GenericStruct
        {
            public readonly BITMAP8 rele_cen;
            public readonly BITMAP8[] rele_sat;
            public readonly BITMAP8 buzzer;
            public readonly BITMAP8 oc_TA;
            public readonly BITMAP8 door;

            public Tempi_uscite()
            {
                rele_cen = new BITMAP8("tempi_uscite.rele_cen", CustomTooltip.tempi_uscite.tempi_uscite__rele_0);
                // The length comes from Param_gen.MAX_NUM_SAT_VIRTUAL. At its value of 32 this
                // places 32 entries between rele_cen and buzzer, so changing the constant moves
                // buzzer, oc_TA and door along the registered sequence.
                rele_sat = BITMAP8.GetBitmap8Array("tempi_uscite.rele_sat", CustomBitmaps.Param_gen.MAX_NUM_SAT_VIRTUAL);
                buzzer = new BITMAP8("tempi_uscite.buzzer", CustomTooltip.tempi_uscite.tempi_uscite__buzzer);
                oc_TA = new BITMAP8("tempi_uscite.oc_TA", CustomTooltip.tempi_uscite.tempi_uscite__oc_TA);
                door = new BITMAP8("tempi_uscite.door", CustomTooltip.tempi_uscite.tempi_uscite__door);
                Add(rele_cen);
                Add(rele_sat);
                Add(buzzer);
                Add(oc_TA);
                Add(door);
            }
        }
        #region UTENTI E CODICI
        #region STRUTTURE MIE
        /// <summary>
        /// Code digits plus a length byte, reused by Codici_servizio and Codici_utente. Member
        /// names are short and get a full path through SetPrefix(prefix_name). enable_chk_code only
        /// chooses which of the two name families, STRUCT_CODE_NAME or STRUCT_CODE_NAME_NO_CHK, the
        /// members carry.
        /// </summary>
        public class Strutt_codice : GenericStruct
        {
            public readonly BITMAP8[] cifre;
            public readonly BITMAP8 lungh;
            public Strutt_codice(string prefix_name, bool enable_chk_code)
            {
                // Three digit bytes. In checked mode their names are whatever GetBitmap8Array
                // builds from struct_code_cifre.
                cifre = BITMAP8.GetBitmap8Array("struct_code_cifre", 3);
                lungh = new BITMAP8("struct_code_lungh", "");
                // No-check mode renames the digits to struct_code_no_chk_cifre.[0], .[1] and .[2]
                // and the length to struct_code_no_chk_lungh. This happens before Add and
                // SetPrefix, so members are registered and prefixed under their final names.
                if (!enable_chk_code)
                {
                    int count = 0;
                    foreach (BITMAP8 bit in this.cifre)
                        bit.Nome = "struct_code_no_chk_cifre.[" + (count++) + "]";
                    lungh.Nome = "struct_code_no_chk_lungh";
                }
                Add(cifre);
                Add(lungh);
                // SetPrefix runs last, after both members are registered.
                SetPrefix(prefix_name);
            }
        }
        #endregion
        /// <summary>
        /// Four service codes in fixed order, followed by two 32-bit fillers. installatore and
        /// comunicazione are built in checked mode; accesso and programmazione use no-check names.
        /// </summary>
        public class Codici_servizio : GenericStruct
        {
            public readonly Strutt_codice installatore;
            public readonly Strutt_codice comunicazione;
            public readonly Strutt_codice accesso;
            public readonly Strutt_codice programmazione;
            public readonly BITMAP32[] filler;

            public Codici_servizio()
            {
                // Each prefix differs, so the four sub-structs end up with distinct full names
                // even though their short names are identical.
                installatore = new Strutt_codice("Codici_servizio.Installatore", true);
                comunicazione = new Strutt_codice("Codici_servizio.Comunicazione", true);
                accesso = new Strutt_codice("Codici_servizio.Accesso", false);
                programmazione = new Strutt_codice("Codici_servizio.Programmazione", false);
                filler = BITMAP32.GetBitmap32Array("Codici_servizio.filler", 2);

                Add(installatore);
                Add(comunicazione);
                Add(accesso);
                Add(programmazione);
                Add(filler);
            }
        }
        /// <summary>
        /// 512 user codes, all in checked mode, prefixed Codici_utente.Utente.[0] through
        /// Codici_utente.Utente.[511]. The array is registered as one member.
        /// </summary>
        public class Codici_utente : GenericStruct
        {
            public readonly Strutt_codice[] utente;

            public Codici_utente()
            {
                // 512 is written twice, as the array size and the loop bound, and matches the 512
                // rows of Stringhe_person.utente. Change the literals together.
                utente = new Strutt_codice[512];
                for (int n_utente = 0; n_utente < 512; n_utente++)
                    utente[n_utente] = new Strutt_codice("Codici_utente.Utente.[" + n_utente + "]", true);
                Add(utente);
            }
        }
        /// <summary>
        /// Two user-setting bytes per keypad index. FLAG_REGUTENTE_0 names bits 0, 3 and 4 of the
        /// first byte, and FLAG_REGUTENTE_1 names bits 0 to 2 of the second. The bit 2 entry takes
        /// a literal tooltip text rather than a CustomTooltip entry.
        /// </summary>
        public class RegolazioniTastiereLcd : GenericStruct
        {
            #region FLAG
            public readonly BITMAP8[] FLAG_REGUTENTE_0 = { 
                 BITMAP8_FLAGS.BIT0("bit_PU_BEEP_TASTI", CustomTooltip.RegolazioniTastiereLcd.regolazioniUtente[0]),
                 BITMAP8_FLAGS.BIT3("bit_PU_CONTRASTO", CustomTooltip.RegolazioniTastiereLcd.regolazioniUtente[0]),
                 BITMAP8_FLAGS.BIT4("bit_PU_DIMLED", CustomTooltip.RegolazioniTastiereLcd.regolazioniUtente[0])
            };
            public readonly BITMAP8[] FLAG_REGUTENTE_1 = { 
                 BITMAP8_FLAGS.BIT0("bit_PU_ABIL_STATO_ZONE", CustomTooltip.RegolazioniTastiereLcd.regolazioniUtente[1]),
                 BITMAP8_FLAGS.BIT1("bit_PU_ABIL_EVENTI", CustomTooltip.RegolazioniTastiereLcd.regolazioniUtente[1]),
                 BITMAP8_FLAGS.BIT2("bit_PU_ABIL_STATO_OC", "Audio stato OC")
            };
            #endregion

            /// <summary>
            /// Created by a field initializer, which C# runs before the constructor body, so the
            /// array already exists when the constructor calls Add.
            /// </summary>
            public readonly BITMAP8[] regolazioniUtente = BITMAP8.GetBitmap8Array("RegolazioniTastiereLcd.[n].regolazioniUtente", 2);

            public RegolazioniTastiereLcd(int array_index)
            {
                this.Add(regolazioniUtente);
                SetArrayIndexInName(array_index);
            }
        }
        /// <summary>
        /// One settore byte and three account bytes. Their short names become full paths through
        /// SetPrefix, called after both Add calls. Ntel builds four of these per entry, and settore
        /// borrows the telefono__filler_a tooltip.
        /// </summary>
        public class Settore_account : GenericStruct
        {
            public readonly BITMAP8 settore;
            public readonly BITMAP8[] account;

            public Settore_account(string prefix_name)
            {
                settore = new BITMAP8("settore", CustomTooltip.telefono.telefono__filler_a);
                account = BITMAP8.GetBitmap8Array("account", 3);

                Add(settore);
                Add(account);

                SetPrefix(prefix_name);
            }
        }
        /// <summary>
        /// One telephone-number entry, built per array index. It holds eight numero bytes, four
        /// Settore_account sub-structs, filler_a, intf_prot, tentativi, utente, param, three
        /// fillers, 80 zone bytes and two 32-bit fillers, registered in that order. CopyFrom copies
        /// the settings but not numero.
        /// </summary>
        public class Ntel : GenericStruct
        {
            #region FLAG
            /// <summary>
            /// Typed BITMAP_N[] while holding BITMAP8 entries, so BITMAP8 must be assignable to
            /// BITMAP_N. FLAG_INTERFACCE lists codes 0 to 3 and FLAG_PROTOCOLLI codes 0 to 7. Both
            /// share the telefono__intf_prot tooltip with the intf_prot field.
            /// </summary>
            public readonly BITMAP_N[] FLAG_INTERFACCE = {  
                                            (BITMAP8)new BITMAP8("intf_CX", CustomTooltip.ntel.telefono__intf_prot).FromInt(0),  
                                            (BITMAP8)new BITMAP8("intf_GSM", CustomTooltip.ntel.telefono__intf_prot).FromInt(1),  
                                            (BITMAP8)new BITMAP8("intf_B_CX", CustomTooltip.ntel.telefono__intf_prot).FromInt(2), 
                                            (BITMAP8)new BITMAP8("intf_CX_GSM", CustomTooltip.ntel.telefono__intf_prot).FromInt(3) 
                                          };

            public readonly BITMAP_N[] FLAG_PROTOCOLLI = { 
                                            (BITMAP8)new BITMAP8("p_NULL", CustomTooltip.ntel.telefono__intf_prot).FromInt(0), 
                                            (BITMAP8)new BITMAP8("p_FAST", CustomTooltip.ntel.telefono__intf_prot).FromInt(1), 
                                            (BITMAP8)new BITMAP8("p_SIA1", CustomTooltip.ntel.telefono__intf_prot).FromInt(2), 
                                            (BITMAP8)new BITMAP8("p_SIA2", CustomTooltip.ntel.telefono__intf_prot).FromInt(3), 
                                            (BITMAP8)new BITMAP8("p_HAYES", CustomTooltip.ntel.telefono__intf_prot).FromInt(4), 
                                            (BITMAP8)new BITMAP8("p_VOC", CustomTooltip.ntel.telefono__intf_prot).FromInt(5), 
                                            (BITMAP8)new BITMAP8("p_CONTACT", CustomTooltip.ntel.telefono__intf_prot).FromInt(6), 
                                            (BITMAP8)new BITMAP8("p_SMS", CustomTooltip.ntel.telefono__intf_prot).FromInt(7) 
                                         };
            #endregion

            public readonly BITMAP8[] numero;

            public readonly Settore_account[] settore_account;

            public readonly BITMAP32 filler_a;
            public readonly BITMAP8 intf_prot;
            public readonly BITMAP8 tentativi;
            public readonly BITMAP16 utente;
            public readonly BITMAP8 param;
            public readonly BITMAP8 filler_b0;
            public readonly BITMAP16 filler_b1;

            public readonly BITMAP32 filler_c;

            public readonly BITMAP8[] zone;

            public readonly BITMAP32[] filler_d;

            public Ntel(int array_index)
            {
                // Eight numero bytes, registered first.
                numero =  BITMAP8.GetBitmap8Array("Ntel.[n].numero", 8);
                // The array is allocated here, but its four elements are only created in the loop
                // just before Add(settore_account). Until then every element is null.
                settore_account = new Settore_account[4];
                filler_a = new BITMAP32("Ntel.[n].filler_a", CustomTooltip.ntel.telefono__filler_a);
                intf_prot = new BITMAP8("Ntel.[n].intf_prot", CustomTooltip.ntel.telefono__intf_prot);
                tentativi = new BITMAP8("Ntel.[n].tentativi", CustomTooltip.ntel.telefono__tentativi);
                utente = new BITMAP16("Ntel.[n].utente", CustomTooltip.ntel.telefono__utente);
                param = new BITMAP8("Ntel.[n].param", CustomTooltip.ntel.telefono__param);
                filler_b0 = new BITMAP8("Ntel.[n].filler_b0", CustomTooltip.ntel.telefono__filler_b);
                filler_b1 = new BITMAP16("Ntel.[n].filler_b1", CustomTooltip.ntel.telefono__filler_b);

                filler_c = new BITMAP32("Ntel.[n].filler_c", CustomTooltip.ntel.telefono__filler_c);

                // 80 bytes; as bits that is 80 × 8 = 640, the same count as the 640-entry zone
                // tables in Fast_sia_def, Sia_def and Stringhe_person.
                zone = BITMAP8.GetBitmap8Array("Ntel.[n].zone", 80);

                filler_d = BITMAP32.GetBitmap32Array("Ntel.[n].filler_d", 2);

                Add(numero);

                int count;
                // Each Settore_account gets the prefix Ntel.[n].SettoreAccount.[count], which
                // keeps the literal "[n]". The sub-structs are registered before the final
                // SetArrayIndexInName call.
                for (count = 0; count < settore_account.Length; count++)
                    settore_account[count] = new Settore_account("Ntel.[n].SettoreAccount.[" + count + "]");
                Add(settore_account);

                Add(filler_a);
                Add(intf_prot);
                Add(tentativi);
                Add(utente);
                Add(param);
                Add(filler_b0);
                Add(filler_b1);
                Add(filler_c);
                Add(zone);
                Add(filler_d);

                // Called after all registrations, including the nested Settore_account structs.
                SetArrayIndexInName(array_index);
            }

            /// <summary>
            /// Copies from nt_src each Settore_account's three account bytes and settore, then
            /// intf_prot, tentativi, utente, param and all 80 zone bytes. numero and the filler
            /// fields are not copied, so the destination keeps its own number. Loop bounds come
            /// from this instance, which matches nt_src because both come from the same
            /// constructor; nt_src must not be null.
            /// </summary>
            public void CopyFrom(CustomBitmaps.Ntel nt_src)
            {
                for( int i = 0; i < this.settore_account.Length; i++ )
                {
                    // Inner loop over the three account bytes of sub-struct i; settore is copied
                    // once per sub-struct after its accounts.
                    for (int x = 0; x < settore_account[i].account.Length; x++)
                    {
                        this.settore_account[i].account[x].CopyFrom(nt_src.settore_account[i].account[x]);
                    }
                    this.settore_account[i].settore.CopyFrom(nt_src.settore_account[i].settore);
                }
                this.intf_prot.CopyFrom(nt_src.intf_prot);
                this.tentativi.CopyFrom(nt_src.tentativi);
                this.utente.CopyFrom(nt_src.utente);
                this.param.CopyFrom(nt_src.param);

                // Copies all 80 zone bytes one by one.
                for (int x = 0; x < this.zone.Length; x++)
                {
                    this.zone[x].CopyFrom(nt_src.zone[x]);
                }
            }
        }
        /// <summary>
        /// Global telephone settings. It holds opzioni, pausa_tent, ripetizioni and squilli_entr,
        /// three accountTelegestione bytes, filler_A and eight ntelTelegestione bytes. These are
        /// followed by filler_b, opzioni2, chiamataPeriodicaGsm, limitSMS, filler_d, eight
        /// ntelCreditoSIM bytes and sixteen stringaCreditoSIM bytes. Registration follows this
        /// order.
        /// </summary>
        public class ParTelGlobali : GenericStruct
        {
            #region FLAG
            /// <summary>
            /// Names bits 0, 2, 3, 4 and 5 of opzioni; bit 1, bit 6 and bit 7 have no entry.
            /// </summary>
            public readonly BITMAP8[] FLAG_OPZIONI = { 
                                            BITMAP8_FLAGS.BIT0("bit_DIAL_TONE", CustomTooltip.ParTelGlobali.par_tel_glob__opzioni[0]), 
                                            BITMAP8_FLAGS.BIT2("bit_DL_NO_RICHIAM", CustomTooltip.ParTelGlobali.par_tel_glob__opzioni[0]), 
                                            BITMAP8_FLAGS.BIT3("bit_ASCOLTO_RISP", CustomTooltip.ParTelGlobali.par_tel_glob__opzioni[0]),
                                            BITMAP8_FLAGS.BIT4("bit_SALTO_SEG", CustomTooltip.ParTelGlobali.par_tel_glob__opzioni[0]), 
                                            BITMAP8_FLAGS.BIT5("bit_SLOW_DIAL", CustomTooltip.ParTelGlobali.par_tel_glob__opzioni[0]),  
            };

            /// <summary>
            /// Values for a two-bit field in bits 4 and 5 of opzioni2: 0, 16 (binary 010000), 32
            /// (100000) and 48 (110000, that is 0x30 with both bits set). Bits 0 to 3, 6 and 7 are
            /// zero in every entry.
            /// </summary>
            public readonly BITMAP8[] FLAG_OPZIONI2 = { 
                                            (BITMAP8)new BITMAP8("opz_ABIL_RTCGSM_NONABIL", CustomTooltip.ParTelGlobali.par_tel_glob__opzioni2[0]).FromInt(0), 
                                            (BITMAP8)new BITMAP8("opz_ABIL_RTCGSM_RUBRICA", CustomTooltip.ParTelGlobali.par_tel_glob__opzioni2[0]).FromInt(16), 
                                            (BITMAP8)new BITMAP8("opz_ABIL_RTCGSM_CLI", CustomTooltip.ParTelGlobali.par_tel_glob__opzioni2[0]).FromInt(32),
                                            (BITMAP8)new BITMAP8("opz_ABIL_RTCGSM_TUTTI", CustomTooltip.ParTelGlobali.par_tel_glob__opzioni2[0]).FromInt(48)
            };
            #endregion

            public readonly BITMAP8 opzioni;
            public readonly BITMAP8 pausa_tent;
            public readonly BITMAP8 ripetizioni;
            public readonly BITMAP8 squilli_entr;

            public readonly BITMAP8[] accountTelegestione;
            public readonly BITMAP8 filler_A;
            public readonly BITMAP8[] ntelTelegestione;

            public readonly BITMAP8 filler_b;
            public readonly BITMAP8 opzioni2;
            public readonly BITMAP8 chiamataPeriodicaGsm;
            public readonly BITMAP8 limitSMS;
            public readonly BITMAP32 filler_d;

            public readonly BITMAP8[] ntelCreditoSIM;
            public readonly BITMAP8[] stringaCreditoSIM;

            public ParTelGlobali()
            {
                opzioni = new BITMAP8("ParTelGlobali.opzioni", CustomTooltip.ParTelGlobali.par_tel_glob__opzioni[0]);
                pausa_tent = new BITMAP8("ParTelGlobali.pausa_tent", CustomTooltip.ParTelGlobali.par_tel_glob__pausa_tent);
                ripetizioni = new BITMAP8("ParTelGlobali.ripetizioni", CustomTooltip.ParTelGlobali.par_tel_glob__ripetizioni);
                squilli_entr = new BITMAP8("ParTelGlobali.squilli_entr", CustomTooltip.ParTelGlobali.par_tel_glob__squilli_entr);

                // Three accountTelegestione bytes; ntelTelegestione below has eight.
                accountTelegestione = BITMAP8.GetBitmap8Array("ParTelGlobali.accountTelegestione", 3);
                filler_A = new BITMAP8("ParTelGlobali.filler_A", CustomTooltip.ParTelGlobali.par_tel_glob__telegestione_filler_A);
                ntelTelegestione = BITMAP8.GetBitmap8Array("ParTelGlobali.ntelTelegestione", 8);

                filler_b = new BITMAP8("ParTelGlobali.filler_b", CustomTooltip.ParTelGlobali.par_tel_glob__filler_b);
                opzioni2 = new BITMAP8("ParTelGlobali.opzioni2", CustomTooltip.ParTelGlobali.par_tel_glob__opzioni2[0]);
                chiamataPeriodicaGsm = new BITMAP8("ParTelGlobali.chiamataPeriodicaGsm", CustomTooltip.ParTelGlobali.par_tel_glob__chiamataPeriodicaGsm);
                limitSMS = new BITMAP8("ParTelGlobali.limitSMS", CustomTooltip.ParTelGlobali.par_tel_glob__limitSMS);
                filler_d = new BITMAP32("ParTelGlobali.filler_d", CustomTooltip.ParTelGlobali.par_tel_glob__filler_d);

                // ntelCreditoSIM has eight bytes and stringaCreditoSIM sixteen; both are
                // registered last.
                ntelCreditoSIM = BITMAP8.GetBitmap8Array("ParTelGlobali.ntelCreditoSIM", 8);
                stringaCreditoSIM = BITMAP8.GetBitmap8Array("ParTelGlobali.stringaCreditoSIM", 16);

                Add(opzioni);
                Add(pausa_tent);
                Add(ripetizioni);
                Add(squilli_entr);
                Add(accountTelegestione);
                Add(filler_A);
                Add(ntelTelegestione);
                Add(filler_b);
                Add(opzioni2);
                Add(chiamataPeriodicaGsm);
                Add(limitSMS);
                Add(filler_d);
                Add(ntelCreditoSIM);
                Add(stringaCreditoSIM);
            }
        }
        #endregion
        /// <summary>
        /// Selection bytes for 27 named event kinds, eight bytes each, plus a 9 × 8 filler matrix,
        /// all created by field initializers. The constructor only registers them in declaration
        /// order. CopyValue moves one bit position across all 27 named arrays at once.
        /// </summary>
        public class Eventi_ntel : GenericStruct
        {
            public readonly BITMAP8[] watch_dog =            BITMAP8.GetBitmap8Array("eventi_ntel.watch_dog", 8);
            public readonly BITMAP8[] tamper =               BITMAP8.GetBitmap8Array("eventi_ntel.tamper", 8);
            public readonly BITMAP8[] rete =                 BITMAP8.GetBitmap8Array("eventi_ntel.rete", 8);
            public readonly BITMAP8[] batteria =             BITMAP8.GetBitmap8Array("eventi_ntel.batteria", 8);
            public readonly BITMAP8[] autotest =             BITMAP8.GetBitmap8Array("eventi_ntel.autotest", 8);
            public readonly BITMAP8[] linee_fire =           BITMAP8.GetBitmap8Array("eventi_ntel.linee_fire", 8);
            public readonly BITMAP8[] interferenza =         BITMAP8.GetBitmap8Array("eventi_ntel.interferenza", 8);
            public readonly BITMAP8[] accensione_on =        BITMAP8.GetBitmap8Array("eventi_ntel.accensione_on", 8);
            public readonly BITMAP8[] accensione_home =      BITMAP8.GetBitmap8Array("eventi_ntel.accensione_home", 8);
            public readonly BITMAP8[] accensione_area =      BITMAP8.GetBitmap8Array("eventi_ntel.accensione_area", 8);
            public readonly BITMAP8[] accensione_peri =      BITMAP8.GetBitmap8Array("eventi_ntel.accensione_peri", 8);
            public readonly BITMAP8[] spegnimento_on =       BITMAP8.GetBitmap8Array("eventi_ntel.spegnimento_on", 8);
            public readonly BITMAP8[] spegnimento_home =     BITMAP8.GetBitmap8Array("eventi_ntel.spegnimento_home", 8);
            public readonly BITMAP8[] spegnimento_area =     BITMAP8.GetBitmap8Array("eventi_ntel.spegnimento_area", 8);
            public readonly BITMAP8[] spegnimento_peri =     BITMAP8.GetBitmap8Array("eventi_ntel.spegnimento_peri", 8);
            public readonly BITMAP8[] esclusione_zone =      BITMAP8.GetBitmap8Array("eventi_ntel.esclusione_zone", 8);
            public readonly BITMAP8[] sopravvivenza =        BITMAP8.GetBitmap8Array("eventi_ntel.sopravvivenza", 8);
            public readonly BITMAP8[] antimask =             BITMAP8.GetBitmap8Array("eventi_ntel.antimask", 8);
            public readonly BITMAP8[] preallarme =           BITMAP8.GetBitmap8Array("eventi_ntel.preallarme", 8);
            public readonly BITMAP8[] codice_utente =        BITMAP8.GetBitmap8Array("eventi_ntel.codice_utente", 8);
            public readonly BITMAP8[] codice_emerg =         BITMAP8.GetBitmap8Array("eventi_ntel.codice_emerg", 8);
            public readonly BITMAP8[] disp_panico =          BITMAP8.GetBitmap8Array("eventi_ntel.disp_panico", 8);
            public readonly BITMAP8[] disp_medico =          BITMAP8.GetBitmap8Array("eventi_ntel.disp_medico", 8);
            public readonly BITMAP8[] disp_fuoco =           BITMAP8.GetBitmap8Array("eventi_ntel.disp_fuoco", 8);
            public readonly BITMAP8[] chiave_codut_falso =   BITMAP8.GetBitmap8Array("eventi_ntel.chiave_codut_falso", 8);
            public readonly BITMAP8[] eventi_cx =            BITMAP8.GetBitmap8Array("eventi_ntel.eventi_cx", 8);
            public readonly BITMAP8[] eventi_gsm =           BITMAP8.GetBitmap8Array("eventi_ntel.eventi_gsm", 8);
            /// <summary>
            /// Built by GetBitmap8Matrix with 9 and 8, registered last as a single member, and not
            /// touched by CopyValue.
            /// </summary>
            public readonly BITMAP8[][] filler =             BITMAP8.GetBitmap8Matrix("eventi_ntel.filler", 9, 8);

            public Eventi_ntel()
            {
                this.Add(watch_dog);
                this.Add(tamper);
                this.Add(rete);
                this.Add(batteria);
                this.Add(autotest);
                this.Add(linee_fire);
                this.Add(interferenza);
                this.Add(accensione_on);
                this.Add(accensione_home);
                this.Add(accensione_area);
                this.Add(accensione_peri);
                this.Add(spegnimento_on);
                this.Add(spegnimento_home);
                this.Add(spegnimento_area);
                this.Add(spegnimento_peri);
                this.Add(esclusione_zone);
                this.Add(sopravvivenza);
                this.Add(antimask);
                this.Add(preallarme);
                this.Add(codice_utente);
                this.Add(codice_emerg);
                this.Add(disp_panico);
                this.Add(disp_medico);
                this.Add(disp_fuoco);
                this.Add(chiave_codut_falso);
                this.Add(eventi_cx);
                this.Add(eventi_gsm);
                this.Add(filler);
            }

            /// <summary>
            /// Copies bit from_index to bit to_index in each of the 27 named arrays. Each index
            /// splits into byte = index / 8 and bit = index % 8, so CopyValue(9, 2) reads bit 2 of
            /// byte 0 and writes bit 1 of byte 1. Only indexes 0 to 15 are accepted, so only bytes
            /// 0 and 1 of each eight-byte array can be reached. An out-of-range or equal pair makes
            /// the call return without doing anything and without an error.
            /// </summary>
            public void CopyValue(int to_index, int from_index)
            {
                if( from_index >= 0 && from_index < 16 
                    && to_index >= 0 && to_index < 16
                    && from_index != to_index )
                {
                    // Integer division and remainder; index 15 gives byte 1, bit 7, the highest
                    // reachable position.
                    int from_byte_n = from_index / 8;
                    int from_bit_n = from_index % 8;

                    int to_byte_n = to_index / 8;
                    int to_bit_n = to_index % 8;

                    // GetAt is evaluated as the argument before SetAt runs, and the positions
                    // differ, so each statement reads the source bit before any write.
                    watch_dog[to_byte_n].SetAt(to_bit_n, this.watch_dog[from_byte_n].GetAt(from_bit_n) );
                    tamper[to_byte_n].SetAt(to_bit_n, this.tamper[from_byte_n].GetAt(from_bit_n));
                    rete[to_byte_n].SetAt(to_bit_n, this.rete[from_byte_n].GetAt(from_bit_n));
                    batteria[to_byte_n].SetAt(to_bit_n, this.batteria[from_byte_n].GetAt(from_bit_n));
                    autotest[to_byte_n].SetAt(to_bit_n, this.autotest[from_byte_n].GetAt(from_bit_n));
                    linee_fire[to_byte_n].SetAt(to_bit_n, this.linee_fire[from_byte_n].GetAt(from_bit_n));
                    interferenza[to_byte_n].SetAt(to_bit_n, this.interferenza[from_byte_n].GetAt(from_bit_n));
                    accensione_on[to_byte_n].SetAt(to_bit_n, this.accensione_on[from_byte_n].GetAt(from_bit_n));
                    accensione_home[to_byte_n].SetAt(to_bit_n, this.accensione_home[from_byte_n].GetAt(from_bit_n));
                    accensione_area[to_byte_n].SetAt(to_bit_n, this.accensione_area[from_byte_n].GetAt(from_bit_n));
                    accensione_peri[to_byte_n].SetAt(to_bit_n, this.accensione_peri[from_byte_n].GetAt(from_bit_n));
                    spegnimento_on[to_byte_n].SetAt(to_bit_n, this.spegnimento_on[from_byte_n].GetAt(from_bit_n));
                    spegnimento_home[to_byte_n].SetAt(to_bit_n, this.spegnimento_home[from_byte_n].GetAt(from_bit_n));
                    spegnimento_area[to_byte_n].SetAt(to_bit_n, this.spegnimento_area[from_byte_n].GetAt(from_bit_n));
                    spegnimento_peri[to_byte_n].SetAt(to_bit_n, this.spegnimento_peri[from_byte_n].GetAt(from_bit_n));
                    esclusione_zone[to_byte_n].SetAt(to_bit_n, this.esclusione_zone[from_byte_n].GetAt(from_bit_n));
                    sopravvivenza[to_byte_n].SetAt(to_bit_n, this.sopravvivenza[from_byte_n].GetAt(from_bit_n));
                    antimask[to_byte_n].SetAt(to_bit_n, this.antimask[from_byte_n].GetAt(from_bit_n));
                    preallarme[to_byte_n].SetAt(to_bit_n, this.preallarme[from_byte_n].GetAt(from_bit_n));
                    codice_utente[to_byte_n].SetAt(to_bit_n, this.codice_utente[from_byte_n].GetAt(from_bit_n));
                    codice_emerg[to_byte_n].SetAt(to_bit_n, this.codice_emerg[from_byte_n].GetAt(from_bit_n));
                    disp_panico[to_byte_n].SetAt(to_bit_n, this.disp_panico[from_byte_n].GetAt(from_bit_n));
                    disp_medico[to_byte_n].SetAt(to_bit_n, this.disp_medico[from_byte_n].GetAt(from_bit_n));
                    disp_fuoco[to_byte_n].SetAt(to_bit_n, this.disp_fuoco[from_byte_n].GetAt(from_bit_n));
                    chiave_codut_falso[to_byte_n].SetAt(to_bit_n, this.chiave_codut_falso[from_byte_n].GetAt(from_bit_n));
                    eventi_cx[to_byte_n].SetAt(to_bit_n, this.eventi_cx[from_byte_n].GetAt(from_bit_n));
                    eventi_gsm[to_byte_n].SetAt(to_bit_n, this.eventi_gsm[from_byte_n].GetAt(from_bit_n));

                }
            }
        }

        /// <summary>
        /// Event channel codes. It holds five single-byte ch_ fields, filler_A, filler_B and then a
        /// ch_linee array of 640 bytes, registered in that order. FLAG_CODLINEE lists codes 0 to 14
        /// in numeric order with no gaps.
        /// </summary>
        public class Fast_sia_def : GenericStruct
        {
            #region FLAG
            public readonly BITMAP8[] FLAG_CODLINEE = {  
                (BITMAP8)new BITMAP8("SIA_GENERICA", CustomTooltip.sia.sia__ch_linee).FromInt(0),  
                (BITMAP8)new BITMAP8("SIA_FURTO", CustomTooltip.sia.sia__ch_linee).FromInt(1),  
                (BITMAP8)new BITMAP8("SIA_GAS", CustomTooltip.sia.sia__ch_linee).FromInt(2), 
                (BITMAP8)new BITMAP8("SIA_INCENDIO", CustomTooltip.sia.sia__ch_linee).FromInt(3), 
                (BITMAP8)new BITMAP8("SIA_TEMPERATURA", CustomTooltip.sia.sia__ch_linee).FromInt(4), 
                (BITMAP8)new BITMAP8("SIA_MEDICO", CustomTooltip.sia.sia__ch_linee).FromInt(5), 
                (BITMAP8)new BITMAP8("SIA_PANICO", CustomTooltip.sia.sia__ch_linee).FromInt(6), 
                (BITMAP8)new BITMAP8("SIA_EMERGENZA", CustomTooltip.sia.sia__ch_linee).FromInt(7),
                (BITMAP8)new BITMAP8("SIA_IRRIGAZIONE", CustomTooltip.sia.sia__ch_linee).FromInt(8), 
                (BITMAP8)new BITMAP8("SIA_ALLAGAMENTO", CustomTooltip.sia.sia__ch_linee).FromInt(9), 
                (BITMAP8)new BITMAP8("SIA_CONGELAMENTO", CustomTooltip.sia.sia__ch_linee).FromInt(10),  
                (BITMAP8)new BITMAP8("SIA_TAMPER", CustomTooltip.sia.sia__ch_linee).FromInt(11), 
                (BITMAP8)new BITMAP8("SIA_RAPINA", CustomTooltip.sia.sia__ch_linee).FromInt(12), 
                (BITMAP8)new BITMAP8("SIA_TECNICO", CustomTooltip.sia.sia__ch_linee).FromInt(13), 
                (BITMAP8)new BITMAP8("SIA_MASKING", CustomTooltip.sia.sia__ch_linee).FromInt(14)  } ;
            #endregion

            public readonly BITMAP8 ch_tamper;
            public readonly BITMAP8 ch_arm;
            public readonly BITMAP8 ch_wd;
            public readonly BITMAP8 ch_ac;
            public readonly BITMAP8 ch_fire;
            public readonly BITMAP8 filler_A;
            public readonly BITMAP16 filler_B;
            public readonly BITMAP8[] ch_linee;

            public Fast_sia_def()
            {
                ch_tamper = new BITMAP8("Fast_sia_def.ch_tamper", CustomTooltip.sia.ch_tamper);
                ch_arm = new BITMAP8("Fast_sia_def.ch_arm", CustomTooltip.sia.ch_arm);
                ch_wd = new BITMAP8("Fast_sia_def.ch_wd", CustomTooltip.sia.ch_wd);
                ch_ac = new BITMAP8("Fast_sia_def.ch_ac", CustomTooltip.sia.ch_ac);
                ch_fire = new BITMAP8("Fast_sia_def.ch_fire", CustomTooltip.sia.ch_fire);
                filler_A = new BITMAP8("Fast_sia_def.filler_A", CustomTooltip.sia.sia__filler_A);
                filler_B = new BITMAP16("Fast_sia_def.filler_B", CustomTooltip.sia.sia__filler_B);
                // 640 entries, the same count as Sia_def.cod_linee and Stringhe_person.zona.
                ch_linee = BITMAP8.GetBitmap8Array("Fast_sia_def.ch_linee", 640);

                Add(ch_tamper);
                Add(ch_arm);
                Add(ch_wd);
                Add(ch_ac);
                Add(ch_fire);
                Add(filler_A);
                Add(filler_B);
                Add(ch_linee);
            }
        }

        /// <summary>
        /// Only a 640-byte array named from Sia_def.voccod_linee_parole. It is created by a field
        /// initializer, so it exists before the constructor adds it.
        /// </summary>
        public class Sia_def : GenericStruct
        {
            public readonly BITMAP8[] cod_linee = BITMAP8.GetBitmap8Array("Sia_def.voccod_linee_parole", 640);

            public Sia_def()
            {
                Add(cod_linee);
            }
        }

        /// <summary>
        /// Per-index definition. It holds voc_param, whose bits 0 to 4 are named by FLAG_VOC_PARAM,
        /// then a filler, voc_parole_aux and four voc_parole bytes, registered in that order.
        /// </summary>
        public class Voc_def : GenericStruct
        {
            #region FLAG
            public readonly BITMAP8[] FLAG_VOC_PARAM = { 
                BITMAP8_FLAGS.BIT0("bit_VOC_PARAM_ALLRIP", CustomTooltip.voc.voc__voc_param), 
                BITMAP8_FLAGS.BIT1("bit_VOC_PARAM_CODZONA", CustomTooltip.voc.voc__voc_param), 
                BITMAP8_FLAGS.BIT2("bit_VOC_PARAM_ZONA", CustomTooltip.voc.voc__voc_param), 
                BITMAP8_FLAGS.BIT3("bit_VOC_PARAM_NUMZONA", CustomTooltip.voc.voc__voc_param), 
                BITMAP8_FLAGS.BIT4("bit_SMS_PARAM_STRINGA", CustomTooltip.voc.voc__voc_param)
            };
            #endregion

            public readonly BITMAP8 voc_param;
            public readonly BITMAP8 filler;
            public readonly BITMAP8 voc_parole_aux;
            public readonly BITMAP8[] voc_parole;

            public Voc_def(int array_index)
            {
                voc_param = new BITMAP8("Voc_def.[n].voc_param", CustomTooltip.voc.voc__voc_param);

                filler = new BITMAP8("Voc_def.[n].filler", CustomTooltip.voc.voc__filler);
                // voc_parole_aux uses the voc__parole[0] tooltip; the four voc_parole bytes below
                // get their names from GetBitmap8Array.
                voc_parole_aux = new BITMAP8("Voc_def.[n].voc_parole_aux", CustomTooltip.voc.voc__parole[0]);
                voc_parole = BITMAP8.GetBitmap8Array("Voc_def.[n].voc_parole", 4);

                this.Add(voc_param);
                this.Add(filler);
                this.Add(voc_parole_aux);
                this.Add(voc_parole);
                SetArrayIndexInName(array_index);
            }
        }

        /// <summary>
        /// Per-profile options. Four opzioni bytes have bits named by FLAG_OPZIONI_0 to _3,
        /// followed by oc, oc_emerg, a 16-bit filler1 and eight 16-bit f_tcm entries. FLAG_FUNZIONI
        /// carries the put_f_tcm tooltip.
        /// </summary>
        public class ParametriProfiloUtente : GenericStruct
        {
            #region FLAG
            /// <summary>
            /// All eight bits of opzioni[0] are named; FLAG_OPZIONI_1 and _2 below do the same for
            /// their bytes.
            /// </summary>
            public readonly BITMAP8[] FLAG_OPZIONI_0 = {
                BITMAP8_FLAGS.BIT0("bit_ABIL_ACC_ON", CustomTooltip.ParametriProfiloUtente.put_opzioni[0]), 
                BITMAP8_FLAGS.BIT1("bit_ABIL_ACC_HOME", CustomTooltip.ParametriProfiloUtente.put_opzioni[0]), 
                BITMAP8_FLAGS.BIT2("bit_ABIL_ACC_AREA", CustomTooltip.ParametriProfiloUtente.put_opzioni[0]), 
                BITMAP8_FLAGS.BIT3("bit_ABIL_ACC_PERI", CustomTooltip.ParametriProfiloUtente.put_opzioni[0]), 
                BITMAP8_FLAGS.BIT4("bit_ABIL_SPEGN", CustomTooltip.ParametriProfiloUtente.put_opzioni[0]),
                BITMAP8_FLAGS.BIT5("bit_ABIL_MEM_EV", CustomTooltip.ParametriProfiloUtente.put_opzioni[0]), 
                BITMAP8_FLAGS.BIT6("bit_ABIL_ESCL_ZONE", CustomTooltip.ParametriProfiloUtente.put_opzioni[0]), 
                BITMAP8_FLAGS.BIT7("bit_ABIL_ESCL_BUZZ", CustomTooltip.ParametriProfiloUtente.put_opzioni[0]) 
            };

            public readonly BITMAP8[] FLAG_OPZIONI_1 = {
                BITMAP8_FLAGS.BIT0("bit_ABIL_COM_TEL", CustomTooltip.ParametriProfiloUtente.put_opzioni[1]), 
                BITMAP8_FLAGS.BIT1("bit_ABIL_RTC", CustomTooltip.ParametriProfiloUtente.put_opzioni[1]), 
                BITMAP8_FLAGS.BIT2("bit_ABIL_CALL_ABORT", CustomTooltip.ParametriProfiloUtente.put_opzioni[1]), 
                BITMAP8_FLAGS.BIT3("bit_ABIL_VALID_RTC_AUT", CustomTooltip.ParametriProfiloUtente.put_opzioni[1]), 
                BITMAP8_FLAGS.BIT4("bit_ABIL_TEST_USCITE", CustomTooltip.ParametriProfiloUtente.put_opzioni[1]), 
                BITMAP8_FLAGS.BIT5("bit_ABIL_RESET_FIRE", CustomTooltip.ParametriProfiloUtente.put_opzioni[1]), 
                BITMAP8_FLAGS.BIT6("bit_ABIL_TEMPI_OFF", CustomTooltip.ParametriProfiloUtente.put_opzioni[1]), 
                BITMAP8_FLAGS.BIT7("bit_ABIL_DATAORA", CustomTooltip.ParametriProfiloUtente.put_opzioni[1]) 
            };

            public readonly BITMAP8[] FLAG_OPZIONI_2 = {
                BITMAP8_FLAGS.BIT0("bit_SPEGNE_SENZA_OFF", CustomTooltip.ParametriProfiloUtente.put_opzioni[2]), 
                BITMAP8_FLAGS.BIT1("bit_SPEGNE_CON_PO", CustomTooltip.ParametriProfiloUtente.put_opzioni[2]), 
                BITMAP8_FLAGS.BIT2("bit_ATTIVA_STRAORD", CustomTooltip.ParametriProfiloUtente.put_opzioni[2]), 
                BITMAP8_FLAGS.BIT3("bit_COM_TEL_EMERG", CustomTooltip.ParametriProfiloUtente.put_opzioni[2]), 
                BITMAP8_FLAGS.BIT4("bit_ABIL_CAMB_COD", CustomTooltip.ParametriProfiloUtente.put_opzioni[2]), 
                BITMAP8_FLAGS.BIT5("bit_ABIL_CAMB_TEL", CustomTooltip.ParametriProfiloUtente.put_opzioni[2]), 
                BITMAP8_FLAGS.BIT6("bit_ABIL_OC", CustomTooltip.ParametriProfiloUtente.put_opzioni[2]), 
                BITMAP8_FLAGS.BIT7("bit_CHIAVE_ISTANTANEA", CustomTooltip.ParametriProfiloUtente.put_opzioni[2]) 
            };

            /// <summary>
            /// Only bits 0, 2 and 3 of opzioni[3] are named.
            /// </summary>
            public readonly BITMAP8[] FLAG_OPZIONI_3 = {
                BITMAP8_FLAGS.BIT0("bit_ABIL_RTC_A600PLUS", CustomTooltip.ParametriProfiloUtente.put_opzioni[3]), 
                BITMAP8_FLAGS.BIT2("bit_ABIL_INSTALL", CustomTooltip.ParametriProfiloUtente.put_opzioni[3]), 
                BITMAP8_FLAGS.BIT3("bit_ABIL_TEST_ZONE", CustomTooltip.ParametriProfiloUtente.put_opzioni[3]) 
            };    

            /// <summary>
            /// Codes live in the high byte only, and the low byte is 0 in every entry; for example
            /// 0x0A00 puts 0x0A in bits 8 to 15. The named high-byte values are 0x00, 0x02 to 0x04,
            /// 0x08 to 0x0C, 0x0E and 0x18 to 0x1A. Any other value, such as 0x0100 or 0x0D00, has
            /// no name.
            /// </summary>
            public readonly BITMAP16[] FLAG_FUNZIONI = {  
              (BITMAP16)new BITMAP16("F_TCM_NULLA", CustomTooltip.ParametriProfiloUtente.put_f_tcm).FromInt(0), 
              (BITMAP16)new BITMAP16("F_TCM_OC_ON", CustomTooltip.ParametriProfiloUtente.put_f_tcm).FromInt(0x0200), 
              (BITMAP16)new BITMAP16("F_TCM_OC_OFF", CustomTooltip.ParametriProfiloUtente.put_f_tcm).FromInt(0x0300), 
              (BITMAP16)new BITMAP16("F_TCM_OC_TOG", CustomTooltip.ParametriProfiloUtente.put_f_tcm).FromInt(0x0400),
              (BITMAP16)new BITMAP16("F_TCM_ACC_ON", CustomTooltip.ParametriProfiloUtente.put_f_tcm).FromInt(0x0800), 
              (BITMAP16)new BITMAP16("F_TCM_ACC_HOME", CustomTooltip.ParametriProfiloUtente.put_f_tcm).FromInt(0x0900), 
              (BITMAP16)new BITMAP16("F_TCM_ACC_AREA", CustomTooltip.ParametriProfiloUtente.put_f_tcm).FromInt(0x0A00), 
              (BITMAP16)new BITMAP16("F_TCM_ACC_PERI", CustomTooltip.ParametriProfiloUtente.put_f_tcm).FromInt(0x0B00), 
              (BITMAP16)new BITMAP16("F_TCM_SPEGN", CustomTooltip.ParametriProfiloUtente.put_f_tcm).FromInt(0x0C00), 
              (BITMAP16)new BITMAP16("F_TCM_MACROARM", CustomTooltip.ParametriProfiloUtente.put_f_tcm).FromInt(0x0E00), 
              (BITMAP16)new BITMAP16("F_TCM_DISP_PAN", CustomTooltip.ParametriProfiloUtente.put_f_tcm).FromInt(0x1800), 
              (BITMAP16)new BITMAP16("F_TCM_DISP_MED", CustomTooltip.ParametriProfiloUtente.put_f_tcm).FromInt(0x1900),
              (BITMAP16)new BITMAP16("F_TCM_DISP_FIRE", CustomTooltip.ParametriProfiloUtente.put_f_tcm).FromInt(0x1A00) 
            };    
            #endregion

            public readonly BITMAP8[] opzioni;
            public readonly BITMAP8 oc;
            public readonly BITMAP8 oc_emerg;
            public readonly BITMAP16 filler1;
            public readonly BITMAP16[] f_tcm;

            public ParametriProfiloUtente(int array_index)
            {
                opzioni = BITMAP8.GetBitmap8Array("ParametriProfiloUtente.[n].opzioni", 4);
                oc = new BITMAP8("ParametriProfiloUtente.[n].oc", "");
                oc_emerg = new BITMAP8("ParametriProfiloUtente.[n].oc_emerg", "");
                filler1 = new BITMAP16("ParametriProfiloUtente.[n].filler", "");
                // Eight 16-bit f_tcm entries, registered last before the index call.
                f_tcm = BITMAP16.GetBitmap16Array("ParametriProfiloUtente.[n].f_tcm", 8);

                Add(opzioni);
                Add(oc);
                Add(oc_emerg);
                Add(filler1);
                Add(f_tcm);

                SetArrayIndexInName(array_index);
            }
        }

        /// <summary>
        /// Per-user settings: a 64-bit settori map, profilo, attributi, attributi_1, filler_A and
        /// four macro_accensioni bytes. FLAG_ATTRIBUTI names bits 2 to 7 of attributi; bits 0 and 1
        /// have no name.
        /// </summary>
        public class ParametriUtente : GenericStruct
        {
            #region FLAG
            public readonly BITMAP8[] FLAG_ATTRIBUTI = {   
                BITMAP8_FLAGS.BIT2("bit_UTENTE_NO_SCELTA_SETT", CustomTooltip.ParametriUtente.put_attributi[0]),
                BITMAP8_FLAGS.BIT3("bit_UTENTE_RONDA", CustomTooltip.ParametriUtente.put_attributi[0]),
                BITMAP8_FLAGS.BIT4("bit_UTENTE_D_CONS", CustomTooltip.ParametriUtente.put_attributi[0]),
                BITMAP8_FLAGS.BIT5("bit_UTENTE_MASTER", CustomTooltip.ParametriUtente.put_attributi[0]), 
                BITMAP8_FLAGS.BIT6("bit_SOMMA_SETT", CustomTooltip.ParametriUtente.put_attributi[0]), 
                BITMAP8_FLAGS.BIT7("bit_CODICE_ATTIVO", CustomTooltip.ParametriUtente.put_attributi[0])
            };    
            #endregion

            public readonly BITMAP64 settori;
            public readonly BITMAP8 profilo;
            public readonly BITMAP8 attributi;
            public readonly BITMAP8 attributi_1;
            public readonly BITMAP8 filler_A;
            public readonly BITMAP8[] macro_accensioni;

            public ParametriUtente(int array_index)
            {
                settori = new BITMAP64("ParametriUtente.[n].settori", CustomTooltip.ParametriUtente.put_settori);
                profilo = new BITMAP8("ParametriUtente.[n].profilo", CustomTooltip.ParametriUtente.put_profilo);
                attributi = new BITMAP8("ParametriUtente.[n].attributi", CustomTooltip.ParametriUtente.put_attributi[0]);
                attributi_1 = new BITMAP8("ParametriUtente.[n].attributi_1", "");
                filler_A = new BITMAP8("ParametriUtente.[n].filler_A", CustomTooltip.ParametriUtente.put_filler_A);
                macro_accensioni = BITMAP8.GetBitmap8Array("ParametriUtente.[n].macro_accensioni", 4);

                Add(settori);
                Add(profilo);
                Add(attributi);
                Add(attributi_1);
                Add(filler_A);
                Add(macro_accensioni);

                SetArrayIndexInName(array_index);
            }

            /// <summary>
            /// Copies settori, profilo, attributi and attributi_1 only. filler_A and the four
            /// macro_accensioni bytes keep the destination's values. put_src must not be null.
            /// </summary>
            public void CopyFrom(CustomBitmaps.ParametriUtente put_src)
            {
                this.settori.CopyFrom(put_src.settori);
                this.profilo.CopyFrom(put_src.profilo);
                this.attributi.CopyFrom(put_src.attributi);
                this.attributi_1.CopyFrom(put_src.attributi_1);
            }
        }

        /// <summary>
        /// Per-keypad settings. It holds settori, two abil bytes named by FLAG_ABIL_0 and _1,
        /// accensioniQuickArm, filler_A, four 16-bit operazioneTasti and four 16-bit
        /// associazioneLed entries. After these come oc1, oc2, filler_B, accensInser, opzInser,
        /// filler_C and filler_D.
        /// </summary>
        public class Tastiere_lcd : GenericStruct
        {
            #region FLAG
            /// <summary>
            /// Bits 0 to 6 of abil[0] are named; FLAG_ABIL_1 names bits 0 to 3 of abil[1].
            /// </summary>
            public readonly BITMAP8[] FLAG_ABIL_0 = {
                                BITMAP8_FLAGS.BIT0("bit_BUZZ_ALARM", CustomTooltip.tastiere_lcd.parametri[0]), 
                                BITMAP8_FLAGS.BIT1("bit_BUZZ_EXIT", CustomTooltip.tastiere_lcd.parametri[0]), 
                                BITMAP8_FLAGS.BIT2("bit_BUZZ_ENTRY", CustomTooltip.tastiere_lcd.parametri[0]), 
                                BITMAP8_FLAGS.BIT3("bit_BUZZ_CHIME", CustomTooltip.tastiere_lcd.parametri[0]), 
                                BITMAP8_FLAGS.BIT4("bit_BUZZ_DOOR", CustomTooltip.tastiere_lcd.parametri[0]),
                                BITMAP8_FLAGS.BIT5("bit_BEEP_TASTI", CustomTooltip.tastiere_lcd.parametri[0]), 
                                BITMAP8_FLAGS.BIT6("bit_AVVISO_PO", CustomTooltip.tastiere_lcd.parametri[0]) 
            };

            public readonly BITMAP8[] FLAG_ABIL_1 = {
                                BITMAP8_FLAGS.BIT0("bit_ABIL_AUDIO_RTC", CustomTooltip.tastiere_lcd.parametri[1]),
                                BITMAP8_FLAGS.BIT1("bit_ABIL_AUDIO_EVENTI", CustomTooltip.tastiere_lcd.parametri[1]),
                                BITMAP8_FLAGS.BIT2("bit_ABIL_AUDIO_STZONE", CustomTooltip.tastiere_lcd.parametri[1]),
                                BITMAP8_FLAGS.BIT3("bit_ABIL_AUDIO_STOC", CustomTooltip.tastiere_lcd.parametri[1])
            };

            /// <summary>
            /// Codes sit in the top four bits (bits 12 to 15). For example, 0xA000 is 1010 followed
            /// by twelve zero bits, so its top nibble is 0xA. Top nibbles 0x0 to 0xC are all used,
            /// with 0x5 to 0x7 listed last instead of in numeric order. 0xD to 0xF have no name.
            /// </summary>
            public readonly BITMAP16[] FLAG_OPERAZIONE_TASTI = {
                  (BITMAP16)new BITMAP16("A600_OPER_TASTO_NESSUNO", CustomTooltip.tastiere_lcd.tast1).FromInt(0),
                  (BITMAP16)new BITMAP16("A600_OPER_TASTO_MACRO_ACC", CustomTooltip.tastiere_lcd.tast1).FromInt(0x1000),
                  (BITMAP16)new BITMAP16("A600_OPER_TASTO_ATTIVA_OC", CustomTooltip.tastiere_lcd.tast1).FromInt(0x2000),
                  (BITMAP16)new BITMAP16("A600_OPER_TASTO_DISATT_OC", CustomTooltip.tastiere_lcd.tast1).FromInt(0x3000),
                  (BITMAP16)new BITMAP16("A600_OPER_TASTO_TOGGLE_OC", CustomTooltip.tastiere_lcd.tast1).FromInt(0x4000),
                  (BITMAP16)new BITMAP16("A600_OPER_TASTO_ACCENS_ON", CustomTooltip.tastiere_lcd.tast1).FromInt(0x8000),
                  (BITMAP16)new BITMAP16("A600_OPER_TASTO_ACCENS_HO", CustomTooltip.tastiere_lcd.tast1).FromInt(0x9000),
                  (BITMAP16)new BITMAP16("A600_OPER_TASTO_ACCENS_AR", CustomTooltip.tastiere_lcd.tast1).FromInt(0xA000),
                  (BITMAP16)new BITMAP16("A600_OPER_TASTO_ACCENS_PE", CustomTooltip.tastiere_lcd.tast1).FromInt(0xB000),
                  (BITMAP16)new BITMAP16("A600_OPER_TASTO_SPENTO", CustomTooltip.tastiere_lcd.tast1).FromInt(0xC000),
                  (BITMAP16)new BITMAP16("A600_OPER_TASTO_PANICO", CustomTooltip.tastiere_lcd.tast1).FromInt(0x5000),
                  (BITMAP16)new BITMAP16("A600_OPER_TASTO_MEDICO", CustomTooltip.tastiere_lcd.tast1).FromInt(0x6000),
                  (BITMAP16)new BITMAP16("A600_OPER_TASTO_FUOCO", CustomTooltip.tastiere_lcd.tast1).FromInt(0x7000)
            };

            /// <summary>
            /// Same top-nibble layout as FLAG_OPERAZIONE_TASTI, with fewer codes. 0x2000 and 0x8000
            /// to 0xB000 match the key table's ATTIVA_OC and ACCENS_ON to _PE codes. 0xC000,
            /// however, is A600_MODO_LED_ACCENS here but A600_OPER_TASTO_SPENTO in the key table.
            /// </summary>
            public readonly BITMAP16[] FLAG_ASSOCIAZIONE_LED = {
                  (BITMAP16)new BITMAP16("A600_MODO_LED_NESSUNO", CustomTooltip.tastiere_lcd.led).FromInt(0),
                  (BITMAP16)new BITMAP16("A600_MODO_LED_ASSOC_OC", CustomTooltip.tastiere_lcd.led).FromInt(0x2000),
                  (BITMAP16)new BITMAP16("A600_MODO_LED_ACCENS_ON", CustomTooltip.tastiere_lcd.led).FromInt(0x8000),
                  (BITMAP16)new BITMAP16("A600_MODO_LED_ACCENS_HO", CustomTooltip.tastiere_lcd.led).FromInt(0x9000),
                  (BITMAP16)new BITMAP16("A600_MODO_LED_ACCENS_AR", CustomTooltip.tastiere_lcd.led).FromInt(0xA000),
                  (BITMAP16)new BITMAP16("A600_MODO_LED_ACCENS_PE", CustomTooltip.tastiere_lcd.led).FromInt(0xB000),
                  (BITMAP16)new BITMAP16("A600_MODO_LED_ACCENS", CustomTooltip.tastiere_lcd.led).FromInt(0xC000)
            };

            /// <summary>
            /// Bits 0 to 4 named, all with the inserimento tooltip.
            /// </summary>
            public readonly BITMAP8[] FLAG_ACCENS_INSER = {
                  BITMAP8_FLAGS.BIT0("bit_A600P_ACC_ON", CustomTooltip.tastiere_lcd.inserimento),
                  BITMAP8_FLAGS.BIT1("bit_A600P_ACC_HOME", CustomTooltip.tastiere_lcd.inserimento),
                  BITMAP8_FLAGS.BIT2("bit_A600P_ACC_AREA", CustomTooltip.tastiere_lcd.inserimento),
                  BITMAP8_FLAGS.BIT3("bit_A600P_ACC_PERI", CustomTooltip.tastiere_lcd.inserimento),
                  BITMAP8_FLAGS.BIT4("bit_A600P_DISARMED", CustomTooltip.tastiere_lcd.inserimento)
            };

            public readonly BITMAP8[] FLAG_OPZ_INSER = {
                  BITMAP8_FLAGS.BIT1("bit_A600P_FUNZ_SE_ACCESA", CustomTooltip.tastiere_lcd.inserimento),
                  BITMAP8_FLAGS.BIT2("bit_A600P_MEMO_CH_FALSA", CustomTooltip.tastiere_lcd.inserimento)
            };

            /// <summary>
            /// Treats bit 0 as a two-way choice: clear is ..._MODO_CMD_CODU (the ZERO entry) and
            /// set is ..._MODO_CMD_IST. FLAG_OPZ_INSER above names bits 1 and 2, and all three
            /// inserimento tables share one tooltip.
            /// </summary>
            public readonly BITMAP8[] FLAG_OPZ_INSER_MODO_CMD = {
                  BITMAP8_FLAGS.ZERO("bit_A600P_MODO_CMD_CODU", CustomTooltip.tastiere_lcd.inserimento),
                  BITMAP8_FLAGS.BIT0("bit_A600P_MODO_CMD_IST", CustomTooltip.tastiere_lcd.inserimento)
            };
            #endregion

            public readonly BITMAP64 settori;
            public readonly BITMAP8[] abil;
            public readonly BITMAP8 accensioniQuickArm;
            public readonly BITMAP8 filler_A;
            public readonly BITMAP16[] operazioneTasti;
            public readonly BITMAP16[] associazioneLed;
            public readonly BITMAP8 oc1;
            public readonly BITMAP8 oc2;
            public readonly BITMAP16 filler_B;
            public readonly BITMAP8 accensInser;
            public readonly BITMAP8 opzInser;
            public readonly BITMAP16 filler_C;

            public readonly BITMAP32 filler_D;

            /// <summary>
            /// Thirteen members are registered in declaration order, and SetArrayIndexInName
            /// follows the last Add.
            /// </summary>
            public Tastiere_lcd(int array_index)
            {
                settori = new BITMAP64("Tastiere_lcd.[n].settori", CustomTooltip.tastiere_lcd.settori);
                abil = BITMAP8.GetBitmap8Array("Tastiere_lcd.[n].abil", 2);
                accensioniQuickArm = new BITMAP8("Tastiere_lcd.[n].accensioniQuickArm", CustomTooltip.tastiere_lcd.acc_quick_arm);
                filler_A = new BITMAP8("Tastiere_lcd.[n].filler_A", CustomTooltip.tastiere_lcd.filler_a);
                operazioneTasti = BITMAP16.GetBitmap16Array("Tastiere_lcd.[n].operazioneTasti", 4);
                associazioneLed = BITMAP16.GetBitmap16Array("Tastiere_lcd.[n].associazioneLed", 4);
                oc1 = new BITMAP8("Tastiere_lcd.[n].oc1", CustomTooltip.tastiere_lcd.oc[0]);
                oc2 = new BITMAP8("Tastiere_lcd.[n].oc2", CustomTooltip.tastiere_lcd.oc[0]);
                filler_B = new BITMAP16("Tastiere_lcd.[n].filler_B", CustomTooltip.tastiere_lcd.filler_b);
                accensInser = new BITMAP8("Tastiere_lcd.[n].accensInser", CustomTooltip.tastiere_lcd.acc_inser);
                opzInser = new BITMAP8("Tastiere_lcd.[n].opzInser", CustomTooltip.tastiere_lcd.opz_inser);
                filler_C = new BITMAP16("Tastiere_lcd.[n].filler_C", CustomTooltip.tastiere_lcd.filler_C);
                filler_D = new BITMAP32("Tastiere_lcd.[n].filler_D", "");

                Add(settori);
                Add(abil);
                Add(accensioniQuickArm);
                Add(filler_A);
                Add(operazioneTasti);
                Add(associazioneLed);
                Add(oc1);
                Add(oc2);
                Add(filler_B);
                Add(accensInser);
                Add(opzInser);
                Add(filler_C);
                Add(filler_D);

                SetArrayIndexInName(array_index);
            }
        }

        #region CAMBIO ORARIO
        /// <summary>
        /// Three members, giorno, mese and filler, all with the correzione_data_ora tooltip. Their
        /// short names are made full by SetPrefix(prefix), run after the three Add calls.
        /// </summary>
        public class CambioOrario : GenericStruct
        {
            public readonly BITMAP8 giorno;
            public readonly BITMAP8 mese;
            public readonly BITMAP16 filler;

            public CambioOrario(string prefix)
            {
                this.giorno = new BITMAP8("giorno", CustomTooltip.Cambio_orario.correzione_data_ora);
                this.mese = new BITMAP8("mese", CustomTooltip.Cambio_orario.correzione_data_ora);
                this.filler = new BITMAP16("filler", CustomTooltip.Cambio_orario.correzione_data_ora);

                this.Add(this.giorno);
                this.Add(this.mese);
                this.Add(this.filler);

                SetPrefix(prefix);
            }
        }
        #endregion
        #region PROGRAMMATORE ORARIO
        /// <summary>
        /// Seven Giorno entries, each with 32 Operazione slots, for 7 × 32 = 224 slots. Names are
        /// built by nested prefixes: each Operazione receives Operazione.[i], and its Giorno then
        /// applies Progr_orario.Giorno.[g] through SetPrefix after registering the slots.
        /// </summary>
        public class Progr_orario : GenericStruct
        {
            #region CLASSI BASE
            /// <summary>
            /// One slot holding ora, minuto, tipo, sett_oc and a 32-bit filler. SetPrefix is
            /// applied after all five are registered.
            /// </summary>
            public class Operazione : GenericStruct
            {
                public readonly BITMAP8 ora;
                public readonly BITMAP8 minuto;
                public readonly BITMAP8 tipo;
                public readonly BITMAP8 sett_oc;
                public readonly BITMAP32 filler;

                public Operazione(string prefix)
                {
                    this.ora = new BITMAP8("ora", CustomTooltip.salva_op_prog.salva_op_ora);
                    this.minuto = new BITMAP8("minuto", CustomTooltip.salva_op_prog.salva_op_minuto);
                    this.tipo = new BITMAP8("tipo", CustomTooltip.salva_op_prog.salva_op_tipo);
                    this.sett_oc = new BITMAP8("sett_oc", CustomTooltip.salva_op_prog.salva_op_settore);
                    this.filler = new BITMAP32("filler", CustomTooltip.salva_op_prog.salva_op_filler);

                    this.Add(this.ora);
                    this.Add(this.minuto);
                    this.Add(this.tipo);
                    this.Add(this.sett_oc);
                    this.Add(this.filler);

                    SetPrefix(prefix);
                }
            }
            public class Giorno : GenericStruct
            {
                #region FLAG
                /// <summary>
                /// Values for Operazione.tipo, which uses the same salva_op_tipo tooltip, although
                /// the table is declared on Giorno. Apart from 0, the values step by 16 from 32 to
                /// 144, so the code sits in the top four bits with the low four bits zero. For
                /// example, 80 is 0x50, top nibble 5, and 144 is 0x90.
                /// </summary>
                public readonly BITMAP8[] FLAG_OPERAZIONE = {   
                    (BITMAP8)new BITMAP8( "opaut_NESSUNA_OPERAZIONE", CustomTooltip.salva_op_prog.salva_op_tipo ).FromInt(0), 
                    (BITMAP8)new BITMAP8( "opaut_ACC_ON_P", CustomTooltip.salva_op_prog.salva_op_tipo ).FromInt(32),
                    (BITMAP8)new BITMAP8( "opaut_ACC_HOME_P", CustomTooltip.salva_op_prog.salva_op_tipo ).FromInt(48),
                    (BITMAP8)new BITMAP8( "opaut_ACC_AREA_P", CustomTooltip.salva_op_prog.salva_op_tipo ).FromInt(64),
                    (BITMAP8)new BITMAP8( "opaut_ACC_PERI_P", CustomTooltip.salva_op_prog.salva_op_tipo ).FromInt(80),
                    (BITMAP8)new BITMAP8( "opaut_SPEGNI_P", CustomTooltip.salva_op_prog.salva_op_tipo ).FromInt(96),
                    (BITMAP8)new BITMAP8( "opaut_PREAVV_ACC_P", CustomTooltip.salva_op_prog.salva_op_tipo ).FromInt(112),
                    (BITMAP8)new BITMAP8( "opaut_ATTIVA_OC", CustomTooltip.salva_op_prog.salva_op_tipo ).FromInt(128),
                    (BITMAP8)new BITMAP8( "opaut_DISATTIVA_OC", CustomTooltip.salva_op_prog.salva_op_tipo ).FromInt(144)};
                #endregion

                public readonly Operazione[] operazione;

                public Giorno(string prefix)
                {
                    // 32 is written twice, as array size and loop bound; change both together.
                    operazione = new Operazione[32];
                    for (int n_op = 0; n_op < 32; n_op++)
                    {
                        operazione[n_op] = new Operazione("Operazione.[" + n_op + "]");
                    }
                    this.Add(operazione);
                    SetPrefix(prefix);
                }
            }
            #endregion

            public readonly Giorno[] giorno;

            public Progr_orario()
            {
                // 7 is written twice in the same way, as array size and loop bound.
                giorno = new Giorno[7];
                for (int n_g = 0; n_g < 7; n_g++)
                    giorno[n_g] = new Giorno("Progr_orario.Giorno.[" + n_g + "]");
                this.Add(giorno);
            }
        }
        #endregion
        /// <summary>
        /// Per-index entry holding giorno_inf, mese, giorno_sup and a filler. The two day bytes
        /// have separate tooltips, and the month byte sits between them in the registered order.
        /// </summary>
        public class Festivita : GenericStruct
        {
            public readonly BITMAP8 giorno_inf;
            public readonly BITMAP8 mese;
            public readonly BITMAP8 giorno_sup;
            public readonly BITMAP8 filler;

            public Festivita(int array_index)
            {
                giorno_inf = new BITMAP8("Festivita.[n].giorno_inf", CustomTooltip.F_feste.fest_data_gg);
                mese = new BITMAP8("Festivita.[n].mese", CustomTooltip.F_feste.fest_data_mm);
                giorno_sup = new BITMAP8("Festivita.[n].giorno_sup", CustomTooltip.F_feste.fest_data_gg_sup);
                filler = new BITMAP8("Festivita.[n].filler", CustomTooltip.F_feste.filler);

                this.Add(giorno_inf);
                this.Add(mese);
                this.Add(giorno_sup);
                this.Add(filler);
                SetArrayIndexInName(array_index);
            }
        }
        /// <summary>
        /// Per-index ParamTouch block. All fields are private, so other classes cannot name them
        /// directly, yet they are registered with Add like public fields. modoCmd uses the
        /// ParamTouch.parametri[0] tooltip, and the 64-bit settori map is registered last.
        /// </summary>
        public class ParamTouch : GenericStruct
        {
            private readonly BITMAP8 modoCmd;
            private readonly BITMAP8 abilitazioni;
            private readonly BITMAP8 filler_A;
            private readonly BITMAP8 usciteAttivabili;
            private readonly BITMAP8 restrSecondoIngr;
            private readonly BITMAP8 filler_B;
            private readonly BITMAP8 oc1;
            private readonly BITMAP8 oc2;
            private readonly BITMAP64 settori;

            public ParamTouch(int array_index)
            {
                modoCmd = new BITMAP8("ParamTouch.[n].modoCmd", CustomTooltip.ParamTouch.parametri[0]);
                abilitazioni = new BITMAP8("ParamTouch.[n].abilitazioni", "");
                filler_A = new BITMAP8("ParamTouch.[n].filler_A", "");
                usciteAttivabili = new BITMAP8("ParamTouch.[n].usciteAttivabili", "");
                restrSecondoIngr = new BITMAP8("ParamTouch.[n].restrSecondoIngr", "");
                filler_B = new BITMAP8("ParamTouch.[n].filler_B", "");
                oc1 = new BITMAP8("ParamTouch.[n].oc1", "");
                oc2 = new BITMAP8("ParamTouch.[n].oc2", "");
                settori = new BITMAP64("ParamTouch.[n].settori", "");

                this.Add(modoCmd);
                this.Add(abilitazioni);
                this.Add(filler_A);
                this.Add(usciteAttivabili);
                this.Add(restrSecondoIngr);
                this.Add(filler_B);
                this.Add(oc1);
                this.Add(oc2);
                this.Add(settori);

                SetArrayIndexInName(array_index);
            }
        }
        /// <summary>
        /// Four usciteLocali bytes per index. They are built by a private field initializer, which
        /// runs before the constructor body adds them.
        /// </summary>
        public class ParametriProfiloUtenteTouch : GenericStruct
        {
            private readonly BITMAP8[] usciteLocali = BITMAP8.GetBitmap8Array("ParametriProfiloUtenteTouch.[n].usciteLocali", 4);

            public ParametriProfiloUtenteTouch(int array_index)
            {
                this.Add(usciteLocali);
                SetArrayIndexInName(array_index);
            }



        }
        #region STRINGHE DI PERSONALIZZAZIONE
        /// <summary>
        /// Text tables stored as rows of 16 bytes: centrale (one row), filler (2 rows), zona (640),
        /// utente (512) and oc (256), 1,411 rows in all. All are created by field initializers and
        /// registered in that order. The zona and utente row counts equal the 640 and 512 used by
        /// the zone and user tables elsewhere here.
        /// </summary>
        public class Stringhe_person : GenericStruct
        {
            public readonly BITMAP8[] centrale    = BITMAP8.GetBitmap8Array("Stringhe_person.centrale",   16);
            public readonly BITMAP8[][] filler    = BITMAP8.GetBitmap8Matrix("Stringhe_person.filler",    2,      16);
            /// <summary>
            /// Each matrix row holds 16 bytes, the same width as centrale.
            /// </summary>
            public readonly BITMAP8[][] zona      = BITMAP8.GetBitmap8Matrix("Stringhe_person.zona",      640,    16);
            public readonly BITMAP8[][] utente    = BITMAP8.GetBitmap8Matrix("Stringhe_person.utente",    512,    16);
            public readonly BITMAP8[][] oc        = BITMAP8.GetBitmap8Matrix("Stringhe_person.oc",        256,    16);

            public Stringhe_person()
            {
                this.Add(centrale);
                this.Add(filler);
                this.Add(zona);
                this.Add(utente);
                this.Add(oc);
            }
        }
        #endregion
        #region XETHERNET
        /// <summary>
        /// Network settings. It holds five four-entry address arrays (ipaddr, netmask, gatewayip,
        /// dnsip, dnsip2; four bytes is the size of an IPv4 address), dhcp and ddns_type, filler_a,
        /// and 16-bit port_web and port_sock. These are followed by filler_b and fixed-length byte
        /// arrays for pw_inst, pw_user and the DDNS text fields.
        /// </summary>
        public class Xethernet : GenericStruct
        {
            public readonly BITMAP8[] ipaddr;
            public readonly BITMAP8[] netmask;
            public readonly BITMAP8[] gatewayip;
            public readonly BITMAP8[] dnsip;
            public readonly BITMAP8[] dnsip2;
            public readonly BITMAP8 dhcp;
            public readonly BITMAP8 ddns_type;
            public readonly BITMAP8[] filler_a;
            public readonly BITMAP16 port_web;
            public readonly BITMAP16 port_sock;
            public readonly BITMAP8[] filler_b;
            public readonly BITMAP8[] pw_inst;
            public readonly BITMAP8[] pw_user;
            public readonly BITMAP8[] ddns_username;
            public readonly BITMAP8[] ddns_password;
            public readonly BITMAP8[] filler_s;
            public readonly BITMAP8[] ddns_website;

            public Xethernet()
            {
                ipaddr = BITMAP8.GetBitmap8Array("Xethernet.ipaddr", 4);
                netmask = BITMAP8.GetBitmap8Array("Xethernet.netmask", 4);
                gatewayip = BITMAP8.GetBitmap8Array("Xethernet.gatewayip", 4);
                dnsip = BITMAP8.GetBitmap8Array("Xethernet.dnsip", 4);
                dnsip2 = BITMAP8.GetBitmap8Array("Xethernet.dnsip2", 4);
                dhcp = new BITMAP8("Xethernet.dhcp", CustomTooltip.xeth.dhcp);
                ddns_type = new BITMAP8("Xethernet.ddns_type", CustomTooltip.xeth.ddns_type);
                filler_a = BITMAP8.GetBitmap8Array("Xethernet.filler_a", 2);
                // Each port is a BITMAP16, wide enough for any 16-bit port number.
                port_web = new BITMAP16("Xethernet.port_web", CustomTooltip.xeth.port_web);
                port_sock = new BITMAP16("Xethernet.port_sock", CustomTooltip.xeth.port_sock);
                filler_b = BITMAP8.GetBitmap8Array("Xethernet.filler_b", 4);

                // pw_inst and pw_user are 16 bytes each.
                pw_inst = BITMAP8.GetBitmap8Array("Xethernet.pw_inst", 16);
                pw_user = BITMAP8.GetBitmap8Array("Xethernet.pw_user", 16);

                // Fixed lengths: ddns_username 32, ddns_password 16 and ddns_website 64, with a
                // 16-byte filler_s between password and website. Longer text does not fit these
                // arrays.
                ddns_username = BITMAP8.GetBitmap8Array("Xethernet.ddns_username", 32);
                ddns_password = BITMAP8.GetBitmap8Array("Xethernet.ddns_password", 16);
                filler_s = BITMAP8.GetBitmap8Array("Xethernet.filler_s", 16);
                ddns_website = BITMAP8.GetBitmap8Array("Xethernet.ddns_website", 64);

                this.Add(ipaddr);
                this.Add(netmask);
                this.Add(gatewayip);
                this.Add(dnsip);
                this.Add(dnsip2);
                this.Add(dhcp);
                this.Add(ddns_type);
                this.Add(filler_a);
                this.Add(port_web);
                this.Add(port_sock);
                this.Add(filler_b);
                this.Add(pw_inst);
                this.Add(pw_user);
                this.Add(ddns_username);
                this.Add(ddns_password);
                this.Add(filler_s);
                this.Add(ddns_website);
            }
        }
        #endregion
        /// <summary>
        /// Per-index block of param, accens, oc1 and oc2, all sharing the inswcpu.param tooltip.
        /// The index call follows the four Add calls.
        /// </summary>
        public class ParamInswcpu : GenericStruct
        {

            #region FLAG
            /// <summary>
            /// Whole values 0 and 1, which differ only in bit 0. FLAG_PARAM_MSB names single bits
            /// 2, 4, 5 and 7 of the same param byte, so neither table names bits 1, 3 or 6.
            /// </summary>
            public readonly BITMAP8[] FLAG_PARAM_2lsb = {
                (BITMAP8)new BITMAP8("INSWCPU_MCMD_ISTANT", CustomTooltip.inswcpu.param).FromInt(0),
                (BITMAP8)new BITMAP8("INSWCPU_MCMD_SINGOLO", CustomTooltip.inswcpu.param).FromInt(1)
            };

            public readonly BITMAP8[] FLAG_PARAM_MSB = {
                BITMAP8_FLAGS.BIT2("bit_INSWCPU_ABIL_CENTR_ACCESA", CustomTooltip.inswcpu.param),
                BITMAP8_FLAGS.BIT4("bit_INSWCPU_ABIL_LED_NORM_ACC", CustomTooltip.inswcpu.param),
                BITMAP8_FLAGS.BIT5("bit_INSWCPU_ABIL_MEMO_CH_FALSA", CustomTooltip.inswcpu.param),
                BITMAP8_FLAGS.BIT7("bit_INSWCPU_ABIL_INSER_EMERG", CustomTooltip.inswcpu.param)
            };
            #endregion

            public readonly BITMAP8 param;
            public readonly BITMAP8 accens;
            public readonly BITMAP8 oc1;
            public readonly BITMAP8 oc2;

            public ParamInswcpu(int array_index)
            {
                param = new BITMAP8("ParamInswcpu.[n].param", CustomTooltip.inswcpu.param);
                accens = new BITMAP8("ParamInswcpu.[n].accens", CustomTooltip.inswcpu.param);
                oc1 = new BITMAP8("ParamInswcpu.[n].oc1", CustomTooltip.inswcpu.param);
                oc2 = new BITMAP8("ParamInswcpu.[n].oc2", CustomTooltip.inswcpu.param);

                Add(param);
                Add(accens);
                Add(oc1);
                Add(oc2);

                SetArrayIndexInName(array_index);
            }
        }
        #region EVENTI AUDIO
        /// <summary>
        /// A single block with no index. It holds a 64-bit settori map, four eventi bytes whose
        /// bits FLAG_EVENTI_AUDIO_0 to _3 name, and a 32-bit filler.
        /// </summary>
        public class Tastiere_audio : GenericStruct
        {
            #region FLAG
            /// <summary>
            /// Bits 0 to 5 of eventi[0] are named; bits 6 and 7 are not.
            /// </summary>
            public readonly BITMAP8[] FLAG_EVENTI_AUDIO_0 = {   
                                        BITMAP8_FLAGS.BIT0("EV_A600P_WATCHDOG", CustomTooltip.audio.eventi[0]),
                                        BITMAP8_FLAGS.BIT1("EV_A600P_TAMPER", CustomTooltip.audio.eventi[0]),
                                        BITMAP8_FLAGS.BIT2("EV_A600P_MANC_RETE", CustomTooltip.audio.eventi[0]),
                                        BITMAP8_FLAGS.BIT3("EV_A600P_BATTERIA", CustomTooltip.audio.eventi[0]),
                                        BITMAP8_FLAGS.BIT4("EV_A600P_AUTOTEST", CustomTooltip.audio.eventi[0]),
                                        BITMAP8_FLAGS.BIT5("EV_A600P_FIRE", CustomTooltip.audio.eventi[0])
                                    };

            /// <summary>
            /// All eight bits of eventi[1] are named.
            /// </summary>
            public readonly BITMAP8[] FLAG_EVENTI_AUDIO_1 = {
                                        BITMAP8_FLAGS.BIT0("EV_A600P_ACCEN_ON", CustomTooltip.audio.eventi[1]),
                                        BITMAP8_FLAGS.BIT1("EV_A600P_ACCEN_HOME", CustomTooltip.audio.eventi[1]),
                                        BITMAP8_FLAGS.BIT2("EV_A600P_ACCEN_AREA", CustomTooltip.audio.eventi[1]),
                                        BITMAP8_FLAGS.BIT3("EV_A600P_ACCEN_PERI", CustomTooltip.audio.eventi[1]),
                                        BITMAP8_FLAGS.BIT4("EV_A600P_SPEGN_ON", CustomTooltip.audio.eventi[1]),
                                        BITMAP8_FLAGS.BIT5("EV_A600P_SPEGN_HOME", CustomTooltip.audio.eventi[1]),
                                        BITMAP8_FLAGS.BIT6("EV_A600P_SPEGN_AREA", CustomTooltip.audio.eventi[1]),
                                        BITMAP8_FLAGS.BIT7("EV_A600P_SPEGN_PERI", CustomTooltip.audio.eventi[1])
                                    };

            /// <summary>
            /// Bits 0 and 3 to 6 of eventi[2] are named; bits 1, 2 and 7 have no entry.
            /// </summary>
            public readonly BITMAP8[] FLAG_EVENTI_AUDIO_2 = {
                                        BITMAP8_FLAGS.BIT0("EV_A600P_ESCLUS", CustomTooltip.audio.eventi[2]),
                                        BITMAP8_FLAGS.BIT3("EV_A600P_PREALLARME", CustomTooltip.audio.eventi[2]),
                                        BITMAP8_FLAGS.BIT4("EV_A600P_COD_UTENTE", CustomTooltip.audio.eventi[2]),
                                        BITMAP8_FLAGS.BIT5("EV_A600P_COD_EMERG", CustomTooltip.audio.eventi[2]),
                                        BITMAP8_FLAGS.BIT6("EV_A600P_COD_FALSO", CustomTooltip.audio.eventi[2])
                                    };

            /// <summary>
            /// Bits 0 to 4 of eventi[3] are named.
            /// </summary>
            public readonly BITMAP8[] FLAG_EVENTI_AUDIO_3 = {
                                        BITMAP8_FLAGS.BIT0("EV_A600P_DISP_PANIC", CustomTooltip.audio.eventi[3]),
                                        BITMAP8_FLAGS.BIT1("EV_A600P_DISP_MEDIC", CustomTooltip.audio.eventi[3]),
                                        BITMAP8_FLAGS.BIT2("EV_A600P_DISP_FUOCO", CustomTooltip.audio.eventi[3]),
                                        BITMAP8_FLAGS.BIT3("EV_A600P_LINEA_TEL", CustomTooltip.audio.eventi[3]),
                                        BITMAP8_FLAGS.BIT4("EV_A600P_LINEA_GSM", CustomTooltip.audio.eventi[3])
                                    };


            #endregion
            public readonly BITMAP64 settori;
            public readonly BITMAP8[] eventi;
            public readonly BITMAP32 filler;

            public Tastiere_audio()
            {
                settori = new BITMAP64("Tastiere_audio.settori", CustomTooltip.audio.settori);
                eventi = BITMAP8.GetBitmap8Array("Tastiere_audio.eventi", 4);
                filler = new BITMAP32("Tastiere_audio.filler", CustomTooltip.audio.filler);


                // Registered in declaration order: settori, eventi, filler.
                this.Add(settori);
                this.Add(eventi);
                this.Add(filler);
            }
        }
    }
        #endregion
}

/*
 * Describes the parameter memory image of an Xtream6 panel as an ordered list of typed bitmap
 * fields and padding blocks, and builds readable names for zones, outputs and users from it. Field
 * initializers create the single bitmaps and allocate empty arrays of CustomBitmaps records, sized
 * by the constants declared at the top. The constructor then runs InitBitmapList, which fills each
 * record array with instances that know their own index and hands every block to the base class
 * Append in one fixed order. InitAlias runs last, because it reads zone_and, and builds lookup
 * tables from it. The Get methods later read the custom name strings held in stringhe_person.
 */
using System;
using CoreLib.EEProm;

namespace Xtream6.EEprom {
	/// <summary>
	/// All layout members are readonly and set at construction, so the list handed to Append never
	/// changes for an instance; the values inside each bitmap are what callers read and write.
	/// </summary>
	public class Xtream6EEprom: CoreLib.EEProm.EEProm {
		public const int CURRENT_VER_H = 0x01;
		public const int CURRENT_VER_L = 0x00;

		public const int EEP_PROG_LENGTH = 86016;// 0x15000
		public const int EEP_SEGMENT_LENGTH = 2048;
		/// <summary>
		/// 86016 / 2048 gives 42 segments exactly; if either length changes so that the division
		/// leaves a remainder, the integer division drops the partial segment.
		/// </summary>
		public const int NUM_EEP_SEGMENTS = EEP_PROG_LENGTH/EEP_SEGMENT_LENGTH;

		public const int PANEL_CODE = 117;

		public const int DIM_COPPIE_AND = 64; //NUM COPPIE METTIAMO 64 COSI LA RIGA E' LUNGA 16 byte
		public const int MAX_COPPIE_AND = 16;
		public const int ZONA_AND_ALL = 0x0ffff; // 0xFFFF
		public const int bit_ZONA_AND_DIREZ = 0x8000; // 0x8000

		public const int DIM_SATELLITI  = 32;
		public const int MAX_SATELLITI  = 8;

		public const int DIM_SETTORI = 64;
		public const int MAX_SETTORI = 8;
		/// <summary>
		/// C# constants may refer to ones declared later, so this works even though MAX_ZONE
		/// appears below it: 10 * 64 = 640 zone entries, the size used for both dati_zona and
		/// voc_def.
		/// </summary>
		public const int DIM_ZONE = MAX_ZONE*DIM_SETTORI;
		public const int MAX_ZONE = 10;

 		public const int DIM_SETTORI_RONDA = 4;
		public const int MAX_SETTORI_RONDA = 2;

		public const int BITMAP_ZONE = 80;
		public const int DIM_BITMAP_ZONE = BITMAP_ZONE;

		public const int DIM_OC = 256;
		public const int MAX_OC = 8;
		public const int DIM_UTENTI = 512;
		public const int MAX_UTENTI = 64;

		public const int MIN_I_SENSORI = 5;
		public const int MAX_I_SENSORI = 35;

		public const int MIN_DIST_AUTOTEST = 0;
		public const int MAX_DIST_AUTOTEST = 255;

		public const int DIM_TAST_LCD = 32;
		public const int MAX_TAST_LCD = 8;

		public const int NUM_CIFRE_TEL = 16;
		public const int DIM_NTEL = 64;
		public const int MAX_NTEL = 16;
		public const int NUM_CIFRE_ACCOUNT = 6;
		/// <summary>
		/// Half the digit count: 6 / 2 = 3. SPAZIO_CIFRE_TEL below follows the same rule, 16 / 2 =
		/// 8.
		/// </summary>
		public const int SPAZIO_CIFRE_ACCOUNT = NUM_CIFRE_ACCOUNT/2;

		public const int SPAZIO_CIFRE_TEL = NUM_CIFRE_TEL/2;
		public const int BITMAP_NTEL = 8;

		public const int NUM_VOC_PAROLE = 4;
		public const int DIM_PROFILI_UTENTE = 32;
		public const int MAX_PROFILI_UTENTE = 8;

		public const int DIM_OPERAZIONI_PO_GIORN = 32;

		public const int DIM_ATTUATORI = 512;
		public const int MAX_ATTUATORI = 64;
		//Il MAX_ATTUATORI deve essere un valore
		//multiplo di 8 > di MAX_NUM_INPUT se no dobbiamo fare
		//delle verifiche per mandare ad off i bit in eccesso!!!
		//altrimenti attiviamo delle uscite fantasma
		public const int DIM_TOUCH = 512;
		/// <summary>
		/// Set equal to MAX_ATTUATORI (64), so a change to the actuator count also changes this
		/// limit.
		/// </summary>
		public const int MAX_TOUCH = MAX_ATTUATORI;



		public const int DIM_CHIAVI = 4;
		public const int MAX_CIFRE_CODICE = 6; // (0, 1,...5) 

		public const int DIM_CHAR_STRINGA_PERS = 16;

		/////////////////// parametri associati alle chiavi di attuazione /////////////

		public const int bit_ACC_ON = 0x0;
		public const int bit_ACC_HOME = 0x01;
		public const int bit_ACC_AREA = 0x02;
		public const int bit_ACC_PERI = 0x03;
		public const int bit_ACC_SPEGNIM = 0x04;

		public const  int MIN_NUM_IMPULSI = 1;
		public const  int MAX_NUM_IMPULSI = 10;
		public const  int MAX_NUM_IMPULSI_SW_ALARM= 120;

		public const int DIM_INSWCPU = 32;
		public const int MAX_INSWCPU = 16;

		public const int DIM_MACRO_ACCENSIONI = 64;
		public const int MAX_MACRO_ACCENSIONI = 64;
		public const int DIM_RIGA_MACRO_ACC = 16;
		public const int BYTE_RIGA_MACRO_ACC = 8;
		public const int MAX_RIGA_MACRO_ACC = 8;

		/*************************************************************************/
		private static string _TL(string s) {
			// Sends every user-visible label through the main program's language handler; the
			// constructor needs Xtream6Class.mainP and its GestoreLingua to exist already, because
			// InitAlias calls this while building its labels.
			return Xtream6Class.mainP.GestoreLingua.GetStaticTranslation(s);
		}


		/***********************************
		 * COROLLARI
 		**********************************/
		public readonly CustomBitmaps.Versione_eep versione_eep = new CustomBitmaps.Versione_eep();
		public readonly BITMAP8[] Xwin_reserved				  = BITMAP8.GetBitmap8Array("Xwin_reserved", 14);
		

		
		/***********************************
		 * PARAM_GEN
		 **********************************/
        public readonly BITMAP32[] filler_param_gen		= BITMAP32.GetBitmap32Array("filler_param_gen", 4);
		
		public readonly CustomBitmaps.Param_gen param_gen = new CustomBitmaps.Param_gen();
		
		/***********************************
		 * PAR_AUTOTEST
		 **********************************/
		public readonly CustomBitmaps.Par_autotest par_autotest = new CustomBitmaps.Par_autotest();

		/***********************************
		 * TEMPI
		 **********************************/
		public readonly BITMAP32[] filler_tempi                  = BITMAP32.GetBitmap32Array("filler_tempi", 2);
		public readonly CustomBitmaps.Tempi tempi = new CustomBitmaps.Tempi();
		/***********************************
		 * TEMPI_ZONE
		 **********************************/
		public readonly BITMAP32[] filler_tempi_zone             = BITMAP32.GetBitmap32Array("filler_tempi_zone", 2);
		public readonly CustomBitmaps.Tempi_zone tempi_zone = new CustomBitmaps.Tempi_zone();

		/***********************************
		 * AND_ZONE
		 **********************************/

		public readonly BITMAP32[] filler_and_zone			= BITMAP32.GetBitmap32Array("filler_and_zone", 2);
		/// <summary>
		/// DIM_COPPIE_AND * 2 = 128 sixteen-bit entries. InitAlias reads entries 0 to 31 in pairs,
		/// which matches MAX_COPPIE_AND = 16 pairs.
		/// </summary>
		public readonly BITMAP16[] zone_and = BITMAP16.GetBitmap16Array("zone_and", DIM_COPPIE_AND * 2);

		public readonly BITMAP32 filler_codifica_A          = new BITMAP32("filler_codifica_A","");
		public readonly BITMAP16 filler_codifica_B          = new BITMAP16("filler_codifica_B","");
		//.codificzione x gestore tastierino
		public readonly BITMAP8 codifica	                = new BITMAP8("codifica","");
		public readonly BITMAP8 filler_codifica_C           = new BITMAP8("filler_codifica_C","");
		
		public readonly BITMAP32[] filler_param_tamper		= BITMAP32.GetBitmap32Array("filler_param_tamper", 3);
		public readonly CustomBitmaps.Param_tamper param_tamper		= new CustomBitmaps.Param_tamper();

		public readonly BITMAP8[] filler_param_fire			= BITMAP8.GetBitmap8Array("filler_param_fire", 12);
		public readonly CustomBitmaps.Param_fire param_fire		= new CustomBitmaps.Param_fire();
	
		

		/***********************************
		 * SETTORI
		 **********************************/
		public readonly BITMAP8[] filler_sett				= BITMAP8.GetBitmap8Array("filler_sett", 12);
		public readonly BITMAP64 cen2settori = new BITMAP64("cen2settori","");
		public readonly BITMAP64[] sat2settori              = BITMAP64.GetBitmap64Array("sat2settori", 32);
		public readonly BITMAP32[] filler_settori			= BITMAP32.GetBitmap32Array("filler_settori", 4);


		/// <summary>
		/// The 64 x 80 size is written as literals; it equals DIM_SETTORI by BITMAP_ZONE but does
		/// not follow those constants if they are edited.
		/// </summary>
		public readonly BITMAP8[][] zone_settori			= BITMAP8.GetBitmap8Matrix("zone_settori", 64, 80);

		public readonly BITMAP32[] filler_ts			    = BITMAP32.GetBitmap32Array("filler_ts", 38);
		public readonly BITMAP8[] tipo_satelliti			= BITMAP8.GetBitmap8Array("tipo_satelliti", 32);
		/// <summary>
		/// A table of named values, not a stored area: it is never passed to Append. The values are
		/// not contiguous (1, 2, 4, 5, 8, 9, 16, 17, 18, 24, 25), so match entries by value, not by
		/// position.
		/// </summary>
		public readonly BITMAP8[] FLAG_TIPO_SATELLITE = new BITMAP8[]{
			new BITMAP8("TIPO_SAT_XSAT36","").FromInt(0x01),//1
			new BITMAP8("TIPO_SAT_XIO","").FromInt(0x02),//2
			new BITMAP8("TIPO_SAT_SAT03_04","").FromInt(0x04),//4
			new BITMAP8("TIPO_SAT_SAT03P","").FromInt(5),//5
			new BITMAP8("TIPO_SAT_SATW","").FromInt(8),//8
			new BITMAP8("TIPO_SAT_SATW2","").FromInt(9),//9
			new BITMAP8("TIPO_SAT_XSAT8","").FromInt(0x10),//16
			new BITMAP8("TIPO_SAT_XSAT2","").FromInt(0x11),//17
			new BITMAP8("TIPO_SAT_XSAT2D","").FromInt(0x12),//18
			new BITMAP8("TIPO_SAT_SER","").FromInt(24),//24
			new BITMAP8("TIPO_SAT_XHP_VIRT","").FromInt(25),//25
		};
		public readonly BITMAP32[] filler_linee				= BITMAP32.GetBitmap32Array("filler_linee", 24);

		/// <summary>
		/// Allocated with 640 null slots; InitBitmapList fills every slot before the array is
		/// appended, and nothing may read it earlier.
		/// </summary>
		public readonly CustomBitmaps.Dati_zona[] dati_zona           = new CustomBitmaps.Dati_zona[DIM_ZONE];

		public readonly BITMAP32[] filler_uscite_oc           = BITMAP32.GetBitmap32Array("filler_uscite_oc", 4);
		/// <summary>
		/// 256 output records (DIM_OC), while MAX_OC is 8; the array follows the DIM value.
		/// </summary>
		public readonly CustomBitmaps.Oc[] oc           = new CustomBitmaps.Oc[DIM_OC];
		

		/// <summary>
		/// Four records (DIM_SETTORI_RONDA), although MAX_SETTORI_RONDA is 2.
		/// </summary>
		public readonly CustomBitmaps.Ronda[] ronda            = new CustomBitmaps.Ronda[DIM_SETTORI_RONDA];

		public readonly BITMAP32[] filler_tempi_uscite        = BITMAP32.GetBitmap32Array("filler_tempi_uscite", 2);
		public readonly CustomBitmaps.Tempi_uscite tempi_uscite = new CustomBitmaps.Tempi_uscite();


		/***********************************
		 * PARAMETRI UTENTI
		 **********************************/		/*************************************************************************/
		public readonly BITMAP32[] filler_profili				= BITMAP32.GetBitmap32Array("filler_profili", DIM_PROFILI_UTENTE /2); //16
		/// <summary>
		/// 32 profile records; the padding just above uses DIM_PROFILI_UTENTE / 2 = 16
		/// thirty-two-bit words.
		/// </summary>
		public readonly CustomBitmaps.ParametriProfiloUtente[]  parametriProfiloUtente  = new CustomBitmaps.ParametriProfiloUtente[DIM_PROFILI_UTENTE];

		/*************************************************************************/
		public readonly BITMAP32[] filler_param_utenti        = BITMAP32.GetBitmap32Array("filler_param_utenti",15);
		public readonly CustomBitmaps.ParametriUtente[] parametriUtente         = new CustomBitmaps.ParametriUtente[DIM_UTENTI];
		/*************************************************************************/

		/*************************************************************************/

		public readonly BITMAP32[] filler_tastiere_A           = BITMAP32.GetBitmap32Array("filler_tastiere_A",8);
		public readonly CustomBitmaps.Tastiere_audio tastiere_audio		= new CustomBitmaps.Tastiere_audio();
		/*************************************************************************/

		public readonly BITMAP32[] filler_tastiere_B          = BITMAP32.GetBitmap32Array("filler_tastiere_B",24);
		/// <summary>
		/// One record per LCD keypad slot, 32 in all; regolazioniTastiereLcd below uses the same
		/// count.
		/// </summary>
		public readonly CustomBitmaps.Tastiere_lcd[] tastiere_lcd		= new CustomBitmaps.Tastiere_lcd[DIM_TAST_LCD];

		/*************************************************************************/

		public readonly BITMAP32[] filler_po          = BITMAP32.GetBitmap32Array("filler_po",16);
		/// <summary>
		/// Unlike the indexed record arrays, the two clock-change records take a name string in
		/// their constructor, which tells the two instances apart.
		/// </summary>
		public readonly CustomBitmaps.CambioOrario cambio_sol_leg	                = new CustomBitmaps.CambioOrario("cambio_sol_leg");
		public readonly BITMAP32 filler_po_A = new BITMAP32("filler_po_A","");
		public readonly CustomBitmaps.CambioOrario cambio_leg_sol		=new CustomBitmaps.CambioOrario("cambio_leg_sol");
		public readonly BITMAP32 filler_po_B0 = new BITMAP32("filler_po_B0","");
		public readonly BITMAP8 tempo_preavviso_po = new BITMAP8("tempo_preavviso_po","");
		public readonly BITMAP8 filler_po_B1 = new BITMAP8("filler_po_B1","");
		public readonly BITMAP16 filler_po_B2 = new BITMAP16("filler_po_B2","");

		public readonly BITMAP32[] filler_po_C			= BITMAP32.GetBitmap32Array("filler_po_C", 7);
		public readonly CustomBitmaps.Progr_orario progr_orario	= new CustomBitmaps.Progr_orario();
		public readonly BITMAP32[] filler_po_D			= BITMAP32.GetBitmap32Array("filler_po_D", 1);

		
		/// <summary>
		/// The count 20 is a literal here and again in the fill loop in InitBitmapList; both must
		/// change together.
		/// </summary>
		public readonly CustomBitmaps.Festivita[] festivita                = new CustomBitmaps.Festivita[20];

		/*************************************************************************/
		public readonly BITMAP8[] filler_fest                  = BITMAP8.GetBitmap8Array("filler_fest",80);
		public readonly BITMAP8[] filler_chiavi_A              = BITMAP8.GetBitmap8Array("filler_chiavi_A",8);
		public readonly BITMAP8 param_chiavi		= new BITMAP8("param_chiavi","");
		/// <summary>
		/// Like FLAG_TIPO_SATELLITE this is a value table that is not appended; param_chiavi above
		/// is the stored byte.
		/// </summary>
		public readonly BITMAP8[] FLAG_PARAM_CHIAVI = new BITMAP8[]{
			new BITMAP8("bit_MODO_CHIAVE_IMPULSIVA","").FromInt(0x00),
			new BITMAP8("bit_MODO_CHIAVE_STATO","").FromInt(0x01),
		};


		public readonly BITMAP8[] filler_chiavi_B             = BITMAP8.GetBitmap8Array("filler_chiavi_B",7);

		/// <summary>
		/// One sixteen-bit entry for each of the 512 actuator slots (DIM_ATTUATORI).
		/// </summary>
		public readonly BITMAP16[] attuat2user               = BITMAP16.GetBitmap16Array("attuat2user",DIM_ATTUATORI);

		public readonly BITMAP8[] filler_chiavi_C             = BITMAP8.GetBitmap8Array("filler_chiavi_C",32);


		/// <summary>
		/// 512 &gt;&gt; 3 = 64 bytes, which at eight bits per byte is one bit for each of the 512
		/// actuator slots.
		/// </summary>
		public readonly BITMAP8[] attuatEnable                = BITMAP8.GetBitmap8Array("attuatEnable",DIM_ATTUATORI>>3);


		public readonly BITMAP8[] sat_tcm                     = BITMAP8.GetBitmap8Array("sat_tcm",MAX_SATELLITI);

		//// tastiere x logica chiave comune
		public readonly BITMAP32 filler_inswcpu = new BITMAP32("filler_inswcpu","");
		public readonly BITMAP64[] sett_inswcpu = BITMAP64.GetBitmap64Array("sett_inswcpu",32);
		/// <summary>
		/// 32 records, a literal that matches DIM_INSWCPU and sett_inswcpu; the fill loop repeats
		/// the literal.
		/// </summary>
		public readonly CustomBitmaps.ParamInswcpu[] paramInswcpu = new CustomBitmaps.ParamInswcpu[32];

		//TIPI CODICI SERVIZIO
		public readonly BITMAP32[] filler_fine_area_flash_eeprom        = BITMAP32.GetBitmap32Array("filler_fine_area_flash_eeprom", 24);
		public readonly BITMAP32[] filler_inizio_area_solo_eeprom   = BITMAP32.GetBitmap32Array("filler_inizio_area_solo_eeprom", 8);
		public readonly CustomBitmaps.Codici_servizio codici_servizio   = new CustomBitmaps.Codici_servizio();


		public readonly BITMAP32[] filler_codici_utente        = BITMAP32.GetBitmap32Array("filler_codici_utente", 16);
		public readonly CustomBitmaps.Codici_utente codici_utente = new CustomBitmaps.Codici_utente();

		public readonly BITMAP32 filler_parut_0= new BITMAP32("filler_parut_0","");
		public readonly BITMAP8 dataAvvisoScadenzaSIM= new BITMAP8("dataAvvisoScadenzaSIM","");
		public readonly BITMAP8 filler_parut_1 = new BITMAP8("filler_parut_1","");
		public readonly BITMAP16 filler_parut_2 = new BITMAP16("filler_parut_2","");
		public readonly BITMAP32[] filler_parut_3 = BITMAP32.GetBitmap32Array("filler_parut_3", 8);


		public readonly CustomBitmaps.RegolazioniTastiereLcd[] regolazioniTastiereLcd     = new CustomBitmaps.RegolazioniTastiereLcd[DIM_TAST_LCD];



		/***********************************
		 * STRUCT PRE GESTTELEF
		 **********************************/
		public readonly BITMAP32[] filler_telefonico_ntel     = BITMAP32.GetBitmap32Array("filler_telefonico_ntel", 8); 
		/// <summary>
		/// 64 phone-number records (DIM_NTEL); account_tel_est below has one row of 4 bytes for
		/// each of them.
		/// </summary>
		public readonly CustomBitmaps.Ntel[] ntel                  = new CustomBitmaps.Ntel[DIM_NTEL];  
		public readonly BITMAP32[] filler_telefonico_parTelGlobali     = BITMAP32.GetBitmap32Array("filler_telefonico_parTelGlobali", 16); 
		public readonly CustomBitmaps.ParTelGlobali parTelGlobali      = new CustomBitmaps.ParTelGlobali();
		public readonly BITMAP32[] filler_telefonico_C   = BITMAP32.GetBitmap32Array("filler_telefonico_C", 10); 


		public readonly CustomBitmaps.Eventi_ntel eventi_ntel = new CustomBitmaps.Eventi_ntel();


		public readonly BITMAP32[] filler_telefonico_D  = BITMAP32.GetBitmap32Array("filler_telefonico_D", 16);
		public readonly CustomBitmaps.Fast_sia_def fast_sia_def = new CustomBitmaps.Fast_sia_def();
		public readonly BITMAP32[] filler_telefonico_E      = BITMAP32.GetBitmap32Array("filler_telefonico_E", 34);
		/// <summary>
		/// Sized to DIM_ZONE (640), like dati_zona, so there is one entry per zone record.
		/// </summary>
		public readonly CustomBitmaps.Voc_def[] voc_def              = new CustomBitmaps.Voc_def[DIM_ZONE];
		public readonly BITMAP32[] filler_telacc                = BITMAP32.GetBitmap32Array("filler_telacc", 6);
		public readonly BITMAP8[][] account_tel_est             = BITMAP8.GetBitmap8Matrix("account_tel_est", DIM_NTEL, 4);



		public readonly BITMAP32[] filler_stringhe              = BITMAP32.GetBitmap32Array("filler_stringhe", 8);
		public readonly CustomBitmaps.Stringhe_person stringhe_person         = new CustomBitmaps.Stringhe_person();
		public readonly BITMAP8[] filler_stringhe2             = BITMAP8.GetBitmap8Array("filler_stringhe2", 16);
		public readonly CustomBitmaps.Xethernet xethernet                = new CustomBitmaps.Xethernet();
		public readonly BITMAP8[] filler_xethernet         = BITMAP8.GetBitmap8Array("filler_xethernet", 64);
		/// <summary>
		/// 64 rows of 8 bytes, written as literals that match MAX_MACRO_ACCENSIONI and
		/// BYTE_RIGA_MACRO_ACC.
		/// </summary>
		public readonly BITMAP8[][] macro_accensioni		= BITMAP8.GetBitmap8Matrix("macro_accensioni", 64, 8);
		public readonly BITMAP8[] filler_finale				=BITMAP8.GetBitmap8Array("filler_xethernet",1024);

		/***********************************
		 * ALIAS
		 **********************************/
        public BITMAP16[] _FLAG_TIPO_ZONE_DOPPIE;
        /// <summary>
        /// These alias tables are not appended; InitAlias assigns them at the end of construction,
        /// and they stay null until then.
        /// </summary>
        public BITMAP16[] _PRIMA_CMB_ZONE_DOPPIA;
        public BITMAP16[] _SECONDA_CMB_ZONE_DOPPIA;
		

		/*default constructor*/
		public Xtream6EEprom() {
			// All layout setup happens in this call, so an instance is complete when the
			// constructor returns.
			InitBitmapList();
		}
		/// <summary>
		/// The sequence of Append calls is the sequence the base class receives. Inserting,
		/// removing or moving a call, or changing any array size, shifts every block after it.
		/// Padding arrays go through Append just like data fields.
		/// </summary>
		private void InitBitmapList() {
			this.Append(versione_eep);
			this.Append(Xwin_reserved);
			//PARAM_GEN
			this.Append(filler_param_gen);
			this.Append(param_gen);
			this.Append(par_autotest);
			//TEMPI
			this.Append(filler_tempi);
			this.Append(tempi);
			//TEMPI_ZONE
			this.Append(filler_tempi_zone);
			this.Append(tempi_zone);
			//AND_ZONE
			this.Append(filler_and_zone);
			this.Append(zone_and);
			/*codifica*/
			Append(filler_codifica_A);
			Append(filler_codifica_B);
			Append(codifica);
			Append(filler_codifica_C);
			Append(filler_param_tamper);
			Append(param_tamper);
			Append(filler_param_fire);
			Append(param_fire);
			Append(filler_sett);
			Append(cen2settori);
			Append(sat2settori);
			Append(filler_settori);
			Append(zone_settori);
			Append(filler_ts);
			Append(tipo_satelliti);

			Append(filler_linee);


            // Each record gets its own index, 0 to 639, so that it can tell which zone it
            // describes.
            for (int i = 0; i < DIM_ZONE; i++)
            {
				this.dati_zona[i] = new CustomBitmaps.Dati_zona(i);
            }
            // The array is appended only after every slot is filled, so no null element reaches
            // Append.
            Append(this.dati_zona);

			Append(filler_uscite_oc);
            // 256 output records, each built with its index 0 to 255.
            for (int i = 0; i < DIM_OC; i++)
            {
                this.oc[i] = new CustomBitmaps.Oc(i);
            }
            // Appended straight after the output records and ahead of the ronda block, so those
            // areas stay next to each other.
            Append(this.oc);

            for (int i = 0; i < DIM_SETTORI_RONDA; i++)
            {
                this.ronda[i] = new CustomBitmaps.Ronda(i);
            }
            Append(this.ronda);

			Append(filler_tempi_uscite);
			Append(tempi_uscite);

            /*GESTIONE PROFILI UTENTE*/
			Append(filler_profili);
            // Profiles 0 to 31 are built here, before the user records that come after them.
            for (int i = 0; i < DIM_PROFILI_UTENTE; i++)
            {                
                this.parametriProfiloUtente[i] = new CustomBitmaps.ParametriProfiloUtente(i);
            }
            Append(this.parametriProfiloUtente);
			//GESTIONE UTENTI
			Append(filler_param_utenti);
			// 512 user records, each built with its index.
			for (int i = 0; i < DIM_UTENTI; i++)
			{
                this.parametriUtente[i] = new CustomBitmaps.ParametriUtente(i);
			}
			Append(this.parametriUtente);
            /*TASTIERE*/
			Append(filler_tastiere_A);
			Append(tastiere_audio);
			Append(filler_tastiere_B);
            // One record per keypad, index 0 to 31.
            for (int i = 0; i < DIM_TAST_LCD; i++)
            {
                this.tastiere_lcd[i] = new CustomBitmaps.Tastiere_lcd(i);
            }
            Append(this.tastiere_lcd);
			Append(filler_po);
			Append(cambio_sol_leg);
			Append(filler_po_A);
			Append(cambio_leg_sol);
			Append(filler_po_B0);
			Append(tempo_preavviso_po);
			Append(filler_po_B1);
			Append(filler_po_B2);

			Append(filler_po_C);
			Append(progr_orario);
			Append(filler_po_D);
			/*FESTIVITA*/
            for (int i = 0; i < 20; i++)
            {
                this.festivita[i] = new CustomBitmaps.Festivita(i);
            }
            // Filled by the loop just above, which uses the same literal 20 as the field
            // declaration.
            Append(this.festivita);
            Append(filler_fest);
            //PAROLE CHIAVI
			Append(filler_chiavi_A);
			Append(param_chiavi);
			Append(filler_chiavi_B);
			Append(attuat2user);	
			Append(filler_chiavi_C);
			Append(attuatEnable);
			Append(sat_tcm);
			Append(filler_inswcpu);
			Append(sett_inswcpu);
			
            // The literal 32 has to match the length of paramInswcpu, or the loop leaves null
            // slots or runs past the end.
            for (int i = 0; i < 32; i++)
            {
                this.paramInswcpu[i] = new CustomBitmaps.ParamInswcpu(i);
            }
            // Comes after sett_inswcpu, so the two 32-entry tables sit one after the other.
            Append(paramInswcpu);
			
			/*TIPI CODICI SERVIZIO*/
			Append(filler_fine_area_flash_eeprom);
			Append(filler_inizio_area_solo_eeprom);
			Append(codici_servizio);
			Append(filler_codici_utente);
			Append(codici_utente);

			Append(filler_parut_0);
			Append(dataAvvisoScadenzaSIM);
			Append(filler_parut_1);
			Append(filler_parut_2);
			Append(filler_parut_3);

            // Same count as tastiere_lcd, 32 keypad adjustment records.
            for (int i = 0; i < DIM_TAST_LCD; i++)
			{
                this.regolazioniTastiereLcd[i] = new CustomBitmaps.RegolazioniTastiereLcd(i);
			}
            Append(this.regolazioniTastiereLcd);
            /*TELEFONICO*/
			Append(filler_telefonico_ntel);
            for (int i = 0; i < DIM_NTEL; i++)
            {
                this.ntel[i] = new CustomBitmaps.Ntel(i);
            }
            Append(this.ntel);

			Append(filler_telefonico_parTelGlobali);
			Append(parTelGlobali);
			Append(filler_telefonico_C);
			Append(eventi_ntel);
			Append(filler_telefonico_D);
			Append(fast_sia_def);
			Append(filler_telefonico_E);
			// 640 voice records, one per zone index, like dati_zona.
			for (int i = 0; i < DIM_ZONE; i++)
			{
				this.voc_def[i] = new CustomBitmaps.Voc_def(i);
			}
			this.Append(this.voc_def);

			Append(filler_telacc);
			Append(account_tel_est);




			
			this.Append(filler_stringhe);
			this.Append(stringhe_person);
			this.Append(filler_stringhe2);
			this.Append(xethernet);
			this.Append(filler_xethernet);
			//macro_accensioni
			Append(macro_accensioni);
			Append(filler_finale);
			// Runs last because its pair tables take entries from zone_and, which already exists.
			InitAlias();			
		}

		/// <summary>
		/// Builds a 12-entry choice table for the zone pair setting and splits the first 32 entries
		/// of zone_and into first and second members of 16 pairs.
		/// </summary>
		private void InitAlias() {
			_FLAG_TIPO_ZONE_DOPPIE	= new BITMAP16[12];
			// Entries 0 and 1 carry translated labels, so their text depends on the language
			// handler at construction time.
			_FLAG_TIPO_ZONE_DOPPIE[0]	= new BITMAP16("",_TL("Tutte")	).FromInt(0x41);
			_FLAG_TIPO_ZONE_DOPPIE[1]	= new BITMAP16("",_TL("Nessuna") ).FromInt(0);
			for (int c = 0; c < 10; c++) {
				// Fills slots 2 to 11: c = 0 gives label "1" with value 1, and c = 9 gives label
				// "10" with value 10.
				_FLAG_TIPO_ZONE_DOPPIE[c+2] = new BITMAP16("",(c+1).ToString()).FromInt(c+1);
			}
			_PRIMA_CMB_ZONE_DOPPIA	= new BITMAP16[16];
			_SECONDA_CMB_ZONE_DOPPIA	= new BITMAP16[16];
			// Even indices go to the first table and odd ones to the second, both at c / 2: c = 4
			// goes to _PRIMA_CMB_ZONE_DOPPIA[2], and c = 5 goes to _SECONDA_CMB_ZONE_DOPPIA[2].
			// Entries 32 to 127 are not used.
			for (int c = 0; c < 32; c++) {
				if ((c%2)==0) {
					_PRIMA_CMB_ZONE_DOPPIA[c/2]	=this.zone_and[c];
				} else {
					_SECONDA_CMB_ZONE_DOPPIA[c/2]=this.zone_and[c];
				}
			}
		}

        /////////////////////////////////////////////////////////////////////
        // CERCA CHAR DI NOME ZONA
        /////////////////////////////////////////////////////////////////////
        public string GetNomeZona(int nz)
        {
            // Returns an empty string for an index below zero or at or past the length of the
            // stored zone names. Otherwise it trims the stored ASCII name; a non-empty name comes
            // back with a one-based tag, so nz = 4 with name "Door" gives "[Z.5] Door". A blank
            // name gives the translated word plus three digits, so nz = 4 gives the word followed
            // by "005".
            string s = "";
            /////////////////////////////////////////////////////
            if (nz < 0)
                return s;
            /////////////////////////////////////////////////////
            if (nz >= this.stringhe_person.zona.Length)
                return s;
            /////////////////////////////////////////////////////
            s= BITMAP8.GetAsciiString(this.stringhe_person.zona[nz]).Trim();
            /////////////////////////////////////////////////////
            if(s != "")
                return "[Z." + (nz + 1).ToString() + "] " + s;
            /////////////////////////////////////////////////////
            return _TL("Zona")+" " + (nz + 1).ToString("000");
        }

        /////////////////////////////////////////////////////////////////////
        // CERCA CHAR DI NOME OC
        /////////////////////////////////////////////////////////////////////
        public string GetNomeOc(int noc)
        {
            // Follows the same steps as GetNomeZona, but reads stringhe_person.oc: noc = 0 with a
            // stored name returns "[OC.1] name", and with a blank name returns the translated
            // output word followed by "001".
            string s = "";
            /////////////////////////////////////////////////////
            if (noc < 0)
                return s;
            /////////////////////////////////////////////////////
            if (noc >= this.stringhe_person.oc.Length)
                return s;
            /////////////////////////////////////////////////////
            s = BITMAP8.GetAsciiString(this.stringhe_person.oc[noc]).Trim();
            /////////////////////////////////////////////////////
            if (s != "")
                return "[OC." + (noc + 1).ToString() + "] " + s;
            /////////////////////////////////////////////////////
            return _TL("Uscita") + " " + (noc + 1).ToString("000");
        }

        /////////////////////////////////////////////////////////////////////
        // CERCA CHAR DI NOME UTENTE
        /////////////////////////////////////////////////////////////////////
        public string GetNomeUtente(int nu)
        {
            // Follows the same steps for users: an index outside 0 to utente.Length - 1 returns an
            // empty string, nu = 9 with a stored name returns "[U.10] name", and a blank name
            // returns the translated user word followed by "010".
            string s = "";
            /////////////////////////////////////////////////////
            if (nu < 0)
                return s;
            /////////////////////////////////////////////////////
            if (nu >= this.stringhe_person.utente.Length)
                return s;
            /////////////////////////////////////////////////////
            s = BITMAP8.GetAsciiString(this.stringhe_person.utente[nu]).Trim();
            /////////////////////////////////////////////////////
            if (s != "")
                return "[U." + (nu + 1).ToString() + "] " + s;
            /////////////////////////////////////////////////////
            return _TL("Utente") + " " + (nu + 1).ToString("000");
        }




	}
}

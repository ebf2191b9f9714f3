/*
 * States read in real time (ProtocolloA4.RichiediStato*Est) and their bit layout, shared with the
 * panel-device stand-in. Bit 0 is the least significant bit.
 *
 * Zone (0x2E, one state byte):
 *   bit 0 aperta, bit 1 esclusa, bit 2 tamper, bit 3 batteria bassa (radio),
 *   bit 4 antimascheramento (radio), bit 5 sopravvivenza mancante (radio), bit 6 anomalia sensore.
 * Sectors (0x2D, one state byte; none of bits 0-3 set = disinserito):
 *   bit 0 inserito ON, bit 1 HOME, bit 2 AREA, bit 3 PERIMETRO.
 * Outputs (0x29, one state byte):
 *   bit 0 attiva.
 * System (0x80, one record per device; byte 0 = ((length - 2) << 4) | tipo, byte 1 = numero;
 * tipo 0 panel, 1 keypad, 2 satellite):
 *   byte 2: bit 0 mancanza rete, bit 1 batteria bassa, bit 2 batteria mancante, bit 3 tamper
 *           (contenitore), bit 4 tamper comunicazione, bit 5 fire, bit 6 interferenza, bit 7 sirena;
 *   byte 3: bit 0 relè, bit 1 OC TA, bit 2 mancanza linea telefonica, bit 3 anomalia GSM;
 *   byte 4: fusibile guasto, bit n = fusibile n + 1;
 *   byte 5: assorbimento in decimi di ampere;
 *   panel only (tipo 0, numero 0): byte 6 livello GSM (0xFF = non disponibile),
 *   byte 7 tensione linea telefonica in volt (0xFF = non disponibile),
 *   bytes 8-9 credito SIM in centesimi (big-endian, 0xFFFF = non disponibile).
 * A record shorter than a field leaves that field unset (false, 0 or "").
 */
using System.Globalization;
using CoreLib.EEProm;

namespace Xtream6.Windows.Panels
{
    /// <summary>
    /// Where an item is drawn in the real-time grids.
    /// </summary>
    public abstract class DATI_CELLA
    {
        public int numero_pagina;
        public int numero_riga;
        public int numero_colonna;
    }

    public class DATI_ZONA : DATI_CELLA
    {
        public int numero_zona;
        public byte stato;

        private bool Bit(int n) { return (stato & (1 << n)) != 0; }

        public bool isAperta() { return Bit(0); }
        public bool isEsclusa() { return Bit(1); }
        public bool isTamper() { return Bit(2); }
        public bool isRadioBB() { return Bit(3); }
        public bool isRadioAM() { return Bit(4); }
        public bool isRadioSopp() { return Bit(5); }
        public bool isAnomaliaSensore() { return Bit(6); }
    }

    public class DATI_SETTORE : DATI_CELLA
    {
        public int numero_settore;
        public byte stato;

        private bool Bit(int n) { return (stato & (1 << n)) != 0; }

        public bool isArmedON() { return Bit(0); }
        public bool isArmedHO() { return Bit(1); }
        public bool isArmedAREA() { return Bit(2); }
        public bool isArmedPERI() { return Bit(3); }
        public bool isDisarmed() { return (stato & 0x0F) == 0; }
    }

    public class DATI_USCITA : DATI_CELLA
    {
        public int numero_uscita;
        public byte stato;

        public bool isAttiva() { return (stato & 0x01) != 0; }
        public bool isNonAttiva() { return !isAttiva(); }
    }

    public class DATI_SISTEMA : DATI_CELLA
    {
        public byte tipo_info;
        public int numero_periferica;
        /// <summary>The whole record as received, header bytes included.</summary>
        public BITMAP_N stato;

        private bool HaByte(int i) { return stato != null && i < stato.ByteCount; }

        private bool Bit(int i, int n) { return HaByte(i) && (stato.GetByteAt(i) & (1 << n)) != 0; }

        private int Word(int i) { return (stato.GetByteAt(i) << 8) | stato.GetByteAt(i + 1); }

        public bool isMancanzaRete() { return Bit(2, 0); }
        public bool isBatteriaBassa() { return Bit(2, 1); }
        public bool isBatteriaManc() { return Bit(2, 2); }
        public bool isTamperSw() { return Bit(2, 3); }
        public bool isTamperComm() { return Bit(2, 4); }
        public bool isFire() { return Bit(2, 5); }
        public bool isInterf() { return Bit(2, 6); }
        public bool isSirena() { return Bit(2, 7); }
        public bool isRele() { return Bit(3, 0); }
        public bool isOcTa() { return Bit(3, 1); }
        public bool isMancanzaLineaTel() { return Bit(3, 2); }
        public bool isAnomaliaGsm() { return Bit(3, 3); }
        public bool isFusubileGuasto1() { return Bit(4, 0); }
        public bool isFusubileGuasto2() { return Bit(4, 1); }
        public bool isFusubileGuasto3() { return Bit(4, 2); }
        public bool isFusubileGuasto4() { return Bit(4, 3); }
        public bool isFusubileGuasto5() { return Bit(4, 4); }
        public bool isFusubileGuasto6() { return Bit(4, 5); }
        public bool isFusubileGuasto7() { return Bit(4, 6); }
        public bool isFusubileGuasto8() { return Bit(4, 7); }

        /// <summary>Current drawn, in ampere.</summary>
        public double GetAssorbimeto()
        {
            return HaByte(5) ? stato.GetByteAt(5) / 10.0 : 0;
        }

        public string GetSegnaleGsm()
        {
            return HaByte(6) && stato.GetByteAt(6) != 0xFF ? stato.GetByteAt(6).ToString() : "";
        }

        public string GetVoltLineaTel()
        {
            return HaByte(7) && stato.GetByteAt(7) != 0xFF ? stato.GetByteAt(7) + " V" : "";
        }

        public string GetCredito()
        {
            return HaByte(9) && Word(8) != 0xFFFF ? (Word(8) / 100.0).ToString("0.00", CultureInfo.CurrentCulture) : "";
        }
    }
}

// Stand-in for a FogSystem unit on the alarm panel's bus (address 0xF0+n): scale, device type,
// values, configuration and account code that ProtocolloA4.FogSystemProtocol reads and changes,
// over what DispositivoBus answers.
using System;
using System.Collections.Generic;
using System.Text;
using CoreLib.Connections;

namespace PanelDevice
{
    public class FogSystem : DispositivoBus
    {
        public const byte INDIRIZZO_BASE = 0xF0;
        public const int NUMERO_DISPOSITIVI = 16;

        public int MinY = 0;
        public int MaxY = 1000;
        public byte PeriodoCampionamento = 5;
        public byte ScalaY = 10;
        public string UnitaY = "bar";
        public byte[] TipoDispositivo = Valore('b', 2);
        /// <summary>The values (0xC8 [n], 0xFF = all): one [n][typed value] frame each.</summary>
        public List<byte[]> Valori = new List<byte[]>
        {
            Valore('p', 85),
            Valore('d', "21,5"),
            Valore('d', "13,6")
        };
        public byte[] ConfigurazioneSerb = new byte[0];
        public string CodiceAccount = "000000";

        public FogSystem(Centrale centrale, byte numero)
            : base(centrale, INDIRIZZO_BASE, numero, NUMERO_DISPOSITIVI)
        {
        }

        protected override bool Flusso(byte cmd)
        {
            return cmd == 0xC8;
        }

        protected override bool Comando(List<PacchettoA4> r, byte dst, byte cmd, byte[] d)
        {
            switch (cmd)
            {
                case 0xC9:
                    // [length][max 16][min 16][period][scale]['s' unit]
                    List<byte> scala = new List<byte> { 0, (byte) (MaxY >> 8), (byte) MaxY, (byte) (MinY >> 8), (byte) MinY, PeriodoCampionamento, ScalaY };
                    scala.AddRange(Valore('s', UnitaY));
                    scala[0] = (byte) scala.Count;
                    r.Add(new PacchettoA4(dst, PacchettoA4.CmdCode.ASK_SCALE2, scala.ToArray()));
                    return true;
                case 0xAA:
                    r.Add(new PacchettoA4(dst, PacchettoA4.CmdCode.ASK_TYPE, TipoDispositivo));
                    return true;
                case 0xC8:
                    if (d.Length < 1 || (d[0] != 0xFF && d[0] >= Valori.Count))
                        return false;
                    for (int i = 0; i < Valori.Count; i++)
                    {
                        if (d[0] != 0xFF && d[0] != i)
                            continue;
                        byte[] v = new byte[Valori[i].Length + 1];
                        v[0] = (byte) i;
                        Valori[i].CopyTo(v, 1);
                        r.Add(new PacchettoA4(dst, PacchettoA4.CmdCode.ASK_VALUE, v));
                    }
                    r.Add(new PacchettoA4(dst, PacchettoA4.CmdCode.EndOp));
                    return true;
                case 0xCC:
                    if (d.Length < 1)
                        return false;
                    ConfigurazioneSerb = d;
                    r.Add(PacchettoA4.ACK(dst));
                    return true;
                case 0xCD:
                    // [0][6 ASCII digits]
                    string codice = d.Length == 7 ? Encoding.ASCII.GetString(d, 1, 6) : "";
                    if (codice.Length != 6 || !Array.TrueForAll(codice.ToCharArray(), Char.IsDigit))
                        return false;
                    CodiceAccount = codice;
                    r.Add(PacchettoA4.ACK(dst));
                    return true;
                default:
                    return false;
            }
        }
    }
}

// Stand-in for the maker's utility library (QSoft): QPrintFacility.QTable, a table of rows and cells
// on a print page. Sizes are millimetres from the top-left corner of the printable area.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace QPrintFacility
{
    public class QTable
    {
        internal static readonly Font FontBase = new Font("Verdana", 8, FontStyle.Regular);

        /// <summary>
        /// Dynamic tables only: a row that would end below altezza_massima_tabella goes to the next
        /// sheet, at partenza_nuova_tabella_Y. 0 or less means the bottom of the printable area.
        /// </summary>
        public int altezza_massima_tabella;
        public int partenza_nuova_tabella_Y;

        internal readonly bool dinamica;
        internal readonly int[] colonne;
        internal readonly List<Riga> righe = new List<Riga>();

        private readonly int x, y;
        private readonly QTable precedente;

        // Layout results: the left edge, and the sheet and height where the table ends.
        internal int sinistra;
        internal int foglio_fine;
        internal float y_fine;

        internal QTable(bool dinamica, int x, int y, QTable precedente, int[] colonne)
        {
            this.dinamica = dinamica;
            this.x = x;
            this.y = y;
            this.precedente = precedente;
            this.colonne = colonne;
            partenza_nuova_tabella_Y = precedente == null ? y : precedente.partenza_nuova_tabella_Y;
        }

        internal class Riga
        {
            public int altezza;
            public bool bordo;
            public int foglio;
            public float y;
            public List<Cella> celle = new List<Cella>();
        }

        internal class Cella
        {
            public int span;
            public List<Contenuto> contenuti = new List<Contenuto>();
        }

        internal class Contenuto
        {
            public string testo;
            public Font font;
            public StringAlignment allineamento;
            public Image immagine;
        }

        public void InsertRow(int altezza, bool bordo)
        {
            Riga r = new Riga();
            r.altezza = altezza;
            r.bordo = bordo;
            righe.Add(r);
        }

        public void InsertCell(int span)
        {
            Cella c = new Cella();
            c.span = span;
            righe[righe.Count - 1].celle.Add(c);
        }

        public void InsertCell(int span, string testo)
        {
            InsertCell(span);
            AddLeftText(testo);
        }

        public void AddLeftText(string testo)
        {
            AddLeftText(testo, FontBase);
        }

        public void AddLeftText(string testo, Font font)
        {
            AddText(testo, font, StringAlignment.Near);
        }

        public void AddCenterText(string testo, Font font)
        {
            AddText(testo, font, StringAlignment.Center);
        }

        public void AddRightText(string testo, Font font)
        {
            AddText(testo, font, StringAlignment.Far);
        }

        public void AddImage(Image immagine)
        {
            Contenuto c = new Contenuto();
            c.immagine = immagine;
            UltimaCella().contenuti.Add(c);
        }

        private void AddText(string testo, Font font, StringAlignment allineamento)
        {
            Contenuto c = new Contenuto();
            c.testo = (testo ?? "").Replace("\r\n", "\n").Replace("\n\r", "\n").Replace("\r", "\n");
            c.font = font ?? FontBase;
            c.allineamento = allineamento;
            UltimaCella().contenuti.Add(c);
        }

        private Cella UltimaCella()
        {
            List<Cella> celle = righe[righe.Count - 1].celle;
            return celle[celle.Count - 1];
        }

        /// <summary>
        /// Places the rows of a dynamic table: after the table it is chained to (same sheet, dy
        /// below its end), or at its own position on the first sheet.
        /// </summary>
        internal void Impagina(float altezza_pagina)
        {
            int foglio = 0;
            float yc = y;
            sinistra = x;
            if (precedente != null)
            {
                foglio = precedente.foglio_fine;
                yc = precedente.y_fine + y;
                sinistra = precedente.sinistra + x;
            }
            float limite = altezza_massima_tabella > 0 ? altezza_massima_tabella : altezza_pagina;
            foreach (Riga r in righe)
            {
                if (yc + r.altezza > limite && yc > partenza_nuova_tabella_Y)
                {
                    foglio++;
                    yc = partenza_nuova_tabella_Y;
                }
                r.foglio = foglio;
                r.y = yc;
                yc += r.altezza;
            }
            foglio_fine = foglio;
            y_fine = yc;
        }

        internal void ImpaginaStatica()
        {
            sinistra = x;
            float yc = y;
            foreach (Riga r in righe)
            {
                r.y = yc;
                yc += r.altezza;
            }
        }

        /// <summary>
        /// Draws the rows placed on one sheet (every row for a static table) at scala device units
        /// per millimetre, from the origin (ox, oy) of the printable area.
        /// </summary>
        internal void Disegna(Graphics g, float scala, float ox, float oy, int foglio, int numero_pagina)
        {
            foreach (Riga r in righe)
            {
                if (dinamica && r.foglio != foglio)
                    continue;
                float xc = sinistra;
                int colonna = 0;
                foreach (Cella c in r.celle)
                {
                    float larghezza = 0;
                    for (int i = 0; i < c.span && colonna < colonne.Length; i++)
                        larghezza += colonne[colonna++];
                    RectangleF rc = new RectangleF(ox + xc * scala, oy + r.y * scala, larghezza * scala, r.altezza * scala);
                    foreach (Contenuto ct in c.contenuti)
                        DisegnaContenuto(g, ct, rc, numero_pagina);
                    if (r.bordo)
                        g.DrawRectangle(Pens.Black, rc.X, rc.Y, rc.Width, rc.Height);
                    xc += larghezza;
                }
            }
        }

        private static void DisegnaContenuto(Graphics g, Contenuto ct, RectangleF rc, int numero_pagina)
        {
            if (ct.immagine != null)
            {
                g.DrawImage(ct.immagine, rc);
            }
            else if (ct.testo != null)
            {
                using (StringFormat sf = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip))
                {
                    sf.Alignment = ct.allineamento;
                    g.DrawString(ct.testo.Replace("$PAGE$", numero_pagina.ToString()), ct.font, Brushes.Black, rc, sf);
                }
            }
        }
    }
}

// Stand-in for the maker's utility library (QSoft): QPrintFacility.QPage, one page of a print job.
// Static tables (header, footer) repeat on every sheet of the page; dynamic tables flow onto as
// many sheets as their rows need.
using System.Collections.Generic;
using System.Drawing;

namespace QPrintFacility
{
    public class QPage
    {
        private readonly List<QTable> tabelle = new List<QTable>();

        internal QPage()
        {
        }

        public QTable InsertStaicTable(int x, int y, params int[] colonne)
        {
            return Aggiungi(new QTable(false, x, y, null, colonne));
        }

        public QTable InsertDinamicTable(int x, int y, int[] colonne)
        {
            return Aggiungi(new QTable(true, x, y, null, colonne));
        }

        /// <summary>
        /// A dynamic table that starts dy below the end of precedente (on the sheet where it ends),
        /// dx right of its left edge.
        /// </summary>
        public QTable InsertDinamicTable(QTable precedente, int dx, int dy, int[] colonne)
        {
            return Aggiungi(new QTable(true, dx, dy, precedente, colonne));
        }

        private QTable Aggiungi(QTable t)
        {
            tabelle.Add(t);
            return t;
        }

        /// <summary>
        /// Places every table; returns how many sheets the page takes.
        /// </summary>
        internal int Impagina(float altezza_pagina)
        {
            int fogli = 1;
            foreach (QTable t in tabelle)
            {
                if (t.dinamica)
                {
                    t.Impagina(altezza_pagina);
                    if (t.foglio_fine + 1 > fogli)
                        fogli = t.foglio_fine + 1;
                }
                else
                {
                    t.ImpaginaStatica();
                }
            }
            return fogli;
        }

        internal void Disegna(Graphics g, float scala, float ox, float oy, int foglio, int numero_pagina)
        {
            foreach (QTable t in tabelle)
                t.Disegna(g, scala, ox, oy, foglio, numero_pagina);
        }
    }
}

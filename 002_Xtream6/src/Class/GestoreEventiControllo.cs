/*
 * Holds a public dictionary of objects keyed by string; the constructor adds nothing to it.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Xtream6.Class
{
	class GestoreEventiControllo
	{
		public Dictionary<string, object> eventi_controllo = new Dictionary<string, object>();
		public GestoreEventiControllo()
		{
		}

	}
}

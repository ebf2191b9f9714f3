namespace Xwin.Forms
{
    /// <summary>The operator's code (asked only at the first start), name, password and language.</summary>
    public class FrmCfgUser : FrmCfgOperatore
    {
        public FrmCfgUser() : this(false)
        {
        }

        public FrmCfgUser(bool opzioni_account) : base(false, opzioni_account)
        {
            Name = "FrmCfgUser";
            Text = Program.gestoreLingua.GetStaticTranslation("Configurazione operatore");
        }
    }
}

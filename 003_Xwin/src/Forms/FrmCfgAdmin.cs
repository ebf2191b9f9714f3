namespace Xwin.Forms
{
    /// <summary>The administrator's name, password and language (his code is always ADMIN).</summary>
    public class FrmCfgAdmin : FrmCfgOperatore
    {
        public FrmCfgAdmin() : this(false)
        {
        }

        public FrmCfgAdmin(bool opzioni_account) : base(true, opzioni_account)
        {
            Name = "FrmCfgAdmin";
            Text = Program.gestoreLingua.GetStaticTranslation("Configurazione amministratore");
        }
    }
}

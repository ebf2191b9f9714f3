namespace Xtream6.Windows.Panels
{
    /// <summary>
    /// A command queued by the real-time panel for its worker: Login (user code, sector),
    /// SetSett (sector, mode), SetZona (zone, 1 exclude / 0 include), SetOc (output, 1 on / 0 off),
    /// MemoryDump (number of events).
    /// </summary>
    public class Operation
    {
        public enum TipoOp
        {
            Login,
            SetSett,
            SetZona,
            SetOc,
            MemoryDump
        }

        public TipoOp tipoOp;
        public int param1;
        public int param2;

        public Operation(TipoOp tipoOp, int param1)
            : this(tipoOp, param1, 0)
        {
        }

        public Operation(TipoOp tipoOp, int param1, int param2)
        {
            this.tipoOp = tipoOp;
            this.param1 = param1;
            this.param2 = param2;
        }
    }
}

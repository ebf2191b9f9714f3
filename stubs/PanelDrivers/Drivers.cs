// Stand-ins for the panel drivers that Xwin names (W/Class/GestioneStato.cs) and does not hold.
namespace Ncu07
{
    public class Ncu07Class : PanelDrivers.CentraleSostituta
    {
        public Ncu07Class() : base("Ncu07") { }
    }
}

namespace Xtream64
{
    public class Xtream64Class : PanelDrivers.CentraleSostituta
    {
        public Xtream64Class() : base("Xtream64") { }
    }
}

namespace Xtream32
{
    public class Xtream32Class : PanelDrivers.CentraleSostituta
    {
        public Xtream32Class() : base("Xtream32") { }
    }
}

namespace Xtream32B
{
    public class Xtream32BClass : PanelDrivers.CentraleSostituta
    {
        public Xtream32BClass() : base("Xtream32B") { }
    }
}

namespace NorleNor
{
    public class NorlenorClass : PanelDrivers.CentraleSostituta
    {
        public NorlenorClass() : base("NorleNor") { }
    }
}

namespace Foggy
{
    public class FoggyClass : PanelDrivers.CentraleSostituta
    {
        public FoggyClass() : base("Foggy") { }
    }
}

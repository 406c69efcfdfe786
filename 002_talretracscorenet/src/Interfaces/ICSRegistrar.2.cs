/*
 * Registrar with an init step and three registration steps: generics, generic overrides and
 * others.
 */
namespace talretra.cs.core.net.Interfaces
{
    public interface ICSRegistrar
    {
        void Init();
        void RegisterGenerics();
        void RegisterGenericsOverrides();
        void RegisterOthers();
    }
}

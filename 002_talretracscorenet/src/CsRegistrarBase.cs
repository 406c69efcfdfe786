/*
 * Runs a subclass's three registration steps in a fixed order: generics, then overrides of those
 * generics, then others. IsInited makes repeated Init calls do nothing after the first.
 */
using talretra.cs.core.net.Interfaces;

namespace talretra.cs.core.net
{
    public abstract class CsRegistrarBase : ICsRegistrar
    {
        public abstract void RegisterGenerics();
        public abstract void RegisterGenericsOverrides();
        public abstract void RegisterOthers();
        public bool IsInited { get; private set; }
        public virtual void Init()
        {
            if (!IsInited)
            {
                RegisterGenerics();
                // Overrides run after the generic registrations so that they come later than the
                // entries they replace.
                RegisterGenericsOverrides();
                RegisterOthers();
                IsInited = true;
            }
        }
    }
}

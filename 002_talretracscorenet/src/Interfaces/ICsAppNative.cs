/*
 * Native host contract: create a new cross-platform app object and try to quit.
 */
namespace talretra.cs.core.net.Interfaces
{
    public interface ICsAppNative
    {
        ICsAppCrossPlatform GetNewCsAppCrossPlatform();

        void TryQuit();
    }
}

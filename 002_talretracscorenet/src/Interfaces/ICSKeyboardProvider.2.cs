/*
 * Declares a single parameterless method that dismisses the keyboard.
 */
namespace talretra.cs.core.net.Interfaces
{
    public interface ICSKeyboardProvider
    {
        void DismissKeyboard();
    }
}

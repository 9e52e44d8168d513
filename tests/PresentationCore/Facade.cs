/*
 * TEST HELPER, not WPF: Mono has no PresentationCore, and a class of the program with a field of one
 * of its types (System.Windows.Visibility) can't load there. This assembly of the same name holds only
 * those types, so that the logic beneath the windows runs in the tests under Mono. It is copied into
 * the test output alone; on Windows the real PresentationCore is found first.
 */
using System.Reflection;

[assembly: AssemblyVersion("4.0.0.0")]

namespace System.Windows
{
    public enum Visibility
    {
        Visible,
        Hidden,
        Collapsed
    }
}

/*
 * TEST HELPER, not WPF: Mono has no PresentationFramework, and a class of the program with a field of one
 * of its types (TabControlItemType's UserControl, held in OnlineOperationViewModel's tab list) can't load
 * there. This assembly of the same name holds only those types, like the PresentationCore facade beside it.
 * It is copied into the test output alone; on Windows the real PresentationFramework is found first.
 */
using System.Reflection;

[assembly: AssemblyVersion("4.0.0.0")]

namespace System.Windows.Controls
{
    public class UserControl
    {
    }
}

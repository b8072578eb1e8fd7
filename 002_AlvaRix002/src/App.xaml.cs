using System.Windows;

namespace AlvaRix_002
{
    /// <summary>
    /// P-Touch V1.6C: starts with MainWindow.
    /// </summary>
    public partial class App : Application
    {
    }
}

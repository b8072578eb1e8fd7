using System.Windows;
using AlvaRix.Common;

namespace AlvaRix.View
{
    /// <summary>
    /// Shows the pin-out drawing that PackageView gives for a chip and package.
    /// </summary>
    public partial class ShowPackWindow : Window
    {
        public ShowPackWindow(string chip, string pack)
        {
            InitializeComponent();
            Title = chip + "-" + pack;
            tb_Package.Text = new PackageView().GetPackageView(chip, pack);
        }
    }
}

using System.Windows;

namespace AlvaRix_002.Views
{
    /// <summary>
    /// 关于: names the tool and its version.
    /// </summary>
    public partial class FrmAbout : Window
    {
        public FrmAbout()
        {
            InitializeComponent();
        }
    }
}

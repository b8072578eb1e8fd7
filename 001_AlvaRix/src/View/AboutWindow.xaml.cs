using System.Windows;

namespace AlvaRix.View
{
    /// <summary>
    /// Shows the program's name and version, titled in the chosen language.
    /// </summary>
    public partial class AboutWindow : Window
    {
        public AboutWindow(bool zh)
        {
            InitializeComponent();
            Title = zh ? "关于" : "About";
            tb_Version.Text = string.Format("P-Touch {0}", App.AlvaRixVersion);
        }

        private void btn_OK_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}

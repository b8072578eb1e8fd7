using System.IO;
using System.Windows;
using System.Xml;

namespace AlvaRix.View
{
    /// <summary>
    /// Asks for the serial number that unlocks the hidden chips of Config//Temp.xml. The entry
    /// must equal the "sn" attribute of that file's root element; without the file or the
    /// attribute nothing is unlocked. Returns true from ShowDialog on a match.
    /// </summary>
    public partial class HiddenSnWindow : Window
    {
        public HiddenSnWindow()
        {
            InitializeComponent();
        }

        private void btn_OK_Click(object sender, RoutedEventArgs e)
        {
            string sn = "";
            if (File.Exists("Config//Temp.xml"))
            {
                XmlDocument xml = new XmlDocument();
                xml.XmlResolver = null;
                xml.Load("Config//Temp.xml");
                sn = xml.DocumentElement.GetAttribute("sn");
            }
            if (sn.Length > 0 && pb_Sn.Password == sn)
            {
                DialogResult = true;
                return;
            }
            MessageBox.Show(App.SetZh_cn ? "序列号无效！" : "Invalid SN!", App.SetZh_cn ? "提示：" : "Message:",
                MessageBoxButton.OK, MessageBoxImage.Exclamation);
        }
    }
}

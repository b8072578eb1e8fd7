/*
 * Shows a catalog of standard chips read from an embedded XML resource, and lets the user export a
 * chip's program file, open the link stored for it, filter the list and switch the interface
 * language. The window is its own DataContext, so the XAML binds to ProductsList and the two
 * language commands. The loaders clear and refill that observable collection. Handlers get the
 * chip name from the clicked button's Tag. That name is the key for the file-name and resource-URI
 * tables and for the XML lookup. The language choice lives in App.SetZh_cn and is written to the
 * INI config, which the constructor reads back on each start.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.IO;
using System.Reflection;
using System.Windows.Input;
using System.Collections.ObjectModel;
using System.Windows.Documents;
using System.Xml;
using AlvaRix.Common;
using System.Linq;

namespace AlvaRix.TouchStandardSample
{
    public partial class StandardWindow : Window
    {
        /// <summary>
        /// Collection bound by the view; because it is observable, the Add and Clear calls made by
        /// the loaders show up in the UI at once. The setter swaps the backing field without
        /// raising any change notice, so a bound view keeps showing the old instance.
        /// </summary>
        public ObservableCollection<Product> ProductsList
        {
            get
            {
                return productsList;
            }
            set
            {
                productsList = value;
            }
        }
        //语言配置文件
        public IniConfig iniConfig = new IniConfig();

        public StandardWindow()
        {
            // The commands are built before DataContext is set, because these properties raise no
            // change notice and bindings read them only when the context is applied.
            InitializeComponent();
            Zh_Cn_Command = new CommandBase { DoExecute = Zh_Cn_Function, DoCanExecute = o => true };
            En_Us_Command = new CommandBase { DoExecute = En_Us_Function, DoCanExecute = o => true };
            DataContext = this;
            // The list is loaded with whatever App.SetZh_cn holds at this point, before the stored
            // language is read on the next line.
            GetProducts();
            App.SetZh_cn = iniConfig.GetLanguage();
            // En_Us_Function only swaps resource dictionaries and writes the setting back; it does
            // not reload ProductsList.
            if (App.SetZh_cn == false)
            {
                En_Us_Function(null);
            }
        }
        /// <summary>
        /// Base directory of the running application with a trailing "res\" folder.
        /// </summary>
        private string RootPath = System.AppDomain.CurrentDomain.BaseDirectory + @"res\";
        /// <summary>
        /// Created up front, so GetProducts can Add to it from the constructor without any
        /// assignment first.
        /// </summary>
        private ObservableCollection<Product> productsList = new ObservableCollection<Product>();
        /// <summary>
        /// 获取所有的标准品
        /// </summary>
        private void GetProducts()
        {
            string resourceName;
            // Manifest resource names are the assembly name plus the folder path joined with dots;
            // the flag picks the Chinese or the English chip list.
            if (App.SetZh_cn)
            {
                resourceName = Assembly.GetExecutingAssembly().GetName().Name
                          + ".TouchStandardSample.ChipLists.StandardChips.xml";
            }
            else
            {
                resourceName = Assembly.GetExecutingAssembly().GetName().Name
                          + ".TouchStandardSample.ChipLists.StandardChipsEn.xml";
            }
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName))
            {
                XmlReaderSettings settings = new XmlReaderSettings();
                // Comments must be dropped, because the loop below casts every child node to
                // XmlElement and a comment node would fail that cast.
                settings.IgnoreComments = true;
                using (XmlReader xr = XmlReader.Create(stream, settings))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(xr);
                    // Each child of the root "standard" element becomes one Product, in document
                    // order; a missing root makes SelectSingleNode return null and this line
                    // throws.
                    foreach (XmlNode node in doc.SelectSingleNode("standard").ChildNodes)
                    {
                        Product pro = new Product();
                        XmlElement xe = (XmlElement)node;
                        // GetAttribute returns an empty string when the attribute is absent, so
                        // missing text fields become "" rather than null.
                        pro.Name = xe.GetAttribute("name").ToString();
                        pro.Pins = xe.GetAttribute("pins").ToString();
                        pro.Out = xe.GetAttribute("out").ToString();
                        pro.Package = xe.GetAttribute("package").ToString();
                        pro.Describe = xe.GetAttribute("describe").ToString();
                        pro.Checksum = xe.GetAttribute("checksum").ToString();
                        // Convert.ToBoolean accepts "true" or "false" in any case; an empty or
                        // other value throws FormatException and stops the load.
                        pro.Download = Convert.ToBoolean(xe.GetAttribute("download"));
                        ProductsList.Add(pro);
                    }
                    xr.Close();
                }
            }
        }

        #region PDK文件的下载
        /// <summary>
        /// 下载PDK
        /// </summary>
        private void Bt_downPDK_Click(object sender, RoutedEventArgs e)
        {
            MessageBoxResult messageBoxResult;
            // A disclaimer is shown in the current language before any file is written.
            if (App.SetZh_cn)
            {
                messageBoxResult = MessageBox.Show("标准品程序使用前请详细验证功能，本公司不承担任何软件责任！", "重要提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
            else
            {
                messageBoxResult = MessageBox.Show("Please verify the function before using the standard procedure, the company does not bear any software responsibility!", "Important note:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
            // The export continues only when the disclaimer returns OK.
            if (messageBoxResult == MessageBoxResult.OK)
            {
                // The button's Tag carries the chip name that both lookup tables below are keyed
                // on.
                Button button = sender as Button;
                System.Windows.Forms.FolderBrowserDialog folderDialog = new System.Windows.Forms.FolderBrowserDialog();
                folderDialog.ShowNewFolderButton = false;
                // Wraps the native handle of this window.
                OldWindow win = new OldWindow(((HwndSource)PresentationSource.FromVisual(this)).Handle);

                if (App.SetZh_cn)
                {
                    folderDialog.Description = "导出到...";
                }
                else
                {
                    folderDialog.Description = "Export to...";
                }
                if (folderDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    try
                    {
                        // The target is the chosen folder plus the file name from GetPdkName, so
                        // the name saved on disk matches the embedded resource's file name.
                        string strFolder = folderDialog.SelectedPath + "\\" + GetPdkName(button.Tag.ToString());
                        // Any existing file with the same name is deleted first, so a repeated
                        // export replaces it.
                        if (System.IO.File.Exists(strFolder))
                        {
                            System.IO.File.Delete(strFolder);
                        }
                        using (FileStream sw = new FileStream(strFolder, FileMode.Create))
                        {
                            // The embedded file is read through a pack URI and copied byte for
                            // byte into the new file.
                            System.Windows.Resources.StreamResourceInfo stream = System.Windows.Application.GetResourceStream(new Uri(GetSampleUri(button.Tag.ToString()), UriKind.Absolute));
                            stream.Stream.CopyTo(sw);
                        }
                        if (App.SetZh_cn)
                        {
                            MessageBox.Show("PDK 已导出 ！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        }
                        else
                        {
                            MessageBox.Show("PDK exported !", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        }
                    }
                    catch
                    {
                        MessageBox.Show("An unknown exception has occurred!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    }

                }
            }
        }
        /// <summary>
        /// Maps a chip name to the file name used on export. An unknown name returns an empty
        /// string. Two different names in this table map to the same file.
        /// </summary>
        private string GetPdkName(string name)//通过标准品名称获取pdk文件名
        {
            string text = "";
            switch (name)
            {
                case "XDT8001C-S08B":
                    text = "XDT8001C_0x1D2474_20181120.pdk";
                    break;
                case "XDT8002B-S08B":
                    text = "XDT8002B_0x3124F5_20181204.pdk";
                    break;
                case "XDT8101B-2N06":
                    text = "B_XDT8101B_0x4539A4_201116.pdk";
                    break;
                case "XDT8101B-U06":
                    text = "B_XDT8101B_0x4539A4_201116.pdk";
                    break;
                case "XDT8102B-U06":
                    text = "B_XDT8102B_0xCC0B5C_201116.pdk";
                    break;
                case "XDT8103-S08B":
                    text = "XDT8103_0xE43510_181122.pdk";
                    break;
                case "XDT8104-S08B":
                    text = "XDT8104_0x1404A0_181122.pdk";
                    break;
                case "XDT8105-EY10":
                    text = "XDT8105_0xA50624_190102.pdk";
                    break;
                case "XDT8106-EY10":
                    text = "XDT8106_0xAC3B6A_190102.pdk";
                    break;
                case "XDT8107-EY10":
                    text = "XDT8107_0xFD1245_190304.pdk";
                    break;
                case "XDT8108-EY10":
                    text = "XDT8108_0x653E03_20181225.pdk";
                    break;
            }
            return text;
        }

        /// <summary>
        /// Maps a chip name to the pack URI of its embedded file. The keys and the trailing file
        /// names must stay in step with GetPdkName. An unknown name returns an empty string, which
        /// the Uri constructor in the caller rejects.
        /// </summary>
        private string GetSampleUri(string name)//通过标准品名称获取pdk文件uri
        {
            string uriString = "";
            switch (name)
            {
                case "XDT8001C-S08B":
                    uriString = "pack://application:,,,/TouchStandard;component/Sample/XDT8001C-S08B/XDT8001C_0x1D2474_20181120.pdk";
                    break;
                case "XDT8002B-S08B":
                    uriString = "pack://application:,,,/TouchStandard;component/Sample/XDT8002B-S08B/XDT8002B_0x3124F5_20181204.pdk";
                    break;
                case "XDT8101B-2N06":
                    uriString = "pack://application:,,,/TouchStandard;component/Sample/XDT8101B-2N06/B_XDT8101B_0x4539A4_201116.pdk";
                    break;
                case "XDT8101B-U06":
                    uriString = "pack://application:,,,/TouchStandard;component/Sample/XDT8101B-U06/B_XDT8101B_0x4539A4_201116.pdk";
                    break;
                case "XDT8102B-U06":
                    uriString = "pack://application:,,,/TouchStandard;component/Sample/XDT8102B-U06/B_XDT8102B_0xCC0B5C_201116.pdk";
                    break;
                case "XDT8103-S08B":
                    uriString = "pack://application:,,,/TouchStandard;component/Sample/XDT8103-S08B/XDT8103_0xE43510_181122.pdk";
                    break;
                case "XDT8104-S08B":
                    uriString = "pack://application:,,,/TouchStandard;component/Sample/XDT8104-S08B/XDT8104_0x1404A0_181122.pdk";
                    break;
                case "XDT8105-EY10":
                    uriString = "pack://application:,,,/TouchStandard;component/Sample/XDT8105-EY10/XDT8105_0xA50624_190102.pdk";
                    break;
                case "XDT8106-EY10":
                    uriString = "pack://application:,,,/TouchStandard;component/Sample/XDT8106-EY10/XDT8106_0xAC3B6A_190102.pdk";
                    break;
                case "XDT8107-EY10":
                    uriString = "pack://application:,,,/TouchStandard;component/Sample/XDT8107-EY10/XDT8107_0xFD1245_190304.pdk";
                    break;
                case "XDT8108-EY10":
                    uriString = "pack://application:,,,/TouchStandard;component/Sample/XDT8108-EY10/XDT8108_0x653E03_20181225.pdk";
                    break;
            }
            return uriString;
        }
        #endregion

        #region 原理图的链接
        private void bt_DSLink_Click(object sender, RoutedEventArgs e)
        {
            Button button = sender as Button;

            // This lookup always reads the Chinese chip list, whatever language is active.
            string resourceName = Assembly.GetExecutingAssembly().GetName().Name + ".TouchStandardSample.ChipLists.StandardChips.xml";
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName))
            {
                XmlReaderSettings settings = new XmlReaderSettings();
                settings.IgnoreComments = true;
                using (XmlReader xr = XmlReader.Create(stream, settings))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(xr);
                    foreach (XmlNode node in doc.SelectSingleNode("standard").ChildNodes)
                    {
                        XmlElement xe = (XmlElement)node;
                        // The loop does not stop at the first match, so every element whose name
                        // equals the tag is opened.
                        if (xe.GetAttribute("name").ToString() == button.Tag.ToString())
                        {
                            Hyperlink hyperlink = new Hyperlink();
                            // The link attribute must hold an absolute URI; this line runs outside
                            // the try below.
                            hyperlink.NavigateUri = new Uri(xe.GetAttribute("link").ToString());
                            if (hyperlink != null)
                            {
                                try
                                {
                                    // Starting a process with a URL hands it to the system's
                                    // default handler; any failure to launch is silently ignored.
                                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(hyperlink.NavigateUri.AbsoluteUri));
                                }
                                catch
                                { }
                            }
                        }
                    }
                    xr.Close();
                }
            }
        }
        #endregion

        #region 元素搜索
        /// <summary>
        /// Rebuilds ProductsList from the Chinese chip list. It keeps every element when type is
        /// the literal "全部"; otherwise it keeps only names that contain type. The match is ordinal
        /// and case-sensitive, so a filter of "810" keeps only names with that exact substring, and
        /// an empty type keeps every entry.
        /// </summary>
        private void GetRelevantProducts(string type)
        {
            // Clearing first means a filter that matches nothing leaves the view empty.
            ProductsList.Clear();
            string resourceName = Assembly.GetExecutingAssembly().GetName().Name
                          + ".TouchStandardSample.ChipLists.StandardChips.xml";
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName))
            {
                XmlReaderSettings settings = new XmlReaderSettings();
                settings.IgnoreComments = true;
                using (XmlReader xr = XmlReader.Create(stream, settings))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(xr);
                    foreach (XmlNode node in doc.SelectSingleNode("standard").ChildNodes)
                    {
                        // A Product is built for every node, but only matching ones are filled and
                        // added.
                        Product pro = new Product();
                        XmlElement xe = (XmlElement)node;
                        if (type == "全部" || xe.GetAttribute("name").ToString().Contains(type))
                        {
                            pro.Name = xe.GetAttribute("name").ToString();
                            pro.Pins = xe.GetAttribute("pins").ToString();
                            pro.Out = xe.GetAttribute("out").ToString();
                            pro.Package = xe.GetAttribute("package").ToString();
                            pro.Describe = xe.GetAttribute("describe").ToString();
                            pro.Checksum = xe.GetAttribute("checksum").ToString();
                            pro.Download = Convert.ToBoolean(xe.GetAttribute("download"));
                            ProductsList.Add(pro);
                        }
                    }
                    xr.Close();
                }
            }
        }
        #endregion
        #region 父窗口的移动

        /// <summary>
        /// 鼠标移动改变窗口位置
        /// </summary>
        private void Border_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // DragMove throws unless the left button is down, so the state is checked first.
            if (e.ButtonState == MouseButtonState.Pressed)
            {//移动窗体
                DragMove();
            }
        }
        #endregion

        private void button_MiniSize_Click(object sender, RoutedEventArgs e)
        {
            this.WindowState = WindowState.Minimized;
        }

        private void button_Close_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        #region 界面语种切换
        private void button_Back_Click(object sender, RoutedEventArgs e)
        {
            // Starts a new instance of the application, then closes this window; the new
            // instance's constructor reads the stored language back and loads the matching chip
            // list.
            System.Windows.Forms.Application.Restart();
            Close();
        }
        /// <summary>
        /// 中文命令
        /// </summary>
        public CommandBase Zh_Cn_Command { get; set; }

        /// <summary>
        /// 绑定中文执行的方法
        /// </summary>
        /// <param name="obj"></param>
        private void Zh_Cn_Function(object obj)
        {
            // The flag is also written to the INI config so the constructor picks up the same
            // language on the next start.
            App.SetZh_cn = true;
            iniConfig.SetLanguage(true);
            // The merged dictionaries are copied into a list before searching.
            List<ResourceDictionary> dictionaryList = new List<ResourceDictionary>();
            foreach (ResourceDictionary dictionary in Application.Current.Resources.MergedDictionaries)
            {
                dictionaryList.Add(dictionary);
            }
            string requestedCulture = @"Languages/zh-cn.xaml";
            // The match is an exact, case-sensitive comparison with the Source string as written
            // in XAML; a dictionary that was loaded without a Source would make this lambda throw.
            var resourceDictionary =
            dictionaryList.FirstOrDefault(d => d.Source.OriginalString.Equals(requestedCulture));
            // Removing and re-adding moves the dictionary to the end of the merged list. WPF
            // searches merged dictionaries from last to first, so its keys now win over the other
            // language's, and dynamic resource text updates.
            Application.Current.Resources.MergedDictionaries.Remove(resourceDictionary);
            Application.Current.Resources.MergedDictionaries.Add(resourceDictionary);
        }

        /// <summary>
        /// 英文命令
        /// </summary>
        public CommandBase En_Us_Command { get; set; }

        /// <summary>
        /// 绑定英文执行方法
        /// </summary>
        /// <param name="obj"></param>
        private void En_Us_Function(object obj)
        {
            // Mirrors Zh_Cn_Function: it clears the flag and stores English as the language to use
            // on the next start.
            App.SetZh_cn = false;
            iniConfig.SetLanguage(false);
            List<ResourceDictionary> dictionaryList = new List<ResourceDictionary>();
            foreach (ResourceDictionary dictionary in Application.Current.Resources.MergedDictionaries)
            {
                dictionaryList.Add(dictionary);
            }
            string requestedCulture = @"Languages/en-us.xaml";
            var resourceDictionary =
            dictionaryList.FirstOrDefault(d => d.Source.OriginalString.Equals(requestedCulture));
            // Moving the English dictionary to the end gives its keys priority over the Chinese
            // ones.
            Application.Current.Resources.MergedDictionaries.Remove(resourceDictionary);
            Application.Current.Resources.MergedDictionaries.Add(resourceDictionary);
        }

        #endregion
    }
}

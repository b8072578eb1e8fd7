/*
 * Runs the program's start window. At construction it shows the version, restores the saved
 * Chinese/English choice from the ini config and starts an asynchronous update check against the
 * XML address in updateUri. The update callback picks an OK-only or an OK/Cancel prompt in the
 * current language, depending on whether the update is mandatory. If the user accepts, it
 * downloads the update and closes the window. The three function buttons store a FuncModel value
 * in App.objModel and end the window as a dialog with a true result. The language radio buttons
 * update App.SetZh_cn, which the prompts and the about window read, save the choice through both
 * ini helpers, and move the chosen resource dictionary to the end of the application's merged
 * dictionaries.
 */
namespace AlvaRix
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Windows;
    using System.Windows.Input;
    using AutoUpdaterDotNET;
    using Common;
    using Newtonsoft.Json;
    using View;
    using System.Linq;

    /// <summary>
    /// HomeWindow.xaml 的交互逻辑
    /// </summary>
    public partial class HomeWindow : Window
    {
        /// <summary>
        /// Reads the saved language at start-up and receives each later language change together
        /// with iniTools.
        /// </summary>
        IniConfig iniConfig = new IniConfig();
        IniTools iniTools = new IniTools();
        /// <summary>
        /// 自动更新的Xml地址
        /// </summary>
        private const string updateUri = "https://alvarix.updates.example/Update/Update.xml";

        /// <summary>
        /// The order matters: InitializeComponent must run first so that tb_Version and the radio
        /// buttons exist before they are used, and the update check starts last, after App.SetZh_cn
        /// is known, because the update prompts choose their text from it.
        /// </summary>
        public HomeWindow()
        {
            InitializeComponent();

            // 版本号显示
            tb_Version.Text = string.Format("P-Touch {0}", App.AlvaRixVersion);

            // 语言默认设置
            App.SetZh_cn = iniConfig.GetLanguage();
            // Setting IsChecked raises the matching radio button's Checked event, so the language
            // resources can be applied here as well as on a later click.
            if (App.SetZh_cn)
            {
                rb_Chinese.IsChecked = true;
            }
            else
            {
                rb_English.IsChecked = true;
            }

            // 软件更新模块
            AutoUpdater.ShowSkipButton = true;
            // With ShowSkipButton the library's own update dialog offers a skip option, and with
            // RunUpdateAsAdmin set to false the update is not started with elevated rights.
            AutoUpdater.RunUpdateAsAdmin = false;
            AutoUpdater.ApplicationExitEvent += AutoUpdater_ApplicationExitEvent;
            // Subscribing to CheckForUpdateEvent makes AutoUpdater.NET pass the check result to
            // this window instead of showing its own dialog.
            AutoUpdater.CheckForUpdateEvent += AutoUpdaterOnCheckForUpdateEvent;
            AutoUpdater.Start(updateUri);
        }
        /// <summary>
        /// 更新模块退出时调用
        /// </summary>
        private void AutoUpdater_ApplicationExitEvent()
        {
            // Waits 200 ms before closing this window, so the library's exit request still ends
            // the application through this window.
            Thread.Sleep(200);
            Close();
        }
        /// <summary>
        /// 解析Json格式的软件更新数据
        /// </summary>
        /// <param name="args"></param>
        private void AutoUpdaterOnParseUpdateInfoEvent(ParseUpdateInfoEventArgs args)
        {
            dynamic json = JsonConvert.DeserializeObject(args.RemoteData);
            args.UpdateInfo = new UpdateInfoEventArgs
            {
                CurrentVersion = json.version,
                ChangelogURL = json.changelog,
                DownloadURL = json.url,
                Mandatory = new Mandatory
                {
                    Value = json.mandatory.value,
                    UpdateMode = json.mandatory.mode,
                    MinimumVersion = json.mandatory.minVersion
                },
                CheckSum = new CheckSum
                {
                    Value = json.checksum.value,
                    HashingAlgorithm = json.checksum.hashingAlgorithm
                }
            };
        }
        /// <summary>
        /// P-Touch发布软件更新
        /// </summary>
        /// <param name="args"></param>
        private void AutoUpdaterOnCheckForUpdateEvent(UpdateInfoEventArgs args)
        {
            // When the check failed, or no newer version exists, the method returns without
            // showing anything.
            if (args.Error == null)
            {
                if (args.IsUpdateAvailable)
                {
                    MessageBoxResult result;
                    // A mandatory update gets only an OK button, so the user cannot decline it;
                    // otherwise OK/Cancel lets the user refuse, and Cancel skips the download.
                    if (args.Mandatory.Value)
                    {
                        if (App.SetZh_cn)
                        {
                            result =
                                MessageBox.Show(
                                    "检测到新版本，请更新程序！", "更新提示",
                                    MessageBoxButton.OK,
                                    MessageBoxImage.Information);
                        }
                        else
                        {
                            result =
                                MessageBox.Show(
                                    "New version detected, please update program!", "Update message",
                                    MessageBoxButton.OK,
                                    MessageBoxImage.Information);
                        }
                    }
                    else
                    {
                        if (App.SetZh_cn)
                        {
                            result =
                                MessageBox.Show(
                                    "检测到新版本，是否更新程序？", "更新提示",
                                    MessageBoxButton.OKCancel,
                                    MessageBoxImage.Information);
                        }
                        else
                        {
                            result =
                                MessageBox.Show(
                                    "New version detected. Update program?", "Update message",
                                    MessageBoxButton.OKCancel,
                                    MessageBoxImage.Information);
                        }
                    }

                    // Yes is accepted alongside OK, although both prompts here only offer OK or
                    // OK/Cancel.
                    if (result.Equals(MessageBoxResult.Yes) || result.Equals(MessageBoxResult.OK))
                    {
                        try
                        {
                            // The window closes only when DownloadUpdate returns true. Any
                            // exception is shown with its type name as the caption, and the window
                            // stays open.
                            if (AutoUpdater.DownloadUpdate(args))
                            {
                                this.Close();
                            }
                        }
                        catch (Exception exception)
                        {
                            MessageBox.Show(exception.Message, exception.GetType().ToString(), MessageBoxButton.OK, MessageBoxImage.Error);
                        }
                    }
                }
            }
        }

        #region 窗体初始化

        /// <summary>
        /// 最小化窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_MiniSize_Click(object sender, RoutedEventArgs e)
        {
            this.WindowState = WindowState.Minimized;
        }

        /// <summary>
        /// 关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Close_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        #endregion

        /// <summary>
        /// 结合当前容器，进行移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void topNav_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove requires the left button to be down, so the window is moved only while the
            // button is pressed.
            if (e.ButtonState == MouseButtonState.Pressed)
                this.DragMove();
        }

        private void btn_Progress_Click(object sender, RoutedEventArgs e)
        {
            App.objModel = FuncModel.modelA;
            // Setting DialogResult closes a window opened with ShowDialog and makes that call
            // return true. App.objModel then tells which of the three buttons was used, here
            // modelA.
            DialogResult = true;
        }

        private void btn_TouchSlider_Click(object sender, RoutedEventArgs e)
        {
            App.objModel = FuncModel.modelB;
            DialogResult = true;
        }

        private void btn_Stantable_Click(object sender, RoutedEventArgs e)
        {
            App.objModel = FuncModel.modelC;
            DialogResult = true;
        }
        /// <summary>
        /// 使用帮助
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Help_Click(object sender, RoutedEventArgs e)
        {
            Pop.IsOpen = true;
        }

        #region 多语言动态加载
        /// <summary>
        /// 多语言-"中文"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rb_Chinese_Checked(object sender, RoutedEventArgs e)
        {
            // Checked also fires during construction, so this path saves the language again even
            // when it is unchanged.
            if (rb_Chinese.IsChecked == true)
            {
                App.SetZh_cn = true;
                iniConfig.SetLanguage(true);
                iniTools.SetLanguage(true);

                // The dictionaries are copied into a list before the search, so that the search
                // does not enumerate the collection that is modified below.
                var mergedDictionaries = new List<ResourceDictionary>();
                foreach (ResourceDictionary dictionary in Application.Current.Resources.MergedDictionaries)
                {
                    mergedDictionaries.Add(dictionary);
                }

                const string requestedCulture = "Languages/zh-cn.xaml";
                var resourceDictionary = mergedDictionaries.FirstOrDefault(d => d.Source.OriginalString.Equals(requestedCulture));

                // Removing and re-adding the dictionary moves it to the end, and WPF looks up
                // resources from the last merged dictionary first, so its strings override the
                // other language's. For example, [zh-cn, en-us] becomes [en-us, zh-cn].
                Application.Current.Resources.MergedDictionaries.Remove(resourceDictionary);
                Application.Current.Resources.MergedDictionaries.Add(resourceDictionary);
            }
        }

        /// <summary>
        /// 多语言-"English"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rb_English_Checked(object sender, RoutedEventArgs e)
        {
            if (rb_English.IsChecked == true)
            {
                App.SetZh_cn = false;
                iniConfig.SetLanguage(false);
                iniTools.SetLanguage(false);

                var mergedDictionaries = new List<ResourceDictionary>();
                foreach (ResourceDictionary dictionary in Application.Current.Resources.MergedDictionaries)
                {
                    mergedDictionaries.Add(dictionary);
                }

                const string requestedCulture = "Languages/en-us.xaml";
                // Matches on the exact Source string, so the dictionary must be merged under
                // precisely "Languages/en-us.xaml".
                var resourceDictionary = mergedDictionaries.FirstOrDefault(d => d.Source.OriginalString.Equals(requestedCulture));

                Application.Current.Resources.MergedDictionaries.Remove(resourceDictionary);
                Application.Current.Resources.MergedDictionaries.Add(resourceDictionary);
            }
        }

        #endregion

        /// <summary>
        /// 版本信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_About_Click(object sender, RoutedEventArgs e)
        {
            // Passes the current language flag so that the about window opens in the same
            // language, and it is shown modally, blocking this window until it closes.
            AboutWindow about = new AboutWindow(App.SetZh_cn);
            about.ShowDialog();
        }
    }
}

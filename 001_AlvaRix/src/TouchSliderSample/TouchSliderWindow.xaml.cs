/*
 * Code-behind for a WPF window that uses one TouchSliderViewModel as its data context. Title-bar
 * buttons restart the application, minimize the window or close it. A folder dialog sets the view
 * model's ProjectPath, and side buttons switch the selected tab. Mouse-wheel scrolling over combo
 * boxes is blocked. A help button opens a Chinese or English user manual found in the Help folder
 * next to the executable.
 */
using AlvaRix.Common;
using AlvaRix.TouchStandardSample;
using AlvaRix.TouchSliderSample.ViewModel;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Shapes;
using System.IO;
using System.Diagnostics;
using System.Windows.Interop;
using System.Windows.Media.Effects;
using System.Windows.Threading;

namespace AlvaRix.TouchSliderSample
{
    /// <summary>
    /// TouchSliderWindow.xaml 的交互逻辑
    /// </summary>
    public partial class TouchSliderWindow : Window
    {
        /// <summary>
        /// The one view model instance for this window, shared by the XAML bindings and the
        /// handlers; the folder picker reads and writes its ProjectPath.
        /// </summary>
        TouchSliderViewModel mvm = new TouchSliderViewModel();

        public TouchSliderWindow()
        {
            InitializeComponent();
            // Bindings such as ProjectPath and ArgsList resolve against this view model, so it
            // must be set right after InitializeComponent.
            this.DataContext = this.mvm;
        }

        /// <summary>
        /// 刷新Ui界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Back_Click(object sender, RoutedEventArgs e)
        {
            // Asks Windows Forms to start a new instance of the process, and this window is then
            // closed.
            System.Windows.Forms.Application.Restart();
            this.Close();
        }    

        /// <summary>
        /// 最小化窗体
        /// </summary>
        private void button_MiniSize_Click(object sender, RoutedEventArgs e)
        {
            this.WindowState = WindowState.Minimized;
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        private void btn_Close_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 选择工程路径
        /// </summary>
        private void btn_SelectPath_Click(object sender, RoutedEventArgs e)
        {
            var fileDlg = new System.Windows.Forms.FolderBrowserDialog();
            fileDlg.ShowNewFolderButton = false;
            OldWindow win32 = new OldWindow((PresentationSource.FromVisual(this) as HwndSource).Handle);
            fileDlg.Description = "Select Path ...";
            // The dialog is preselected only when the current ProjectPath is an existing folder;
            // otherwise it opens at its default location.
            if(System.IO.Directory.Exists(this.mvm.ProjectPath))
            {
                fileDlg.SelectedPath = this.mvm.ProjectPath;
            }
            // If the user cancels, ProjectPath keeps its old value.
            if (fileDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.mvm.ProjectPath = fileDlg.SelectedPath;
            }
        }

        private void ComboBox_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Marking the preview event handled stops the wheel event from reaching the combo box.
            e.Handled = true;
        }

        private void ButtonDrawSlip_Click(object sender, RoutedEventArgs e)
        {
            this.tab_DrawSlip.IsSelected = true;
        }

        private void ButtonSlipRing_Click(object sender, RoutedEventArgs e)
        {
            this.tab_SlipRing.IsSelected = true;
        }

        private void ButtonTouchPin_Click(object sender, RoutedEventArgs e)
        {
            this.tab_TouchPin.IsSelected = true;
        }

        private void button_UM_Click(object sender, RoutedEventArgs e)
        {
            // The manual is searched for in Asserts\Help under the application's base directory.
            string dir = AppDomain.CurrentDomain.BaseDirectory + "\\" + @"Asserts\Help";
            string uiPath = "";

            if (App.SetZh_cn)
            {
                if (Directory.Exists(dir))
                {
                    // Every matching file overwrites uiPath, so when several names start with the
                    // prefix, the last one returned by GetFiles is opened.
                    foreach (var file in Directory.GetFiles(dir))
                    {
                        if (System.IO.Path.GetFileName(file).StartsWith("AlvaRix_UM_CN"))
                        {
                            uiPath = file;
                        }
                    }
                }
            }
            else
            {
                if (Directory.Exists(dir))
                {
                    foreach (var file in Directory.GetFiles(dir))
                    {
                        if (System.IO.Path.GetFileName(file).StartsWith("AlvaRix_UM_EN"))
                        {
                            uiPath = file;
                        }
                    }
                }
            }
            
            // If the folder is missing or no file name starts with the prefix, uiPath stays empty
            // and nothing is opened.
            if (!string.IsNullOrEmpty(uiPath))
            {
                Process.Start(uiPath);
            }
        }
    }
}

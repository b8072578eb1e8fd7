/*
 * Code-behind for the main WPF window. It handles title-bar buttons, choosing the project folder,
 * collapsing and expanding the side panels, digit-only text input, opening the user manual,
 * checking the chip name typed into a combo box, and showing one demo-board parameters window. All
 * handlers work through the single mvm instance, which the constructor also sets as the
 * DataContext, so XAML bindings and code change the same state. The right panel's width follows
 * the window width minus 500, both at startup and when the panels are expanded again.
 */
using System;
using System.IO.Ports;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using AlvaRix.Common;
using AlvaRix.View;
using AlvaRix.ViewModel;
using System.Windows.Shell;
using System.Windows.Threading;
using System.IO;
using AlvaRix.Model;
using AlvaRix.TouchStandardSample;
using System.Windows.Media.TextFormatting;
using Forms = System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using static AlvaRix.Common.CRC16;
using Newtonsoft.Json.Converters;

namespace AlvaRix
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Shared by the XAML bindings (through DataContext) and every handler below that reads or
        /// writes chip and path state.
        /// </summary>
        private MainViewModel mvm = new MainViewModel();

        /// <summary>
        /// Created here but not shown; btn_DbParameters_Click replaces it with a new instance
        /// whenever it is not visible.
        /// </summary>
        private DemoBoardParameters childWindow = new DemoBoardParameters();
        public MainWindow()
        {
            InitializeComponent();       
            this.DataContext = mvm;
            // Sizes the right panel from the window width; for example, a 1400-wide window gives
            // 900. The Unchecked animation returns to the same formula.
            nav_RightList.Width = this.Width - 500;
        }

        /// <summary>
        /// 最小化
        /// </summary>
        private void button_MiniSize_Click(object sender, RoutedEventArgs e)
        {
            WindowState = WindowState.Minimized;
        }

        /// <summary>
        /// 最大化
        /// </summary>
        private void button_MaxSize_Click(object sender, RoutedEventArgs e)
        {
            // Toggles between the two states, so a Minimized window goes to Maximized.
            if (WindowState == WindowState.Maximized)
            {
                WindowState = WindowState.Normal;
            }
            else
            {
                WindowState = WindowState.Maximized;
            }
        }
        private void btn_Close_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void btn_SelectPath_Click(object sender, RoutedEventArgs e)
        {
            Forms.FolderBrowserDialog selectPath = new Forms.FolderBrowserDialog();
            selectPath.ShowNewFolderButton = false;//不显示新建文件夹按钮
            HwndSource source = PresentationSource.FromVisual(this) as HwndSource;
            OldWindow ow = new OldWindow(source.Handle);
            selectPath.Description = "Select Path ...";//"浏览文件夹"对话框上显示的描述信息
            // The dialog only starts at the current project path when that folder still exists;
            // otherwise it opens at its default.
            if (Directory.Exists(mvm.ProjectPath)) selectPath.SelectedPath = mvm.ProjectPath;//"浏览文件夹"对话框中初始的文件夹为当前工程路径
            if(selectPath.ShowDialog() == Forms.DialogResult.OK)//如果FolderBrowserDialog获得了文件夹路径                                                                     
            {
                // Updates the bound view-model property and also hands the path to the ini config,
                // so the choice is stored as well as shown.
                mvm.ProjectPath = selectPath.SelectedPath;//工程路径随之改变为选中的文件夹路径
                mvm.iniConfig.SetProjectmPath(selectPath.SelectedPath);
            }
        }
        /// <summary>
        /// 重启软件并关闭当前窗口
        /// </summary>
        private void button_Back_Click(object sender, RoutedEventArgs e)
        {
            // Restart starts a new instance of the application, and the next line closes this
            // window.
            System.Windows.Forms.Application.Restart();
            this.Close();
        }


        //禁用滚轮调整
        private void ComboBox_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Marking the wheel event handled stops scrolling from changing the selected item
            // while the mouse is over the combo box.
            e.Handled = true;
        }
      
        private void btn_Expender_Checked(object sender, RoutedEventArgs e)
        {
            // Collapses the left panel: it is dimmed, its width animates from 430 to 120 over 0.2
            // s, and the right panel widens to 910. The start values are fixed, not read from the
            // current widths.
            stp_Left.Opacity = 0.3;
            DoubleAnimation animation1 = new DoubleAnimation()
            {
                From = 430,
                To = 120,
                Duration = new Duration(TimeSpan.Parse("00:00:0.2"))
            };

            Storyboard storyboard1 = new Storyboard();
            Storyboard.SetTarget(animation1, nav_LeftList);
            Storyboard.SetTargetProperty(animation1, new PropertyPath(Border.WidthProperty));
            storyboard1.Children.Add(animation1);
            storyboard1.Begin();

            // DoubleAnimation keeps its final value by default, so the right panel stays at 910
            // until the Unchecked animation runs.
            DoubleAnimation animation2 = new DoubleAnimation()
            {
                From = this.Width - 500,
                To = 910,
                Duration = new Duration(TimeSpan.Parse("00:00:0.2"))
            };

            Storyboard storyboard2 = new Storyboard();
            Storyboard.SetTarget(animation2, nav_RightList);
            Storyboard.SetTargetProperty(animation2, new PropertyPath(Grid.WidthProperty));
            storyboard2.Children.Add(animation2);
            storyboard2.Begin();
        }

        private void btn_Expender_Unchecked(object sender, RoutedEventArgs e)
        {
            // Reverses btn_Expender_Checked: full opacity, the left panel goes from 120 back to
            // 430, and the right panel goes from 910 back to Width - 500.
            stp_Left.Opacity = 1.0;
            DoubleAnimation animation1 = new DoubleAnimation()
            {
                From = 120,
                To = 430,
                Duration = new Duration(TimeSpan.Parse("00:00:0.2"))
            };

            Storyboard storyboard1 = new Storyboard();
            Storyboard.SetTarget(animation1, nav_LeftList);
            Storyboard.SetTargetProperty(animation1, new PropertyPath(Border.WidthProperty));
            storyboard1.Children.Add(animation1);
            storyboard1.Begin();

            DoubleAnimation animation2 = new DoubleAnimation()
            {
                From = 910,
                To = this.Width - 500,
                Duration = new Duration(TimeSpan.Parse("00:00:0.2"))
            };

            Storyboard storyboard2 = new Storyboard();
            Storyboard.SetTarget(animation2, nav_RightList);
            Storyboard.SetTargetProperty(animation2, new PropertyPath(Grid.WidthProperty));
            storyboard2.Children.Add(animation2);
            storyboard2.Begin();
        }

        private void nav_LeftList_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Clicking the left list while the expander is checked unchecks it, which runs
            // btn_Expender_Unchecked and restores the wide layout.
            btn_Expender.IsChecked = false;
        }

        private void TextBox_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            // Each typed composition is checked on its own; for example, "5" is accepted, while
            // "a" or "-" is swallowed.
            if (!isNumberic(e.Text)) //不是允许的输入值 e.Text为输入利用isNumberic判定是否为数字
                e.Handled = true;   //输入被截获，不生效
            else
                e.Handled = false;  //输入生效
        }

        /// <summary>
        /// 是否为数字
        /// </summary>
        public static bool isNumberic(string _string)
        {
            // Null and empty strings return false, so an empty composition is treated as
            // non-numeric.
            if (_string == null || _string == "")
                return false;
            foreach (Char c in _string)
            {
                // Char.IsDigit accepts any Unicode decimal digit, not only ASCII 0-9.
                if (!Char.IsDigit(c)) return false;
            }
            return true;
        }

        private void button_UM_Click(object sender, RoutedEventArgs e)
        {
            string userManualPath = System.AppDomain.CurrentDomain.BaseDirectory + @"\Asserts\Help";
            string path = "";
            // App.SetZh_cn chooses which file-name prefix is searched for, CN or EN.
            if (App.SetZh_cn)
            {
                if (Directory.Exists(userManualPath))
                {
                    // Every matching file overwrites path, so when several match, the last one in
                    // enumeration order is opened.
                    foreach (string fileName in Directory.GetFiles(userManualPath))
                    {
                        if (Path.GetFileName(fileName).StartsWith("AlvaRix_UM_CN"))
                        {
                            path = fileName;
                        }
                    }
                }
            }
            else
            {
                if (Directory.Exists(userManualPath))
                {
                    foreach (string fileName in Directory.GetFiles(userManualPath))
                    {
                        if (Path.GetFileName(fileName).StartsWith("AlvaRix_UM_EN"))
                        {
                            path = fileName;
                        }
                    }
                }
            }
            // When no manual matches or the folder is missing, nothing happens and no message is
            // shown.
            if (!string.IsNullOrEmpty(path))
                System.Diagnostics.Process.Start(path);
        }

        private void ComboBox_Prescription_TextChanged(object sender, RoutedEventArgs e)
        {

        }

        private void cb_ChipList_KeyUp(object sender, KeyEventArgs e)
        {
            // Runs on every key release, so the chip is applied as soon as the typed text equals a
            // ChipList entry or one of the two names accepted here outside the list.
            if (mvm.ChipList.IndexOf(mvm.SetChip) != -1 || mvm.SetChip == "PMS160" || mvm.SetChip == "XDM4110A")
            {            
                mvm.SelectChipFunction(mvm.SetChip);
            }
        }

        private void cb_ChipList_LostFocus(object sender, RoutedEventArgs e)
        {
            // Uses the same acceptance rule as cb_ChipList_KeyUp; an unknown name is reported when
            // focus leaves the box.
            if (mvm.ChipList.IndexOf(mvm.SetChip) == -1 && mvm.SetChip != "PMS160" && mvm.SetChip != "XDM4110A")
            {
                if (App.SetZh_cn)
                    MessageBox.Show("输入的芯片名不存在，请检查！", "提示：", MessageBoxButton.OKCancel, MessageBoxImage.Exclamation);
                else
                    MessageBox.Show("The input chip name does not exist, please check!", "Message:", MessageBoxButton.OKCancel, MessageBoxImage.Exclamation);
                // The message box result is ignored, so OK and Cancel both reset to the first
                // ChipList entry; this needs ChipList to be non-empty.
                mvm.SetChip = mvm.ChipList[0];
                mvm.SelectChipFunction(mvm.SetChip);
            }
        }


        private void btn_DbParameters_Click(object sender, RoutedEventArgs e)
        {
            // A closed window cannot be shown again, so a new instance is created whenever the
            // current one is missing or hidden; this keeps at most one visible.
            if (childWindow == null || !childWindow.IsVisible)
            {
                childWindow = new DemoBoardParameters();
                childWindow.Show();
            }
            else
            {
                // An already visible window is restored if minimized, otherwise brought to the
                // front, instead of opening a second copy.
                if (childWindow.WindowState == WindowState.Minimized)
                {
                    childWindow.WindowState = WindowState.Normal;
                }
                else
                {
                    childWindow.Activate();
                }
            }
        }

    }

}

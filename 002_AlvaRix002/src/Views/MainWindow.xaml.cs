using AlvaRix_002.ViewModel;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace AlvaRix_002.Views
{
    /// <summary>
    /// 主窗口: binds MainViewModel. Combo boxes start their command only on a choice the user
    /// makes, not when the view model refills or resets them.
    /// </summary>
    public partial class MainWindow : Window
    {
        private MainViewModel mvm = new MainViewModel();

        public MainWindow()
        {
            InitializeComponent();
            DataContext = mvm;
        }

        private static bool ByUser(ComboBox cb)
        {
            return cb.IsLoaded && (cb.IsDropDownOpen || cb.IsKeyboardFocusWithin);
        }

        private void Choice_Changed(object sender, SelectionChangedEventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            if (ByUser(cb))
            {
                ((ICommand)cb.Tag).Execute(null);
            }
        }

        private void NoiseRef_Changed(object sender, SelectionChangedEventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            if (ByUser(cb))
            {
                mvm.SelectNoiseRefCommand.Execute(cb.Tag);
            }
        }

        private void SliderPin_Changed(object sender, SelectionChangedEventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            if (ByUser(cb))
            {
                mvm.SelectSliderPinCommand.Execute(cb.Tag);
            }
        }

        // Every change of the channel count, also the reset to 0 when the slider is switched off,
        // clears the ranks above it.
        private void SliderValue_Changed(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (IsLoaded)
            {
                mvm.SliderValueChangedCommand.Execute(null);
            }
        }

        private void btn_SelectPath_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.FolderBrowserDialog selectPath = new System.Windows.Forms.FolderBrowserDialog();
            selectPath.Description = "请选择项目路径...";
            if (Directory.Exists(mvm.ProjectPath)) selectPath.SelectedPath = mvm.ProjectPath;
            if (selectPath.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                mvm.ProjectPath = selectPath.SelectedPath;
                mvm.iniConfig.SetProjectmPath(selectPath.SelectedPath);
            }
        }
    }
}

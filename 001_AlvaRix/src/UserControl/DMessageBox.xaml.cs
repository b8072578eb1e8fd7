/*
 * Shows a modal dialog with a title, a message and one of three images picked by a number. Show
 * builds the window, fills the text and image, then blocks until the user answers. OK returns
 * true, and the close button returns false. Dragging the title panel moves the window.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace AlvaRix.UserControl
{
    /// <summary>
    /// DMessageBox.xaml の相互作用ロジック
    /// </summary>
    public partial class DMessageBox : Window
    {
        public DMessageBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads and writes the lb_Title text block, so setting it changes the heading shown inside
        /// the dialog.
        /// </summary>
        public string Title { get => lb_Title.Text; set => lb_Title.Text = value; }
        public string Message { get => lb_Msg.Text; set => lb_Msg.Text = value; }

        /// <summary>
        /// num 1 or 2 picks its own image. Any other value, such as 0 or 3, falls back to
        /// NullImg.jpg.
        /// </summary>
        public static bool? Show(string title, string msg, int num)
        {
            var msgBox = new DMessageBox();
            msgBox.Title = title;
            msgBox.Message = msg;
            
            if (num == 1)  // CS -> GND
            {
                msgBox.img.Source = new BitmapImage(new Uri(@"pack://application:,,,/Images/CStoGND.png"));
            }
            else if (num == 2) // CS -> VDD
            {
                msgBox.img.Source = new BitmapImage(new Uri(@"pack://application:,,,/Images/CStoVDD.jpg"));
            }
            else
            {
                msgBox.img.Source = new BitmapImage(new Uri(@"pack://application:,,,/Images/NullImg.jpg"));
            }

            return msgBox.ShowDialog();
        }
        private void btn_OK_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult on a window opened with ShowDialog also closes it, so no Close
            // call is needed.
            this.DialogResult = true;
        }

        private void btn_Close_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void panel_Title_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // DragMove works only while the left button is held.
            if (e.ButtonState == System.Windows.Input.MouseButtonState.Pressed)
            {
                this.DragMove();
            }
        }
    }
}

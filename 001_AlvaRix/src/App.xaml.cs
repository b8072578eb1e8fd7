/*
 * Stops the program when its assembly file was last written more than 400 days ago, offering to
 * open a download page first. Otherwise it shows a home dialog and, only if that dialog returns
 * true, opens one of three windows picked by objModel, then shuts down.
 */
using System;
using System.Diagnostics;
using System.Windows;
using AutoUpdaterDotNET;
using AlvaRix.TouchSliderSample;
using AlvaRix.TouchStandardSample;


namespace AlvaRix
{
    public enum FuncModel{
        modelA = 0,
        modelB = 1,
        modelC = 2,
    }

    public partial class App
    {
        public static bool SetZh_cn;
        /// <summary>
        /// Read after the home dialog closes, so it must hold the chosen mode by then.
        /// </summary>
        public static FuncModel objModel;
            
        public static string AlvaRixVersion = "V2.35";
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            var time = System.IO.File.GetLastWriteTime(GetType().Assembly.Location);
            if ((DateTime.Now-time).TotalDays > 400)
            {
                if (MessageBox.Show("This version has Expired! Download new version from the website!", "Msg:",
                        MessageBoxButton.OKCancel, MessageBoxImage.Asterisk)==MessageBoxResult.OK)
                    Process.Start(new ProcessStartInfo("http://www.vendor.example/cn/technical/index.aspx?kind=49"));
                Application.Current.Shutdown();
                return;
            }


            HomeWindow homeWindow = new HomeWindow();
            if (homeWindow.ShowDialog() == true)
            {
                if (objModel == FuncModel.modelA)
                    new MainWindow().ShowDialog();

                else if (objModel == FuncModel.modelB)
                    new TouchSliderWindow().ShowDialog();

                else
                    new StandardWindow().ShowDialog();

            }
            // Also reached when the home dialog is cancelled or closed without a true result.
            Application.Current.Shutdown();
          
        }
    }
}

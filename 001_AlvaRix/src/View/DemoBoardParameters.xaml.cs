using System.Windows;

namespace AlvaRix.View
{
    /// <summary>
    /// Shows the demo board's parameter picture (Images/DemoBoard.png).
    /// </summary>
    public partial class DemoBoardParameters : Window
    {
        public DemoBoardParameters()
        {
            InitializeComponent();
        }
    }
}

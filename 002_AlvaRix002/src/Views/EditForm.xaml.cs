using AlvaRix_002.Model;
using AlvaRix_002.ViewModel;
using System.Windows;

namespace AlvaRix_002.Views
{
    /// <summary>
    /// 编辑通道: edits one touch key; on confirm the edited item goes out through SendMsgEvent.
    /// </summary>
    public partial class EditForm : Window
    {
        public event delegateSendMsg SendMsgEvent;

        public EditForm(TK_Item item, string workMode)
        {
            InitializeComponent();
            EditViewModel evm = new EditViewModel
            {
                EditPin = item.Pin,
                EditModify = item.Modify,
                EditSen = item.Sen,
                EditWake = item.Wake,
            };
            // The wake switch only counts in power-saving mode, as in the main window.
            cb_Wake.IsEnabled = workMode == "省电模式";
            evm.SendMsg += (edited) =>
            {
                SendMsgEvent?.Invoke(edited);
                Close();
            };
            DataContext = evm;
        }
    }
}

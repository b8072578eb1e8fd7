/*
 * Declares a callback type that hands one TK_Item to its handler.
 */
using AlvaRix_002.Common;
using AlvaRix_002.Model;
using System.IO.Ports;
using System.Windows.Forms;

using System.Windows;
namespace AlvaRix_002.ViewModel
{
    public delegate void delegateSendMsg(TK_Item item);
}

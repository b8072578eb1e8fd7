/*
 * Exposes a raw window handle as an IWin32Window, storing it once and returning it unchanged
 * through the explicitly implemented Handle property.
 */
using System;
using System.Windows.Forms;

namespace AlvaRix.TouchStandardSample
{
    public class OldWindow : IWin32Window
    {
        private readonly IntPtr _handle;
        public OldWindow(IntPtr handle)
        {
            _handle = handle;
        }

        #region IWin32Window Members
        IntPtr IWin32Window.Handle
        {
            get { return _handle; }
        }
        #endregion

    }
}

using System.IO;
using System.Windows;
using AlvaRix_002.Common;

namespace AlvaRix_002.ViewModel
{
	// Token: 0x0200002E RID: 46
	public class EmuTestViewModel : NotifyBase
	{
		// Token: 0x060001CA RID: 458 RVA: 0x00008B88 File Offset: 0x00006D88
		public EmuTestViewModel()
		{
		}
	}
}

using System;
using System.Collections.Generic;
using AlvaRix_002.Common;
using AlvaRix_002.Model;

namespace AlvaRix_002.ViewModel
{
	// Token: 0x0200002B RID: 43
	internal class EditViewModel : NotifyBase
	{
		// Token: 0x04000126 RID: 294
		private string _editPin;

		// Token: 0x04000127 RID: 295
		private List<string> _listModify = new List<string>();

		// Token: 0x04000128 RID: 296
		private string _editModify;

		// Token: 0x04000129 RID: 297
		private string _editSen;

		// Token: 0x0400012A RID: 298
		private List<string> _listWake = new List<string>();

		// Token: 0x0400012B RID: 299
		private string _editWake;

		// Token: 0x170000D5 RID: 213
		// (get) Token: 0x060001A9 RID: 425 RVA: 0x0001854C File Offset: 0x0001674C
		// (set) Token: 0x060001AA RID: 426 RVA: 0x00018564 File Offset: 0x00016764
		public string EditPin
		{
			get
			{
				return this._editPin;
			}
			set
			{
				this._editPin = value;
			}
		}

		// Token: 0x170000D6 RID: 214
		// (get) Token: 0x060001AB RID: 427 RVA: 0x00018570 File Offset: 0x00016770
		// (set) Token: 0x060001AC RID: 428 RVA: 0x00018588 File Offset: 0x00016788
		public List<string> ListModify
		{
			get
			{
				return this._listModify;
			}
			set
			{
				// Replacing the list drops the constructor's two entries; the new list is used as
				// given, and no notification is raised.
				this._listModify = value;
			}
		}

		// Token: 0x170000D7 RID: 215
		// (get) Token: 0x060001AD RID: 429 RVA: 0x00018594 File Offset: 0x00016794
		// (set) Token: 0x060001AE RID: 430 RVA: 0x000185AC File Offset: 0x000167AC
		public string EditModify
		{
			get
			{
				return this._editModify;
			}
			set
			{
				this._editModify = value;
			}
		}

		// Token: 0x170000D8 RID: 216
		// (get) Token: 0x060001AF RID: 431 RVA: 0x000185B8 File Offset: 0x000167B8
		// (set) Token: 0x060001B0 RID: 432 RVA: 0x000185D0 File Offset: 0x000167D0
		public string EditSen
		{
			get
			{
				return this._editSen;
			}
			set
			{
				this._editSen = value;
				// Only EditSen raises a change notification, so a view bound to the other
				// properties won't refresh when they are set from code.
				this.DoNotify("EditSen");
			}
		}

		// Token: 0x170000D9 RID: 217
		// (get) Token: 0x060001B1 RID: 433 RVA: 0x000185E4 File Offset: 0x000167E4
		// (set) Token: 0x060001B2 RID: 434 RVA: 0x000185FC File Offset: 0x000167FC
		public List<string> ListWake
		{
			get
			{
				return this._listWake;
			}
			set
			{
				this._listWake = value;
			}
		}

		// Token: 0x170000DA RID: 218
		// (get) Token: 0x060001B3 RID: 435 RVA: 0x00018608 File Offset: 0x00016808
		// (set) Token: 0x060001B4 RID: 436 RVA: 0x00018620 File Offset: 0x00016820
		public string EditWake
		{
			get
			{
				return this._editWake;
			}
			set
			{
				this._editWake = value;
			}
		}

		// Token: 0x060001B5 RID: 437 RVA: 0x0001862C File Offset: 0x0001682C
		public EditViewModel()
		{
			// Both option lists are filled with the same two entries in the same order, so one
			// index means the same choice in either list.
			this.ListModify.Add("打开");
			this.ListModify.Add("关闭");
			this.ListWake.Add("打开");
			this.ListWake.Add("关闭");
			// The command must exist before its execute and can-execute delegates are assigned.
			this.ConfirmCommand = new CommandBase();
			this.ConfirmCommand.DoExecute = new Action<object>(this.ConfirmFunction);
			// The command is always executable, so confirming is never disabled, even while the
			// pin, sensitivity or selections are still null.
			this.ConfirmCommand.DoCanExecute = ((object o) => true);
		}

		// Token: 0x170000DB RID: 219
		// (get) Token: 0x060001B9 RID: 441 RVA: 0x000186DE File Offset: 0x000168DE
		// (set) Token: 0x060001BA RID: 442 RVA: 0x000186E6 File Offset: 0x000168E6
		public CommandBase ConfirmCommand { get; set; }

		// Raised on confirm with the edited touch key; EditForm hands it on through SendMsgEvent.
		public event delegateSendMsg SendMsg;

		// Token: 0x060001BB RID: 443 RVA: 0x000186F0 File Offset: 0x000168F0
		private void ConfirmFunction(object obj)
		{
			TK_Item tk_Item = new TK_Item();
			// The Id is taken from the pin label as AddPinFunction does, so the edited item
			// replaces the row it came from; the other fields are copied as they stand.
			tk_Item.Id = Convert.ToInt32(this.EditPin.Substring(2, this.EditPin.IndexOf(' ') - 2));
			tk_Item.Pin = this.EditPin;
			tk_Item.Modify = this.EditModify;
			tk_Item.Sen = this.EditSen;
			tk_Item.Wake = this.EditWake;
			this.SendMsg?.Invoke(tk_Item);
		}
	}
}

/*
 * Provides a fixed dialog for reading and writing ten numbered device parameters as small byte
 * messages. Messages go out to the owner by raising GetMsgEvent, and replies come back through the
 * public EventResponse method. A Get button sends one byte, 0x80 plus the parameter's id. A Set
 * button range-checks its text box and sends three bytes: the id, then the value's low and high
 * bytes. Replies carry the id in byte 2 and a little-endian value in bytes 3 and 4, which
 * EventResponse writes into the matching Get box; the constructor picks Chinese or English
 * resources.
 */
using System.ComponentModel;

namespace T_Watch
{
    /// <summary>
    /// Each parameter row is tied to its handlers by the button Tag string set in
    /// InitializeComponent. The Get and Set buttons of one row share a Tag, and both click handlers
    /// switch on that string rather than on the button instance.
    /// </summary>
    public class FrmDebug : System.Windows.Forms.Form
    {
        // Fields
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Input boxes read only by SetData_Click. IFC_Mode has no Set box or Set button, so the
        /// mode can be read but not written from this form.
        /// </summary>
        private System.Windows.Forms.TextBox tb_TK5_Set;
        private System.Windows.Forms.TextBox tb_TK4_Set;
        private System.Windows.Forms.TextBox tb_TK3_Set;
        private System.Windows.Forms.TextBox tb_TK2_Set;
        private System.Windows.Forms.TextBox tb_TK1_Set;
        private System.Windows.Forms.TextBox tb_TK0_Set;
        private System.Windows.Forms.TextBox tb_IFC_Timing_Set;
        private System.Windows.Forms.TextBox tb_IFC_Count_Set;
        private System.Windows.Forms.TextBox tb_IFC_Scalar_Set;
        /// <summary>
        /// Set buttons are wired to SetData_Click and Get buttons to GetData_Click; the row's Tag,
        /// for example "TK5", selects the case in both handlers.
        /// </summary>
        private System.Windows.Forms.Button btn_TK5_Set;
        private System.Windows.Forms.Button btn_TK5_Get;
        /// <summary>
        /// Get boxes are filled only by EventResponse, with the decimal text of the 16-bit value
        /// taken from the reply.
        /// </summary>
        private System.Windows.Forms.TextBox tb_TK5_Get;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button btn_TK4_Set;
        private System.Windows.Forms.Button btn_TK4_Get;
        private System.Windows.Forms.TextBox tb_TK4_Get;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button btn_TK3_Set;
        private System.Windows.Forms.Button btn_TK3_Get;
        private System.Windows.Forms.TextBox tb_TK3_Get;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btn_TK2_Set;
        private System.Windows.Forms.Button btn_TK2_Get;
        private System.Windows.Forms.TextBox tb_TK2_Get;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btn_TK1_Set;
        private System.Windows.Forms.Button btn_TK1_Get;
        private System.Windows.Forms.TextBox tb_TK1_Get;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btn_TK0_Set;
        private System.Windows.Forms.Button btn_TK0_Get;
        private System.Windows.Forms.TextBox tb_TK0_Get;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btn_IFC_Timing_Set;
        private System.Windows.Forms.Button btn_IFC_Timing_Get;
        private System.Windows.Forms.TextBox tb_IFC_Timing_Get;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btn_IFC_Count_Set;
        private System.Windows.Forms.Button btn_IFC_Count_Get;
        private System.Windows.Forms.TextBox tb_IFC_Count_Get;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btn_IFC_Scalar_Set;
        private System.Windows.Forms.Button btn_IFC_Scalar_Get;
        private System.Windows.Forms.TextBox tb_IFC_Scalar_Get;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btn_IFC_Mode_Get;
        private System.Windows.Forms.TextBox tb_IFC_Mode_Get;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Status indicator: DimGray at start and after Finish, Green when a reply with id 0
        /// arrives.
        /// </summary>
        private System.Windows.Forms.PictureBox pb_status;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lb_Split;
        private System.Windows.Forms.Button btn_ReDebug;
        private System.Windows.Forms.Button btn_Finish;
        /// <summary>
        /// Created with the components container, so Dispose releases it along with that container.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip1;

        // Events
        public event MainForm.delegateGetMsg GetMsgEvent;

        // Methods
        public FrmDebug(bool lang)
        {
            // Builds the controls first under the thread's current UI culture. This must come
            // before LoadLanguage, which walks the Controls collection and reapplies resources by
            // each control's Name.
            this.InitializeComponent();
            // A true lang selects zh-CN and false selects en. This also changes the UI culture of
            // the calling thread for everything that runs on it afterwards.
            this.LoadLanguage(this, lang);
        }

        /// <summary>
        /// Sends the three-byte message 0x55, 0x3a, 0 and greys the status box again, so Green only
        /// reappears after a new id-0 reply. GetMsgEvent is raised directly, so the owner must
        /// attach a handler before any button is pressed.
        /// </summary>
        private void btn_Finish_Click(object sender, System.EventArgs e)
        {
            byte[] aMsg = new byte[3];
            aMsg[0] = 0x55;
            aMsg[1] = 0x3a;
            this.GetMsgEvent(aMsg);
            this.pb_status.BackColor = System.Drawing.Color.DimGray;
        }

        /// <summary>
        /// Sends the single byte 0x7a and leaves the status colour as it is; any change to it comes
        /// only from a later reply through EventResponse.
        /// </summary>
        private void btn_ReDebug_Click(object sender, System.EventArgs e)
        {
            byte[] aMsg = new byte[1];
            aMsg[0] = 0x7a;
            this.GetMsgEvent(aMsg);
        }

        /// <summary>
        /// Called by the owner with a reply frame. Bytes 0 and 1 are not examined, byte 2 selects
        /// the target and bytes 3 and 4 hold the value, low byte first. Ids not listed, such as 5
        /// to 9, are ignored without error. It sets control properties directly, so it has to be
        /// called on the form's UI thread.
        /// </summary>
        public void EventResponse(byte[] msg)
        {
            // Frames shorter than five bytes are dropped, since the value bytes at index 3 and 4
            // would otherwise be out of range; a five-byte frame is the minimum that passes.
            if (msg.Length < 5)
            {
                return;
            }
            // The reply ids match the ids SetData_Click writes into aMsg[0] (2, 3, 4 and 10 to 15)
            // and equal the GetData_Click request byte minus 0x80. The decimal labels 13 to 15 are
            // the same as 0x0d to 0x0f.
            switch (msg[2])
            {
                // Id 0 carries no value that the form shows; it only lights the status box, though
                // the length check above still requires five bytes.
                case 0x00:
                    this.pb_status.BackColor = System.Drawing.Color.Green;
                    break;

                case 0x01:
                    // For example, msg[3] = 0xE8 and msg[4] = 0x03 give 3 * 256 + 232 = 1000. The
                    // result always lies between 0 and 65535 because both operands are bytes.
                    this.tb_IFC_Mode_Get.Text = (((int)((msg[4] * 0x100) + msg[3]))).ToString();
                    break;

                case 0x02:
                    this.tb_IFC_Scalar_Get.Text = (((int)((msg[4] * 0x100) + msg[3]))).ToString();
                    break;

                case 0x03:
                    this.tb_IFC_Count_Get.Text = (((int)((msg[4] * 0x100) + msg[3]))).ToString();
                    break;

                case 0x04:
                    this.tb_IFC_Timing_Get.Text = (((int)((msg[4] * 0x100) + msg[3]))).ToString();
                    break;

                case 0x0a:
                    this.tb_TK0_Get.Text = (((int)((msg[4] * 0x100) + msg[3]))).ToString();
                    break;

                case 0x0b:
                    this.tb_TK1_Get.Text = (((int)((msg[4] * 0x100) + msg[3]))).ToString();
                    break;

                case 0x0c:
                    this.tb_TK2_Get.Text = (((int)((msg[4] * 0x100) + msg[3]))).ToString();
                    break;

                case 13:
                    this.tb_TK3_Get.Text = (((int)((msg[4] * 0x100) + msg[3]))).ToString();
                    break;

                case 14:
                    this.tb_TK4_Get.Text = (((int)((msg[4] * 0x100) + msg[3]))).ToString();
                    break;

                case 15:
                    this.tb_TK5_Get.Text = (((int)((msg[4] * 0x100) + msg[3]))).ToString();
                    break;
            }
        }

        /// <summary>
        /// Closing sends the same three-byte message as Finish, so it goes out whenever the form
        /// closes, whether from the title bar box or from a call to Close.
        /// </summary>
        private void FrmDebug_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            byte[] aMsg = new byte[3];
            aMsg[0] = 0x55;
            aMsg[1] = 0x3a;
            this.GetMsgEvent(aMsg);
        }

        /// <summary>
        /// Sends a one-byte read request whose value is 0x80 plus the parameter id; for example,
        /// TK3 with id 13 (0x0d) sends 0x8d. The answer arrives later through EventResponse, not as
        /// a return value, and a Tag not in the list sends nothing.
        /// </summary>
        private void GetData_Click(object sender, System.EventArgs e)
        {
            // Only Buttons that have a Tag are wired to this handler, so the cast and Tag.ToString
            // rely on InitializeComponent setting both.
            System.Windows.Forms.Button btn = (System.Windows.Forms.Button)sender;
            byte[] aMsg = new byte[1];
            switch (btn.Tag.ToString())
            {
                case "IFC_Mode":
                    aMsg[0] = 0x81;
                    this.GetMsgEvent(aMsg);
                    break;

                case "IFC_Scalar":
                    aMsg[0] = 130;
                    this.GetMsgEvent(aMsg);
                    break;

                case "IFC_Count":
                    aMsg[0] = 0x83;
                    this.GetMsgEvent(aMsg);
                    break;

                case "IFC_Timing":
                    aMsg[0] = 0x84;
                    this.GetMsgEvent(aMsg);
                    break;

                case "TK0":
                    aMsg[0] = 0x8a;
                    this.GetMsgEvent(aMsg);
                    break;

                case "TK1":
                    aMsg[0] = 0x8b;
                    this.GetMsgEvent(aMsg);
                    break;

                case "TK2":
                    aMsg[0] = 140;
                    this.GetMsgEvent(aMsg);
                    break;

                case "TK3":
                    aMsg[0] = 0x8d;
                    this.GetMsgEvent(aMsg);
                    break;

                case "TK4":
                    aMsg[0] = 0x8e;
                    this.GetMsgEvent(aMsg);
                    break;

                case "TK5":
                    aMsg[0] = 0x8f;
                    this.GetMsgEvent(aMsg);
                    break;
            }
        }

        /// <summary>
        /// Creates every control and applies layout and text from the form's resources under
        /// whatever UI culture the thread has at that moment. It also sets the Tag strings the
        /// click handlers switch on and hooks the Click and FormClosing handlers. Renaming a Tag
        /// here requires the same change in GetData_Click and SetData_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(FrmDebug));
            this.tb_TK5_Set = new System.Windows.Forms.TextBox();
            this.tb_TK4_Set = new System.Windows.Forms.TextBox();
            this.tb_TK3_Set = new System.Windows.Forms.TextBox();
            this.tb_TK2_Set = new System.Windows.Forms.TextBox();
            this.tb_TK1_Set = new System.Windows.Forms.TextBox();
            this.tb_TK0_Set = new System.Windows.Forms.TextBox();
            this.tb_IFC_Timing_Set = new System.Windows.Forms.TextBox();
            this.tb_IFC_Count_Set = new System.Windows.Forms.TextBox();
            this.tb_IFC_Scalar_Set = new System.Windows.Forms.TextBox();
            this.btn_TK5_Set = new System.Windows.Forms.Button();
            this.btn_TK5_Get = new System.Windows.Forms.Button();
            this.tb_TK5_Get = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.btn_TK4_Set = new System.Windows.Forms.Button();
            this.btn_TK4_Get = new System.Windows.Forms.Button();
            this.tb_TK4_Get = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.btn_TK3_Set = new System.Windows.Forms.Button();
            this.btn_TK3_Get = new System.Windows.Forms.Button();
            this.tb_TK3_Get = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.btn_TK2_Set = new System.Windows.Forms.Button();
            this.btn_TK2_Get = new System.Windows.Forms.Button();
            this.tb_TK2_Get = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.btn_TK1_Set = new System.Windows.Forms.Button();
            this.btn_TK1_Get = new System.Windows.Forms.Button();
            this.tb_TK1_Get = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.btn_TK0_Set = new System.Windows.Forms.Button();
            this.btn_TK0_Get = new System.Windows.Forms.Button();
            this.tb_TK0_Get = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btn_IFC_Timing_Set = new System.Windows.Forms.Button();
            this.btn_IFC_Timing_Get = new System.Windows.Forms.Button();
            this.tb_IFC_Timing_Get = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btn_IFC_Count_Set = new System.Windows.Forms.Button();
            this.btn_IFC_Count_Get = new System.Windows.Forms.Button();
            this.tb_IFC_Count_Get = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btn_IFC_Scalar_Set = new System.Windows.Forms.Button();
            this.btn_IFC_Scalar_Get = new System.Windows.Forms.Button();
            this.tb_IFC_Scalar_Get = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btn_IFC_Mode_Get = new System.Windows.Forms.Button();
            this.tb_IFC_Mode_Get = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lb_Split = new System.Windows.Forms.Label();
            this.btn_ReDebug = new System.Windows.Forms.Button();
            this.btn_Finish = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pb_status = new System.Windows.Forms.PictureBox();
            ((ISupportInitialize)this.pb_status).BeginInit();
            this.SuspendLayout();
            manager.ApplyResources(this.tb_TK5_Set, "tb_TK5_Set");
            this.tb_TK5_Set.Name = "tb_TK5_Set";
            this.tb_TK5_Set.TabStop = false;
            this.toolTip1.SetToolTip(this.tb_TK5_Set, manager.GetString("tb_TK5_Set.ToolTip"));
            manager.ApplyResources(this.tb_TK4_Set, "tb_TK4_Set");
            this.tb_TK4_Set.Name = "tb_TK4_Set";
            this.tb_TK4_Set.TabStop = false;
            this.toolTip1.SetToolTip(this.tb_TK4_Set, manager.GetString("tb_TK4_Set.ToolTip"));
            manager.ApplyResources(this.tb_TK3_Set, "tb_TK3_Set");
            this.tb_TK3_Set.Name = "tb_TK3_Set";
            this.tb_TK3_Set.TabStop = false;
            this.toolTip1.SetToolTip(this.tb_TK3_Set, manager.GetString("tb_TK3_Set.ToolTip"));
            manager.ApplyResources(this.tb_TK2_Set, "tb_TK2_Set");
            this.tb_TK2_Set.Name = "tb_TK2_Set";
            this.tb_TK2_Set.TabStop = false;
            this.toolTip1.SetToolTip(this.tb_TK2_Set, manager.GetString("tb_TK2_Set.ToolTip"));
            manager.ApplyResources(this.tb_TK1_Set, "tb_TK1_Set");
            this.tb_TK1_Set.Name = "tb_TK1_Set";
            this.tb_TK1_Set.TabStop = false;
            this.toolTip1.SetToolTip(this.tb_TK1_Set, manager.GetString("tb_TK1_Set.ToolTip"));
            manager.ApplyResources(this.tb_TK0_Set, "tb_TK0_Set");
            this.tb_TK0_Set.Name = "tb_TK0_Set";
            this.tb_TK0_Set.TabStop = false;
            this.toolTip1.SetToolTip(this.tb_TK0_Set, manager.GetString("tb_TK0_Set.ToolTip"));
            manager.ApplyResources(this.tb_IFC_Timing_Set, "tb_IFC_Timing_Set");
            this.tb_IFC_Timing_Set.Name = "tb_IFC_Timing_Set";
            this.tb_IFC_Timing_Set.TabStop = false;
            this.toolTip1.SetToolTip(this.tb_IFC_Timing_Set, manager.GetString("tb_IFC_Timing_Set.ToolTip"));
            manager.ApplyResources(this.tb_IFC_Count_Set, "tb_IFC_Count_Set");
            this.tb_IFC_Count_Set.Name = "tb_IFC_Count_Set";
            this.tb_IFC_Count_Set.TabStop = false;
            this.toolTip1.SetToolTip(this.tb_IFC_Count_Set, manager.GetString("tb_IFC_Count_Set.ToolTip"));
            manager.ApplyResources(this.tb_IFC_Scalar_Set, "tb_IFC_Scalar_Set");
            this.tb_IFC_Scalar_Set.Name = "tb_IFC_Scalar_Set";
            this.tb_IFC_Scalar_Set.TabStop = false;
            this.toolTip1.SetToolTip(this.tb_IFC_Scalar_Set, manager.GetString("tb_IFC_Scalar_Set.ToolTip"));
            manager.ApplyResources(this.btn_TK5_Set, "btn_TK5_Set");
            this.btn_TK5_Set.Name = "btn_TK5_Set";
            this.btn_TK5_Set.TabStop = false;
            this.btn_TK5_Set.Tag = "TK5";
            this.toolTip1.SetToolTip(this.btn_TK5_Set, manager.GetString("btn_TK5_Set.ToolTip"));
            this.btn_TK5_Set.UseVisualStyleBackColor = true;
            this.btn_TK5_Set.Click += new System.EventHandler(this.SetData_Click);
            manager.ApplyResources(this.btn_TK5_Get, "btn_TK5_Get");
            this.btn_TK5_Get.Name = "btn_TK5_Get";
            this.btn_TK5_Get.TabStop = false;
            this.btn_TK5_Get.Tag = "TK5";
            this.toolTip1.SetToolTip(this.btn_TK5_Get, manager.GetString("btn_TK5_Get.ToolTip"));
            this.btn_TK5_Get.UseVisualStyleBackColor = true;
            this.btn_TK5_Get.Click += new System.EventHandler(this.GetData_Click);
            manager.ApplyResources(this.tb_TK5_Get, "tb_TK5_Get");
            this.tb_TK5_Get.BackColor = System.Drawing.SystemColors.Window;
            this.tb_TK5_Get.Name = "tb_TK5_Get";
            this.tb_TK5_Get.TabStop = false;
            this.toolTip1.SetToolTip(this.tb_TK5_Get, manager.GetString("tb_TK5_Get.ToolTip"));
            manager.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            this.toolTip1.SetToolTip(this.label12, manager.GetString("label12.ToolTip"));
            manager.ApplyResources(this.btn_TK4_Set, "btn_TK4_Set");
            this.btn_TK4_Set.Name = "btn_TK4_Set";
            this.btn_TK4_Set.TabStop = false;
            this.btn_TK4_Set.Tag = "TK4";
            this.toolTip1.SetToolTip(this.btn_TK4_Set, manager.GetString("btn_TK4_Set.ToolTip"));
            this.btn_TK4_Set.UseVisualStyleBackColor = true;
            this.btn_TK4_Set.Click += new System.EventHandler(this.SetData_Click);
            manager.ApplyResources(this.btn_TK4_Get, "btn_TK4_Get");
            this.btn_TK4_Get.Name = "btn_TK4_Get";
            this.btn_TK4_Get.TabStop = false;
            this.btn_TK4_Get.Tag = "TK4";
            this.toolTip1.SetToolTip(this.btn_TK4_Get, manager.GetString("btn_TK4_Get.ToolTip"));
            this.btn_TK4_Get.UseVisualStyleBackColor = true;
            this.btn_TK4_Get.Click += new System.EventHandler(this.GetData_Click);
            manager.ApplyResources(this.tb_TK4_Get, "tb_TK4_Get");
            this.tb_TK4_Get.BackColor = System.Drawing.SystemColors.Window;
            this.tb_TK4_Get.Name = "tb_TK4_Get";
            this.tb_TK4_Get.TabStop = false;
            this.toolTip1.SetToolTip(this.tb_TK4_Get, manager.GetString("tb_TK4_Get.ToolTip"));
            manager.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            this.toolTip1.SetToolTip(this.label11, manager.GetString("label11.ToolTip"));
            manager.ApplyResources(this.btn_TK3_Set, "btn_TK3_Set");
            this.btn_TK3_Set.Name = "btn_TK3_Set";
            this.btn_TK3_Set.TabStop = false;
            this.btn_TK3_Set.Tag = "TK3";
            this.toolTip1.SetToolTip(this.btn_TK3_Set, manager.GetString("btn_TK3_Set.ToolTip"));
            this.btn_TK3_Set.UseVisualStyleBackColor = true;
            this.btn_TK3_Set.Click += new System.EventHandler(this.SetData_Click);
            manager.ApplyResources(this.btn_TK3_Get, "btn_TK3_Get");
            this.btn_TK3_Get.Name = "btn_TK3_Get";
            this.btn_TK3_Get.TabStop = false;
            this.btn_TK3_Get.Tag = "TK3";
            this.toolTip1.SetToolTip(this.btn_TK3_Get, manager.GetString("btn_TK3_Get.ToolTip"));
            this.btn_TK3_Get.UseVisualStyleBackColor = true;
            this.btn_TK3_Get.Click += new System.EventHandler(this.GetData_Click);
            manager.ApplyResources(this.tb_TK3_Get, "tb_TK3_Get");
            this.tb_TK3_Get.BackColor = System.Drawing.SystemColors.Window;
            this.tb_TK3_Get.Name = "tb_TK3_Get";
            this.tb_TK3_Get.TabStop = false;
            this.toolTip1.SetToolTip(this.tb_TK3_Get, manager.GetString("tb_TK3_Get.ToolTip"));
            manager.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            this.toolTip1.SetToolTip(this.label10, manager.GetString("label10.ToolTip"));
            manager.ApplyResources(this.btn_TK2_Set, "btn_TK2_Set");
            this.btn_TK2_Set.Name = "btn_TK2_Set";
            this.btn_TK2_Set.TabStop = false;
            this.btn_TK2_Set.Tag = "TK2";
            this.toolTip1.SetToolTip(this.btn_TK2_Set, manager.GetString("btn_TK2_Set.ToolTip"));
            this.btn_TK2_Set.UseVisualStyleBackColor = true;
            this.btn_TK2_Set.Click += new System.EventHandler(this.SetData_Click);
            manager.ApplyResources(this.btn_TK2_Get, "btn_TK2_Get");
            this.btn_TK2_Get.Name = "btn_TK2_Get";
            this.btn_TK2_Get.TabStop = false;
            this.btn_TK2_Get.Tag = "TK2";
            this.toolTip1.SetToolTip(this.btn_TK2_Get, manager.GetString("btn_TK2_Get.ToolTip"));
            this.btn_TK2_Get.UseVisualStyleBackColor = true;
            this.btn_TK2_Get.Click += new System.EventHandler(this.GetData_Click);
            manager.ApplyResources(this.tb_TK2_Get, "tb_TK2_Get");
            this.tb_TK2_Get.BackColor = System.Drawing.SystemColors.Window;
            this.tb_TK2_Get.Name = "tb_TK2_Get";
            this.tb_TK2_Get.TabStop = false;
            this.toolTip1.SetToolTip(this.tb_TK2_Get, manager.GetString("tb_TK2_Get.ToolTip"));
            manager.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            this.toolTip1.SetToolTip(this.label9, manager.GetString("label9.ToolTip"));
            manager.ApplyResources(this.btn_TK1_Set, "btn_TK1_Set");
            this.btn_TK1_Set.Name = "btn_TK1_Set";
            this.btn_TK1_Set.TabStop = false;
            this.btn_TK1_Set.Tag = "TK1";
            this.toolTip1.SetToolTip(this.btn_TK1_Set, manager.GetString("btn_TK1_Set.ToolTip"));
            this.btn_TK1_Set.UseVisualStyleBackColor = true;
            this.btn_TK1_Set.Click += new System.EventHandler(this.SetData_Click);
            manager.ApplyResources(this.btn_TK1_Get, "btn_TK1_Get");
            this.btn_TK1_Get.Name = "btn_TK1_Get";
            this.btn_TK1_Get.TabStop = false;
            this.btn_TK1_Get.Tag = "TK1";
            this.toolTip1.SetToolTip(this.btn_TK1_Get, manager.GetString("btn_TK1_Get.ToolTip"));
            this.btn_TK1_Get.UseVisualStyleBackColor = true;
            this.btn_TK1_Get.Click += new System.EventHandler(this.GetData_Click);
            manager.ApplyResources(this.tb_TK1_Get, "tb_TK1_Get");
            this.tb_TK1_Get.BackColor = System.Drawing.SystemColors.Window;
            this.tb_TK1_Get.Name = "tb_TK1_Get";
            this.tb_TK1_Get.TabStop = false;
            this.toolTip1.SetToolTip(this.tb_TK1_Get, manager.GetString("tb_TK1_Get.ToolTip"));
            manager.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            this.toolTip1.SetToolTip(this.label8, manager.GetString("label8.ToolTip"));
            manager.ApplyResources(this.btn_TK0_Set, "btn_TK0_Set");
            this.btn_TK0_Set.Name = "btn_TK0_Set";
            this.btn_TK0_Set.TabStop = false;
            this.btn_TK0_Set.Tag = "TK0";
            this.toolTip1.SetToolTip(this.btn_TK0_Set, manager.GetString("btn_TK0_Set.ToolTip"));
            this.btn_TK0_Set.UseVisualStyleBackColor = true;
            this.btn_TK0_Set.Click += new System.EventHandler(this.SetData_Click);
            manager.ApplyResources(this.btn_TK0_Get, "btn_TK0_Get");
            this.btn_TK0_Get.Name = "btn_TK0_Get";
            this.btn_TK0_Get.TabStop = false;
            this.btn_TK0_Get.Tag = "TK0";
            this.toolTip1.SetToolTip(this.btn_TK0_Get, manager.GetString("btn_TK0_Get.ToolTip"));
            this.btn_TK0_Get.UseVisualStyleBackColor = true;
            this.btn_TK0_Get.Click += new System.EventHandler(this.GetData_Click);
            manager.ApplyResources(this.tb_TK0_Get, "tb_TK0_Get");
            this.tb_TK0_Get.BackColor = System.Drawing.SystemColors.Window;
            this.tb_TK0_Get.Name = "tb_TK0_Get";
            this.tb_TK0_Get.TabStop = false;
            this.toolTip1.SetToolTip(this.tb_TK0_Get, manager.GetString("tb_TK0_Get.ToolTip"));
            manager.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            this.toolTip1.SetToolTip(this.label7, manager.GetString("label7.ToolTip"));
            manager.ApplyResources(this.btn_IFC_Timing_Set, "btn_IFC_Timing_Set");
            this.btn_IFC_Timing_Set.Name = "btn_IFC_Timing_Set";
            this.btn_IFC_Timing_Set.TabStop = false;
            this.btn_IFC_Timing_Set.Tag = "IFC_Timing";
            this.toolTip1.SetToolTip(this.btn_IFC_Timing_Set, manager.GetString("btn_IFC_Timing_Set.ToolTip"));
            this.btn_IFC_Timing_Set.UseVisualStyleBackColor = true;
            this.btn_IFC_Timing_Set.Click += new System.EventHandler(this.SetData_Click);
            manager.ApplyResources(this.btn_IFC_Timing_Get, "btn_IFC_Timing_Get");
            this.btn_IFC_Timing_Get.Name = "btn_IFC_Timing_Get";
            this.btn_IFC_Timing_Get.TabStop = false;
            this.btn_IFC_Timing_Get.Tag = "IFC_Timing";
            this.toolTip1.SetToolTip(this.btn_IFC_Timing_Get, manager.GetString("btn_IFC_Timing_Get.ToolTip"));
            this.btn_IFC_Timing_Get.UseVisualStyleBackColor = true;
            this.btn_IFC_Timing_Get.Click += new System.EventHandler(this.GetData_Click);
            manager.ApplyResources(this.tb_IFC_Timing_Get, "tb_IFC_Timing_Get");
            this.tb_IFC_Timing_Get.BackColor = System.Drawing.SystemColors.Window;
            this.tb_IFC_Timing_Get.Name = "tb_IFC_Timing_Get";
            this.tb_IFC_Timing_Get.TabStop = false;
            this.toolTip1.SetToolTip(this.tb_IFC_Timing_Get, manager.GetString("tb_IFC_Timing_Get.ToolTip"));
            manager.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            this.toolTip1.SetToolTip(this.label6, manager.GetString("label6.ToolTip"));
            manager.ApplyResources(this.btn_IFC_Count_Set, "btn_IFC_Count_Set");
            this.btn_IFC_Count_Set.Name = "btn_IFC_Count_Set";
            this.btn_IFC_Count_Set.TabStop = false;
            this.btn_IFC_Count_Set.Tag = "IFC_Count";
            this.toolTip1.SetToolTip(this.btn_IFC_Count_Set, manager.GetString("btn_IFC_Count_Set.ToolTip"));
            this.btn_IFC_Count_Set.UseVisualStyleBackColor = true;
            this.btn_IFC_Count_Set.Click += new System.EventHandler(this.SetData_Click);
            manager.ApplyResources(this.btn_IFC_Count_Get, "btn_IFC_Count_Get");
            this.btn_IFC_Count_Get.Name = "btn_IFC_Count_Get";
            this.btn_IFC_Count_Get.TabStop = false;
            this.btn_IFC_Count_Get.Tag = "IFC_Count";
            this.toolTip1.SetToolTip(this.btn_IFC_Count_Get, manager.GetString("btn_IFC_Count_Get.ToolTip"));
            this.btn_IFC_Count_Get.UseVisualStyleBackColor = true;
            this.btn_IFC_Count_Get.Click += new System.EventHandler(this.GetData_Click);
            manager.ApplyResources(this.tb_IFC_Count_Get, "tb_IFC_Count_Get");
            this.tb_IFC_Count_Get.BackColor = System.Drawing.SystemColors.Window;
            this.tb_IFC_Count_Get.Name = "tb_IFC_Count_Get";
            this.tb_IFC_Count_Get.TabStop = false;
            this.toolTip1.SetToolTip(this.tb_IFC_Count_Get, manager.GetString("tb_IFC_Count_Get.ToolTip"));
            manager.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            this.toolTip1.SetToolTip(this.label5, manager.GetString("label5.ToolTip"));
            manager.ApplyResources(this.btn_IFC_Scalar_Set, "btn_IFC_Scalar_Set");
            this.btn_IFC_Scalar_Set.Name = "btn_IFC_Scalar_Set";
            this.btn_IFC_Scalar_Set.TabStop = false;
            this.btn_IFC_Scalar_Set.Tag = "IFC_Scalar";
            this.toolTip1.SetToolTip(this.btn_IFC_Scalar_Set, manager.GetString("btn_IFC_Scalar_Set.ToolTip"));
            this.btn_IFC_Scalar_Set.UseVisualStyleBackColor = true;
            this.btn_IFC_Scalar_Set.Click += new System.EventHandler(this.SetData_Click);
            manager.ApplyResources(this.btn_IFC_Scalar_Get, "btn_IFC_Scalar_Get");
            this.btn_IFC_Scalar_Get.Name = "btn_IFC_Scalar_Get";
            this.btn_IFC_Scalar_Get.TabStop = false;
            this.btn_IFC_Scalar_Get.Tag = "IFC_Scalar";
            this.toolTip1.SetToolTip(this.btn_IFC_Scalar_Get, manager.GetString("btn_IFC_Scalar_Get.ToolTip"));
            this.btn_IFC_Scalar_Get.UseVisualStyleBackColor = true;
            this.btn_IFC_Scalar_Get.Click += new System.EventHandler(this.GetData_Click);
            manager.ApplyResources(this.tb_IFC_Scalar_Get, "tb_IFC_Scalar_Get");
            this.tb_IFC_Scalar_Get.BackColor = System.Drawing.SystemColors.Window;
            this.tb_IFC_Scalar_Get.Name = "tb_IFC_Scalar_Get";
            this.tb_IFC_Scalar_Get.TabStop = false;
            this.toolTip1.SetToolTip(this.tb_IFC_Scalar_Get, manager.GetString("tb_IFC_Scalar_Get.ToolTip"));
            manager.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.toolTip1.SetToolTip(this.label4, manager.GetString("label4.ToolTip"));
            manager.ApplyResources(this.btn_IFC_Mode_Get, "btn_IFC_Mode_Get");
            this.btn_IFC_Mode_Get.Name = "btn_IFC_Mode_Get";
            this.btn_IFC_Mode_Get.TabStop = false;
            this.btn_IFC_Mode_Get.Tag = "IFC_Mode";
            this.toolTip1.SetToolTip(this.btn_IFC_Mode_Get, manager.GetString("btn_IFC_Mode_Get.ToolTip"));
            this.btn_IFC_Mode_Get.UseVisualStyleBackColor = true;
            this.btn_IFC_Mode_Get.Click += new System.EventHandler(this.GetData_Click);
            manager.ApplyResources(this.tb_IFC_Mode_Get, "tb_IFC_Mode_Get");
            this.tb_IFC_Mode_Get.BackColor = System.Drawing.SystemColors.Window;
            this.tb_IFC_Mode_Get.Name = "tb_IFC_Mode_Get";
            this.tb_IFC_Mode_Get.TabStop = false;
            this.toolTip1.SetToolTip(this.tb_IFC_Mode_Get, manager.GetString("tb_IFC_Mode_Get.ToolTip"));
            manager.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.toolTip1.SetToolTip(this.label3, manager.GetString("label3.ToolTip"));
            manager.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.toolTip1.SetToolTip(this.label1, manager.GetString("label1.ToolTip"));
            manager.ApplyResources(this.lb_Split, "lb_Split");
            this.lb_Split.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lb_Split.Name = "lb_Split";
            this.toolTip1.SetToolTip(this.lb_Split, manager.GetString("lb_Split.ToolTip"));
            manager.ApplyResources(this.btn_ReDebug, "btn_ReDebug");
            this.btn_ReDebug.Name = "btn_ReDebug";
            this.btn_ReDebug.TabStop = false;
            this.toolTip1.SetToolTip(this.btn_ReDebug, manager.GetString("btn_ReDebug.ToolTip"));
            this.btn_ReDebug.UseVisualStyleBackColor = true;
            this.btn_ReDebug.Click += new System.EventHandler(this.btn_ReDebug_Click);
            manager.ApplyResources(this.btn_Finish, "btn_Finish");
            this.btn_Finish.Name = "btn_Finish";
            this.btn_Finish.TabStop = false;
            this.toolTip1.SetToolTip(this.btn_Finish, manager.GetString("btn_Finish.ToolTip"));
            this.btn_Finish.UseVisualStyleBackColor = true;
            this.btn_Finish.Click += new System.EventHandler(this.btn_Finish_Click);
            manager.ApplyResources(this.pb_status, "pb_status");
            this.pb_status.BackColor = System.Drawing.Color.DimGray;
            this.pb_status.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pb_status.Name = "pb_status";
            this.pb_status.TabStop = false;
            this.toolTip1.SetToolTip(this.pb_status, manager.GetString("pb_status.ToolTip"));
            manager.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.btn_Finish);
            this.Controls.Add(this.btn_ReDebug);
            this.Controls.Add(this.lb_Split);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pb_status);
            this.Controls.Add(this.tb_TK5_Set);
            this.Controls.Add(this.tb_TK4_Set);
            this.Controls.Add(this.tb_TK3_Set);
            this.Controls.Add(this.tb_TK2_Set);
            this.Controls.Add(this.tb_TK1_Set);
            this.Controls.Add(this.tb_TK0_Set);
            this.Controls.Add(this.tb_IFC_Timing_Set);
            this.Controls.Add(this.tb_IFC_Count_Set);
            this.Controls.Add(this.tb_IFC_Scalar_Set);
            this.Controls.Add(this.btn_TK5_Set);
            this.Controls.Add(this.btn_TK5_Get);
            this.Controls.Add(this.tb_TK5_Get);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.btn_TK4_Set);
            this.Controls.Add(this.btn_TK4_Get);
            this.Controls.Add(this.tb_TK4_Get);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.btn_TK3_Set);
            this.Controls.Add(this.btn_TK3_Get);
            this.Controls.Add(this.tb_TK3_Get);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.btn_TK2_Set);
            this.Controls.Add(this.btn_TK2_Get);
            this.Controls.Add(this.tb_TK2_Get);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.btn_TK1_Set);
            this.Controls.Add(this.btn_TK1_Get);
            this.Controls.Add(this.tb_TK1_Get);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.btn_TK0_Set);
            this.Controls.Add(this.btn_TK0_Get);
            this.Controls.Add(this.tb_TK0_Get);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.btn_IFC_Timing_Set);
            this.Controls.Add(this.btn_IFC_Timing_Get);
            this.Controls.Add(this.tb_IFC_Timing_Get);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.btn_IFC_Count_Set);
            this.Controls.Add(this.btn_IFC_Count_Get);
            this.Controls.Add(this.tb_IFC_Count_Get);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btn_IFC_Scalar_Set);
            this.Controls.Add(this.btn_IFC_Scalar_Get);
            this.Controls.Add(this.tb_IFC_Scalar_Get);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btn_IFC_Mode_Get);
            this.Controls.Add(this.tb_IFC_Mode_Get);
            this.Controls.Add(this.label3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDebug";
            this.toolTip1.SetToolTip(this, manager.GetString("$this.ToolTip"));
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmDebug_FormClosing);
            ((ISupportInitialize)this.pb_status).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Applies resources to a menu item by its Name, then recurses into each drop-down entry,
        /// so nested menus are localised to any depth; a null item is skipped.
        /// </summary>
        private void Loading(System.Windows.Forms.ToolStripMenuItem aItem, ComponentResourceManager aResources)
        {
            if (aItem != null)
            {
                aResources.ApplyResources(aItem, aItem.Name);
                if (aItem.DropDownItems.Count > 0)
                {
                    foreach (System.Windows.Forms.ToolStripMenuItem aSubItem in aItem.DropDownItems)
                    {
                        this.Loading(aSubItem, aResources);
                    }
                }
            }
        }

        /// <summary>
        /// Walks the control tree depth first, applying resources to each child by its Name before
        /// descending into that child's own children. A MenuStrip also has its items localised
        /// through Loading, because menu items are not part of the Controls collection.
        /// </summary>
        private void LoadingControls(System.Windows.Forms.Control aControl, ComponentResourceManager aResources)
        {
            if (aControl is System.Windows.Forms.MenuStrip)
            {
                aResources.ApplyResources(aControl, aControl.Name);
                System.Windows.Forms.MenuStrip mStrip = (System.Windows.Forms.MenuStrip)aControl;
                if (mStrip.Items.Count > 0)
                {
                    foreach (System.Windows.Forms.ToolStripMenuItem aItem in mStrip.Items)
                    {
                        this.Loading(aItem, aResources);
                    }
                }
            }
            // The resource keys are the Name values set in InitializeComponent; a control whose
            // Name has no entries in the resources keeps its current properties.
            foreach (System.Windows.Forms.Control aCtrl in aControl.Controls)
            {
                aResources.ApplyResources(aCtrl, aCtrl.Name);
                this.LoadingControls(aCtrl, aResources);
            }
        }

        /// <summary>
        /// Switches the calling thread's UI culture, then reloads the form's own properties under
        /// "$this" and those of every nested control. Text and layout therefore come from the
        /// resources for that culture, falling back to the neutral resources where none exist; a
        /// null form changes nothing, not even the culture.
        /// </summary>
        private void LoadLanguage(System.Windows.Forms.Form aForm, bool lang)
        {
            if (aForm != null)
            {
                if (lang)
                {
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("zh-CN");
                }
                else
                {
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en");
                }
                // ApplyResources without a culture argument reads CurrentUICulture at the moment
                // it is called, so the culture has to be set before these calls, not merely before
                // the manager exists.
                ComponentResourceManager resources = new ComponentResourceManager(aForm.GetType());
                resources.ApplyResources(aForm, "$this");
                this.LoadingControls(aForm, resources);
            }
        }

        /// <summary>
        /// Reads the text of the row's Set box. If it parses as an integer inside the row's range,
        /// the method sends three bytes: the id, the low byte and the high byte. An empty box sends
        /// nothing and shows no warning. Non-numeric text shows "Invalid value!" and an
        /// out-of-range number shows the range warning; on any failure nothing is sent.
        /// </summary>
        private void SetData_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Button btn = (System.Windows.Forms.Button)sender;
            // aMsg[0] is written only after the empty check, and the message is raised only inside
            // the range branch, so a failed check never emits a partial frame.
            byte[] aMsg = new byte[3];
            int val = 0;
            switch (btn.Tag.ToString())
            {
                // This case sends nothing, so the mode stays read-only from this form.
                case "IFC_Mode":
                    break;

                case "IFC_Scalar":
                    if (string.IsNullOrEmpty(this.tb_IFC_Scalar_Set.Text))
                    {
                        break;
                    }
                    aMsg[0] = 2;
                    if (int.TryParse(this.tb_IFC_Scalar_Set.Text, out val))
                    {
                        // Scalar accepts 0 to 8, so aMsg[2] is always 0; for example, 5 sends 2,
                        // 5, 0.
                        if ((val >= 0) && (val <= 8))
                        {
                            // The text is parsed again. Since TryParse already succeeded on the
                            // same string with the same culture rules, this yields the same number
                            // as val.
                            int value = System.Convert.ToInt32(this.tb_IFC_Scalar_Set.Text);
                            aMsg[1] = System.Convert.ToByte((int)(value & 0xff));
                            aMsg[2] = System.Convert.ToByte((int)((value >> 8) & 0xff));
                            this.GetMsgEvent(aMsg);
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("Invalid value,range 0~8!", "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Invalid value!", "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    }
                    break;

                case "IFC_Count":
                    if (string.IsNullOrEmpty(this.tb_IFC_Count_Set.Text))
                    {
                        break;
                    }
                    aMsg[0] = 3;
                    if (int.TryParse(this.tb_IFC_Count_Set.Text, out val))
                    {
                        // Count accepts 1 to 255 (0xff), so 0 is rejected and the high byte is
                        // always 0.
                        if ((val >= 1) && (val <= 0xff))
                        {
                            int num4 = System.Convert.ToInt32(this.tb_IFC_Count_Set.Text);
                            aMsg[1] = System.Convert.ToByte((int)(num4 & 0xff));
                            aMsg[2] = System.Convert.ToByte((int)((num4 >> 8) & 0xff));
                            this.GetMsgEvent(aMsg);
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("Invalid value,range 1~255!", "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Invalid value!", "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    }
                    break;

                case "IFC_Timing":
                    if (string.IsNullOrEmpty(this.tb_IFC_Timing_Set.Text))
                    {
                        break;
                    }
                    aMsg[0] = 4;
                    if (int.TryParse(this.tb_IFC_Timing_Set.Text, out val))
                    {
                        // Timing accepts 100 to 3000 (0xbb8), the only range that needs the high
                        // byte: 3000 is 0x0BB8, giving aMsg[1] = 0xB8 and aMsg[2] = 0x0B.
                        if ((val >= 100) && (val <= 0xbb8))
                        {
                            int num5 = System.Convert.ToInt32(this.tb_IFC_Timing_Set.Text);
                            aMsg[1] = System.Convert.ToByte((int)(num5 & 0xff));
                            aMsg[2] = System.Convert.ToByte((int)((num5 >> 8) & 0xff));
                            this.GetMsgEvent(aMsg);
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("Invalid value,range 100~3000!", "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Invalid value!", "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    }
                    break;

                case "TK0":
                    if (string.IsNullOrEmpty(this.tb_TK0_Set.Text))
                    {
                        break;
                    }
                    // TK0 to TK5 use ids 10 to 15 and share the range 0 to 210, so their high byte
                    // is always 0; for example, TK0 set to 200 sends 10, 200, 0.
                    aMsg[0] = 10;
                    if (int.TryParse(this.tb_TK0_Set.Text, out val))
                    {
                        if ((val >= 0) && (val <= 210))
                        {
                            int num6 = System.Convert.ToInt32(this.tb_TK0_Set.Text);
                            aMsg[1] = System.Convert.ToByte((int)(num6 & 0xff));
                            aMsg[2] = System.Convert.ToByte((int)((num6 >> 8) & 0xff));
                            this.GetMsgEvent(aMsg);
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("Invalid value,range 0~210!", "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Invalid value!", "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    }
                    break;

                case "TK1":
                    if (string.IsNullOrEmpty(this.tb_TK1_Set.Text))
                    {
                        break;
                    }
                    aMsg[0] = 11;
                    if (int.TryParse(this.tb_TK1_Set.Text, out val))
                    {
                        if ((val >= 0) && (val <= 210))
                        {
                            int num7 = System.Convert.ToInt32(this.tb_TK1_Set.Text);
                            aMsg[1] = System.Convert.ToByte((int)(num7 & 0xff));
                            aMsg[2] = System.Convert.ToByte((int)((num7 >> 8) & 0xff));
                            this.GetMsgEvent(aMsg);
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("Invalid value,range 0~210!", "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Invalid value!", "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    }
                    break;

                case "TK2":
                    if (string.IsNullOrEmpty(this.tb_TK2_Set.Text))
                    {
                        break;
                    }
                    aMsg[0] = 12;
                    if (int.TryParse(this.tb_TK2_Set.Text, out val))
                    {
                        if ((val >= 0) && (val <= 210))
                        {
                            int num8 = System.Convert.ToInt32(this.tb_TK2_Set.Text);
                            aMsg[1] = System.Convert.ToByte((int)(num8 & 0xff));
                            aMsg[2] = System.Convert.ToByte((int)((num8 >> 8) & 0xff));
                            this.GetMsgEvent(aMsg);
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("Invalid value,range 0~210!", "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Invalid value!", "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    }
                    break;

                case "TK3":
                    if (string.IsNullOrEmpty(this.tb_TK3_Set.Text))
                    {
                        break;
                    }
                    aMsg[0] = 13;
                    if (int.TryParse(this.tb_TK3_Set.Text, out val))
                    {
                        if ((val >= 0) && (val <= 210))
                        {
                            int num9 = System.Convert.ToInt32(this.tb_TK3_Set.Text);
                            aMsg[1] = System.Convert.ToByte((int)(num9 & 0xff));
                            aMsg[2] = System.Convert.ToByte((int)((num9 >> 8) & 0xff));
                            this.GetMsgEvent(aMsg);
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("Invalid value,range 0~210!", "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Invalid value!", "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    }
                    break;

                case "TK4":
                    if (string.IsNullOrEmpty(this.tb_TK4_Set.Text))
                    {
                        break;
                    }
                    aMsg[0] = 14;
                    if (int.TryParse(this.tb_TK4_Set.Text, out val))
                    {
                        if ((val >= 0) && (val <= 210))
                        {
                            int num10 = System.Convert.ToInt32(this.tb_TK4_Set.Text);
                            aMsg[1] = System.Convert.ToByte((int)(num10 & 0xff));
                            aMsg[2] = System.Convert.ToByte((int)((num10 >> 8) & 0xff));
                            this.GetMsgEvent(aMsg);
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("Invalid value,range 0~210!", "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Invalid value!", "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    }
                    break;

                // This branch uses early breaks in place of else blocks, but its outcomes for
                // empty, non-numeric, out-of-range and valid text match the other rows.
                case "TK5":
                    if (string.IsNullOrEmpty(this.tb_TK5_Set.Text))
                    {
                        break;
                    }
                    aMsg[0] = 15;
                    if (int.TryParse(this.tb_TK5_Set.Text, out val))
                    {
                        if ((val >= 0) && (val <= 210))
                        {
                            int num11 = System.Convert.ToInt32(this.tb_TK5_Set.Text);
                            aMsg[1] = System.Convert.ToByte((int)(num11 & 0xff));
                            aMsg[2] = System.Convert.ToByte((int)((num11 >> 8) & 0xff));
                            this.GetMsgEvent(aMsg);
                            break;
                        }
                        System.Windows.Forms.MessageBox.Show("Invalid value,range 0~210!", "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        break;
                    }
                    System.Windows.Forms.MessageBox.Show("Invalid value!", "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    break;

                // An unknown Tag returns without sending anything or warning.
                default:
                    return;
            }
        }

        /// <summary>
        /// Disposes the container holding toolTip1, then lets the base form dispose its child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

namespace Ixdenex.app.View.SimpleView
{
    partial class AecMixView
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			this.label_Local = new System.Windows.Forms.Label();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.label_Remote = new System.Windows.Forms.Label();
			this.uPanel1 = new Ixdenex.gui.UserControls.UPanel();
			this.uPanel2 = new Ixdenex.gui.UserControls.UPanel();
			this.label_Output = new System.Windows.Forms.Label();
			this.uPanel3 = new Ixdenex.gui.UserControls.UPanel();
			this.comboBox_level = new Ixdenex.gui.UserControls.ComboFormBox();
			this.lbl_Aec_level = new System.Windows.Forms.Label();
			this.lbl_Ans_level = new System.Windows.Forms.Label();
			this.comboBox_ns_level = new Ixdenex.gui.UserControls.ComboFormBox();
			this.pnlRemoteIn = new System.Windows.Forms.Panel();
			this.label_DanteInput = new System.Windows.Forms.Label();
			this.pnlRemoteOut = new System.Windows.Forms.Panel();
			this.label_DanteOutput = new System.Windows.Forms.Label();
			this.pnlRtmRemoteIn = new System.Windows.Forms.Panel();
			this.label_DanteRInput = new System.Windows.Forms.Label();
			this.panelLevel = new System.Windows.Forms.Panel();
			this.pnlLocalIn = new System.Windows.Forms.Panel();
			this.pnlLocalRtmOut = new System.Windows.Forms.Panel();
			this.pnlLocalOut = new System.Windows.Forms.Panel();
			this.panelLevel.SuspendLayout();
			this.SuspendLayout();
			// 
			// label_Local
			// 
			this.label_Local.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(23)))), ((int)(((byte)(38)))));
			this.label_Local.Font = Ixdenex.bas.Manager.DevManager.GlobalFont;
			this.label_Local.Location = new System.Drawing.Point(762, 261);
			this.label_Local.Name = "label_Local";
			this.label_Local.Size = new System.Drawing.Size(74, 17);
			this.label_Local.TabIndex = 4;
			this.label_Local.Text = "本地输入";
			this.label_Local.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// toolTip
			// 
			this.toolTip.AutoPopDelay = 5000;
			this.toolTip.InitialDelay = 500;
			this.toolTip.ReshowDelay = 500;
			this.toolTip.ShowAlways = true;
			// 
			// label_Remote
			// 
			this.label_Remote.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(23)))), ((int)(((byte)(38)))));
			this.label_Remote.Font = Ixdenex.bas.Manager.DevManager.GlobalFont;
			this.label_Remote.Location = new System.Drawing.Point(725, 297);
			this.label_Remote.Name = "label_Remote";
			this.label_Remote.Size = new System.Drawing.Size(76, 17);
			this.label_Remote.TabIndex = 4;
			this.label_Remote.Text = "远程输入";
			this.label_Remote.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// uPanel1
			// 
			this.uPanel1.Font = Ixdenex.bas.Manager.DevManager.GlobalFont;
			this.uPanel1.IsDisplay3DBorder = false;
			this.uPanel1.IsOpenSign = false;
			this.uPanel1.Location = new System.Drawing.Point(122, 22);
			this.uPanel1.Name = "uPanel1";
			this.uPanel1.PenBottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(66)))), ((int)(((byte)(99)))));
			this.uPanel1.PenLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(66)))), ((int)(((byte)(99)))));
			this.uPanel1.PenRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(66)))), ((int)(((byte)(99)))));
			this.uPanel1.PenTopColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(66)))), ((int)(((byte)(99)))));
			this.uPanel1.PenWidth = 2f;
			this.uPanel1.Selected = false;
			this.uPanel1.ShowText = "";
			this.uPanel1.Size = new System.Drawing.Size(1, 321);
			this.uPanel1.TabIndex = 19;
			this.uPanel1.TBackColor = System.Drawing.Color.Transparent;
			this.uPanel1.UnEnabledColor = System.Drawing.Color.DimGray;
			this.uPanel1.Visible = false;
			// 
			// uPanel2
			// 
			this.uPanel2.Font = Ixdenex.bas.Manager.DevManager.GlobalFont;
			this.uPanel2.IsDisplay3DBorder = false;
			this.uPanel2.IsOpenSign = false;
			this.uPanel2.Location = new System.Drawing.Point(228, 41);
			this.uPanel2.Name = "uPanel2";
			this.uPanel2.PenBottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(66)))), ((int)(((byte)(99)))));
			this.uPanel2.PenLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(66)))), ((int)(((byte)(99)))));
			this.uPanel2.PenRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(66)))), ((int)(((byte)(99)))));
			this.uPanel2.PenTopColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(66)))), ((int)(((byte)(99)))));
			this.uPanel2.PenWidth = 2f;
			this.uPanel2.Selected = false;
			this.uPanel2.ShowText = "";
			this.uPanel2.Size = new System.Drawing.Size(1, 321);
			this.uPanel2.TabIndex = 20;
			this.uPanel2.TBackColor = System.Drawing.Color.Transparent;
			this.uPanel2.UnEnabledColor = System.Drawing.Color.DimGray;
			this.uPanel2.Visible = false;
			// 
			// label_Output
			// 
			this.label_Output.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(23)))), ((int)(((byte)(38)))));
			this.label_Output.Font = Ixdenex.bas.Manager.DevManager.GlobalFont;
			this.label_Output.Location = new System.Drawing.Point(749, 326);
			this.label_Output.Name = "label_Output";
			this.label_Output.Size = new System.Drawing.Size(76, 17);
			this.label_Output.TabIndex = 25;
			this.label_Output.Text = "输出";
			this.label_Output.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// uPanel3
			// 
			this.uPanel3.Font = Ixdenex.bas.Manager.DevManager.GlobalFont;
			this.uPanel3.IsDisplay3DBorder = false;
			this.uPanel3.IsOpenSign = false;
			this.uPanel3.Location = new System.Drawing.Point(718, 33);
			this.uPanel3.Name = "uPanel3";
			this.uPanel3.PenBottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(66)))), ((int)(((byte)(99)))));
			this.uPanel3.PenLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(66)))), ((int)(((byte)(99)))));
			this.uPanel3.PenRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(66)))), ((int)(((byte)(99)))));
			this.uPanel3.PenTopColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(66)))), ((int)(((byte)(99)))));
			this.uPanel3.PenWidth = 2f;
			this.uPanel3.Selected = false;
			this.uPanel3.ShowText = "";
			this.uPanel3.Size = new System.Drawing.Size(1, 321);
			this.uPanel3.TabIndex = 127;
			this.uPanel3.TBackColor = System.Drawing.Color.Transparent;
			this.uPanel3.UnEnabledColor = System.Drawing.Color.DimGray;
			this.uPanel3.Visible = false;
			// 
			// comboBox_level
			// 
			this.comboBox_level.CheckedBackPic = global::Ixdenex.app.Properties.Resources.ComboBox_Unchecked_Sence1;
			this.comboBox_level.ControlId = ((ushort)(0));
			this.comboBox_level.DataSource = null;
			this.comboBox_level.DropDownSelectItem = null;
			this.comboBox_level.Font = Ixdenex.bas.Manager.DevManager.GlobalFont;
			this.comboBox_level.ForeColor = System.Drawing.Color.White;
			this.comboBox_level.IsExternalPaint = false;
			this.comboBox_level.IsSetp = false;
			this.comboBox_level.LinkControlId = ((ushort)(0));
			this.comboBox_level.ListBackColor = System.Drawing.Color.Silver;
			this.comboBox_level.ListItemHeight = 13;
			this.comboBox_level.Location = new System.Drawing.Point(13, 26);
			this.comboBox_level.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.comboBox_level.MyText = "";
			this.comboBox_level.Name = "comboBox_level";
			this.comboBox_level.Size = new System.Drawing.Size(116, 20);
			this.comboBox_level.TabIndex = 126;
			this.comboBox_level.UnCheckedBackPic = global::Ixdenex.app.Properties.Resources.ComboBox_Unchecked_Sence;
			this.comboBox_level.UnEnablePic = global::Ixdenex.app.Properties.Resources.ComboBox_Unable_Sence;
			// 
			// lbl_Aec_level
			// 
			this.lbl_Aec_level.BackColor = System.Drawing.Color.Transparent;
			this.lbl_Aec_level.Font = Ixdenex.bas.Manager.DevManager.GlobalFont;
			this.lbl_Aec_level.Location = new System.Drawing.Point(24, 0);
			this.lbl_Aec_level.Name = "lbl_Aec_level";
			this.lbl_Aec_level.Size = new System.Drawing.Size(74, 17);
			this.lbl_Aec_level.TabIndex = 125;
			this.lbl_Aec_level.Text = "回声等级";
			this.lbl_Aec_level.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbl_Ans_level
			// 
			this.lbl_Ans_level.BackColor = System.Drawing.Color.Transparent;
			this.lbl_Ans_level.Font = Ixdenex.bas.Manager.DevManager.GlobalFont;
			this.lbl_Ans_level.Location = new System.Drawing.Point(24, 63);
			this.lbl_Ans_level.Name = "lbl_Ans_level";
			this.lbl_Ans_level.Size = new System.Drawing.Size(74, 17);
			this.lbl_Ans_level.TabIndex = 125;
			this.lbl_Ans_level.Text = "噪声等级";
			this.lbl_Ans_level.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// comboBox_ns_level
			// 
			this.comboBox_ns_level.CheckedBackPic = global::Ixdenex.app.Properties.Resources.ComboBox_Unchecked_Sence;
			this.comboBox_ns_level.ControlId = ((ushort)(0));
			this.comboBox_ns_level.DataSource = null;
			this.comboBox_ns_level.DropDownSelectItem = null;
			this.comboBox_ns_level.Font = Ixdenex.bas.Manager.DevManager.GlobalFont;
			this.comboBox_ns_level.ForeColor = System.Drawing.Color.White;
			this.comboBox_ns_level.IsExternalPaint = false;
			this.comboBox_ns_level.IsSetp = false;
			this.comboBox_ns_level.LinkControlId = ((ushort)(0));
			this.comboBox_ns_level.ListBackColor = System.Drawing.Color.Silver;
			this.comboBox_ns_level.ListItemHeight = 13;
			this.comboBox_ns_level.Location = new System.Drawing.Point(13, 90);
			this.comboBox_ns_level.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.comboBox_ns_level.MyText = "";
			this.comboBox_ns_level.Name = "comboBox_ns_level";
			this.comboBox_ns_level.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.comboBox_ns_level.Size = new System.Drawing.Size(116, 20);
			this.comboBox_ns_level.TabIndex = 126;
			this.comboBox_ns_level.UnCheckedBackPic = global::Ixdenex.app.Properties.Resources.ComboBox_Unchecked_Sence;
			this.comboBox_ns_level.UnEnablePic = global::Ixdenex.app.Properties.Resources.ComboBox_Unable_Sence;
			// 
			// pnlRemoteIn
			// 
			this.pnlRemoteIn.Location = new System.Drawing.Point(354, 21);
			this.pnlRemoteIn.Name = "pnlRemoteIn";
			this.pnlRemoteIn.Size = new System.Drawing.Size(112, 341);
			this.pnlRemoteIn.TabIndex = 128;
			this.pnlRemoteIn.Visible = false;
			// 
			// label_DanteInput
			// 
			this.label_DanteInput.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(23)))), ((int)(((byte)(38)))));
			this.label_DanteInput.Font = Ixdenex.bas.Manager.DevManager.GlobalFont;
			this.label_DanteInput.Location = new System.Drawing.Point(781, 174);
			this.label_DanteInput.Name = "label_DanteInput";
			this.label_DanteInput.Size = new System.Drawing.Size(87, 17);
			this.label_DanteInput.TabIndex = 101;
			this.label_DanteInput.Text = "输入";
			this.label_DanteInput.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pnlRemoteOut
			// 
			this.pnlRemoteOut.Location = new System.Drawing.Point(591, 22);
			this.pnlRemoteOut.Name = "pnlRemoteOut";
			this.pnlRemoteOut.Size = new System.Drawing.Size(112, 341);
			this.pnlRemoteOut.TabIndex = 129;
			this.pnlRemoteOut.Visible = false;
			// 
			// label_DanteOutput
			// 
			this.label_DanteOutput.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(23)))), ((int)(((byte)(38)))));
			this.label_DanteOutput.Font = Ixdenex.bas.Manager.DevManager.GlobalFont;
			this.label_DanteOutput.Location = new System.Drawing.Point(749, 199);
			this.label_DanteOutput.Name = "label_DanteOutput";
			this.label_DanteOutput.Size = new System.Drawing.Size(87, 17);
			this.label_DanteOutput.TabIndex = 121;
			this.label_DanteOutput.Text = "输出";
			this.label_DanteOutput.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pnlRtmRemoteIn
			// 
			this.pnlRtmRemoteIn.Location = new System.Drawing.Point(472, 21);
			this.pnlRtmRemoteIn.Name = "pnlRtmRemoteIn";
			this.pnlRtmRemoteIn.Size = new System.Drawing.Size(112, 341);
			this.pnlRtmRemoteIn.TabIndex = 128;
			this.pnlRtmRemoteIn.Visible = false;
			// 
			// label_DanteRInput
			// 
			this.label_DanteRInput.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(23)))), ((int)(((byte)(38)))));
			this.label_DanteRInput.Font = Ixdenex.bas.Manager.DevManager.GlobalFont;
			this.label_DanteRInput.Location = new System.Drawing.Point(736, 226);
			this.label_DanteRInput.Name = "label_DanteRInput";
			this.label_DanteRInput.Size = new System.Drawing.Size(100, 17);
			this.label_DanteRInput.TabIndex = 101;
			this.label_DanteRInput.Text = "Dante远程输入";
			this.label_DanteRInput.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panelLevel
			// 
			this.panelLevel.Controls.Add(this.lbl_Aec_level);
			this.panelLevel.Controls.Add(this.comboBox_level);
			this.panelLevel.Controls.Add(this.lbl_Ans_level);
			this.panelLevel.Controls.Add(this.comboBox_ns_level);
			this.panelLevel.Location = new System.Drawing.Point(725, 22);
			this.panelLevel.Name = "panelLevel";
			this.panelLevel.Size = new System.Drawing.Size(143, 149);
			this.panelLevel.TabIndex = 130;
			// 
			// pnlLocalIn
			// 
			this.pnlLocalIn.Location = new System.Drawing.Point(7, 21);
			this.pnlLocalIn.Name = "pnlLocalIn";
			this.pnlLocalIn.Size = new System.Drawing.Size(112, 341);
			this.pnlLocalIn.TabIndex = 131;
			this.pnlLocalIn.Visible = false;
			// 
			// pnlLocalRtmOut
			// 
			this.pnlLocalRtmOut.Location = new System.Drawing.Point(125, 24);
			this.pnlLocalRtmOut.Name = "pnlLocalRtmOut";
			this.pnlLocalRtmOut.Size = new System.Drawing.Size(112, 341);
			this.pnlLocalRtmOut.TabIndex = 132;
			this.pnlLocalRtmOut.Visible = false;
			// 
			// pnlLocalOut
			// 
			this.pnlLocalOut.Location = new System.Drawing.Point(236, 24);
			this.pnlLocalOut.Name = "pnlLocalOut";
			this.pnlLocalOut.Size = new System.Drawing.Size(112, 341);
			this.pnlLocalOut.TabIndex = 133;
			this.pnlLocalOut.Visible = false;
			// 
			// AecMixView
			// 
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(23)))), ((int)(((byte)(38)))));
			this.Controls.Add(this.label_DanteInput);
			this.Controls.Add(this.label_Output);
			this.Controls.Add(this.label_Remote);
			this.Controls.Add(this.label_Local);
			this.Controls.Add(this.label_DanteRInput);
			this.Controls.Add(this.label_DanteOutput);
			this.Controls.Add(this.pnlLocalOut);
			this.Controls.Add(this.pnlLocalRtmOut);
			this.Controls.Add(this.pnlLocalIn);
			this.Controls.Add(this.panelLevel);
			this.Controls.Add(this.pnlRemoteOut);
			this.Controls.Add(this.pnlRtmRemoteIn);
			this.Controls.Add(this.pnlRemoteIn);
			this.Controls.Add(this.uPanel3);
			this.Controls.Add(this.uPanel2);
			this.Controls.Add(this.uPanel1);
			this.IsShowTitle = true;
			this.Name = "AecMixView";
			this.Size = new System.Drawing.Size(890, 365);
			this.Title = "回音消除";
			this.panelLevel.ResumeLayout(false);
			this.ResumeLayout(false);

        }

        #endregion

		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.Label label_Local;
		private System.Windows.Forms.Label label_Remote;
        private Ixdenex.gui.UserControls.UPanel uPanel1;
        private Ixdenex.gui.UserControls.UPanel uPanel2;
		private System.Windows.Forms.Label label_Output;
		private Ixdenex.gui.UserControls.UPanel uPanel3;
		private Ixdenex.gui.UserControls.ComboFormBox comboBox_level;
		private System.Windows.Forms.Label lbl_Aec_level;
		private System.Windows.Forms.Label lbl_Ans_level;
		private Ixdenex.gui.UserControls.ComboFormBox comboBox_ns_level;
		private System.Windows.Forms.Panel pnlRemoteIn;
		private System.Windows.Forms.Label label_DanteInput;
		private System.Windows.Forms.Panel pnlRemoteOut;
		private System.Windows.Forms.Label label_DanteOutput;
		private System.Windows.Forms.Panel pnlRtmRemoteIn;
		private System.Windows.Forms.Label label_DanteRInput;
		private System.Windows.Forms.Panel panelLevel;
		private System.Windows.Forms.Panel pnlLocalIn;
		private System.Windows.Forms.Panel pnlLocalRtmOut;
		private System.Windows.Forms.Panel pnlLocalOut;
	}
}

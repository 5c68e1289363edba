namespace Ixdenex.app.View.SimpleView
{
    partial class AfcMixerView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AfcMixerView));
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.label_Out = new System.Windows.Forms.Label();
            this.label_In = new System.Windows.Forms.Label();
            this.uPanel1 = new global::Ixdenex.gui.UserControls.UPanel();
            this.checkedButton4 = new global::Ixdenex.gui.UserControls.CheckedButton();
            this.checkedButton7 = new global::Ixdenex.gui.UserControls.CheckedButton();
            this.checkedButton12 = new global::Ixdenex.gui.UserControls.CheckedButton();
            this.comboBox_level = new global::Ixdenex.gui.UserControls.ComboFormBox();
            this.label1 = new System.Windows.Forms.Label();
            this.uPanel2 = new global::Ixdenex.gui.UserControls.UPanel();
            this.pnlLocalIn = new System.Windows.Forms.Panel();
            this.pnlLocalOut = new System.Windows.Forms.Panel();
            this.pnlRemoteIn = new System.Windows.Forms.Panel();
            this.label_DanteInput = new System.Windows.Forms.Label();
            this.pnlRemoteOut = new System.Windows.Forms.Panel();
            this.label_DanteOutput = new System.Windows.Forms.Label();
            this.panelLevel = new System.Windows.Forms.Panel();
            this._lblAnsLevel = new System.Windows.Forms.Label();
            this._comboBoxLevel = new global::Ixdenex.gui.UserControls.ComboFormBox();
            this.panelLevel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _toolTip
            // 
            this._toolTip.Active = false;
            this._toolTip.AutoPopDelay = 5000;
            this._toolTip.InitialDelay = 500;
            this._toolTip.ReshowDelay = 500;
            this._toolTip.ShowAlways = true;
            // 
            // label_Out
            // 
            this.label_Out.BackColor = System.Drawing.Color.FromArgb(9, 23, 38);
            this.label_Out.Font = global::Ixdenex.bas.Manager.DevManager.GlobalFont;
            this.label_Out.Location = new System.Drawing.Point(146, 187);
            this.label_Out.Name = "label_Out";
            this.label_Out.Size = new System.Drawing.Size(87, 17);
            this.label_Out.TabIndex = 121;
            this.label_Out.Text = "输出";
            this.label_Out.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_In
            // 
            this.label_In.BackColor = System.Drawing.Color.FromArgb(9, 23, 38);
            this.label_In.Font = global::Ixdenex.bas.Manager.DevManager.GlobalFont;
            this.label_In.Location = new System.Drawing.Point(146, 74);
            this.label_In.Name = "label_In";
            this.label_In.Size = new System.Drawing.Size(87, 17);
            this.label_In.TabIndex = 101;
            this.label_In.Text = "输入";
            this.label_In.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uPanel1
            // 
            this.uPanel1.Font = global::Ixdenex.bas.Manager.DevManager.GlobalFont;
            this.uPanel1.IsDisplay3DBorder = false;
            this.uPanel1.IsOpenSign = false;
            this.uPanel1.Location = new System.Drawing.Point(126, 36);
            this.uPanel1.Name = "uPanel1";
            this.uPanel1.PenBottomColor = System.Drawing.Color.FromArgb(24, 66, 99);
            this.uPanel1.PenLeftColor = System.Drawing.Color.FromArgb(24, 66, 99);
            this.uPanel1.PenRightColor = System.Drawing.Color.FromArgb(24, 66, 99);
            this.uPanel1.PenTopColor = System.Drawing.Color.FromArgb(24, 66, 99);
            this.uPanel1.PenWidth = 2F;
            this.uPanel1.Selected = false;
            this.uPanel1.ShowText = "";
            this.uPanel1.Size = new System.Drawing.Size(1, 321);
            this.uPanel1.TabIndex = 122;
            this.uPanel1.TBackColor = System.Drawing.Color.Transparent;
            this.uPanel1.UnEnabledColor = System.Drawing.Color.DimGray;
            this.uPanel1.Visible = false;
            // 
            // checkedButton4
            // 
            this.checkedButton4.BackColor = System.Drawing.Color.Transparent;
            this.checkedButton4.Checked = false;
            this.checkedButton4.CheckedBackPic = global::Ixdenex.app.Properties.Resources.AFC_spk5;
            this.checkedButton4.CheckedColor = System.Drawing.Color.FromArgb(231, 217, 144);
            this.checkedButton4.CheckText = null;
            this.checkedButton4.ControlId = ((ushort)(0));
            this.checkedButton4.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkedButton4.DefaultColor = System.Drawing.Color.Red;
            this.checkedButton4.EnterColor = System.Drawing.Color.Gray;
            this.checkedButton4.Font = global::Ixdenex.bas.Manager.DevManager.GlobalFont;
            this.checkedButton4.ForeColor = System.Drawing.Color.Black;
            this.checkedButton4.ImageLeftRightSplitWidth = 5;
            this.checkedButton4.IsAutoSplitStretchGb = true;
            this.checkedButton4.IsChangeMvColor = false;
            this.checkedButton4.IsExternalPaint = false;
            this.checkedButton4.IsSetp = false;
            this.checkedButton4.LinkControlId = ((ushort)(0));
            this.checkedButton4.Location = new System.Drawing.Point(112, 306);
            this.checkedButton4.Margin = new System.Windows.Forms.Padding(4);
            this.checkedButton4.MyText = "SPL";
            this.checkedButton4.Name = "checkedButton4";
            this.checkedButton4.ShowCheckedPic = true;
            this.checkedButton4.ShowMyText = true;
            this.checkedButton4.ShowPic = true;
            this.checkedButton4.ShowRound = false;
            this.checkedButton4.ShowText = true;
            this.checkedButton4.Size = new System.Drawing.Size(75, 22);
            this.checkedButton4.TabIndex = 118;
            this.checkedButton4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkedButton4.TextHAlign = System.Drawing.StringAlignment.Center;
            this.checkedButton4.TextVAlign = System.Drawing.StringAlignment.Near;
            this.checkedButton4.UnCheckedBackPic = global::Ixdenex.app.Properties.Resources.AFC_UNSET5;
            this.checkedButton4.UnCheckedColor = System.Drawing.Color.DarkGray;
            this.checkedButton4.UnCheckText = null;
            this.checkedButton4.UnEnabledColor = System.Drawing.Color.DimGray;
            this.checkedButton4.UnEnabledColors = null;
            this.checkedButton4.UnEnablePic = global::Ixdenex.app.Properties.Resources.AFC_MIC3;
            this.checkedButton4.UnEnableText = null;
            // 
            // checkedButton7
            // 
            this.checkedButton7.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.checkedButton7.BackColor = System.Drawing.Color.Transparent;
            this.checkedButton7.Checked = false;
            this.checkedButton7.CheckedBackPic = global::Ixdenex.app.Properties.Resources.AFC_spk5;
            this.checkedButton7.CheckedColor = System.Drawing.Color.FromArgb(231, 217, 144);
            this.checkedButton7.CheckText = null;
            this.checkedButton7.ControlId = ((ushort)(0));
            this.checkedButton7.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkedButton7.DefaultColor = System.Drawing.Color.Red;
            this.checkedButton7.EnterColor = System.Drawing.Color.Gray;
            this.checkedButton7.Font = global::Ixdenex.bas.Manager.DevManager.GlobalFont;
            this.checkedButton7.ForeColor = System.Drawing.Color.Black;
            this.checkedButton7.ImageLeftRightSplitWidth = 5;
            this.checkedButton7.IsAutoSplitStretchGb = true;
            this.checkedButton7.IsChangeMvColor = false;
            this.checkedButton7.IsExternalPaint = false;
            this.checkedButton7.IsSetp = false;
            this.checkedButton7.LinkControlId = ((ushort)(0));
            this.checkedButton7.Location = new System.Drawing.Point(112, 275);
            this.checkedButton7.Margin = new System.Windows.Forms.Padding(4);
            this.checkedButton7.MyText = "AutoMixer";
            this.checkedButton7.Name = "checkedButton7";
            this.checkedButton7.ShowCheckedPic = true;
            this.checkedButton7.ShowMyText = true;
            this.checkedButton7.ShowPic = true;
            this.checkedButton7.ShowRound = false;
            this.checkedButton7.ShowText = true;
            this.checkedButton7.Size = new System.Drawing.Size(75, 22);
            this.checkedButton7.TabIndex = 120;
            this.checkedButton7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkedButton7.TextHAlign = System.Drawing.StringAlignment.Center;
            this.checkedButton7.TextVAlign = System.Drawing.StringAlignment.Near;
            this.checkedButton7.UnCheckedBackPic = global::Ixdenex.app.Properties.Resources.AFC_UNSET5;
            this.checkedButton7.UnCheckedColor = System.Drawing.Color.DarkGray;
            this.checkedButton7.UnCheckText = null;
            this.checkedButton7.UnEnabledColor = System.Drawing.Color.DimGray;
            this.checkedButton7.UnEnabledColors = null;
            this.checkedButton7.UnEnablePic = global::Ixdenex.app.Properties.Resources.AFC_MIC3;
            this.checkedButton7.UnEnableText = null;
            // 
            // checkedButton12
            // 
            this.checkedButton12.BackColor = System.Drawing.Color.Transparent;
            this.checkedButton12.Checked = false;
            this.checkedButton12.CheckedBackPic = global::Ixdenex.app.Properties.Resources.AFC_spk5;
            this.checkedButton12.CheckedColor = System.Drawing.Color.FromArgb(231, 217, 144);
            this.checkedButton12.CheckText = null;
            this.checkedButton12.ControlId = ((ushort)(0));
            this.checkedButton12.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkedButton12.DefaultColor = System.Drawing.Color.Red;
            this.checkedButton12.EnterColor = System.Drawing.Color.Gray;
            this.checkedButton12.Font = global::Ixdenex.bas.Manager.DevManager.GlobalFont;
            this.checkedButton12.ForeColor = System.Drawing.Color.Black;
            this.checkedButton12.ImageLeftRightSplitWidth = 5;
            this.checkedButton12.IsAutoSplitStretchGb = true;
            this.checkedButton12.IsChangeMvColor = false;
            this.checkedButton12.IsExternalPaint = false;
            this.checkedButton12.IsSetp = false;
            this.checkedButton12.LinkControlId = ((ushort)(0));
            this.checkedButton12.Location = new System.Drawing.Point(112, 276);
            this.checkedButton12.Margin = new System.Windows.Forms.Padding(4);
            this.checkedButton12.MyText = "Ducker";
            this.checkedButton12.Name = "checkedButton12";
            this.checkedButton12.ShowCheckedPic = true;
            this.checkedButton12.ShowMyText = true;
            this.checkedButton12.ShowPic = true;
            this.checkedButton12.ShowRound = false;
            this.checkedButton12.ShowText = true;
            this.checkedButton12.Size = new System.Drawing.Size(75, 22);
            this.checkedButton12.TabIndex = 119;
            this.checkedButton12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkedButton12.TextHAlign = System.Drawing.StringAlignment.Center;
            this.checkedButton12.TextVAlign = System.Drawing.StringAlignment.Near;
            this.checkedButton12.UnCheckedBackPic = global::Ixdenex.app.Properties.Resources.AFC_UNSET5;
            this.checkedButton12.UnCheckedColor = System.Drawing.Color.DarkGray;
            this.checkedButton12.UnCheckText = null;
            this.checkedButton12.UnEnabledColor = System.Drawing.Color.DimGray;
            this.checkedButton12.UnEnabledColors = null;
            this.checkedButton12.UnEnablePic = global::Ixdenex.app.Properties.Resources.AFC_MIC3;
            this.checkedButton12.UnEnableText = null;
            // 
            // comboBox_level
            // 
            this.comboBox_level.CheckedBackPic = ((System.Drawing.Image)(resources.GetObject("comboBox_level.CheckedBackPic")));
            this.comboBox_level.ControlId = ((ushort)(0));
            this.comboBox_level.DataSource = null;
            this.comboBox_level.DropDownSelectItem = null;
            this.comboBox_level.Font = global::Ixdenex.bas.Manager.DevManager.GlobalFont;
            this.comboBox_level.ForeColor = System.Drawing.Color.White;
            this.comboBox_level.IsExternalPaint = false;
            this.comboBox_level.IsSetp = false;
            this.comboBox_level.LinkControlId = ((ushort)(0));
            this.comboBox_level.ListBackColor = System.Drawing.Color.NavajoWhite;
            this.comboBox_level.ListItemHeight = 13;
            this.comboBox_level.Location = new System.Drawing.Point(617, 311);
            this.comboBox_level.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBox_level.MyText = "";
            this.comboBox_level.Name = "comboBox_level";
            this.comboBox_level.Size = new System.Drawing.Size(80, 20);
            this.comboBox_level.TabIndex = 123;
            this.comboBox_level.UnCheckedBackPic = ((System.Drawing.Image)(resources.GetObject("comboBox_level.UnCheckedBackPic")));
            this.comboBox_level.UnEnablePic = null;
            this.comboBox_level.Visible = false;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = global::Ixdenex.bas.Manager.DevManager.GlobalFont;
            this.label1.Location = new System.Drawing.Point(614, 285);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 17);
            this.label1.TabIndex = 121;
            this.label1.Text = "等级";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label1.Visible = false;
            // 
            // uPanel2
            // 
            this.uPanel2.Font = global::Ixdenex.bas.Manager.DevManager.GlobalFont;
            this.uPanel2.IsDisplay3DBorder = false;
            this.uPanel2.IsOpenSign = false;
            this.uPanel2.Location = new System.Drawing.Point(586, 30);
            this.uPanel2.Name = "uPanel2";
            this.uPanel2.PenBottomColor = System.Drawing.Color.FromArgb(24, 66, 99);
            this.uPanel2.PenLeftColor = System.Drawing.Color.FromArgb(24, 66, 99);
            this.uPanel2.PenRightColor = System.Drawing.Color.FromArgb(24, 66, 99);
            this.uPanel2.PenTopColor = System.Drawing.Color.FromArgb(24, 66, 99);
            this.uPanel2.PenWidth = 2F;
            this.uPanel2.Selected = false;
            this.uPanel2.ShowText = "";
            this.uPanel2.Size = new System.Drawing.Size(1, 321);
            this.uPanel2.TabIndex = 124;
            this.uPanel2.TBackColor = System.Drawing.Color.Transparent;
            this.uPanel2.UnEnabledColor = System.Drawing.Color.DimGray;
            this.uPanel2.Visible = false;
            // 
            // pnlLocalIn
            // 
            this.pnlLocalIn.Location = new System.Drawing.Point(8, 20);
            this.pnlLocalIn.Name = "pnlLocalIn";
            this.pnlLocalIn.Size = new System.Drawing.Size(112, 341);
            this.pnlLocalIn.TabIndex = 125;
            this.pnlLocalIn.Visible = false;
            // 
            // pnlLocalOut
            // 
            this.pnlLocalOut.Location = new System.Drawing.Point(754, 20);
            this.pnlLocalOut.Name = "pnlLocalOut";
            this.pnlLocalOut.Size = new System.Drawing.Size(112, 341);
            this.pnlLocalOut.TabIndex = 125;
            this.pnlLocalOut.Visible = false;
            // 
            // pnlRemoteIn
            // 
            this.pnlRemoteIn.Location = new System.Drawing.Point(295, 20);
            this.pnlRemoteIn.Name = "pnlRemoteIn";
            this.pnlRemoteIn.Size = new System.Drawing.Size(112, 341);
            this.pnlRemoteIn.TabIndex = 125;
            this.pnlRemoteIn.Visible = false;
            // 
            // label_DanteInput
            // 
            this.label_DanteInput.BackColor = System.Drawing.Color.FromArgb(9, 23, 38);
            this.label_DanteInput.Font = global::Ixdenex.bas.Manager.DevManager.GlobalFont;
            this.label_DanteInput.Location = new System.Drawing.Point(146, 131);
            this.label_DanteInput.Name = "label_DanteInput";
            this.label_DanteInput.Size = new System.Drawing.Size(87, 17);
            this.label_DanteInput.TabIndex = 101;
            this.label_DanteInput.Text = "输入";
            this.label_DanteInput.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlRemoteOut
            // 
            this.pnlRemoteOut.Location = new System.Drawing.Point(435, 20);
            this.pnlRemoteOut.Name = "pnlRemoteOut";
            this.pnlRemoteOut.Size = new System.Drawing.Size(112, 341);
            this.pnlRemoteOut.TabIndex = 125;
            this.pnlRemoteOut.Visible = false;
            // 
            // label_DanteOutput
            // 
            this.label_DanteOutput.BackColor = System.Drawing.Color.FromArgb(9, 23, 38);
            this.label_DanteOutput.Font = global::Ixdenex.bas.Manager.DevManager.GlobalFont;
            this.label_DanteOutput.Location = new System.Drawing.Point(160, 259);
            this.label_DanteOutput.Name = "label_DanteOutput";
            this.label_DanteOutput.Size = new System.Drawing.Size(87, 17);
            this.label_DanteOutput.TabIndex = 121;
            this.label_DanteOutput.Text = "输出";
            this.label_DanteOutput.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelLevel
            // 
            this.panelLevel.Controls.Add(this._lblAnsLevel);
            this.panelLevel.Controls.Add(this._comboBoxLevel);
            this.panelLevel.Location = new System.Drawing.Point(604, 20);
            this.panelLevel.Name = "panelLevel";
            this.panelLevel.Size = new System.Drawing.Size(124, 100);
            this.panelLevel.TabIndex = 132;
            // 
            // _lblAnsLevel
            // 
            this._lblAnsLevel.BackColor = System.Drawing.Color.Transparent;
            this._lblAnsLevel.Font = global::Ixdenex.bas.Manager.DevManager.GlobalFont;
            this._lblAnsLevel.Location = new System.Drawing.Point(24, 0);
            this._lblAnsLevel.Name = "_lblAnsLevel";
            this._lblAnsLevel.Size = new System.Drawing.Size(74, 17);
            this._lblAnsLevel.TabIndex = 125;
            this._lblAnsLevel.Text = "等级";
            this._lblAnsLevel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _comboBoxLevel
            // 
            this._comboBoxLevel.CheckedBackPic = global::Ixdenex.app.Properties.Resources.ComboBox_Unchecked_Sence;
            this._comboBoxLevel.ControlId = ((ushort)(0));
            this._comboBoxLevel.DataSource = null;
            this._comboBoxLevel.DropDownSelectItem = null;
            this._comboBoxLevel.Font = global::Ixdenex.bas.Manager.DevManager.GlobalFont;
            this._comboBoxLevel.ForeColor = System.Drawing.Color.White;
            this._comboBoxLevel.IsExternalPaint = false;
            this._comboBoxLevel.IsSetp = false;
            this._comboBoxLevel.LinkControlId = ((ushort)(0));
            this._comboBoxLevel.ListBackColor = System.Drawing.Color.Silver;
            this._comboBoxLevel.ListItemHeight = 13;
            this._comboBoxLevel.Location = new System.Drawing.Point(13, 26);
            this._comboBoxLevel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this._comboBoxLevel.MyText = "";
            this._comboBoxLevel.Name = "_comboBoxLevel";
            this._comboBoxLevel.Size = new System.Drawing.Size(106, 20);
            this._comboBoxLevel.TabIndex = 126;
            this._comboBoxLevel.UnCheckedBackPic = global::Ixdenex.app.Properties.Resources.ComboBox_Unchecked_Sence;
            this._comboBoxLevel.UnEnablePic = global::Ixdenex.app.Properties.Resources.ComboBox_Unable_Sence;
            // 
            // AfcMixerView
            // 
            this.BackColor = System.Drawing.Color.FromArgb(9, 23, 38);
            this.Controls.Add(this.label_DanteInput);
            this.Controls.Add(this.label_DanteOutput);
            this.Controls.Add(this.label_Out);
            this.Controls.Add(this.label_In);
            this.Controls.Add(this.panelLevel);
            this.Controls.Add(this.pnlRemoteOut);
            this.Controls.Add(this.pnlLocalOut);
            this.Controls.Add(this.pnlRemoteIn);
            this.Controls.Add(this.pnlLocalIn);
            this.Controls.Add(this.uPanel2);
            this.Controls.Add(this.comboBox_level);
            this.Controls.Add(this.uPanel1);
            this.Controls.Add(this.label1);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.IsShowTitle = true;
            this.Name = "AfcMixerView";
            this.Size = new System.Drawing.Size(1889, 365);
            this.Title = "AFC混音";
            this.panelLevel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label label_In;
        private System.Windows.Forms.Label label_Out;
        private global::Ixdenex.gui.UserControls.CheckedButton checkedButton4;
        private global::Ixdenex.gui.UserControls.CheckedButton checkedButton7;
        private global::Ixdenex.gui.UserControls.CheckedButton checkedButton12;
        private global::Ixdenex.gui.UserControls.UPanel uPanel1;
        private global::Ixdenex.gui.UserControls.ComboFormBox comboBox_level;
        private System.Windows.Forms.Label label1;
        private global::Ixdenex.gui.UserControls.UPanel uPanel2;
        private System.Windows.Forms.Panel pnlLocalIn;
        private System.Windows.Forms.Panel pnlLocalOut;
        private System.Windows.Forms.Panel pnlRemoteIn;
        private System.Windows.Forms.Label label_DanteInput;
        private System.Windows.Forms.Panel pnlRemoteOut;
        private System.Windows.Forms.Label label_DanteOutput;
        private System.Windows.Forms.Panel panelLevel;
        private System.Windows.Forms.Label _lblAnsLevel;
        private global::Ixdenex.gui.UserControls.ComboFormBox _comboBoxLevel;
    }
}

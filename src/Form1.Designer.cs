namespace EvdaRen.ElsaRenSDK.CameraArea
{
    partial class Form1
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.SplitBox = new System.Windows.Forms.SplitContainer();
            this.MessageBox = new EvdaRen.ElsaRenSDK.CameraArea.Component.MsgBox();
            this.SettingIconBox = new EvdaRen.ElsaRenSDK.CameraArea.Component.Icon();
            this.SaveBtn = new System.Windows.Forms.Button();
            this.CameraInfoLabel = new System.Windows.Forms.Label();
            this.CameraSelectBox = new EvdaRen.ElsaRenSDK.CameraArea.Component.DownSelectBox();
            this.NoneBtn = new System.Windows.Forms.Button();
            this.SettingView = new System.Windows.Forms.Panel();
            this.HostPortBox = new EvdaRen.ElsaRenSDK.CameraArea.Component.HostPort();
            this.CameraImageBox = new EvdaRen.ElsaRenSDK.CameraArea.Component.CameraImageBox();
            ((System.ComponentModel.ISupportInitialize)(this.SplitBox)).BeginInit();
            this.SplitBox.Panel1.SuspendLayout();
            this.SplitBox.Panel2.SuspendLayout();
            this.SplitBox.SuspendLayout();
            this.SettingView.SuspendLayout();
            this.SuspendLayout();
            // 
            // SplitBox
            // 
            this.SplitBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SplitBox.Location = new System.Drawing.Point(0, 0);
            this.SplitBox.Margin = new System.Windows.Forms.Padding(0);
            this.SplitBox.Name = "SplitBox";
            this.SplitBox.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SplitBox.Panel1
            // 
            this.SplitBox.Panel1.BackColor = System.Drawing.Color.Transparent;
            this.SplitBox.Panel1.Controls.Add(this.MessageBox);
            this.SplitBox.Panel1.Controls.Add(this.SettingIconBox);
            this.SplitBox.Panel1.Controls.Add(this.SaveBtn);
            this.SplitBox.Panel1.Controls.Add(this.CameraInfoLabel);
            this.SplitBox.Panel1.Controls.Add(this.CameraSelectBox);
            this.SplitBox.Panel1.Controls.Add(this.NoneBtn);
            this.SplitBox.Panel1MinSize = 80;
            // 
            // SplitBox.Panel2
            // 
            this.SplitBox.Panel2.BackColor = System.Drawing.Color.Transparent;
            this.SplitBox.Panel2.Controls.Add(this.SettingView);
            this.SplitBox.Panel2.Controls.Add(this.CameraImageBox);
            this.SplitBox.Panel2MinSize = 470;
            this.SplitBox.Size = new System.Drawing.Size(784, 561);
            this.SplitBox.SplitterDistance = 80;
            this.SplitBox.SplitterWidth = 2;
            this.SplitBox.TabIndex = 6;
            // 
            // MessageBox
            // 
            this.MessageBox.AutoEllipsis = true;
            this.MessageBox.BackColor = System.Drawing.Color.Transparent;
            this.MessageBox.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MessageBox.Location = new System.Drawing.Point(96, 2);
            this.MessageBox.Margin = new System.Windows.Forms.Padding(0);
            this.MessageBox.Name = "MessageBox";
            this.MessageBox.Size = new System.Drawing.Size(599, 28);
            this.MessageBox.TabIndex = 1;
            this.MessageBox.Text = "消息提示框";
            this.MessageBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SettingIconBox
            // 
            this.SettingIconBox.ActivateIcon = global::EvdaRen.ElsaRenSDK.CameraArea.Properties.Resources.setting_blue;
            this.SettingIconBox.BackColor = System.Drawing.Color.Transparent;
            this.SettingIconBox.BackgroundImage = global::EvdaRen.ElsaRenSDK.CameraArea.Properties.Resources.setting;
            this.SettingIconBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.SettingIconBox.Location = new System.Drawing.Point(376, 37);
            this.SettingIconBox.Margin = new System.Windows.Forms.Padding(0);
            this.SettingIconBox.Name = "SettingIconBox";
            this.SettingIconBox.NormalIcon = global::EvdaRen.ElsaRenSDK.CameraArea.Properties.Resources.setting;
            this.SettingIconBox.Size = new System.Drawing.Size(35, 35);
            this.SettingIconBox.TabIndex = 11;
            this.SettingIconBox.TabStop = false;
            this.SettingIconBox.Click += new System.EventHandler(this.SettingIconBox_Click);
            // 
            // SaveBtn
            // 
            this.SaveBtn.BackColor = System.Drawing.Color.DodgerBlue;
            this.SaveBtn.FlatAppearance.BorderSize = 0;
            this.SaveBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SaveBtn.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SaveBtn.ForeColor = System.Drawing.Color.White;
            this.SaveBtn.Location = new System.Drawing.Point(451, 30);
            this.SaveBtn.Margin = new System.Windows.Forms.Padding(0);
            this.SaveBtn.Name = "SaveBtn";
            this.SaveBtn.Size = new System.Drawing.Size(280, 50);
            this.SaveBtn.TabIndex = 9;
            this.SaveBtn.Text = "保存";
            this.SaveBtn.UseVisualStyleBackColor = false;
            this.SaveBtn.Click += new System.EventHandler(this.SaveBtn_Click);
            // 
            // CameraInfoLabel
            // 
            this.CameraInfoLabel.AutoSize = true;
            this.CameraInfoLabel.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CameraInfoLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.CameraInfoLabel.Location = new System.Drawing.Point(3, 2);
            this.CameraInfoLabel.Margin = new System.Windows.Forms.Padding(0);
            this.CameraInfoLabel.Name = "CameraInfoLabel";
            this.CameraInfoLabel.Size = new System.Drawing.Size(93, 20);
            this.CameraInfoLabel.TabIndex = 0;
            this.CameraInfoLabel.Text = "相机信息：无";
            // 
            // CameraSelectBox
            // 
            this.CameraSelectBox.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.CameraSelectBox.CausesValidation = false;
            this.CameraSelectBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.CameraSelectBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.CameraSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CameraSelectBox.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CameraSelectBox.FormattingEnabled = true;
            this.CameraSelectBox.ItemHeight = 44;
            this.CameraSelectBox.LightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(153)))), ((int)(((byte)(255)))));
            this.CameraSelectBox.Location = new System.Drawing.Point(53, 30);
            this.CameraSelectBox.Margin = new System.Windows.Forms.Padding(0);
            this.CameraSelectBox.Name = "CameraSelectBox";
            this.CameraSelectBox.Size = new System.Drawing.Size(280, 50);
            this.CameraSelectBox.TabIndex = 10;
            this.CameraSelectBox.DropDown += new System.EventHandler(this.CameraSelectBox_DropDown);
            this.CameraSelectBox.SelectedValueChanged += new System.EventHandler(this.CameraSelectBox_SelectedValueChanged);
            // 
            // NoneBtn
            // 
            this.NoneBtn.FlatAppearance.BorderSize = 0;
            this.NoneBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.NoneBtn.ForeColor = System.Drawing.Color.Transparent;
            this.NoneBtn.Location = new System.Drawing.Point(118, 46);
            this.NoneBtn.Margin = new System.Windows.Forms.Padding(0);
            this.NoneBtn.Name = "NoneBtn";
            this.NoneBtn.Size = new System.Drawing.Size(75, 23);
            this.NoneBtn.TabIndex = 12;
            this.NoneBtn.UseVisualStyleBackColor = true;
            // 
            // SettingView
            // 
            this.SettingView.BackColor = System.Drawing.Color.White;
            this.SettingView.Controls.Add(this.HostPortBox);
            this.SettingView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SettingView.Location = new System.Drawing.Point(0, 0);
            this.SettingView.Margin = new System.Windows.Forms.Padding(0);
            this.SettingView.Name = "SettingView";
            this.SettingView.Size = new System.Drawing.Size(784, 479);
            this.SettingView.TabIndex = 7;
            this.SettingView.Visible = false;
            // 
            // HostPortBox
            // 
            this.HostPortBox.BackColor = System.Drawing.Color.White;
            this.HostPortBox.Host = "";
            this.HostPortBox.Location = new System.Drawing.Point(170, 100);
            this.HostPortBox.Margin = new System.Windows.Forms.Padding(0);
            this.HostPortBox.Name = "HostPortBox";
            this.HostPortBox.Port = "";
            this.HostPortBox.Size = new System.Drawing.Size(444, 279);
            this.HostPortBox.TabIndex = 0;
            this.HostPortBox.ConfirmBtnClick += new EvdaRen.ElsaRenSDK.CameraArea.Component.HostPort.BtnClickHandle(this.HostPortBox_ConfirmBtnClick);
            this.HostPortBox.CancelBtnClick += new EvdaRen.ElsaRenSDK.CameraArea.Component.HostPort.BtnClickHandle(this.HostPortBox_CancelBtnClick);
            // 
            // CameraImageBox
            // 
            this.CameraImageBox.BackColor = System.Drawing.Color.White;
            this.CameraImageBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CameraImageBox.Image = null;
            this.CameraImageBox.ImageSize = new System.Drawing.Size(1920, 1080);
            this.CameraImageBox.Location = new System.Drawing.Point(0, 0);
            this.CameraImageBox.Margin = new System.Windows.Forms.Padding(0);
            this.CameraImageBox.MovePoints = new System.Drawing.Point[0];
            this.CameraImageBox.MovePointSize = ((uint)(50u));
            this.CameraImageBox.Name = "CameraImageBox";
            this.CameraImageBox.Size = new System.Drawing.Size(784, 480);
            this.CameraImageBox.TabIndex = 1;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.SplitBox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(800, 600);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "识别区域配置";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.SplitBox.Panel1.ResumeLayout(false);
            this.SplitBox.Panel1.PerformLayout();
            this.SplitBox.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitBox)).EndInit();
            this.SplitBox.ResumeLayout(false);
            this.SettingView.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.SplitContainer SplitBox;
        private System.Windows.Forms.Label CameraInfoLabel;
        private Component.DownSelectBox CameraSelectBox;
        private System.Windows.Forms.Button SaveBtn;
        private Component.Icon SettingIconBox;
        private System.Windows.Forms.Button NoneBtn;
        private System.Windows.Forms.Panel SettingView;
        private Component.HostPort HostPortBox;
        private Component.CameraImageBox CameraImageBox;
        private Component.MsgBox MessageBox;
        private delegate void LoadFunc();
    }
}

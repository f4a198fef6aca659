namespace Ber
{
    partial class ElektronikusUtalasForm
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
            this.labelFH1 = new System.Windows.Forms.Label();
            this.panel = new System.Windows.Forms.Panel();
            this.OsszegekButton = new System.Windows.Forms.Button();
            this.electraUnicreditRadioButton = new System.Windows.Forms.RadioButton();
            this.BontasChBox = new ChooseBox();
            this.BontasLabel = new System.Windows.Forms.Label();
            this.TelepHelyLabel = new System.Windows.Forms.Label();
            this.TelepHelyTextBox = new System.Windows.Forms.TextBox();
            this.OberbankRadioButton = new System.Windows.Forms.RadioButton();
            this.BizonylatszamLabel = new System.Windows.Forms.Label();
            this.BizonylatszamTextBox = new System.Windows.Forms.TextBox();
            this.MKBRadioButton = new System.Windows.Forms.RadioButton();
            this.CIBExcelRadioButton = new System.Windows.Forms.RadioButton();
            this.Citi2RadioButton = new System.Windows.Forms.RadioButton();
            this.CIBRadioButton = new System.Windows.Forms.RadioButton();
            this.CitiadioButton = new System.Windows.Forms.RadioButton();
            this.BBInternetRadioButton = new System.Windows.Forms.RadioButton();
            this.CommRadioButton = new System.Windows.Forms.RadioButton();
            this.MKBelectraCSRadioButton = new System.Windows.Forms.RadioButton();
            this.RafiRadioButton = new System.Windows.Forms.RadioButton();
            this.BBUzletiradioButton = new System.Windows.Forms.RadioButton();
            this.bolyRadioButton = new System.Windows.Forms.RadioButton();
            this.kifnapLabel = new System.Windows.Forms.Label();
            this.esedekesTextBox = new System.Windows.Forms.MaskedTextBox();
            this.OTP178RadioButton = new System.Windows.Forms.RadioButton();
            this.tagoltRadioButton = new System.Windows.Forms.RadioButton();
            this.electraCSRadioButton = new System.Windows.Forms.RadioButton();
            this.electraEDIFACTRadioButton = new System.Windows.Forms.RadioButton();
            this.OKButton = new System.Windows.Forms.Button();
            this.ProgbaGroupBox = new GroupBoxControl();
            this.programHelyeTextBox = new System.Windows.Forms.TextBox();
            this.progTallozButton = new System.Windows.Forms.Button();
            this.MegseButton = new System.Windows.Forms.Button();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderAll)).BeginInit();
            this.panel.SuspendLayout();
            this.ProgbaGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelFH1
            // 
            this.labelFH1.BackColor = System.Drawing.Color.Transparent;
            this.labelFH1.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelFH1.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelFH1.Location = new System.Drawing.Point(0, 0);
            this.labelFH1.Name = "labelFH1";
            this.labelFH1.Size = new System.Drawing.Size(620, 35);
            this.labelFH1.TabIndex = 0;
            this.labelFH1.Text = "Elektronikus banki utalás";
            this.labelFH1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel
            // 
            this.panel.BackColor = System.Drawing.Color.Transparent;
            this.panel.Controls.Add(this.OsszegekButton);
            this.panel.Controls.Add(this.electraUnicreditRadioButton);
            this.panel.Controls.Add(this.BontasChBox);
            this.panel.Controls.Add(this.BontasLabel);
            this.panel.Controls.Add(this.TelepHelyLabel);
            this.panel.Controls.Add(this.TelepHelyTextBox);
            this.panel.Controls.Add(this.OberbankRadioButton);
            this.panel.Controls.Add(this.BizonylatszamLabel);
            this.panel.Controls.Add(this.BizonylatszamTextBox);
            this.panel.Controls.Add(this.MKBRadioButton);
            this.panel.Controls.Add(this.CIBExcelRadioButton);
            this.panel.Controls.Add(this.Citi2RadioButton);
            this.panel.Controls.Add(this.CIBRadioButton);
            this.panel.Controls.Add(this.CitiadioButton);
            this.panel.Controls.Add(this.BBInternetRadioButton);
            this.panel.Controls.Add(this.CommRadioButton);
            this.panel.Controls.Add(this.MKBelectraCSRadioButton);
            this.panel.Controls.Add(this.RafiRadioButton);
            this.panel.Controls.Add(this.BBUzletiradioButton);
            this.panel.Controls.Add(this.bolyRadioButton);
            this.panel.Controls.Add(this.kifnapLabel);
            this.panel.Controls.Add(this.esedekesTextBox);
            this.panel.Controls.Add(this.OTP178RadioButton);
            this.panel.Controls.Add(this.tagoltRadioButton);
            this.panel.Controls.Add(this.electraCSRadioButton);
            this.panel.Controls.Add(this.electraEDIFACTRadioButton);
            this.panel.Controls.Add(this.OKButton);
            this.panel.Controls.Add(this.ProgbaGroupBox);
            this.panel.Controls.Add(this.MegseButton);
            this.panel.Location = new System.Drawing.Point(4, 38);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(604, 528);
            this.panel.TabIndex = 1;
            // 
            // OsszegekButton
            // 
            this.OsszegekButton.BackColor = System.Drawing.Color.Transparent;
            this.OsszegekButton.Location = new System.Drawing.Point(139, 492);
            this.OsszegekButton.Name = "OsszegekButton";
            this.OsszegekButton.Size = new System.Drawing.Size(329, 27);
            this.OsszegekButton.TabIndex = 55;
            this.OsszegekButton.Text = "Utalandó összegek megváltoztatása (Ctrl-M)";
            this.OsszegekButton.UseVisualStyleBackColor = false;
            this.OsszegekButton.Click += new System.EventHandler(this.OsszegekButton_Click);
            this.OsszegekButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OsszegekButton_KeyDown);
            // 
            // electraUnicreditRadioButton
            // 
            this.electraUnicreditRadioButton.AutoSize = true;
            this.electraUnicreditRadioButton.Enabled = false;
            this.electraUnicreditRadioButton.Location = new System.Drawing.Point(17, 166);
            this.electraUnicreditRadioButton.Name = "electraUnicreditRadioButton";
            this.electraUnicreditRadioButton.Size = new System.Drawing.Size(320, 20);
            this.electraUnicreditRadioButton.TabIndex = 6;
            this.electraUnicreditRadioButton.Text = "Electra (EDIFACT; .PAY) / pl. UniCredit Bank";
            this.electraUnicreditRadioButton.UseVisualStyleBackColor = true;
            // 
            // BontasChBox
            // 
            this.BontasChBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(255)))), ((int)(((byte)(205)))));
            this.BontasChBox.Erteke = ChooseBox.Ertekek.X;
            this.BontasChBox.Location = new System.Drawing.Point(367, 121);
            this.BontasChBox.MaxLength = 1;
            this.BontasChBox.Name = "BontasChBox";
            this.BontasChBox.Size = new System.Drawing.Size(19, 23);
            this.BontasChBox.TabIndex = 4;
            this.BontasChBox.Tag = "";
            this.BontasChBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.BontasChBox.ToolTipPosition = ChooseBox.TooltipElhelyezese.Lent;
            this.BontasChBox.ToolTipString = "X - ha a bankon belüli és kívüli tételek külön fájlba kerüljenek.";
            // 
            // BontasLabel
            // 
            this.BontasLabel.AutoSize = true;
            this.BontasLabel.Enabled = false;
            this.BontasLabel.Location = new System.Drawing.Point(306, 124);
            this.BontasLabel.Name = "BontasLabel";
            this.BontasLabel.Size = new System.Drawing.Size(59, 16);
            this.BontasLabel.TabIndex = 61;
            this.BontasLabel.Text = "Bontás:";
            // 
            // TelepHelyLabel
            // 
            this.TelepHelyLabel.AutoSize = true;
            this.TelepHelyLabel.Enabled = false;
            this.TelepHelyLabel.Location = new System.Drawing.Point(405, 124);
            this.TelepHelyLabel.Name = "TelepHelyLabel";
            this.TelepHelyLabel.Size = new System.Drawing.Size(77, 16);
            this.TelepHelyLabel.TabIndex = 60;
            this.TelepHelyLabel.Text = "Telephely:";
            // 
            // TelepHelyTextBox
            // 
            this.TelepHelyTextBox.Enabled = false;
            this.TelepHelyTextBox.Location = new System.Drawing.Point(490, 121);
            this.TelepHelyTextBox.MaxLength = 4;
            this.TelepHelyTextBox.Name = "TelepHelyTextBox";
            this.TelepHelyTextBox.Size = new System.Drawing.Size(53, 23);
            this.TelepHelyTextBox.TabIndex = 5;
            this.TelepHelyTextBox.Enter += new System.EventHandler(this.TelepHelyTextBox_Enter);
            // 
            // OberbankRadioButton
            // 
            this.OberbankRadioButton.AutoSize = true;
            this.OberbankRadioButton.Enabled = false;
            this.OberbankRadioButton.Location = new System.Drawing.Point(18, 430);
            this.OberbankRadioButton.Name = "OberbankRadioButton";
            this.OberbankRadioButton.Size = new System.Drawing.Size(137, 20);
            this.OberbankRadioButton.TabIndex = 18;
            this.OberbankRadioButton.Text = "Oberbank (.UNG)";
            this.OberbankRadioButton.UseVisualStyleBackColor = true;
            // 
            // BizonylatszamLabel
            // 
            this.BizonylatszamLabel.AutoSize = true;
            this.BizonylatszamLabel.Enabled = false;
            this.BizonylatszamLabel.Location = new System.Drawing.Point(375, 102);
            this.BizonylatszamLabel.Name = "BizonylatszamLabel";
            this.BizonylatszamLabel.Size = new System.Drawing.Size(106, 16);
            this.BizonylatszamLabel.TabIndex = 58;
            this.BizonylatszamLabel.Text = "Bizonylatszám:";
            // 
            // BizonylatszamTextBox
            // 
            this.BizonylatszamTextBox.Enabled = false;
            this.BizonylatszamTextBox.Location = new System.Drawing.Point(490, 99);
            this.BizonylatszamTextBox.MaxLength = 6;
            this.BizonylatszamTextBox.Name = "BizonylatszamTextBox";
            this.BizonylatszamTextBox.Size = new System.Drawing.Size(84, 23);
            this.BizonylatszamTextBox.TabIndex = 2;
            this.BizonylatszamTextBox.Enter += new System.EventHandler(this.BizonylatszamTextBox_Enter);
            // 
            // MKBRadioButton
            // 
            this.MKBRadioButton.AutoSize = true;
            this.MKBRadioButton.Enabled = false;
            this.MKBRadioButton.Location = new System.Drawing.Point(18, 408);
            this.MKBRadioButton.Name = "MKBRadioButton";
            this.MKBRadioButton.Size = new System.Drawing.Size(138, 20);
            this.MKBRadioButton.TabIndex = 17;
            this.MKBRadioButton.Text = "MKB Bank (.CSV)";
            this.MKBRadioButton.UseVisualStyleBackColor = true;
            // 
            // CIBExcelRadioButton
            // 
            this.CIBExcelRadioButton.AutoSize = true;
            this.CIBExcelRadioButton.Enabled = false;
            this.CIBExcelRadioButton.Location = new System.Drawing.Point(18, 386);
            this.CIBExcelRadioButton.Name = "CIBExcelRadioButton";
            this.CIBExcelRadioButton.Size = new System.Drawing.Size(215, 20);
            this.CIBExcelRadioButton.TabIndex = 16;
            this.CIBExcelRadioButton.Text = "CIB Bank (Ft átutalás; .XLS)";
            this.CIBExcelRadioButton.UseVisualStyleBackColor = true;
            // 
            // Citi2RadioButton
            // 
            this.Citi2RadioButton.AutoSize = true;
            this.Citi2RadioButton.Enabled = false;
            this.Citi2RadioButton.Location = new System.Drawing.Point(18, 342);
            this.Citi2RadioButton.Name = "Citi2RadioButton";
            this.Citi2RadioButton.Size = new System.Drawing.Size(163, 20);
            this.Citi2RadioButton.TabIndex = 14;
            this.Citi2RadioButton.Text = "Citibank (LCY; .TXT)";
            this.Citi2RadioButton.UseVisualStyleBackColor = true;
            // 
            // CIBRadioButton
            // 
            this.CIBRadioButton.AutoSize = true;
            this.CIBRadioButton.Enabled = false;
            this.CIBRadioButton.Location = new System.Drawing.Point(18, 364);
            this.CIBRadioButton.Name = "CIBRadioButton";
            this.CIBRadioButton.Size = new System.Drawing.Size(212, 20);
            this.CIBRadioButton.TabIndex = 15;
            this.CIBRadioButton.Text = "CIB Bank (Ft átutalás; .INP)";
            this.CIBRadioButton.UseVisualStyleBackColor = true;
            // 
            // CitiadioButton
            // 
            this.CitiadioButton.AutoSize = true;
            this.CitiadioButton.Enabled = false;
            this.CitiadioButton.Location = new System.Drawing.Point(18, 320);
            this.CitiadioButton.Name = "CitiadioButton";
            this.CitiadioButton.Size = new System.Drawing.Size(127, 20);
            this.CitiadioButton.TabIndex = 13;
            this.CitiadioButton.Text = "Citibank (.TXT)";
            this.CitiadioButton.UseVisualStyleBackColor = true;
            // 
            // BBInternetRadioButton
            // 
            this.BBInternetRadioButton.AutoSize = true;
            this.BBInternetRadioButton.Enabled = false;
            this.BBInternetRadioButton.Location = new System.Drawing.Point(18, 254);
            this.BBInternetRadioButton.Name = "BBInternetRadioButton";
            this.BBInternetRadioButton.Size = new System.Drawing.Size(274, 20);
            this.BBInternetRadioButton.TabIndex = 10;
            this.BBInternetRadioButton.Text = "Budapest Bank - Internetbank (.TXT)";
            this.BBInternetRadioButton.UseVisualStyleBackColor = true;
            // 
            // CommRadioButton
            // 
            this.CommRadioButton.AutoSize = true;
            this.CommRadioButton.Enabled = false;
            this.CommRadioButton.Location = new System.Drawing.Point(18, 298);
            this.CommRadioButton.Name = "CommRadioButton";
            this.CommRadioButton.Size = new System.Drawing.Size(165, 20);
            this.CommRadioButton.TabIndex = 12;
            this.CommRadioButton.Text = "Commerzbank (.UNG)";
            this.CommRadioButton.UseVisualStyleBackColor = true;
            // 
            // MKBelectraCSRadioButton
            // 
            this.MKBelectraCSRadioButton.AutoSize = true;
            this.MKBelectraCSRadioButton.Enabled = false;
            this.MKBelectraCSRadioButton.Location = new System.Drawing.Point(17, 144);
            this.MKBelectraCSRadioButton.Name = "MKBelectraCSRadioButton";
            this.MKBelectraCSRadioButton.Size = new System.Drawing.Size(291, 20);
            this.MKBelectraCSRadioButton.TabIndex = 5;
            this.MKBelectraCSRadioButton.Text = "Electra (CS-ÁTUTALÁS; .CAT) / pl. MKB";
            this.MKBelectraCSRadioButton.UseVisualStyleBackColor = true;
            // 
            // RafiRadioButton
            // 
            this.RafiRadioButton.AutoSize = true;
            this.RafiRadioButton.Enabled = false;
            this.RafiRadioButton.Location = new System.Drawing.Point(18, 276);
            this.RafiRadioButton.Name = "RafiRadioButton";
            this.RafiRadioButton.Size = new System.Drawing.Size(193, 20);
            this.RafiRadioButton.TabIndex = 11;
            this.RafiRadioButton.Text = "Raiffeisen Express (.TXT)";
            this.RafiRadioButton.UseVisualStyleBackColor = true;
            // 
            // BBUzletiradioButton
            // 
            this.BBUzletiradioButton.AutoSize = true;
            this.BBUzletiradioButton.Enabled = false;
            this.BBUzletiradioButton.Location = new System.Drawing.Point(18, 232);
            this.BBUzletiradioButton.Name = "BBUzletiradioButton";
            this.BBUzletiradioButton.Size = new System.Drawing.Size(285, 20);
            this.BBUzletiradioButton.TabIndex = 9;
            this.BBUzletiradioButton.Text = "Budapest Bank - Üzleti Terminál (.TXT)";
            this.BBUzletiradioButton.UseVisualStyleBackColor = true;
            // 
            // bolyRadioButton
            // 
            this.bolyRadioButton.AutoSize = true;
            this.bolyRadioButton.Enabled = false;
            this.bolyRadioButton.Location = new System.Drawing.Point(18, 210);
            this.bolyRadioButton.Name = "bolyRadioButton";
            this.bolyRadioButton.Size = new System.Drawing.Size(339, 20);
            this.bolyRadioButton.TabIndex = 8;
            this.bolyRadioButton.Text = "Takarékszövetkezet (.CSV) / pl. Bóly és Vidéke";
            this.bolyRadioButton.UseVisualStyleBackColor = true;
            // 
            // kifnapLabel
            // 
            this.kifnapLabel.AutoSize = true;
            this.kifnapLabel.BackColor = System.Drawing.Color.Transparent;
            this.kifnapLabel.Location = new System.Drawing.Point(299, 454);
            this.kifnapLabel.Name = "kifnapLabel";
            this.kifnapLabel.Size = new System.Drawing.Size(152, 16);
            this.kifnapLabel.TabIndex = 11;
            this.kifnapLabel.Text = "Esedékesség dátuma:";
            // 
            // esedekesTextBox
            // 
            this.esedekesTextBox.Enabled = false;
            this.esedekesTextBox.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.esedekesTextBox.Location = new System.Drawing.Point(459, 451);
            this.esedekesTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.esedekesTextBox.Mask = "0000\\.00\\.00";
            this.esedekesTextBox.Name = "esedekesTextBox";
            this.esedekesTextBox.Size = new System.Drawing.Size(90, 23);
            this.esedekesTextBox.TabIndex = 21;
            this.esedekesTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.esedekesTextBox_Validating);
            // 
            // OTP178RadioButton
            // 
            this.OTP178RadioButton.AutoSize = true;
            this.OTP178RadioButton.Enabled = false;
            this.OTP178RadioButton.Location = new System.Drawing.Point(18, 452);
            this.OTP178RadioButton.Name = "OTP178RadioButton";
            this.OTP178RadioButton.Size = new System.Drawing.Size(284, 20);
            this.OTP178RadioButton.TabIndex = 20;
            this.OTP178RadioButton.Text = "OTP csoportos utalás (178 byte; .291)";
            this.OTP178RadioButton.UseVisualStyleBackColor = true;
            this.OTP178RadioButton.CheckedChanged += new System.EventHandler(this.OTP178RadioButton_CheckedChanged);
            // 
            // tagoltRadioButton
            // 
            this.tagoltRadioButton.AutoSize = true;
            this.tagoltRadioButton.Enabled = false;
            this.tagoltRadioButton.Location = new System.Drawing.Point(17, 188);
            this.tagoltRadioButton.Name = "tagoltRadioButton";
            this.tagoltRadioButton.Size = new System.Drawing.Size(253, 20);
            this.tagoltRadioButton.TabIndex = 7;
            this.tagoltRadioButton.Text = "FHB Bank (tagolt formátum; .CSV)";
            this.tagoltRadioButton.UseVisualStyleBackColor = true;
            // 
            // electraCSRadioButton
            // 
            this.electraCSRadioButton.AutoSize = true;
            this.electraCSRadioButton.Enabled = false;
            this.electraCSRadioButton.Location = new System.Drawing.Point(17, 122);
            this.electraCSRadioButton.Name = "electraCSRadioButton";
            this.electraCSRadioButton.Size = new System.Drawing.Size(283, 20);
            this.electraCSRadioButton.TabIndex = 3;
            this.electraCSRadioButton.Text = "Electra (CS-ÁTUTALÁS; .121) / pl. CIB";
            this.electraCSRadioButton.UseVisualStyleBackColor = true;
            this.electraCSRadioButton.CheckedChanged += new System.EventHandler(this.electraCSRadioButton_CheckedChanged);
            // 
            // electraEDIFACTRadioButton
            // 
            this.electraEDIFACTRadioButton.AutoSize = true;
            this.electraEDIFACTRadioButton.Enabled = false;
            this.electraEDIFACTRadioButton.Location = new System.Drawing.Point(17, 100);
            this.electraEDIFACTRadioButton.Name = "electraEDIFACTRadioButton";
            this.electraEDIFACTRadioButton.Size = new System.Drawing.Size(288, 20);
            this.electraEDIFACTRadioButton.TabIndex = 1;
            this.electraEDIFACTRadioButton.Text = "Electra (EDIFACT; .HUF) / pl. K&&H, OTP";
            this.electraEDIFACTRadioButton.UseVisualStyleBackColor = true;
            this.electraEDIFACTRadioButton.CheckedChanged += new System.EventHandler(this.electraEDIFACTRadioButton_CheckedChanged);
            // 
            // OKButton
            // 
            this.OKButton.BackColor = System.Drawing.Color.Transparent;
            this.OKButton.Enabled = false;
            this.OKButton.Location = new System.Drawing.Point(484, 491);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(117, 28);
            this.OKButton.TabIndex = 56;
            this.OKButton.Text = "OK (Ctrl-Ent)";
            this.OKButton.UseVisualStyleBackColor = false;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // ProgbaGroupBox
            // 
            this.ProgbaGroupBox.BorderColor = System.Drawing.Color.Gray;
            this.ProgbaGroupBox.Controls.Add(this.programHelyeTextBox);
            this.ProgbaGroupBox.Controls.Add(this.progTallozButton);
            this.ProgbaGroupBox.GradientEndColor = System.Drawing.SystemColors.Control;
            this.ProgbaGroupBox.GradientStartColor = System.Drawing.Color.White;
            this.ProgbaGroupBox.HeaderBoxFill = false;
            this.ProgbaGroupBox.HeaderColor = System.Drawing.Color.LightCoral;
            this.ProgbaGroupBox.HeaderFont = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ProgbaGroupBox.HeaderMargin = new System.Drawing.Size(0, 0);
            this.ProgbaGroupBox.HeaderPosition = GroupBoxControl.HeaderPositioning.Left;
            this.ProgbaGroupBox.HeaderText = "Az export helye:";
            this.ProgbaGroupBox.Image = null;
            this.ProgbaGroupBox.ImageLocation = new System.Drawing.Point(4, 4);
            this.ProgbaGroupBox.IsInfoBox = false;
            this.ProgbaGroupBox.Location = new System.Drawing.Point(8, 3);
            this.ProgbaGroupBox.MinimumSize = new System.Drawing.Size(132, 2);
            this.ProgbaGroupBox.ModernStyle = true;
            this.ProgbaGroupBox.Name = "ProgbaGroupBox";
            this.ProgbaGroupBox.Size = new System.Drawing.Size(593, 90);
            this.ProgbaGroupBox.TabIndex = 0;
            // 
            // programHelyeTextBox
            // 
            this.programHelyeTextBox.Location = new System.Drawing.Point(6, 27);
            this.programHelyeTextBox.Name = "programHelyeTextBox";
            this.programHelyeTextBox.Size = new System.Drawing.Size(574, 23);
            this.programHelyeTextBox.TabIndex = 0;
            // 
            // progTallozButton
            // 
            this.progTallozButton.BackColor = System.Drawing.Color.Transparent;
            this.progTallozButton.Location = new System.Drawing.Point(463, 56);
            this.progTallozButton.Name = "progTallozButton";
            this.progTallozButton.Size = new System.Drawing.Size(117, 27);
            this.progTallozButton.TabIndex = 1;
            this.progTallozButton.Text = "Tallózás (T)";
            this.progTallozButton.UseVisualStyleBackColor = false;
            this.progTallozButton.Click += new System.EventHandler(this.progTallozButton_Click);
            // 
            // MegseButton
            // 
            this.MegseButton.BackColor = System.Drawing.Color.Transparent;
            this.MegseButton.Location = new System.Drawing.Point(8, 491);
            this.MegseButton.Name = "MegseButton";
            this.MegseButton.Size = new System.Drawing.Size(117, 28);
            this.MegseButton.TabIndex = 57;
            this.MegseButton.Text = "Kilép (Esc)";
            this.MegseButton.UseVisualStyleBackColor = false;
            this.MegseButton.Click += new System.EventHandler(this.MegseButton_Click);
            // 
            // ElektronikusUtalasForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(620, 578);
            this.Controls.Add(this.labelFH1);
            this.Controls.Add(this.panel);
            this.Megjelenites = OsForm.MegjelenitesiMod.Jobbrol;
            this.Name = "ElektronikusUtalasForm";
            this.Text = " ";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OsszegekButton_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderAll)).EndInit();
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.ProgbaGroupBox.ResumeLayout(false);
            this.ProgbaGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label labelFH1;
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.Button MegseButton;
        private System.Windows.Forms.Button progTallozButton;
        private System.Windows.Forms.TextBox programHelyeTextBox;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private GroupBoxControl ProgbaGroupBox;
        private System.Windows.Forms.RadioButton electraEDIFACTRadioButton;
        private System.Windows.Forms.RadioButton electraCSRadioButton;
        private System.Windows.Forms.RadioButton tagoltRadioButton;
        private System.Windows.Forms.RadioButton OTP178RadioButton;
        protected System.Windows.Forms.Label kifnapLabel;
        protected System.Windows.Forms.MaskedTextBox esedekesTextBox;
        private System.Windows.Forms.RadioButton bolyRadioButton;
        private System.Windows.Forms.RadioButton BBUzletiradioButton;
        private System.Windows.Forms.RadioButton RafiRadioButton;
        private System.Windows.Forms.RadioButton MKBelectraCSRadioButton;
        private System.Windows.Forms.RadioButton CommRadioButton;
        private System.Windows.Forms.RadioButton BBInternetRadioButton;
        private System.Windows.Forms.RadioButton CitiadioButton;
        private System.Windows.Forms.RadioButton CIBRadioButton;
        private System.Windows.Forms.RadioButton Citi2RadioButton;
        private System.Windows.Forms.RadioButton CIBExcelRadioButton;
        private System.Windows.Forms.RadioButton MKBRadioButton;
        private System.Windows.Forms.Label BizonylatszamLabel;
        private System.Windows.Forms.TextBox BizonylatszamTextBox;
        private System.Windows.Forms.RadioButton OberbankRadioButton;
        private System.Windows.Forms.Label TelepHelyLabel;
        private System.Windows.Forms.TextBox TelepHelyTextBox;
        private System.Windows.Forms.Label BontasLabel;
        private ChooseBox BontasChBox;
        private System.Windows.Forms.RadioButton electraUnicreditRadioButton;
        private System.Windows.Forms.Button OsszegekButton;
    }
}

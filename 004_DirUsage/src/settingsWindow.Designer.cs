namespace DirUsage {
    partial class settingsWindow {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.groupBoxGeneral = new System.Windows.Forms.GroupBox();
            this.labelRefreshTime = new System.Windows.Forms.Label();
            this.numericUpDownRefreshTime = new System.Windows.Forms.NumericUpDown();
            this.labelChooseDrive = new System.Windows.Forms.Label();
            this.comboBoxChooseDrive = new System.Windows.Forms.ComboBox();
            this.groupBoxAppearance = new System.Windows.Forms.GroupBox();
            this.numericUpDownZeroLevel = new System.Windows.Forms.NumericUpDown();
            this.labelZeroLevel = new System.Windows.Forms.Label();
            this.numericUpDownScaling = new System.Windows.Forms.NumericUpDown();
            this.labelImageScaling = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.groupBoxGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRefreshTime)).BeginInit();
            this.groupBoxAppearance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownZeroLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownScaling)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxGeneral
            // 
            this.groupBoxGeneral.Controls.Add(this.labelRefreshTime);
            this.groupBoxGeneral.Controls.Add(this.numericUpDownRefreshTime);
            this.groupBoxGeneral.Controls.Add(this.labelChooseDrive);
            this.groupBoxGeneral.Controls.Add(this.comboBoxChooseDrive);
            this.groupBoxGeneral.Location = new System.Drawing.Point(12, 12);
            this.groupBoxGeneral.Name = "groupBoxGeneral";
            this.groupBoxGeneral.Size = new System.Drawing.Size(268, 84);
            this.groupBoxGeneral.TabIndex = 0;
            this.groupBoxGeneral.TabStop = false;
            this.groupBoxGeneral.Text = "General";
            // 
            // labelRefreshTime
            // 
            this.labelRefreshTime.AutoSize = true;
            this.labelRefreshTime.Location = new System.Drawing.Point(6, 54);
            this.labelRefreshTime.Name = "labelRefreshTime";
            this.labelRefreshTime.Size = new System.Drawing.Size(87, 13);
            this.labelRefreshTime.TabIndex = 3;
            this.labelRefreshTime.Text = "Refresh interval :";
            // 
            // numericUpDownRefreshTime
            // 
            this.numericUpDownRefreshTime.Location = new System.Drawing.Point(141, 52);
            this.numericUpDownRefreshTime.Maximum = new decimal(new int[] {
            86400000,
            0,
            0,
            0});
            this.numericUpDownRefreshTime.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownRefreshTime.Name = "numericUpDownRefreshTime";
            this.numericUpDownRefreshTime.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownRefreshTime.TabIndex = 2;
            this.numericUpDownRefreshTime.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownRefreshTime.ValueChanged += new System.EventHandler(this.control_TextChanged);
            // 
            // labelChooseDrive
            // 
            this.labelChooseDrive.AutoSize = true;
            this.labelChooseDrive.Location = new System.Drawing.Point(6, 28);
            this.labelChooseDrive.Name = "labelChooseDrive";
            this.labelChooseDrive.Size = new System.Drawing.Size(75, 13);
            this.labelChooseDrive.TabIndex = 1;
            this.labelChooseDrive.Text = "Choose drive :";
            // 
            // comboBoxChooseDrive
            // 
            this.comboBoxChooseDrive.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxChooseDrive.FormattingEnabled = true;
            this.comboBoxChooseDrive.Location = new System.Drawing.Point(141, 25);
            this.comboBoxChooseDrive.Name = "comboBoxChooseDrive";
            this.comboBoxChooseDrive.Size = new System.Drawing.Size(121, 21);
            this.comboBoxChooseDrive.TabIndex = 0;
            this.comboBoxChooseDrive.TextChanged += new System.EventHandler(this.control_TextChanged);
            // 
            // groupBoxAppearance
            // 
            this.groupBoxAppearance.Controls.Add(this.numericUpDownZeroLevel);
            this.groupBoxAppearance.Controls.Add(this.labelZeroLevel);
            this.groupBoxAppearance.Controls.Add(this.numericUpDownScaling);
            this.groupBoxAppearance.Controls.Add(this.labelImageScaling);
            this.groupBoxAppearance.Location = new System.Drawing.Point(12, 102);
            this.groupBoxAppearance.Name = "groupBoxAppearance";
            this.groupBoxAppearance.Size = new System.Drawing.Size(268, 85);
            this.groupBoxAppearance.TabIndex = 1;
            this.groupBoxAppearance.TabStop = false;
            this.groupBoxAppearance.Text = "Appearance";
            // 
            // numericUpDownZeroLevel
            // 
            this.numericUpDownZeroLevel.Location = new System.Drawing.Point(141, 52);
            this.numericUpDownZeroLevel.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.numericUpDownZeroLevel.Minimum = new decimal(new int[] {
            2000,
            0,
            0,
            -2147483648});
            this.numericUpDownZeroLevel.Name = "numericUpDownZeroLevel";
            this.numericUpDownZeroLevel.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownZeroLevel.TabIndex = 4;
            this.numericUpDownZeroLevel.ValueChanged += new System.EventHandler(this.control_TextChanged);
            // 
            // labelZeroLevel
            // 
            this.labelZeroLevel.AutoSize = true;
            this.labelZeroLevel.Location = new System.Drawing.Point(6, 54);
            this.labelZeroLevel.Name = "labelZeroLevel";
            this.labelZeroLevel.Size = new System.Drawing.Size(60, 13);
            this.labelZeroLevel.TabIndex = 3;
            this.labelZeroLevel.Text = "Zero level :";
            // 
            // numericUpDownScaling
            // 
            this.numericUpDownScaling.DecimalPlaces = 2;
            this.numericUpDownScaling.Location = new System.Drawing.Point(141, 26);
            this.numericUpDownScaling.Name = "numericUpDownScaling";
            this.numericUpDownScaling.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownScaling.TabIndex = 2;
            this.numericUpDownScaling.ValueChanged += new System.EventHandler(this.control_TextChanged);
            // 
            // labelImageScaling
            // 
            this.labelImageScaling.AutoSize = true;
            this.labelImageScaling.Location = new System.Drawing.Point(6, 28);
            this.labelImageScaling.Name = "labelImageScaling";
            this.labelImageScaling.Size = new System.Drawing.Size(78, 13);
            this.labelImageScaling.TabIndex = 0;
            this.labelImageScaling.Text = "Image scaling :";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(205, 193);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(124, 193);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // settingsWindow
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(288, 222);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.groupBoxAppearance);
            this.Controls.Add(this.groupBoxGeneral);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "settingsWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Settings";
            this.groupBoxGeneral.ResumeLayout(false);
            this.groupBoxGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRefreshTime)).EndInit();
            this.groupBoxAppearance.ResumeLayout(false);
            this.groupBoxAppearance.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownZeroLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownScaling)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxGeneral;
        private System.Windows.Forms.Label labelChooseDrive;
        private System.Windows.Forms.ComboBox comboBoxChooseDrive;
        private System.Windows.Forms.GroupBox groupBoxAppearance;
        private System.Windows.Forms.Label labelImageScaling;
        private System.Windows.Forms.NumericUpDown numericUpDownScaling;
        private System.Windows.Forms.NumericUpDown numericUpDownRefreshTime;
        private System.Windows.Forms.NumericUpDown numericUpDownZeroLevel;
        private System.Windows.Forms.Label labelZeroLevel;
        private System.Windows.Forms.Label labelRefreshTime;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
    }
}

namespace gimbal
{
    partial class FormImuCalibration
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonResetGyroCal = new System.Windows.Forms.Button();
            this.buttonCalGyro = new System.Windows.Forms.Button();
            this.groupBoxCalGyro = new System.Windows.Forms.GroupBox();
            this.checkBoxGyroFinish = new System.Windows.Forms.CheckBox();
            this.groupBoxCalAccel = new System.Windows.Forms.GroupBox();
            this.checkBoxAccelFinishNZ = new System.Windows.Forms.CheckBox();
            this.checkBoxAccelFinishZ = new System.Windows.Forms.CheckBox();
            this.checkBoxAccelFinishNY = new System.Windows.Forms.CheckBox();
            this.checkBoxAccelFinishY = new System.Windows.Forms.CheckBox();
            this.checkBoxAccelFinishNX = new System.Windows.Forms.CheckBox();
            this.checkBoxAccelFinishX = new System.Windows.Forms.CheckBox();
            this.buttonResetAccelCal = new System.Windows.Forms.Button();
            this.buttonCalAccel = new System.Windows.Forms.Button();
            this.progressBarCalProgress = new System.Windows.Forms.ProgressBar();
            this.buttonWriteCalValue = new System.Windows.Forms.Button();
            this.groupBoxCalGyro.SuspendLayout();
            this.groupBoxCalAccel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonResetGyroCal
            // 
            this.buttonResetGyroCal.BackColor = System.Drawing.SystemColors.ControlLight;
            this.buttonResetGyroCal.FlatAppearance.BorderSize = 0;
            this.buttonResetGyroCal.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightSkyBlue;
            this.buttonResetGyroCal.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
            this.buttonResetGyroCal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonResetGyroCal.Location = new System.Drawing.Point(24, 54);
            this.buttonResetGyroCal.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.buttonResetGyroCal.Name = "buttonResetGyroCal";
            this.buttonResetGyroCal.Size = new System.Drawing.Size(102, 44);
            this.buttonResetGyroCal.TabIndex = 0;
            this.buttonResetGyroCal.Text = "Reset";
            this.buttonResetGyroCal.UseVisualStyleBackColor = false;
            this.buttonResetGyroCal.Click += new System.EventHandler(this.buttonResetGyroCal_Click);
            // 
            // buttonCalGyro
            // 
            this.buttonCalGyro.BackColor = System.Drawing.SystemColors.ControlLight;
            this.buttonCalGyro.FlatAppearance.BorderSize = 0;
            this.buttonCalGyro.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightSkyBlue;
            this.buttonCalGyro.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
            this.buttonCalGyro.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCalGyro.Location = new System.Drawing.Point(24, 156);
            this.buttonCalGyro.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.buttonCalGyro.Name = "buttonCalGyro";
            this.buttonCalGyro.Size = new System.Drawing.Size(102, 44);
            this.buttonCalGyro.TabIndex = 1;
            this.buttonCalGyro.Text = "Calibrate";
            this.buttonCalGyro.UseVisualStyleBackColor = false;
            this.buttonCalGyro.Click += new System.EventHandler(this.buttonCalGyro_Click);
            // 
            // groupBoxCalGyro
            // 
            this.groupBoxCalGyro.Controls.Add(this.checkBoxGyroFinish);
            this.groupBoxCalGyro.Controls.Add(this.buttonResetGyroCal);
            this.groupBoxCalGyro.Controls.Add(this.buttonCalGyro);
            this.groupBoxCalGyro.Location = new System.Drawing.Point(247, 14);
            this.groupBoxCalGyro.Name = "groupBoxCalGyro";
            this.groupBoxCalGyro.Size = new System.Drawing.Size(149, 237);
            this.groupBoxCalGyro.TabIndex = 1;
            this.groupBoxCalGyro.TabStop = false;
            this.groupBoxCalGyro.Text = "Gyroscope";
            // 
            // checkBoxGyroFinish
            // 
            this.checkBoxGyroFinish.AutoCheck = false;
            this.checkBoxGyroFinish.AutoSize = true;
            this.checkBoxGyroFinish.Enabled = false;
            this.checkBoxGyroFinish.Location = new System.Drawing.Point(35, 114);
            this.checkBoxGyroFinish.Name = "checkBoxGyroFinish";
            this.checkBoxGyroFinish.Size = new System.Drawing.Size(73, 27);
            this.checkBoxGyroFinish.TabIndex = 2;
            this.checkBoxGyroFinish.TabStop = false;
            this.checkBoxGyroFinish.Text = "Gyro";
            this.checkBoxGyroFinish.UseVisualStyleBackColor = true;
            this.checkBoxGyroFinish.EnabledChanged += new System.EventHandler(this.checkBoxGyroFinish_EnabledChanged);
            // 
            // groupBoxCalAccel
            // 
            this.groupBoxCalAccel.Controls.Add(this.checkBoxAccelFinishNZ);
            this.groupBoxCalAccel.Controls.Add(this.checkBoxAccelFinishZ);
            this.groupBoxCalAccel.Controls.Add(this.checkBoxAccelFinishNY);
            this.groupBoxCalAccel.Controls.Add(this.checkBoxAccelFinishY);
            this.groupBoxCalAccel.Controls.Add(this.checkBoxAccelFinishNX);
            this.groupBoxCalAccel.Controls.Add(this.checkBoxAccelFinishX);
            this.groupBoxCalAccel.Controls.Add(this.buttonResetAccelCal);
            this.groupBoxCalAccel.Controls.Add(this.buttonCalAccel);
            this.groupBoxCalAccel.Location = new System.Drawing.Point(12, 14);
            this.groupBoxCalAccel.Name = "groupBoxCalAccel";
            this.groupBoxCalAccel.Size = new System.Drawing.Size(229, 237);
            this.groupBoxCalAccel.TabIndex = 0;
            this.groupBoxCalAccel.TabStop = false;
            this.groupBoxCalAccel.Text = "Accelerometer";
            // 
            // checkBoxAccelFinishNZ
            // 
            this.checkBoxAccelFinishNZ.AutoCheck = false;
            this.checkBoxAccelFinishNZ.AutoSize = true;
            this.checkBoxAccelFinishNZ.Enabled = false;
            this.checkBoxAccelFinishNZ.Location = new System.Drawing.Point(25, 200);
            this.checkBoxAccelFinishNZ.Name = "checkBoxAccelFinishNZ";
            this.checkBoxAccelFinishNZ.Size = new System.Drawing.Size(48, 27);
            this.checkBoxAccelFinishNZ.TabIndex = 7;
            this.checkBoxAccelFinishNZ.TabStop = false;
            this.checkBoxAccelFinishNZ.Text = "Z-";
            this.checkBoxAccelFinishNZ.UseVisualStyleBackColor = true;
            this.checkBoxAccelFinishNZ.EnabledChanged += new System.EventHandler(this.checkBoxAccelFinishNZ_EnabledChanged);
            // 
            // checkBoxAccelFinishZ
            // 
            this.checkBoxAccelFinishZ.AutoCheck = false;
            this.checkBoxAccelFinishZ.AutoSize = true;
            this.checkBoxAccelFinishZ.Enabled = false;
            this.checkBoxAccelFinishZ.Location = new System.Drawing.Point(25, 166);
            this.checkBoxAccelFinishZ.Name = "checkBoxAccelFinishZ";
            this.checkBoxAccelFinishZ.Size = new System.Drawing.Size(47, 27);
            this.checkBoxAccelFinishZ.TabIndex = 6;
            this.checkBoxAccelFinishZ.TabStop = false;
            this.checkBoxAccelFinishZ.Text = "Z ";
            this.checkBoxAccelFinishZ.UseVisualStyleBackColor = true;
            this.checkBoxAccelFinishZ.EnabledChanged += new System.EventHandler(this.checkBoxAccelFinishZ_EnabledChanged);
            // 
            // checkBoxAccelFinishNY
            // 
            this.checkBoxAccelFinishNY.AutoCheck = false;
            this.checkBoxAccelFinishNY.AutoSize = true;
            this.checkBoxAccelFinishNY.Enabled = false;
            this.checkBoxAccelFinishNY.Location = new System.Drawing.Point(25, 132);
            this.checkBoxAccelFinishNY.Name = "checkBoxAccelFinishNY";
            this.checkBoxAccelFinishNY.Size = new System.Drawing.Size(48, 27);
            this.checkBoxAccelFinishNY.TabIndex = 5;
            this.checkBoxAccelFinishNY.TabStop = false;
            this.checkBoxAccelFinishNY.Text = "Y-";
            this.checkBoxAccelFinishNY.UseVisualStyleBackColor = true;
            this.checkBoxAccelFinishNY.EnabledChanged += new System.EventHandler(this.checkBoxAccelFinishNY_EnabledChanged);
            // 
            // checkBoxAccelFinishY
            // 
            this.checkBoxAccelFinishY.AutoCheck = false;
            this.checkBoxAccelFinishY.AutoSize = true;
            this.checkBoxAccelFinishY.Enabled = false;
            this.checkBoxAccelFinishY.Location = new System.Drawing.Point(25, 98);
            this.checkBoxAccelFinishY.Name = "checkBoxAccelFinishY";
            this.checkBoxAccelFinishY.Size = new System.Drawing.Size(49, 27);
            this.checkBoxAccelFinishY.TabIndex = 4;
            this.checkBoxAccelFinishY.TabStop = false;
            this.checkBoxAccelFinishY.Text = "Y ";
            this.checkBoxAccelFinishY.UseVisualStyleBackColor = true;
            this.checkBoxAccelFinishY.EnabledChanged += new System.EventHandler(this.checkBoxAccelFinishY_EnabledChanged);
            // 
            // checkBoxAccelFinishNX
            // 
            this.checkBoxAccelFinishNX.AutoCheck = false;
            this.checkBoxAccelFinishNX.AutoSize = true;
            this.checkBoxAccelFinishNX.BackColor = System.Drawing.SystemColors.Control;
            this.checkBoxAccelFinishNX.Enabled = false;
            this.checkBoxAccelFinishNX.Location = new System.Drawing.Point(25, 64);
            this.checkBoxAccelFinishNX.Name = "checkBoxAccelFinishNX";
            this.checkBoxAccelFinishNX.Size = new System.Drawing.Size(49, 27);
            this.checkBoxAccelFinishNX.TabIndex = 3;
            this.checkBoxAccelFinishNX.TabStop = false;
            this.checkBoxAccelFinishNX.Text = "X-";
            this.checkBoxAccelFinishNX.UseVisualStyleBackColor = false;
            this.checkBoxAccelFinishNX.EnabledChanged += new System.EventHandler(this.checkBoxAccelFinishNX_EnabledChanged);
            // 
            // checkBoxAccelFinishX
            // 
            this.checkBoxAccelFinishX.AutoCheck = false;
            this.checkBoxAccelFinishX.AutoSize = true;
            this.checkBoxAccelFinishX.BackColor = System.Drawing.SystemColors.Control;
            this.checkBoxAccelFinishX.Enabled = false;
            this.checkBoxAccelFinishX.Location = new System.Drawing.Point(25, 30);
            this.checkBoxAccelFinishX.Name = "checkBoxAccelFinishX";
            this.checkBoxAccelFinishX.Size = new System.Drawing.Size(48, 27);
            this.checkBoxAccelFinishX.TabIndex = 2;
            this.checkBoxAccelFinishX.TabStop = false;
            this.checkBoxAccelFinishX.Text = "X ";
            this.checkBoxAccelFinishX.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.checkBoxAccelFinishX.UseVisualStyleBackColor = false;
            this.checkBoxAccelFinishX.EnabledChanged += new System.EventHandler(this.checkBoxAccelFinishX_EnabledChanged);
            // 
            // buttonResetAccelCal
            // 
            this.buttonResetAccelCal.BackColor = System.Drawing.SystemColors.ControlLight;
            this.buttonResetAccelCal.FlatAppearance.BorderSize = 0;
            this.buttonResetAccelCal.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightSkyBlue;
            this.buttonResetAccelCal.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
            this.buttonResetAccelCal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonResetAccelCal.Location = new System.Drawing.Point(106, 54);
            this.buttonResetAccelCal.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.buttonResetAccelCal.Name = "buttonResetAccelCal";
            this.buttonResetAccelCal.Size = new System.Drawing.Size(102, 44);
            this.buttonResetAccelCal.TabIndex = 0;
            this.buttonResetAccelCal.Text = "Reset";
            this.buttonResetAccelCal.UseVisualStyleBackColor = false;
            this.buttonResetAccelCal.Click += new System.EventHandler(this.buttonResetAccelCal_Click);
            // 
            // buttonCalAccel
            // 
            this.buttonCalAccel.BackColor = System.Drawing.SystemColors.ControlLight;
            this.buttonCalAccel.FlatAppearance.BorderSize = 0;
            this.buttonCalAccel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightSkyBlue;
            this.buttonCalAccel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
            this.buttonCalAccel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCalAccel.Location = new System.Drawing.Point(106, 156);
            this.buttonCalAccel.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.buttonCalAccel.Name = "buttonCalAccel";
            this.buttonCalAccel.Size = new System.Drawing.Size(102, 44);
            this.buttonCalAccel.TabIndex = 1;
            this.buttonCalAccel.Text = "Calibrate";
            this.buttonCalAccel.UseVisualStyleBackColor = false;
            this.buttonCalAccel.Click += new System.EventHandler(this.buttonCalAccel_Click);
            // 
            // progressBarCalProgress
            // 
            this.progressBarCalProgress.BackColor = System.Drawing.SystemColors.ControlLight;
            this.progressBarCalProgress.Location = new System.Drawing.Point(12, 264);
            this.progressBarCalProgress.Name = "progressBarCalProgress";
            this.progressBarCalProgress.Size = new System.Drawing.Size(273, 31);
            this.progressBarCalProgress.Step = 2;
            this.progressBarCalProgress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBarCalProgress.TabIndex = 2;
            // 
            // buttonWriteCalValue
            // 
            this.buttonWriteCalValue.BackColor = System.Drawing.SystemColors.ControlLight;
            this.buttonWriteCalValue.FlatAppearance.BorderSize = 0;
            this.buttonWriteCalValue.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightSkyBlue;
            this.buttonWriteCalValue.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
            this.buttonWriteCalValue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonWriteCalValue.Location = new System.Drawing.Point(294, 259);
            this.buttonWriteCalValue.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.buttonWriteCalValue.Name = "buttonWriteCalValue";
            this.buttonWriteCalValue.Size = new System.Drawing.Size(102, 44);
            this.buttonWriteCalValue.TabIndex = 2;
            this.buttonWriteCalValue.Text = "WRITE";
            this.buttonWriteCalValue.UseVisualStyleBackColor = false;
            this.buttonWriteCalValue.Click += new System.EventHandler(this.buttonWriteCalValue_Click);
            // 
            // FormImuCalibration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 23F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(409, 314);
            this.Controls.Add(this.buttonWriteCalValue);
            this.Controls.Add(this.groupBoxCalAccel);
            this.Controls.Add(this.groupBoxCalGyro);
            this.Controls.Add(this.progressBarCalProgress);
            this.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormImuCalibration";
            this.Text = "ImuCalibration";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormImuCalibration_FormClosing);
            this.groupBoxCalGyro.ResumeLayout(false);
            this.groupBoxCalGyro.PerformLayout();
            this.groupBoxCalAccel.ResumeLayout(false);
            this.groupBoxCalAccel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button buttonResetGyroCal;
        private System.Windows.Forms.Button buttonCalGyro;
        private System.Windows.Forms.GroupBox groupBoxCalGyro;
        private System.Windows.Forms.GroupBox groupBoxCalAccel;
        private System.Windows.Forms.ProgressBar progressBarCalProgress;
        private System.Windows.Forms.Button buttonResetAccelCal;
        private System.Windows.Forms.Button buttonCalAccel;
        private System.Windows.Forms.CheckBox checkBoxAccelFinishX;
        private System.Windows.Forms.CheckBox checkBoxAccelFinishNZ;
        private System.Windows.Forms.CheckBox checkBoxAccelFinishZ;
        private System.Windows.Forms.CheckBox checkBoxAccelFinishNY;
        private System.Windows.Forms.CheckBox checkBoxAccelFinishY;
        private System.Windows.Forms.CheckBox checkBoxAccelFinishNX;
        private System.Windows.Forms.Button buttonWriteCalValue;
        private System.Windows.Forms.CheckBox checkBoxGyroFinish;
    }
}

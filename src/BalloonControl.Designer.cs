namespace ComicsEditor
{
    partial class BalloonControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStripBalloon = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonBalloonSelect = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonBalloonFill = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonBalloonIncludeRect = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonBalloonExcludeRect = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonBalloonIncludeCircle = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonBalloonExcludeCircle = new System.Windows.Forms.ToolStripButton();
            this.panelBalloonCircle = new System.Windows.Forms.Panel();
            this.numericBalloonRadius = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.panelBalloonFill = new System.Windows.Forms.Panel();
            this.checkFillRestrict = new System.Windows.Forms.CheckBox();
            this.numericBalloonFillThreshold = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.listBoxBalloons = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.trackBarSmooth = new System.Windows.Forms.TrackBar();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.trackBarStep = new System.Windows.Forms.TrackBar();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.labelFill = new System.Windows.Forms.Label();
            this.labelStroke = new System.Windows.Forms.Label();
            this.numericStroke = new System.Windows.Forms.NumericUpDown();
            this.checkBoxFill = new System.Windows.Forms.CheckBox();
            this.checkBoxStroke = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.numericFillOpacity = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.numericStrokeOpacity = new System.Windows.Forms.NumericUpDown();
            this.toolStripBalloon.SuspendLayout();
            this.panelBalloonCircle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericBalloonRadius)).BeginInit();
            this.panelBalloonFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericBalloonFillThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarSmooth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarStep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericStroke)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericFillOpacity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericStrokeOpacity)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripBalloon
            // 
            this.toolStripBalloon.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonBalloonSelect,
            this.toolStripButtonBalloonFill,
            this.toolStripButtonBalloonIncludeRect,
            this.toolStripButtonBalloonExcludeRect,
            this.toolStripButtonBalloonIncludeCircle,
            this.toolStripButtonBalloonExcludeCircle});
            this.toolStripBalloon.Location = new System.Drawing.Point(0, 0);
            this.toolStripBalloon.Name = "toolStripBalloon";
            this.toolStripBalloon.Size = new System.Drawing.Size(206, 25);
            this.toolStripBalloon.TabIndex = 3;
            this.toolStripBalloon.Text = "toolStrip2";
            // 
            // toolStripButtonBalloonSelect
            // 
            this.toolStripButtonBalloonSelect.CheckOnClick = true;
            this.toolStripButtonBalloonSelect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonBalloonSelect.Image = global::ComicsEditor.Properties.Resources.BalloonSelect;
            this.toolStripButtonBalloonSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonBalloonSelect.Name = "toolStripButtonBalloonSelect";
            this.toolStripButtonBalloonSelect.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonBalloonSelect.Text = "toolStripButton1";
            this.toolStripButtonBalloonSelect.CheckedChanged += new System.EventHandler(this.toolStripButtonBalloonSelect_CheckedChanged);
            // 
            // toolStripButtonBalloonFill
            // 
            this.toolStripButtonBalloonFill.CheckOnClick = true;
            this.toolStripButtonBalloonFill.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonBalloonFill.Image = global::ComicsEditor.Properties.Resources.BalloonFill;
            this.toolStripButtonBalloonFill.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonBalloonFill.Name = "toolStripButtonBalloonFill";
            this.toolStripButtonBalloonFill.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonBalloonFill.Text = "toolStripButton1";
            this.toolStripButtonBalloonFill.CheckedChanged += new System.EventHandler(this.toolStripButtonBalloonFill_CheckedChanged);
            // 
            // toolStripButtonBalloonIncludeRect
            // 
            this.toolStripButtonBalloonIncludeRect.CheckOnClick = true;
            this.toolStripButtonBalloonIncludeRect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonBalloonIncludeRect.Image = global::ComicsEditor.Properties.Resources.BalloonIncludeRect;
            this.toolStripButtonBalloonIncludeRect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonBalloonIncludeRect.Name = "toolStripButtonBalloonIncludeRect";
            this.toolStripButtonBalloonIncludeRect.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonBalloonIncludeRect.Text = "toolStripButton1";
            this.toolStripButtonBalloonIncludeRect.CheckedChanged += new System.EventHandler(this.toolStripButtonBalloonIncludeRect_CheckedChanged);
            // 
            // toolStripButtonBalloonExcludeRect
            // 
            this.toolStripButtonBalloonExcludeRect.CheckOnClick = true;
            this.toolStripButtonBalloonExcludeRect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonBalloonExcludeRect.Image = global::ComicsEditor.Properties.Resources.BalloonExcludeRect;
            this.toolStripButtonBalloonExcludeRect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonBalloonExcludeRect.Name = "toolStripButtonBalloonExcludeRect";
            this.toolStripButtonBalloonExcludeRect.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonBalloonExcludeRect.Text = "toolStripButton2";
            this.toolStripButtonBalloonExcludeRect.CheckedChanged += new System.EventHandler(this.toolStripButtonBalloonExcludeRect_CheckedChanged);
            // 
            // toolStripButtonBalloonIncludeCircle
            // 
            this.toolStripButtonBalloonIncludeCircle.CheckOnClick = true;
            this.toolStripButtonBalloonIncludeCircle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonBalloonIncludeCircle.Image = global::ComicsEditor.Properties.Resources.BalloonIncludeCircle;
            this.toolStripButtonBalloonIncludeCircle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonBalloonIncludeCircle.Name = "toolStripButtonBalloonIncludeCircle";
            this.toolStripButtonBalloonIncludeCircle.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonBalloonIncludeCircle.Text = "toolStripButton3";
            this.toolStripButtonBalloonIncludeCircle.CheckedChanged += new System.EventHandler(this.toolStripButtonBalloonIncludeCircle_CheckedChanged);
            // 
            // toolStripButtonBalloonExcludeCircle
            // 
            this.toolStripButtonBalloonExcludeCircle.CheckOnClick = true;
            this.toolStripButtonBalloonExcludeCircle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonBalloonExcludeCircle.Image = global::ComicsEditor.Properties.Resources.BalloonExcludeCircle;
            this.toolStripButtonBalloonExcludeCircle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonBalloonExcludeCircle.Name = "toolStripButtonBalloonExcludeCircle";
            this.toolStripButtonBalloonExcludeCircle.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonBalloonExcludeCircle.Text = "toolStripButton4";
            this.toolStripButtonBalloonExcludeCircle.CheckedChanged += new System.EventHandler(this.toolStripButtonBalloonExcludeCircle_CheckedChanged);
            // 
            // panelBalloonCircle
            // 
            this.panelBalloonCircle.Controls.Add(this.numericBalloonRadius);
            this.panelBalloonCircle.Controls.Add(this.label6);
            this.panelBalloonCircle.Location = new System.Drawing.Point(0, 28);
            this.panelBalloonCircle.Name = "panelBalloonCircle";
            this.panelBalloonCircle.Size = new System.Drawing.Size(206, 64);
            this.panelBalloonCircle.TabIndex = 4;
            this.panelBalloonCircle.Visible = false;
            // 
            // numericBalloonRadius
            // 
            this.numericBalloonRadius.Location = new System.Drawing.Point(63, 8);
            this.numericBalloonRadius.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericBalloonRadius.Name = "numericBalloonRadius";
            this.numericBalloonRadius.Size = new System.Drawing.Size(42, 20);
            this.numericBalloonRadius.TabIndex = 1;
            this.numericBalloonRadius.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericBalloonRadius.ValueChanged += new System.EventHandler(this.numericBalloonRadius_ValueChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(20, 10);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(43, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Radius:";
            // 
            // panelBalloonFill
            // 
            this.panelBalloonFill.Controls.Add(this.checkFillRestrict);
            this.panelBalloonFill.Controls.Add(this.numericBalloonFillThreshold);
            this.panelBalloonFill.Controls.Add(this.label5);
            this.panelBalloonFill.Location = new System.Drawing.Point(0, 28);
            this.panelBalloonFill.Name = "panelBalloonFill";
            this.panelBalloonFill.Size = new System.Drawing.Size(206, 64);
            this.panelBalloonFill.TabIndex = 2;
            this.panelBalloonFill.Visible = false;
            // 
            // checkFillRestrict
            // 
            this.checkFillRestrict.AutoSize = true;
            this.checkFillRestrict.Checked = true;
            this.checkFillRestrict.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkFillRestrict.Location = new System.Drawing.Point(11, 34);
            this.checkFillRestrict.Name = "checkFillRestrict";
            this.checkFillRestrict.Size = new System.Drawing.Size(147, 17);
            this.checkFillRestrict.TabIndex = 2;
            this.checkFillRestrict.Text = "Restrict to current balloon";
            this.checkFillRestrict.UseVisualStyleBackColor = true;
            this.checkFillRestrict.CheckedChanged += new System.EventHandler(this.checkFillRestrict_CheckedChanged);
            // 
            // numericBalloonFillThreshold
            // 
            this.numericBalloonFillThreshold.Location = new System.Drawing.Point(63, 8);
            this.numericBalloonFillThreshold.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericBalloonFillThreshold.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericBalloonFillThreshold.Name = "numericBalloonFillThreshold";
            this.numericBalloonFillThreshold.Size = new System.Drawing.Size(42, 20);
            this.numericBalloonFillThreshold.TabIndex = 1;
            this.numericBalloonFillThreshold.Value = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.numericBalloonFillThreshold.ValueChanged += new System.EventHandler(this.numericBalloonFillThreshold_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 10);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(57, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Threshold:";
            // 
            // listBoxBalloons
            // 
            this.listBoxBalloons.FormattingEnabled = true;
            this.listBoxBalloons.Location = new System.Drawing.Point(23, 125);
            this.listBoxBalloons.Name = "listBoxBalloons";
            this.listBoxBalloons.Size = new System.Drawing.Size(130, 108);
            this.listBoxBalloons.TabIndex = 7;
            this.listBoxBalloons.SelectedIndexChanged += new System.EventHandler(this.listBoxBalloons_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 109);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Balloons:";
            // 
            // buttonDelete
            // 
            this.buttonDelete.Location = new System.Drawing.Point(159, 210);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(21, 23);
            this.buttonDelete.TabIndex = 9;
            this.buttonDelete.Text = "X";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // trackBarSmooth
            // 
            this.trackBarSmooth.LargeChange = 2;
            this.trackBarSmooth.Location = new System.Drawing.Point(10, 367);
            this.trackBarSmooth.Maximum = 8;
            this.trackBarSmooth.Minimum = 1;
            this.trackBarSmooth.Name = "trackBarSmooth";
            this.trackBarSmooth.Size = new System.Drawing.Size(181, 45);
            this.trackBarSmooth.TabIndex = 10;
            this.trackBarSmooth.Value = 4;
            this.trackBarSmooth.ValueChanged += new System.EventHandler(this.trackBarSmooth_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(2, 351);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Smooth:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(2, 415);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 13);
            this.label3.TabIndex = 13;
            this.label3.Text = "Precision:";
            // 
            // trackBarStep
            // 
            this.trackBarStep.LargeChange = 2;
            this.trackBarStep.Location = new System.Drawing.Point(10, 431);
            this.trackBarStep.Maximum = 12;
            this.trackBarStep.Name = "trackBarStep";
            this.trackBarStep.Size = new System.Drawing.Size(181, 45);
            this.trackBarStep.TabIndex = 12;
            this.trackBarStep.Value = 10;
            this.trackBarStep.ValueChanged += new System.EventHandler(this.trackBarStep_ValueChanged);
            // 
            // labelFill
            // 
            this.labelFill.BackColor = System.Drawing.Color.White;
            this.labelFill.Location = new System.Drawing.Point(67, 253);
            this.labelFill.Name = "labelFill";
            this.labelFill.Size = new System.Drawing.Size(62, 23);
            this.labelFill.TabIndex = 15;
            this.labelFill.Click += new System.EventHandler(this.labelFill_Click);
            // 
            // labelStroke
            // 
            this.labelStroke.BackColor = System.Drawing.Color.Black;
            this.labelStroke.Location = new System.Drawing.Point(67, 286);
            this.labelStroke.Name = "labelStroke";
            this.labelStroke.Size = new System.Drawing.Size(62, 23);
            this.labelStroke.TabIndex = 17;
            this.labelStroke.Click += new System.EventHandler(this.labelStroke_Click);
            // 
            // numericStroke
            // 
            this.numericStroke.DecimalPlaces = 1;
            this.numericStroke.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericStroke.Location = new System.Drawing.Point(69, 315);
            this.numericStroke.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericStroke.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericStroke.Name = "numericStroke";
            this.numericStroke.Size = new System.Drawing.Size(42, 20);
            this.numericStroke.TabIndex = 18;
            this.numericStroke.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericStroke.ValueChanged += new System.EventHandler(this.numericStroke_ValueChanged);
            // 
            // checkBoxFill
            // 
            this.checkBoxFill.AutoSize = true;
            this.checkBoxFill.Location = new System.Drawing.Point(5, 253);
            this.checkBoxFill.Name = "checkBoxFill";
            this.checkBoxFill.Size = new System.Drawing.Size(41, 17);
            this.checkBoxFill.TabIndex = 19;
            this.checkBoxFill.Text = "Fill:";
            this.checkBoxFill.UseVisualStyleBackColor = true;
            this.checkBoxFill.CheckedChanged += new System.EventHandler(this.checkBoxFill_CheckedChanged);
            // 
            // checkBoxStroke
            // 
            this.checkBoxStroke.AutoSize = true;
            this.checkBoxStroke.Location = new System.Drawing.Point(5, 286);
            this.checkBoxStroke.Name = "checkBoxStroke";
            this.checkBoxStroke.Size = new System.Drawing.Size(60, 17);
            this.checkBoxStroke.TabIndex = 20;
            this.checkBoxStroke.Text = "Stroke:";
            this.checkBoxStroke.UseVisualStyleBackColor = true;
            this.checkBoxStroke.CheckedChanged += new System.EventHandler(this.checkBoxStroke_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(25, 317);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(38, 13);
            this.label4.TabIndex = 21;
            this.label4.Text = "Width:";
            // 
            // numericFillOpacity
            // 
            this.numericFillOpacity.Location = new System.Drawing.Point(135, 256);
            this.numericFillOpacity.Name = "numericFillOpacity";
            this.numericFillOpacity.Size = new System.Drawing.Size(42, 20);
            this.numericFillOpacity.TabIndex = 22;
            this.numericFillOpacity.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericFillOpacity.ValueChanged += new System.EventHandler(this.numericFillOpacity_ValueChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(176, 258);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(15, 13);
            this.label7.TabIndex = 23;
            this.label7.Text = "%";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(176, 291);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(15, 13);
            this.label8.TabIndex = 25;
            this.label8.Text = "%";
            // 
            // numericStrokeOpacity
            // 
            this.numericStrokeOpacity.Location = new System.Drawing.Point(135, 289);
            this.numericStrokeOpacity.Name = "numericStrokeOpacity";
            this.numericStrokeOpacity.Size = new System.Drawing.Size(42, 20);
            this.numericStrokeOpacity.TabIndex = 24;
            this.numericStrokeOpacity.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericStrokeOpacity.ValueChanged += new System.EventHandler(this.numericStrokeOpacity_ValueChanged);
            // 
            // BalloonControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label8);
            this.Controls.Add(this.numericStrokeOpacity);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.numericFillOpacity);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.checkBoxStroke);
            this.Controls.Add(this.checkBoxFill);
            this.Controls.Add(this.numericStroke);
            this.Controls.Add(this.labelStroke);
            this.Controls.Add(this.labelFill);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.trackBarStep);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.trackBarSmooth);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listBoxBalloons);
            this.Controls.Add(this.toolStripBalloon);
            this.Controls.Add(this.panelBalloonCircle);
            this.Controls.Add(this.panelBalloonFill);
            this.Name = "BalloonControl";
            this.Size = new System.Drawing.Size(206, 485);
            this.toolStripBalloon.ResumeLayout(false);
            this.toolStripBalloon.PerformLayout();
            this.panelBalloonCircle.ResumeLayout(false);
            this.panelBalloonCircle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericBalloonRadius)).EndInit();
            this.panelBalloonFill.ResumeLayout(false);
            this.panelBalloonFill.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericBalloonFillThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarSmooth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarStep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericStroke)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericFillOpacity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericStrokeOpacity)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStripBalloon;
        private System.Windows.Forms.ToolStripButton toolStripButtonBalloonSelect;
        private System.Windows.Forms.ToolStripButton toolStripButtonBalloonFill;
        private System.Windows.Forms.ToolStripButton toolStripButtonBalloonIncludeRect;
        private System.Windows.Forms.ToolStripButton toolStripButtonBalloonExcludeRect;
        private System.Windows.Forms.ToolStripButton toolStripButtonBalloonIncludeCircle;
        private System.Windows.Forms.ToolStripButton toolStripButtonBalloonExcludeCircle;
        private System.Windows.Forms.Panel panelBalloonCircle;
        private System.Windows.Forms.NumericUpDown numericBalloonRadius;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panelBalloonFill;
        private System.Windows.Forms.NumericUpDown numericBalloonFillThreshold;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.ListBox listBoxBalloons;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.TrackBar trackBarSmooth;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TrackBar trackBarStep;
        private System.Windows.Forms.ColorDialog colorDialog;
        private System.Windows.Forms.Label labelFill;
        private System.Windows.Forms.Label labelStroke;
        private System.Windows.Forms.NumericUpDown numericStroke;
        private System.Windows.Forms.CheckBox checkBoxFill;
        private System.Windows.Forms.CheckBox checkBoxStroke;
        private System.Windows.Forms.CheckBox checkFillRestrict;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numericFillOpacity;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown numericStrokeOpacity;
    }
}

namespace ComicsEditor
{
	partial class TextControl
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TextControl));
			this.toolStripFrame = new System.Windows.Forms.ToolStrip();
			this.toolStripButtonTextSelect = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonTextWrite = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonFonts = new System.Windows.Forms.ToolStripButton();
			this.listBoxTextAreas = new System.Windows.Forms.ListBox();
			this.label1 = new System.Windows.Forms.Label();
			this.buttonDelete = new System.Windows.Forms.Button();
			this.colorDialog = new System.Windows.Forms.ColorDialog();
			this.textBox = new System.Windows.Forms.TextBox();
			this.checkBoxStroke = new System.Windows.Forms.CheckBox();
			this.checkBoxFill = new System.Windows.Forms.CheckBox();
			this.numericStroke = new System.Windows.Forms.NumericUpDown();
			this.labelStroke = new System.Windows.Forms.Label();
			this.labelFill = new System.Windows.Forms.Label();
			this.comboFontName = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.numericFontSize = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.checkBoxBold = new System.Windows.Forms.CheckBox();
			this.checkBoxItalic = new System.Windows.Forms.CheckBox();
			this.label4 = new System.Windows.Forms.Label();
			this.comboMode = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.comboAlignment = new System.Windows.Forms.ComboBox();
			this.comboBaseline = new System.Windows.Forms.ComboBox();
			this.numericLineSpacing = new System.Windows.Forms.NumericUpDown();
			this.numericRotationDegrees = new System.Windows.Forms.NumericUpDown();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.numericStrokeOpacity = new System.Windows.Forms.NumericUpDown();
			this.label11 = new System.Windows.Forms.Label();
			this.numericFillOpacity = new System.Windows.Forms.NumericUpDown();
			this.label12 = new System.Windows.Forms.Label();
			this.comboType = new System.Windows.Forms.ComboBox();
			this.toolStripFrame.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericStroke)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericFontSize)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericLineSpacing)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericRotationDegrees)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericStrokeOpacity)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericFillOpacity)).BeginInit();
			this.SuspendLayout();
			// 
			// toolStripFrame
			// 
			this.toolStripFrame.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripButtonTextSelect,
			this.toolStripButtonTextWrite,
			this.toolStripSeparator1,
			this.toolStripButtonFonts});
			this.toolStripFrame.Location = new System.Drawing.Point(0, 0);
			this.toolStripFrame.Name = "toolStripFrame";
			this.toolStripFrame.Size = new System.Drawing.Size(206, 25);
			this.toolStripFrame.TabIndex = 3;
			this.toolStripFrame.Text = "toolStrip2";
			// 
			// toolStripButtonTextSelect
			// 
			this.toolStripButtonTextSelect.CheckOnClick = true;
			this.toolStripButtonTextSelect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonTextSelect.Image = global::ComicsEditor.Properties.Resources.BalloonSelect;
			this.toolStripButtonTextSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonTextSelect.Name = "toolStripButtonTextSelect";
			this.toolStripButtonTextSelect.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonTextSelect.Text = "toolStripButton1";
			this.toolStripButtonTextSelect.CheckedChanged += new System.EventHandler(this.toolStripButtonTextSelect_CheckedChanged);
			// 
			// toolStripButtonTextWrite
			// 
			this.toolStripButtonTextWrite.CheckOnClick = true;
			this.toolStripButtonTextWrite.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonTextWrite.Image = global::ComicsEditor.Properties.Resources.TextWrite;
			this.toolStripButtonTextWrite.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonTextWrite.Name = "toolStripButtonTextWrite";
			this.toolStripButtonTextWrite.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonTextWrite.Text = "toolStripButton1";
			this.toolStripButtonTextWrite.CheckedChanged += new System.EventHandler(this.toolStripButtonTextWrite_CheckedChanged);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripButtonFonts
			// 
			this.toolStripButtonFonts.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonFonts.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonFonts.Image")));
			this.toolStripButtonFonts.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonFonts.Name = "toolStripButtonFonts";
			this.toolStripButtonFonts.Size = new System.Drawing.Size(40, 22);
			this.toolStripButtonFonts.Text = "Fonts";
			this.toolStripButtonFonts.Click += new System.EventHandler(this.toolStripButtonFonts_Click);
			// 
			// listBoxTextAreas
			// 
			this.listBoxTextAreas.FormattingEnabled = true;
			this.listBoxTextAreas.Location = new System.Drawing.Point(23, 125);
			this.listBoxTextAreas.Name = "listBoxTextAreas";
			this.listBoxTextAreas.Size = new System.Drawing.Size(130, 108);
			this.listBoxTextAreas.TabIndex = 7;
			this.listBoxTextAreas.SelectedIndexChanged += new System.EventHandler(this.listBoxTextAreas_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 109);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(61, 13);
			this.label1.TabIndex = 8;
			this.label1.Text = "Text Areas:";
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
			// textBox
			// 
			this.textBox.Enabled = false;
			this.textBox.HideSelection = false;
			this.textBox.Location = new System.Drawing.Point(6, 258);
			this.textBox.Multiline = true;
			this.textBox.Name = "textBox";
			this.textBox.Size = new System.Drawing.Size(189, 88);
			this.textBox.TabIndex = 10;
			this.textBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			// 
			// checkBoxStroke
			// 
			this.checkBoxStroke.AutoSize = true;
			this.checkBoxStroke.Location = new System.Drawing.Point(5, 444);
			this.checkBoxStroke.Name = "checkBoxStroke";
			this.checkBoxStroke.Size = new System.Drawing.Size(60, 17);
			this.checkBoxStroke.TabIndex = 25;
			this.checkBoxStroke.Text = "Stroke:";
			this.checkBoxStroke.UseVisualStyleBackColor = true;
			this.checkBoxStroke.CheckedChanged += new System.EventHandler(this.checkBoxStroke_CheckedChanged);
			// 
			// checkBoxFill
			// 
			this.checkBoxFill.AutoSize = true;
			this.checkBoxFill.Checked = true;
			this.checkBoxFill.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxFill.Location = new System.Drawing.Point(5, 411);
			this.checkBoxFill.Name = "checkBoxFill";
			this.checkBoxFill.Size = new System.Drawing.Size(41, 17);
			this.checkBoxFill.TabIndex = 24;
			this.checkBoxFill.Text = "Fill:";
			this.checkBoxFill.UseVisualStyleBackColor = true;
			this.checkBoxFill.CheckedChanged += new System.EventHandler(this.checkBoxFill_CheckedChanged);
			// 
			// numericStroke
			// 
			this.numericStroke.DecimalPlaces = 1;
			this.numericStroke.Increment = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			this.numericStroke.Location = new System.Drawing.Point(70, 475);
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
			this.numericStroke.TabIndex = 23;
			this.numericStroke.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.numericStroke.ValueChanged += new System.EventHandler(this.numericStroke_ValueChanged);
			// 
			// labelStroke
			// 
			this.labelStroke.BackColor = System.Drawing.Color.Black;
			this.labelStroke.Location = new System.Drawing.Point(67, 444);
			this.labelStroke.Name = "labelStroke";
			this.labelStroke.Size = new System.Drawing.Size(62, 23);
			this.labelStroke.TabIndex = 22;
			this.labelStroke.Click += new System.EventHandler(this.labelStroke_Click);
			// 
			// labelFill
			// 
			this.labelFill.BackColor = System.Drawing.Color.Black;
			this.labelFill.Location = new System.Drawing.Point(67, 411);
			this.labelFill.Name = "labelFill";
			this.labelFill.Size = new System.Drawing.Size(62, 23);
			this.labelFill.TabIndex = 21;
			this.labelFill.Click += new System.EventHandler(this.labelFill_Click);
			// 
			// comboFontName
			// 
			this.comboFontName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboFontName.FormattingEnabled = true;
			this.comboFontName.Location = new System.Drawing.Point(38, 352);
			this.comboFontName.Name = "comboFontName";
			this.comboFontName.Size = new System.Drawing.Size(157, 21);
			this.comboFontName.TabIndex = 26;
			this.comboFontName.SelectedIndexChanged += new System.EventHandler(this.comboFontName_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(5, 360);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(34, 13);
			this.label2.TabIndex = 27;
			this.label2.Text = "Face:";
			// 
			// numericFontSize
			// 
			this.numericFontSize.Location = new System.Drawing.Point(38, 379);
			this.numericFontSize.Maximum = new decimal(new int[] {
			1000,
			0,
			0,
			0});
			this.numericFontSize.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.numericFontSize.Name = "numericFontSize";
			this.numericFontSize.Size = new System.Drawing.Size(42, 20);
			this.numericFontSize.TabIndex = 28;
			this.numericFontSize.Value = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.numericFontSize.ValueChanged += new System.EventHandler(this.numericFontSize_ValueChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(5, 381);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(30, 13);
			this.label3.TabIndex = 29;
			this.label3.Text = "Size:";
			// 
			// checkBoxBold
			// 
			this.checkBoxBold.AutoSize = true;
			this.checkBoxBold.Location = new System.Drawing.Point(95, 379);
			this.checkBoxBold.Name = "checkBoxBold";
			this.checkBoxBold.Size = new System.Drawing.Size(47, 17);
			this.checkBoxBold.TabIndex = 30;
			this.checkBoxBold.Text = "Bold";
			this.checkBoxBold.UseVisualStyleBackColor = true;
			this.checkBoxBold.CheckedChanged += new System.EventHandler(this.checkBoxBold_CheckedChanged);
			// 
			// checkBoxItalic
			// 
			this.checkBoxItalic.AutoSize = true;
			this.checkBoxItalic.Location = new System.Drawing.Point(147, 379);
			this.checkBoxItalic.Name = "checkBoxItalic";
			this.checkBoxItalic.Size = new System.Drawing.Size(48, 17);
			this.checkBoxItalic.TabIndex = 31;
			this.checkBoxItalic.Text = "Italic";
			this.checkBoxItalic.UseVisualStyleBackColor = true;
			this.checkBoxItalic.CheckedChanged += new System.EventHandler(this.checkBoxItalic_CheckedChanged);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(5, 510);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(37, 13);
			this.label4.TabIndex = 33;
			this.label4.Text = "Mode:";
			// 
			// comboMode
			// 
			this.comboMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboMode.FormattingEnabled = true;
			this.comboMode.Items.AddRange(new object[] {
			"left-to-right",
			"right-to-left",
			"top-to-bottom"});
			this.comboMode.Location = new System.Drawing.Point(70, 507);
			this.comboMode.Name = "comboMode";
			this.comboMode.Size = new System.Drawing.Size(107, 21);
			this.comboMode.TabIndex = 32;
			this.comboMode.SelectedIndexChanged += new System.EventHandler(this.comboMode_SelectedIndexChanged);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(5, 537);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(56, 13);
			this.label5.TabIndex = 34;
			this.label5.Text = "Alignment:";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(5, 564);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(50, 13);
			this.label6.TabIndex = 35;
			this.label6.Text = "Baseline:";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(5, 600);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(72, 13);
			this.label7.TabIndex = 36;
			this.label7.Text = "Line Spacing:";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(5, 626);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(50, 13);
			this.label8.TabIndex = 37;
			this.label8.Text = "Rotation:";
			// 
			// comboAlignment
			// 
			this.comboAlignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboAlignment.FormattingEnabled = true;
			this.comboAlignment.Items.AddRange(new object[] {
			"left",
			"center",
			"right"});
			this.comboAlignment.Location = new System.Drawing.Point(70, 534);
			this.comboAlignment.Name = "comboAlignment";
			this.comboAlignment.Size = new System.Drawing.Size(107, 21);
			this.comboAlignment.TabIndex = 38;
			this.comboAlignment.SelectedIndexChanged += new System.EventHandler(this.comboAlignment_SelectedIndexChanged);
			// 
			// comboBaseline
			// 
			this.comboBaseline.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBaseline.FormattingEnabled = true;
			this.comboBaseline.Items.AddRange(new object[] {
			"alphabetic",
			"middle",
			"text-before-edge",
			"text-after-edge"});
			this.comboBaseline.Location = new System.Drawing.Point(70, 561);
			this.comboBaseline.Name = "comboBaseline";
			this.comboBaseline.Size = new System.Drawing.Size(107, 21);
			this.comboBaseline.TabIndex = 39;
			this.comboBaseline.SelectedIndexChanged += new System.EventHandler(this.comboBaseline_SelectedIndexChanged);
			// 
			// numericLineSpacing
			// 
			this.numericLineSpacing.DecimalPlaces = 1;
			this.numericLineSpacing.Location = new System.Drawing.Point(83, 598);
			this.numericLineSpacing.Minimum = new decimal(new int[] {
			10,
			0,
			0,
			-2147483648});
			this.numericLineSpacing.Name = "numericLineSpacing";
			this.numericLineSpacing.Size = new System.Drawing.Size(42, 20);
			this.numericLineSpacing.TabIndex = 40;
			this.numericLineSpacing.ValueChanged += new System.EventHandler(this.numericLineSpacing_ValueChanged);
			// 
			// numericRotationDegrees
			// 
			this.numericRotationDegrees.DecimalPlaces = 1;
			this.numericRotationDegrees.Location = new System.Drawing.Point(83, 624);
			this.numericRotationDegrees.Maximum = new decimal(new int[] {
			180,
			0,
			0,
			0});
			this.numericRotationDegrees.Minimum = new decimal(new int[] {
			180,
			0,
			0,
			-2147483648});
			this.numericRotationDegrees.Name = "numericRotationDegrees";
			this.numericRotationDegrees.Size = new System.Drawing.Size(42, 20);
			this.numericRotationDegrees.TabIndex = 41;
			this.numericRotationDegrees.ValueChanged += new System.EventHandler(this.numericRotationDegrees_ValueChanged);
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(26, 477);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(38, 13);
			this.label9.TabIndex = 42;
			this.label9.Text = "Width:";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(176, 449);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(15, 13);
			this.label10.TabIndex = 46;
			this.label10.Text = "%";
			// 
			// numericStrokeOpacity
			// 
			this.numericStrokeOpacity.Location = new System.Drawing.Point(135, 447);
			this.numericStrokeOpacity.Name = "numericStrokeOpacity";
			this.numericStrokeOpacity.Size = new System.Drawing.Size(42, 20);
			this.numericStrokeOpacity.TabIndex = 45;
			this.numericStrokeOpacity.Value = new decimal(new int[] {
			100,
			0,
			0,
			0});
			this.numericStrokeOpacity.ValueChanged += new System.EventHandler(this.numericStrokeOpacity_ValueChanged);
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(176, 416);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(15, 13);
			this.label11.TabIndex = 44;
			this.label11.Text = "%";
			// 
			// numericFillOpacity
			// 
			this.numericFillOpacity.Location = new System.Drawing.Point(135, 414);
			this.numericFillOpacity.Name = "numericFillOpacity";
			this.numericFillOpacity.Size = new System.Drawing.Size(42, 20);
			this.numericFillOpacity.TabIndex = 43;
			this.numericFillOpacity.Value = new decimal(new int[] {
			100,
			0,
			0,
			0});
			this.numericFillOpacity.ValueChanged += new System.EventHandler(this.numericFillOpacity_ValueChanged);
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(5, 662);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(34, 13);
			this.label12.TabIndex = 48;
			this.label12.Text = "Type:";
			// 
			// comboType
			// 
			this.comboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboType.FormattingEnabled = true;
			this.comboType.Items.AddRange(new object[] {
			"",
			"Speech",
			"Narration",
			"Effect",
			"Action",
			"Comment"});
			this.comboType.Location = new System.Drawing.Point(70, 659);
			this.comboType.Name = "comboType";
			this.comboType.Size = new System.Drawing.Size(107, 21);
			this.comboType.TabIndex = 47;
			this.comboType.SelectedIndexChanged += new System.EventHandler(this.comboType_SelectedIndexChanged);
			// 
			// TextControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.label12);
			this.Controls.Add(this.comboType);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.numericStrokeOpacity);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.numericFillOpacity);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.comboFontName);
			this.Controls.Add(this.numericRotationDegrees);
			this.Controls.Add(this.numericLineSpacing);
			this.Controls.Add(this.comboBaseline);
			this.Controls.Add(this.comboAlignment);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.comboMode);
			this.Controls.Add(this.checkBoxItalic);
			this.Controls.Add(this.checkBoxBold);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.numericFontSize);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.checkBoxStroke);
			this.Controls.Add(this.checkBoxFill);
			this.Controls.Add(this.numericStroke);
			this.Controls.Add(this.labelStroke);
			this.Controls.Add(this.labelFill);
			this.Controls.Add(this.textBox);
			this.Controls.Add(this.buttonDelete);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.listBoxTextAreas);
			this.Controls.Add(this.toolStripFrame);
			this.Name = "TextControl";
			this.Size = new System.Drawing.Size(206, 710);
			this.toolStripFrame.ResumeLayout(false);
			this.toolStripFrame.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericStroke)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericFontSize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericLineSpacing)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericRotationDegrees)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericStrokeOpacity)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericFillOpacity)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.ToolStrip toolStripFrame;
		private System.Windows.Forms.ToolStripButton toolStripButtonTextSelect;
		private System.Windows.Forms.ToolStripButton toolStripButtonTextWrite;
		public System.Windows.Forms.ListBox listBoxTextAreas;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button buttonDelete;
		private System.Windows.Forms.ColorDialog colorDialog;
		private System.Windows.Forms.TextBox textBox;
		private System.Windows.Forms.CheckBox checkBoxStroke;
		private System.Windows.Forms.CheckBox checkBoxFill;
		private System.Windows.Forms.NumericUpDown numericStroke;
		private System.Windows.Forms.Label labelStroke;
		private System.Windows.Forms.Label labelFill;
		private System.Windows.Forms.ComboBox comboFontName;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.NumericUpDown numericFontSize;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.CheckBox checkBoxBold;
		private System.Windows.Forms.CheckBox checkBoxItalic;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox comboMode;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.ComboBox comboAlignment;
		private System.Windows.Forms.ComboBox comboBaseline;
		private System.Windows.Forms.NumericUpDown numericLineSpacing;
		private System.Windows.Forms.NumericUpDown numericRotationDegrees;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.NumericUpDown numericStrokeOpacity;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.NumericUpDown numericFillOpacity;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton toolStripButtonFonts;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.ComboBox comboType;
	}
}

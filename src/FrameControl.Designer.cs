namespace ComicsEditor {
	partial class FrameControl {
		/// <summary> 
		/// Обязательная переменная конструктора.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Освободить все используемые ресурсы.
		/// </summary>
		/// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Код, автоматически созданный конструктором компонентов

		/// <summary> 
		/// Требуемый метод для поддержки конструктора — не изменяйте 
		/// содержимое этого метода с помощью редактора кода.
		/// </summary>
		private void InitializeComponent() {
			this.toolStripFrame = new System.Windows.Forms.ToolStrip();
			this.toolStripButtonFrameSelect = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonFrameDraw = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonFrameOrder = new System.Windows.Forms.ToolStripButton();
			this.listBoxFrames = new System.Windows.Forms.ListBox();
			this.label1 = new System.Windows.Forms.Label();
			this.buttonDelete = new System.Windows.Forms.Button();
			this.toolStripFrame.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStripFrame
			// 
			this.toolStripFrame.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonFrameSelect,
            this.toolStripButtonFrameDraw,
            this.toolStripButtonFrameOrder});
			this.toolStripFrame.Location = new System.Drawing.Point(0, 0);
			this.toolStripFrame.Name = "toolStripFrame";
			this.toolStripFrame.Size = new System.Drawing.Size(206, 25);
			this.toolStripFrame.TabIndex = 3;
			this.toolStripFrame.Text = "toolStrip2";
			// 
			// toolStripButtonFrameSelect
			// 
			this.toolStripButtonFrameSelect.CheckOnClick = true;
			this.toolStripButtonFrameSelect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonFrameSelect.Image = global::ComicsEditor.Properties.Resources.BalloonSelect;
			this.toolStripButtonFrameSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonFrameSelect.Name = "toolStripButtonFrameSelect";
			this.toolStripButtonFrameSelect.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonFrameSelect.Text = "toolStripButton1";
			this.toolStripButtonFrameSelect.CheckedChanged += new System.EventHandler(this.toolStripButtonFrameSelect_CheckedChanged);
			// 
			// toolStripButtonFrameDraw
			// 
			this.toolStripButtonFrameDraw.CheckOnClick = true;
			this.toolStripButtonFrameDraw.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonFrameDraw.Image = global::ComicsEditor.Properties.Resources.FrameDraw;
			this.toolStripButtonFrameDraw.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonFrameDraw.Name = "toolStripButtonFrameDraw";
			this.toolStripButtonFrameDraw.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonFrameDraw.Text = "toolStripButton1";
			this.toolStripButtonFrameDraw.CheckedChanged += new System.EventHandler(this.toolStripButtonFrameDraw_CheckedChanged);
			// 
			// toolStripButtonFrameOrder
			// 
			this.toolStripButtonFrameOrder.CheckOnClick = true;
			this.toolStripButtonFrameOrder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonFrameOrder.Image = global::ComicsEditor.Properties.Resources.FrameOrder;
			this.toolStripButtonFrameOrder.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonFrameOrder.Name = "toolStripButtonFrameOrder";
			this.toolStripButtonFrameOrder.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonFrameOrder.Text = "toolStripButton2";
			this.toolStripButtonFrameOrder.CheckedChanged += new System.EventHandler(this.toolStripButtonFrameOrder_CheckedChanged);
			// 
			// listBoxFrames
			// 
			this.listBoxFrames.FormattingEnabled = true;
			this.listBoxFrames.Location = new System.Drawing.Point(23, 125);
			this.listBoxFrames.Name = "listBoxFrames";
			this.listBoxFrames.Size = new System.Drawing.Size(130, 108);
			this.listBoxFrames.TabIndex = 7;
			this.listBoxFrames.SelectedIndexChanged += new System.EventHandler(this.listBoxFrames_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 109);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(42, 13);
			this.label1.TabIndex = 8;
			this.label1.Text = "Panels:";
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
			// FrameControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.buttonDelete);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.listBoxFrames);
			this.Controls.Add(this.toolStripFrame);
			this.Name = "FrameControl";
			this.Size = new System.Drawing.Size(206, 472);
			this.toolStripFrame.ResumeLayout(false);
			this.toolStripFrame.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.ToolStrip toolStripFrame;
		private System.Windows.Forms.ToolStripButton toolStripButtonFrameSelect;
		private System.Windows.Forms.ToolStripButton toolStripButtonFrameDraw;
		private System.Windows.Forms.ToolStripButton toolStripButtonFrameOrder;
		public System.Windows.Forms.ListBox listBoxFrames;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button buttonDelete;
	}
}

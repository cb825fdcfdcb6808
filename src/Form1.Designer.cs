namespace ComicsEditor
{
    partial class Form1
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openXmlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openPackageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.savePackageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addEmptyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.batchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.listViewPages = new System.Windows.Forms.ListView();
            this.imageListPreview = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.pageEditor = new ComicsEditor.PageEditor();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonZoomIn = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonZoomOut = new System.Windows.Forms.ToolStripButton();
            this.toolStripComboBoxScale = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripButtonOne = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonWide = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonActual = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonFrame = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonBalloon = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonText = new System.Windows.Forms.ToolStripButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonImageAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonImageRemove = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonImageUp = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonImageDown = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonMetadata = new System.Windows.Forms.ToolStripButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.textControl = new ComicsEditor.TextControl();
            this.balloonControl = new ComicsEditor.BalloonControl();
            this.frameControl = new ComicsEditor.FrameControl();
            this.pageControl = new ComicsEditor.PageControl();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.openXmlDialog = new System.Windows.Forms.OpenFileDialog();
            this.openImageDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveXmlDialog = new System.Windows.Forms.SaveFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.menuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(782, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openXmlToolStripMenuItem,
            this.openFolderToolStripMenuItem,
            this.openPackageToolStripMenuItem,
            this.saveInfoToolStripMenuItem,
            this.saveFolderToolStripMenuItem,
            this.savePackageToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // openXmlToolStripMenuItem
            // 
            this.openXmlToolStripMenuItem.Name = "openXmlToolStripMenuItem";
            this.openXmlToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.openXmlToolStripMenuItem.Text = "Open Xml";
            this.openXmlToolStripMenuItem.Click += new System.EventHandler(this.openXmlToolStripMenuItem_Click);
            // 
            // openFolderToolStripMenuItem
            // 
            this.openFolderToolStripMenuItem.Name = "openFolderToolStripMenuItem";
            this.openFolderToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.openFolderToolStripMenuItem.Text = "Open Folder";
            this.openFolderToolStripMenuItem.Click += new System.EventHandler(this.openFolderToolStripMenuItem_Click);
            // 
            // openPackageToolStripMenuItem
            // 
            this.openPackageToolStripMenuItem.Name = "openPackageToolStripMenuItem";
            this.openPackageToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.openPackageToolStripMenuItem.Text = "Open Package";
            this.openPackageToolStripMenuItem.Click += new System.EventHandler(this.openPackageToolStripMenuItem_Click);
            // 
            // saveInfoToolStripMenuItem
            // 
            this.saveInfoToolStripMenuItem.Name = "saveInfoToolStripMenuItem";
            this.saveInfoToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.saveInfoToolStripMenuItem.Text = "Save Info";
            this.saveInfoToolStripMenuItem.Click += new System.EventHandler(this.saveInfoToolStripMenuItem_Click);
            // 
            // saveFolderToolStripMenuItem
            // 
            this.saveFolderToolStripMenuItem.Name = "saveFolderToolStripMenuItem";
            this.saveFolderToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.saveFolderToolStripMenuItem.Text = "Save Folder";
            this.saveFolderToolStripMenuItem.Click += new System.EventHandler(this.saveFolderToolStripMenuItem_Click);
            // 
            // savePackageToolStripMenuItem
            // 
            this.savePackageToolStripMenuItem.Name = "savePackageToolStripMenuItem";
            this.savePackageToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.savePackageToolStripMenuItem.Text = "Save Package";
            this.savePackageToolStripMenuItem.Click += new System.EventHandler(this.savePackageToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addEmptyToolStripMenuItem,
            this.batchToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
            this.editToolStripMenuItem.Text = "Edit";
            // 
            // addEmptyToolStripMenuItem
            // 
            this.addEmptyToolStripMenuItem.Name = "addEmptyToolStripMenuItem";
            this.addEmptyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.addEmptyToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.addEmptyToolStripMenuItem.Text = "Add Empty";
            this.addEmptyToolStripMenuItem.Click += new System.EventHandler(this.addEmptyToolStripMenuItem_Click);
            // 
            // batchToolStripMenuItem
            // 
            this.batchToolStripMenuItem.Name = "batchToolStripMenuItem";
            this.batchToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.batchToolStripMenuItem.Text = "Batch";
            this.batchToolStripMenuItem.Click += new System.EventHandler(this.batchToolStripMenuItem_Click);
            // 
            // listViewPages
            // 
            this.listViewPages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewPages.HideSelection = false;
            this.listViewPages.LargeImageList = this.imageListPreview;
            this.listViewPages.Location = new System.Drawing.Point(0, 25);
            this.listViewPages.MultiSelect = false;
            this.listViewPages.Name = "listViewPages";
            this.listViewPages.Size = new System.Drawing.Size(170, 406);
            this.listViewPages.TabIndex = 1;
            this.listViewPages.UseCompatibleStateImageBehavior = false;
            this.listViewPages.SelectedIndexChanged += new System.EventHandler(this.listViewPages_SelectedIndexChanged);
            // 
            // imageListPreview
            // 
            this.imageListPreview.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListPreview.ImageSize = new System.Drawing.Size(100, 150);
            this.imageListPreview.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pageEditor);
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 24);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(576, 431);
            this.panel1.TabIndex = 3;
            // 
            // pageEditor
            // 
            this.pageEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageEditor.Location = new System.Drawing.Point(170, 0);
            this.pageEditor.Name = "pageEditor";
            this.pageEditor.Scale = 0F;
            this.pageEditor.Size = new System.Drawing.Size(406, 431);
            this.pageEditor.TabIndex = 2;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonZoomIn,
            this.toolStripButtonZoomOut,
            this.toolStripComboBoxScale,
            this.toolStripButtonOne,
            this.toolStripButtonWide,
            this.toolStripButtonActual,
            this.toolStripSeparator1,
            this.toolStripButtonFrame,
            this.toolStripButtonBalloon,
            this.toolStripButtonText});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(406, 25);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.Visible = false;
            // 
            // toolStripButtonZoomIn
            // 
            this.toolStripButtonZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonZoomIn.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonZoomIn.Image")));
            this.toolStripButtonZoomIn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonZoomIn.Name = "toolStripButtonZoomIn";
            this.toolStripButtonZoomIn.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonZoomIn.Text = "Zoom In";
            this.toolStripButtonZoomIn.Click += new System.EventHandler(this.toolStripButtonZoomIn_Click);
            // 
            // toolStripButtonZoomOut
            // 
            this.toolStripButtonZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonZoomOut.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonZoomOut.Image")));
            this.toolStripButtonZoomOut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonZoomOut.Name = "toolStripButtonZoomOut";
            this.toolStripButtonZoomOut.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonZoomOut.Text = "Zoom Out";
            this.toolStripButtonZoomOut.Click += new System.EventHandler(this.toolStripButtonZoomOut_Click);
            // 
            // toolStripComboBoxScale
            // 
            this.toolStripComboBoxScale.Items.AddRange(new object[] {
            "200%",
            "150%",
            "100%",
            "50%",
            "25%",
            "12%"});
            this.toolStripComboBoxScale.Name = "toolStripComboBoxScale";
            this.toolStripComboBoxScale.Size = new System.Drawing.Size(75, 25);
            this.toolStripComboBoxScale.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxScale_SelectedIndexChanged);
            this.toolStripComboBoxScale.Validated += new System.EventHandler(this.toolStripComboBoxScale_Validated);
            // 
            // toolStripButtonOne
            // 
            this.toolStripButtonOne.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonOne.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonOne.Image")));
            this.toolStripButtonOne.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonOne.Name = "toolStripButtonOne";
            this.toolStripButtonOne.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonOne.Text = "Preview";
            this.toolStripButtonOne.Click += new System.EventHandler(this.toolStripButtonOne_Click);
            // 
            // toolStripButtonWide
            // 
            this.toolStripButtonWide.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonWide.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonWide.Image")));
            this.toolStripButtonWide.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonWide.Name = "toolStripButtonWide";
            this.toolStripButtonWide.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonWide.Text = "Fit to Window";
            this.toolStripButtonWide.Click += new System.EventHandler(this.toolStripButtonWide_Click);
            // 
            // toolStripButtonActual
            // 
            this.toolStripButtonActual.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonActual.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonActual.Image")));
            this.toolStripButtonActual.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonActual.Name = "toolStripButtonActual";
            this.toolStripButtonActual.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonActual.Text = "Actual Size";
            this.toolStripButtonActual.Click += new System.EventHandler(this.toolStripButtonActual_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonFrame
            // 
            this.toolStripButtonFrame.CheckOnClick = true;
            this.toolStripButtonFrame.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonFrame.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonFrame.Image")));
            this.toolStripButtonFrame.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonFrame.Name = "toolStripButtonFrame";
            this.toolStripButtonFrame.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonFrame.Text = "Panels";
            this.toolStripButtonFrame.CheckedChanged += new System.EventHandler(this.toolStripButtonFrame_CheckedChanged);
            // 
            // toolStripButtonBalloon
            // 
            this.toolStripButtonBalloon.CheckOnClick = true;
            this.toolStripButtonBalloon.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonBalloon.Image = global::ComicsEditor.Properties.Resources.Balloon;
            this.toolStripButtonBalloon.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonBalloon.Name = "toolStripButtonBalloon";
            this.toolStripButtonBalloon.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonBalloon.Text = "Balloons";
            this.toolStripButtonBalloon.CheckedChanged += new System.EventHandler(this.toolStripButtonBalloon_CheckedChanged);
            // 
            // toolStripButtonText
            // 
            this.toolStripButtonText.CheckOnClick = true;
            this.toolStripButtonText.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonText.Image = global::ComicsEditor.Properties.Resources.Text;
            this.toolStripButtonText.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonText.Name = "toolStripButtonText";
            this.toolStripButtonText.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonText.Text = "toolStripButton1";
            this.toolStripButtonText.CheckedChanged += new System.EventHandler(this.toolStripButtonText_CheckedChanged);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.listViewPages);
            this.panel3.Controls.Add(this.toolStrip2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(170, 431);
            this.panel3.TabIndex = 4;
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonImageAdd,
            this.toolStripButtonImageRemove,
            this.toolStripButtonImageUp,
            this.toolStripButtonImageDown,
            this.toolStripSeparator2,
            this.toolStripButtonMetadata});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(170, 25);
            this.toolStrip2.TabIndex = 2;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // toolStripButtonImageAdd
            // 
            this.toolStripButtonImageAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonImageAdd.Image = global::ComicsEditor.Properties.Resources.ImageAdd;
            this.toolStripButtonImageAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonImageAdd.Name = "toolStripButtonImageAdd";
            this.toolStripButtonImageAdd.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonImageAdd.Text = "toolStripButton1";
            this.toolStripButtonImageAdd.Click += new System.EventHandler(this.toolStripButtonImageAdd_Click);
            // 
            // toolStripButtonImageRemove
            // 
            this.toolStripButtonImageRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonImageRemove.Image = global::ComicsEditor.Properties.Resources.ImageRemove;
            this.toolStripButtonImageRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonImageRemove.Name = "toolStripButtonImageRemove";
            this.toolStripButtonImageRemove.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonImageRemove.Text = "toolStripButton2";
            this.toolStripButtonImageRemove.Click += new System.EventHandler(this.toolStripButtonImageRemove_Click);
            // 
            // toolStripButtonImageUp
            // 
            this.toolStripButtonImageUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonImageUp.Image = global::ComicsEditor.Properties.Resources.ImageUp;
            this.toolStripButtonImageUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonImageUp.Name = "toolStripButtonImageUp";
            this.toolStripButtonImageUp.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonImageUp.Text = "toolStripButton2";
            this.toolStripButtonImageUp.Click += new System.EventHandler(this.toolStripButtonImageUp_Click);
            // 
            // toolStripButtonImageDown
            // 
            this.toolStripButtonImageDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonImageDown.Image = global::ComicsEditor.Properties.Resources.ImageDown;
            this.toolStripButtonImageDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonImageDown.Name = "toolStripButtonImageDown";
            this.toolStripButtonImageDown.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonImageDown.Text = "toolStripButton1";
            this.toolStripButtonImageDown.Click += new System.EventHandler(this.toolStripButtonImageDown_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonMetadata
            // 
            this.toolStripButtonMetadata.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonMetadata.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonMetadata.Image")));
            this.toolStripButtonMetadata.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonMetadata.Name = "toolStripButtonMetadata";
            this.toolStripButtonMetadata.Size = new System.Drawing.Size(61, 22);
            this.toolStripButtonMetadata.Text = "Metadata";
            this.toolStripButtonMetadata.Click += new System.EventHandler(this.toolStripButtonMetadata_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.textControl);
            this.panel2.Controls.Add(this.balloonControl);
            this.panel2.Controls.Add(this.frameControl);
            this.panel2.Controls.Add(this.pageControl);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(576, 24);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(206, 431);
            this.panel2.TabIndex = 4;
            // 
            // textControl
            // 
            this.textControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textControl.Location = new System.Drawing.Point(0, 0);
            this.textControl.Name = "textControl";
            this.textControl.Size = new System.Drawing.Size(206, 431);
            this.textControl.TabIndex = 11;
            this.textControl.Visible = false;
            // 
            // balloonControl
            // 
            this.balloonControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.balloonControl.Location = new System.Drawing.Point(0, 0);
            this.balloonControl.Name = "balloonControl";
            this.balloonControl.Size = new System.Drawing.Size(206, 431);
            this.balloonControl.TabIndex = 9;
            this.balloonControl.Visible = false;
            // 
            // frameControl
            // 
            this.frameControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frameControl.Location = new System.Drawing.Point(0, 0);
            this.frameControl.Name = "frameControl";
            this.frameControl.Size = new System.Drawing.Size(206, 431);
            this.frameControl.TabIndex = 10;
            this.frameControl.Visible = false;
            // 
            // pageControl
            // 
            this.pageControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageControl.Location = new System.Drawing.Point(0, 0);
            this.pageControl.Name = "pageControl";
            this.pageControl.Size = new System.Drawing.Size(206, 431);
            this.pageControl.TabIndex = 12;
            this.pageControl.Visible = false;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Comic Book files|*.cbz;*.cbr";
            // 
            // openXmlDialog
            // 
            this.openXmlDialog.FileName = "ComicInfo.xml";
            this.openXmlDialog.Filter = "ComicInfo files|*.xml";
            // 
            // openImageDialog
            // 
            this.openImageDialog.Filter = "Image files|*.jpg;*.jpeg;*.png;*.gif";
            this.openImageDialog.Multiselect = true;
            // 
            // saveXmlDialog
            // 
            this.saveXmlDialog.FileName = "ComicInfo.xml";
            this.saveXmlDialog.Filter = "ComicInfo files|*.xml";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "Comic Book files|*.cbz";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(782, 455);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "Comics Editor";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openFolderToolStripMenuItem;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.ListView listViewPages;
        private System.Windows.Forms.ImageList imageListPreview;
        private ComicsEditor.PageEditor pageEditor;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonZoomIn;
        private System.Windows.Forms.ToolStripButton toolStripButtonZoomOut;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxScale;
        private System.Windows.Forms.ToolStripButton toolStripButtonWide;
        private System.Windows.Forms.ToolStripButton toolStripButtonActual;
        private System.Windows.Forms.ToolStripButton toolStripButtonOne;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButtonFrame;
        private System.Windows.Forms.ToolStripMenuItem openPackageToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStripButton toolStripButtonBalloon;
        private ComicsEditor.BalloonControl balloonControl;
        private ComicsEditor.FrameControl frameControl;
        private ComicsEditor.TextControl textControl;
        private PageControl pageControl;
        private System.Windows.Forms.ToolStripMenuItem saveInfoToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButtonText;
        private System.Windows.Forms.ToolStripMenuItem openXmlToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog openXmlDialog;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton toolStripButtonImageAdd;
        private System.Windows.Forms.ToolStripButton toolStripButtonImageRemove;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButtonMetadata;
        private System.Windows.Forms.OpenFileDialog openImageDialog;
        private System.Windows.Forms.ToolStripButton toolStripButtonImageUp;
        private System.Windows.Forms.ToolStripButton toolStripButtonImageDown;
        private System.Windows.Forms.ToolStripMenuItem saveFolderToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveXmlDialog;
        private System.Windows.Forms.ToolStripMenuItem savePackageToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem batchToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addEmptyToolStripMenuItem;

    }
}

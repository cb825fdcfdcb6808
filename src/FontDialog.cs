/*
 * Lists each distinct pair of font family and embedding mode used by any text span in a comic,
 * lets the user pick a new mode for each pair, and applies the choices on OK. The ComicInfo setter
 * must run before the dialog is shown, because it builds the rows and binds them to the grid,
 * whose combo column edits each row's Embed. The OK handler walks the same spans, finds each
 * span's row, updates the span's curve flag and rebuilds the comic's font table.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace ComicsEditor
{
    public class FontDialog : Form
    {
        #region Controls
        private System.ComponentModel.IContainer components = null;
        private Button buttonOK;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn FontName;
        private DataGridViewComboBoxColumn Embed;
        private Button buttonCancel;
        #endregion

        /// <summary>
        /// One grid row. Embed is what the user edits, while EmbedCurrent keeps the value given at
        /// construction, so the OK handler can still find a span's row after Embed has changed.
        /// </summary>
        private class FontEntry
        {
            private string fontName;
            private string embed;
            private string embedCurrent;

            public FontEntry(string fontName, string embed)
            {
                this.fontName = fontName;
                this.embed = embed;
                this.embedCurrent = embed;
            }

            public string FontName
            {
                get { return fontName; }
            }

            public string Embed
            {
                get { return embed; }
                set { embed = value; }
            }

            internal string EmbedCurrent
            {
                get { return embedCurrent; }
            }
        }

        private List<FontEntry> fonts = new List<FontEntry>();
        private ComicInfo comicInfo;

        public FontDialog()
        {
            InitializeComponent();
        }

        #region Internal Functions
        public ComicInfo ComicInfo
        {
            set
            {
                comicInfo = value;

                // Rows are keyed by family plus embedding value and found by a linear scan. Two
                // "Arial" spans, one with curves and one plain, give two rows; a third plain
                // "Arial" span adds none.
                for (int p = 0; p < comicInfo.Count; p++)
                    foreach (Text t in comicInfo[p].Texts)
                        for (int i = 0; i < t.Formatted.Count; i++)
                            foreach (TextSpan s in t.Formatted[i])
                            {
                                string embed = GetEmbed(s);

                                int j = 0;
                                while (j < fonts.Count && (fonts[j].FontName != s.FontFamily || fonts[j].Embed != embed)) j++;
                                if (j >= fonts.Count)
                                    fonts.Add(new FontEntry(s.FontFamily, embed));
                            }
                dataGridView1.DataSource = fonts;
            }
        }

        /// <summary>
        /// Curve embedding comes from the span; otherwise a span counts as file-embedded when either
        /// its font name or family is already in the font table. The rows are built and found again
        /// with this one value.
        /// </summary>
        private string GetEmbed(TextSpan s)
        {
            string embed = s.Embedded ? "<embed curves>" : "";
            if (embed == "")
                if (comicInfo.Fonts.ContainsKey(s.FontName) || comicInfo.Fonts.ContainsKey(s.FontFamily))
                    embed = "<embed font file>";
            return embed;
        }

        /// <summary>
        /// GetEmbed reads comicInfo.Fonts, which is only replaced after the loop. So each span
        /// yields the same value as when the rows were built, and matching on EmbedCurrent lands on
        /// its original row. A span with no matching row is left unchanged.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            SortedList<string, FontInfo> fonts = new SortedList<string, FontInfo>();

            // Installed fonts appear here as value names, looked up as the name followed by "
            // (TrueType)".
            Microsoft.Win32.RegistryKey SK = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion\Fonts");

            for (int p = 0; p < comicInfo.Count; p++)
                foreach (Text t in comicInfo[p].Texts)
                    for (int i = 0; i < t.Formatted.Count; i++)
                        foreach (TextSpan s in t.Formatted[i])
                        {
                            string embed = GetEmbed(s);

                            int j = 0;
                            while (j < this.fonts.Count && (this.fonts[j].FontName != s.FontFamily || this.fonts[j].EmbedCurrent != embed)) j++;
                            if (j < this.fonts.Count)
                            {
                                // The curve flag is touched only when the user changed the row. It
                                // ends up true only for the curve choice; file embedding or no
                                // embedding clears it.
                                if (this.fonts[j].EmbedCurrent != this.fonts[j].Embed)
                                    s.Embedded = this.fonts[j].Embed == "<embed curves>";

                                if (this.fonts[j].Embed == "<embed font file>")
                                {
                                    // Lookup order is an existing table entry under the span's
                                    // font name, then an installed TrueType font of that name,
                                    // then the same two checks for the family. If nothing is
                                    // found, nothing is added for that span.
                                    FontInfo fontInfo = null;

                                    if (comicInfo.Fonts.ContainsKey(s.FontName))
                                        fontInfo = comicInfo.Fonts[s.FontName];
                                    else
                                        if (SK.GetValue(s.FontName + " (TrueType)") != null)
                                            fontInfo = new FontInfo(s.FontName);
                                        else
                                            if (comicInfo.Fonts.ContainsKey(s.FontFamily))
                                                fontInfo = comicInfo.Fonts[s.FontFamily];
                                            else
                                                if (SK.GetValue(s.FontFamily + " (TrueType)") != null)
                                                    fontInfo = new FontInfo(s.FontFamily);

                                    if (fontInfo != null)
                                        if (!fonts.ContainsKey(fontInfo.Name))
                                            fonts.Add(fontInfo.Name, fontInfo);
                                }
                            }
                        }

            // The table is replaced, not merged, so fonts of rows no longer set to file embedding
            // drop out.
            comicInfo.Fonts = fonts;

            SK.Close();
        }
        #endregion

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The combo column offers exactly the three strings GetEmbed can return, so every bound
        /// Embed value is one of its items.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonOK = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.FontName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Embed = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(121, 232);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FontName,
            this.Embed});
            this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridView1.Location = new System.Drawing.Point(13, 13);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new System.Drawing.Size(373, 213);
            this.dataGridView1.TabIndex = 1;
            // 
            // FontName
            // 
            this.FontName.DataPropertyName = "FontName";
            this.FontName.HeaderText = "Font Name";
            this.FontName.Name = "FontName";
            this.FontName.ReadOnly = true;
            this.FontName.Width = 200;
            // 
            // Embed
            // 
            this.Embed.DataPropertyName = "Embed";
            this.Embed.HeaderText = "Embedding";
            this.Embed.Items.AddRange(new object[] {
            "",
            "<embed curves>",
            "<embed font file>"});
            this.Embed.Name = "Embed";
            this.Embed.Width = 150;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(202, 232);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // FontDialog
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(398, 267);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.buttonOK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FontDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Fonts";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

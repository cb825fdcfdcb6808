/*
 * Shows a comic's metadata as an editable two-column grid of field name and value, and writes the
 * grid back into the same metadata collection when OK is clicked. Assigning ComicInfo fills one
 * row per metadata pair through SetRowValue, which swaps in a check box, integer, or drop-down
 * cell for certain field names. The "Add field" combo lists only known fields that have no row
 * yet. Picking one adds an empty row through the same SetRowValue and opens it for editing.
 * ComicInfo must be assigned before OK is clicked, because the OK handler writes into the object
 * stored by that setter.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ComicsEditor
{
    public partial class MetadataDialog : Form
    {
        /// <summary>
        /// Object whose Metadata collection is read to fill the grid and rewritten in place by the
        /// OK handler. It stays null until the ComicInfo property is assigned.
        /// </summary>
        private ComicInfo comicInfo;

        public MetadataDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Write-only property. Assigning it appends one row per metadata pair, in the collection's
        /// order. Rows are added without clearing the grid, so assigning twice would list every
        /// field twice.
        /// </summary>
        public ComicInfo ComicInfo
        {
            set
            {
                comicInfo = value;
                foreach (KeyValuePair<string, string> pair in comicInfo.Metadata)
                {
                    // Rows.Add returns the new row's index, which is used to fetch the row that
                    // SetRowValue then configures.
                    int row = dataGridView1.Rows.Add();
                    SetRowValue(dataGridView1.Rows[row], pair.Key, pair.Value);
                }
            }
        }

        /// <summary>
        /// Puts the field name in the read-only first column and the value in the second. For
        /// specific field names it first replaces the second cell with a typed or list cell. It is
        /// called both when loading existing pairs and, with a null value, when the user adds a new
        /// field.
        /// </summary>
        private void SetRowValue(DataGridViewRow row, string field, string value)
        {
            row.Cells[0].Value = field;
            if (field == "BlackAndWhite" || field == "Manga")
            {
                // A newly added yes/no field starts as "No". If OK is clicked without touching it,
                // the pair is still saved as "No", because only empty values are dropped.
                if (value == null)
                    value = "No";
                // Only a value that is already exactly "Yes" or "No" gets a check box. Any other
                // text, such as "Y", keeps the plain text cell, so the stored text is shown
                // unchanged.
                if (value == "Yes" || value == "No")
                {
                    DataGridViewCheckBoxCell cell = new DataGridViewCheckBoxCell();
                    cell.TrueValue = "Yes";
                    cell.FalseValue = "No";
                    row.Cells[1] = cell;
                }
            }
            if (field == "Count" || field == "Volume" || field == "AlternateCount" || field == "Year" || field == "Month")
            {
                int count;
                // The cell is typed as an integer only when there is no value yet or the text
                // parses, e.g. "12". A stored "12a" keeps an untyped text cell so it can still be
                // shown and edited. The parsed number itself is not used.
                if (value == null || Int32.TryParse(value, out count))
                    row.Cells[1].ValueType = typeof(Int32);
            }
            if (field == "LanguageISO")
            {
                // Drop-down whose stored value is the two-letter code and whose shown text is the
                // language name, selected through ValueMember "Key" and DisplayMember "Value" on
                // each KeyValuePair item.
                var cell = new DataGridViewComboBoxCell();
                cell.DisplayMember = "Value";
                cell.ValueMember = "Key";
                cell.Items.Add(new KeyValuePair<string, string>("ab", "Abkhazian"));
                cell.Items.Add(new KeyValuePair<string, string>("aa", "Afar"));
                cell.Items.Add(new KeyValuePair<string, string>("af", "Afrikaans"));
                cell.Items.Add(new KeyValuePair<string, string>("sq", "Albanian"));
                cell.Items.Add(new KeyValuePair<string, string>("am", "Amharic"));
                cell.Items.Add(new KeyValuePair<string, string>("ar", "Arabic"));
                cell.Items.Add(new KeyValuePair<string, string>("hy", "Armenian"));
                cell.Items.Add(new KeyValuePair<string, string>("as", "Assamese"));
                cell.Items.Add(new KeyValuePair<string, string>("ay", "Aymara"));
                cell.Items.Add(new KeyValuePair<string, string>("az", "Azerbaijani"));
                cell.Items.Add(new KeyValuePair<string, string>("ba", "Bashkir"));
                cell.Items.Add(new KeyValuePair<string, string>("eu", "Basque"));
                cell.Items.Add(new KeyValuePair<string, string>("bn", "Bengali"));
                cell.Items.Add(new KeyValuePair<string, string>("dz", "Bhutani"));
                cell.Items.Add(new KeyValuePair<string, string>("bh", "Bihari"));
                cell.Items.Add(new KeyValuePair<string, string>("bi", "Bislama"));
                cell.Items.Add(new KeyValuePair<string, string>("br", "Breton"));
                cell.Items.Add(new KeyValuePair<string, string>("bg", "Bulgarian"));
                cell.Items.Add(new KeyValuePair<string, string>("my", "Burmese"));
                cell.Items.Add(new KeyValuePair<string, string>("be", "Byelorussian"));
                cell.Items.Add(new KeyValuePair<string, string>("km", "Cambodian"));
                cell.Items.Add(new KeyValuePair<string, string>("ca", "Catalan"));
                cell.Items.Add(new KeyValuePair<string, string>("zh", "Chinese"));
                cell.Items.Add(new KeyValuePair<string, string>("co", "Corsican"));
                cell.Items.Add(new KeyValuePair<string, string>("hr", "Croatian"));
                cell.Items.Add(new KeyValuePair<string, string>("cs", "Czech"));
                cell.Items.Add(new KeyValuePair<string, string>("da", "Danish"));
                cell.Items.Add(new KeyValuePair<string, string>("nl", "Dutch"));
                cell.Items.Add(new KeyValuePair<string, string>("en", "English"));
                cell.Items.Add(new KeyValuePair<string, string>("eo", "Esperanto"));
                cell.Items.Add(new KeyValuePair<string, string>("et", "Estonian"));
                cell.Items.Add(new KeyValuePair<string, string>("fo", "Faeroese"));
                cell.Items.Add(new KeyValuePair<string, string>("fa", "Farsi"));
                cell.Items.Add(new KeyValuePair<string, string>("fj", "Fiji"));
                cell.Items.Add(new KeyValuePair<string, string>("fi", "Finnish"));
                cell.Items.Add(new KeyValuePair<string, string>("fr", "French"));
                cell.Items.Add(new KeyValuePair<string, string>("fy", "Frisian"));
                cell.Items.Add(new KeyValuePair<string, string>("gl", "Galician"));
                cell.Items.Add(new KeyValuePair<string, string>("gd", "Gaelic (Scottish)"));
                cell.Items.Add(new KeyValuePair<string, string>("gv", "Gaelic (Manx)"));
                cell.Items.Add(new KeyValuePair<string, string>("ka", "Georgian"));
                cell.Items.Add(new KeyValuePair<string, string>("de", "German"));
                cell.Items.Add(new KeyValuePair<string, string>("el", "Greek"));
                cell.Items.Add(new KeyValuePair<string, string>("kl", "Greenlandic"));
                cell.Items.Add(new KeyValuePair<string, string>("gn", "Guarani"));
                cell.Items.Add(new KeyValuePair<string, string>("gu", "Gujarati"));
                cell.Items.Add(new KeyValuePair<string, string>("ha", "Hausa"));
                cell.Items.Add(new KeyValuePair<string, string>("he", "Hebrew"));
                cell.Items.Add(new KeyValuePair<string, string>("hi", "Hindi"));
                cell.Items.Add(new KeyValuePair<string, string>("hu", "Hungarian"));
                cell.Items.Add(new KeyValuePair<string, string>("is", "Icelandic"));
                cell.Items.Add(new KeyValuePair<string, string>("id", "Indonesian"));
                cell.Items.Add(new KeyValuePair<string, string>("ia", "Interlingua"));
                cell.Items.Add(new KeyValuePair<string, string>("ie", "Interlingue"));
                cell.Items.Add(new KeyValuePair<string, string>("iu", "Inuktitut"));
                cell.Items.Add(new KeyValuePair<string, string>("ik", "Inupiak"));
                cell.Items.Add(new KeyValuePair<string, string>("ga", "Irish"));
                cell.Items.Add(new KeyValuePair<string, string>("it", "Italian"));
                cell.Items.Add(new KeyValuePair<string, string>("ja", "Japanese"));
                cell.Items.Add(new KeyValuePair<string, string>("jv", "Javanese"));
                cell.Items.Add(new KeyValuePair<string, string>("kn", "Kannada"));
                cell.Items.Add(new KeyValuePair<string, string>("ks", "Kashmiri"));
                cell.Items.Add(new KeyValuePair<string, string>("kk", "Kazakh"));
                cell.Items.Add(new KeyValuePair<string, string>("rw", "Kinyarwanda"));
                cell.Items.Add(new KeyValuePair<string, string>("ky", "Kirghiz"));
                cell.Items.Add(new KeyValuePair<string, string>("rn", "Kirundi"));
                cell.Items.Add(new KeyValuePair<string, string>("ko", "Korean"));
                cell.Items.Add(new KeyValuePair<string, string>("ku", "Kurdish"));
                cell.Items.Add(new KeyValuePair<string, string>("lo", "Laothian"));
                cell.Items.Add(new KeyValuePair<string, string>("la", "Latin"));
                cell.Items.Add(new KeyValuePair<string, string>("lv", "Latvian"));
                cell.Items.Add(new KeyValuePair<string, string>("li", "Limburgish"));
                cell.Items.Add(new KeyValuePair<string, string>("ln", "Lingala"));
                cell.Items.Add(new KeyValuePair<string, string>("lt", "Lithuanian"));
                cell.Items.Add(new KeyValuePair<string, string>("mk", "Macedonian"));
                cell.Items.Add(new KeyValuePair<string, string>("mg", "Malagasy"));
                cell.Items.Add(new KeyValuePair<string, string>("ms", "Malay"));
                cell.Items.Add(new KeyValuePair<string, string>("ml", "Malayalam"));
                cell.Items.Add(new KeyValuePair<string, string>("mt", "Maltese"));
                cell.Items.Add(new KeyValuePair<string, string>("mi", "Maori"));
                cell.Items.Add(new KeyValuePair<string, string>("mr", "Marathi"));
                cell.Items.Add(new KeyValuePair<string, string>("mo", "Moldavian"));
                cell.Items.Add(new KeyValuePair<string, string>("mn", "Mongolian"));
                cell.Items.Add(new KeyValuePair<string, string>("na", "Nauru"));
                cell.Items.Add(new KeyValuePair<string, string>("ne", "Nepali"));
                cell.Items.Add(new KeyValuePair<string, string>("no", "Norwegian"));
                cell.Items.Add(new KeyValuePair<string, string>("oc", "Occitan"));
                cell.Items.Add(new KeyValuePair<string, string>("or", "Oriya"));
                cell.Items.Add(new KeyValuePair<string, string>("om", "Oromo"));
                cell.Items.Add(new KeyValuePair<string, string>("ps", "Pashto"));
                cell.Items.Add(new KeyValuePair<string, string>("pl", "Polish"));
                cell.Items.Add(new KeyValuePair<string, string>("pt", "Portuguese"));
                cell.Items.Add(new KeyValuePair<string, string>("pa", "Punjabi"));
                cell.Items.Add(new KeyValuePair<string, string>("qu", "Quechua"));
                cell.Items.Add(new KeyValuePair<string, string>("rm", "Rhaeto-Romance"));
                cell.Items.Add(new KeyValuePair<string, string>("ro", "Romanian"));
                cell.Items.Add(new KeyValuePair<string, string>("ru", "Russian"));
                cell.Items.Add(new KeyValuePair<string, string>("sm", "Samoan"));
                cell.Items.Add(new KeyValuePair<string, string>("sg", "Sangro"));
                cell.Items.Add(new KeyValuePair<string, string>("sa", "Sanskrit"));
                cell.Items.Add(new KeyValuePair<string, string>("sr", "Serbian"));
                cell.Items.Add(new KeyValuePair<string, string>("sh", "Serbo-Croatian"));
                cell.Items.Add(new KeyValuePair<string, string>("st", "Sesotho"));
                cell.Items.Add(new KeyValuePair<string, string>("tn", "Setswana"));
                cell.Items.Add(new KeyValuePair<string, string>("sn", "Shona"));
                cell.Items.Add(new KeyValuePair<string, string>("sd", "Sindhi"));
                cell.Items.Add(new KeyValuePair<string, string>("si", "Sinhalese"));
                cell.Items.Add(new KeyValuePair<string, string>("ss", "Siswati"));
                cell.Items.Add(new KeyValuePair<string, string>("sk", "Slovak"));
                cell.Items.Add(new KeyValuePair<string, string>("sl", "Slovenian"));
                cell.Items.Add(new KeyValuePair<string, string>("so", "Somali"));
                cell.Items.Add(new KeyValuePair<string, string>("es", "Spanish"));
                cell.Items.Add(new KeyValuePair<string, string>("su", "Sundanese"));
                cell.Items.Add(new KeyValuePair<string, string>("sw", "Swahili"));
                cell.Items.Add(new KeyValuePair<string, string>("sv", "Swedish"));
                cell.Items.Add(new KeyValuePair<string, string>("tl", "Tagalog"));
                cell.Items.Add(new KeyValuePair<string, string>("tg", "Tajik"));
                cell.Items.Add(new KeyValuePair<string, string>("ta", "Tamil"));
                cell.Items.Add(new KeyValuePair<string, string>("tt", "Tatar"));
                cell.Items.Add(new KeyValuePair<string, string>("te", "Telugu"));
                cell.Items.Add(new KeyValuePair<string, string>("th", "Thai"));
                cell.Items.Add(new KeyValuePair<string, string>("bo", "Tibetan"));
                cell.Items.Add(new KeyValuePair<string, string>("ti", "Tigrinya"));
                cell.Items.Add(new KeyValuePair<string, string>("to", "Tonga"));
                cell.Items.Add(new KeyValuePair<string, string>("ts", "Tsonga"));
                cell.Items.Add(new KeyValuePair<string, string>("tr", "Turkish"));
                cell.Items.Add(new KeyValuePair<string, string>("tk", "Turkmen"));
                cell.Items.Add(new KeyValuePair<string, string>("tw", "Twi"));
                cell.Items.Add(new KeyValuePair<string, string>("ug", "Uighur"));
                cell.Items.Add(new KeyValuePair<string, string>("uk", "Ukrainian"));
                cell.Items.Add(new KeyValuePair<string, string>("ur", "Urdu"));
                cell.Items.Add(new KeyValuePair<string, string>("uz", "Uzbek"));
                cell.Items.Add(new KeyValuePair<string, string>("vi", "Vietnamese"));
                cell.Items.Add(new KeyValuePair<string, string>("vo", "Volapük"));
                cell.Items.Add(new KeyValuePair<string, string>("cy", "Welsh"));
                cell.Items.Add(new KeyValuePair<string, string>("wo", "Wolof"));
                cell.Items.Add(new KeyValuePair<string, string>("xh", "Xhosa"));
                cell.Items.Add(new KeyValuePair<string, string>("yi", "Yiddish"));
                cell.Items.Add(new KeyValuePair<string, string>("yo", "Yoruba"));
                cell.Items.Add(new KeyValuePair<string, string>("zu", "Zulu"));

                // A combo cell's value should be one its item list contains. A stored code missing
                // from the list, e.g. "xx", is therefore inserted first as ("xx", "xx") and shown
                // by its raw code. A null value counts as present, so nothing is inserted for a
                // newly added field.
                bool isInList = value == null;
                foreach (KeyValuePair<string, string> item in cell.Items)
                    if (item.Key == value)
                        isInList = true;
                if (!isInList)
                {
                    cell.Items.Insert(0, new KeyValuePair<string, string>(value, value));
                }
                // The replacement has to happen before the Value assignment at the end of the
                // method. Otherwise the value would be written into the discarded text cell.
                row.Cells[1] = cell;
            }
            if (field == "Type")
            {
                // Same pattern for the Type field, but the items are plain strings.
                var cell = new DataGridViewComboBoxCell();
                cell.DisplayMember = "Value";
                cell.ValueMember = "Key";
                cell.Items.Add("Unknown");
                cell.Items.Add("ComicBook");
                cell.Items.Add("ComicStrip");
                cell.Items.Add("WebComic");
                cell.Items.Add("GraphicNovel");
                cell.Items.Add("Manga");
                cell.Items.Add("Yonkoma");
                cell.Items.Add("Lubok");
                // As with the language list, an unknown stored type is inserted at the top so it
                // still appears and stays selectable. A null value inserts nothing.
                bool isInList = value == null;
                foreach (String item in cell.Items)
                    if (item == value)
                        isInList = true;
                if (!isInList)
                {
                    cell.Items.Insert(0, value);
                }
                row.Cells[1] = cell;
            }
            // Runs for every field, whichever cell ended up in the second column. For fields with
            // no special handling, this and the name are the only steps.
            row.Cells[1].Value = value;
        }

        /// <summary>
        /// Runs when OK is clicked; the button also closes the dialog with DialogResult.OK. The
        /// handler rebuilds the metadata from scratch in grid row order, so a field whose value is
        /// cleared to empty text disappears from the collection.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            comicInfo.Metadata.Clear();
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                string field = (string)row.Cells[0].Value;
                // A null cell value becomes "", and non-string values are turned into text with
                // ToString. For example, an integer cell holding 7 saves "7", a checked yes/no
                // cell saves "Yes", and an empty cell saves nothing.
                string value = (row.Cells[1].Value ?? "").ToString();
                if (value != "")
                    comicInfo.Metadata.Add(new KeyValuePair<string, string>(field, value));
            }
        }

        /// <summary>
        /// The list is rebuilt each time it opens, so fields added since the last opening are no
        /// longer offered. Each known field name is compared with the name in every row, and it is
        /// offered only if no row has it. This prevents adding the same field twice.
        /// </summary>
        private void comboBox1_DropDown(object sender, EventArgs e)
        {
            // Clearing the items can also reset the selection, which raises SelectedIndexChanged
            // with no selected item. The null check in that handler ignores that case.
            comboBox1.Items.Clear();
            foreach (string field in ComicInfo.MetadataFields)
            {
                bool present = false;
                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    if ((string)row.Cells[0].Value == field)
                        present = true;
                }
                if (!present)
                    comboBox1.Items.Add(field);
            }
        }

        /// <summary>
        /// Adds a row for the chosen field with a null value, so SetRowValue gives it its default
        /// cell (for example "No" for a yes/no field). It then moves the current cell to the value
        /// column and starts editing there.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox1.SelectedItem != null)
            {
                // Skips the change raised when the list is cleared and nothing is selected.
                int row = dataGridView1.Rows.Add();
                SetRowValue(dataGridView1.Rows[row], (string)comboBox1.SelectedItem, null);
                // Column index 1 is the value column. The name column is read-only, so editing
                // starts where the user can type.
                dataGridView1.CurrentCell = dataGridView1[1, row];
                // BeginEdit(false) opens the editor without selecting the cell's existing text.
                dataGridView1.BeginEdit(false);
            }
        }
    }
}

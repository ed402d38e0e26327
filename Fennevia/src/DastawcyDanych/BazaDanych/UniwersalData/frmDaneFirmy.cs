/*
 * The dialog is built entirely in code from the grid's columns: one label and text box per visible
 * column, 30 pixels apart, then the two buttons. The client height grows with the number of
 * visible columns. Each box is named after its column, so after the dialog closes the indexer
 * reaches it through Controls by that name.
 */
using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Fennevia.DastawcyDanych.BazaDanych.UniwersalData
{
    /// <summary>
    /// The data of one firm or place for frmFirmy: a text box for each visible column of the grid,
    /// under the column's header, filled from the row edited (none for a new record). OK needs the
    /// first field (the name).
    /// </summary>
    public class frmDaneFirmy : KryptonForm
    {
        private readonly KryptonButton buttonOK = new KryptonButton();
        /// <summary>
        /// This is the first visible column's box; only its text decides whether OK is enabled.
        /// </summary>
        private KryptonTextBox pierwsze;

        public frmDaneFirmy(DataGridView siatka, DataGridViewRow wiersz)
        {
            // Each visible column takes 30 pixels. With 3 visible columns, y ends at 102, the
            // buttons sit at 110 and the client height is 147.
            int y = 12;
            foreach (DataGridViewColumn kolumna in siatka.Columns)
            {
                if (!kolumna.Visible)
                {
                    continue;
                }
                // The label is placed 2 pixels lower to line up with the text inside the box.
                KryptonLabel etykieta = new KryptonLabel { Location = new System.Drawing.Point(12, y + 2), Size = new System.Drawing.Size(120, 20) };
                etykieta.Values.Text = kolumna.HeaderText;
                KryptonTextBox pole = new KryptonTextBox { Name = kolumna.Name, Location = new System.Drawing.Point(140, y), Size = new System.Drawing.Size(300, 23) };
                // For a new record every box starts empty; otherwise it shows the row's cell for
                // this column as text.
                pole.Text = wiersz == null ? "" : wiersz.Cells[kolumna.Index].Value.ToString();
                Controls.Add(etykieta);
                Controls.Add(pole);
                if (pierwsze == null)
                {
                    pierwsze = pole;
                    // Only the first box gets this handler, so the other fields may be left empty.
                    pole.TextChanged += (s, e) => buttonOK.Enabled = pierwsze.Text.Trim().Length > 0;
                }
                y += 30;
            }
            KryptonButton buttonAnuluj = new KryptonButton { Location = new System.Drawing.Point(330, y + 8), Size = new System.Drawing.Size(110, 25), DialogResult = DialogResult.Cancel };
            buttonAnuluj.Values.Text = Program.interfaceLang.ReadString("frmFirmy", "buttonAnuluj", "buttonAnuluj");
            buttonOK.Location = new System.Drawing.Point(210, y + 8);
            buttonOK.Size = new System.Drawing.Size(110, 25);
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Values.Text = Program.interfaceLang.ReadString("frmFirmy", "buttonOK", "buttonOK");
            // The state is set here once because the handler was attached after the text was
            // filled in. With no visible column, pierwsze stays null and OK stays disabled.
            buttonOK.Enabled = pierwsze != null && pierwsze.Text.Trim().Length > 0;
            Controls.Add(buttonOK);
            Controls.Add(buttonAnuluj);
            AcceptButton = buttonOK;
            CancelButton = buttonAnuluj;
            ClientSize = new System.Drawing.Size(452, y + 45);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            // The title key is chosen by whether a row was given: Dodaj for a new record, Edytuj
            // for an existing one.
            Text = Program.interfaceLang.ReadString("frmFirmy", wiersz == null ? "Dodaj" : "Edytuj", wiersz == null ? "Dodaj" : "Edytuj");
        }

        /// <summary>
        /// The text typed for a column of the grid.
        /// </summary>
        public string this[string kolumna]
        {
            // The lookup uses the column's Name, and only visible columns have a box to find.
            get { return Controls[kolumna].Text; }
            set { Controls[kolumna].Text = value; }
        }
    }
}

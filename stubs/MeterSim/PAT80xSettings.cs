// Stand-in for the meter library's settings editor (PAT-80x and MPI-52x settings files): a grid
// of the file's text settings and a button that saves them and hands the file on for upload.
using System;
using System.Windows.Forms;
using System.Xml;

namespace TelbetorFetcher.PAT
{
    public static class PAT80xSettings
    {
        public class SettingsControlEventArgs : EventArgs
        {
            public string FilePath;
        }

        public class SettingsControl : UserControl
        {
            public event EventHandler Uploaded;
            private string _file;
            private XmlDocument _xml = new XmlDocument();
            private DataGridView _grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };

            public SettingsControl(string lang, string configFilePath)
            {
                _file = configFilePath;
                _xml.Load(_file);
                _grid.Columns.Add("name", "Setting");
                _grid.Columns.Add("text", "Value");
                _grid.Columns[0].ReadOnly = true;
                foreach (XmlElement setting in _xml.GetElementsByTagName("textSetting"))
                    _grid.Rows[_grid.Rows.Add(((XmlElement)setting.ParentNode)["name"].InnerText + " " + setting["name"].InnerText, setting["text"].InnerText)].Tag = setting;
                Button upload = new Button { Text = lang == "pl" ? "Wyślij" : "Upload", Dock = DockStyle.Bottom };
                upload.Click += (s, e) => Upload();
                Controls.Add(_grid);
                Controls.Add(upload);
            }

            /// <summary>Writes the edited values into the file and raises Uploaded with it.</summary>
            public void Upload()
            {
                foreach (DataGridViewRow row in _grid.Rows)
                    ((XmlElement)row.Tag)["text"].InnerText = Convert.ToString(row.Cells[1].Value);
                _xml.Save(_file);
                Uploaded?.Invoke(this, new SettingsControlEventArgs { FilePath = _file });
            }
        }
    }
}

// Stand-in for FastReport's Report (a host program: report engine, preview and designer). Load
// reads the .frx file (an XML report definition) and fails like a real load when it is missing or
// not XML; RegisterData keeps the tables by name; Show opens a plain modal preview window that
// lists the rows of each registered table the report declares (no layout is rendered).
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace FastReport
{
    public class Report : IDisposable
    {
        private XmlDocument _definition;
        private readonly Dictionary<string, DataTable> _data = new Dictionary<string, DataTable>();

        public void Load(string fileName)
        {
            if (!File.Exists(fileName)) throw new FileNotFoundException("Report file not found.", fileName);
            XmlDocument doc = new XmlDocument();
            doc.Load(fileName);
            _definition = doc;
        }

        public void RegisterData(DataTable data, string name)
        {
            _data[name] = data;
        }

        public void Show()
        {
            if (_definition == null) throw new InvalidOperationException("No report is loaded.");
            StringBuilder text = new StringBuilder();
            foreach (XmlElement source in _definition.GetElementsByTagName("TableDataSource"))
            {
                DataTable table;
                if (!_data.TryGetValue(source.GetAttribute("Name"), out table)) continue;
                foreach (DataRow row in table.Rows) text.AppendLine(string.Join(" | ", row.ItemArray));
            }
            using (Form preview = new Form { Text = _definition.DocumentElement.GetAttribute("ReportInfo.Name") })
            {
                preview.Controls.Add(new TextBox { Multiline = true, ReadOnly = true, Dock = DockStyle.Fill, Text = text.ToString() });
                preview.ShowDialog();
            }
        }

        public void Dispose()
        {
            _data.Clear();
            _definition = null;
        }
    }
}

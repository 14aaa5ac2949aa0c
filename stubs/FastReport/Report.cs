// Stand-in for FastReport's Report (a host program: report engine, preview and designer). Load
// reads the .frx file (an XML report definition) and fails like a real load when it is missing or
// not XML; RegisterData keeps the tables by name; Show renders nothing and shows no window.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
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
        }

        public void Dispose()
        {
            _data.Clear();
            _definition = null;
        }
    }
}

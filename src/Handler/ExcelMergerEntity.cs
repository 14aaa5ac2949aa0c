/*
 * Plain holder pairing a MemoryStream with two strings, type and name, exposed through get and set
 * properties that do no checking of any value.
 */
using System.IO;

namespace Medical.Common.Handler
{
    public class ExcelMergerEntity
    {
        private string _type;
        private string _name;
        private MemoryStream _stream;

        
        public string type
        {
            get { return _type; }
            set { _type = value; }
        }

        
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        
        public MemoryStream stream
        {
            get { return _stream; }
            set { _stream = value; }
        }
    }
}

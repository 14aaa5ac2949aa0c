// Stand-in for Ewell.CDSS.COM.ComClient in CDSS_UI.dll, the client of the clinical decision support service (a
// service that can't be had here), with the one method CDSSHandler calls. LOGIN answers with a token made up for
// that login; every other call answers as a service with nothing to tell: success and no tips, key messages or
// help page.
using System;

namespace Ewell.CDSS.COM
{
    public class ComClient
    {
        public string CDSS_UI(string funcCode, string xml)
        {
            if (funcCode == "LOGIN")
            {
                return "<cdss><header></header><body><token><![CDATA[" + Guid.NewGuid().ToString("N") + "]]></token></body></cdss>";
            }
            return "{\"success\":\"true\",\"messageInfo\":\"\",\"xmlInfo\":\"\",\"resultMap\":{\"keymsg\":\"\",\"url\":\"\"}}";
        }
    }
}

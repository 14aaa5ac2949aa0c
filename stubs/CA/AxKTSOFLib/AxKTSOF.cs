// Stand-in for AxKTSOFLib.AxKTSOF, the WinForms wrapper of the Kaite CA client ActiveX control (SOF calls) and
// the USB key behind it (a device that can't be had here). It is a plain control that behaves as with no key
// plugged in: no certificates listed, login fails, nothing is signed, and no certificate or signature is valid.
// OcxState and BeginInit/EndInit are there for the designer code of the form that hosts it; both do nothing.
using System.ComponentModel;
using System.Windows.Forms;

namespace AxKTSOFLib
{
    public class AxKTSOF : Control, ISupportInitialize
    {
        public AxHost.State OcxState { get; set; }

        /// <summary>The certificates on the plugged-in keys ("name||id&amp;&amp;&amp;..."): none.</summary>
        public string SOF_GetUserList()
        {
            return "";
        }

        public string SOF_GetKeySealPic()
        {
            return "";
        }

        /// <summary>0 is a login; with no key it fails (-2, neither 0 nor the "locked" -1).</summary>
        public int SOF_Login(string certId, string password)
        {
            return -2;
        }

        public string SOF_ExportUserCert(string certId)
        {
            return "";
        }

        public bool SOF_ValidateCert(string cert)
        {
            return false;
        }

        public string SOF_SignData(string certId, string data)
        {
            return "";
        }

        public bool SOF_VerifySignedData(string cert, string data, string signedData)
        {
            return false;
        }

        public string SOF_SignFile(string certId, string filePath)
        {
            return "";
        }

        public bool SOF_VerifySignedFile(string cert, string filePath, string signedData)
        {
            return false;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}

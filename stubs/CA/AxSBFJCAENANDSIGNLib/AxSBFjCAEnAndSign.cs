// Stand-in for AxSBFJCAENANDSIGNLib.AxSBFjCAEnAndSign, the WinForms wrapper of the SBFJCA sign/encrypt ActiveX
// control and the USB key behind it (a device that can't be had here). It is a plain control that behaves as
// with no key plugged in: no certificate is read, nothing is signed, and no signature verifies.
// OcxState (the ActiveX's saved state from the host form's resources) is kept and not used.
using System.Windows.Forms;

namespace AxSBFJCAENANDSIGNLib
{
    public class AxSBFjCAEnAndSign : Control
    {
        private string signData = "";

        public AxHost.State OcxState { get; set; }

        /// <summary>No key: false.</summary>
        public bool ReadCertFromKey()
        {
            return false;
        }

        /// <summary>No certificate was read: empty.</summary>
        public string GetCertData()
        {
            return "";
        }

        public bool SignFileWithKey(string filePath)
        {
            signData = "";
            return false;
        }

        public bool SignDataWithKey(string data)
        {
            signData = "";
            return false;
        }

        /// <summary>The signature of the last successful sign; there is none.</summary>
        public string GetSignData()
        {
            return signData;
        }

        public bool VerifyFormdataWithSignature(string data, string signature, string certData)
        {
            return false;
        }

        public bool VerifyFileWithSignature(string filePath, string signature, string certData)
        {
            return false;
        }
    }
}

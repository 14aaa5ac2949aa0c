// Stand-in for XTXAppCOMLib.XTXAppClass in Interop.XTXAppCOMLib.dll, the CA client over the USB key (a device that
// can't be had here), with only the SOF_* methods CALibrary.XTXInvoke is asked for. It answers as a client with no
// key plugged in: no users or certificates, no signature, no login, and nothing is ever verified.
namespace XTXAppCOMLib
{
    public class XTXAppClass
    {
        /// <summary>The users on the plugged-in keys ("name||id&amp;&amp;&amp;…"): none.</summary>
        public string SOF_GetUserList()
        {
            return "";
        }

        /// <summary>The user's certificate from the key: none.</summary>
        public string SOF_ExportUserCert(string uniqueId)
        {
            return "";
        }

        /// <summary>No key to sign with: empty.</summary>
        public string SOF_SignData(string uniqueId, string data)
        {
            return "";
        }

        /// <summary>Never verified.</summary>
        public bool SOF_VerifySignedData(string cert, string data, string signedData)
        {
            return false;
        }

        /// <summary>No key to log in to.</summary>
        public bool SOF_Login(string uniqueId, string password)
        {
            return false;
        }

        /// <summary>No key to read the count from: below 0.</summary>
        public int SOF_GetRetryCount(string uniqueId)
        {
            return -1;
        }
    }
}

// Stand-in for KTPKIAPPCOMCLNTLib.SOFInterfaceClass, the Kaite PKI application COM client (a server that can't
// be had here): the PKI server can't be opened, so every call reports failure and reads nothing.
namespace KTPKIAPPCOMCLNTLib
{
    public class SOFInterfaceClass
    {
        /// <summary>0 is connected; no PKI server here: -1.</summary>
        public void SOF_PKIOpen(string url, ref int isConn)
        {
            isConn = -1;
        }

        public void SOF_SetWebAppName(string appName, ref int error)
        {
            error = -1;
        }

        /// <summary>No certificate information: empty.</summary>
        public void SOF_GetCertInfoByOid(string cert, string oid, ref string value)
        {
            value = "";
        }

        public void SOF_PKIClose()
        {
        }
    }
}

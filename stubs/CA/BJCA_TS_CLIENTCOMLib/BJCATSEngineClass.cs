// Stand-in for BJCA_TS_CLIENTCOMLib.BJCATSEngineClass, the COM client of the BJCA time-stamp server (a server
// that can't be had here): no request is built and no time stamp comes back.
namespace BJCA_TS_CLIENTCOMLib
{
    public class BJCATSEngineClass : BJCATSEngine
    {
        public string CreateTSRequest(string data, int flag)
        {
            return "";
        }

        /// <summary>No time-stamp server: empty.</summary>
        public string CreateTS(string request)
        {
            return "";
        }
    }
}

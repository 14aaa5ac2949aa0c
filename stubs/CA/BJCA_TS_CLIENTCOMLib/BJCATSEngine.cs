// Stand-in for BJCA_TS_CLIENTCOMLib.BJCATSEngine, the interface of the BJCA time-stamp server's COM client
// (see BJCATSEngineClass).
namespace BJCA_TS_CLIENTCOMLib
{
    public interface BJCATSEngine
    {
        string CreateTSRequest(string data, int flag);

        string CreateTS(string request);
    }
}

// Stand-in for BJCA_SVS_CLIENTCOMLib.BJCASVSEngineClass, the COM client of the BJCA certificate verification
// server (a device/server that can't be had here). It answers as a client that can't reach its server:
// no certificate information, no random challenge, no signature, and every check fails. Nothing is ever valid.
namespace BJCA_SVS_CLIENTCOMLib
{
    public class BJCASVSEngineClass
    {
        /// <summary>No server to read the certificate with: empty.</summary>
        public string GetCertificateExtInfo(string cert, string oid)
        {
            return "";
        }

        /// <summary>The challenge comes from the server: empty (the caller reports the service unreachable).</summary>
        public string GenRandom(int length)
        {
            return "";
        }

        /// <summary>The server signs: empty.</summary>
        public string SignData(string data)
        {
            return "";
        }

        public string GetServerCertificate()
        {
            return "";
        }

        /// <summary>Not 0: the signature is not verified.</summary>
        public int VerifySignedData(string cert, string data, string signedData)
        {
            return -1;
        }

        /// <summary>Not 0 and none of the caller's known codes (-1..-5): the certificate could not be checked.</summary>
        public int ValidateCertificate(string cert)
        {
            return -6;
        }
    }
}

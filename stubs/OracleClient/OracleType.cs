// Stand-in for System.Data.OracleClient.OracleType (Oracle client library): the column types the callers name.
namespace System.Data.OracleClient
{
    public enum OracleType
    {
        VarChar, NVarChar, Char, Number, Clob, Blob
    }
}

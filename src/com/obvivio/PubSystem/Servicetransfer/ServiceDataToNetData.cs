using System;

namespace Com.Obvivio.PubSystem.Servicetransfer
{
    /// <summary>
    /// Reads values out of the row arrays that the service returns in OutPutData (one string array
    /// per row, laid out like the field-name array).
    /// </summary>
    public class ServiceDataToNetData
    {
        /// <summary>
        /// The value of the field named fieldName in row, found by its position in enFieldName;
        /// "" when the name is not there or the row is shorter.
        /// </summary>
        public static string getValueByFieldName(string fieldName, string[] enFieldName, string[] row)
        {
            int index = Array.IndexOf(enFieldName, fieldName);
            if (index < 0 || row == null || index >= row.Length)
            {
                return "";
            }
            return row[index];
        }
    }
}

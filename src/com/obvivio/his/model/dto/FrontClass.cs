using System;
using System.Collections;
using com.obvivio.emr.model.common;
using System.Data;

namespace com.obvivio.his.model.dto
{
    public class FrontClass
    {
        #region Fields

        /// <summary>
        /// 字段集合
        /// </summary>
        private string[] enfieldname;
        /// <summary>
        /// datatable数据集
        /// </summary>
        private DataTable dataTable;

        /// <summary>
        /// 数据集合
        /// </summary>
        private ArrayList dataList;
        #endregion


        #region Properties
        /// <summary>
        /// output存储数据
        /// </summary>
        private OutPutData outputData;

        public OutPutData OutputData
        {
            get { return outputData; }
            set { outputData = value; }
        }

        /// <summary>
        /// 字段集合
        /// </summary>
        public string[] Enfieldname
        {
            get { return enfieldname; }
            set { enfieldname = value; }
        }

        /// <summary>
        /// 数据集合
        /// </summary>
        public ArrayList DataList
        {
            get { return dataList; }
            set { dataList = value; }
        }
        /// <summary>
        /// 数据DataTable数据
        /// </summary>
        public DataTable DataTable
        {
            get { return dataTable; }
            set { dataTable = value; }
        }

        #endregion 

        #region Methods

        /// <summary>
        /// 功能描述:根据英文字段名称获取一个字段值列表
        /// </summary>
        private ArrayList fieldValueList;
        private string fieldValueListName;
        public ArrayList GetArrayListByFieldName(string fieldName)
        {
            // The last non-empty result is cached and returned for later calls with the same
            // fieldName, so this holds only one field's values per instance.
            if (fieldValueList != null && fieldValueList.Count > 0 && fieldName == fieldValueListName) return fieldValueList;
            // Returns null, not an empty list, for an empty name, no field names or no rows; a
            // null fieldName passes this test.
            if (("".Equals(fieldName)) || enfieldname == null || enfieldname.Length <= 0 || dataList == null || dataList.Count <= 0) return null;
            fieldValueList=new ArrayList();
            fieldValueListName = fieldName;
            string fieldValue = "";
            foreach (Object obj in dataList)
            {
                // Each element of dataList must be a string array laid out like Enfieldname, or
                // the cast throws.
                fieldValue = Com.Obvivio.PubSystem.Servicetransfer.ServiceDataToNetData.getValueByFieldName(fieldName, enfieldname, (string[])obj);
                fieldValueList.Add(fieldValue);
            } 
            return fieldValueList;
        }

        #endregion //Methods


    }
}

/*
 * Builds name/value lists for drop-down controls from an Oracle table. getComboxList assembles a
 * select that aliases the chosen columns as displayname and cmbvalue, runs it, and maps the rows
 * to ComboxEntityExtDTO through DataSetUtil. ComboxEntityExtTONameValueEntity then turns each row
 * into a trimmed NameValueEntity. An optional default entry is placed before or after the rows
 * depending on position, and getIns hands out one shared instance.
 */
using System.Collections;
using Medical.Common.Data;
using Medical.Common.Util;
using System;
using System.Data;
using System.Text;
using Medical.Entity.Common;
using com.obvivio.emr.model.emr.ext;

namespace Medical.Common.Controls.CSManager
{
    public class CommonManager
    {
        /// <summary>
        /// Created on the first getIns call and reused by every later call.
        /// </summary>
        private static CommonManager manager;

        public static CommonManager getIns()
        {
            if (manager == null)
            {
                manager = new CommonManager();
            }
            return manager;
        }

        /**
           * 获取下拉列表
           * @Param nameField
           * @Param valueField
           * @Param tablename
           * @Param whereCondition
           * @Param defaultname 默认名称
           * @Param defaultvalue 默认值
           * @Param position 默认位置 0：前 1:位尾
           **/
        public ArrayList getComboxList(String nameField, String valueField, String tablename, String whereCondition,
                String defaultname, String defaultvalue, int position)
        {
            try
            {
                ComboxEntityExtDTO cDto = new ComboxEntityExtDTO();
                cDto.NameField = nameField;
                cDto.ValueField = valueField;
                cDto.TableName = tablename;
                cDto.WhereCondition = whereCondition;
                cDto.DefaultName = defaultname;
                cDto.DefaultValue = defaultvalue;
                cDto.Position = position;
                StringBuilder sql = new StringBuilder();
                ArrayList cmbList = null;
                // For example, nameField "mc", valueField "bh", tablename "t" and whereCondition
                // "where x=1" give "select mc displayname,to_char(bh) cmbvalue from t where x=1";
                // only a space is prepended, so whereCondition must carry its own WHERE keyword,
                // and to_char makes every value text.
                sql.Append("select ").Append(nameField).Append(" displayname,to_char(")
                        .Append(valueField).Append(") cmbvalue from ").Append(tablename);
                if (whereCondition != null)
                {
                    sql.Append(" ").Append(whereCondition);
                }
                string value1 = "";
                // When Type is 0, the function result plus a trailing comma and Jzbrmfh form an IN
                // list on lbbh00 that is appended after any whereCondition.
                if (cDto.Type != null && cDto.Type == 0)
                {
                    StringBuilder sqlType = new StringBuilder();
                    sqlType.Append(" select sf_ys_ghxz00('" + cDto.Bmbh00 + "','" + cDto.Ygbh00 + "','" + cDto.Brid00 + "') value from dual ");
                    IDataReader dardr = Medical.Common.Data.OracleDataAccess.ExecuteReader(sqlType.ToString());
                    if (dardr != null && dardr.Read())
                    {
                        value1 = dardr.GetString(0);
                        value1 = value1 + ",";
                    }
                    value1 = value1 + (cDto.Jzbrmfh == null ? "" : cDto.Jzbrmfh);
                    sql.Append("  where lbbh00 in ( " + value1 + ")");
                }
                ComboxEntityExtDTO defaultCmbDto = null;

                // The default entry exists only when both name and value are non-null; otherwise
                // defaultCmbDto stays null and the converter returns null, so nothing is added.
                if (defaultname != null && defaultvalue != null)
                {
                    defaultCmbDto = new ComboxEntityExtDTO();
                    defaultCmbDto.Displayname = defaultname;
                    defaultCmbDto.Cmbvalue = defaultvalue;
                }
                DataSet cmbList_ds = Medical.Common.Data.OracleDataAccess.ExecuteDataSet(sql.ToString());
                cmbList = DataSetUtil.DataSetToList<ComboxEntityExtDTO>(cmbList_ds);
                ArrayList arrayList = new ArrayList();
                // Position 0 puts the default first and 1 puts it last; any other value drops the
                // default even when one was given.
                if (position == 0)
                {
                    NameValueEntity entity = this.ComboxEntityExtTONameValueEntity(defaultCmbDto);
                    if (entity != null) arrayList.Add(entity);
                }

                // A null or empty result leaves only the default entry, or an empty list.
                if (cmbList != null && cmbList.Count > 0)
                {
                    NameValueEntity entity = null;
                    for (int i = 0; i < cmbList.Count; i++)
                    {
                        ComboxEntityExtDTO cbeDto = (ComboxEntityExtDTO)cmbList[i];
                        entity = this.ComboxEntityExtTONameValueEntity(cbeDto);
                        arrayList.Add(entity);
                    }
                }
                if (position == 1)
                {
                    NameValueEntity entity = this.ComboxEntityExtTONameValueEntity(defaultCmbDto);
                    if (entity != null) arrayList.Add(entity);
                }
                return arrayList;
            }
            catch (Exception e)
            {
                // The error is logged and rethrown, so callers still see the failure.
                SystemUtil.LogError(e, "");
                throw e;
            }
        }

        /// <summary>
        /// A null DTO returns null, which getComboxList uses to skip the default; null name or
        /// value become empty strings, and other values are trimmed of surrounding spaces.
        /// </summary>
        private NameValueEntity ComboxEntityExtTONameValueEntity(ComboxEntityExtDTO cbeDto)
        {
            if (cbeDto == null) return null;
            NameValueEntity entity = new NameValueEntity();
            if (cbeDto.Displayname != null)
            {
                entity.Name = cbeDto.Displayname.Trim();
            }
            else
            {
                entity.Name = "";
            }

            if (cbeDto.Cmbvalue != null)
            {
                entity.Value = cbeDto.Cmbvalue.Trim();
            }
            else
            {
                entity.Value = "";
            }
            return entity;
        }


    }
}

/*
 * Builds Oracle insert and update statements from an entity object's public properties by
 * reflection, runs them through OracleDataAccess.ExecuteNoneQuery and returns that call's result.
 * Property names serve directly as column names and bind-parameter names. Only non-null property
 * values are written, so an unset property leaves its column out of the statement. Both Insert
 * overloads fill key columns from sequences by putting NAME.NEXTVAL in the values list; the
 * five-argument one also has the database compute PYSM00 and WBSM00 when they are null. Update
 * splits properties into set and where parts using a comma-separated key list.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Reflection;
using System.Data.OracleClient;
using Medical.Common.Data;

namespace Medical.Common.Util
{
    public class SqlUtil
    {
        #region 根据对象生成insert语句并执行(适用于一次性插入多个主键字段，如挂号与发票区号是一次生成的)
        /// <summary>
        /// 根据对象生成insert语句并执行(适用于一次性插入多个主键字段，如挂号与发票区号是一次生成的)
        /// </summary>
        /// <param name="dto">实体类</param>
        /// <param name="tableName">表名</param>
        /// <param name="seqNames">序列名[字符数组]</param>
        /// <param name="seqColumns">想取相对应的列名</param>
        /// <returns></returns>
        public static int Insert(object dto, string tableName, string seqNames, string seqColumns)
        {
            // Parameters are collected only for property values; sequence columns need none
            // because their value is the NEXTVAL expression itself.
            List<OracleParameter> prs = new List<OracleParameter>();
            System.Reflection.PropertyInfo[] ps = dto.GetType().GetProperties();
            StringBuilder columnSql = new StringBuilder();
            StringBuilder valueSql = new StringBuilder();
            // seqNames and seqColumns are parallel lists: the j-th column gets the j-th sequence,
            // so seqNames needs at least as many entries as seqColumns or sqNames[j] throws. Empty
            // entries between commas are dropped.
            string[] sqNames = seqNames.Split(new string[] { ",", }, StringSplitOptions.RemoveEmptyEntries); ;

            string[] sqColumns = seqColumns.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries); ;
            for (int j = 0; j < sqColumns.Length; j++)
            {
                columnSql.Append(sqColumns[j]).Append(",");
                // Example: seqNames "S1,S2" and seqColumns "C1,C2" leave columnSql as "C1,C2," and
                // valueSql as "S1.NEXTVAL,S2.NEXTVAL,"; every part ends in a comma that is trimmed
                // after the loop.
                valueSql.Append(sqNames[j]).Append(".NEXTVAL").Append(",");
            }

            foreach (PropertyInfo p in ps)
            {
                Object value = p.GetValue(dto, null);
                // The list is wrapped in commas and both sides are lowercased, so membership is
                // case-insensitive and whole-name only: with seqColumns "id", a property Pid is
                // not skipped. Properties named as sequence columns are skipped so they are not
                // inserted twice. Null values are left out, and their column takes whatever the
                // table supplies by default.
                if (value != null && !("," + seqColumns.ToLower() + ",").Contains("," + p.Name.ToLower() + ","))
                {
                    columnSql.Append(p.Name).Append(",");
                    valueSql.Append(":").Append(p.Name).Append(",");
                    // The parameter name repeats the ":name" placeholder just appended, which is
                    // how each value is matched to its slot.
                    prs.Add(new OracleParameter(":" + p.Name, value));
                }
            }
            //将","换掉，拼接sql语句
            columnSql.Remove(columnSql.Length - 1, 1);
            // Each Remove drops the trailing comma of its list. At least one sequence column or
            // non-null property is needed, because Remove on an empty builder throws.
            valueSql.Remove(valueSql.Length - 1, 1);

            StringBuilder insertSql = new StringBuilder("insert into ");
            insertSql.Append(tableName);
            insertSql.Append("(");
            insertSql.Append(columnSql);
            insertSql.Append(") values (");
            insertSql.Append(valueSql);
            insertSql.Append(")");

            // For the example above plus a non-null property Name, the statement reads insert into
            // T(C1,C2,Name) values (S1.NEXTVAL,S2.NEXTVAL,:Name).
            return OracleDataAccess.ExecuteNoneQuery(insertSql.ToString(), prs.ToArray());
        }
        #endregion

        #region 更新操作(根据实体对象中的主键更新)
        /// <summary>
        /// 更新操作(根据实体对象中的主键更新)
        /// </summary>
        /// <param name="dto">实体类</param>
        /// <param name="tableName">表名</param>
        /// <param name="columns">将实体类中的类中名换成数据库中的列名</param>
        /// <returns></returns>
        public static int Update(object dto, string tableName, string columns)
        {
            List<OracleParameter> prs = new List<OracleParameter>();
            PropertyInfo[] ps = dto.GetType().GetProperties();
            // Column and parameter names are lowercased in this method, whereas Insert keeps each
            // property's own case.
            StringBuilder sql = new StringBuilder("update ");
            sql.Append(tableName);
            sql.Append(" set ");
            StringBuilder whereSql = new StringBuilder();

            foreach (PropertyInfo p in ps)
            {
                Object value = p.GetValue(dto, null);
                // columns lists the key properties and is matched case-insensitively and by whole
                // name, the same way Insert matches seqColumns.
                bool isKey = ("," + columns.ToLower() + ",").Contains("," + p.Name.ToLower() + ",");
                // A null key still goes into the where clause, where it matches no row.
                if (value != null || isKey)
                {
                    // A non-key property reaches this branch only when it is non-null, so a null
                    // non-key property leaves its column unchanged.
                    if (!isKey)
                    {
                        sql.Append(p.Name.ToLower());
                        sql.Append("=");
                        sql.Append(":").Append(p.Name.ToLower()).Append(",");
                        prs.Add(new OracleParameter(":" + p.Name.ToLower(), value));
                    }
                    else
                    {
                        // The first key opens the where clause and each later key is joined with
                        // and, so a composite key must match on all of its parts.
                        if (whereSql.Length == 0)
                        {
                            whereSql.Append(" where ");
                        }
                        else
                        {
                            whereSql.Append(" and ");
                        }
                        whereSql.Append(p.Name.ToLower());
                        whereSql.Append("=");
                        whereSql.Append(":").Append(p.Name.ToLower());
                        prs.Add(new OracleParameter(":" + p.Name.ToLower(), value ?? DBNull.Value));
                    }
                }
            }
            // Drops the trailing comma of the last set item. Example: a dto with Id=5, Name="x",
            // Note=null and columns "id" produces update T set name=:name where id=:id, with Note
            // left out.
            sql.Remove(sql.Length - 1, 1);
            // With no key property at all, no where clause is added and every row in the table
            // is updated.
            if (whereSql.Length > 0)
            {
                sql.Append(whereSql);
            }

            return OracleDataAccess.ExecuteNoneQuery(sql.ToString(), prs.ToArray());
        }
        #endregion

        #region 根据对象生成insert语句并执行(适用于只插入一个主键字段，根据一个字段的传入生成多个主键)
        /// <summary>
        /// 根据对象生成insert语句并执行(适用于只插入一个主键字段，根据一个字段的传入生成多个主键)
        /// </summary>
        /// <param name="dto">实体类</param>
        /// <param name="tableName">表名</param>
        /// <param name="seqNames">序列名(字符数组)</param>
        /// <param name="seqColumns">相对应的列名</param>
        /// <param name="bmColumn">实体类中的编码属性</param>
        /// <returns></returns>
        public static int Insert(object dto, string tableName, string seqNames, string seqColumns, string bmColumn)
        {
            List<OracleParameter> prs = new List<OracleParameter>();
            System.Reflection.PropertyInfo[] ps = dto.GetType().GetProperties();
            StringBuilder columnSql = new StringBuilder();
            StringBuilder valueSql = new StringBuilder();
            string[] sqNames = seqNames.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries); ;

            string[] sqColumns = seqColumns.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries); ;
            // As in the four-argument Insert, the j-th column in seqColumns takes NEXTVAL from the
            // j-th sequence in seqNames.
            for (int j = 0; j < sqColumns.Length; j++)
            {
                columnSql.Append(sqColumns[j]).Append(",");
                valueSql.Append(sqNames[j]).Append(".NEXTVAL").Append(",");
            }

            foreach (PropertyInfo p in ps)
            {
                Object value = p.GetValue(dto, null);
                // Sequence columns are skipped first. Among the remaining properties, non-null
                // values are bound as parameters and null ones are dropped, except PYSM00 and
                // WBSM00.
                if (!("," + seqColumns.ToLower() + ",").Contains("," + p.Name.ToLower() + ","))
                {
                    if (value != null)
                    {
                        columnSql.Append(p.Name).Append(",");
                        valueSql.Append(":").Append(p.Name).Append(",");
                        prs.Add(new OracleParameter(":" + p.Name, value));
                    }
                    else
                    {
                        // The name is compared with ==, so this test is case-sensitive, unlike the
                        // seqColumns test above.
                        if (p.Name == "PYSM00")
                        {
                            columnSql.Append(p.Name).Append(",");
                            // The value is the database function applied to the parameter named
                            // after bmColumn. bmColumn must therefore spell a property exactly,
                            // and that property must be non-null, because only non-null properties
                            // get a parameter.
                            valueSql.Append("sf_xt_getpysm(:").Append(bmColumn).Append(")").Append(",");
                        }
                        else if (p.Name == "WBSM00")
                        {
                            columnSql.Append(p.Name).Append(",");
                            valueSql.Append("sf_xt_getwbsm(:").Append(bmColumn).Append(")").Append(",");
                        }
                    }
                }
            }
            //将","换掉，拼接sql语句
            columnSql.Remove(columnSql.Length - 1, 1);
            // Trims the trailing commas as in the first Insert, with the same need for at least
            // one column.
            valueSql.Remove(valueSql.Length - 1, 1);

            StringBuilder insertSql = new StringBuilder("insert into ");
            insertSql.Append(tableName);
            insertSql.Append("(");
            insertSql.Append(columnSql);
            insertSql.Append(") values (");
            insertSql.Append(valueSql);
            insertSql.Append(")");

            return OracleDataAccess.ExecuteNoneQuery(insertSql.ToString(), prs.ToArray());
        }

        #endregion
    }
}

/*
 * Maps each row of one table in a DataSet to a new instance of T by matching column names to
 * property names without regard to case. Each non-null cell is converted according to the
 * property's type. The public overload always uses table 0. A null DataSet or one with no tables
 * yields null. Any other exception is logged and rethrown.
 */
using System;
using System.Reflection;
using System.Data;
using System.Data.OracleClient;
using System.Collections;
using Medical.Common.Util;

namespace Medical.Common.Util
{ 
    /// <summary>
    /// 数据集处理帮助类
    /// </summary>
    public class DataSetUtil
    {
        /// <summary>
        /// 把数据集转换为列表
        /// </summary>
        /// <typeparam name="T">实体类型</typeparam>
        /// <param name="dataset">数据集</param>
        /// <returns></returns>
        public static ArrayList DataSetToList<T>(DataSet dataset)
        {
            return DataSetToList<T>(dataset, 0);
        }
        /// <summary>
        /// 把数据集转换为列表
        /// </summary>
        /// <typeparam name="T">实体类型</typeparam>
        /// <param name="dataset">数据集</param>
        /// <param name="tableIndex">数据集中的表索引</param>
        /// <returns></returns>
        private static ArrayList DataSetToList<T>(DataSet dataset, int tableIndex)
        {
            try
            {
                // A tableIndex past the last table is not checked here. It makes the Tables lookup
                // throw, which reaches the logging catch below.
                if (dataset == null || dataset.Tables.Count <= 0 || tableIndex < 0)
                {
                    return null;
                }

                DataTable dt = dataset.Tables[tableIndex];

                //===========泛型实体处理=================
                ArrayList lst = new ArrayList();   //定义列表存放实体
                object val=null;
                //for循环行
                for (int r = 0; r < dt.Rows.Count; r++)
                {

                    //实例化实体类型
                    T t = Activator.CreateInstance<T>();

                    //获取实体类型信息
                    PropertyInfo[] properties = t.GetType().GetProperties();

                    // For each column, the properties are scanned for the first one whose
                    // upper-cased name equals the upper-cased column name. Properties with no
                    // matching column keep whatever value the constructor gave them.
                    for (int c = 0; c < dt.Columns.Count; c++)
                    {
                        foreach (PropertyInfo info in properties)
                        {
                          
                                if (dt.Columns[c].ColumnName.ToUpper().Equals(info.Name.ToUpper()))
                                {
                                    // A database NULL sets the property to null instead of going
                                    // through any conversion.
                                    if (dt.Rows[r][c] != DBNull.Value)
                                    {
                                        
                                        //设置实体属性
                                        val=dt.Rows[r][c];
                                        // Matching on FullName also catches nullable longs, whose
                                        // full name contains System.Int64. If conversion fails,
                                        // the property is set to zero instead of failing the row.
                                        if (info.PropertyType.Name.Equals("Int64")||info.PropertyType.FullName.Contains("Int64")
                                           )
                                        {

                                            try
                                            {
                                                info.SetValue(t, Convert.ToInt64(val), null);
                                            }
                                            catch (Exception ex)
                                            {
                                                info.SetValue(t, 0, null);
                                            }
                                        }
                                        else if (info.PropertyType.Name.Equals("Int32")||info.PropertyType.FullName.Contains("Int32"))
                                        {
                                            try
                                            {
                                                info.SetValue(t, Convert.ToInt32(val), null);
                                            }
                                            catch (Exception ex)
   
                                            {
                                                info.SetValue(t, 0, null);
                                            }
                                        }
                                        else if (info.PropertyType.Name.ToUpper().Equals("DOUBLE")||info.PropertyType.FullName.Contains("Double"))
                                        {
                                            try
                                            {
                                                info.SetValue(t, Convert.ToDouble(val), null);
                                            }
                                            catch (Exception ex)
                                            {
                                                info.SetValue(t, 0, null);
                                            }
                                        }
                                        else if (info.PropertyType.Name.ToUpper().Equals("DECIMAL") || info.PropertyType.FullName.Contains("Decimal"))
                                        {
                                            try
                                            {
                                                info.SetValue(t, Convert.ToDecimal(val), null);
                                            }
                                            catch (Exception ex)
                                            {
                                                // A failed decimal conversion stores the decimal
                                                // literal 0m.
                                                info.SetValue(t, 0m, null);
                                            }
                                        }
                                        else if (info.PropertyType.Name.ToUpper().Equals("Byte[]") || info.PropertyType.FullName.Contains("Byte[]"))
                                        {
                                            // The cell value must already be a byte array; any
                                            // other type makes the cast throw and aborts the whole
                                            // conversion.
                                            info.SetValue(t, (byte[])val, null);
                                        }
                                        else
                                        {
                                            // Any property type not handled above that accepts a
                                            // string is given the value's string form; other types
                                            // receive the value converted to the property type.
                                            Type target = Nullable.GetUnderlyingType(info.PropertyType) ?? info.PropertyType;
                                            // For a nullable property, conversion targets the
                                            // underlying type. For example, a bool? property given
                                            // the decimal 1 is not assignable from string, and 1
                                            // is not a bool, so ChangeType(1, Boolean) produces
                                            // true.
                                            if (info.PropertyType.IsAssignableFrom(typeof(string)))
                                                info.SetValue(t, Convert.ToString(val), null);
                                            else if (target.IsInstanceOfType(val))
                                                info.SetValue(t, val, null);
                                            else
                                                info.SetValue(t, Convert.ChangeType(val, target), null);
                                        }

                                    }
                                    else
                                    {
                                        //设置实体属性
                                        info.SetValue(t, null, null);

                                    }
                                    // Stops after the first matching property, so each column sets
                                    // at most one property.
                                    break;
                                }
                          
                        }
                    }

                    // Every row adds one instance, even if none of its columns matched a property.
                    lst.Add(t);
                }
                return lst;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex,"");
                throw ex;

            }
        }
    }
}

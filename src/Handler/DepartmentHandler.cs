/*
 * Reads department rows from the Oracle table BM_BMBM00, and from a few joined tables, and turns
 * each row into a DepartmentEntity, repeating one column-to-property mapping in each query method.
 * Most queries are built by string concatenation: string arguments pass through EscapeSqlValue
 * first, and most list queries keep only rows whose YYID00 equals SystemUtil.HospitalInfo.Id.
 * GetDeptListByType and GetDeptListByParent pass their flat results to ArrayDeptList, which nests
 * them into a code-prefix tree ordered by CompareDept; the other list methods return flat lists.
 * Every query method except the one-argument GetDeptListOfAllByUserId logs failures through
 * SystemUtil.LogError and rethrows them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.OracleClient;
using System.Linq;
using System.Text;
using Medical.Common.Data;
using Medical.Entity.Common;

namespace Medical.Common.Handler
{
    /// <summary>
    /// Keeps no state of its own: each method works only from its arguments, the database and
    /// SystemUtil.
    /// </summary>
    public class DepartmentHandler
    {
        /// <summary>
        /// 获取所有科室信息
        /// </summary>
        /// <returns></returns>
        public List<DepartmentEntity> GetAllDepts()
        {
            // 初始化查询语句
            string sql = "";
            DataSet dsData = null;
            List<DepartmentEntity> deptList = new List<DepartmentEntity>();
            // Any failure in the query or the row mapping is logged and rethrown, so the caller
            // gets the exception and never a half-filled list.
            try
            {
                // Returns every row with this hospital's YYID00 except those whose CZBZ00 is '2',
                // already ordered by BH0000; the result stays flat and is not passed to
                // ArrayDeptList.
                sql = @"select BMBH00,BH0000,FLAG00,BMMC00,PYSM00,WBSM00,BMXZ00 from BM_BMBM00 where CZBZ00<>'2' and YYID00='" + Medical.Common.Util.SystemUtil.HospitalInfo.Id + "' order by BH0000";

                // 执行查询
                dsData = OracleDataAccess.ExecuteDataSet(sql);

                // 遍历查询结果，并将结果集转换成科室板块的实体对象
                string flagValue = "";
                DepartmentEntity dept;
                // Tables[0] is the single result table; this same mapping is copied into several
                // methods below, so a column change has to be made in each copy.
                foreach (DataRow row in dsData.Tables[0].Rows)
                {
                    dept = new DepartmentEntity();
                    // BMBH00 must hold a number, because Convert.ToInt32 throws on DBNull; the
                    // string columns below need no such guard, since Convert.ToString turns DBNull
                    // into an empty string and Trim never sees null.
                    dept.DeptId = Convert.ToInt32(row["BMBH00"]);
                    dept.DeptCode = Convert.ToString(row["BH0000"]).Trim();
                    flagValue = Convert.ToString(row["FLAG00"]);
                    // Only the exact, untrimmed text "1" marks a leaf; NULL, padded values or
                    // anything else give IsLeaf = false.
                    if (flagValue == "1")
                    {
                        dept.IsLeaf = true;
                    }
                    else
                    {
                        dept.IsLeaf = false;
                    }

                    dept.DeptName = Convert.ToString(row["BMMC00"]).Trim();
                    dept.PinYinCode = Convert.ToString(row["PYSM00"]).Trim();
                    dept.WuBiCode = Convert.ToString(row["WBSM00"]).Trim();
                    dept.DeptType = Convert.ToString(row["BMXZ00"]).Trim();

                    deptList.Add(dept);
                }

                return deptList;
            }
            catch (Exception ex)
            {
                // 记录错误日志
                Medical.Common.Util.SystemUtil.LogError(ex, "");

                // 异常往外抛
                throw ex;
            }
        }

        /// <summary>
        /// 按类型获取科室列表
        /// </summary>
        /// <param name="deptType">科室类型</param>
        /// <returns></returns>
        public List<DepartmentEntity> GetDeptListByType(string deptType)
        {
            // 初始化查询语句
            string sql = "";
            DataSet dsData = null;
            List<DepartmentEntity> list = null;
            try
            {
                // deptType is quote-escaped before it goes inside the literal; a null or empty
                // deptType becomes '', which Oracle reads as NULL, so BMXZ00='' matches no row and
                // an empty tree comes back.
                sql = @"select BMBH00,BH0000,FLAG00,BMMC00,PYSM00,WBSM00,BMXZ00 from BM_BMBM00 where BMXZ00='" + EscapeSqlValue(deptType) + "' and CZBZ00<>'2' and YYID00='" + Medical.Common.Util.SystemUtil.HospitalInfo.Id + "' order by BH0000";

                // 执行查询
                dsData = OracleDataAccess.ExecuteDataSet(sql);
                list = new List<DepartmentEntity>();

                // 遍历查询结果，并将结果集转换成科室板块的实体对象
                string flagValue = "";
                DepartmentEntity dept;
                foreach (DataRow row in dsData.Tables[0].Rows)
                {
                    // Same mapping as GetAllDepts; the list filled here is handed to
                    // ArrayDeptList, which removes from it every row it places.
                    dept = new DepartmentEntity();
                    dept.DeptId = Convert.ToInt32(row["BMBH00"]);
                    dept.DeptCode = Convert.ToString(row["BH0000"]).Trim();
                    flagValue = Convert.ToString(row["FLAG00"]);
                    if (flagValue == "1")
                    {
                        dept.IsLeaf = true;
                    }
                    else
                    {
                        dept.IsLeaf = false;
                    }

                    dept.DeptName = Convert.ToString(row["BMMC00"]).Trim();
                    dept.PinYinCode = Convert.ToString(row["PYSM00"]).Trim();
                    dept.WuBiCode = Convert.ToString(row["WBSM00"]).Trim();
                    dept.DeptType = Convert.ToString(row["BMXZ00"]).Trim();

                    list.Add(dept);
                }

                #region ArrayDeptList 数组样式
                // Only the roots come back, with children under SubDeptList; rows whose parent
                // code was filtered out by type are dropped. Example: rows 01, 0102 and 0203 give
                // root 01 with child 0102, while 0203 does not start with 01 and is lost.
                return ArrayDeptList(list);
                #endregion
            }
            catch (Exception ex)
            {
                // 记录错误日志
                Medical.Common.Util.SystemUtil.LogError(ex, "");

                // 异常往外抛
                throw ex;
            }
        }

        /// <summary>
        /// 按传入的几种类型获取科室列表
        /// </summary>
        /// <param name="deptTypes"></param>
        /// <returns></returns>
        public List<DepartmentEntity> GetDeptListByTypeList(string deptTypes)
        {
            // 初始化查询语句
            string sql = "";
            DataSet dsData = null;
            List<DepartmentEntity> list = null;
            try
            {

                // INSTR keeps a row when its BMXZ00 occurs anywhere inside deptTypes: "0,3"
                // matches BMXZ00 '0' (position 1) and '3' (position 3). A NULL BMXZ00 makes INSTR
                // return NULL, so that row is dropped. FLAG00='1' means the mapping below sets
                // IsLeaf to true on every returned row.
                sql = @"select BMBH00,BH0000,FLAG00,BMMC00,PYSM00,WBSM00,BMXZ00 from BM_BMBM00 where FLAG00='1' and INSTR('"+ EscapeSqlValue(deptTypes) + "',BMXZ00)>0 and CZBZ00<>'2' and YYID00='" + Medical.Common.Util.SystemUtil.HospitalInfo.Id + "' order by BH0000";

                // 执行查询
                dsData = OracleDataAccess.ExecuteDataSet(sql);
                list = new List<DepartmentEntity>();

                // 遍历查询结果，并将结果集转换成科室板块的实体对象
                string flagValue = "";
                DepartmentEntity dept;
                foreach (DataRow row in dsData.Tables[0].Rows)
                {
                    dept = new DepartmentEntity();
                    dept.DeptId = Convert.ToInt32(row["BMBH00"]);
                    // _DeptId holds the same BMBH00 value as a decimal; among these methods only
                    // this one fills it, so entities from the others leave it at its default.
                    dept._DeptId = Convert.ToDecimal(row["BMBH00"]);
                    dept.DeptCode = Convert.ToString(row["BH0000"]).Trim();
                    flagValue = Convert.ToString(row["FLAG00"]);
                    if (flagValue == "1")
                    {
                        dept.IsLeaf = true;
                    }
                    else
                    {
                        dept.IsLeaf = false;
                    }

                    dept.DeptName = Convert.ToString(row["BMMC00"]).Trim();
                    dept.PinYinCode = Convert.ToString(row["PYSM00"]).Trim();
                    dept.WuBiCode = Convert.ToString(row["WBSM00"]).Trim();
                    dept.DeptType = Convert.ToString(row["BMXZ00"]).Trim();

                    list.Add(dept);
                }

                // Returned flat, in BH0000 order, without passing through ArrayDeptList.
                return list;
            }
            catch (Exception ex)
            {
                // 记录错误日志
                Medical.Common.Util.SystemUtil.LogError(ex, "");

                // 异常往外抛
                throw ex;
            }
        }


        /// <summary>
        /// 将科室列表数组化
        /// </summary>
        /// <returns></returns>
        public List<DepartmentEntity> ArrayDeptList(List<DepartmentEntity> deptList)
        {
            // Builds a tree of at most five code lengths (shortest first, two more a level), where
            // each child code starts with its parent's code. For example, "01" holds "0102", and
            // "0102" holds "010203". The passed list is changed: every row that is placed is
            // removed from it. Rows left in it when the method returns were not placed anywhere in
            // the tree.
            List<DepartmentEntity> retList = new List<DepartmentEntity>();
            DepartmentEntity dept = null;
            // Holds, in ascending order, the indexes of rows moved during the current scan; it is
            // reused and cleared before each parent's scan.
            List<int> delList = new List<int>();

            // 先找出所有一级科室
            int i = 0;
            // Only the shortest codes in the list are roots, two characters for a whole tree. A
            // longer code whose prefixes are missing never enters the tree.
            int rootLength = deptList.Count == 0 ? 0 : deptList.Min(d => d.DeptCode.Length);
            // An empty list gives rootLength 0, this loop does not run, and an empty tree is
            // returned.
            while (i < deptList.Count)
            {
                dept = deptList[i];
                // Every code of rootLength becomes a root; no prefix test is made at this level.
                if (dept.DeptCode.Length == rootLength)
                {
                    retList.Add(dept);
                    delList.Add(i);
                }

                i++;
            }
            // Removal runs from the last collected index down so the earlier indexes stay valid.
            // With rows [A,B,C,D] and delList [1,3], removing 3 and then 1 leaves [A,C]; removing
            // 1 first would shift D to index 2, and RemoveAt(3) would then throw.
            for (i = delList.Count - 1; i >= 0; i--)
            {
                deptList.RemoveAt(delList[i]);
            }

            // Roots are ordered by DeptCode through CompareDept, so the tree order does not depend
            // on any ORDER BY in the query.
            retList.Sort(CompareDept);

            // 四级递归
            foreach (DepartmentEntity deptFirst in retList)
            {
                // Each node gets a fresh SubDeptList here, replacing any list it already had,
                // before its children are searched.
                deptFirst.SubDeptList = new List<DepartmentEntity>();
                delList.Clear();
                for (i = 0; i < deptList.Count; i++)
                {
                    dept = deptList[i];
                    // A child must be exactly two characters longer and must start with the
                    // parent's code. For parent 01, 0102 matches; 010203 (four longer) waits for
                    // the 0102 pass; 0201 fails the prefix test.
                    if (dept.DeptCode.Length == deptFirst.DeptCode.Length + 2 && dept.DeptCode.StartsWith(deptFirst.DeptCode))
                    {
                        deptFirst.SubDeptList.Add(dept);
                        delList.Add(i);
                    }
                }
                for (i = delList.Count - 1; i >= 0; i--)
                {
                    deptList.RemoveAt(delList[i]);
                }
                // Siblings are sorted once all of them are collected and before their own children
                // are searched.
                deptFirst.SubDeptList.Sort(CompareDept);

                // Placed rows have already left deptList, so each later scan walks a shorter list
                // and no row can join two parents.
                foreach (DepartmentEntity deptSecond in deptFirst.SubDeptList)
                {
                    deptSecond.SubDeptList = new List<DepartmentEntity>();
                    delList.Clear();
                    for (i = 0; i < deptList.Count; i++)
                    {
                        dept = deptList[i];
                        if (dept.DeptCode.Length == deptSecond.DeptCode.Length + 2 && dept.DeptCode.StartsWith(deptSecond.DeptCode))
                        {
                            deptSecond.SubDeptList.Add(dept);
                            delList.Add(i);
                        }
                    }
                    for (i = delList.Count - 1; i >= 0; i--)
                    {
                        deptList.RemoveAt(delList[i]);
                    }
                    deptSecond.SubDeptList.Sort(CompareDept);

                    foreach (DepartmentEntity deptThird in deptSecond.SubDeptList)
                    {
                        deptThird.SubDeptList = new List<DepartmentEntity>();
                        delList.Clear();
                        for (i = 0; i < deptList.Count; i++)
                        {
                            dept = deptList[i];
                            if (dept.DeptCode.Length == deptThird.DeptCode.Length + 2 && dept.DeptCode.StartsWith(deptThird.DeptCode))
                            {
                                deptThird.SubDeptList.Add(dept);
                                delList.Add(i);
                            }
                        }
                        for (i = delList.Count - 1; i >= 0; i--)
                        {
                            deptList.RemoveAt(delList[i]);
                        }
                        deptThird.SubDeptList.Sort(CompareDept);

                        foreach (DepartmentEntity deptFourth in deptThird.SubDeptList)
                        {
                            // Counting roots as level one, deptFourth is level four. The children
                            // attached here form level five, which is never scanned, so their
                            // SubDeptList is not set by this method, and longer codes stay in
                            // deptList.
                            deptFourth.SubDeptList = new List<DepartmentEntity>();
                            delList.Clear();
                            for (i = 0; i < deptList.Count; i++)
                            {
                                dept = deptList[i];
                                if (dept.DeptCode.Length == deptFourth.DeptCode.Length + 2 && dept.DeptCode.StartsWith(deptFourth.DeptCode))
                                {
                                    deptFourth.SubDeptList.Add(dept);
                                    delList.Add(i);
                                }
                            }
                            for (i = delList.Count - 1; i >= 0; i--)
                            {
                                deptList.RemoveAt(delList[i]);
                            }
                            deptFourth.SubDeptList.Sort(CompareDept);
                        }
                    }
                }
            }

            // Only roots are returned; the caller's list now holds just the rows that found no
            // place.
            return retList;
        }

        /// <summary>
        /// 比较科室大小
        /// </summary>
        /// <param name="dept1"></param>
        /// <param name="dept2"></param>
        /// <returns></returns>
        private int CompareDept(DepartmentEntity dept1, DepartmentEntity dept2)
        {
            // A null entry sorts before any entity, and two nulls count as equal.
            if (dept1 == null)
            {
                if (dept2 == null)
                {
                    return 0;
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                if (dept2 == null)
                {
                    return 1;
                }
                else
                {
                    // ArrayDeptList compares only siblings, which always share one code length, so
                    // this culture-aware compare orders digit codes numerically: 0102 comes before
                    // 0110.
                    return string.Compare(dept1.DeptCode, dept2.DeptCode);
                }
            }
        }

        /// <summary>
        /// 获取科室叶子节点列表
        /// </summary>
        /// <param name="departmentType">科室类型</param>
        /// <returns></returns>
        public List<DepartmentEntity> GetDeptLeafList(String departmentType)
        {
            // 初始化查询语句
            string sql = "";
            DataSet dsData = null;
            List<DepartmentEntity> retList = null;

            try
            {
                // DepartmentType.ALL drops the BMXZ00 filter. Neither query filters by YYID00 or
                // has an ORDER BY, so rows are not limited to SystemUtil.HospitalInfo.Id and come
                // back in database order.
                if (departmentType == DepartmentType.ALL)
                {
                    sql = "select BMBH00,BMMC00 from BM_BMBM00 where FLAG00='1' and CZBZ00<>'2'";
                }
                else
                {
                    sql = "select BMBH00,BMMC00 from BM_BMBM00 where FLAG00='1' and BMXZ00='" + EscapeSqlValue(departmentType) + "' and CZBZ00<>'2' ";
                }  
                
                // 执行查询
                dsData = OracleDataAccess.ExecuteDataSet(sql);
                retList = new List<DepartmentEntity>();

                // 遍历查询结果，并将结果集转换成科室板块的实体对象
                foreach (DataRow row in dsData.Tables[0].Rows)
                {
                    // Only DeptId and DeptName are read, matching the two selected columns;
                    // DeptCode, IsLeaf and the other properties stay at their defaults.
                    DepartmentEntity dept = new DepartmentEntity();
                    dept.DeptId = Convert.ToInt32(row["BMBH00"]);
                    dept.DeptName = Convert.ToString(row["BMMC00"]).Trim();

                    retList.Add(dept);
                }
                
                return retList;
            }
            catch (Exception ex)
            {
                // 记录错误日志
                Medical.Common.Util.SystemUtil.LogError(ex, "");

                // 异常往外抛
                throw ex;
            }
        }

        /// <summary>
        /// 通过科室ID获取科室代码
        /// </summary>
        /// <param name="deptId"></param>
        /// <returns></returns>
        public string GetDeptCodeById(int deptId)
        {
            // 初始化查询语句
            string sql = "";
            string deptCode = "";

            try
            {
                // deptId is bound as the :DeptId parameter rather than concatenated; no CZBZ00 or
                // YYID00 filter applies.
                sql = "select BH0000 from BM_BMBM00 where BMBH00=:DeptId";

                // 绑定参数
                OracleParameter[] parameters = new OracleParameter[1];
                
                parameters[0] = new OracleParameter("DeptId", OracleType.Number, 5);
                parameters[0].Value = deptId;

                // 执行查询
                using (IDataReader dr = OracleDataAccess.ExecuteReader(sql, parameters))
                {
                    // Only the first row is read. With no match, the empty string set above is
                    // returned. The code is returned untrimmed, unlike the Trim used in the other
                    // mappings.
                    if (dr.Read())
                    {
                        deptCode = dr.GetString(0);
                    }
                }
            }
            catch (Exception ex)
            {
                // 记录错误日志
                Medical.Common.Util.SystemUtil.LogError(ex, "");

                // 异常往外抛
                throw ex;
            }

            return deptCode;
        }

        /// <summary>
        /// 获取科室列表
        /// </summary>
        /// <param name="deptCode"></param>
        /// <returns></returns>
        public List<DepartmentEntity> GetDeptListByParent(string deptCode)
        {
            // 初始化查询语句
            string sql = "";
            DataSet dsData = null;
            List<DepartmentEntity> list = null;
            try
            {
                // A LIKE with a trailing % returns deptCode itself and every code that starts with
                // it. A null or empty deptCode leaves just '%', which matches every non-null
                // BH0000. A _ or % inside deptCode also acts as a wildcard, because EscapeSqlValue
                // only doubles quotes.
                sql = @"select BMBH00,BH0000,FLAG00,BMMC00,PYSM00,WBSM00,BMXZ00 from BM_BMBM00 where BH0000 like '" + EscapeSqlValue(deptCode) + "%' and CZBZ00<>'2' and YYID00='" + Medical.Common.Util.SystemUtil.HospitalInfo.Id + "'";

                // 执行查询
                dsData = OracleDataAccess.ExecuteDataSet(sql);
                list = new List<DepartmentEntity>();

                // 遍历查询结果，并将结果集转换成科室板块的实体对象
                string flagValue = "";
                DepartmentEntity dept;
                foreach (DataRow row in dsData.Tables[0].Rows)
                {
                    dept = new DepartmentEntity();
                    dept.DeptId = Convert.ToInt32(row["BMBH00"]);
                    dept.DeptCode = Convert.ToString(row["BH0000"]).Trim();
                    flagValue = Convert.ToString(row["FLAG00"]);
                    if (flagValue == "1")
                    {
                        dept.IsLeaf = true;
                    }
                    else
                    {
                        dept.IsLeaf = false;
                    }

                    dept.DeptName = Convert.ToString(row["BMMC00"]).Trim();
                    dept.PinYinCode = Convert.ToString(row["PYSM00"]).Trim();
                    dept.WuBiCode = Convert.ToString(row["WBSM00"]).Trim();
                    dept.DeptType = Convert.ToString(row["BMXZ00"]).Trim();

                    list.Add(dept);
                }

                #region ArrayDeptList 数组样式
                // deptCode has the shortest code among the results, so it normally becomes the
                // single root: for 01, rows 01, 0102 and 010201 give 01 → 0102 → 010201. If the 01
                // row itself is excluded by CZBZ00, its two-character-longer children become the
                // roots.
                return ArrayDeptList(list);
                #endregion
            }
            catch (Exception ex)
            {
                // 记录错误日志
                Medical.Common.Util.SystemUtil.LogError(ex, "");

                // 异常往外抛
                throw ex;
            }
        }

        /// <summary>
        /// 根据科室id
        /// </summary>
        /// <param name="deptId"></param>
        /// <returns></returns>
        public DepartmentEntity GetDeptByIdt(int deptId)
        {
            // 初始化查询语句
            string sql = "";
            DataSet dsData = null;
            // Created before the query, so a missing id returns an empty entity rather than null;
            // callers can tell the cases apart because DeptId then keeps its default.
            DepartmentEntity dept = new DepartmentEntity();
            try
            {
                // deptId is an int, so the concatenated text is always a plain number; no CZBZ00
                // or YYID00 filter applies.
                sql = "select BMBH00,BH0000,FLAG00,BMMC00,PYSM00,WBSM00,BMXZ00 from BM_BMBM00 where BMBH00=" + deptId;

                // 执行查询
                dsData = OracleDataAccess.ExecuteDataSet(sql);

                // 遍历查询结果，并将结果集转换成科室板块的实体对象
                if (dsData.Tables[0].Rows.Count > 0)
                {
                    string flagValue = "";
                    DataRow row = dsData.Tables[0].Rows[0];
                    dept.DeptId = Convert.ToInt32(row["BMBH00"]);
                    dept.DeptCode = Convert.ToString(row["BH0000"]).Trim();
                    flagValue = Convert.ToString(row["FLAG00"]);
                    if (flagValue == "1")
                    {
                        dept.IsLeaf = true;
                    }
                    else
                    {
                        dept.IsLeaf = false;
                    }

                    dept.DeptName = Convert.ToString(row["BMMC00"]).Trim();
                    dept.PinYinCode = Convert.ToString(row["PYSM00"]).Trim();
                    dept.WuBiCode = Convert.ToString(row["WBSM00"]).Trim();
                    dept.DeptType = Convert.ToString(row["BMXZ00"]).Trim();
                }

                return dept;
            }
            catch (Exception ex)
            {
                // 记录错误日志
                Medical.Common.Util.SystemUtil.LogError(ex, "");

                // 异常往外抛
                throw ex;
            }
        }

        /// <summary>
        /// 根据科室名称
        /// </summary>
        /// <param name="DeptName"></param>
        /// <returns></returns>
        public DepartmentEntity GetDeptByDeptName(string DeptName)
        {
            // 初始化查询语句
            string sql = "";
            DataSet dsData = null;
            DepartmentEntity dept = new DepartmentEntity();
            try
            {
                // Matches BMMC00 exactly, with no trim or case folding, no YYID00 filter, and no
                // exclusion of CZBZ00 '2'. An empty name becomes '', which Oracle reads as NULL,
                // so nothing matches and the empty entity comes back.
                sql = "select BMBH00,BH0000,FLAG00,BMMC00,PYSM00,WBSM00,BMXZ00 from BM_BMBM00 where BMMC00='" + EscapeSqlValue(DeptName) + "'";

                // 执行查询
                dsData = OracleDataAccess.ExecuteDataSet(sql);

                // 遍历查询结果，并将结果集转换成科室板块的实体对象
                if (dsData.Tables[0].Rows.Count > 0)
                {
                    string flagValue = "";
                    // When several rows share the name, the first one returned is used; there is
                    // no ORDER BY to fix which one that is.
                    DataRow row = dsData.Tables[0].Rows[0];
                    dept.DeptId = Convert.ToInt32(row["BMBH00"]);
                    dept.DeptCode = Convert.ToString(row["BH0000"]).Trim();
                    flagValue = Convert.ToString(row["FLAG00"]);
                    if (flagValue == "1")
                    {
                        dept.IsLeaf = true;
                    }
                    else
                    {
                        dept.IsLeaf = false;
                    }

                    dept.DeptName = Convert.ToString(row["BMMC00"]).Trim();
                    dept.PinYinCode = Convert.ToString(row["PYSM00"]).Trim();
                    dept.WuBiCode = Convert.ToString(row["WBSM00"]).Trim();
                    dept.DeptType = Convert.ToString(row["BMXZ00"]).Trim();
                }

                return dept;
            }
            catch (Exception ex)
            {
                // 记录错误日志
                Medical.Common.Util.SystemUtil.LogError(ex, "");

                // 异常往外抛
                throw ex;
            }
        }
       
        /// <summary>
        /// 获取同一病区的科室（包括病区本身）
        /// </summary>
        /// <param name="deptId"></param>
        /// <returns></returns>
        public List<DepartmentEntity> GetDeptListOfSameIllAreaById(string deptId)
        {
            // 初始化查询语句
            string sql = "";
            DataSet dsData = null;
            List<DepartmentEntity> deptList = null;
            try
            {
                // The subquery collects every BQH000 in BM_BQKS00 where deptId appears as either
                // KSH000 or BQH000. The join then returns each BM_BMBM00 row listed as a KSH000
                // under any of those values. A department listed under two matching BQH000 values
                // appears twice in the result.
                sql = @"select b.bqh000, BMBH00,BH0000,FLAG00,BMMC00,PYSM00,WBSM00,BMXZ00 
                        from BM_BMBM00 a,BM_BQKS00 b
                        where a.bmbh00=b.ksh000 and b.bqh000 in(
                        select BQH000 from bm_bqks00 
                        where KSH000='" + EscapeSqlValue(deptId) + "' or BQH000='" + EscapeSqlValue(deptId) + "') and CZBZ00<>'2' and YYID00='" + Medical.Common.Util.SystemUtil.HospitalInfo.Id + "' order by BH0000";

                // 执行查询
                dsData = OracleDataAccess.ExecuteDataSet(sql);
                deptList = new List<DepartmentEntity>();

                // 遍历查询结果，并将结果集转换成科室板块的实体对象
                string flagValue = "";
                DepartmentEntity dept;
                foreach (DataRow row in dsData.Tables[0].Rows)
                {
                    dept = new DepartmentEntity();
                    dept.DeptId = Convert.ToInt32(row["BMBH00"]);
                    dept.DeptCode = Convert.ToString(row["BH0000"]).Trim();
                    flagValue = Convert.ToString(row["FLAG00"]);
                    if (flagValue == "1")
                    {
                        dept.IsLeaf = true;
                    }
                    else
                    {
                        dept.IsLeaf = false;
                    }

                    dept.DeptName = Convert.ToString(row["BMMC00"]).Trim();
                    dept.PinYinCode = Convert.ToString(row["PYSM00"]).Trim();
                    dept.WuBiCode = Convert.ToString(row["WBSM00"]).Trim();
                    dept.DeptType = Convert.ToString(row["BMXZ00"]).Trim();

                    deptList.Add(dept);
                }

                return deptList;
            }
            catch (Exception ex)
            {
                // 记录错误日志
                Medical.Common.Util.SystemUtil.LogError(ex, "");

                // 异常往外抛
                throw ex;
            }
        }
        /// <summary>
        /// 选择科室，列出当前医生所在科室下所有封科室，再加已封床做为选择历史病历使用
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public List<DepartmentEntity> GetDeptListOfAllByUserId(int userId, string inpatientCollectionState)
        {
            // 初始化查询语句
            string sql = "";
            DataSet dsData = null;
            List<DepartmentEntity> deptList = null;
            try
            {
                // The SQL is built in steps. This part opens a subquery over ZS_YSZ000 and
                // ZS_YSZMX0; the status filter below extends it and the userId line closes it. The
                // outer filters must therefore be appended only after that closing parenthesis.
                sql = @"select BMBH00,BH0000,FLAG00,BMMC00,PYSM00,WBSM00,BMXZ00 
                        from BM_BMBM00
                        where BMBH00 in (select a.SSKSBH from ZS_YSZ000 a, ZS_YSZMX0 b where a.YSZID0=B.YSZID0";

                //采编状态
                if (inpatientCollectionState == "2")
                {
                    // State "2" widens both YSZZT0 and YSZT00 to '1','2','3'; any other value,
                    // null included, keeps '1','2'.
                    sql += " and a.YSZZT0 in ('1','2','3') and b.YSZT00 in ('1','2','3') ";
                }
                else
                {
                    sql += " and a.YSZZT0 in ('1','2') and b.YSZT00 in ('1','2') ";
                }
                
                // userId is an int and goes in as plain digits; the appended ')' ends the subquery
                // opened above.
                sql += " and b.YSBH00 = " + userId + ")";   // 已封闭的病区

                // When system parameter ZS_SFZJDLKSJY is 'Y' (in any case; the default is 'N'),
                // the result is further limited to the department in SystemUtil.CurrentDeptRight.
                if (Medical.Common.Util.SystemUtil.GetSystemParameter("ZS_SFZJDLKSJY", "N").ToUpper() == "Y")
                {
                    sql = sql + " and BMBH00= " + Medical.Common.Util.SystemUtil.CurrentDeptRight.DeptId;
                }

                // Adds bmxz00='0' to the CZBZ00 and YYID00 filters that the other list methods
                // also use, and orders the result by BH0000.
                sql = sql + " and CZBZ00<>'2' and bmxz00='0' and YYID00='" + Medical.Common.Util.SystemUtil.HospitalInfo.Id + "' order by BH0000";

                // 执行查询
                dsData = OracleDataAccess.ExecuteDataSet(sql);
                deptList = new List<DepartmentEntity>();

                // 遍历查询结果，并将结果集转换成科室板块的实体对象
                string flagValue = "";
                DepartmentEntity dept;
                foreach (DataRow row in dsData.Tables[0].Rows)
                {
                    dept = new DepartmentEntity();
                    dept.DeptId = Convert.ToInt32(row["BMBH00"]);
                    dept.DeptCode = Convert.ToString(row["BH0000"]).Trim();
                    flagValue = Convert.ToString(row["FLAG00"]);
                    if (flagValue == "1")
                    {
                        dept.IsLeaf = true;
                    }
                    else
                    {
                        dept.IsLeaf = false;
                    }

                    dept.DeptName = Convert.ToString(row["BMMC00"]).Trim();
                    dept.PinYinCode = Convert.ToString(row["PYSM00"]).Trim();
                    dept.WuBiCode = Convert.ToString(row["WBSM00"]).Trim();
                    dept.DeptType = Convert.ToString(row["BMXZ00"]).Trim();

                    deptList.Add(dept);
                }

                return deptList;
            }
            catch (Exception ex)
            {
                // 记录错误日志
                Medical.Common.Util.SystemUtil.LogError(ex, "");

                // 异常往外抛
                throw ex;
            }
        }
        /// <summary>
        /// 加载科室树（返回所有科室）
        /// </summary>
        /// <param name="userid"></param>
        /// <returns></returns>
        public List<DepartmentEntity> GetDeptListOfAllByUserId(int userid)
        {
            // This overload has no try/catch, so a failing query reaches the caller without being
            // logged. It filters xt_yhbmqx by xtdm00 'V ' (trailing space included) and ygbh00,
            // with no CZBZ00, YYID00 or ORDER BY.
            string strSql = string.Format(@" select BMBH00,BH0000,FLAG00,BMMC00,PYSM00,WBSM00,BMXZ00 from bm_bmbm00 where bmbh00 in (select bmbh00 from xt_yhbmqx where xtdm00='V ' and ygbh00={0})",userid);
            DataSet ds = OracleDataAccess.ExecuteDataSet(strSql);
            List<DepartmentEntity> deptList = new List<DepartmentEntity>();
            string flagValue = "";
            DepartmentEntity dept;
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                dept = new DepartmentEntity();
                dept.DeptId = Convert.ToInt32(row["BMBH00"]);
                dept.DeptCode = Convert.ToString(row["BH0000"]).Trim();
                flagValue = Convert.ToString(row["FLAG00"]);
                if (flagValue == "1")
                {
                    dept.IsLeaf = true;
                }
                else
                {
                    dept.IsLeaf = false;
                }

                dept.DeptName = Convert.ToString(row["BMMC00"]).Trim();
                dept.PinYinCode = Convert.ToString(row["PYSM00"]).Trim();
                dept.WuBiCode = Convert.ToString(row["WBSM00"]).Trim();
                dept.DeptType = Convert.ToString(row["BMXZ00"]).Trim();

                deptList.Add(dept);
            }

            return deptList;
        }



        /// <summary>
        /// 获取该科室是否重症监护室
        /// </summary>
        /// <param name="deptId"></param>
        /// <returns></returns>
        public bool GetIcuFlag(string deptId)
        {
            string shm = "";
            // deptId goes into the query as a quoted string compared with bmbh00.
            string sql = "select SFICU0 from bm_bmbm00 where bmbh00='" + EscapeSqlValue(deptId) + "'";
            DataSet ds = null;
            try
            {
                ds = OracleDataAccess.ExecuteDataSet(sql);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    shm = Convert.ToString(ds.Tables[0].Rows[0]["SFICU0"]);
                    // True only when SFICU0 is exactly "1"; a NULL reads as an empty string and,
                    // like a missing row, gives false.
                    if (shm == "1")
                        return true;
                    else
                        return false;
                }
                else return false;
            }
            catch (Exception ex)
            {
                // 记录错误日志
                Medical.Common.Util.SystemUtil.LogError(ex, "");

                // 异常往外抛
                throw ex;
            }
        }
        /// <summary>
        /// 获取末次手术名称
        /// </summary>
        /// <param name="zyid00"></param>
        /// <returns></returns>
        public string GetLastSSMC00(string zyid00)
        {
            string ssmc00 = "";
            // A null or empty id returns "" before any SQL is built or run.
            if (string.IsNullOrEmpty(zyid00))
            {
                return "";
            }
            // For this zyghid, the query takes the latest ssqsrq among SS_YW0000 rows with MZZYBZ
            // '1' and SSZT00 not '1' or '3'. It joins back the rows at that date and maps each
            // through ss_ywmx00 by ssdh00 to an ssbh00. The name then comes from VW_BM_SSZD00_DZBL
            // rows with that ssbh00. The scalar subquery expects at most one ss_ywmx00 row per
            // ssdh00, since Oracle raises an error when it returns more.
            string sql = @"select a.ssmc00 
          from VW_BM_SSZD00_DZBL a where exists (select 1
          from (select (select y.ssbh00 from ss_ywmx00 y
                 where y.ssdh00 = t.ssdh00) ssbh00
                  from SS_YW0000 t, (select max(x.ssqsrq) ssqsrq,
                                            x.zyghid
                                       from SS_YW0000 x
  where x.MZZYBZ = '1' and x.SSZT00 not in ('1', '3')
  and x.zyghid='" + EscapeSqlValue(zyid00) + "'" +
      @" group by x.zyghid) tt
                 where t.zyghid = tt.zyghid
                   and t.ssqsrq = tt.ssqsrq) b
         where a.ssbh00 = b.ssbh00)";
            DataSet ds = null;
            try
            {
                ds = OracleDataAccess.ExecuteDataSet(sql);
                // When several names match, the first row the database returns is used; with no
                // match, the empty string is returned.
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    ssmc00 = Convert.ToString(ds.Tables[0].Rows[0]["ssmc00"]);
                }
            }
            catch (Exception ex)
            {
                // 记录错误日志
                Medical.Common.Util.SystemUtil.LogError(ex, "");

                // 异常往外抛
                throw ex;
            }
            return ssmc00;
        }

        /// <summary>
        /// 根据SQL获取科室列表
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public List<DepartmentEntity> GetDeptListBySql(string sql)
        {

            // Runs the caller's SQL text unchanged. The result must contain BMBH00 and BMMC00,
            // which are read without a Columns.Contains check, so a missing one throws; the other
            // columns are optional.
            DataSet dsData = null;
            List<DepartmentEntity> list = null;
            try
            {
                // 执行查询
                dsData = OracleDataAccess.ExecuteDataSet(sql);
                list = new List<DepartmentEntity>();

                // 遍历查询结果，并将结果集转换成科室板块的实体对象
                string flagValue = "";
                DepartmentEntity dept;
                foreach (DataRow row in dsData.Tables[0].Rows)
                {
                    dept = new DepartmentEntity();
                    dept.DeptId = Convert.ToInt32(row["BMBH00"]);

                    if (dsData.Tables[0].Columns.Contains("BH0000"))
                    {
                        dept.DeptCode = Convert.ToString(row["BH0000"]).Trim();
                    }
                    // Without a FLAG00 column, IsLeaf keeps the entity's default value.
                    if (dsData.Tables[0].Columns.Contains("FLAG00"))
                    {
                        flagValue = Convert.ToString(row["FLAG00"]);
                        if (flagValue == "1")
                        {
                            dept.IsLeaf = true;
                        }
                        else
                        {
                            dept.IsLeaf = false;
                        }
                    }

                    dept.DeptName = Convert.ToString(row["BMMC00"]).Trim();
                    // Missing optional columns leave PinYinCode, WuBiCode and DeptType at their
                    // defaults.
                    if (dsData.Tables[0].Columns.Contains("PYSM00"))
                    {
                        dept.PinYinCode = Convert.ToString(row["PYSM00"]).Trim();
                    }
                    if (dsData.Tables[0].Columns.Contains("WBSM00"))
                    {
                        dept.WuBiCode = Convert.ToString(row["WBSM00"]).Trim();
                    }
                    if (dsData.Tables[0].Columns.Contains("BMXZ00"))
                    {
                        dept.DeptType = Convert.ToString(row["BMXZ00"]).Trim();
                    }

                    list.Add(dept);
                }

                return list;
            }
            catch (Exception ex)
            {
                // 记录错误日志
                Medical.Common.Util.SystemUtil.LogError(ex, "");

                // 异常往外抛
                throw ex;
            }
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSqlValue(string value)
        {
            // Doubles each single quote so the value stays inside the surrounding '...' literal:
            // a'b becomes a''b. Null becomes an empty string, which Oracle then reads as NULL in
            // the comparison.
            return value == null ? "" : value.Replace("'", "''");
        }
    }
}

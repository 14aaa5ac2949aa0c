/*
 * Declares native entry points for a browser library and Win32 window and module lookups, plus two
 * serializable data holders. RsData describes a record set: parallel arrays of field names and
 * types, a list of rows, a row count kept in step by setDataList, and a separate total count.
 * InputData keeps one hashtable of user information and one of dynamic key/value parameters. Typed
 * getters read the dynamic table and differ in how they handle missing keys.
 */
using System;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Web.SessionState;
using System.Collections;

using System.Management;

// 所有公共参数类
namespace Medical.Common
{
	// Browser Api SDK
    public class JallaliaBrowserSDK
    {

        /// <summary>
        /// Standard Win32 lookup: returns IntPtr.Zero when no top-level window matches, and either
        /// argument may be null to match any value.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("User32.dll", EntryPoint = "FindWindow", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        /// <summary>
        /// A null module name gives the handle of the calling process's executable; the call does
        /// not load a module that is not already loaded.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32.dll")]
        public static extern IntPtr GetModuleHandle(string lpModuleName);

        /// <summary>
        /// The relative path is resolved against the native library search path, so the
        /// Jallalia.Browser folder has to be reachable from there.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(@"Jallalia.Browser\JallaliaBrowser.dll", EntryPoint = "BrowserInitialize",
            CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int BrowserInitialize(IntPtr hInstance);

        /// <summary>
        /// The URL is marshalled as a pointer to the array's bytes, so the caller picks the text
        /// encoding before calling.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(@"Jallalia.Browser\JallaliaBrowser.dll", EntryPoint = "BrowserCreate",
            CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int BrowserCreate(IntPtr hWnd, byte[] url);

        [System.Runtime.InteropServices.DllImport(@"Jallalia.Browser\JallaliaBrowser.dll", EntryPoint = "BrowserResize",
            CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int BrowserResize(IntPtr hWnd);

        /// <summary>
        /// The default marshalling turns this bool into a four-byte Win32 BOOL.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(@"Jallalia.Browser\JallaliaBrowser.dll", EntryPoint = "BrowserShutdown",
            CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int BrowserShutdown(bool terminate);

        [System.Runtime.InteropServices.DllImport(@"Jallalia.Browser\JallaliaBrowser.dll", EntryPoint = "BrowserLoadUrl",
            CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern void BrowserLoadUrl(IntPtr hWnd, byte[] url);

    }
}

namespace com.obvivio.emr.model.common
{
    /// <summary>
    /// 对一段数据记录封装的类
    /// </summary>
    [Serializable]
    public class RsData
    {

        //数据项的英文名
        private string[] enFieldName;

        //数据项的中文名
        private string[] cnFieldName;
         
        //数据项的数据类型  用于对传过来的数据进行类型转换
        private string[] fieldType;
        //记录总数
        private int rsCount;

        //明细
        private ArrayList dataList;

        /// <summary>
        /// This count is independent of rsCount: setDataList leaves it alone, and only
        /// setTotalCount changes it.
        /// </summary>
        private int totalCount;

        /// <summary>
        /// 默认构造器
        /// </summary>
        public RsData()
        {
        }

        public string[] getCnFieldName()
        {
            return cnFieldName;
        }

        public void setCnFieldName(string[] cnFieldName)
        {
            this.cnFieldName = cnFieldName;
        }

        public ArrayList getDataList()
        {
            return this.dataList;
        }

        public void setDataList(ArrayList dataList)
        {
                this.dataList = dataList;
                // The row count follows the list just assigned, for example 3 for a three-element
                // list. A null list throws NullReferenceException here after dataList has already
                // been replaced.
                this.rsCount = dataList.Count;
        }

        public string getDescribe()
        {
            return describe;
        }

        public void setDescribe(string describe)
        {
            this.describe = describe;
        }

        public string[] getEnFieldName()
        {
            return enFieldName;
        }

        public void setEnFieldName(string[] enFieldName)
        {
            this.enFieldName = enFieldName;
        }

        public int getRsCount()
        {
            return (this.rsCount);
        }

        /// <summary>
        /// Overrides the count derived in setDataList, so the two can differ afterwards.
        /// </summary>
        public void setRsCount(int rsCount)
        {
            this.rsCount = rsCount;
        }

        public string getRsTitle()
        {
            return rsTitle;
        }

        public void setRsTitle(string rsTitle)
        {
            this.rsTitle = rsTitle;
        }

        public string[] getFieldType()
        {
            return fieldType;
        }

        public void setFieldType(string[] fieldType)
        {
            this.fieldType = fieldType;
        }


        /**
         * @return Returns the totalCount.
         */
        public int getTotalCount()
        {
            return totalCount;
        }

        /**
         * @param totalCount The totalCount to set.
         */
        public void setTotalCount(int totalCount)
        {
            this.totalCount = totalCount;
        }


        //列表的标题
        private string rsTitle;

        //列表的描述
        private string describe;
    } // end of RsData
    /// <summary>
    /// Its getters return values straight from dynamicHM, so any setter or cleanDynamicHM changes
    /// what later reads see.
    /// </summary>
    [Serializable]
    public class InputData
    {

        //用于保存用户信息的存根


        public Hashtable getUserHM()
        {
            return this.userHM;
        }

        public void setUserHM(Hashtable userHM)
        {
            this.userHM = userHM;
        }


        /**
         *	设置可变属性，通过这段代码你可以自 己增加关心的属性
         */
        public void set(String key, Object value)
        {
            // Hashtable.Add throws ArgumentException on a key already present and
            // ArgumentNullException on a null key, so this call cannot overwrite a value.
            dynamicHM.Add(key, value);
        }
        public Hashtable getDynamicHM()
        {
            return this.dynamicHM;
        }
        public void setDynamicHM(Hashtable dynamicHM)
        {
            this.dynamicHM = dynamicHM;
        }
        /**
         *	得到可变属性，通过这段代码你可以自 己增加关心的属性
         */
        public Object get(String key)
        {
            // A missing key yields the empty string, while a key stored with a null value returns
            // null.
            if (dynamicHM.ContainsKey(key))
            {
                Object value;
                value = dynamicHM[key];
                return (value);
            }
            else
                return "";
        }
        /**
         *	得到字符串型数据
         */
        public string getString(string key)
        {
            // A stored value that is not a string makes the cast throw InvalidCastException.
            if (!dynamicHM.ContainsKey(key))
                return "";
            else
                return (string)dynamicHM[key];
        }
        /**
         *	用来处理SQL中数据的公共方法
         */
        public string getSqlString(string key)
        {
            // The Hashtable indexer gives null for a missing key, so a missing key and a stored
            // null both return "".
            string value = (string)dynamicHM[key];
            if (value == null)
                return "";
            else
            {
                // Quotes are doubled before the next replace, which adds quotes of its own that
                // must not be doubled. For example, it's becomes it''s.
                value = value.Replace("'", "''");
                // Splits the literal around each ampersand into a concatenation, so a&b becomes
                // a&'||'b.
                value = value.Replace("&", "&'||'");
                return (value);
            }
        }
        /**
         *	得到Byte数组型数据
         */
        public byte[] getByte(string key)
        {
            byte[] value;
            // A missing key returns null. A value of another type throws InvalidCastException.
            value = (byte[])dynamicHM[key];
            return (value);
        }
        /**
        *	清空动态属性
        */
        public void cleanDynamicHM()
        {
            // A new table replaces the old one instead of clearing it, so a table obtained from
            // getDynamicHM or passed to setDynamicHM keeps its entries.
            dynamicHM = new Hashtable();
        }
        // 用户信息
        private Hashtable userHM = new Hashtable();
        // 动态信息
        private Hashtable dynamicHM = new Hashtable();
    } // end of InputData
}

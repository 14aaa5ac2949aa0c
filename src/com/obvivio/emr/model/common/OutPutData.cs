using System;
using System.Text;
using System.Collections;

namespace com.obvivio.emr.model.common
{
    /// <summary>
    /// Result object returned by server calls. The Serializable attribute lets instances be
    /// serialized, so every field type must stay serializable. Only functionID and beanMap start
    /// with values. Every other reference field stays null until its setter runs, so callers must
    /// check before use.
    /// </summary>
    [Serializable]
    public class OutPutData
    {
        /*执行函数ID，由底层设置*/
        private String functionID = "";

        /*执行的结果 1-成功 0-失败 由前台设置-需要实现接口的方法进行设置，由底层负责执行和传输*/
        private int result;

        /*异常类型，区别异常警告和异常，用于在执行返回值的callBack中判定*/
        private String exceptionType;

        /*异常的描述*/
        private String describe;

        /*是否提示信息*/
        private int isHint;

        /*设置动态成员的集合*/
        private Hashtable dynamicHM;

        /*设置序列化成员的集合*/
        private Hashtable serHM;

        /*添加转换后的返回值对象*/
        private String reValue;

        /*设置数据表的集合*/
        private ArrayList dataList;

        /*设置日志列表*/
        private ArrayList logList;

        /*异常的描述*/
        private String exceptionMsg;

        /*设置数据表的字符串形式*/
        private StringBuilder dataXML;

        /*设置动态成员的字符串形式*/
        private StringBuilder dynamicXML;

        /// <summary>
        /// 设置一个放置函数中需要回传的实体对象的集合BeanMap
        /// </summary>
        private Hashtable beanMap = new Hashtable();

        /// <summary>
        /// 执行的结果 1-成功 0-失败 由前台设置-需要实现接口的方法进行设置，由底层负责执行和传输
        /// </summary>
        public int Result
        {
            // The field comment gives 1 for success and 0 for failure. Nothing here checks the
            // value, so any int is accepted.
            get { return result; }
            set { this.result = value; }
        }

        /// <summary>
        /// 异常类型，区别异常警告和异常，用于在执行返回值的callBack中判定
        /// </summary>
        public String ExceptionType
        {
            // Tells an exception warning apart from an exception, so the return-value callBack can
            // branch on it.
            get { return exceptionType; }
            set { this.exceptionType = value; }
        }

        /// <summary>
        /// 异常的描述
        /// </summary>
        public String Describe
        {
            get { return describe; }
            set { this.describe = value; }
        }

        /// <summary>
        /// 用于判断是否提示信息
        /// </summary>
        public int IsHint
        {
            // Stored as an int flag, not a bool. The meaning of each value is up to the callers.
            get { return isHint; }
            set { this.isHint = value; }
        }

        /// <summary>
        /// 获得动态成员的集合
        /// </summary>
        /// <returns></returns>
        public Hashtable getDynamicHM()
        {
            // Returns the stored table itself, not a copy, so a caller's changes affect this
            // object. Returns null until setDynamicHM has run.
            return dynamicHM;
        }

        /// <summary>
        /// 设置动态成员的集合
        /// </summary>
        /// <param name="dynamicHM"></param>
        public void setDynamicHM(Hashtable dynamicHM)
        {
            this.dynamicHM = dynamicHM;
        }

        /// <summary>
        /// 得到序列化成员的集合
        /// </summary>
        /// <returns></returns>
        public Hashtable getSerHM()
        {
            // Returns null until setSerHM has run.
            return serHM;
        }

        /// <summary>
        /// 设置序列化成员的集合
        /// </summary>
        /// <param name="serHM"></param>
        public void setSerHM(Hashtable serHM)
        {
            this.serHM = serHM;
        }

        /// <summary>
        /// 获得返回值
        /// </summary>
        public String ReValue
        {
            get { return reValue; }
            set { this.reValue = value; }
        }

        /// <summary>
        /// 获得数据表的集合
        /// </summary>
        /// <returns></returns>
        public ArrayList getDataList()
        {
            // Returns the stored list itself. Returns null until setDataList has run.
            return dataList;
        }

        /// <summary>
        /// 设置数据表的集合
        /// </summary>
        /// <param name="dataList"></param>
        public void setDataList(ArrayList dataList)
        {
            this.dataList = dataList;
        }

        /// <summary>
        /// 获得日志列表
        /// </summary>
        /// <returns></returns>
        public ArrayList getLogList()
        {
            return logList;
        }

        /// <summary>
        /// 设置日志列表
        /// </summary>
        /// <param name="logList"></param>
        public void setLogList(ArrayList logList)
        {
            this.logList = logList;
        }

        /// <summary>
        /// 异常的描述
        /// </summary>
        public String ExceptionMsg
        {
            get { return exceptionMsg; }
            set { this.exceptionMsg = value; }
        }

        /// <summary>
        /// 获得数据表的字符串形式
        /// </summary>
        /// <returns></returns>
        public StringBuilder getDataXML()
        {
            // Returns the same StringBuilder, so appending to it changes this object's text.
            return dataXML;
        }

        /// <summary>
        /// 设置数据表的字符串形式
        /// </summary>
        /// <param name="dataXML"></param>
        public void setDataXML(StringBuilder dataXML)
        {
            this.dataXML = dataXML;
        }

        /// <summary>
        /// 得到动态成员的字符串形式
        /// </summary>
        /// <returns></returns>
        public StringBuilder getDynamicXML()
        {
            return dynamicXML;
        }

        /// <summary>
        /// 设置动态成员的字符串形式
        /// </summary>
        /// <param name="dynamicXML"></param>
        public void setDynamicXML(StringBuilder dynamicXML)
        {
            this.dynamicXML = dynamicXML;
        }

        /// <summary>
        /// 执行函数ID，由底层设置
        /// </summary>
        public String FunctionID
        {
            // Starts as an empty string, so it is never null unless set to null.
            get { return functionID; }
            set { this.functionID = value; }
        }

        /// <summary>
        /// 设置一个放置函数中需要回传的实体对象的集合BeanMap
        /// </summary>
        public System.Collections.Hashtable BeanMap
        {
            // The only collection created at construction, so callers can add entries without
            // setting it first. Assigning null removes that guarantee.
            get { return beanMap; }
            set { this.beanMap = value; }
        }

    }
}

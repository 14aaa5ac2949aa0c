/*
 * Plain data holders with no behaviour: every class keeps its values in backing fields behind
 * get/set properties that pass values through unchanged. FinalTipsMsg pairs a level with a
 * message, ZDXXEntity and JYEntity carry string columns, and Root and Root2 nest one tips object
 * and one result map each. Nothing is validated or initialised, so strings, lists and nested
 * objects stay null until a caller assigns them. Property names keep the exact casing written
 * here, and a serializer that matches by name would use those exact keys.
 */
using System;
using System.Collections.Generic;

namespace Medical.Common
{
    /// <summary>
    /// A new instance has both values null, and nothing ties a level to a message; either one can
    /// be set alone.
    /// </summary>
    public class FinalTipsMsg
    {
        private String _tipsLevel;
        private String _finalTipsMsg;
        #region 单据提示级别
        /// <summary>
        /// The level is stored as text, not as a number or enum, so comparing or ranking levels is
        /// a string operation done outside this class.
        /// </summary>
        public String tipsLevel
        {
            get { return _tipsLevel; }
            set { _tipsLevel = value; }
        }
        #endregion
        #region 单据提示信息
        public String finalTipsMsg
        {
            get { return _finalTipsMsg; }
            set { _finalTipsMsg = value; }
        }
        #endregion
    }
    /// <summary>
    /// Each of the four values is reachable twice, through a public field such as _ZDM000 and
    /// through the property with the same name minus the underscore; both use the same storage, so
    /// writing one changes what the other returns.
    /// </summary>
    public class ZDXXEntity
    {
        /// <summary>
        /// Because these fields are public, callers can bypass the properties; the accessors add no
        /// logic, so the result is the same either way.
        /// </summary>
        public string _ZDM000;
        public string _ZDMC00;
        public string _ZDLB00;
        public string _ZDBZ00;

        #region 指标项编码

        public string ZDM000
        {
            get
            {
                return _ZDM000;
            }
            set
            {
                _ZDM000 = value;
            }
        }

        #endregion

        #region 指标名称

        public string ZDMC00
        {
            get
            {
                return _ZDMC00;
            }
            set
            {
                _ZDMC00 = value;
            }
        }

        #endregion

        #region 指标类别

        public string ZDLB00
        {
            get
            {
                return _ZDLB00;
            }
            set
            {
                _ZDLB00 = value;
            }
        }

        #endregion

        #region 是否有效

        /// <summary>
        /// ZDBZ00 is a string, not a bool; which values it takes depends entirely on whoever fills
        /// it.
        /// </summary>
        public string ZDBZ00
        {
            get
            {
                return _ZDBZ00;
            }
            set
            {
                _ZDBZ00 = value;
            }
        }

        #endregion
    }
    /// <summary>
    /// Holds twelve string values, each kept in a public field and mirrored by a property of the
    /// same name. Ids and the report date are strings too, so nothing is parsed or type-checked
    /// when a value is assigned.
    /// </summary>
    public class JYEntity
    {
        public string _YJDJH0;
        public string _ZLXMJC;
        public string _ZLXMID;
        public string _TXM000;
        public string _BGXMID;
        public string _ZWMC00;
        /// <summary>
        /// JYJG00 is text, so numeric and non-numeric results fit the same field; any check against
        /// CKZ000 or any use of JGDW00 has to happen outside this class.
        /// </summary>
        public string _JYJG00;
        public string _JGDW00;
        public string _CKZ000;
        public string _BBBM00;
        public string _BBMC00;
        /// <summary>
        /// BGRQ00 keeps whatever date text its source supplies, so sorting or comparing by it is
        /// textual unless a caller parses it.
        /// </summary>
        public string _BGRQ00;

        #region 检验登记号

        public string YJDJH0
        {
            get
            {
                return _YJDJH0;
            }
            set
            {
                _YJDJH0 = value;
            }
        }

        #endregion

        #region 指标类型简称

        public string ZLXMJC
        {
            get
            {
                return _ZLXMJC;
            }
            set
            {
                _ZLXMJC = value;
            }
        }

        #endregion

        #region 指标项目ID

        public string ZLXMID
        {
            get
            {
                return _ZLXMID;
            }
            set
            {
                _ZLXMID = value;
            }
        }

        #endregion

        #region 条形码

        public string TXM000
        {
            get
            {
                return _TXM000;
            }
            set
            {
                _TXM000 = value;
            }
        }

        #endregion

        #region 报告项目ID

        public string BGXMID
        {
            get
            {
                return _BGXMID;
            }
            set
            {
                _BGXMID = value;
            }
        }

        #endregion

        #region 指标项目名称

        public string ZWMC00
        {
            get
            {
                return _ZWMC00;
            }
            set
            {
                _ZWMC00 = value;
            }
        }

        #endregion

        #region 检验结果

        public string JYJG00
        {
            get
            {
                return _JYJG00;
            }
            set
            {
                _JYJG00 = value;
            }
        }

        #endregion

        #region 结果单位

        public string JGDW00
        {
            get
            {
                return _JGDW00;
            }
            set
            {
                _JGDW00 = value;
            }
        }

        #endregion

        #region 参考值

        public string CKZ000
        {
            get
            {
                return _CKZ000;
            }
            set
            {
                _CKZ000 = value;
            }
        }

        #endregion

        #region 标本编码

        public string BBBM00
        {
            get
            {
                return _BBBM00;
            }
            set
            {
                _BBBM00 = value;
            }
        }

        #endregion

        #region 标本名称

        public string BBMC00
        {
            get
            {
                return _BBMC00;
            }
            set
            {
                _BBMC00 = value;
            }
        }

        #endregion

        #region 报告日期

        public string BGRQ00
        {
            get
            {
                return _BGRQ00;
            }
            set
            {
                _BGRQ00 = value;
            }
        }

        #endregion
    }


    #region 对应JSON格式
    /// <summary>
    /// 对应JSON格式
    /// </summary>
    public class TipsJson
    {
        /// <summary>
        /// 安全提示列表
        /// </summary>
        private List<string> _securityTipsList;

        /// <summary>
        /// The setter stores the caller's list reference itself, so later changes to that list show
        /// through this property. The list is null until assigned, so adding tips first needs a
        /// list to be set.
        /// </summary>
        public List<string> securityTipsList
        {
            get { return _securityTipsList; }
            set { _securityTipsList = value; }
        }
        /// <summary>
        /// 建议提示列表
        /// </summary>
        private List<string> _promptTipsList;

        /// <summary>
        /// Like the other list properties, no empty list is created by default; reading a list that
        /// was never set gives null rather than an empty list.
        /// </summary>
        public List<string> promptTipsList
        {
            get { return _promptTipsList; }
            set { _promptTipsList = value; }
        }
        /// <summary>
        /// 辅助提示列表
        /// </summary>
        private List<string> _assistTipsList;

        public List<string> assistTipsList
        {
            get { return _assistTipsList; }
            set { _assistTipsList = value; }
        }
        /// <summary>
        /// 结构化病历中已发生推理信息
        /// </summary>
        private List<string> _analysisStatusList;

        /// <summary>
        /// Entries are plain strings with no further structure, so any meaning inside an entry is
        /// decided by the code that fills and reads it.
        /// </summary>
        public List<string> analysisStatusList
        {
            get { return _analysisStatusList; }
            set { _analysisStatusList = value; }
        }

        /// <summary>
        /// 结构化病历中已发生辅助报警
        /// </summary>
        private List<string> _auxiliaryTipsList;

        /// <summary>
        /// The same null-until-assigned rule applies here as for the other four lists.
        /// </summary>
        public List<string> auxiliaryTipsList
        {
            get { return _auxiliaryTipsList; }
            set { _auxiliaryTipsList = value; }
        }


    }

    #endregion

    #region 对应JSON格式
    /// <summary>
    /// 对应JSON格式
    /// </summary>
    public class ResultMap
    {

        /// <summary>
        /// All five ResultMap values (appkey, id, title, user, url) are strings with no format
        /// checks.
        /// </summary>
        private string _appkey;

        /// <summary>
        /// appkey
        /// </summary>
        public string appkey
        {
            get { return _appkey; }
            set { _appkey = value; }
        }

        private string _id;

        /// <summary>
        /// id
        /// </summary>
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// title
        /// </summary>
        private string _title;

        public string title
        {
            get { return _title; }
            set { _title = value; }
        }

        /// <summary>
        /// user
        /// </summary>
        private string _user;

        public string user
        {
            get { return _user; }
            set { _user = value; }
        }

        /// <summary>
        /// url
        /// </summary>
        private string _url;

        /// <summary>
        /// url is a plain string; it is not parsed or checked as a Uri here.
        /// </summary>
        public string url
        {
            get { return _url; }
            set { _url = value; }
        }
    }

    /// <summary>
    /// 对应JSON格式
    /// </summary>
    public class Root
    {
        /// <summary>
        /// ID
        /// </summary>
        private string _id;

        /// <summary>
        /// Root's id is separate from resultMap.id, and nothing keeps the two in step.
        /// </summary>
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// xmlInfo
        /// </summary>
        private string _xmlInfo;

        /// <summary>
        /// xmlInfo holds XML as an unparsed string; reading it as XML is up to the consumer.
        /// </summary>
        public string xmlInfo
        {
            get { return _xmlInfo; }
            set { _xmlInfo = value; }
        }

        /// <summary>
        /// messageInfo
        /// </summary>
        private string _messageInfo;

        public string messageInfo
        {
            get { return _messageInfo; }
            set { _messageInfo = value; }
        }

        /// <summary>
        /// tipsJson
        /// </summary>
        private TipsJson _tipsJson;

        /// <summary>
        /// tipsJson starts null, so code that reaches Root.tipsJson.securityTipsList must check
        /// both levels for null.
        /// </summary>
        public TipsJson tipsJson
        {
            get { return _tipsJson; }
            set { _tipsJson = value; }
        }

        /// <summary>
        /// resultMap
        /// </summary>
        private ResultMap _resultMap;

        /// <summary>
        /// resultMap also starts null and needs the same check before its members are read.
        /// </summary>
        public ResultMap resultMap
        {
            get { return _resultMap; }
            set { _resultMap = value; }
        }

        /// <summary>
        /// success
        /// </summary>
        private string _success;

        /// <summary>
        /// success is text, not a bool, so testing it means comparing strings, and case or spelling
        /// differences in the value matter.
        /// </summary>
        public string success
        {
            get { return _success; }
            set { _success = value; }
        }

    }
    #endregion

    #region 对应JSON格式
    /// <summary>
    /// 对应JSON格式
    /// </summary>
    public class TipsJson2
    {
        /// <summary>
        /// 安全提示列表
        /// </summary>
        private List<string> _securityTipsList;

        /// <summary>
        /// TipsJson2 has the same five list members as TipsJson but is a separate type, so an
        /// instance of one cannot be assigned where the other is expected; Root2 uses this one.
        /// </summary>
        public List<string> securityTipsList
        {
            get { return _securityTipsList; }
            set { _securityTipsList = value; }
        }
        /// <summary>
        /// 建议提示列表
        /// </summary>
        private List<string> _promptTipsList;

        public List<string> promptTipsList
        {
            get { return _promptTipsList; }
            set { _promptTipsList = value; }
        }
        /// <summary>
        /// 辅助提示列表
        /// </summary>
        private List<string> _assistTipsList;

        public List<string> assistTipsList
        {
            get { return _assistTipsList; }
            set { _assistTipsList = value; }
        }
        /// <summary>
        /// 结构化病历中已发生推理信息
        /// </summary>
        private List<string> _analysisStatusList;

        public List<string> analysisStatusList
        {
            get { return _analysisStatusList; }
            set { _analysisStatusList = value; }
        }

        /// <summary>
        /// 结构化病历中已发生辅助报警
        /// </summary>
        private List<string> _auxiliaryTipsList;

        public List<string> auxiliaryTipsList
        {
            get { return _auxiliaryTipsList; }
            set { _auxiliaryTipsList = value; }
        }


    }
    #endregion

    #region 对应JSON格式
    /// <summary>
    /// 对应JSON格式
    /// </summary>
    public class ResultMap2
    {

        /// <summary>
        /// ResultMap2 holds four strings; it shares appkey, id and user with ResultMap but replaces
        /// title and url with keymsg.
        /// </summary>
        private string _appkey;

        /// <summary>
        /// appkey
        /// </summary>
        public string appkey
        {
            get { return _appkey; }
            set { _appkey = value; }
        }

        private string _id;

        /// <summary>
        /// id
        /// </summary>
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// keymsg
        /// </summary>
        private string _keymsg;

        /// <summary>
        /// keymsg is an unchecked string like the rest of ResultMap2, and it is null until set.
        /// </summary>
        public string keymsg
        {
            get { return _keymsg; }
            set { _keymsg = value; }
        }

        /// <summary>
        /// user
        /// </summary>
        private string _user;

        /// <summary>
        /// user is stored here as plain text, just as in ResultMap.
        /// </summary>
        public string user
        {
            get { return _user; }
            set { _user = value; }
        }

    }

    /// <summary>
    /// 对应JSON格式
    /// </summary>
    public class Root2
    {
        /// <summary>
        /// ID
        /// </summary>
        private string _id;

        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// xmlInfo
        /// </summary>
        private string _xmlInfo;

        /// <summary>
        /// As in Root, xmlInfo and messageInfo are opaque strings in Root2 and are never
        /// interpreted by this class.
        /// </summary>
        public string xmlInfo
        {
            get { return _xmlInfo; }
            set { _xmlInfo = value; }
        }

        /// <summary>
        /// messageInfo
        /// </summary>
        private string _messageInfo;

        public string messageInfo
        {
            get { return _messageInfo; }
            set { _messageInfo = value; }
        }

        /// <summary>
        /// tipsJson
        /// </summary>
        private TipsJson2 _tipsJson;

        /// <summary>
        /// Typed as TipsJson2, so a TipsJson taken from a Root cannot be placed here without
        /// copying it member by member.
        /// </summary>
        public TipsJson2 tipsJson
        {
            get { return _tipsJson; }
            set { _tipsJson = value; }
        }

        /// <summary>
        /// resultMap
        /// </summary>
        private ResultMap2 _resultMap;

        /// <summary>
        /// Typed as ResultMap2, so a ResultMap carrying title and url does not fit here; keymsg
        /// takes their place.
        /// </summary>
        public ResultMap2 resultMap
        {
            get { return _resultMap; }
            set { _resultMap = value; }
        }

        /// <summary>
        /// success
        /// </summary>
        private string _success;

        /// <summary>
        /// Root2 also stores success as a string, so it is tested the same way as in Root.
        /// </summary>
        public string success
        {
            get { return _success; }
            set { _success = value; }
        }

    }

    #endregion

}

/*
 * Wraps a failed service reply, a Hessian exception or any other exception into one exception
 * type. It carries a display message, detail text, a result code and a date stamp. The OutPutData
 * constructor shortens Oracle error text to the part worth showing in a popup, while the other
 * constructors copy the message and set code 1.
 */
using System;
using com.obvivio.emr.model.common;
using hessiancsharp.io;

namespace Com.Obvivio.Common.Exceptions
{
    [Serializable()]
    public class ServiceException : Exception
    {
        

        private string errMsg;

        private string errInfo;

      
        //响应时间
        private string respTimestamp;
      
        //主机名称
        private string hostName;

        /// <summary>
        /// 主机IP地址
        /// </summary>
        private string ipAddress;
        /// <summary>
        /// 执行结果返回代码
        /// </summary>
        private int resultErrorno;

        public ServiceException(OutPutData outPutData)
        {
            if (outPutData != null)
            {
                errMsg = outPutData.Describe;

          
              // Needs an uppercase "ORA"; text with only lowercase "ora" is kept whole. Example:
              // "保存失败 ORA-00001: unique constraint violated! 详情" is cut to start at ORA, then to
              // end at the first "!", and finally to the text after the last colon, giving "
              // unique constraint violated!" with its leading space kept.
              if(errMsg!=null&&errMsg.ToLower().Contains("ora")&&errMsg.Contains("ORA"))
              {
             
                  //把包含ora的提示内容截断
                  errMsg = errMsg.Substring(errMsg.IndexOf("ORA"));
                  // The full-width mark is tried first, and the ASCII "!" only when no full-width
                  // mark is present.
                  if (errMsg.Contains("！"))
                  {
                      errMsg = errMsg.Substring(0, errMsg.IndexOf("！") + 1);//出现！就不要显示注宾的部分了，
                  }
                  else if (errMsg.Contains("!"))
                  {
                      errMsg = errMsg.Substring(0, errMsg.IndexOf("!") + 1);//出现！就不要显示注宾的部分了，因为显示后面的提示看不到。
                  }
                  //判断是否包含：:ORA-00912
                  if (errMsg.Contains(":"))
                  {
                      errMsg = errMsg.Substring(errMsg.LastIndexOf(":")+1);
                  }
              }

                resultErrorno = outPutData.Result;
                errInfo = outPutData.ExceptionMsg;
            }
            else
            {
                // With no reply, the code is forced to 1 and ErrInfo stays null.
                errMsg = "没有任何返回信息";
                resultErrorno = 1;
            }
            // Only the date is kept, in the current culture's long date format; the time of day is
            // dropped.
            respTimestamp = DateTime.Today.ToLongDateString();
        }

        public ServiceException(CHessianException he)
        {
            // The caught exception is not kept as the inner exception and base.Message is not set,
            // so only ErrMsg carries its text.
            errMsg = he.Message;
            respTimestamp = DateTime.Today.ToLongDateString();
            resultErrorno = 1;
        }

        public ServiceException(Exception he)
        {
            errMsg = he.Message; 
            respTimestamp = DateTime.Today.ToLongDateString();
            resultErrorno = 1;
        }
        

        ///  <summary>
        /// 错误信息[用于弹出框的]
        ///  </summary>
        public string ErrMsg
        {
            set { this.errMsg = value; }
            get { return this.errMsg; }
        }

      

        /// <summary>
        /// 响应时间
        ///  </summary>
        public string RespTimestamp
        {
            set { this.respTimestamp = value; }
            get { return this.respTimestamp; }
        }

        /// <summary>
        /// 主机名称
        ///  </summary>
        public string HostName
        {
            set { this.hostName = value; }
            get { return this.hostName; }
        }

        /// <summary>
        /// 主机IP地址
        /// </summary>
        public string IpAddress
        {
            set { this.ipAddress = value; }
            get { return this.ipAddress; }
        }

        /// <summary>
        /// 执行结果返回代码
        /// </summary>
        public int ResultErrorno
        {
            set { this.resultErrorno = value; }
            get { return this.resultErrorno; }
        }

        /// <summary>
        /// 错误详细信息[返回具体的错误信息在此]
        ///  </summary>
        public string ErrInfo
        {
            set { this.errInfo = value; }
            get { return this.errInfo; }
        }

        public override string ToString()
        {
            // Example: code 1 with message "x" gives "1   x", separated by three spaces.
            return this.ResultErrorno + "   " + this.errMsg;
        }
    }
}

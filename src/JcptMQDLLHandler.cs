/*
 * Sends a request to the integration platform over a message queue and reads back the reply with
 * the same message ID. PostJCPTByMethod finds a service ID from a method name through
 * GetserviceId, while PostJCPTByServiceId takes the service ID directly. Both wrap the caller's
 * JSON in an ESBEntry XML envelope, pass it to PutMsg, then parse the reply and return the text of
 * MsgInfo/Msg/RESULT_CONTENT. Each PutMsg call creates its own QueueTools and connection, so calls
 * share no queue state.
 */
using MQDLL;
using System;
using System.Linq;
using System.Text;
using System.Xml;

namespace Medical.Common
{
    public class JcptMQDLLHandler
    {
        /// <summary>
        /// 集成平台发送消息
        /// </summary>
        /// <param name="putMessage"></param>
        /// <param name="serviceId"></param>
        /// <returns></returns>
        public static string PutMsg(string putMessage, string serviceId)
        {
            //记录开始时间
            DateTime nowTime = DateTime.Now;
            Data.LogHelper.Info("集成平台服务ID：" + serviceId);
            Data.LogHelper.Info("集成平台接口发送：" + putMessage);
            // The code treats a result code of 1 as success for connect, putMsg, getMsgById and
            // disconnect, and turns any other code into an exception.
            QueueTools tools = new QueueTools();
            int resultCode = tools.connect("");   //连接到队列管理器
            if (resultCode != 1)
            {
                throw new Exception("连接失败，异常代码：" + resultCode);
            }

            string msgId = string.Empty;
            // putMsg fills msgId by reference, and getMsgById then uses that same ID to pick the
            // matching reply, so the get must come after the put and use the same serviceId.
            resultCode = tools.putMsg(serviceId, "0", putMessage, ref msgId);
            if (resultCode != 1)
            {
                throw new Exception("推送消息失败，异常代码：" + resultCode);
            }

            string backMsg = string.Empty;
            resultCode = tools.getMsgById(serviceId, "1", 20000, msgId, ref backMsg);
            // Result code 2033 is treated as a timeout: it is logged and an empty string is
            // returned instead of throwing, after disconnecting from the queue manager.
            if (resultCode == 2033)
            {
                Data.LogHelper.Info("获取消息超时，异常代码：" + resultCode);
                tools.disconnect();
                return string.Empty;
            }
            // A failure here throws without calling disconnect, unlike the timeout branch above.
            if (resultCode != 1)
            {
                throw new Exception("推送消息失败，异常代码：" + resultCode);
            }

            // Disconnect is reached only after a reply was read, and a failure to disconnect
            // throws even though backMsg is already in hand.
            resultCode = tools.disconnect();
            if (resultCode != 1)
            {
                throw new Exception("断开队列管理器连接失败，异常代码：" + resultCode);
            }

            // The elapsed time is taken after disconnect, so it covers connecting, sending,
            // waiting for the reply and disconnecting.
            Data.LogHelper.Info("集成平台接口发送完成(耗时" + (DateTime.Now - nowTime).TotalMilliseconds + "ms)");
            Data.LogHelper.Info("messageId=" + msgId);
            Data.LogHelper.Info("message=" + backMsg);

            return backMsg;
        }

        /// <summary>
        /// 集成平台接口发送esb消息
        /// </summary>
        /// <param name="json"></param>
        /// <param name="method"></param>
        /// <returns></returns>
        public static string PostJCPTByMethod(string json, string method)
        {
            // An unknown method name gives an empty service ID. That empty ID is still written
            // into both Fid elements and passed to PutMsg as the queue service ID.
            string serviceId = GetserviceId(method);

            //构造请求串
            System.Text.StringBuilder str = new System.Text.StringBuilder();
            str.Append("<ESBEntry>");
            str.Append("<AccessControl>");
            str.Append("<UserName>HIS</UserName>");
            str.Append("<Password>PASSWORD_PLACEHOLDER</Password>");
            str.Append("<SysFlag>1</SysFlag>");
            str.Append("<Fid>" + serviceId + "</Fid>");
            str.Append("</AccessControl>");
            str.Append("<MessageHeader>");
            str.Append("<Fid>" + serviceId + "</Fid>");//服务ｉｄ入对应的服务必须在平台上注册
            str.Append("<SourceSysCode>S01</SourceSysCode>");
            str.Append("<ReturnFlag>0</ReturnFlag>");
            str.Append("<TargetSysCode>S40</TargetSysCode>");
            str.Append("<MsgDate></MsgDate>");
            str.Append("</MessageHeader>");
            str.Append("<MsgInfo>");
            str.Append("<Msg id=\"5980477\" lastUpdate=\"" + Util.SystemUtil.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\" action=\"insert\">");
            str.Append("<BODY>");
            // The JSON is appended as-is, without escaping, so any '<' or '&' in it becomes part
            // of the XML markup of the envelope.
            str.Append(json);
            str.Append("</BODY>");
            str.Append("</Msg>");
            str.Append("</MsgInfo>");
            str.Append("</ESBEntry>");

            // PutMsg returns an empty string on timeout, and LoadXml then throws an XmlException
            // because the input has no root element.
            string message = PutMsg(str.ToString(), serviceId);
            Data.LogHelper.Info("集成平台返回数据：" + message);
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, external DTDs and entities in the reply are not fetched while it
            // is parsed.
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(message);
            XmlNode root = xmlDoc.SelectSingleNode("ESBEntry");
            // If the reply has no ESBEntry root or no RESULT_CONTENT at this path,
            // SelectSingleNode returns null and reading InnerText throws a NullReferenceException.
            string resultContent = root.SelectSingleNode("MsgInfo/Msg/RESULT_CONTENT").InnerText; //返回内容

            return resultContent;
        }

        /// <summary>
        /// 通过方法名称获取对应的serviceId（这里是方便方法调用）
        /// </summary>
        /// <param name="method"></param>
        /// <returns></returns>
        private static string GetserviceId(string method)
        {
            string serviceId = "";
            // The match is an exact string comparison on the five method names below. For example,
            // "获取签名图片" gives "PS55004", and any other text falls through to the default case.
            switch (method)
            {

                case "扫码登录时获取二维码图片":
                    serviceId = "PS55001";
                    break;
                case "获取签名图片":
                    serviceId = "PS55004";
                    break;
                case "扫码登录时查询二维码扫码状态和扫码用户信息":
                    serviceId = "PS55002";
                    break;
                case "单个或批量验证口令签名":
                    serviceId = "PS55006";
                    break;
                case "单个或批量不验证口令签名":
                    serviceId = "PS55007";
                    break;
                default:
                    break;
            }

            return serviceId;
        }

        /// <summary>
        /// 集成平台接口发送esb消息通过serviceID
        /// </summary>
        /// <param name="json"></param>
        /// <param name="serviceId"></param>
        /// <returns></returns>
        public static string PostJCPTByServiceId(string json, string serviceId)
        {
            //构造请求串
            System.Text.StringBuilder str = new System.Text.StringBuilder();
            str.Append("<ESBEntry>");
            str.Append("<AccessControl>");
            str.Append("<UserName>HIS</UserName>");
            str.Append("<Password>PASSWORD_PLACEHOLDER</Password>");
            str.Append("<SysFlag>1</SysFlag>");
            str.Append("<Fid>" + serviceId + "</Fid>");
            str.Append("</AccessControl>");
            str.Append("<MessageHeader>");
            str.Append("<Fid>" + serviceId + "</Fid>");//服务ｉｄ入对应的服务必须在平台上注册
            str.Append("<SourceSysCode>S01</SourceSysCode>");
            str.Append("<ReturnFlag>0</ReturnFlag>");
            str.Append("<TargetSysCode>S40</TargetSysCode>");
            str.Append("<MsgDate></MsgDate>");
            str.Append("</MessageHeader>");
            str.Append("<MsgInfo>");
            str.Append("<Msg id=\"5980477\" lastUpdate=\"" + Util.SystemUtil.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\" action=\"insert\">");
            str.Append("<BODY>");
            str.Append(json);
            str.Append("</BODY>");
            str.Append("</Msg>");
            str.Append("</MsgInfo>");
            str.Append("</ESBEntry>");

            // This builds the same envelope as PostJCPTByMethod, but the reply is not logged here.
            // PutMsg logs it only when the round trip succeeds.
            string message = PutMsg(str.ToString(), serviceId);
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(message);
            XmlNode root = xmlDoc.SelectSingleNode("ESBEntry");
            // As in PostJCPTByMethod, a timeout or a reply without this path ends in an exception
            // rather than an empty result.
            string resultContent = root.SelectSingleNode("MsgInfo/Msg/RESULT_CONTENT").InnerText; //返回内容

            return resultContent;
        }
    }
}

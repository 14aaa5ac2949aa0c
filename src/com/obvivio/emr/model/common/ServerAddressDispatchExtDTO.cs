/*
 * Holds server and client address data as plain fields behind get/set properties, with no checks
 * or logic. Resource-server address and exclusion lists sit next to the client's allowed URLs,
 * excluded URLs and current URL, plus the client's IP and MAC strings.
 */
using System;
using System.Collections;

namespace com.obvivio.emr.model.common
{
    /// <summary>
    /// Marked serializable so the whole object, including its lists, can be sent or stored through
    /// .NET serialization.
    /// </summary>
    [Serializable]
    public class ServerAddressDispatchExtDTO
    {
        //（专科专病）资源服务器访问地址
        private string resAddress;
        //（专科专病）资源服务器排除地址
        private ArrayList resRemoveAddressList;

        //（医政控卫当前URL）客户端允许访问的URL列表
        private ArrayList clientAllowAddressList;
        //（医政控卫当前URL）客户端排查的URL列表
        private ArrayList removeAddressList;
        //（医政控卫当前URL）客户端当前使用的URL地址
        private string curUseAddress;

        private string clientIP;  //客户端IP
        private string clientMAC;   //客户端对应的MAC地址

        public string ResAddress
        {
            get { return resAddress; }
            set { resAddress = value; }
        }

        /// <summary>
        /// ArrayList is untyped, so the element type is not enforced. This list and the other two
        /// are null until a caller sets them.
        /// </summary>
        public ArrayList ResRemoveAddressList
        {
            get { return resRemoveAddressList; }
            set { resRemoveAddressList = value; }
        }

        public ArrayList ClientAllowAddressList
        {
            get { return clientAllowAddressList; }
            set { clientAllowAddressList = value; }
        }

        public ArrayList RemoveAddressList
        {
            get { return removeAddressList; }
            set { removeAddressList = value; }
        }

        public string CurUseAddress
        {
            get { return curUseAddress; }
            set { curUseAddress = value; }
        }

        public string ClientIp
        {
            get { return clientIP; }
            set { clientIP = value; }
        }

        public string ClientMac
        {
            get { return clientMAC; }
            set { clientMAC = value; }
        }
    }
}

/*
 * Wraps a static MQSDK client to put messages on, and fetch messages by id from, named queues on
 * the queue manager held in qMgrName. Each public call runs Connect, which discards any existing
 * client and creates a fresh one, then makes one SDK call, and its finally block disconnects. No
 * connection outlives a call. An unsuccessful SDK response returns an empty string, while an
 * exception is rethrown as a new Exception carrying the original's text.
 */
using Medical.Common.Data;
using MQSDK;
using MQSDK.Models;
using Newtonsoft.Json;
using System;
using System.Runtime.CompilerServices;

namespace Medical.Common
{
    /// <summary>
    /// Static client shared by all callers. Each public call opens its own connection and closes it
    /// in finally, so public calls are run one at a time on the shared field.
    /// </summary>
    public class JcptMQJDKHandler
    {
        /// <summary>
        /// Shared by every call. It is set to null only after a successful disconnect, which is how
        /// Connect notices a leftover client.
        /// </summary>
        private static IMQSdk mqClient;
        private static string qMgrName = "QMGR.P01";
        /// <summary>
        /// Passed as the wait argument to the SDK's GetMsgById and GetMsg calls.
        /// </summary>
        private static int waitInterval = 120000;
        /// <summary>
        /// 建立连接
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void Connect()
        {
            // A client left set by an earlier call, for example after a failed disconnect, is
            // disconnected before it is replaced. Synchronized locks are reentrant, so the public
            // methods can call this without blocking themselves.
            if (mqClient != null)
            {
                DisConnect();
            }
            //创建消息队列SDK对象
            mqClient = SdkClient.Create();
            //建立客户端与消息队列的连接
            SdkResponseBase connect = mqClient.Connect(qMgrName);
            // Only a successful connect is logged, and the result isn't returned to the caller.
            if (connect.IsSuccessful)
            {
                Medical.Common.Data.LogHelper.Info("集成平台连接开启");
            }
        }
        /// <summary>
        /// 断开连接
        /// </summary>
        private static void DisConnect()
        {
            //关闭与消息队列的连接
            SdkResponseBase disconnect = mqClient.Disconnect();
            // On failure the field keeps the client, so the next Connect tries to disconnect it
            // again.
            if (disconnect.IsSuccessful)
            {
                mqClient=null;
                Medical.Common.Data.LogHelper.Info("集成平台连接关闭");
            }
        }

        /// <summary>
        /// 推送消息
        /// </summary>
        /// <param name="pushMsg">消息</param>
        /// <param name="dataChannel">队列名</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static string PutMsgWithId(string putMsgId, string pushMsg, string dataChannel)
        {
            // Returns response.Data when the put succeeds, otherwise an empty string. The finally
            // block disconnects after either the return or an exception.
            try
            {
                Connect();
                SdkResponse<PutMsgResult> response = mqClient.PutMsgWithId(putMsgId, pushMsg, dataChannel);
                if (response.IsSuccessful)
                {
                    Medical.Common.Data.LogHelper.Info("集成平台返回MessageId：" + response.Result.MessageId);
                    Medical.Common.Data.LogHelper.Info("集成平台返回Data：" + response.Data);
                    return response.Data;
                }
                return "";
            }
            catch (Exception ex)
            {
                Medical.Common.Data.LogHelper.Info(ex.ToString());
                // The new exception holds the original's full ToString text as its message, rather
                // than the original as InnerException.
                throw new Exception(ex.ToString());
            }
            finally
            {
                DisConnect();
            }
        }
        /// <summary>
        /// 推送消息
        /// </summary>
        /// <param name="pushMsg">消息</param>
        /// <param name="dataChannel">队列名</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static string PutMsgWithId_RurnMessageId(string putMsgId, string pushMsg, string dataChannel)
        {
            // Matches PutMsgWithId except that it logs the call name first and returns
            // Result.MessageId instead of Data.
            try
            {
                Medical.Common.Data.LogHelper.Info("集成平台接口：PutMsgWithId");
                Connect();
                SdkResponse<PutMsgResult> response = mqClient.PutMsgWithId(putMsgId, pushMsg, dataChannel);
                if (response.IsSuccessful)
                {
                    Medical.Common.Data.LogHelper.Info("集成平台返回MessageId：" + response.Result.MessageId);
                    Medical.Common.Data.LogHelper.Info("集成平台返回Data：" + response.Data);
                    return response.Result.MessageId;
                }
                return "";
            }
            catch (Exception ex)
            {
                Medical.Common.Data.LogHelper.Info(ex.ToString());
                throw new Exception(ex.ToString());
            }
            finally
            {
                DisConnect();
            }
        }
        /// <summary>
        /// 获取消息
        /// </summary>
        /// <param name="dataChannel">队列名</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static string GetMsgById(string msgId, string dataChannel)
        {
            try
            {
                Medical.Common.Data.LogHelper.Info("集成平台接口：GetMsgById");
                Connect();
                // Waits for the message with the given id for up to waitInterval. It returns the
                // message body on success; on failure it logs the SDK's Msg and Code and returns
                // an empty string.
                SdkResponse<GetMsgResult> response = mqClient.GetMsgById(msgId, waitInterval, dataChannel);
                if (response.IsSuccessful)
                {
                    Medical.Common.Data.LogHelper.Info("集成平台MessageId：" + response.Result.MessageId);
                    Medical.Common.Data.LogHelper.Info("集成平台Data：" + response.Data);
                    Medical.Common.Data.LogHelper.Info("集成平台Message：" + JsonConvert.SerializeObject(response));
                    return response.Result.Message;
                }
                Medical.Common.Data.LogHelper.Info("集成平台Msg：" + response.Msg);
                Medical.Common.Data.LogHelper.Info("集成平台Code：" + response.Code);
                return "";
            }
            catch (Exception ex)
            {
                // Unlike the put methods, this catch rethrows without logging.
                throw new Exception(ex.ToString());

            }
            finally
            {
                DisConnect();
            }
        }
        /// <summary>
        /// 获取消息
        /// </summary>
        /// <param name="dataChannel">队列名</param>
        private void GetMsg(string dataChannel)
        {
            // Private instance method that neither connects nor disconnects, so it uses whatever
            // client the static field holds. It only logs the outcome and returns nothing.
            SdkResponse<GetMsgResult> response = mqClient.GetMsg(waitInterval, dataChannel);
            if (response.IsSuccessful)
            {
                Medical.Common.Data.LogHelper.Info("集成平台MessageId：" + response.Result.MessageId);
                Medical.Common.Data.LogHelper.Info("集成平台Message：" + response.Result.Message);
            }
            else
            {
                Medical.Common.Data.LogHelper.Info("集成平台Msg：" + response.Msg);
                Medical.Common.Data.LogHelper.Info("集成平台Code：" + response.Code);
            }
        }
    }
}

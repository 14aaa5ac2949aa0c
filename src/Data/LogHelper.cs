/*
 * Wraps log4net behind static methods that write a message at error, info or warning level. Each
 * call fetches a logger, either from the given type or the fixed name "Test", and stores it in the
 * shared static field before writing to it.
 */
using System;
using log4net;

namespace Medical.Common.Data
{
    public class LogHelper
    {
        /// <summary>
        /// Shared by every caller and every logging method, so it holds whichever logger was
        /// fetched by the most recent call.
        /// </summary>
        private static ILog m_ILog = null;

        public static ILog ILog
        {
            get
            {
                return m_ILog;
            }
            // Only the first non-null assignment takes effect, but each logging method below
            // replaces the field anyway, so the getter returns the last logger used rather than
            // the one set here.
            set { if (m_ILog == null && value!=null) { m_ILog = value; } }
        }

        public static void Error(Type type, Exception ex)
        {
            m_ILog = log4net.LogManager.GetLogger(type);
            // Only the exception message is written; the stack trace and inner exceptions are not
            // passed to log4net.
            m_ILog.Error(ex.Message);
        }
        public static void Error(string  str)
        {
            m_ILog = log4net.LogManager.GetLogger("Test");
            m_ILog.Error(str);
        }
        /// <summary>
        /// 记录异常
        /// </summary>
        /// <param name="type"></param>
        /// <param name="strError"></param>
        public static void Error(Type type, string strError)
        {
            m_ILog = log4net.LogManager.GetLogger(type);
            m_ILog.Error(strError);
        }

        /// <summary>
        /// 记录消息
        /// </summary>
        /// <param name="type"></param>
        /// <param name="ex"></param>
        public static void Info(Type type, Exception ex)
        {
            m_ILog = log4net.LogManager.GetLogger(type);
            m_ILog.Info(ex.Message);
        }
        /// <summary>
        /// 记录消息
        /// </summary>
        /// <param name="type"></param>
        /// <param name="strInfo"></param>
        public static void Info(Type type, string strInfo)
        {
            m_ILog = log4net.LogManager.GetLogger(type);
            m_ILog.Info(strInfo);
        }

        public static void Info(string strInfo)
        {
            m_ILog = log4net.LogManager.GetLogger("Test");
            m_ILog.Info(strInfo);
        }

        /// <summary>
        /// 记录警告
        /// </summary>
        /// <param name="type"></param>
        /// <param name="strWarning"></param>
        public static void Warning(Type type, string strWarning)
        {
            m_ILog = log4net.LogManager.GetLogger(type);
            m_ILog.Warn(strWarning);
        }

        public static void Warning(string strWarning)
        {
            m_ILog = log4net.LogManager.GetLogger("Test");
            m_ILog.Warn(strWarning);
        }
    }
}

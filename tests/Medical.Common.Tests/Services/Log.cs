using System;
using System.Linq;
using log4net.Appender;

namespace Medical.Common.Tests.Services
{
    /// <summary>What the library logs through LogHelper (log4net) while a call runs.</summary>
    internal static class Log
    {
        private static readonly MemoryAppender memory = Configure();

        private static MemoryAppender Configure()
        {
            MemoryAppender appender = new MemoryAppender();
            log4net.Config.BasicConfigurator.Configure(appender);
            return appender;
        }

        public static string[] During(Action call)
        {
            memory.Clear();
            call();
            return memory.PopAllEvents().Select(e => e.RenderedMessage).ToArray();
        }
    }
}

/*
 * Captures the log4net events raised during one call by attaching a MemoryAppender to the root
 * logger, then detaching it and returning what it gathered.
 */
using System;
using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Repository.Hierarchy;

namespace Medical.Common.Tests
{
    /// <summary>What the library logs (log4net, through LogHelper and the data access) while a call runs.</summary>
    internal static class Log
    {
        public static LoggingEvent[] During(Action call)
        {
            MemoryAppender memory = new MemoryAppender();
            Hierarchy repository = (Hierarchy)LogManager.GetRepository();
            bool configured = repository.Configured;
            repository.Root.AddAppender(memory);
            // log4net drops events while the repository is unconfigured, so it is marked
            // configured for the call. The old flag is restored in finally, even when the call
            // throws.
            repository.Configured = true;
            try
            {
                call();
            }
            finally
            {
                repository.Root.RemoveAppender(memory);
                repository.Configured = configured;
            }
            return memory.GetEvents();
        }
    }
}

using System;

namespace AgentFramework
{
    /// <summary>
    /// Writes one line per call, with level and source, to standard error.
    /// </summary>
    public class Log
    {
        private readonly string source;

        public Log(string source)
        {
            this.source = source;
        }

        public void Info(string format, params object[] args)
        {
            Write("INFO", format, args);
        }

        public void Error(string format, params object[] args)
        {
            Write("ERROR", format, args);
        }

        /// <summary>
        /// A message given without arguments is written as it is, so braces in it need no escape.
        /// </summary>
        private void Write(string level, string format, object[] args)
        {
            Console.Error.WriteLine("{0} [{1}] {2}", level, source, args.Length == 0 ? format : string.Format(format, args));
        }
    }
}

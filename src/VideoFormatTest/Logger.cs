using System;
using System.IO;

namespace Logger
{
    /// <summary>
    /// Writes the test messages to a log file, one line each with the date and time in front.
    /// Nothing is written, and no file is made, while logging is disabled.
    /// </summary>
    public class Logger
    {
        private readonly string path;
        private bool enabled;
        private StreamWriter writer;

        public Logger(string path)
        {
            this.path = path;
        }

        public void EnableLog(bool enable)
        {
            enabled = enable;
        }

        public void Add(string message)
        {
            if (!enabled)
                return;
            if (writer == null)
                writer = new StreamWriter(path, true);
            writer.WriteLine("{0:yyyy-MM-dd HH:mm:ss} {1}", DateTime.Now, message);
        }

        public void Close()
        {
            if (writer != null)
                writer.Close();
            writer = null;
        }
    }
}

/*
 * Creates a timestamped log file beside the executable and writes messages into it, both only when
 * settings.logging is exactly "true". The stream is kept in settings.writer, so loadIni must set
 * logging before createLogFile runs, and writeLog does nothing until then.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace commandPractice1
{
    class logWriter
    {
        public static void createLogFile()
        {
            if (!(settings.logging == "true"))
            {
                return;
            }
            string logPath = System.IO.Path.GetDirectoryName(
               System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\";
            DateTime dt = DateTime.Now;
            string dtString = dt.ToString("yyyyMMddHHmmss");

            settings.writer = new StreamWriter(logPath + "log_" + dtString + ".txt");
        }

        public static void writeLog(string message)
        {
            if (settings.logging != "true" || settings.writer == null)
            {
                return;
            }
            try
            {
                // Write adds no line break, so callers must include their own.
                settings.writer.Write(message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "例外");
            }
        }
    }
}

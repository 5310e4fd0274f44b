using System;
using System.Text;
using System.Windows.Forms;

namespace Huddled
{
    public class Clip
    {
        /// <summary>
        /// Clipboard calls need a single-threaded apartment thread, or they throw.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            string line;
            var builder = new StringBuilder(string.Join(" ", args));
            // Reads until standard input closes.
            while ((line = Console.ReadLine()) != null)
            {
                builder.AppendLine(line);
            }
            System.Windows.Forms.Clipboard.SetText(builder.ToString());
        }
    }
}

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
            // The arguments make the first line.
            if (args.Length > 0)
                builder.AppendLine();
            // Reads until standard input closes.
            while ((line = Console.ReadLine()) != null)
            {
                builder.AppendLine(line);
            }
            // SetText refuses an empty string, so empty input empties the clipboard.
            if (builder.Length > 0)
                System.Windows.Forms.Clipboard.SetText(builder.ToString());
            else
                System.Windows.Forms.Clipboard.Clear();
        }
    }
}

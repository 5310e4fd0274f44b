using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class ClipTests
    {
        /// <summary>
        /// X11 drops the clipboard when its owner exits, so Main runs in this process.
        /// </summary>
        [Fact]
        public void PutsTheArgumentsAndTheLinesReadOnTheClipboard()
        {
            TextReader stdin = Console.In;
            Console.SetIn(new StringReader("line1\nline2\n"));
            try
            {
                typeof(Huddled.Clip).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new[] { "word" } });
            }
            finally
            {
                Console.SetIn(stdin);
            }
            Assert.Equal("wordline1" + Environment.NewLine + "line2" + Environment.NewLine, Clipboard.GetText());
        }
    }
}

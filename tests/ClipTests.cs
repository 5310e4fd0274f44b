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
        static void RunClip(string[] args, string input)
        {
            TextReader stdin = Console.In;
            Console.SetIn(new StringReader(input));
            try
            {
                // Main is private and static, so it is reached by reflection. An exception thrown
                // inside it reaches the test wrapped in a TargetInvocationException.
                typeof(Huddled.Clip).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { args });
            }
            finally
            {
                Console.SetIn(stdin);
            }
        }

        [Fact]
        public void PutsTheArgumentsAndTheLinesReadOnTheClipboard()
        {
            RunClip(new[] { "word" }, "line1\nline2\n");
            Assert.Equal("word" + Environment.NewLine + "line1" + Environment.NewLine + "line2" + Environment.NewLine, Clipboard.GetText());

            // With no arguments and empty input, the clipboard must end up empty rather than
            // keeping the previous text.
            RunClip(new string[0], "");
            Assert.Equal("", Clipboard.GetText());
        }
    }
}

using System;
using System.Text;
using System.Text.RegularExpressions;

namespace Pelroren.Generator.Common.Util
{
    /// <summary>
    /// Turns ASP text into C# statements that write it to a StringBuilder named sb.
    /// </summary>
    public static class AspStringBlock
    {
        private static readonly Regex expression = new Regex(@"<%=(.*?)%>");
        private static readonly Regex codeLine = new Regex(@"^\s*<%(?!=)((?:(?!%>).)*)%>\s*$");

        /// <summary>
        /// Each line becomes sb.AppendLine("..."); with \ and " escaped, and each &lt;%= expr %&gt;
        /// in it becomes " + expr + ". A line that is only &lt;% code %&gt; becomes the code itself.
        /// Every statement starts on a new line, so the result inserted at the end of a line
        /// stands below it.
        /// </summary>
        public static string ParceAsp(string asp)
        {
            StringBuilder result = new StringBuilder();
            foreach (string line in asp.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None))
            {
                result.Append(Environment.NewLine);
                Match code = codeLine.Match(line);
                if (code.Success)
                {
                    result.Append(code.Groups[1].Value.Trim());
                    continue;
                }
                result.Append("sb.AppendLine(\"");
                int start = 0;
                foreach (Match block in expression.Matches(line))
                {
                    result.Append(Escape(line.Substring(start, block.Index - start)));
                    result.Append("\" + ").Append(block.Groups[1].Value.Trim()).Append(" + \"");
                    start = block.Index + block.Length;
                }
                result.Append(Escape(line.Substring(start))).Append("\");");
            }
            return result.ToString();
        }

        private static string Escape(string text)
        {
            return text.Replace("\\", "\\\\").Replace("\"", "\\\"");
        }
    }
}

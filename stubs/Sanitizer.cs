// Stand-in for Microsoft's AntiXSS library (Microsoft.Security.Application.Sanitizer), which no registry
// here serves. It holds only the members that Defense_XSS calls and hands the work on to the NuGet
// package HtmlSanitizer.
using Ganss.Xss;

namespace Microsoft.Security.Application
{
    /// <summary>
    /// Cleans HTML of what can run script, keeping harmless markup such as &lt;b&gt;.
    /// </summary>
    public static class Sanitizer
    {
        private static readonly HtmlSanitizer htmlSanitizer = new HtmlSanitizer();

        /// <summary>
        /// Returns the cleaned HTML fragment.
        /// </summary>
        public static string GetSafeHtmlFragment(string tmpInput)
        {
            return htmlSanitizer.Sanitize(tmpInput);
        }

        /// <summary>
        /// Returns the cleaned whole HTML document, html, head and body included.
        /// </summary>
        public static string GetSafeHtml(string tmpInput)
        {
            return htmlSanitizer.SanitizeDocument(tmpInput);
        }
    }
}

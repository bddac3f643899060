using Microsoft.Security.Application;//针对XSS攻击，需要引入这个类
using System.Data;

namespace InformationSecurityDefense
{
    /// <summary>
    /// Must stay static and non-generic so that XSSHtmlEncodeV1 can be called as an extension
    /// method.
    /// </summary>
    public static class Defense_XSS
    {
        /// <summary>
        /// 封装、验证XSS，给外部开发者调用
        /// 对url栏求助时，可自动进行防御
        /// 大量应用于静态化技术，
        /// </summary>
        /// <param name="tmpReturnWay">
        /// 编码方法The encoding methods you can use are: 
        ///  0:GetSafeHtmlFragment   推荐方式,GetSafeHtmlFragment() to clean a fragment of HTML.返回过滤后的html
        ///  1:GetSafeHtml,with the GetSafeHtml() methodReturnsa string that represents the full sanitized HTML fragment based on the whitelistsupplied.返回过滤后的html
        ///  2:HtmlEncode,如果想要将恶意脚本直接显示出来用HTML编码,with the System.Web.HttpUtility.HtmlEncode() method.返回编码后的html             
        ///  99:原样输出返回string The third and final option is to simply output exactly what was given tous. This is dangerous and should only be used if you have a great amountof trust in the source. 
        /// </param>
        public static string XSSHtmlEncode(object tmpString, int tmpReturnWay = 0)
        {
            string retString = "";
            if (tmpString != null)
            {
                try
                {
                    switch (tmpReturnWay)
                    {
                        case 0: retString = Sanitizer.GetSafeHtmlFragment(tmpString.ToString()); return retString;
                        case 1: retString = Sanitizer.GetSafeHtml(tmpString.ToString()); return retString;
                        // Unlike 0 and 1, this keeps all markup and escapes it, so tags show as
                        // text instead of being removed.
                        case 2: retString = System.Web.HttpUtility.HtmlEncode(tmpString.ToString()); return retString;
                        case 99: retString = tmpString.ToString(); return retString;
                        // Any code other than 0, 1, 2 or 99 uses the same sanitizer as 0, so an
                        // unknown mode never passes input through raw.
                        default: retString = Sanitizer.GetSafeHtmlFragment(tmpString.ToString()); return retString;
                    }
                }
                catch
                {
                    // Any exception from ToString or the encoder yields an empty string rather
                    // than propagating.
                    return "";
                }
            }
                // Null input returns null, not "", so callers can tell missing input apart from a
                // failed encode.
                return null;
        }



        /// <summary>
        /// 封装、验证XSS，API开发
        /// 目前原样返回DataTable，不做编码
        /// </summary>
        public static DataTable XSSHtmlEncode_DT(DataTable tmpDT, int tmpReturnWay = 0 )
        {
            if (tmpDT != null)
            {
                try
                {
                    // The same DataTable instance comes back unchanged, and tmpReturnWay is not
                    // read.
                    return tmpDT;
                }
                catch
                {
                    return tmpDT;
                }
            }
            return null;
        }


        /// <summary>
        /// 封装、验证XSS，扩展
        /// 
        /// 当前输入的数据无需进行第二次encode再输出
        /// 则实现XSS防御
        /// 
        /// 为了输出  &lt;script&gt; 这样的字符，然而又不会被执行,可是使用HtmlEncode,但是许多Web应用程序的HTML标记为：&lt;b&gt; 或者 &lt;i&gt; 标签。所以可以用上面的encoding bla bla bla。经过这样处理，将显示&lt;script&gt;。
        /// </summary>
        /// <param name="tmpReturnWay">编码方法The encoding methods you can use are: 
        ///  0:GetSafeHtmlFragment   推荐方式,GetSafeHtmlFragment() to clean a fragment of HTML.
        ///  1:GetSafeHtml,with the GetSafeHtml() methodReturnsa string that represents the full sanitized HTML fragment based on the whitelistsupplied.
        ///  2:HtmlEncode,如果想要将恶意脚本直接显示出来用HTML编码,with the System.Web.HttpUtility.HtmlEncode() method.
        ///  99:原样输出 The third and final option is to simply output exactly what was given tous. This is dangerous and should only be used if you have a great amountof trust in the source. 
        /// </param>
        public static string XSSHtmlEncodeV1(this object tmpString,int tmpReturnWay = 0)
        {
            string retString = "";
            if (tmpString != null)
            {
                try
                {
                    switch (tmpReturnWay)
                    {
                        // Mode codes and fallback match XSSHtmlEncode; keep the two switches in
                        // step.
                        case 0: retString = Sanitizer.GetSafeHtmlFragment(tmpString.ToString()); return retString;
                        case 1: retString = Sanitizer.GetSafeHtml(tmpString.ToString()); return retString;
                        case 2: retString = System.Web.HttpUtility.HtmlEncode(tmpString.ToString()); return retString;
                        case 99: retString = tmpString.ToString(); return retString;
                        default: retString = Sanitizer.GetSafeHtmlFragment(tmpString.ToString()); return retString;
                    }
                }
                catch
                {
                    // As in XSSHtmlEncode, a failure gives "" and null input gives null.
                    return "";
                }
            }
            return null;
        }

    }
}

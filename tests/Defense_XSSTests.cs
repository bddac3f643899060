/*
 * xUnit tests pin what XSSHtmlEncode returns for each return way: 0 and unknown ways clean a
 * fragment, 1 a whole document, 2 HTML-encodes and 99 keeps text as it is. They also require the
 * XSSHtmlEncodeV1 extension to match it, null to give null, a throwing ToString to give an empty
 * string, and XSSHtmlEncode_DT to hand the table back untouched.
 */
using System;
using System.Data;
using InformationSecurityDefense;
using Xunit;

namespace InformationSecurityDefense.Tests
{
    public class Defense_XSSTests
    {
        /// <summary>
        /// Input mixes harmless markup with a script block, a javascript: link and an event
        /// handler, so the expected outputs show which parts cleaning keeps.
        /// </summary>
        private const string Input = "<b>Hi</b><script>alert(1)</script><a href=\"javascript:x()\" onclick=\"y()\">a</a>";

        /// <summary>
        /// ToString throws, which drives the tests down the path where turning the value into text
        /// fails.
        /// </summary>
        private class ThrowingObject
        {
            public override string ToString()
            {
                throw new InvalidOperationException();
            }
        }

        [Fact]
        public void FragmentWayAndUnknownWayKeepMarkupAndDropScript()
        {
            Assert.Equal("<b>Hi</b><a>a</a>", Defense_XSS.XSSHtmlEncode(Input));
            Assert.Equal("<b>Hi</b><a>a</a>", Defense_XSS.XSSHtmlEncode(Input, 7));
        }

        [Fact]
        public void DocumentWayGivesWholeCleanedDocument()
        {
            Assert.Equal("<html><head></head><body><b>Hi</b><a>a</a></body></html>", Defense_XSS.XSSHtmlEncode(Input, 1));
        }

        [Fact]
        public void EncodeWayHtmlEncodes()
        {
            Assert.Equal("&lt;script&gt;alert(&#39;x&#39;)&lt;/script&gt;", Defense_XSS.XSSHtmlEncode("<script>alert('x')</script>", 2));
        }

        [Fact]
        public void RawWayGivesTextAsItIs()
        {
            Assert.Equal(Input, Defense_XSS.XSSHtmlEncode(Input, 99));
        }

        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        [InlineData(2)]
        [InlineData(99)]
        [InlineData(7)]
        public void ExtensionDoesTheSameOnAnyObject(int tmpReturnWay)
        {
            // A StringBuilder's ToString yields Input, so the extension, given a non-string
            // object, is expected to match the static call on the string.
            object tmpObject = new System.Text.StringBuilder(Input);
            Assert.Equal(Defense_XSS.XSSHtmlEncode(Input, tmpReturnWay), tmpObject.XSSHtmlEncodeV1(tmpReturnWay));
        }

        [Fact]
        public void NullGivesNullAndThrowingToStringGivesEmpty()
        {
            Assert.Null(Defense_XSS.XSSHtmlEncode(null));
            Assert.Null(((object)null).XSSHtmlEncodeV1());
            Assert.Equal("", Defense_XSS.XSSHtmlEncode(new ThrowingObject(), 99));
            Assert.Equal("", new ThrowingObject().XSSHtmlEncodeV1(2));
        }

        [Fact]
        public void DataTableComesBackAsItIs()
        {
            DataTable tmpTable = new DataTable();
            tmpTable.Columns.Add("html");
            tmpTable.Rows.Add("<script>x</script>");
            // Assert.Same demands the very instance back, and the next line shows the script cell
            // stays unencoded.
            Assert.Same(tmpTable, Defense_XSS.XSSHtmlEncode_DT(tmpTable));
            Assert.Equal("<script>x</script>", tmpTable.Rows[0]["html"]);
            Assert.Null(Defense_XSS.XSSHtmlEncode_DT(null));
        }
    }
}

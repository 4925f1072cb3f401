/*
 * Checks one HTML notice's conversion to BBCode and to plain body text.
 */
using Xunit;

namespace TelnezoRpg.Tests
{
    public class NoticeTextTests
    {
        [Fact]
        public void HtmlNoticeBecomesBBCodeWithBulletsAndLinks()
        {
            var notice = new HtmlToBBCodeText();
            notice.SetData("<p>Event</p><ul><li>One</li></ul><a href=\"ev\">Go</a><a href=\"x\" target=\"_self\">Here</a>", "http://127.0.0.1");

            // Paragraphs and links each start on a fresh blank line, list items become indented
            // bullets, and the relative "ev" is joined to the base with a slash.
            Assert.Equal("\n\nEvent\n  \u2022 One\n\n[url=http://127.0.0.1/ev][b]Go[/b][/url]\n\n[url=x][b]Here[/b][/url]", notice.GetBBCodedText());
            Assert.Equal("EventOneGoHere", notice.GetBodyText());
        }
    }
}

/*
 * Parses an HTML string with AngleSharp and returns either the body's plain text or a BBCode
 * string built by serializing the body through MyMarkupFormatter. SetData must run first; it also
 * keeps the target URL in a static field that the formatter reads when building links.
 */
using AngleSharp;
using AngleSharp.Html.Dom;
using AngleSharp.Css.Parser;
using AngleSharp.Html.Parser;
using AngleSharp.Dom;
using AngleSharp.Css.Dom;
using TelnezoRpg;

public class HtmlToBBCodeText
{
    private HtmlParser _parser;
    private CssParser _css;
    private IHtmlDocument _document;
    private ICssStyleSheet _csStyle;
    private string _rawCode = string.Empty;
    /// <summary>
    /// Static and shared by all instances, so the most recent SetData decides the link prefix.
    /// </summary>
    public static string _targetUrl = string.Empty;

    public HtmlToBBCodeText() { }

    /// <summary>
    /// html 코드를 파싱합니다
    /// </summary>
    public void SetData(string htmlCode, string targetUrl)
    {
        _parser = new HtmlParser();
        _css = new CssParser();
        _targetUrl = targetUrl;

        if (_parser != null)
        {
            _rawCode = htmlCode;
            _document = _parser.ParseDocument(_rawCode);
            _csStyle = _css.ParseStyleSheet(_rawCode);
        }
    }

    /// <summary>
    /// bbcode 형식이 아닌 원본 텍스트를 추출힙니다.
    /// </summary>
    /// <returns></returns>
    public string GetBodyText()
    {
        // Empty when nothing is parsed yet or the body has no text.
        if (_document != null)
        {
            string bodyText = _document.Body.TextContent;

            if (string.IsNullOrEmpty(bodyText) == false)
            {
                return bodyText;
            }
        }

        return string.Empty;
    }

    /// <summary>
    /// unity BB코드로 된 문자열을 반환합니다
    /// </summary>
    /// <returns></returns>
    public string GetBBCodedText()
    {
        MyMarkupFormatter markupFormatter = new MyMarkupFormatter();
        string bBCode = _document.Body.ToHtml(markupFormatter);
        return bBCode;
    }

    private void ConvertBBCodeString()
    {

    }
}

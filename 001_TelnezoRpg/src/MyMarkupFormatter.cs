/*
 * Serializes an AngleSharp document into text with Unity-style BBCode links. Comments, doctypes
 * and processing instructions give nothing; p, h3, br, span and li open tags become line breaks or
 * a space, ul and ol deepen an indent that prefixes text with spaces, and li or list openings put
 * a bullet before the next text; a becomes [url=...][b] up to [/b][/url]. _indentCnt and _lineDot
 * carry state between calls in document order, and GetBBCodedText makes a new instance per call.
 */
using AngleSharp;
using AngleSharp.Dom;
using System.Collections.Generic;

public class MyMarkupFormatter : IMarkupFormatter
{
    /// <summary>
    /// Each indent level adds this many spaces before text.
    /// </summary>
    private const int INDENT_SIZE = 2;
    private int _indentCnt = 0;
    private bool _lineDot = false;
    private char[] delim = new []{'\r', '\n'};
    /// <summary>
    /// Built on the first OpenTag call and shared by all instances; each value picks a case in
    /// OpenTag's switch.
    /// </summary>
    private static Dictionary<string, int> _tagNames;

    /// <summary>
    /// findIdx is the first CR or LF in the text. Only the whitespace run after that first break is
    /// cut; later breaks just vanish, so "a\nb\n  c" gives "ab  c", and if only whitespace follows
    /// the break, "a\n  " gives "a  ".
    /// </summary>
    private string RemoveWhiteSpace(string inString, int findIdx)
    {
        string outStr = inString.Replace("\n", string.Empty).Replace("\r", string.Empty);

        // When a line break is followed by spaces or more breaks, those are skipped and the text
        // before and after is kept without line breaks, e.g. "a\n  b!" with the
        // break at index 1 gives "ab!".
        int next = findIdx + 1;
        int nextIdx = -1;
        
        if (next < inString.Length)
        {
            if(inString[next] == ' ' || inString[next] == '\n' || inString[next] == '\r')
            {
                for(int i = next; i < inString.Length; ++i)
                {
                    if (inString[i] != ' ' && inString[i] != '\n' && inString[i] != '\r')
                    {
                        nextIdx = i;
                        break;
                    }
                }

                if (nextIdx > -1)
                {
                    outStr = (inString.Substring(0, findIdx) + inString.Substring(nextIdx)).Replace("\n", string.Empty).Replace("\r", string.Empty);
                }
            }
        }

        return outStr;
    }

    //<!-- -->
    string IMarkupFormatter.Comment(IComment comment)
    {
        return string.Empty;
    }

    //doctype
    string IMarkupFormatter.Doctype(IDocumentType doctype)
    {
        return string.Empty;
    }

    string IMarkupFormatter.Processing(IProcessingInstruction processing)
    {
        return string.Empty;
    }

    //일반 태그 안에 들어있는 문자열 텍스트
    string IMarkupFormatter.Text(ICharacterData textData)
    {
        string text = textData.Data;
        int findIdx = text.IndexOfAny(delim);
        string tmpStr = text;

        if (findIdx > -1)
        {
            tmpStr = RemoveWhiteSpace(text, findIdx);
        }

        // Whitespace-only text, such as line breaks between tags, yields nothing and leaves any
        // pending bullet for the next text.
        if (string.IsNullOrWhiteSpace(tmpStr))
        {
            return string.Empty;
        }

        //indent Cnt에 따른 
        string indentStr = string.Empty;
        if (_indentCnt > 0)
        {
            // Inside two nested lists _indentCnt is 2, giving 4 spaces.
            int magicIdx = _indentCnt * INDENT_SIZE;

            //indent * 2
            for (int i = 0; i < magicIdx; i++)
            {
                indentStr += " ";
            }
        }

        // The bullet is used once, by the first non-empty text after an li, ul or ol open tag.
        if (_lineDot)
        {
            tmpStr = "• " + tmpStr;
            _lineDot = false;
        }

        if (string.IsNullOrEmpty(indentStr))
        {
            return tmpStr;
        }
        else
        {
            return indentStr + tmpStr;
        }
    }

    //열림태그
    string IMarkupFormatter.OpenTag(IElement element, bool selfClosing)
    {
        string eLs = element.LocalName;

        if (_tagNames == null ) {
            _tagNames = new Dictionary<string, int>(8) {
                {"p", 0},
                {"h3", 0},
                {"br", 1},
                {"span", 2},
                {"li", 3 },
                {"ul", 4 },
                {"ol", 4},
                {"a", 5}
            };
        }
        
        // Tags not in the table, and an a tag without href, write nothing on opening.
        if(eLs != null && _tagNames.TryGetValue(eLs, out int findIdx))
        {
            switch (findIdx)
            {
                //p, h3
                case 0:
                {
                    return "\n\n";
                }
                //br
                case 1:
                {
                    return "\n";
                }
                //span
                case 2:
                {
                    return " ";
                }
                //li
                case 3:
                {
                    //<li>태그가 들어오면 개행
                    //점을 찍어야 됨
                    _lineDot = true;
                    return "\n";
                }
                //ul, ol
                case 4:
                {
                    // A list open tag writes nothing itself but deepens the indent and asks for a
                    // bullet.
                    ++_indentCnt;
                    _lineDot = true;
                    break;
                }
                //a
                case 5:
                {
                    // The stored target URL prefixes the href when target is missing or "_blank";
                    // any other target leaves the href as it is. With prefix "base" and href
                    // "news/1" the result is "\n\n[url=base/news/1][b]".
                    string targetUrl = string.Empty;
                    if (element.HasAttribute("target"))
                    {
                        if (element.GetAttribute("target") == "_blank")
                        {
                            targetUrl = HtmlToBBCodeText._targetUrl;
                        }
                    }
                    else
                    {
                        targetUrl = HtmlToBBCodeText._targetUrl;
                    }

                    if (element.HasAttribute("href"))
                    {
                        string value = element.GetAttribute("href");
                        string urlStr = string.Empty;
                        if (string.IsNullOrEmpty(targetUrl))
                        {
                            urlStr = $"\n\n[url={value}][b]";
                        }
                        else
                        {
                            urlStr = $"\n\n[url={targetUrl}/{value}][b]";
                        }

                        return urlStr;
                    }
                    else
                    {
                        //혹여나 href속성이 없는 <a></a> 형태로 들어오면 스킵
                    }
                    break;
                }
            }
        }

        return string.Empty;
    }

    //닫힘태그
    string IMarkupFormatter.CloseTag(IElement element, bool selfClosing)
    {
        string eLs = element.LocalName;

        switch (eLs)
        {
            case "ul":
            case "ol":
                {
                    // Clamped at zero so an unmatched closing tag cannot leave a negative indent.
                    --_indentCnt;
                    if(_indentCnt < 0)
                    {
                        _indentCnt = 0;
                    }

                    break;
                }
            case "a":
            {
                // Closes the bold and url tags that an a open tag with href writes.
                return "[/b][/url]";
            }
        }

        return string.Empty;
    }

    string IMarkupFormatter.LiteralText(ICharacterData text)
    {
        // Literal text gets the same handling as normal text, including the bullet and indent.
        return ((IMarkupFormatter)this).Text(text);
    }

    private string Attribute(IAttr attr)
    {
        return string.Empty;
    }
}

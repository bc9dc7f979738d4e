// Stand-in for the outside HTML parser that the custom web page builder
// (WindLDR.DataClasses.CustomHtmlData) reads and rewrites the user's pages with. The library
// cannot be had, and no served package has its API (HtmlDocument.Create, FindByName,
// FindByAttributeNameValue, HtmlElement, HtmlText), so this small parser does the same work:
// it reads a page into elements, text and attributes, lets the caller change them, and writes
// the page back. Text, comments and the doctype are kept as written, so a page that is not
// changed is written back as it was read. Attribute values are held without their quotes; a
// value that holds a double quote itself is written without added quotes. The types stand in
// the global namespace, where the caller finds them without a using. Only the members that the
// project calls are here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

public class HtmlDocument
{
    private static readonly string[] VoidElements = { "area", "base", "br", "col", "embed", "hr", "img", "input", "link", "meta", "param", "source", "wbr" };
    private static readonly string[] RawTextElements = { "script", "style" };

    private readonly HtmlNodeCollection nodes = new HtmlNodeCollection();

    private HtmlDocument()
    {
    }

    /// <summary>
    /// The top level nodes of the page.
    /// </summary>
    public HtmlNodeCollection Nodes
    {
        get { return nodes; }
    }

    /// <summary>
    /// The page written out again.
    /// </summary>
    public string HTML
    {
        get
        {
            StringBuilder html = new StringBuilder();
            foreach (HtmlNode node in nodes)
            {
                html.Append(node.HTML);
            }
            return html.ToString();
        }
    }

    /// <summary>
    /// Reads a page, keeping the text between tags that is only white space.
    /// </summary>
    public static HtmlDocument Create(string html)
    {
        return Create(html, true);
    }

    /// <summary>
    /// Reads a page; with wantSpaces false, text between tags that is only white space is left out.
    /// </summary>
    public static HtmlDocument Create(string html, bool wantSpaces)
    {
        HtmlDocument document = new HtmlDocument();
        List<HtmlElement> open = new List<HtmlElement>();
        int position = 0;
        while (position < html.Length)
        {
            HtmlNodeCollection current = open.Count > 0 ? open[open.Count - 1].Nodes : document.nodes;
            int tagStart = html.IndexOf('<', position);
            if (tagStart < 0 || tagStart + 1 >= html.Length)
            {
                AddText(current, html.Substring(position), wantSpaces);
                break;
            }
            char next = html[tagStart + 1];
            if (!(char.IsLetter(next) || next == '/' || next == '!'))
            {
                // A '<' that starts no tag is text.
                int textEnd = html.IndexOf('<', tagStart + 1);
                textEnd = textEnd < 0 ? html.Length : textEnd;
                AddText(current, html.Substring(position, textEnd - position), wantSpaces);
                position = textEnd;
                continue;
            }
            if (tagStart > position)
            {
                AddText(current, html.Substring(position, tagStart - position), wantSpaces);
            }
            if (string.CompareOrdinal(html, tagStart, "<!--", 0, 4) == 0)
            {
                int commentEnd = html.IndexOf("-->", tagStart + 4, StringComparison.Ordinal);
                commentEnd = commentEnd < 0 ? html.Length : commentEnd + 3;
                current.Add(new HtmlText(html.Substring(tagStart, commentEnd - tagStart)));
                position = commentEnd;
                continue;
            }
            int tagEnd = FindTagEnd(html, tagStart + 1);
            string tag = html.Substring(tagStart + 1, tagEnd - tagStart - 1);
            position = Math.Min(tagEnd + 1, html.Length);
            if (tag.StartsWith("/"))
            {
                string endName = tag.Substring(1).Trim();
                int match = open.FindLastIndex(element => string.Equals(element.Name, endName, StringComparison.OrdinalIgnoreCase));
                if (match >= 0)
                {
                    open[match].HasEndTag = true;
                    open.RemoveRange(match, open.Count - match);
                }
                continue;
            }
            HtmlElement newElement = ParseTag(tag);
            current.Add(newElement);
            string lowerName = newElement.Name.ToLowerInvariant();
            if (newElement.IsEmpty || lowerName.StartsWith("!") || Array.IndexOf(VoidElements, lowerName) >= 0)
            {
                continue;
            }
            if (Array.IndexOf(RawTextElements, lowerName) >= 0)
            {
                // Script and style hold text up to their end tag.
                int closeStart = html.IndexOf("</" + newElement.Name, position, StringComparison.OrdinalIgnoreCase);
                closeStart = closeStart < 0 ? html.Length : closeStart;
                if (closeStart > position)
                {
                    newElement.Nodes.Add(new HtmlText(html.Substring(position, closeStart - position)));
                }
                if (closeStart < html.Length)
                {
                    newElement.HasEndTag = true;
                    position = Math.Min(FindTagEnd(html, closeStart + 1) + 1, html.Length);
                }
                else
                {
                    position = closeStart;
                }
                continue;
            }
            open.Add(newElement);
        }
        return document;
    }

    private static void AddText(HtmlNodeCollection nodes, string text, bool wantSpaces)
    {
        if (text.Length > 0 && (wantSpaces || text.Trim().Length > 0))
        {
            nodes.Add(new HtmlText(text));
        }
    }

    /// <summary>
    /// Index of the '>' that closes the tag begun before start; quoted values may hold '>'.
    /// </summary>
    private static int FindTagEnd(string html, int start)
    {
        char quote = '\0';
        for (int index = start; index < html.Length; index++)
        {
            char c = html[index];
            if (quote != '\0')
            {
                if (c == quote)
                {
                    quote = '\0';
                }
            }
            else if (c == '"' || c == '\'')
            {
                quote = c;
            }
            else if (c == '>')
            {
                return index;
            }
        }
        return html.Length;
    }

    private static HtmlElement ParseTag(string tag)
    {
        bool isEmpty = tag.EndsWith("/");
        if (isEmpty)
        {
            tag = tag.Substring(0, tag.Length - 1);
        }
        int index = 0;
        while (index < tag.Length && !char.IsWhiteSpace(tag[index]))
        {
            index++;
        }
        HtmlElement element = new HtmlElement(tag.Substring(0, index));
        element.IsEmpty = isEmpty;
        while (index < tag.Length)
        {
            while (index < tag.Length && char.IsWhiteSpace(tag[index]))
            {
                index++;
            }
            int nameStart = index;
            while (index < tag.Length && tag[index] != '=' && !char.IsWhiteSpace(tag[index]))
            {
                index++;
            }
            if (index == nameStart)
            {
                index++;
                continue;
            }
            HtmlAttribute attribute = new HtmlAttribute(tag.Substring(nameStart, index - nameStart), null);
            int afterName = index;
            while (index < tag.Length && char.IsWhiteSpace(tag[index]))
            {
                index++;
            }
            if (index < tag.Length && tag[index] == '=')
            {
                index++;
                while (index < tag.Length && char.IsWhiteSpace(tag[index]))
                {
                    index++;
                }
                if (index < tag.Length && (tag[index] == '"' || tag[index] == '\''))
                {
                    char quote = tag[index];
                    int valueEnd = tag.IndexOf(quote, index + 1);
                    valueEnd = valueEnd < 0 ? tag.Length : valueEnd;
                    attribute.Value = tag.Substring(index + 1, valueEnd - index - 1);
                    attribute.Quote = quote;
                    index = Math.Min(valueEnd + 1, tag.Length);
                }
                else
                {
                    int valueStart = index;
                    while (index < tag.Length && !char.IsWhiteSpace(tag[index]))
                    {
                        index++;
                    }
                    attribute.Value = tag.Substring(valueStart, index - valueStart);
                    attribute.Quote = '\0';
                }
            }
            else
            {
                index = afterName;
            }
            element.Attributes.Add(attribute);
        }
        return element;
    }
}

public abstract class HtmlNode
{
    internal HtmlNodeCollection Owner;

    /// <summary>
    /// Position of the node in the collection it was last added to; -1 when it stands in none.
    /// </summary>
    public int Index
    {
        get { return Owner == null ? -1 : Owner.IndexOf(this); }
    }

    /// <summary>
    /// The node written out as HTML.
    /// </summary>
    public abstract string HTML { get; }

    public bool IsElement()
    {
        return this is HtmlElement;
    }

    public bool IsText()
    {
        return this is HtmlText;
    }

    public override string ToString()
    {
        return HTML;
    }
}

public class HtmlText : HtmlNode
{
    public HtmlText(string text)
    {
        Text = text;
    }

    /// <summary>
    /// The text as it stands in the page.
    /// </summary>
    public string Text { get; set; }

    public override string HTML
    {
        get { return Text; }
    }
}

public class HtmlElement : HtmlNode
{
    private readonly HtmlNodeCollection nodes;
    private readonly HtmlAttributeCollection attributes = new HtmlAttributeCollection();

    public HtmlElement(string name)
    {
        Name = name;
        nodes = new HtmlNodeCollection();
    }

    public string Name { get; set; }

    public HtmlNodeCollection Nodes
    {
        get { return nodes; }
    }

    public HtmlAttributeCollection Attributes
    {
        get { return attributes; }
    }

    internal bool IsEmpty { get; set; }

    internal bool HasEndTag { get; set; }

    public override string HTML
    {
        get
        {
            StringBuilder html = new StringBuilder("<").Append(Name);
            foreach (HtmlAttribute attribute in attributes)
            {
                html.Append(' ').Append(attribute.HTML);
            }
            if (IsEmpty)
            {
                return html.Append("/>").ToString();
            }
            html.Append('>');
            foreach (HtmlNode node in nodes)
            {
                html.Append(node.HTML);
            }
            if (HasEndTag)
            {
                html.Append("</").Append(Name).Append('>');
            }
            return html.ToString();
        }
    }
}

public class HtmlAttribute
{
    public HtmlAttribute(string name, string value)
    {
        Name = name;
        Value = value;
    }

    public string Name { get; set; }

    /// <summary>
    /// The value without the quotes it was written in; null for an attribute without a value.
    /// </summary>
    public string Value { get; set; }

    internal char Quote = '"';

    public string HTML
    {
        get
        {
            if (Value == null)
            {
                return Name;
            }
            if (Quote == '\0' || Value.IndexOf('"') >= 0)
            {
                return Name + "=" + Value;
            }
            return Name + "=" + Quote + Value + Quote;
        }
    }
}

public class HtmlAttributeCollection : IEnumerable<HtmlAttribute>
{
    private readonly List<HtmlAttribute> attributes = new List<HtmlAttribute>();

    public int Count
    {
        get { return attributes.Count; }
    }

    public void Add(HtmlAttribute attribute)
    {
        attributes.Add(attribute);
    }

    /// <summary>
    /// The first attribute of that name (case does not count), or null.
    /// </summary>
    public HtmlAttribute FindByName(string name)
    {
        return attributes.Find(attribute => string.Equals(attribute.Name, name, StringComparison.OrdinalIgnoreCase));
    }

    public IEnumerator<HtmlAttribute> GetEnumerator()
    {
        return attributes.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }
}

public class HtmlNodeCollection : IEnumerable<HtmlNode>
{
    private readonly List<HtmlNode> nodes = new List<HtmlNode>();
    internal HtmlNodeCollection()
    {
    }

    public int Count
    {
        get { return nodes.Count; }
    }

    public HtmlNode this[int index]
    {
        get { return nodes[index]; }
    }

    public void Add(HtmlNode node)
    {
        nodes.Add(node);
        node.Owner = this;
    }

    public void RemoveAt(int index)
    {
        HtmlNode node = nodes[index];
        nodes.RemoveAt(index);
        if (node.Owner == this)
        {
            node.Owner = null;
        }
    }

    public int IndexOf(HtmlNode node)
    {
        return nodes.IndexOf(node);
    }

    /// <summary>
    /// The elements of that name (case does not count) in this collection and below it.
    /// </summary>
    public HtmlNodeCollection FindByName(string name)
    {
        return FindByName(name, true);
    }

    /// <summary>
    /// The elements of that name (case does not count) in this collection, and below it when
    /// searchChildren is true.
    /// </summary>
    public HtmlNodeCollection FindByName(string name, bool searchChildren)
    {
        return Find(element => string.Equals(element.Name, name, StringComparison.OrdinalIgnoreCase), searchChildren);
    }

    /// <summary>
    /// The elements in this collection and below it that have the attribute with that value
    /// (case of the name does not count).
    /// </summary>
    public HtmlNodeCollection FindByAttributeNameValue(string attributeName, string attributeValue)
    {
        return Find(element =>
        {
            HtmlAttribute attribute = element.Attributes.FindByName(attributeName);
            return attribute != null && attribute.Value == attributeValue;
        }, true);
    }

    private HtmlNodeCollection Find(Predicate<HtmlElement> match, bool searchChildren)
    {
        HtmlNodeCollection found = new HtmlNodeCollection();
        Find(match, searchChildren, found);
        return found;
    }

    private void Find(Predicate<HtmlElement> match, bool searchChildren, HtmlNodeCollection found)
    {
        foreach (HtmlNode node in nodes)
        {
            HtmlElement element = node as HtmlElement;
            if (element == null)
            {
                continue;
            }
            if (match(element))
            {
                found.nodes.Add(element);
            }
            if (searchChildren)
            {
                element.Nodes.Find(match, true, found);
            }
        }
    }

    public IEnumerator<HtmlNode> GetEnumerator()
    {
        return nodes.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }
}

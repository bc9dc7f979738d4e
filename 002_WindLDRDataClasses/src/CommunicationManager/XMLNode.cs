/*
 * Builds and reads a tree of named nodes, each holding child XMLNodes and leaf XMLElements in
 * dictionaries keyed by their keys. Serialize writes one tag per line: the opening tag, then every
 * element, then every child node, then the closing tag. DeSerialize depends on exactly that
 * layout, splitting the text on newlines and walking the lines with one recursive call per nested
 * node. The add, delete and find methods catch their own exceptions and print them, so a
 * duplicate, null or missing key shows up only as console output and a default result.
 */
using System;
using System.Collections.Generic;
using WindLDR.CommonInterfaces.CommunicationManager;

namespace WindLDR.DataClasses.CommunicationManager
{
    public class XMLNode : ISerialize
    {
        private string name = string.Empty;
        private string key=string.Empty;
        /// <summary>
        /// Keyed by each child's Key, which equals its Name unless a separate key was given, so
        /// several children can share a name under different keys.
        /// </summary>
        private Dictionary<string, XMLNode> nodeDictionary = new Dictionary<string, XMLNode>();
        private Dictionary<string, XMLElement> elementDictionary = new Dictionary<string, XMLElement>();

        public XMLNode()
        {
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Key
        {
            get { return this.key; }
            set { this.key = value; }
        }

        public Dictionary<string, XMLNode> Nodes {
            get { return this.nodeDictionary; }
        }

        public Dictionary<string, XMLElement> Elements
        {
            get { return this.elementDictionary; }
        }

        /// <summary>
        /// The new node's key equals its name, so it serializes without an ID attribute. A null
        /// name makes the lookup throw, and the method then returns the new node without attaching
        /// it to the tree.
        /// </summary>
        public XMLNode AddNode(string nodeName)
        {
            XMLNode node = new XMLNode();
            node.Name = nodeName;
            node.Key = nodeName;
            try
            {
                // A duplicate key returns the node already in the tree.
                XMLNode existing;
                if (this.Nodes.TryGetValue(nodeName, out existing))
                    return existing;
                this.Nodes.Add(nodeName , node);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return node;
        }

        public XMLNode AddNode(string nodeName , string key)
        {
            XMLNode node = new XMLNode();
            node.Name = nodeName;
            node.Key = key;
            try
            {
                // Unlike the one-argument overload, a duplicate key throws here. The returned node
                // is then not in the tree, so anything added to it is lost.
                this.Nodes.Add(key, node);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return node;
        }
        public void AddNode(XMLNode xmlNode)
        {
            try
            {
                // On a duplicate key, the node already stored stays and the given one is not
                // added.
                this.Nodes.Add(xmlNode.Key, xmlNode);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        public void DeleteNode(string nodeName)
        {
            try { 
            Nodes.Remove(nodeName);
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex.Message);
        }
        }

        public void AddElement(string elementName,object elementValue)
        {
            try
            {
                XMLElement element = new XMLElement();
                element.Name = elementName;
                element.ElementValue = elementValue;
                element.Key = elementName;
                this.Elements.Add(elementName, element);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
        public void AddElement(string elementName, object elementValue,string key)
        {
            try
            {
                XMLElement element = new XMLElement();
                element.Name = elementName;
                element.ElementValue = elementValue;
                element.Key = key;
                // Elements are keyed by key, so several may share a name when their keys differ,
                // and each of those serializes with an ID attribute.
                this.Elements.Add(key, element);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
        public void AddElement(XMLElement element)
        {
            try
            {
                this.Elements.Add(element.Key, element);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        public void DeleteElement(string elementName)
        {
            try
            {
                this.Elements.Remove(elementName);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        #region ISerialize Members

        public string Serialize()
        {
            string strXML = string.Empty;
            try
            {
                if (this.Key == this.Name)
                {
                    strXML = strXML + string.Format("<{0}>\n", this.Name);
                }
                else
                {
                    // The key goes into an ID attribute after four spaces, which DeSerialize later
                    // removes with TrimEnd.
                    strXML = strXML + string.Format("<{0}    ID =\"{1}\">\n", this.Name,this.Key);
                }
                // Only the opening tag has been built at this point, so backslashes are removed
                // from it but not from the element lines or the closing tag appended below.
                strXML = strXML.Replace("\\", string .Empty);
                // Elements always come before child nodes, each in its dictionary's enumeration
                // order, and every piece ends in a newline.
                foreach (KeyValuePair<string ,XMLElement> xmlElement in this.Elements)
                    strXML = strXML + xmlElement.Value.Serialize();
                foreach (KeyValuePair<string, XMLNode> xmlNode in this.Nodes )
                    strXML = strXML + xmlNode.Value.Serialize();
                strXML = strXML + string.Format("</{0}>\n", this.Name);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return strXML;
        }

        public void DeSerialize(string xmlString)
        {
            int index = 0;
            string[] split = xmlString.Split('\n');
            string name = string.Empty;
            try
            {
                this.DeSerialize(split, ref index);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

        }

        /// <summary>
        /// Reads lines from index until the closing tag of the node opened in this call. It then
        /// writes that line's position back through index, so the calling frame's loop resumes just
        /// after it.
        /// </summary>
        private void DeSerialize(string[] xmlSplitArray, ref int index)
        {
            string strXML = string.Empty;
            string nodeName = string.Empty;
            string nodeKey = string.Empty;
            XMLNode node = null;
            XMLElement xmlElement = null;
            int indexStart = 0;
            int length = 0;
            try
            {
                // GetUpperBound(0) is Length - 1, so the last split entry is never read. For
                // "<a>\n<b>1</b>\n</a>\n", the split gives four entries and the loop reads entries
                // 0 to 2, skipping the empty one after the final newline. Input must therefore end
                // in a newline for its last line to be read.
                for (int iIndex = index; iIndex < xmlSplitArray.GetUpperBound(0); iIndex++)
                {
                    strXML = xmlSplitArray[iIndex];
                    // A line without "</" is an opening tag. Because EscapeValue turns '<' into
                    // "&lt;", element values cannot put "</" into a line, but a value holding a
                    // newline would be split across lines.
                    if (strXML.IndexOf("</") == -1)
                    {
                        if (node != null)
                        {
                            // A further opening tag after this call's own node belongs to a nested
                            // node. The recursive call on node adds it as a child of node, reads
                            // its contents, and advances iIndex to its closing line.
                            node.DeSerialize(xmlSplitArray, ref iIndex);
                        }
                        else
                        {
                            // An ID attribute in the line picks the attribute branch.
                            if (strXML.IndexOf("ID =\"", 0) == -1)
                            {
                                indexStart = strXML.IndexOf("<", 0) + 1;
                                length = strXML.IndexOf(">") - indexStart;
                                nodeName = strXML.Substring(indexStart, length);
                                nodeKey = nodeName;
                                nodeKey = nodeKey.Replace("\\", string.Empty);
                            }
                            else
                            {
                                // For <Port    ID ="P1">, the key starts after the first quote at
                                // index 14 and runs for three characters minus the closing quote,
                                // giving "P1". The name is the text from index 1 up to "ID =\"",
                                // "Port" plus four spaces, which TrimEnd reduces to "Port".
                                indexStart = strXML.IndexOf("\"", 0) + 1;
                                length = strXML.IndexOf(">") - indexStart;
                                nodeKey = strXML.Substring(indexStart);
                                nodeKey = nodeKey.Substring(0, length - 1);

                                indexStart = strXML.IndexOf("<", 0) + 1;
                                length = strXML.IndexOf("ID =\"") - indexStart;
                                nodeName = strXML.Substring(indexStart, length).TrimEnd();
                            }
                            // Only the top-level call, started with index 0, fills in this
                            // instance. Every recursive call starts at a nonzero line and adds a
                            // new child instead.
                            if (index == 0)
                            {

                                this.Name = nodeName;
                                this.Key = nodeKey;
                                node = this;
                            }
                            else
                            {
                                if (nodeKey == nodeName)
                                {
                                    // A repeated plain tag reuses the existing child through the
                                    // one-argument AddNode, so its contents merge. A repeated
                                    // keyed tag instead goes into a detached node.
                                    node = this.AddNode(nodeName);
                                }
                                else
                                {
                                node = this.AddNode(nodeName, nodeKey);
                            }
                            }
                        }
                    }
                    else
                    {
                        // A line beginning with "</" closes the node opened in this call, whatever
                        // name it carries.
                        if (strXML.Trim().StartsWith("</"))
                        {
                            index = iIndex;
                            return;
                        }
                        else
                        {
                            // Any other line holding "</" is a complete element. If it comes
                            // before any opening tag, node is still null and the resulting
                            // exception ends parsing.
                            xmlElement = new XMLElement();
                            xmlElement.DeSerialize(strXML.Trim());
                            node.AddElement(xmlElement);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        public XMLNode FindNode(string nodeName)
        {
            XMLNode xmlNode =null;
            try
            {
                // A missing or null key throws from the indexer, and the catch turns that into a
                // null result. The name is used as given, without trimming.
                xmlNode = (XMLNode)Nodes[nodeName];
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return xmlNode;
        }

        public XMLElement FindElement(string elementName)
                {
            XMLElement xmlElement = null;
            try
           {
                // The requested name is trimmed before the lookup, so a key stored with
                // surrounding spaces cannot be found here. A missing key or a null name gives
                // null.
                if (this.Elements.TryGetValue(elementName.Trim(), out xmlElement))
               {
                    return xmlElement;
               }
           }
           catch (Exception ex)
           {
               Console.WriteLine(ex.Message);
           }
            return null; 
        }

        public void DeSerialize(XMLNode xmlNode)
        {
         
        }
        public XMLNode CreateXMLStructure()
        {
             return null;
        }
        #endregion
    }
}

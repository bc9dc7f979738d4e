/*
 * Represents one leaf element with a name, a key and a value, written as one line of text by
 * string formatting rather than an XML library. Serialize emits a plain tag pair when the key
 * equals the name, and otherwise adds an ID attribute holding the key. DeSerialize reverses either
 * form by searching for '<', '>', quotes and "</". The value always comes back as a string,
 * whatever type was stored, and the trailing newline is what puts each element on its own line
 * inside XMLNode output.
 */
using System;
using WindLDR.CommonInterfaces.CommunicationManager;

namespace WindLDR.DataClasses.CommunicationManager
{
    public class XMLElement : ISerialize
    {
        private string name;
        private string key;
        private object elementValue;

        public XMLElement()
        {
        }
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        public string Key
        {
            get
            {
                return this.key;
            }
            set
            {
                this.key = value;
            }
        }

        public object ElementValue
        {
            get
            {
                return this.elementValue;
            }
            set
            {
                this.elementValue = value;
            }
        }
        #region ISerialize Members

        #region ISerialize Members

        public string Serialize()
        {
            try
            {
                if (this.Key == this.Name)
                {
                    // The value is inserted with its ToString form, with markup characters escaped.
                    return string.Format("<{0}>{1}</{2}>\n", this.Name, EscapeValue(this.ElementValue), this.Name);
                }
                else
                {
                // For Name "Speed", Key "k1" and value 9600, this gives <Speed ID
                // ="k1">9600</Speed> followed by a newline.
                return string.Format("<{0} ID =\"{1}\">{2}</{3}>\n", this.Name, this.Key, EscapeValue(this.ElementValue), this.Name);
            }
            }
            catch (Exception ex)
            {
                // Any failure yields the empty string, so the element is missing from the
                // enclosing output.
                Console.WriteLine(ex.Message);
                return string .Empty;
            }
        }
        #endregion

        public void DeSerialize(string xmlString)
        {
            int indexStart = 0;
            int length = 0;

            try
            {
                // Looks for a quoted attribute inside the opening tag.
                if (xmlString.Substring(0, xmlString.IndexOf(">") + 1).IndexOf("\"") == -1)
                {
                    // For "<Baud>9600</Baud>", the name is the text from index 1 up to the first
                    // '>', "Baud", and the key is set equal to it.
                    indexStart = xmlString.IndexOf("<", 0) + 1;
                    length = xmlString.IndexOf(">") - indexStart;
                    this.Name = xmlString.Substring(indexStart, length);
                    this.Key = this.Name;
                }
                else
                {
                    // For <Speed ID ="k1">9600</Speed>, the first quote is at 11, so indexStart is
                    // 12, and the first '>' is at 15, giving length 3. Cutting one character less
                    // drops the closing quote and leaves "k1", so the closing quote must sit right
                    // before '>'.
                    indexStart = xmlString.IndexOf("\"", 0) + 1;
                    length = xmlString.IndexOf(">") - indexStart;
                    this.Key = xmlString.Substring(indexStart);
                    this.Key = this.Key.Substring(0, length - 1);

                    indexStart = xmlString.IndexOf("<", 0) + 1;
                    // The name is everything between '<' and the first space.
                    length = xmlString.IndexOf(" ", indexStart) - indexStart;
                    this.Name = xmlString.Substring(indexStart, length);
                }

                // The value is the text between the first '>' and the first "</"; in the example
                // above, that is index 16 up to 20, "9600".
                indexStart = xmlString.IndexOf(">", 0) + 1;
                length = xmlString.IndexOf("</") - indexStart;
                this.ElementValue = UnescapeValue(xmlString.Substring(indexStart, length));
                Console.WriteLine(string.Empty);
            }
            catch (Exception ex)
            {
                // Fields set before the failing step keep their new values. A string without '>'
                // fails in the name step with Name unset.
                Console.WriteLine(ex.Message);
            }
        }

        public void DeSerialize(XMLNode xmlNode)
        {
           
        }

        public XMLNode CreateXMLStructure()
        {
            return null;
        }

        private static string EscapeValue(object value)
        {
            // Convert.ToString turns a null value into an empty string. '&' is replaced first so
            // the entities added after it are not escaped a second time.
            return Convert.ToString(value).Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;");
        }

        private static string UnescapeValue(string value)
        {
            // "&amp;" is undone last. For stored text "&lt;", escaping gives "&amp;lt;", and this
            // order restores "&lt;" instead of turning it into "<".
            return value.Replace("&lt;", "<").Replace("&gt;", ">").Replace("&amp;", "&");
        }
        #endregion
    }

}

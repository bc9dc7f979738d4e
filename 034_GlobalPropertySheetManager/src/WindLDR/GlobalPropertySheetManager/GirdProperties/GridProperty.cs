using System;

namespace WindLDR.GlobalPropertySheetManager.GirdProperties
{
    /// <summary>
    /// One row of a property sheet: its name, value type, category, description, default value,
    /// the editor and converter the grid uses for it, and the attributes shown with it.
    /// </summary>
    [Serializable]
    public class GridProperty
    {
        private Attribute[] attributes;
        private string category;
        private object defaultValue;
        private string description;
        private string editor;
        private string name;
        private string type;
        private string typeConverter;

        public GridProperty(string name, Type type, string category)
            : this(name, type, category, null, null, (string)null, null)
        {
        }

        public GridProperty(string name, Type type, string category, string description, object defaultValue, Type editor, Type typeConverter)
            : this(name, type, category, description, defaultValue, editor == null ? null : editor.AssemblyQualifiedName, typeConverter)
        {
        }

        public GridProperty(string name, Type type, string category, string description, object defaultValue, string editor, Type typeConverter)
        {
            this.name = name;
            this.type = type.AssemblyQualifiedName;
            this.category = category;
            this.description = description;
            this.defaultValue = defaultValue;
            this.editor = string.IsNullOrEmpty(editor) ? null : editor;
            this.typeConverter = typeConverter == null ? null : typeConverter.AssemblyQualifiedName;
        }

        /// <summary>
        /// Attributes the grid shows with the row, such as its display name and read-only state.
        /// </summary>
        public Attribute[] Attributes
        {
            get { return attributes; }
            set { attributes = value; }
        }

        public string Category
        {
            get { return category; }
            set { category = value; }
        }

        public string ConverterTypeName
        {
            get { return typeConverter; }
            set { typeConverter = value; }
        }

        public object DefaultValue
        {
            get { return defaultValue; }
            set { defaultValue = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        public string EditorTypeName
        {
            get { return editor; }
            set { editor = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string TypeName
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// The row's text cannot be typed in, while its editor button still works.
        /// </summary>
        public bool ProReadOnly { get; set; }
    }
}

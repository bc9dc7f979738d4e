/*
 * Lets a property grid show rows that come from the entries of Properties rather than from the
 * item's own members. For each GridProperty, CreateDescriptor builds a PropertySpecDescriptor.
 * That descriptor keeps no value of its own and hands every read and write to the GetValue and
 * SetValue events. Whoever fills the item must add the rows and attach both handlers before the
 * grid shows it. The lists and dictionaries are filled by the same owner and feed the drop-down
 * editors.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using GlobalPropertySheetManager.GridProperties;

namespace WindLDR.GlobalPropertySheetManager.GirdProperties
{
    /// <summary>
    /// The object a property grid shows for a selected instruction or function block. Its rows are
    /// the GridProperty entries of Properties; reading a row raises GetValue and writing one
    /// raises SetValue, so the property sheet that fills the item keeps the values.
    /// </summary>
    public class PropertyGridItem : ICustomTypeDescriptor
    {
        public delegate int delUpdateSpecialInstructionRung(int cursorID, params int[] settingTap);

        public delegate void delRefreshPropertySheet();

        public delegate void delHandleFBTypeChange(FBD.CommonEnumerations.FBType newFBType, object sender);

        /// <summary>
        /// Each call to GetProperties walks this collection, so a row added or removed here shows
        /// up the next time the grid asks for properties.
        /// </summary>
        private PropertySpecCollection properties = new PropertySpecCollection();

        /// <summary>
        /// Instruction names offered by the instruction drop-down, with their IDs.
        /// </summary>
        private Dictionary<string, int> instrutions = new Dictionary<string, int>();

        /// <summary>
        /// Combined property values (for example type plus data type) with the instruction ID each
        /// selects.
        /// </summary>
        private Dictionary<string, int> combineValueForInstrutions = new Dictionary<string, int>();

        private List<string> listOfDataTypes = new List<string>();

        private List<string> listOfRepeatResult = new List<string>();

        /// <summary>
        /// Settings of a communication instruction, as its dialog reads and writes them.
        /// </summary>
        public List<string> communicationDataList = new List<string>();

        /// <summary>
        /// The item only stores these three callbacks; no code in this class invokes them.
        /// </summary>
        public delUpdateSpecialInstructionRung DelUpdateSpecialInstructionRung;

        public delRefreshPropertySheet DelRefreshPropertySheet;

        public delHandleFBTypeChange DelHandleFBTypeChange;

        /// <summary>
        /// The args are built with the row's GridProperty and default value, and after the handlers
        /// run, the descriptor returns e.Value as the row's value.
        /// </summary>
        public event PropertySpecEventHandler GetValue;

        /// <summary>
        /// Each write arrives here with the new value and, in OldValue, what a GetValue read
        /// returned just before.
        /// </summary>
        public event PropertySpecEventHandler SetValue;

        [Browsable(false)]
        public PropertySpecCollection Properties
        {
            get { return properties; }
        }

        [Browsable(false)]
        public Dictionary<string, int> Instrutions
        {
            get { return instrutions; }
            set { instrutions = value; }
        }

        [Browsable(false)]
        public Dictionary<string, int> CombineValueForInstrutions
        {
            get { return combineValueForInstrutions; }
            set { combineValueForInstrutions = value; }
        }

        [Browsable(false)]
        public List<string> ListOfDataTypes
        {
            get { return listOfDataTypes; }
            set { listOfDataTypes = value; }
        }

        [Browsable(false)]
        public List<string> ListOfRepeatResult
        {
            get { return listOfRepeatResult; }
            set { listOfRepeatResult = value; }
        }

        /// <summary>
        /// Set while a value comes from a settings dialog rather than from typing in the grid.
        /// </summary>
        [Browsable(false)]
        public bool IsUpdateFromDialogBox { get; set; }

        /// <summary>
        /// With no handler attached, the args pass back unchanged, so a read yields whatever value
        /// the args were built with.
        /// </summary>
        protected virtual void OnGetValue(PropertySpecEventArgs e)
        {
            if (GetValue != null)
            {
                GetValue(this, e);
            }
        }

        protected virtual void OnSetValue(PropertySpecEventArgs e)
        {
            if (SetValue != null)
            {
                SetValue(this, e);
            }
        }

        #region ICustomTypeDescriptor

        /// <summary>
        /// Passing true (noCustomTypeDesc) makes TypeDescriptor describe the class by reflection
        /// instead of calling back into these methods, which would otherwise recurse.
        /// </summary>
        AttributeCollection ICustomTypeDescriptor.GetAttributes()
        {
            return TypeDescriptor.GetAttributes(this, true);
        }

        string ICustomTypeDescriptor.GetClassName()
        {
            return TypeDescriptor.GetClassName(this, true);
        }

        string ICustomTypeDescriptor.GetComponentName()
        {
            return TypeDescriptor.GetComponentName(this, true);
        }

        TypeConverter ICustomTypeDescriptor.GetConverter()
        {
            return TypeDescriptor.GetConverter(this, true);
        }

        EventDescriptor ICustomTypeDescriptor.GetDefaultEvent()
        {
            return TypeDescriptor.GetDefaultEvent(this, true);
        }

        /// <summary>
        /// With no default property, the grid does not pick out any row when the item is selected.
        /// </summary>
        PropertyDescriptor ICustomTypeDescriptor.GetDefaultProperty()
        {
            return null;
        }

        object ICustomTypeDescriptor.GetEditor(Type editorBaseType)
        {
            return TypeDescriptor.GetEditor(this, editorBaseType, true);
        }

        EventDescriptorCollection ICustomTypeDescriptor.GetEvents()
        {
            return TypeDescriptor.GetEvents(this, true);
        }

        EventDescriptorCollection ICustomTypeDescriptor.GetEvents(Attribute[] attributes)
        {
            return TypeDescriptor.GetEvents(this, attributes, true);
        }

        PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties()
        {
            // Forwards to the filtered overload with an empty attribute array.
            return ((ICustomTypeDescriptor)this).GetProperties(new Attribute[0]);
        }

        /// <summary>
        /// The attribute filter is not applied, so every entry of Properties becomes a row. Fresh
        /// descriptors are built on each call.
        /// </summary>
        PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties(Attribute[] attributes)
        {
            List<PropertyDescriptor> descriptors = new List<PropertyDescriptor>();
            foreach (GridProperty property in properties)
            {
                descriptors.Add(CreateDescriptor(property));
            }
            return new PropertyDescriptorCollection(descriptors.ToArray());
        }

        /// <summary>
        /// The item owns every row, so the component handed to each descriptor's GetValue and
        /// SetValue is this item.
        /// </summary>
        object ICustomTypeDescriptor.GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }

        #endregion

        /// <summary>
        /// Builds the descriptor the grid uses for one row: its attributes, category, description,
        /// default value, editor and converter.
        /// </summary>
        public PropertyDescriptor CreateDescriptor(GridProperty property)
        {
            // The attribute list is built in this order: category, description, editor, converter,
            // then the row's own attributes, such as a display name or ReadOnlyAttribute. A null
            // field adds nothing.
            ArrayList attrs = new ArrayList();
            if (property.Category != null)
            {
                attrs.Add(new CategoryAttribute(property.Category));
            }
            if (property.Description != null)
            {
                attrs.Add(new DescriptionAttribute(property.Description));
            }
            if (property.EditorTypeName != null)
            {
                // The editor is given by type name; GridProperty keeps assembly-qualified names,
                // and the grid loads the type only when the row is edited.
                attrs.Add(new EditorAttribute(property.EditorTypeName, typeof(System.Drawing.Design.UITypeEditor)));
            }
            if (property.ConverterTypeName != null)
            {
                attrs.Add(new TypeConverterAttribute(property.ConverterTypeName));
            }
            if (property.Attributes != null)
            {
                attrs.AddRange(property.Attributes);
            }
            // The descriptor is named by GridProperty.Name, while the text the grid shows comes
            // from any DisplayNameAttribute among the attributes.
            return new PropertySpecDescriptor(property, this, property.Name, (Attribute[])attrs.ToArray(typeof(Attribute)));
        }

        /// <summary>
        /// Descriptor of one row: reading and writing go through the item's GetValue and SetValue
        /// events.
        /// </summary>
        private class PropertySpecDescriptor : PropertyDescriptor
        {
            private readonly PropertyGridItem item;
            private readonly GridProperty property;

            public PropertySpecDescriptor(GridProperty property, PropertyGridItem item, string name, Attribute[] attrs)
                : base(name, attrs)
            {
                this.item = item;
                this.property = property;
            }

            public override Type ComponentType
            {
                get { return item.GetType(); }
            }

            public override bool IsReadOnly
            {
                // Read-only only when the attributes hold ReadOnlyAttribute.Yes;
                // GridProperty.ProReadOnly plays no part here.
                get { return Attributes.Matches(ReadOnlyAttribute.Yes); }
            }

            public override Type PropertyType
            {
                // Resolves the assembly-qualified name stored by GridProperty; Type.GetType
                // returns null if that type cannot be loaded.
                get { return Type.GetType(property.TypeName); }
            }

            public override bool CanResetValue(object component)
            {
                // A row without a default value never offers Reset.
                if (property.DefaultValue == null)
                {
                    return false;
                }
                // Reset is offered when the current value differs from the default. For example, a
                // default of 0 with a current value of 5 returns true.
                return !GetValue(component).Equals(property.DefaultValue);
            }

            public override object GetValue(object component)
            {
                // The default value goes into the args as the starting value, so a handler that
                // does not set e.Value leaves the row showing its default.
                PropertySpecEventArgs e = new PropertySpecEventArgs(property, property.DefaultValue);
                item.OnGetValue(e);
                return e.Value;
            }

            public override void ResetValue(object component)
            {
                // Reset is an ordinary write of the default, so the SetValue handlers see it like
                // any other edit.
                SetValue(component, property.DefaultValue);
            }

            public override void SetValue(object component, object value)
            {
                PropertySpecEventArgs e = new PropertySpecEventArgs(property, value);
                // Reads the current value first, which raises a GetValue event before the SetValue
                // event, so handlers receive both the old and the new value.
                e.OldValue = GetValue(component);
                item.OnSetValue(e);
            }

            public override bool ShouldSerializeValue(object component)
            {
                object value = GetValue(component);
                // A null value with a null default counts as unchanged, so nothing is serialized.
                if (property.DefaultValue == null && value == null)
                {
                    return false;
                }
                return !value.Equals(property.DefaultValue);
            }
        }
    }
}

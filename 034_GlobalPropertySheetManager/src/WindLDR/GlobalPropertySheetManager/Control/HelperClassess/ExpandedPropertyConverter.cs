using System;
using System.Collections.Generic;
using System.ComponentModel;
using WindLDR.GlobalPropertySheetManager.GirdProperties;
using WindLDR.GlobalPropertySheetManager.PropertyClassess;

namespace WindLDR.GlobalPropertySheetManager.Control.HelperClassess
{
    /// <summary>
    /// Converter of a property sheet row that holds an ExpandedProperty: the row expands into the
    /// expanded property's child rows, which read and write through the same grid item. Text typed
    /// into the row is its new value as typed (the sheet's SetValue takes it, e.g. a tag name).
    /// </summary>
    public class ExpandedPropertyConverter : ExpandableObjectConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            return value is string ? value : base.ConvertFrom(context, culture, value);
        }

        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            ExpandedProperty expandedProperty = value as ExpandedProperty;
            if (expandedProperty == null || expandedProperty.PropertyInfo == null)
            {
                return base.GetProperties(context, value, attributes);
            }
            List<PropertyDescriptor> descriptors = new List<PropertyDescriptor>();
            foreach (GridProperty child in expandedProperty.ListOfChildProperties)
            {
                // The parent row itself stands first in the list; it is the row being expanded.
                if (child == expandedProperty.ParentProperty)
                {
                    continue;
                }
                descriptors.Add(new ChildDescriptor(expandedProperty.PropertyInfo.CreateDescriptor(child)));
            }
            return new PropertyDescriptorCollection(descriptors.ToArray());
        }

        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// A child row's descriptor as seen from the expanded property: it reads and writes the
        /// grid item the expanded property belongs to.
        /// </summary>
        private class ChildDescriptor : PropertyDescriptor
        {
            private readonly PropertyDescriptor inner;

            public ChildDescriptor(PropertyDescriptor inner)
                : base(inner)
            {
                this.inner = inner;
            }

            public override Type ComponentType
            {
                get { return typeof(ExpandedProperty); }
            }

            public override bool IsReadOnly
            {
                get { return inner.IsReadOnly; }
            }

            public override Type PropertyType
            {
                get { return inner.PropertyType; }
            }

            public override bool CanResetValue(object component)
            {
                return false;
            }

            public override object GetValue(object component)
            {
                return inner.GetValue(((ExpandedProperty)component).PropertyInfo);
            }

            public override void ResetValue(object component)
            {
            }

            public override void SetValue(object component, object value)
            {
                inner.SetValue(((ExpandedProperty)component).PropertyInfo, value);
            }

            public override bool ShouldSerializeValue(object component)
            {
                return false;
            }
        }
    }
}

/*
 * Holds one expandable grid entry: the PropertyGridItem it wraps, the GridProperty that is its
 * parent, and a list of child GridProperty objects. The converters read ParentProperty to pick
 * arguments for GetAllocationNumber. Both base versions of that method return an empty string and
 * are virtual, so subclasses can override them.
 */
using System.Collections.Generic;
using WindLDR.GlobalPropertySheetManager.GirdProperties;

namespace WindLDR.GlobalPropertySheetManager.PropertyClassess
{
    public class ExpandedProperty
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="propertyInfo"></param>
        public ExpandedProperty(PropertyGridItem propertyInfo)
        {
            this.propertyInfo = propertyInfo;
        }

        /// <summary>
        /// Variable
        /// </summary>
        private PropertyGridItem propertyInfo;
        public PropertyGridItem PropertyInfo
        {
            get { return propertyInfo; }
            set { propertyInfo = value; }
        }
        /// <summary>
        /// Starts empty so AddChildProperty works before any setter call; the setter replaces the
        /// list object itself.
        /// </summary>
        private List<GridProperty> listOfChildProperties = new List<GridProperty>();
        public List<GridProperty> ListOfChildProperties
        {
            get { return listOfChildProperties; }
            set { listOfChildProperties = value; }
        }
        private GridProperty parentProperty;
        public GridProperty ParentProperty
        {
            get { return parentProperty; }
            set { parentProperty = value; }
        }
        private string expandedPropertyValue;
        public string ExpandedPropertyValue
        {
            get { return expandedPropertyValue; }
            set { expandedPropertyValue = value; }
        }
        /// <summary>
        /// Add child property to the list
        /// </summary>
        /// <param name="property"></param>
        public void AddChildProperty(GridProperty property)
        {
            listOfChildProperties.Add(property);
        }

        /// <summary>
        /// Add parent property to a list
        /// </summary>
        /// <param name="parentProperty"></param>
        public void AddParentProperty(GridProperty parentProperty)
        {
            // Besides setting the parent, the parent is also appended to the child list, so
            // ListOfChildProperties includes it. Calling this twice keeps the second parent but
            // leaves both in the list.
            this.parentProperty = parentProperty;
            listOfChildProperties.Add(parentProperty);
        }

        public virtual string GetAllocationNumber(int operandNumber)
        {
            return string.Empty;
        }

        public virtual string GetAllocationNumber(int operandNumber, string propertyName)
        {
            return string.Empty;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;

namespace WindOINV3.Common.Collections
{
	/// <summary>
	/// ComponentCollection is container for Component objects
	/// </summary>
	public class DataComponents<T>
	{
		/// <summary>
		/// The list of Component objects
		/// </summary>
		private List<IComponent> list;

		/// <summary>
		/// Gives out the live inner list, so callers can add items directly and skip the duplicate
		/// check and cloning done by Add.
		/// </summary>
		public List<IComponent> List
		{
			get { return list; }
		}

		/// <summary>
		/// Constructor Method: This constructor is used to create a empty collection
		/// </summary>
		public DataComponents()
		{
			list = new List<IComponent>();
		}

		/// <summary>
		/// Copy Constructor Method
		/// </summary>
		/// <param name="components">A Component Collection object</param>
		public DataComponents(DataComponents<IComponent> components)
		{
			list = new List<IComponent>();
			foreach (IComponent component in components.list)
			{
				list.Add((IComponent)component.Clone());
			}
		}

		/// <summary>
		/// Method: This method used to Add component to the list  
		/// </summary>
		/// <param name="component"></param>
		public void Add(IComponent component)
		{
			// The Contains check runs against stored clones, so the same instance added twice
			// gives two copies unless IComponent overrides Equals. Exceptions are passed on to the
			// caller and nothing is added.
			if (!list.Contains(component))
			{
				list.Add((IComponent)component.Clone());
			}
		}

		/// <summary>
		/// Search target component
		/// </summary>
		/// <param name="name">Component's name</param>
		/// <returns>Component found return instance, else return null</returns>
		public IComponent FindComponent(string name)
		{
			// Name comparison is ordinal and case-sensitive. The first match is returned as the
			// stored instance, or null when none match.
			if (list.Count > 0)
			{
				foreach (IComponent item in list)
				{
					if (item.Name == name)
					{
						// terminate search
						return item;
					}
				}
			}
			return null;
		}

		///<summary>
		///Create a deep copy of this object
		/// <returns></returns>
		///</summary>
		public DataComponents<IComponent> clone()
		{
			// Add clones each item again, so every item here is cloned twice. If one Clone call
			// throws, the copying stops there and the exception is passed on to the caller.
			DataComponents<IComponent> deepCopy = new DataComponents<IComponent>();
			foreach (IComponent value in this.list)
			{
				deepCopy.Add((IComponent)value.Clone());
			}
			return deepCopy;
		}
	}
}

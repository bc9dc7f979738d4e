using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace WindOINV3.Common.Collections
{
	/// <summary>
	/// ScreensCollection is container for Screens objects.
	/// This class takes an iScreen object type as template type.
	/// </summary>
	public class DataScreens<T>
	{

		/// <summary>
		/// The list of Screen objects
		/// </summary>
		private List<IScreen> list;

		/// <summary>
		/// Gives out the live inner list, so callers can add items directly and skip the duplicate
		/// check and cloning done by Add.
		/// </summary>
		public List<IScreen> List
		{
			get { return list; }
		}

		/// <summary>
		/// Constructor Method     
		/// </summary>
		public DataScreens()
		{
			list = new List<IScreen>();
		}

		/// <summary>
		/// Copy Constructor Method
		/// </summary>
		/// <param name="screens">a collection of Screens object</param>
		public DataScreens(DataScreens<IScreen> screens)
		{
			list = new List<IScreen>();
			foreach (IScreen screen in screens.list)
			{
				list.Add((IScreen)screen.Clone());
			}
		}

		/// <summary>
		/// This method adds new screen into the list
		/// </summary>
		/// <param name="screen">A Screen object to be added</param>
		public void Add(IScreen screen)
		{
			// The Contains check runs against stored clones, so unless IScreen overrides Equals,
			// passing the same instance twice still adds two copies. Any exception, such as from a
			// null screen or a failing Clone, is passed on to the caller and nothing is added.
			if (!list.Contains(screen))
			{
				list.Add((IScreen)screen.Clone());
			}
		}

		/// <summary>
		/// This method search target screen in list of Screens object
		/// </summary>
		/// <param name="number">screen number</param>
		/// <returns>Found screen is return instance or not is return null</returns>
		public IScreen FindScreen(int number)
		{
			// Returns the first screen whose number matches, or null when none match. The stored
			// instance itself is returned, not a copy.
			if (list.Count > 0)
			{
				foreach (IScreen item in list)
				{
					if (item.Number == number)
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
		public DataScreens<IScreen> clone()
		{
			// Add clones each item again, so every item here is cloned twice. If one Clone call
			// throws, the copying stops there and the exception is passed on to the caller.
			DataScreens<IScreen> deepCopy = new DataScreens<IScreen>();
			foreach (IScreen value in this.list)
			{
				deepCopy.Add((IScreen)value.Clone());
			}
			return deepCopy;
		}
	}
}

/*
 * Reads screen size and capacity limits for base and popup screens from a configuration profile.
 * The object holds a profile path and the name derived from it, and every query looks up
 * Configuration.Default.Profiles by that name. Each query first checks the profile's GENERAL
 * ScreenData flag through IsScreenDataPresent. If that flag is not "Present", or the screen type
 * is neither "Base Screen" nor "Popup Screen", the query returns zero values. Two size queries
 * pass their result through ExchangeWidthAndHeight, so they depend on the installation type held
 * by ProjectSettingCDC; QueryBaseScreenSizeIgnoreInstallation does not.
 */
using System.Drawing;
using WindOINV3.CDC;
using WindOINV3.ConfigurationManager;
namespace WindOINV3.ProjectDB
{
	public class ScreeenData
	{
		#region private Members

		private string strProfilePath;
		private string strProfileName;

		#endregion

		#region public Properties
		public string ProfileName
		{
			get
			{
				return strProfileName;
			}
			set
			{
				strProfileName = value;
			}
		}

		public string ProfilePath
		{
			get
			{
				return strProfilePath;
			}
			set
			{
				strProfilePath = value;
			}
		}
		
		#endregion

		#region Constructors

		/// <summary>
		/// Derives the profile name from the path without calling Configuration.AddProfile, unlike
		/// Initialize.
		/// </summary>
		public ScreeenData(string a_strProfilePath)
		{
			strProfilePath = a_strProfilePath;
			strProfileName = Configuration.GetProfileNameFromPath(a_strProfilePath);
		}

		public void Initialize(string a_strProfilePath)
		{
			strProfilePath = a_strProfilePath;
			// AddProfile runs before the name is derived, so the name lookup and later Profiles
			// indexing see this path's profile.
			Configuration.AddProfile(strProfilePath);
			strProfileName = Configuration.GetProfileNameFromPath(strProfilePath);
		}
		#endregion

		#region Query Methods

		/// <summary>
		/// Reads Height and Width from the "BaseScreen" or "PopupScreen" section, using 0 when a
		/// key is missing; any other screenType string leaves the size at 0×0.
		/// </summary>
		public Size QueryScreenWidthAndHeight(string screenType)
		{
			Size scrsize = new Size();
			if (IsScreenDataPresent())
			{
				if (screenType == "Base Screen")
				{
					scrsize.Height = Configuration.Default.Profiles[ProfileName].GetValue("BaseScreen",
													 "Height", 0);
					scrsize.Width = Configuration.Default.Profiles[ProfileName].GetValue("BaseScreen",
													 "Width", 0);

				}
				else if (screenType == "Popup Screen")
				{
					scrsize.Height = Configuration.Default.Profiles[ProfileName].GetValue("PopupScreen",
													 "Height", 0);
					scrsize.Width = Configuration.Default.Profiles[ProfileName].GetValue("PopupScreen",
													 "Width", 0);

				}

			}
			// This runs even when no data was read, but swapping 0×0 still gives 0×0.
			ExchangeWidthAndHeight(ref scrsize);
			return scrsize;
		}

	
		/// <summary>
		/// Returns the base screen size exactly as stored in the profile, with no swap for vertical
		/// or 270-degree mounting.
		/// </summary>
		public Size QueryBaseScreenSizeIgnoreInstallation()
		{
			Size scrsize = new Size();
			if (IsScreenDataPresent())
			{
				scrsize.Height = Configuration.Default.Profiles[ProfileName].GetValue("BaseScreen",
													 "Height", 0);
				scrsize.Width = Configuration.Default.Profiles[ProfileName].GetValue("BaseScreen",
												 "Width", 0);


			}
			 
			return scrsize;
		}

		/// <summary>
		/// Works like QueryScreenWidthAndHeight but reads the MinHeight and MinWidth keys, and is
		/// swapped for vertical mounting in the same way.
		/// </summary>
		public Size QueryScreenMinWidthAndHeight(string screenType)
		{
			Size scrsize = new Size();
			if (IsScreenDataPresent())
			{
				if (screenType == "Base Screen")
				{
					scrsize.Height = Configuration.Default.Profiles[ProfileName].GetValue("BaseScreen",
												"MinHeight", 0);
					scrsize.Width = Configuration.Default.Profiles[ProfileName].GetValue("BaseScreen",
													"MinWidth", 0);

				}
				else if (screenType == "Popup Screen")
				{
					scrsize.Height = Configuration.Default.Profiles[ProfileName].GetValue("PopupScreen",
												"MinHeight", 0);
					scrsize.Width = Configuration.Default.Profiles[ProfileName].GetValue("PopupScreen",
													"MinWidth", 0);

				}

			}
			ExchangeWidthAndHeight(ref scrsize);
			return scrsize;
		}

		/// <summary>
		/// Swaps width and height for vertical mounting (turned by 90 or 270 degrees) only; any other
		/// installation type leaves the size unchanged. For example, a 480×272 profile size becomes
		/// 272×480 when mounted vertically.
		/// </summary>
		private void ExchangeWidthAndHeight(ref Size size)
		{
			if (ProjectSettingCDC.StaticInstallationForScreenData == eInstallationType.E_VERTICAL_INSTALLATION
				|| ProjectSettingCDC.StaticInstallationForScreenData == eInstallationType.E_ROTATE_BY_270_INSTALLATION)
			{
				int width = size.Height;
				size.Height = size.Width;
				size.Width = width;
			}
		}

		/// <summary>
		/// The count queries read the upper-case section names "BASESCREEN" and "POPUPSCREEN",
		/// while the size queries use "BaseScreen" and "PopupScreen".
		/// </summary>
		public int QueryMaxScreens(string screenType)
		{
			if (IsScreenDataPresent())
			{
				if (screenType == "Base Screen")
					return Configuration.Default.Profiles[ProfileName].GetValue("BASESCREEN",
																				"MaxScreens", 0);
				else if (screenType == "Popup Screen")				
					return Configuration.Default.Profiles[ProfileName].GetValue("POPUPSCREEN",
																				"MaxScreens", 0);
			
			}
			return 0;
		}
		
		private bool IsScreenDataPresent()
		{
			// The comparison is case-sensitive (ignoreCase is false), so "present" counts as
			// absent; a missing key falls back to "Absent" and gives false.
			if (string.Compare(Configuration.Default.Profiles[ProfileName].GetValue("GENERAL",
			 "ScreenData", "Absent"), "Present", false) == 0)
				return true;
			return false;
		}

		/// <summary>
		/// Returns the MaxReadDevices count for the screen type, or 0 when screen data is absent or
		/// the type is unknown.
		/// </summary>
		public int QueryMaxReadDevicesOnScreen(string screenType)
		{
			if (IsScreenDataPresent())
			{
				if (screenType == "Base Screen")
					return Configuration.Default.Profiles[ProfileName].GetValue("BASESCREEN",
																				"MaxReadDevices", 0);
				else if (screenType == "Popup Screen")					
					return Configuration.Default.Profiles[ProfileName].GetValue("POPUPSCREEN",
																				"MaxReadDevices", 0);
			}
			return 0;
		}

		/// <summary>
		/// Returns the MaxWriteDevices count in the same way, with 0 for absent data or an unknown
		/// type.
		/// </summary>
		public int QueryMaxWriteDevicesOnScreen(string screenType)
		{
			if (IsScreenDataPresent())
			{
				if (screenType == "Base Screen")
					return Configuration.Default.Profiles[ProfileName].GetValue("BASESCREEN",
																				"MaxWriteDevices", 0);
				else if (screenType == "Popup Screen")				
					return Configuration.Default.Profiles[ProfileName].GetValue("POPUPSCREEN",
																				"MaxWriteDevices", 0);
			}
			return 0;
		}
		
		/// <summary>
		/// Starts at 0, so it returns 0 when screen data is absent or the type is unrecognised;
		/// otherwise it returns the stored MaxPartsObjects value.
		/// </summary>
		public int QueryScreenMaxPartObject(string screenType)
		{
			int screenmaxobjects = 0;
			if (IsScreenDataPresent())
			{
				if (screenType == "Base Screen")
				{
					screenmaxobjects = Configuration.Default.Profiles[ProfileName].GetValue("BASESCREEN",
																				"MaxPartsObjects", 0);

				}
				else if (screenType == "Popup Screen")
				{
					screenmaxobjects = Configuration.Default.Profiles[ProfileName].GetValue("POPUPSCREEN",
																				"MaxPartsObjects", 0);

				}

			}
			return screenmaxobjects;
		}
		#endregion

	}
}

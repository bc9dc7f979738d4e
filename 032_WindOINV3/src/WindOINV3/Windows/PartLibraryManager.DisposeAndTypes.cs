/*
 * Keeps a part library consistent on disk and in memory: it swaps old picture IDs for new ones
 * inside components, checks from a library's Library.pli file whether more objects fit, looks up
 * pictures in the shared picture pool and removes temporary folders. ChangeComponentPictureIDToNew
 * takes a map from old ID to the new PictureCDC and rewrites only the IDs it finds there, leaving
 * all others as they were. Private struct and enum types describe the tree nodes and window states
 * used by the rest of the class.
 */
using DevComponents.AdvTree;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using WindLDR.Globals.Enums;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.CDC.DataDisplayCDC;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;

namespace WindOINV3.Windows
{
	/// <summary>
	/// Manages the left part library pane in the Part library window
	/// </summary>
	internal partial class PartLibraryManager : IDisposable
	{
		#region METHODS
		/// <summary>
		/// Change Component Picture ID To New
		/// </summary>
		/// <param name="component"></param>
		/// <param name="picCDCWithOldID"></param>
		private void ChangeComponentPictureIDToNew(IComponent component, Dictionary<UInt16, PictureCDC> picCDCWithOldID)
		{
			// This starting value is never read, because each TryGetValue overwrites it through
			// its out parameter.
			PictureCDC picCDC = new PictureCDC();

			if (component is PartObjectComponent)
			{
				PartDataCDC partData = (component as PartObjectComponent).partDataCDC;
				// Multi-state lamps with library images keep one image per state, so they are
				// remapped per element rather than through the ON/OFF pair below.
				if (partData is MultiStateLampCDC && (partData as PartImageCDC).ImageType == eImageType.LIBRARY)
				{
					MultiStateLampCDC lampPartCDC = partData as MultiStateLampCDC;
					for (int i = 0; i < lampPartCDC.StateDataArray.Count(); i++)
					{
						MultiStateLampCDC.STATEDATA_STRUCT eleStruct = lampPartCDC.StateDataArray[i];
						if (picCDCWithOldID.TryGetValue(eleStruct.ImageID, out picCDC))
						{
							eleStruct.ImageID = picCDC.PictureID;
							// The changed copy is written back into the array so the new ID is
							// kept there.
							lampPartCDC.StateDataArray[i] = eleStruct;
						}
						// OFFImageID is checked only on the pass where i is 1, so it is remapped
						// only when the lamp has at least two states.
						if (i == 1 && picCDCWithOldID.TryGetValue(lampPartCDC.OFFImageID, out picCDC))
						{
							lampPartCDC.OFFImageID = picCDC.PictureID;
						}
					}
				}
				else if ((partData as PartImageCDC).ImageType == eImageType.LIBRARY)
				{
					PartImageCDC imgPart = partData as PartImageCDC;
					// ON and OFF IDs are looked up on their own, so one can change while the other
					// keeps its old value.
					if (picCDCWithOldID.TryGetValue(imgPart.ONImageID, out picCDC))
					{
						((component as PartObjectComponent).partDataCDC as PartImageCDC).ONImageID = picCDC.PictureID;
					}
					if (picCDCWithOldID.TryGetValue(imgPart.OFFImageID, out picCDC))
					{
						((component as PartObjectComponent).partDataCDC as PartImageCDC).OFFImageID = picCDC.PictureID;
					}
				}
				else if (partData is PictureDisplayCDC)
				{
					PictureDisplayCDC displayPart = partData as PictureDisplayCDC;
					for (int i = 0; i < displayPart.SettingsPictureIDList.Count(); i++)
					{
						// Entries equal to 0 are skipped; a match also refreshes the library and
						// picture names at the same index, keeping the three lists aligned.
						if (displayPart.SettingsPictureIDList[i] != 0
							&& picCDCWithOldID.TryGetValue(displayPart.SettingsPictureIDList[i], out picCDC))
						{
							displayPart.SettingsPictureIDList[i] = picCDC.PictureID;
							displayPart.SettingsPictureLibList[i] = picCDC.LibraryName;
							displayPart.SettingsPictureNameList[i] = picCDC.PictureName;
						}
					}
				}
				else if (partData is QRCodeDisplayCDC)
				{
					QRCodeDisplayCDC displayPart = partData as QRCodeDisplayCDC;
					if (displayPart.IconImageID != 0
						&& picCDCWithOldID.TryGetValue(displayPart.IconImageID, out picCDC))
					{
						displayPart.IconImageID = picCDC.PictureID;
					}
				}
			}
			else if (component is PictureComponent)
			{
				PDBitmapCDC pdPicCDC = (component as PictureComponent).PDBitmapCDC;
				// The map is keyed by UInt16, so the bitmap's ID is cast to that type before the
				// lookup.
				if (picCDCWithOldID.TryGetValue((UInt16)pdPicCDC.PictureID, out picCDC))
				{
					pdPicCDC.PictureID = picCDC.PictureID;
				}
			}
		}

		/// <summary>
		/// Reads the next object ID from the library's PLI file and
		/// checks whether another object can still be added to the library
		/// </summary>
		/// <returns></returns>
		public bool GetLibraryCanAddObjFromPLIFile(string libName)
		{
			bool result = true;
			// Builds partLibraryPath/libName/Library.pli; when the file is missing the method
			// returns true.
			string pliFSPath = partLibraryPath + Path.DirectorySeparatorChar + libName + Path.DirectorySeparatorChar + "Library.pli";
			if (File.Exists(pliFSPath))
			{
				using (StreamReader reader = new StreamReader(pliFSPath, Encoding.UTF8))
				{
					string currentID = reader.ReadLine();
					int nextID = 0;
					if (!string.IsNullOrEmpty(currentID))
					{
						// The first line holds the next ID; an empty first line counts as 0, and
						// text that is not a number makes int.Parse throw.
						nextID = int.Parse(currentID);
					}
					// With a first line of "127" the result is true; with "128" it is false.
					result = nextID < 128;
				}
			}
			return result;
		}

		/// <summary>
		/// Get PartLibrary PictureCDC
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public PictureCDC GetPartLibPictureCDC(int id)
		{
			var pCDC = default(PictureCDC);
			
			// If the ID is not in pictureDataPool, TryGetValue sets pCDC to its default, and that
			// value is returned.
			pictureDataPool.TryGetValue(id, out pCDC);
			return pCDC;
		}

		/// <summary>
		/// Deletes all the temporary folders created by application
		/// </summary>
		private void DeleteAllTemporaryFolder()
		{
			try
			{
				// LIB subfolders are removed from each library folder only when the application is
				// not in read-only mode.
				if (!isReadOnlyMode)
				{
					// if app is not readonly remove the LIB folder inside each library folder
					DirectoryInfo dirInfo = new DirectoryInfo(partLibraryPath);
					if (dirInfo.Exists)
					{
						DirectoryInfo[] directoryInfoArr = dirInfo.GetDirectories();
						foreach (var dInfo in directoryInfoArr)
						{
							string libFolder = dInfo.FullName + Path.DirectorySeparatorChar + "LIB";
							if (Directory.Exists(libFolder))
							{
								Directory.Delete(libFolder, true);
							}
						}
					}
				}

				//remove the temporay foldeer created for readonly library.
				if (Directory.Exists(temporyFolderForReadOnly))
				{
					// The read-only temporary folder is removed in both modes whenever it exists.
					Directory.Delete(temporyFolderForReadOnly, true);
				}
			}
			catch (Exception e)
			{
				// One try covers every deletion, so the first failure is logged and any folders
				// after it are left in place.
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(e.Message, e.StackTrace, ErrorType.Exception), null);
			}
		}

		public void Dispose()
		{
		}

		#endregion//METHODS

		#region INTERNAL TYPES
		/// <summary>
		/// LibraryTreeNodeCollection Obj
		/// </summary>
		private struct LibTreeNodeCollection
		{
			/// <summary>
			/// The AdvTree node this entry describes in the library tree.
			/// </summary>
			public Node navNode;
			public string nodeName;
			public LibNodeType nodeType;
			public eEntityType standardObjType;
			public string nodeTypeName;

			/// <summary>
			/// Refer <code>LibTreeNodeCollection</code>
			/// </summary>
			public LibTreeNodeCollection(Node node, string name, string typeName, LibNodeType nodeT, eEntityType objT = eEntityType.NONE)
			{
				navNode = node;
				nodeName = name;
				nodeType = nodeT;
				// The default is eEntityType.NONE, used when the caller passes no object type.
				standardObjType = objT;
				nodeTypeName = typeName;
			}
		}

		/// <summary>
		/// LibraryNodeType
		/// </summary>
		private enum LibNodeType
		{
			/// <summary>
			/// Apart from Invalid, the values come in pairs: a folder and a node for each of the
			/// standard, custom and sample libraries.
			/// </summary>
			Invalid,
			StandardLibFolder,
			StandardLibNode,
			CustomLibFolder,
			CustommLibNode,
			SampleLibFolder,
			SampleLibNode
		}

		/// <summary>
		/// LibWindowGUIState
		/// </summary>
		private enum LibWindowGUIState
		{
			Invalid,
			StandardLib,
			CustomLibFolder,
			CustomLibNode,
			CustomLibScreen,
			CustomObjSelected,
			MultiCustomObjSelected,
			OutOfWindow,
			SamplemLibFolder,
			SampleLibNode
		}
		#endregion//INTERNAL TYPES
	}
}

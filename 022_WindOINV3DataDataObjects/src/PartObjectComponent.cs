/*
 * Builds and copies the editable data behind a placed part, such as a button, lamp, display, chart
 * or command, by choosing a concrete CDC class from an upper-case type string and storing it in
 * partDataCDC. A constructor first calls InitializeCDC to create the CDC, then optionally applies
 * a default representation, records ComponentType, and finally calls a SetCommonProperties
 * overload to set the entity ID, name, image state and fonts. The drag-drop path also copies
 * picture or representation settings from a DragDropCDC and may import picture files through
 * PictureManager. The copy constructor and Clone rebuild the CDC through each class's own copy
 * constructor, chosen by the source's ComponentType.
 */
using System;
using System.Drawing;
using WindOINV3.CDC;
using WindOINV3.Common.CDC;
using WindOINV3.Common.CDC.DataDisplayCDC;
using WindOINV3.Common.MultiOIType;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.PictureManager;
using WindOINV3.ProjectDB;
using WindOINV3.RepManager;

namespace WindOINV3.Data.DataObjects
{
   /// <summary>
   /// This is the base class for all part object components.
   /// </summary>
   [Serializable]
   public class PartObjectComponent : ClosedShapeComponent
   {
      #region Constructor
      public PartObjectComponent() { }

      /// <summary>
      /// Order matters here: InitializeCDC must run first because the representation call and
      /// SetCommonProperties both read partDataCDC. If componentTypeParam matches no case in
      /// InitializeCDC, this constructor does not assign partDataCDC, and SetCommonProperties still
      /// reads partDataCDC.PartName.
      /// </summary>
      public PartObjectComponent(int entityID, string componentTypeParam)
      {
         InitializeCDC(componentTypeParam, entityID);

         // Only the visible part types listed here get a default representation; command types,
         // TIMER, SCRIPTBUTTON, PICTUREDISPLAY and QRCODEDISPLAY are created by InitializeCDC but
         // skip this step.
         switch (componentTypeParam)
         {
            case "BITBUTTON":
            case "KEYBUTTON":
            case "PILOTLAMP":
            case "LINECHART":
            case "WORDBUTTON":
            case "GOTOSCREENBUTTON":
            case "NUMERICALDISPLAY":
            case "ALARMLISTDISPLAY":
            case "PRINTBUTTON":
            case "MULTIBUTTON":
            case "MULTISTATELAMP":
            case "MESSAGEDISPLAY":
            case "CHARACTERINPUT":
            case "NUMERICALINPUT":
            case "SELECTORSWITCH":
            case "DATALOGDISPLAY":
            case "MESSAGESWITCHINGDISPLAY":
            case "CALENDAR":
            case "PIECHART":
            case "BARCHART":
            case "METER":
            case "ALARMLOGDISPLAY":
            case "POTENTIOMETER":

                RepresentationManager.Default.SetDefaultRepresentation(partDataCDC);
                break;
         }

         // ComponentType is stored as the raw type string; the copy constructor later switches on
         // it, so it must keep one of the exact upper-case spellings used there.
         ComponentType = componentTypeParam;

         SetCommonProperties(entityID);
      }

      #endregion Constructor

      /// <summary>
      /// Maps the type string to a new CDC instance by exact, case-sensitive comparison; an
      /// unmatched string leaves partDataCDC as it was. Some types read configuration at creation
      /// time, and command types receive the entity ID.
      /// </summary>
      void InitializeCDC(string componentTypeParam, int entityID)
      {
         switch (componentTypeParam)
         {
            case "BITBUTTON":
               partDataCDC = new BitButtonCDC();
               break;
            case "WORDBUTTON":
               partDataCDC = new WordButtonCDC();
               break;
            case "KEYBUTTON":
               partDataCDC = new KeyButtonCDC();
               break;
            case "MULTISTATELAMP":
               // The multi-state lamp is built for the model currently selected in the
               // configuration database, so creating it depends on that model already being set.
               string strModelName = ConfigurationDataBase.Default.OItypeData.QueryCurrentModelString();
               partDataCDC = new MultiStateLampCDC(strModelName);
               break;
            case "BITCOMMAND":
               partDataCDC = new BitWriteCommandCDC(entityID);
               break;
            case "WORDCOMMAND":
               partDataCDC = new WordWriteCommandCDC(entityID);
               break;
            case "TIMER":
               partDataCDC = new TimerCDC();
               break;
            case "GOTOSCREENBUTTON":
               {
                  // The button is sized from the "Popup Screen" entry in the configuration
                  // database, so the CDC starts with the popup screen's width and height.
                  int screenWidth = ConfigurationDataBase.Default.ScreeenData.QueryScreenWidthAndHeight("Popup Screen").Width;
                  int screenHeight = ConfigurationDataBase.Default.ScreeenData.QueryScreenWidthAndHeight("Popup Screen").Height;
                  partDataCDC = new GotoScreenButtonCDC(screenWidth, screenHeight);
                  break;
               }
            case "GOTOSCREENCOMMAND":
               // The command variant reuses GotoScreenButtonCDC with a true flag and the entity
               // ID, so button and command share one CDC class.
               partDataCDC = new GotoScreenButtonCDC(true, entityID);
               break;
            case "SCRIPTCOMMAND":
               partDataCDC = new ScriptCommandCDC(entityID);
               break;
            case "PILOTLAMP":
               partDataCDC = new PilotLampCDC();
               break;
            case "MESSAGEDISPLAY":
               partDataCDC = new MessageDisplayCDC();
               break;
            case "MESSAGESWITCHINGDISPLAY":
               partDataCDC = new MessageSwitchingDisplayCDC();
               break;
            case "NUMERICALDISPLAY":
               partDataCDC = new NumericDisplayCDC();
               break;
            case "CALENDAR":
               partDataCDC = new CalendarCDC();
               break;
            case "MULTIBUTTON":
               partDataCDC = new MultiFunctionButtonCDC();
               break;
            case "MULTICOMMAND":
               // MULTICOMMAND shares MultiFunctionButtonCDC with MULTIBUTTON and differs only by
               // the true argument.
               partDataCDC = new MultiFunctionButtonCDC(true);
               break;
            case "CHARACTERINPUT":
               partDataCDC = new CharacterInputCDC();
               break;
            case "NUMERICALINPUT":
               partDataCDC = new NumericalInputCDC();
               break;
            case "METER":
               partDataCDC = new MeterCDC();
               break;
            case "ALARMLOGDISPLAY":
               partDataCDC = new AlarmLogDisplayCDC();
               break;
            case "DATALOGDISPLAY":
               partDataCDC = new DataLogDisplayCDC();
               break;
            case "ALARMLISTDISPLAY":
               partDataCDC = new AlarmListDisplayCDC();
               break;
            case "KEYCOMMAND":
               partDataCDC = new KeyCommandCDC();
               break;
            case "SCRIPTBUTTON":
               // SCRIPTBUTTON shares ScriptCommandCDC with SCRIPTCOMMAND; the button form passes
               // true instead of an entity ID.
               partDataCDC = new ScriptCommandCDC(true);
               break;
            case "PRINTCOMMAND":
               partDataCDC = new PrintCommandCDC();
               break;
            case "PRINTBUTTON":
               partDataCDC = new PrintButtonCDC();
               break;
            case "PIECHART":
               partDataCDC = new PieChartCDC();
               break;
            case "PICTUREDISPLAY":
               partDataCDC = new PictureDisplayCDC();
               break;
            case "BARCHART":
               partDataCDC = new BarChartCDC();
               break;
            case "POTENTIOMETER":
               partDataCDC = new PotentiometerCDC();
               break;
            case "LINECHART":
               partDataCDC = new LineChartCDC();
               break;
            case "SELECTORSWITCH":
               partDataCDC = new SelectorSwitchCDC();
               break;
            case "QRCODEDISPLAY":
               partDataCDC = new QRCodeDisplayCDC();
               break;
         }
      }

      ///
      /// The part data is only created when it does not exist yet; it is then
      /// filled with the attributes of the given drag drop CDC.
      ///
      public PartObjectComponent(int entityID, string componentTypeParam, DragDropCDC dragDropCDC)
      {
         // Only when this check passes are the type string, the name and the drag-drop attributes
         // applied, and only then is IsInitialized set.
         if (partDataCDC == null)
         {
            InitializeCDC(componentTypeParam, entityID);

            ComponentType = componentTypeParam;

            // The name is built from the CDC's default part name and the entity ID before
            // SetCommonProperties runs, and that overload builds the same value again.
            Name = partDataCDC.PartName + entityID.ToString();

            SetCommonProperties(entityID, dragDropCDC);

            // IsInitialized is set last, after every drag-drop attribute has been copied, so it
            // marks a fully filled CDC.
            partDataCDC.IsInitialized = true;
         }
      }

      /// <summary>
      /// Used by the plain type-and-ID constructor; the drag-drop overload repeats the first steps
      /// and adds the image handling.
      /// </summary>
      protected void SetCommonProperties(int entityID)
      {
         EntityID = entityID;

         // For example, a PartName of "Lamp" and entityID 7 give "Lamp7", which is then written
         // back into PartName; calling this again on the same CDC would append the ID a second
         // time, giving "Lamp77".
         Name = partDataCDC.PartName + entityID.ToString();

         //Fix "按鈕元件" Part Label 長度是30 chars, Doc是15 chars
         partDataCDC.PartName = Name;
         // New parts start showing their OFF image.
         partDataCDC.Image = eImage.E_OFF_IMAGE;

         // Fonts are set after the name and image, and they depend on the EntityType that
         // InitializeCDC's CDC class supplies.
         SetPartDataCDCInitFontType();
      }

      void SetPartDataCDCInitFontType()
      {
         // The helper value is the general default; the branches below replace it for specific
         // entity types.
         partDataCDC.FontType = Helper.GetFontTypeWhenInitObject();

         // For entity types 516 and 517 the font becomes 50 when the current OI type has outline
         // fonts enabled, otherwise 2.
         if ((int)partDataCDC.EntityType == 516 || (int)partDataCDC.EntityType == 517)
         {
            partDataCDC.FontType = CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled() ?
               (byte)50 : (byte)2;
         }
         else if ((int)partDataCDC.EntityType == 519)
         {
            // Entity type 519 gets 50 with outline fonts, otherwise 1.
            partDataCDC.FontType = CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled() ?
               (byte)50 : (byte)1;
         }
         else if ((int)partDataCDC.EntityType == 514)
         {
            ((PartDataCDC)partDataCDC as AlarmLogDisplayCDC).FontType = CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled() ?
               (byte)50 : (byte)1;
         }
      }

      /// <summary>
      /// Copy constructor
      /// </summary>
      public PartObjectComponent(PartObjectComponent obj) : base(obj)
      {
         // Each case copies through the concrete class's own copy constructor, so the source CDC
         // must really be that class or the cast throws InvalidCastException. A ComponentType not
         // listed leaves partDataCDC unassigned by this constructor; the base copy handles only
         // the shape data.
         switch (obj.ComponentType)
         {
            case "BITBUTTON":
               partDataCDC = new BitButtonCDC((BitButtonCDC)obj.partDataCDC);
               break;
            case "WORDBUTTON":
               partDataCDC = new WordButtonCDC((WordButtonCDC)obj.partDataCDC);
               break;
            case "PRINTBUTTON":
               partDataCDC = new PrintButtonCDC((PrintButtonCDC)obj.partDataCDC);
               break;
            case "KEYBUTTON":
               partDataCDC = new KeyButtonCDC((KeyButtonCDC)obj.partDataCDC);
               break;
            case "MULTISTATELAMP":
               partDataCDC = new MultiStateLampCDC((MultiStateLampCDC)obj.partDataCDC);
               break;
            case "BITCOMMAND":
               partDataCDC = new BitWriteCommandCDC((BitWriteCommandCDC)obj.partDataCDC);
               break;
            case "WORDCOMMAND":
               partDataCDC = new WordWriteCommandCDC((WordWriteCommandCDC)obj.partDataCDC);
               break;
            case "TIMER":
               partDataCDC = new TimerCDC((TimerCDC)obj.partDataCDC);
               break;
            case "GOTOSCREENBUTTON":
               partDataCDC = new GotoScreenButtonCDC((GotoScreenButtonCDC)obj.partDataCDC);
               break;
            case "GOTOSCREENCOMMAND":
               // GOTOSCREENCOMMAND, SCRIPTBUTTON and MULTICOMMAND copy through the same classes as
               // their button or command counterparts, matching how InitializeCDC creates them.
               partDataCDC = new GotoScreenButtonCDC((GotoScreenButtonCDC)obj.partDataCDC);
               break;
            case "SCRIPTCOMMAND":
               partDataCDC = new ScriptCommandCDC((ScriptCommandCDC)obj.partDataCDC);
               break;
            case "SCRIPTBUTTON":
               partDataCDC = new ScriptCommandCDC((ScriptCommandCDC)obj.partDataCDC);
               break;
            case "KEYCOMMAND":
               partDataCDC = new KeyCommandCDC((KeyCommandCDC)obj.partDataCDC);
               break;
            case "PILOTLAMP":
               partDataCDC = new PilotLampCDC((PilotLampCDC)obj.partDataCDC);
               break;
            case "MESSAGEDISPLAY":
               partDataCDC = new MessageDisplayCDC((MessageDisplayCDC)obj.partDataCDC);
               break;
            case "MULTIBUTTON":
               partDataCDC = new MultiFunctionButtonCDC((MultiFunctionButtonCDC)obj.partDataCDC);
               break;
            case "MULTICOMMAND":
               partDataCDC = new MultiFunctionButtonCDC((MultiFunctionButtonCDC)obj.partDataCDC);
               break;
            case "CHARACTERINPUT":
               partDataCDC = new CharacterInputCDC((CharacterInputCDC)obj.partDataCDC);
               break;
            case "NUMERICALDISPLAY":
               partDataCDC = new NumericDisplayCDC((NumericDisplayCDC)obj.partDataCDC);
               break;
            case "NUMERICALINPUT":
               partDataCDC = new NumericalInputCDC((NumericalInputCDC)obj.partDataCDC);
               break;
            case "MESSAGESWITCHINGDISPLAY":
               partDataCDC = new MessageSwitchingDisplayCDC((MessageSwitchingDisplayCDC)obj.partDataCDC);
               break;
            case "METER":
               partDataCDC = new MeterCDC((MeterCDC)obj.partDataCDC);
               break;
            case "ALARMLOGDISPLAY":
               partDataCDC = new AlarmLogDisplayCDC((AlarmLogDisplayCDC)obj.partDataCDC);
               break;
            case "CALENDAR":
               partDataCDC = new CalendarCDC((CalendarCDC)obj.partDataCDC);
               break;
            case "ALARMLISTDISPLAY":
               partDataCDC = new AlarmListDisplayCDC((AlarmListDisplayCDC)obj.partDataCDC);
               break;
            case "PRINTCOMMAND":

               partDataCDC = new PrintCommandCDC((PrintCommandCDC)obj.partDataCDC);
               break;

            case "PICTUREDISPLAY":
               partDataCDC = new PictureDisplayCDC((PictureDisplayCDC)obj.partDataCDC);
               break;

            case "BARCHART":
               partDataCDC = new BarChartCDC((BarChartCDC)obj.partDataCDC);
               break;
            case "POTENTIOMETER":
               partDataCDC = new PotentiometerCDC((PotentiometerCDC)obj.partDataCDC);
               break;
            case "LINECHART":
               partDataCDC = new LineChartCDC((LineChartCDC)obj.partDataCDC);
               break;

            case "PIECHART":
               partDataCDC = new PieChartCDC((PieChartCDC)obj.partDataCDC);
               break;

            case "SELECTORSWITCH":
               partDataCDC = new SelectorSwitchCDC((SelectorSwitchCDC)obj.partDataCDC);
               break;

            case "DATALOGDISPLAY":
               partDataCDC = new DataLogDisplayCDC((DataLogDisplayCDC)obj.partDataCDC);
               break;
            case "QRCODEDISPLAY":
               partDataCDC = new QRCodeDisplayCDC((QRCodeDisplayCDC)obj.partDataCDC);
               break;
         }
      }

      /// <summary>
      /// Initializes a new instance of the PartObjectComponent class.
      /// </summary>
      /// <param name="name">Name of the Component</param>
      /// <param name="type">Type of the component</param>
      public PartObjectComponent(string name, string type) : base(name, type) { }

      /// <summary>
      /// Initializes a new instance of the PartObjectComponent class.
      /// </summary>
      /// <param name="name">Name of the Component</param>
      /// <param name="type">Type of the Component</param>
      /// <param name="polyPoints">Location of points of the polygon</param>
      public PartObjectComponent(string name, string type, Point[] polyPoints) : base(name, type, polyPoints) { }

      /// <summary>
      /// Drag-drop variant: besides the ID and name, it copies appearance data from dragDropCDC and
      /// then either imports pictures or applies a representation, depending on ImageType.
      /// </summary>
      protected void SetCommonProperties(int entityID, DragDropCDC dragDropCDC)
      {
         EntityID = entityID;
         Name = partDataCDC.PartName + entityID.ToString();

         //Fix "按鈕元件" Part Label 長度是30 chars, Doc是15 chars
         partDataCDC.PartName = Name;

         //When you place that type part object, it will be refilled with same attributes of the drag drop CDC
         partDataCDC.ImageType = dragDropCDC.ImageType;            // --- fix trace 9567
         // The OFF and ON picture paths are copied separately, but both library paths take the
         // same dragDropCDC.LibraryPath.
         partDataCDC.OffPicturePath = dragDropCDC.OffPicturePath;      // --- fix trace 9567
         partDataCDC.OnPicturePath = dragDropCDC.OnPicturePath;       // --- fix trace 9567
         partDataCDC.OffPictureLibPath = dragDropCDC.LibraryPath;            // --- fix trace 9567
         partDataCDC.OnPictureLibPath = dragDropCDC.LibraryPath;             // --- fix trace 9567

         partDataCDC.CurrentAppearanceStyle = dragDropCDC.CurrentAppearanceStyle;  //--- fix trace 9567

         partDataCDC.Image = eImage.E_OFF_IMAGE;

         // The picture branch sizes the part to the dragged image and imports it. Every other
         // image type uses the representation manager and the selected representation ID.
         if (partDataCDC.ImageType == eImageType.E_PICTURE_IMAGE)
         {
            // The end point is inclusive: ptStart (10,20) with an image size of 100x40 gives ptEnd
            // (109,59), so the part covers exactly 100 by 40 pixels.
            partDataCDC.ptEnd = new Point(partDataCDC.ptStart.X + dragDropCDC.ImageSize.Width - 1, partDataCDC.ptStart.Y + dragDropCDC.ImageSize.Height - 1);

            // ImportPicturesForDragDrop reads the paths copied above, so those assignments must
            // come first.
            ImportPicturesForDragDrop(partDataCDC, dragDropCDC.ImageSize);

            // Picture parts always get centered text horizontally and vertically.
            partDataCDC.TextAlignHorizontal = eTextAlign.E_ALIGN_CENTER;
            partDataCDC.TextAlignVertical = eTextAlign.E_ALIGN_CENTER;
         }
         else
         {
            RepresentationManager.Default.SetDefaultRepresentation(partDataCDC);
            // Both ON and OFF use the same selected representation, cast to ushort, so SelRepID
            // must fit that range.
            partDataCDC.OFFImageID = (ushort)dragDropCDC.SelRepID;
            partDataCDC.ONImageID = (ushort)dragDropCDC.SelRepID;
            // This replaces the appearance style copied from dragDropCDC, so in the representation
            // branch the style is always 1.
            partDataCDC.CurrentAppearanceStyle = 1L;   // ---fix trace 9567
            if ((int)partDataCDC.EntityType == 534)
            {
               // Runs after OFFImageID is assigned because SetMultiStateLampStateDataArray copies
               // that ID into state 1. The callee casts to MultiStateLampCDC, so entity type 534
               // must be that class.
               SetMultiStateLampStateDataArray(partDataCDC, dragDropCDC);
            }
         }
      }

      /// <summary>
      /// Imports the picture files through PictureManager at the given size and stores the returned
      /// IDs on the CDC; the paths must already be set on partObjectCDC.
      /// </summary>
      protected void ImportPicturesForDragDrop(PartDataCDC partObjectCDC, Size imageSize)
      {
         partObjectCDC.OFFImageID = PictureManager.PictureManager.Default.ImportPictureRepresentationImages(partObjectCDC.OffPicturePath, imageSize);

         // For entity type 534 the CDC is cast to MultiStateLampCDC, and each extra state gets a
         // picture imported from the OFF path.
         if ((int)partObjectCDC.EntityType == 534)
         {
            MultiStateLampCDC multiStateLampCDC = (MultiStateLampCDC)partObjectCDC;

            // The loop starts at 1, so state 0 is left unchanged; with a Count of 4, states 1, 2
            // and 3 each get the result of a separate import call. A Count of 0 or 1 imports
            // nothing here.
            for (int index = 1; index < multiStateLampCDC.StateDataArray.Count; index++)
            {
               MultiStateLampCDC.STATEDATA_STRUCT stateDataStruct = multiStateLampCDC.StateDataArray[index];
               stateDataStruct.ImageID = PictureManager.PictureManager.Default.ImportPictureRepresentationImages(partObjectCDC.OffPicturePath, imageSize);
               // The changed element is stored back by index so StateDataArray keeps the new
               // ImageID.
               multiStateLampCDC.StateDataArray[index] = stateDataStruct;
            }
         }

         // An empty or null ON path skips the import and leaves ONImageID with whatever value it
         // already had.
         if (!string.IsNullOrEmpty(partObjectCDC.OnPicturePath))
         {
            partObjectCDC.ONImageID = PictureManager.PictureManager.Default.ImportPictureRepresentationImages(partObjectCDC.OnPicturePath, imageSize);
         }
      }

      /// <summary>
      /// Gives state 1 of a multi-state lamp the OFF representation ID and the dragged image name.
      /// It requires partObjectCDC to be a MultiStateLampCDC and OFFImageID to be set already.
      /// </summary>
      void SetMultiStateLampStateDataArray(PartDataCDC partObjectCDC, DragDropCDC dragDropCDC)
      {
         MultiStateLampCDC multiStateLampCDC = (MultiStateLampCDC)partObjectCDC;
         // With fewer than two states there is no index 1, so the array is left untouched.
         if (multiStateLampCDC.StateDataArray.Count > 1)
         {
            MultiStateLampCDC.STATEDATA_STRUCT stateDataStruct = multiStateLampCDC.StateDataArray[1];
            stateDataStruct.ImageID = partObjectCDC.OFFImageID;
            stateDataStruct.ImageName = dragDropCDC.ImageName;
            multiStateLampCDC.StateDataArray[1] = stateDataStruct;
         }
      }

      public override object Clone()
      {
         // The copy constructor copies the part data, and LinePen is cloned as well so the new
         // object gets its own Pen instead of sharing the original's; LinePen must be non-null
         // here.
         return (PartObjectComponent)(new PartObjectComponent(this) { LinePen = (Pen)LinePen.Clone() });
      }
   }
}

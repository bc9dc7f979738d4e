/*
 * Builds a keypad made of one key-button sub-component per switch in a complex representation, and
 * keeps those buttons laid out inside the keypad's bounds. Both creation paths create a fresh
 * KeypadCDC, pick a representation (the fixed default ID 8, or the ID chosen in a drag-and-drop)
 * and pass it to AddCompToSubCompList. That method places each button at the drop point plus its
 * switch's bounding box and fills in its key code, label, colors and image ID. It then rescales
 * the whole set when the requested rectangle differs from the representation's own size.
 * RepresentationManager.Default is shared state, so SetPartCurrentName(E_KEYPAD) is called before
 * each lookup so that the lookup runs with the keypad as the current part.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.PictureManager;
using WindOINV3.ProjectDB;
using WindOINV3.RepManager;
using WindOINV3.RepManager.RepresentationClasses;
using static WindOINV3.CDC.PartDataCDC;

namespace WindOINV3.Data.DataObjects.ShapeComponents
{
    /// <summary>
    /// Serializable keypad shape: its sub-component list holds the key buttons, and partDataCDC
    /// holds the keypad's own KeypadCDC.
    /// </summary>
    [Serializable]
    public class KeyPadComponent : CompositShapeComponent
    {   
        #region "Constructors"        
        /// <summary>
        /// Creates a keypad from the default representation; InitializeCompositCDC must run first
        /// because it creates the partDataCDC that the next three lines read and write.
        /// </summary>
        public KeyPadComponent(int entityID, int childEntityID, string componentTypeParam, System.Drawing.Point startLocation, System.Drawing.Point endLocation)
        {
            InitializeCompositCDC(componentTypeParam, entityID, childEntityID, startLocation, endLocation);
            RepresentationManager.Default.SetDefaultRepresentation(this.partDataCDC as PartLabelCDC);
            this.ComponentType = componentTypeParam;
            this.SetCommonProperties(entityID);
        }

        /// <summary>
        /// Creates a keypad for a drag-and-drop, using the representation chosen in
        /// dragDropCDC.SelRepID instead of the default. The body runs only if partDataCDC is still
        /// null when this constructor starts, and the CDC is marked initialized last, after the
        /// name and picture settings are copied.
        /// </summary>
        public KeyPadComponent(int entityID, int childEntityID, string componentTypeParam, Point startLocation, Point endLocation, DragDropCDC dragDropCDC)
        {
            if (this.partDataCDC == null)
            {
                this.InitializeCompositCDCforPartList(componentTypeParam, entityID, childEntityID, (int)dragDropCDC.SelRepID,
                    startLocation, endLocation);                
                this.ComponentType = componentTypeParam;
                this.Name = this.partDataCDC.PartName + entityID.ToString();
                this.SetCommonProperties(entityID, dragDropCDC);
                this.partDataCDC.IsInitialized = true;

            }
        }
        #endregion

        /// <summary>
        /// Copy constructor: the base copy runs first, then the keypad CDC is replaced by a new
        /// KeypadCDC built from the source's, so the copy does not hold the source's CDC object;
        /// when the source has no CDC, none is created here.
        /// </summary>
        public KeyPadComponent(KeyPadComponent obj) : base(obj)
        {
            if (obj.partDataCDC != null)
            {
                this.partDataCDC = new KeypadCDC(obj.partDataCDC as KeypadCDC);
            }
        }

        /// <summary>
        /// Creates an empty KeypadCDC and builds the buttons from the fixed representation ID 8.
        /// </summary>
        public override void InitializeCompositCDC(string componentTypeParam, int entityID, int childEntityID, Point startLocation, Point endLocation)
        {
            this.partDataCDC = new KeypadCDC();

            // Selects the keypad as the current part so that the default-representation lookup
            // below runs against it.
            RepresentationManager.Default.SetPartCurrentName(eEntityType.E_KEYPAD);
            Int32 iRepresentationId = 8;
            Representation swRep = RepresentationManager.Default.GetDefaultRepresentation(iRepresentationId);
            AddCompToSubCompList(ref this.subComponentsList, childEntityID, startLocation, endLocation, swRep);
        }

        /// <summary>
        /// Works like InitializeCompositCDC, except that the representation is fetched from the
        /// parts map using the current part name and the caller's SelRepID.
        /// </summary>
        public void InitializeCompositCDCforPartList(string componentTypeParam, int entityID, int childEntityID, int SelRepID, 
            Point startLocation, Point endLocation)
        {
            this.partDataCDC = new KeypadCDC();

            RepresentationManager.Default.SetPartCurrentName(eEntityType.E_KEYPAD);

            Representation swRep = RepresentationManager.Default.RepPartsMap.GetParticularRepresentation
                        (RepresentationManager.Default.GetPartCurrentName(), SelRepID);
            AddCompToSubCompList(ref this.subComponentsList, childEntityID, startLocation, endLocation, swRep);
        }
               
        /// <summary>
        /// Drag-and-drop overload: the name is the CDC part name followed by the entity ID (part
        /// name "P" and ID 12 give "P12") and is written back into the CDC. The picture paths and
        /// image type come from the drop data, the library path serves both the on and off images,
        /// and the selected representation ID becomes both image IDs, truncated to 16 bits by the
        /// ushort cast.
        /// </summary>
        protected void SetCommonProperties(int entityID, DragDropCDC dragDropCDC)
        {
            this.EntityID = entityID;

            this.Name = this.partDataCDC.PartName + entityID.ToString();
            this.partDataCDC.PartName = this.Name;
            this.partDataCDC.ImageType = dragDropCDC.ImageType;
            this.partDataCDC.OffPicturePath = dragDropCDC.OffPicturePath;
            this.partDataCDC.OnPicturePath = dragDropCDC.OnPicturePath;
            this.partDataCDC.OffPictureLibPath = dragDropCDC.LibraryPath;
            this.partDataCDC.OnPictureLibPath = dragDropCDC.LibraryPath;
            this.partDataCDC.CurrentAppearanceStyle = dragDropCDC.CurrentAppearanceStyle;
            // The part starts out showing its off image.
            this.partDataCDC.Image = eImage.E_OFF_IMAGE;
            this.partDataCDC.OFFImageID = (ushort)dragDropCDC.SelRepID;
            this.partDataCDC.ONImageID = (ushort)dragDropCDC.SelRepID;

            this.partDataCDC.CurrentAppearanceStyle = 1;
        }

        #region Added to make the code readable
        /// <summary>
        /// Rebuilds subComponentsList with one KEYBUTTON PartObjectComponent per switch, in
        /// switch-array order. The representation must be a ComplexRepresentation and each button
        /// CDC must be a KeyButtonCDC for the casts below. childEntityID is incremented per button,
        /// so buttons get consecutive IDs starting at the passed value; the caller's variable is
        /// unchanged because it is passed by value.
        /// </summary>
        public void AddCompToSubCompList(ref List<IComponent> subComponentsList, Int32 childEntityID, Point startLocation, Point endLocation, Representation swRep)
        {
            RMSwitch[] switchArray = (swRep as ComplexRepresentation).SwitchArray;
            Int32 switchRepCount = switchArray.Count();

            // Clearing first means that repeated calls replace the buttons instead of appending to
            // them.
            subComponentsList.Clear();
            foreach (RMSwitch item in switchArray)
            {
                // For each switch, the key code is parsed from the switch code as hexadecimal
                // (Convert.ToInt32 with base 16 throws FormatException on non-hex text), and the
                // switch's first text becomes the key, on and off labels. Both the on/switch and
                // the off/flange color sets are taken from the representation's off color.
                PartObjectComponent partObjComp = new PartObjectComponent(childEntityID, "KEYBUTTON");
                Int32 minx = 0;
                Int32 miny = 0;
                Int32 maxx = 0;
                Int32 maxy = 0;
                // Switch bounds are relative to the representation's origin, so each is offset by
                // the drop point: a switch at (10,5)-(40,25) dropped at (100,200) becomes
                // (110,205)-(140,225), with width 30 and height 20.
                item.SwitchRepresentation.GetBoundingRect(out minx, out miny, out maxx, out maxy);
                partObjComp.StartPoint = new Point(startLocation.X + minx, startLocation.Y + miny);
                partObjComp.EndPoint = new Point(startLocation.X + maxx, startLocation.Y + maxy);

                partObjComp.Width = partObjComp.EndPoint.X - partObjComp.StartPoint.X;
                partObjComp.Height = partObjComp.EndPoint.Y - partObjComp.StartPoint.Y;


                // The CDC keeps its own copy of the corners, set to the same values as the
                // component's start and end points.
                partObjComp.partDataCDC.ptStart = new Point(startLocation.X + minx, startLocation.Y + miny);
                partObjComp.partDataCDC.ptEnd = new Point(startLocation.X + maxx, startLocation.Y + maxy);

                (partObjComp.partDataCDC as KeyButtonCDC).KeyCode = Convert.ToInt32(item.SwitchCode, 16);
                (partObjComp.partDataCDC as KeyButtonCDC).KeyLabel = item.SwitchText1;
                (partObjComp.partDataCDC as PartLabelCDC).OFFLabel =
                    (partObjComp.partDataCDC as PartLabelCDC).ONLabel = item.SwitchText1;
                //Set the type of keypad Image as KeyPad Key which inturns the size of the Key
                (partObjComp.partDataCDC as KeyButtonCDC).IsPartOfKeyPad = true;

                (partObjComp.partDataCDC as PartImageCDC).OnOrSwitchForeColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromTxtColorVal
                  (swRep.OffColor.m_tplOffColor.m_ForeGround.ToString());
                (partObjComp.partDataCDC as PartImageCDC).OnOrSwitchBackColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromTxtColorVal
                    (swRep.OffColor.m_tplOffColor.m_BackGround.ToString());
                (partObjComp.partDataCDC as PartImageCDC).OnOrSwitchPattern = RepresentationManager.Default.GetPatternEnumFromPatternID
                    (swRep.OffColor.m_tplOffColor.m_Pattern);

                (partObjComp.partDataCDC as PartImageCDC).OffOrFlangeForeColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromTxtColorVal
                    (swRep.OffColor.m_tplOffColor.m_ForeGround.ToString());
                (partObjComp.partDataCDC as PartImageCDC).OffOrFlangeBackColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromTxtColorVal
                    (swRep.OffColor.m_tplOffColor.m_BackGround.ToString());
                (partObjComp.partDataCDC as PartImageCDC).OffOrFlangePattern = RepresentationManager.Default.GetPatternEnumFromPatternID
                    (swRep.OffColor.m_tplOffColor.m_Pattern);
                
                // Re-selects the keypad as the current part before the switch-to-library lookup;
                // the library ID then becomes both image IDs, truncated to 16 bits by the UInt16
                // cast.
                RepresentationManager.Default.SetPartCurrentName(eEntityType.E_KEYPAD);
                Int32 keyPadButtonLibId = RepresentationManager.Default.GetLibIdFromSwitchId(item.ComponentID);
                (partObjComp.partDataCDC as PartImageCDC).ONImageID =
                    (partObjComp.partDataCDC as PartImageCDC).OFFImageID = (UInt16)keyPadButtonLibId;
                subComponentsList.Add(partObjComp);
                childEntityID++;                
            }
            Int32 minbX = 0;
            Int32 minbY = 0;
            Int32 maxbX = 0;
            Int32 maxbY = 0;
            // Once all buttons exist, the representation's full bounding size is compared with the
            // requested rectangle from startLocation to endLocation, and only a mismatch triggers
            // rescaling. For example, a 100x50 representation dropped into a 200x50 rectangle is
            // resized with width factor 2 and height factor 1. Both rectangles start at
            // startLocation, so the resize takes its forward branch.
            swRep.GetBoundingRect(out minbX, out minbY, out maxbX, out maxbY);

            Rectangle SelectionRectangle = new Rectangle(startLocation.X, startLocation.Y, maxbX - minbX, maxbY - minbY);
            Rectangle snapRect = new Rectangle(startLocation.X, startLocation.Y, endLocation.X - startLocation.X, endLocation.Y - startLocation.Y);

            if (SelectionRectangle.Height != snapRect.Height || SelectionRectangle.Width != snapRect.Width)
            {
                ResizeSubComopnentsList(SelectionRectangle, snapRect);
            }

        }

        /// <summary>
        /// Scales every button by the ratio of snapRect to SelectionRectangle (wfac, hfac) while
        /// keeping the gaps between columns and rows in proportion. Every item must be a
        /// PartObjectComponent, and the list must not be empty because its first or last element is
        /// indexed directly. Widths and heights are multiplied and then truncated to Int32.
        /// </summary>
        public void ResizeSubComopnentsList(Rectangle SelectionRectangle, Rectangle snapRect)
        {
            float wfac = Convert.ToSingle(snapRect.Width) / Convert.ToSingle(SelectionRectangle.Width);
            float hfac = Convert.ToSingle(snapRect.Height) / Convert.ToSingle(SelectionRectangle.Height);

            // When both rectangles share a location, the layout is anchored at the first button's
            // start point and walked forward. Otherwise it is anchored at the last button's end
            // point and walked backward, so the opposite corner stays fixed.
            if (snapRect.Location == SelectionRectangle.Location)
            {
                Int32 startX = subComponentsList[0].StartPoint.X;
                Int32 startY = subComponentsList[0].StartPoint.Y;
                Int32 prevOffset = startX;
                Int32 prevlinegapStartOffset = startY;
                Int32 currentLineStartOffset = startY;
                Int32 startXOfLine = subComponentsList[0].StartPoint.X;
                Int32 startYOfLine = subComponentsList[0].StartPoint.Y;

                foreach (PartObjectComponent partObjComp in subComponentsList)
                {
                    // A change in original X starts a new column: the new X is the previous
                    // column's X plus the scaled original distance, and Y restarts from the first
                    // button's original Y (currentLineStartOffset never changes). With wfac 2,
                    // original X values 110 and then 130 give 110 and then 110 + 20*2 = 150.
                    if (startX != partObjComp.StartPoint.X)
                    {
                        startX = partObjComp.StartPoint.X;
                        startXOfLine = startXOfLine + (Int32)((startX - prevOffset) * wfac);
                        prevOffset = startX;

                        startYOfLine = currentLineStartOffset;
                        prevlinegapStartOffset = currentLineStartOffset;
                    }

                    // A change in original Y moves the button down by the scaled distance from the
                    // last Y seen: with hfac 1.5, original Y values 205 and then 235 give 205 and
                    // then 205 + 30*1.5 = 250.
                    if (startY != partObjComp.StartPoint.Y)
                    {
                        startY = partObjComp.StartPoint.Y;
                        startYOfLine = startYOfLine + (Int32)((startY - prevlinegapStartOffset) * hfac);
                        prevlinegapStartOffset = startY;
                    }

                    // The start point is placed first and the size is scaled, then the end point
                    // is derived from them so that the corners match the width and height.
                    partObjComp.StartPoint = new Point(startXOfLine, startYOfLine);
                    partObjComp.Width = (Int32)(partObjComp.Width * wfac);
                    partObjComp.Height = (Int32)(partObjComp.Height * hfac);

                    partObjComp.EndPoint = new Point(partObjComp.StartPoint.X + partObjComp.Width, partObjComp.StartPoint.Y + partObjComp.Height);
                }
            }
            else
            {
                // Mirrors the forward walk using end points, from the last button back to the
                // first: scaled distances between the original end X and end Y values place each
                // end point, and the start point is found by subtracting the scaled size.
                Int32 buttonsSize = subComponentsList.Count;
                Int32 endX = subComponentsList[buttonsSize - 1].EndPoint.X;
                Int32 endY = subComponentsList[buttonsSize - 1].EndPoint.Y;
                Int32 prevOffset = endX;
                Int32 prevlinegapOffset = endY;
                Int32 currentLineOffset = endY;
                Int32 endXOfLine = subComponentsList[buttonsSize - 1].EndPoint.X;
                Int32 endYOfLine = subComponentsList[buttonsSize - 1].EndPoint.Y;

                for (int Cnt = buttonsSize - 1; Cnt >= 0; Cnt--)
                {
                    if (endX != subComponentsList[Cnt].EndPoint.X)
                    {
                        endX = subComponentsList[Cnt].EndPoint.X;
                        endXOfLine = endXOfLine + (Int32)((endX - prevOffset) * wfac);
                        prevOffset = endX;

                        endYOfLine = currentLineOffset;
                        prevlinegapOffset = currentLineOffset;
                    }

                    if (endY != subComponentsList[Cnt].EndPoint.Y)
                    {
                        endY = subComponentsList[Cnt].EndPoint.Y;
                        endYOfLine = endYOfLine + (Int32)((endY - prevlinegapOffset) * hfac);
                        prevlinegapOffset = endY;
                    }

                    subComponentsList[Cnt].EndPoint = new Point(endXOfLine, endYOfLine);
                    subComponentsList[Cnt].Width = (Int32)(subComponentsList[Cnt].Width * wfac);
                    subComponentsList[Cnt].Height = (Int32)(subComponentsList[Cnt].Height * hfac);
                    subComponentsList[Cnt].StartPoint = new Point(subComponentsList[Cnt].EndPoint.X - subComponentsList[Cnt].Width,
                        subComponentsList[Cnt].EndPoint.Y - subComponentsList[Cnt].Height);
                }
            }
           
        }

        /// <summary>
        /// Returns the keypad's default representation (fixed ID 8), selecting the keypad as the
        /// current part first, as InitializeCompositCDC does.
        /// </summary>
        public Representation GetDefaultRepresentation()
        {
            RepresentationManager.Default.SetPartCurrentName(eEntityType.E_KEYPAD);
            Int32 iRepresentationId = 8;
            return RepresentationManager.Default.GetDefaultRepresentation(iRepresentationId);
        }

        /// <summary>
        /// Copies the keypad CDC's off/flange color and pattern into both color sets of each button
        /// in the given list, along with the label color, font and magnification settings. Each
        /// item must be a PartObjectComponent, and keypadCDC must also be a PartImageCDC for the
        /// color reads.
        /// </summary>
        public void SetDialogControlCDCValuesToCompList(List<IComponent> subComponentsList, PartLabelCDC keypadCDC)
        {            
            foreach (PartObjectComponent item in subComponentsList)
            {
                (item.partDataCDC as PartImageCDC).OnOrSwitchForeColor = (keypadCDC as PartImageCDC).OffOrFlangeForeColor;
                (item.partDataCDC as PartImageCDC).OnOrSwitchBackColor = (keypadCDC as PartImageCDC).OffOrFlangeBackColor;
                (item.partDataCDC as PartImageCDC).OnOrSwitchPattern = (keypadCDC as PartImageCDC).OffOrFlangePattern;

                (item.partDataCDC as PartImageCDC).OffOrFlangeForeColor = (keypadCDC as PartImageCDC).OffOrFlangeForeColor;
                (item.partDataCDC as PartImageCDC).OffOrFlangeBackColor = (keypadCDC as PartImageCDC).OffOrFlangeBackColor;
                (item.partDataCDC as PartImageCDC).OffOrFlangePattern = (keypadCDC as PartImageCDC).OffOrFlangePattern;

                (item.partDataCDC as PartLabelCDC).OFFLabelColor = keypadCDC.OFFLabelColor;
                (item.partDataCDC as PartLabelCDC).FontIndex = keypadCDC.FontIndex;
                (item.partDataCDC as PartLabelCDC).FontSizeIndex = keypadCDC.FontSizeIndex;
                (item.partDataCDC as PartLabelCDC).OutlineFontSize = keypadCDC.OutlineFontSize;
                (item.partDataCDC as PartLabelCDC).FontName = keypadCDC.FontName;
                (item.partDataCDC as PartLabelCDC).TextStyle = keypadCDC.TextStyle;
                (item.partDataCDC as PartLabelCDC).WidthMagnification = keypadCDC.WidthMagnification;
                (item.partDataCDC as PartLabelCDC).HeightMagnification = keypadCDC.HeightMagnification;
            }
        }

        /// <summary>
        /// Maps a font index to a keyboard language type byte: 0 gives 2, 1 gives 1, 5 gives 6, 6
        /// gives 7, 7 gives 8, and every other index, including 2 to 4 and negative values, gives
        /// 0.
        /// </summary>
        public Byte GetKBLanguageTypeForKeyButton(Int32 fntIndex)
        {
            Byte kbLanguageType = 0;
            switch (fntIndex)
            {
                case 0:
                    kbLanguageType = 2;
                    break;
                case 1:
                    kbLanguageType = 1;
                    break;
                case 5:
                    kbLanguageType = 6;
                    break;
                case 6:
                    kbLanguageType = 7;
                    break;
                case 7:
                    kbLanguageType = 8;
                    break;
                default:
                    break;
            }
            return kbLanguageType;
        }
        #endregion Added to make the code readable
        /// <summary>
        /// Returns a copy made through the copy constructor.
        /// </summary>
        public override object Clone()
        {
            return new KeyPadComponent(this);
        }
        /// <summary>
        /// Repositions the existing buttons using the representation named by the keypad's
        /// OFFImageID, placing button i at snapRect's corner plus the bounding box of switch i.
        /// Buttons are matched to switches by index, so the list must hold at least as many buttons
        /// as there are switches; any extra buttons are left untouched.
        /// </summary>
        public void SetDefaultCoordsToSubComponentListAndResize(Rectangle snapRect)
        {           
            RepresentationManager.Default.SetPartCurrentName(eEntityType.E_KEYPAD);
            Representation swRep = RepresentationManager.Default.RepPartsMap.GetParticularRepresentation
                        (RepresentationManager.Default.GetPartCurrentName(), (int)this.partDataCDC.OFFImageID);
            RMSwitch[] switchArray = (swRep as ComplexRepresentation).SwitchArray;
            Int32 switchRepCount = switchArray.Count();
            for (int pickNextSwitch = 0; pickNextSwitch < switchRepCount; pickNextSwitch++)
            {
                Int32 minx = 0;
                Int32 miny = 0;
                Int32 maxx = 0;
                Int32 maxy = 0;
                switchArray[pickNextSwitch].SwitchRepresentation.GetBoundingRect(out minx, out miny, out maxx, out maxy);
                this.subComponentsList[pickNextSwitch].StartPoint = new Point(snapRect.X + minx, snapRect.Y + miny);
                this.subComponentsList[pickNextSwitch].EndPoint = new Point(snapRect.X + maxx, snapRect.Y + maxy);

                this.subComponentsList[pickNextSwitch].Width = this.subComponentsList[pickNextSwitch].EndPoint.X - this.subComponentsList[pickNextSwitch].StartPoint.X;
                this.subComponentsList[pickNextSwitch].Height = this.subComponentsList[pickNextSwitch].EndPoint.Y - this.subComponentsList[pickNextSwitch].StartPoint.Y;

                (this.subComponentsList[pickNextSwitch] as PartObjectComponent).partDataCDC.ptStart = new Point(snapRect.X + minx, snapRect.Y + miny);
                (this.subComponentsList[pickNextSwitch] as PartObjectComponent).partDataCDC.ptEnd = new Point(snapRect.X + maxx, snapRect.Y + maxy);
            }
            Int32 minX = 0;
            Int32 minY = 0;
            Int32 maxX = 0;
            Int32 maxY = 0;
            // The target size comes straight from snapRect, and SelectionRectangle shares its
            // location, so ResizeSubComopnentsList takes its forward branch, anchored at the first
            // button.
            swRep.GetBoundingRect(out minX, out minY, out maxX, out maxY);

            Rectangle SelectionRectangle = new Rectangle(
                snapRect.X, snapRect.Y, maxX - minX, maxY - minY);

            if (SelectionRectangle.Height != snapRect.Height || SelectionRectangle.Width != snapRect.Width)
            {
                ResizeSubComopnentsList(SelectionRectangle, snapRect);
            }

        }
    }
}

/*
 * Builds a composite drawable out of one flange representation and a fixed-size array of switches,
 * then renders, measures and sizes it. The expected setup order is SetSwitchNumber to allocate the
 * slots, SetBaseID to attach the flange, then AddSwitch calls that fill slots in order.
 * SwitchIndex always points at the next free slot. Both image methods draw the flange first and
 * then each non-null switch onto one Graphics. While doing so they switch the shared
 * RepresentationManager.Default.PartRAC.EImage between on and off by entity type, and set it back
 * to imOn before returning. The bounding-rect and minimum-size methods combine the extents of the
 * switches with those of the flange.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Globals;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Common.MultiOIType;
using System.Collections.Generic;
using System.Linq;

namespace WindOINV3.RepManager.RepresentationClasses
{
    /// <summary>
    /// The copy constructor sets IfObjectIsComplex to true. The parameterless constructor leaves it
    /// at whatever Representation sets.
    /// </summary>
    public class ComplexRepresentation : Representation
    {
        /// <summary>
        /// Set together with the flange by SetBaseID.
        /// </summary>
        private int m_iBaseId;        
        private int m_iContainerShape;
        private Point m_ptBaseCoords;
        /// <summary>
        /// Slot array whose length is set by SetSwitchNumber. Loops that run to NoOfSwitches need
        /// it to be at least that long.
        /// </summary>
        private RMSwitch[] m_ppSwitches;
        private Representation m_pFlangeRepresentation;
        RMBox flange;
        /// <summary>
        /// Index of the next slot AddSwitch will fill. SetBaseID and SetSwitchNumber reset it to 0.
        /// </summary>
        private int m_iSwIndex;
        /// <summary>
        /// Capacity used by AddSwitch and by the bounding-rect loops. It can differ from
        /// SwitchArray.Length if SwitchArray is assigned directly.
        /// </summary>
        private int m_iNoSwitches;


        int alarmlogdisplaynumerator = 5;
        int alarmlogdisplaydenominator = 2;

        public int BaseId
        {
            get { return m_iBaseId; }
            set { m_iBaseId = value; }
        }

        public RMBox Flange
        {
            get { return flange; }
            set { flange = value; }
        }

        public int ContainerShape
        {
            get { return m_iContainerShape; }
            set { m_iContainerShape = value; }
        }


        public Point BaseCoords
        {
            get { return m_ptBaseCoords; }
            set { m_ptBaseCoords = value; }
        }

        public RMSwitch[] SwitchArray
        {
            get { return m_ppSwitches; }
            set { m_ppSwitches = value; }
        }

        public Representation FlangeRepresentation
        {
            get { return m_pFlangeRepresentation; }
            set { m_pFlangeRepresentation = value; }
        }

        public int SwitchIndex
        {
            get { return m_iSwIndex; }
            set { m_iSwIndex = value; }
        }

        public int NoOfSwitches
        {
            get { return m_iNoSwitches; }
            set { m_iNoSwitches = value; }
        }



        /// <summary>
        /// Constructor: Create a Complex representation.
        /// </summary>
        public ComplexRepresentation()
        {
            // NoOfSwitches stays 0 here, so AddSwitch rejects every switch until SetSwitchNumber
            // sets a capacity, even though a one-slot array exists.
            SwitchIndex = 0;
            SwitchArray = new RMSwitch[1];
        }

        /// <summary>
        /// Deep copy. Only the first NoOfSwitches entries are copied, so the source array must be
        /// at least that long. Null source entries stay null in the copy. The flange
        /// is copied too.
        /// </summary>
        public ComplexRepresentation(ComplexRepresentation cmplxRepresntation)
        {
            this.BaseId = cmplxRepresntation.BaseId;
            this.ContainerShape = cmplxRepresntation.ContainerShape;
            this.BaseCoords = cmplxRepresntation.BaseCoords;
            this.SwitchIndex = cmplxRepresntation.SwitchIndex;
            this.NoOfSwitches = cmplxRepresntation.NoOfSwitches;
            // The copy's array length equals NoOfSwitches, not the source array's length.
            this.SwitchArray = new RMSwitch[this.NoOfSwitches];
            for (int i = 0; i < this.NoOfSwitches; i++)
            {
                if (cmplxRepresntation.SwitchArray[i] != null)
                {
                    this.SwitchArray[i] = new RMSwitch(cmplxRepresntation.SwitchArray[i]);
                }
            }

            this.IfObjectIsComplex = true;
            if (cmplxRepresntation.m_pFlangeRepresentation != null)
            {
                // Cloned through the Representation copy constructor, so the copy is a plain
                // Representation whatever the source's runtime type.
                this.m_pFlangeRepresentation = new Representation(cmplxRepresntation.m_pFlangeRepresentation);
            }
            else
            {
                this.m_pFlangeRepresentation = null;
            }
        }
        /// <summary>
        /// Adds a switch to the switch array
        /// </summary>
        /// <param name="a_NewSwitch">Switch to be added.</param>
        public void AddSwitch(RMSwitch a_NewSwitch)
        {
            // When the array is null or full the switch is dropped without an error. With
            // NoOfSwitches = 2, a third call does nothing and SwitchIndex stays 2.
            if (SwitchArray != null && SwitchIndex < NoOfSwitches)
            {
                a_NewSwitch.SetIdsCoordinates();

                SwitchArray[SwitchIndex] = a_NewSwitch;
                SwitchIndex++;
            }
        }


        /// <summary>
        /// Set the base id of the flange in the complex representation.
        /// Resets the switch index and assigns a new flange representation.
        /// </summary>
        /// <param name="a_id">Base id of the flange.</param>
        /// <param name="a_pRepresentation">Flange representation.</param>
        public void SetBaseID(int a_id, Representation a_pRepresentation)
        {
            BaseId = a_id;
            // Only the index is reset, not the array. Later AddSwitch calls overwrite slots from
            // 0, and older entries beyond them remain and are still drawn.
            SwitchIndex = 0;
            m_pFlangeRepresentation = a_pRepresentation;
        }

        /// <summary>
        /// Discards all existing switches and allocates an empty array of the new size. A negative
        /// count makes the allocation throw OverflowException.
        /// </summary>
        public void SetSwitchNumber(int a_NoOfSwitches)
        {
            NoOfSwitches = a_NoOfSwitches;
            SwitchArray = new RMSwitch[NoOfSwitches];
            SwitchIndex = 0;
        }

        /// <summary>
        /// This function is called from PartRepresnetationCDCforCTRD widget for getting image of representation
        /// it is overwritten to have the logic to display flange with switches
        /// </summary>
        /// <param name="partImageCDC">object of widget copied custom button representation cdc</param>
        /// <returns>the returned image</returns>
        public override System.Drawing.Bitmap GetImageOfRepresentation(PartImageCDC partImageCDC)
        {
            Size imageSize = new Size();
            imageSize = RepresentationManager.Default.GetSizesOfPartObject(RepresentationManager.Default.GetPartCurrentName());

            // The canvas is one pixel larger in each dimension, so drawing at coordinates equal to
            // Width or Height still lands inside the bitmap.
            Bitmap representation = new Bitmap(imageSize.Width + 1, imageSize.Height + 1);
            Graphics representationGraph = Graphics.FromImage(representation);
            RACCDC rac = RepresentationManager.Default.PartRAC;
            if (m_pFlangeRepresentation != null)
            {
                // A 1.0 scale leaves the flange at its stored size. ResetIdsCoordinates after
                // drawing is the paired call.
                m_pFlangeRepresentation.ManipulateCoordinates(1.0f, 1.0f);
                // For these CTRD types the flange is drawn with the On image. etCTRD_G is absent
                // from this list, so its flange uses whatever EImage was already set.
                if (partImageCDC.EntityType == eEntityType.etCTRD ||
                    partImageCDC.EntityType == eEntityType.etCTRD_VW2 ||
                    partImageCDC.EntityType == eEntityType.etCTRD_VW2F ||
                    partImageCDC.EntityType == eEntityType.etCTRD_VW2SO ||
                    partImageCDC.EntityType == eEntityType.etCTRD_VW2P ||
                    partImageCDC.EntityType == eEntityType.etCTRD_24_VW2)
                {
                    RepresentationManager.Default.PartRAC.EImage = eImage.imOn;
                }
                m_pFlangeRepresentation.GetImageOfRepresentationOfIds(partImageCDC, representationGraph);
                m_pFlangeRepresentation.ResetIdsCoordinates();
            }
            // This list adds etCTRD_G, so all these types draw their switches with the Off image.
            if (partImageCDC.EntityType == eEntityType.etCTRD ||
                partImageCDC.EntityType == eEntityType.etCTRD_VW2 ||
                partImageCDC.EntityType == eEntityType.etCTRD_G ||
                partImageCDC.EntityType == eEntityType.etCTRD_VW2F ||
                partImageCDC.EntityType == eEntityType.etCTRD_VW2SO ||
                partImageCDC.EntityType == eEntityType.etCTRD_VW2P ||
                partImageCDC.EntityType == eEntityType.etCTRD_24_VW2)
            {
                RepresentationManager.Default.PartRAC.EImage = eImage.imOff;
            }
            if (SwitchArray != null)
            {
                foreach (RMSwitch switchObj in SwitchArray)
                {
                    if (switchObj == null)
                    {
                        continue;
                    }

                    //As Per  IPCMCMF-14 
                    //HMIDTP-3068 Not to show the red box.
                    //Only images are compared not the widget name.
                    if (CheckTheSwitchDrawOrNot(partImageCDC, switchObj))
                    {
                        switchObj.Draw(partImageCDC, representationGraph);
                    }
                }
            }

            representationGraph.Dispose();
            // EImage lives on the shared PartRAC, so it is restored to imOn after drawing.
            RepresentationManager.Default.PartRAC.EImage = eImage.imOn;
            return representation;
        }

        /// <summary>
        /// Returns false in only two cases, both for a switch whose SwitchCode is "FE08". The first
        /// is when this representation's Id is 6505. The second is when Id is 0 and the part's
        /// OFFImageID is 6505. Every other switch is drawn.
        /// </summary>
        private bool CheckTheSwitchDrawOrNot(PartImageCDC partImageCDC, RMSwitch switchObj)
        {
            bool status = true;

            if (switchObj.SwitchCode == "FE08" && this.Id == 6505)
            {
                status = false;
            }
            else if (switchObj.SwitchCode == "FE08" && partImageCDC.OFFImageID == 6505 && this.Id == 0)
            {
                status = false;
            }
            return status;
        }

        /// <summary>
        /// This function is called from PartRepresnetationCDCforCTRD widget for getting image of representation for screen
        /// it is overwritten to have image of complex representation in a rectangle (of size:selectionRect, as specified in RAC) instead of
        /// default size
        /// </summary>
        /// <param name="partImageCDC">custom copy button representation</param>
        /// <param name="selectionRect">size of rectangle to be contained in</param>
        /// <returns>bitmap of representation</returns>
        public override System.Drawing.Bitmap GetImageOfRepresentationForScreen(PartImageCDC partImageCDC, Rectangle selectionRect)
        {
            Size imageSize = RepresentationManager.Default.GetSizesOfPartObject(RepresentationManager.Default.GetPartCurrentName());
            // The first ratios come from the combined switch-and-flange extent. For example, a
            // 200-wide selectionRect over a 100-wide extent gives widthRatio 2.0. A zero-size
            // extent gives an infinite or NaN ratio rather than an exception.
            GetBoundingRect(out int tempMinX, out int tempMinY, out int tempMaxX, out int tempMaxY);
            imageSize = new Size(tempMaxX - tempMinX, tempMaxY - tempMinY);
            Bitmap representation = new Bitmap(selectionRect.Width + 1, selectionRect.Height + 1);
            float widthRatio = (float)selectionRect.Width / (float)imageSize.Width;
            float heightRatio = (float)selectionRect.Height / (float)imageSize.Height;
            Graphics representationGraph = Graphics.FromImage(representation);
            RACCDC rac = RepresentationManager.Default.PartRAC;
            if (m_pFlangeRepresentation != null)
            {
                eImage currentImage = rac.EImage;
                // When a flange exists, the ratios are recomputed from the flange's own extent, so
                // the flange alone is stretched to fill selectionRect.
                m_pFlangeRepresentation.GetBoundingRect(out tempMinX, out tempMinY, out tempMaxX, out tempMaxY);
                imageSize = new Size(tempMaxX - tempMinX, tempMaxY - tempMinY);
                widthRatio = (float)selectionRect.Width / (float)imageSize.Width;
                heightRatio = (float)selectionRect.Height / (float)imageSize.Height;

                // The ratios are applied to the flange's coordinates and also stored on it for its
                // drawing code. ResetIdsCoordinates afterwards undoes the scaling.
                m_pFlangeRepresentation.ManipulateCoordinates(widthRatio, heightRatio);
                m_pFlangeRepresentation.WidthRatio = widthRatio;
                m_pFlangeRepresentation.HeightRatio = heightRatio;
                // Unlike GetImageOfRepresentation, this list includes etCTRD_G, so its flange is
                // drawn with the On image here.
                if (partImageCDC.EntityType == eEntityType.etCTRD ||
                    partImageCDC.EntityType == eEntityType.etCTRD_VW2 ||
                    partImageCDC.EntityType == eEntityType.etCTRD_G ||
                    partImageCDC.EntityType == eEntityType.etCTRD_VW2F ||
                    partImageCDC.EntityType == eEntityType.etCTRD_VW2SO ||
                    partImageCDC.EntityType == eEntityType.etCTRD_VW2P ||
                    partImageCDC.EntityType == eEntityType.etCTRD_24_VW2)
                {
                    RepresentationManager.Default.PartRAC.EImage = eImage.imOn;
                }
                m_pFlangeRepresentation.GetImageOfRepresentationOfIds(partImageCDC, representationGraph);
                m_pFlangeRepresentation.ResetIdsCoordinates();
            }

            // For the six listed CTRD types only the flange is drawn and the switch loop is
            // skipped. etCTRD_G is not in this list, so its switches are drawn.
            if (partImageCDC.EntityType != eEntityType.etCTRD &&
                partImageCDC.EntityType != eEntityType.etCTRD_VW2 &&
                partImageCDC.EntityType != eEntityType.etCTRD_VW2F &&
                partImageCDC.EntityType != eEntityType.etCTRD_VW2SO &&
                partImageCDC.EntityType != eEntityType.etCTRD_VW2P &&
                partImageCDC.EntityType != eEntityType.etCTRD_24_VW2)
            {
                if (partImageCDC.EntityType != eEntityType.etCTRD_VW2F)
                {
                    GetBoundingRect(out tempMinX, out tempMinY, out tempMaxX, out tempMaxY);
                    // The ratios use imageSize, which still holds the flange extent when a flange
                    // exists. Switches are then scaled by the same factors as the flange.
                    widthRatio = (float)selectionRect.Width / (float)imageSize.Width;
                    heightRatio = (float)selectionRect.Height / (float)imageSize.Height;
                }

                foreach (RMSwitch switchObj in SwitchArray)
                {
                    if (switchObj == null)
                    {
                        continue;
                    }
                    // Inside this branch, etCTRD_G is the only listed type that can reach this
                    // check, so its switches get the Off image.
                    if (partImageCDC.EntityType == eEntityType.etCTRD ||
                        partImageCDC.EntityType == eEntityType.etCTRD_G ||
                        partImageCDC.EntityType == eEntityType.etCTRD_VW2F ||
                        partImageCDC.EntityType == eEntityType.etCTRD_VW2P ||
                        partImageCDC.EntityType == eEntityType.etCTRD_24_VW2)
                    {
                        RepresentationManager.Default.PartRAC.EImage = eImage.imOff;
                    }
                    // Each switch is scaled, drawn and reset in turn, leaving its stored
                    // coordinates as they were for the next call.
                    switchObj.ManipulateCoordinates(widthRatio, heightRatio);
                    switchObj.Draw(partImageCDC, representationGraph);
                    switchObj.ResetIdsCoordinates();
                }
            }
            RepresentationManager.Default.PartRAC.EImage = eImage.imOn;
            representationGraph.Dispose();
            return representation;
        }

        /// <summary>
        /// The accumulators start at 0, so the result always contains the origin. For example, one
        /// switch spanning (10,20)-(50,60) gives (0,0)-(50,60). Null switches and switches flagged
        /// as deleted from the complex part are skipped. The flange extent is merged only when a
        /// flange is set.
        /// </summary>
        public override void GetBoundingRect(out int minX, out int minY, out int maxX, out int maxY)
        {
            int tMinX = 0, tMinY = 0, tMaxX = 0, tMaxY = 0;
            int tRMSwMinX = 0, tRMSwMinY = 0, tRMSwMaxX = 0, tRMSwMaxY = 0;
            int bMinX = 0, bMinY = 0, bMaxX = 0, bMaxY = 0;
            if (FlangeRepresentation != null)
            {
                FlangeRepresentation.GetBoundingRect(out bMinX, out bMinY, out bMaxX, out bMaxY);
            }
            for (int switchIndex = 0; switchIndex < NoOfSwitches; switchIndex++)
            {
                //Error on calling SwitchRepresentation.GetBoundingRect
                //The switch is null for some widgets (example: CGSTATUS in Basic Widget Library-Virtualization, 
                //TempletizedLivevalue in Widget sample View)
                if (SwitchArray[switchIndex] == null || SwitchArray[switchIndex].GetDeletedFromComplexPartObject())
                {
                    continue;
                }
                SwitchArray[switchIndex].SwitchRepresentation.GetBoundingRect(out tRMSwMinX, out tRMSwMinY, out tRMSwMaxX, out tRMSwMaxY);
                if (tRMSwMinX < tMinX)
                {
                    tMinX = tRMSwMinX;
                }
                if (tRMSwMinY < tMinY)
                {
                    tMinY = tRMSwMinY;
                }
                if (tRMSwMaxX > tMaxX)
                {
                    tMaxX = tRMSwMaxX;
                }
                if (tRMSwMaxY > tMaxY)
                {
                    tMaxY = tRMSwMaxY;
                }
            }
            if (FlangeRepresentation != null)
            {
                minX = (tMinX < bMinX) ? tMinX : bMinX;
                minY = (tMinY < bMinY) ? tMinY : bMinY;
                maxX = (tMaxX > bMaxX) ? tMaxX : bMaxX;
                maxY = (tMaxY > bMaxY) ? tMaxY : bMaxY;
            }
            else
            {
                minX = tMinX;
                minY = tMinY;
                maxX = tMaxX;
                maxY = tMaxY;
            }
        }
        /// <summary>
        /// Switches with Y = 0 are counted as columns and switches with X = 0 as rows. Each count
        /// is multiplied by the first switch's MinSize, then one pixel is subtracted per shared
        /// border. For example, three top-row switches of min width 20 give 3*20 - 2 = 58. The
        /// array must be non-empty with no null entries, and all switches are assumed to share the
        /// first one's size.
        /// </summary>
        public Size GetMinSizeForKeyPadRepresentation()
        {
            int iWidth = 0;
            int iHeight = 0;
            List<int> yList = SwitchArray.Select(stch => stch.LeftTop.Y).ToList();
            int cntLeftRightDup = SwitchArray.Select(stch => stch.LeftTop.X).ToList().Where(list => list == 0).Count();
            int cntTopDown = yList.Where(list => list == 0).Count();            
            iWidth = cntTopDown * SwitchArray[0].SwitchRepresentation.MinSize.Width;
            iHeight = cntLeftRightDup * SwitchArray[0].SwitchRepresentation.MinSize.Height;
            return new Size(iWidth - (cntTopDown - 1), iHeight - (cntLeftRightDup - 1));
        }
        /// <summary>
        /// Needs a non-empty array with no null entries and a non-null flange, since Min throws on
        /// an empty sequence. The variable x ends as the widest row and width ends as the tallest
        /// column. Sizes are summed as span lengths (size - 1) so shared borders count once.
        /// </summary>
        public Size GetMinSizeForComplexRepresentation()
        {
            float x = 0.0f;
            float y = 0.0f;
            float width = 0.0f;
            float height = 0.0f;

            int minSwitchWidth = SwitchArray.Min(stch => stch.SwitchWidth);
            int minSwitchHeight = SwitchArray.Min(stch => stch.SwitchHeight);

            // Scales the flange's minimum size relative to the smallest switch. For example, a
            // flange default width of 41 and a smallest switch width of 21 give 40/20 = 2.0. A
            // flange min width of 11 then contributes 10*2 = 20.
            float widthRatio = (float)(FlangeRepresentation.DefaultSize.Width - 1) / (float)(minSwitchWidth - 1);
            float heightRatio = (float)(FlangeRepresentation.DefaultSize.Height - 1) / (float)(minSwitchHeight - 1);

            List<int> yList = SwitchArray.Select(stch => stch.LeftTop.Y).ToList();
            yList.Add(FlangeRepresentation.BoundingLeftTop.Y);
            yList = yList.Distinct().ToList();

            for (int i = 0; i < yList.Count; i++)
            {
                // For each distinct top edge, sums the min-width spans of switches whose vertical
                // range covers that Y. The test is top <= Y < top + height - 1.
                y = SwitchArray.Where(stch => stch.LeftTop.Y <= yList[i] && stch.LeftTop.Y + stch.SwitchHeight - 1 > yList[i]).Sum(stch => stch.SwitchRepresentation.MinSize.Width - 1);

                if (FlangeRepresentation.BoundingLeftTop.Y <= yList[i])
                {
                    if (FlangeRepresentation.BoundingLeftTop.Y  + FlangeRepresentation.DefaultSize.Height - 1 > yList[i])
                    {
                        y = y + ((FlangeRepresentation.MinSize.Width - 1) * widthRatio);

                    }
                }

                if (y > x)
                {
                    x = y;
                }
            }

            List<int> xList = SwitchArray.Select(stch => stch.LeftTop.X).ToList();
            xList.Add(FlangeRepresentation.BoundingLeftTop.X);
            xList = xList.Distinct().ToList();

            for (int i = 0; i < xList.Count; i++)
            {
                // Mirrors the row pass: for each distinct left edge, sums the min-height spans of
                // switches covering that X. The flange's scaled share is added when it covers that
                // X too.
                height = SwitchArray.Where(stch => stch.LeftTop.X <= xList[i] && stch.LeftTop.X + stch.SwitchWidth - 1 > xList[i]).Sum(stch => stch.SwitchRepresentation.MinSize.Height - 1);

                if (FlangeRepresentation.BoundingLeftTop.X <= xList[i])
                {
                    if (FlangeRepresentation.BoundingLeftTop.X + FlangeRepresentation.DefaultSize.Width - 1 > xList[i])
                    {
                        height = height + ((FlangeRepresentation.MinSize.Height - 1) * heightRatio);
                    }
                }
                if (height > width)
                {
                    width = height;
                }
            }
            // Adds 1 to turn the summed spans back into pixel sizes.
            return new Size((int)Math.Round(x) + 1, (int)Math.Round(width) + 1);
        }
        /// <summary>
        /// Accumulates from 0 in the same way as the override, but merges the flange after the
        /// switch loop. For the same switches and flange it yields the same extents.
        /// </summary>
        public void GetBoundingRect(out int minX, out int minY, out int maxX, out int maxY, string compType)
        {
            int tMinX = 0, tMinY = 0, tMaxX = 0, tMaxY = 0;
            int tRMSwMinX = 0, tRMSwMinY = 0, tRMSwMaxX = 0, tRMSwMaxY = 0;

            for (int switchIndex = 0; switchIndex < NoOfSwitches; switchIndex++)
            {
                //Error on calling SwitchRepresentation.GetBoundingRect
                //The switch is null for some widgets (example: CGSTATUS in Basic Widget Library-Virtualization, 
                //TempletizedLivevalue in Widget sample View)
                if (SwitchArray[switchIndex] == null || SwitchArray[switchIndex].GetDeletedFromComplexPartObject())
                {
                    continue;
                }
                SwitchArray[switchIndex].SwitchRepresentation.GetBoundingRect(out tRMSwMinX, out tRMSwMinY, out tRMSwMaxX, out tRMSwMaxY);
                if (tRMSwMinX < tMinX)
                {
                    tMinX = tRMSwMinX;
                }
                if (tRMSwMinY < tMinY)
                {
                    tMinY = tRMSwMinY;
                }
                if (tRMSwMaxX > tMaxX)
                {
                    tMaxX = tRMSwMaxX;
                }
                if (tRMSwMaxY > tMaxY)
                {
                    tMaxY = tRMSwMaxY;
                }
            }
            if (FlangeRepresentation != null)
            {
               int bMinX = 0; int bMinY = 0; int bMaxX = 0; int bMaxY = 0;
                FlangeRepresentation.GetBoundingRect(out bMinX, out bMinY, out bMaxX, out bMaxY);
                if (bMinX < tMinX)
                {
                    tMinX = bMinX;
                }
                if (bMinY < tMinY)
                {
                    tMinY = bMinY;
                }
                if (bMaxX > tMaxX)
                {
                    tMaxX = bMaxX;
                }
                if (bMaxY > tMaxY)
                {
                    tMaxY = bMaxY;
                }
            }
            minX = tMinX;
            minY = tMinY;
            maxX = tMaxX;
            maxY = tMaxY;
        }

        /// <summary>
        /// Takes the largest min width and the largest min height independently over every slot and
        /// the flange. For example, switches of 30x10 and 20x40 give 30x40. It walks the whole
        /// array length rather than NoOfSwitches, so every slot must be non-null.
        /// </summary>
        public Size GetMinSizeForSelectorSwitchPotentioMeter()
        {
            int x = 0;
            int y = 0;
            for (int i = 0; i < SwitchArray.Length; i++)
            {
                if (x < SwitchArray[i].SwitchRepresentation.MinSize.Width)
                {
                    x = SwitchArray[i].SwitchRepresentation.MinSize.Width;
                }

                if (y < SwitchArray[i].SwitchRepresentation.MinSize.Height)
                {
                    y = SwitchArray[i].SwitchRepresentation.MinSize.Height;
                }
            }

            if (FlangeRepresentation != null)
            {
                if (x < FlangeRepresentation.MinSize.Width)
                {
                    x = FlangeRepresentation.MinSize.Width;
                }

                if (y < FlangeRepresentation.MinSize.Height)
                {
                    y = FlangeRepresentation.MinSize.Height;
                }
            }
            return new Size(x, y);
        }
    }
}

/*
 * Base for moving screen entities onto the front layer, working in place on one ordered list of
 * entity serializers shared by all steps. Step 1 visits every entity, raising blinking drawings
 * and, through an overridable hook, part objects. Step 2 raises listed part objects that overlap
 * an earlier front-layer part object. Overlap is tested only against entities earlier in the list,
 * so an entity raised earlier in the same pass can cause later ones to be raised. Each raised
 * entity's mode is set to update-screen, and subclasses decide how ConvertLayer sequences the
 * steps.
 */
using System;
using System.Collections.Generic;
using WindOINV4.VersionUpBase.Enums;
using WindOINV4.VersionUpBase.Structures;
using WindOINV4.VersionUpBase.Shapes;
using WindOINV4.VersionUpBase.PartObjects;


namespace WindOINV3.Serialization484.Tools.LayerConvert
{
    internal abstract class LayerConverter
    {
        #region Fields
        /// <summary>
        /// Stored by reference, so entities are modified in place. The list's index order decides
        /// which entities count as earlier in overlap checks.
        /// </summary>
        protected List<IScreenEntitySerializerBase> basicSOList;
        #endregion


        #region Methods
        /// <summary>
        /// Implemented by subclasses to decide which steps run and in what order.
        /// </summary>
        public abstract void ConvertLayer();
        #endregion


        #region Constructor
        /// <summary>
        /// The list is stored as given; a null list would only fail when a step reads
        /// basicSOList.Count.
        /// </summary>
        public LayerConverter(List<IScreenEntitySerializerBase> basicSOs)
        {
            this.basicSOList = basicSOs;
        }
        #endregion


        #region Methods to convert layer

        /// <summary>
        /// Convert layer for STEP1 function 
        /// </summary>
        protected virtual bool ConvertLayerForStep1()
        {
            IScreenEntitySerializerBase objectSO = null;
            bool IsLayerConverted = false;

            for (int index = 0; index < basicSOList.Count; index++)
            {
                objectSO = basicSOList[index];

                // Every entity is offered to step 1. The method returns true if at least one
                // entity changed, and each changed entity's mode is set to ModeUpdateScreen.
                if (ConvertLayerFunctionStep1ForComponent(basicSOList, objectSO, index) == true)
                {
                    IsLayerConverted = true;

                    objectSO.SetCurrentMode((short)ModeType.ModeUpdateScreen);
                }
            }

            return IsLayerConverted;
        }


        /// <summary>
        /// Convert layer for STEP2 function
        /// </summary>
        protected virtual bool ConvertLayerForStep2()
        {
            IScreenEntitySerializerBase objectSO = null;
            bool IsLayerConverted = false;

            for (int index = 0; index < basicSOList.Count; index++)
            {
                objectSO = basicSOList[index];

                // Entities already on the front layer, including those raised in step 1, are
                // skipped, so step 2 raises each entity at most once.
                if (objectSO.GetLayerOrder() == LayerOrderFrontBackBase.FRONT_LAYER)
                    continue;

                if (ConvertLayerFunctionStep2ForComponent(basicSOList, objectSO, index) == true)
                {
                    IsLayerConverted = true;

                    objectSO.SetCurrentMode((short)ModeType.ModeUpdateScreen);
                }
            }

            return IsLayerConverted;
        }


        /// <summary>
        /// Convert layer for STEP1 function of each component
        /// </summary>
        /// <param name="index">
        /// Index in basicSOList for objectSO
        /// </param>
        protected virtual bool ConvertLayerFunctionStep1ForComponent(List<IScreenEntitySerializerBase> objectSOList, IScreenEntitySerializerBase objectSO, int soIndex)
        {
            bool ret = false;


            // The listed drawing types go to the blink check. Every other type, including all part
            // objects, goes to the part-object hook, which returns false in this class.
            switch (objectSO.GetEntityType())
            {
                //DrawData
                case "LINE":
                case "POLYLINE":
                case "TRIANGLE":
                case "PENTAGON":
                case "POLYGON":
                case "DIAMOND":
                case "HEXAGON":
                case "OCTAGON":
                case "RECTANGLE":
                case "CIRCLE":
                case "ARC":
                case "PIE":
                case "PICTURECOMPONENT":
                case "TEXTCOMPONENT":
                    ret = this.ConvertLayerFunctionStep1ForDrawings(objectSOList, objectSO, soIndex);
                    break;

                //PartObjects
                default:
                    ret = this.ConvertLayerFunctionStep1ForPartObjects(objectSOList, objectSO, soIndex);
                    break;
            }

            return ret;
        }


        /// <summary>
        /// Convert layer for STEP1 function of each DrawData
        /// </summary>
        /// <param name="index">
        /// Index in basicSOList for objectSO
        /// </param>
        protected virtual bool ConvertLayerFunctionStep1ForDrawings(List<IScreenEntitySerializerBase> objectSOList, IScreenEntitySerializerBase objectSO, int soIndex)
        {
            bool ret = false;
            VectorDataSerializerBase drawDataSO = objectSO as VectorDataSerializerBase;


            // Only a VectorDataSerializerBase with IsBlink set is raised. A listed type that fails
            // the cast stays unchanged and returns false.
            if (drawDataSO != null && drawDataSO.IsBlink == true)
            {
                drawDataSO.UpdateLayerOrder(LayerOrderFrontBackBase.FRONT_LAYER);

                ret = true;
            }

            return ret;
        }


        /// <summary>
        /// Convert layer for STEP1 function of each partObjects
        /// </summary>
        /// <param name="index">
        /// Index in basicSOList for objectSO
        /// </param>
        protected virtual bool ConvertLayerFunctionStep1ForPartObjects(List<IScreenEntitySerializerBase> objectSOList, IScreenEntitySerializerBase objectSO, int soIndex)
        {
            // By default no part object changes in step 1; subclasses override this to add their
            // own rules.
            return false;
        }


        /// <summary>
        /// Convert layer for STEP2 function of each component
        /// </summary>
        /// <param name="index">
        /// Index in basicSOList for objectSO
        /// </param>
        protected virtual bool ConvertLayerFunctionStep2ForComponent(List<IScreenEntitySerializerBase> objectSOList, IScreenEntitySerializerBase objectSO, int soIndex)
        {
            bool ret = false;


            // Only the listed part objects are examined. SELECTORSWITCH and POTENTIOMETER also
            // test their sub-boundaries. Every other type, such as drawings, is left unchanged in
            // step 2.
            switch (objectSO.GetEntityType())
            {
                //Basic partObjects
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
                case "NUMERICALINPUT":
                case "CHARACTERINPUT":
                case "PICTUREDISPLAY":
                case "MESSAGEDISPLAY":
                case "MESSAGESWITCHINGDISPLAY":
                case "CALENDAR":
                case "BARCHART":
                case "PIECHART":
                case "ALARMLOGDISPLAY":
                case "VIDEODISPLAY":
                case "METER":
                    ret = this.ConvertLayerFunctionStep2ForPartObject(objectSOList, objectSO, soIndex);
                    break;

                //Object include internal group
                case "SELECTORSWITCH":
                case "POTENTIOMETER":
                    ret = this.ConvertLayerFunctionStep2ForInternalGroup(objectSOList, objectSO, soIndex);
                    break;

                default:
                    //do nothing in this phase
                    break;
            }

            return ret;
        }


        /// <summary>
        /// Convert layer for STEP2 function of each normal partObject (like LampButton)
        /// </summary>
        protected virtual bool ConvertLayerFunctionStep2ForPartObject(List<IScreenEntitySerializerBase> objectSOList, IScreenEntitySerializerBase objectSO, int soIndex)
        {
            // Only the main boundary is tested, and only against earlier entities that are part
            // objects already on the front layer.
            bool ret = false;

            //Only check Component boundary without sub
            if (objectSO != null && this.CheckAnyComponentOverlaps(objectSOList, objectSO.ComponentBoundary, soIndex, isOnlyFrontLayer: true, isOnlyPartObject: true))
            {
                objectSO.UpdateLayerOrder(LayerOrderFrontBackBase.FRONT_LAYER);
                ret = true;
            }

            return ret;
        }


        /// <summary>
        /// Convert layer for STEP2 function of each partObject included internal group part (like SelectorSwitch...)
        /// </summary>
        protected virtual bool ConvertLayerFunctionStep2ForInternalGroup(List<IScreenEntitySerializerBase> objectSOList, IScreenEntitySerializerBase objectSO, int soIndex)
        {
            bool doesOverlapFound = false;

            if (objectSO != null)
            {
                // The main boundary is tested first, then each sub-boundary. The first one that
                // overlaps an earlier front-layer part object is enough to raise the whole object.
                List<ComponentBoundary> tmpBoundaryList = new List<ComponentBoundary> { objectSO.ComponentBoundary };
                tmpBoundaryList.AddRange(objectSO.SubComponentBoundaryList);

                foreach (ComponentBoundary boundary in tmpBoundaryList)
                {
                    if (this.CheckAnyComponentOverlaps(objectSOList, boundary, soIndex, isOnlyFrontLayer: true, isOnlyPartObject: true))
                    {
                        doesOverlapFound = true;
                        break;
                    }
                }

                if (doesOverlapFound)
                {
                    objectSO.UpdateLayerOrder(LayerOrderFrontBackBase.FRONT_LAYER);
                }
            }

            return doesOverlapFound;
        }


        /// <summary>
        /// Check any component overlaps in current objectSO
        /// </summary>
        /// <param name="componentBoundary">
        /// Include ComponentBoundary information of checking objectSo
        /// </param>
        /// <param name="index">
        /// index of the current objectSO in basicSO list
        /// </param>
        protected virtual bool CheckAnyComponentOverlaps(List<IScreenEntitySerializerBase> objectSOList, ComponentBoundary componentBoundary, int soIndex,
            bool isOnlyFrontLayer = false, bool isOnlyPartObject = false)
        {
            bool ret = false;


            // Only entries before soIndex are compared, so the entity at index 0 can never overlap
            // anything. The loop stops at the first match.
            for (int index = 0; index < soIndex; index++)
            {
                var soItem = objectSOList[index];

                // With both filters off, as in the step-1 callers, an earlier entity of any layer
                // or type counts.
                if (isOnlyFrontLayer && soItem.GetLayerOrder() != LayerOrderFrontBackBase.FRONT_LAYER)
                    continue;

                if (isOnlyPartObject && !(soItem is PartObjectSOBase))
                    continue;

                //check line overlaps
                if (CheckOverlaps(soItem, componentBoundary))
                {
                    ret = true;
                    break;
                }
            }

            return ret;
        }


        /// <summary>
        /// check overlaps between the two rectangle area
        /// </summary>
        /// <param name="beforeObjectSO">rect1</param>
        /// <param name="currentObjectSO">object which is checking current, compare with beforeObjectSO</param>
        protected virtual bool CheckOverlaps(IScreenEntitySerializerBase beforeObjectSO, ComponentBoundary componentBoundary)
        {
            bool ret = false;


            // The test depends on the earlier entity. A line uses the segment-versus-rectangle
            // test. A selector switch or potentiometer tests its main and sub rectangles. Anything
            // else tests its main rectangle. The line exclusion in the last branch stops a line
            // that missed from falling through to the rectangle test.
            if (beforeObjectSO is DrawLineSerializerBase &&
                CheckLineOverlaps(beforeObjectSO.ComponentBoundary.StartPoint, beforeObjectSO.ComponentBoundary.EndPoint,
                                  componentBoundary.StartPoint, componentBoundary.EndPoint))
            {
                ret = true;
            }
            //SelectorSwitch, Potentiometer is partobject which can contain sub component 
            else if (beforeObjectSO is SelectorSwitchSOBase || beforeObjectSO is PotentiometerSOBase)
            {
                List<ComponentBoundary> tmpBoundaryList = new List<ComponentBoundary> { beforeObjectSO.ComponentBoundary };
                tmpBoundaryList.AddRange(beforeObjectSO.SubComponentBoundaryList);

                foreach (ComponentBoundary boundary in tmpBoundaryList)
                {
                    if (CheckRectangleOverlaps(boundary.StartPoint, boundary.EndPoint, componentBoundary.StartPoint, componentBoundary.EndPoint))
                    {
                        ret = true;
                        break;
                    }
                }
            }
            else if (!(beforeObjectSO is DrawLineSerializerBase) &&
                     CheckRectangleOverlaps(beforeObjectSO.ComponentBoundary.StartPoint, beforeObjectSO.ComponentBoundary.EndPoint,
                                            componentBoundary.StartPoint, componentBoundary.EndPoint))
            {
                ret = true;
            }

            return ret;
        }


        /// <summary>
        /// Check overlaps between 2 rectangle 
        /// </summary>
        private bool CheckRectangleOverlaps(System.Drawing.Point firstRectStartPoint, System.Drawing.Point firstRectEndPoint,
                                            System.Drawing.Point secondRectStartPoint, System.Drawing.Point secondRectEndPoint)
        {
            // Builds the intersection as the larger of the two start points and the smaller of the
            // two end points. Start points must be the smaller corners. It is non-empty when start
            // is less than or equal to end on both axes, so touching edges count. Example:
            // (0,0)-(10,10) and (10,5)-(20,20) give (10,5)-(10,10), which is an overlap.
            System.Drawing.Point firstPoint = new System.Drawing.Point();
            firstPoint.X = firstRectStartPoint.X > secondRectStartPoint.X ? firstRectStartPoint.X : secondRectStartPoint.X;
            firstPoint.Y = firstRectStartPoint.Y > secondRectStartPoint.Y ? firstRectStartPoint.Y : secondRectStartPoint.Y;

            System.Drawing.Point secondPoint = new System.Drawing.Point();
            secondPoint.X = firstRectEndPoint.X < secondRectEndPoint.X ? firstRectEndPoint.X : secondRectEndPoint.X;
            secondPoint.Y = firstRectEndPoint.Y < secondRectEndPoint.Y ? firstRectEndPoint.Y : secondRectEndPoint.Y;

            return firstPoint.X <= secondPoint.X && firstPoint.Y <= secondPoint.Y;
        }


        /// <summary>
        /// Check overlaps between a line and a rectangle
        /// </summary>
        private bool CheckLineOverlaps(System.Drawing.Point lineStartPoint, System.Drawing.Point lineEndPoint, 
                                       System.Drawing.Point rectStartPoint, System.Drawing.Point rectEndPoint)
        {
            bool ret = false;

            // a, b and c define the line ax + by + c = 0 through both end points; the sign of ax +
            // by + c tells which side a point lies on.
            int a = lineStartPoint.Y - lineEndPoint.Y;
            int b = lineEndPoint.X - lineStartPoint.X;
            long c = lineStartPoint.X * lineEndPoint.Y - lineStartPoint.Y * lineEndPoint.X;
            // Each diagonal's two opposite corners are tested. A product of zero or less means a
            // corner lies on the line or the two corners lie on opposite sides, so the infinite
            // line crosses the rectangle.
            if ((a * rectStartPoint.X + b * rectStartPoint.Y + c) * (a * rectEndPoint.X + b * rectEndPoint.Y + c) <= 0 ||
                (a * rectStartPoint.X + b * rectEndPoint.Y + c) * (a * rectEndPoint.X + b * rectStartPoint.Y + c) <= 0)
            {
                // The segment is then rejected if both end points lie beyond the same rectangle
                // edge. Example: line (0,0)-(10,10) against rect (2,0)-(6,4). Corners (2,4) and
                // (6,0) give 20 and -60, so the line crosses. No edge holds both end points
                // outside, so the result is true.
                if ((lineStartPoint.X < rectStartPoint.X && lineEndPoint.X < rectStartPoint.X) ||
                    (lineStartPoint.X > rectEndPoint.X && lineEndPoint.X > rectEndPoint.X) ||
                    (lineStartPoint.Y < rectStartPoint.Y && lineEndPoint.Y < rectStartPoint.Y) ||
                    (lineStartPoint.Y > rectEndPoint.Y && lineEndPoint.Y > rectEndPoint.Y))
                {
                    ret = false;
                }
                else
                {
                    ret = true;
                }
            }

            return ret;
        }
        #endregion
    }
}

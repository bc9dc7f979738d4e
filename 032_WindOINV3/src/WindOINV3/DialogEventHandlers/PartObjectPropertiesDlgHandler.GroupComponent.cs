/*
 * Sets up and rebuilds grouped composite parts (alarm log, alarm list, video, data log and line
 * chart displays) whose layout comes from a ComplexRepresentation looked up by entity type and OFF
 * image ID. It limits the size and coordinate fields on the view properties tab, detects when a
 * group's key-button children no longer match the representation's switches, and then either
 * rebuilds the children from the representation scaled to the group's size or only re-points their
 * image IDs. RepresentationManager.Default holds a current part name that GetPartCurrentName
 * returns, so SetPartCurrentName must run before each representation lookup;
 * UpdateImageIDForGroupComponentKeyButton and UpdateImageForGroupComponent depend on an earlier
 * call having set it. Key buttons are tied to switches either by hexadecimal switch code or by
 * their order in the child list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using IComponent = WindOINV3.Common.IComponent;
using WindOINV3.Common;
using WindOINV3.Data.DataObjects;
using WindOINV3.ConfigurationManager;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.DialogManager;
using WindOINV3.RepManager;
using WindOINV3.CDC;
using WindOINV3.PictureManager;
using WindOINV3.RepManager.RepresentationClasses;

namespace WindOINV3.DialogEventHandlers
{
    public partial class PartObjectPropertiesDlgHandler
    {
        /// <summary>
        /// Sets the limits of the width, height and position fields on the view properties tab for
        /// a composite part, with the minimum size taken from the representation, its flange or the
        /// grouped object.
        /// </summary>
        protected void SetProperRangesForComplexRepresentation(ShapeComponent selectedComponent)
        {
            // Must come before the lookup below, which reads the current part name back through
            // GetPartCurrentName.
            RepresentationManager.Default.SetPartCurrentName(this.newPartLabelCDC.EntityType);
            Size minSize;
            // Width and height may go at most one pixel past the size of the screen named "Base
            // Screen", so a part can fill that screen exactly.
            Size screenSize = ProjectDB.ConfigurationDataBase.Default.ScreeenData.QueryScreenWidthAndHeight("Base Screen");
            viewPropertiesTabPage.ipSizeW.MaxValue = screenSize.Width + 1;
            viewPropertiesTabPage.ipSizeH.MaxValue = screenSize.Height + 1;

            viewPropertiesTabPage.ipCordX.MinValue = 0;
            // Positions are limited to 0 through short.MaxValue (32767), the range of a 16-bit
            // signed coordinate.
            viewPropertiesTabPage.ipCordX.MaxValue = short.MaxValue;
            viewPropertiesTabPage.ipCordY.MinValue = 0;
            viewPropertiesTabPage.ipCordY.MaxValue = short.MaxValue;

            Representation rep = RepresentationManager.Default.RepPartsMap.GetParticularRepresentation(RepresentationManager.Default.GetPartCurrentName(), (int)newPartLabelCDC.OFFImageID);
            // With the alternate flange, the representation's own minimum size applies; otherwise
            // the minimum depends on the kind of selected component.
            if (newPartLabelCDC.UseAlternateFlange)
            {
                minSize = rep.MinSize;
            }
            else
            {
                _ = (WNVManager.Default.ActiveScreen.SelectedComponents[0].GetComponent() as ShapeComponent).partDataCDC;

                // The five display types take the minimum size of their flange alone, so the field
                // limit follows the display area rather than the whole group.
                if ((object)selectedComponent is AlarmLogDisplayComponent
                    || (object)selectedComponent is AlarmListDisplayComponent
                    || (object)selectedComponent is VideoDisplayComponent
                    || (object)selectedComponent is DataLogDisplayComponent
                    || (object)selectedComponent is LineChartComponent)
                {
                    minSize = (rep as ComplexRepresentation).FlangeRepresentation.MinSize;
                }
                else if (WNVManager.Default.ActiveScreen.SelectedComponents[0] != null)
                {
                    // Any other selected component is read as a GroupComponent, and its children
                    // decide the smallest allowed size.
                    minSize = (WNVManager.Default.ActiveScreen.SelectedComponents[0].GetComponent() as GroupComponent).GetMinSizeForGroupedObject();
                }
                else
                {
                    // Fallback minimum of 1 by 1 when no component is selected.
                    minSize = new Size(1, 1);
                }
            }
            viewPropertiesTabPage.ipSizeW.MinValue = minSize.Width;
            viewPropertiesTabPage.ipSizeH.MinValue = minSize.Height;
        }
        /// <summary>
        /// Reports whether the group has to be rebuilt. The number of KEYBUTTON children is
        /// compared with the switch count of the part's representation. For example, 3 key buttons
        /// against 4 switches sets the group's IsUserChanged flag. The flag is only ever set here,
        /// never cleared, so a true value stored earlier is still returned even when the counts
        /// match.
        /// </summary>
        public Boolean IsUserChanged(IComponent selectedComponent, PartLabelCDC groupComponentCDC)
        {
            int noOfSwitch = 0;
            RepresentationManager.Default.SetPartCurrentName(groupComponentCDC.EntityType);
            Representation rep = RepresentationManager.Default.RepPartsMap.GetParticularRepresentation(RepresentationManager.Default.GetPartCurrentName(), (int)((PartImageCDC)groupComponentCDC).OFFImageID);
            int n_components_with_bt = (selectedComponent as GroupComponent).ComponentList.FindAll(type => type.ComponentType == "KEYBUTTON").Count();
            // A representation that is not complex counts as having no switches, so any key-button
            // child then marks the group as changed.
            if (rep is ComplexRepresentation)
                noOfSwitch = (rep as ComplexRepresentation).SwitchArray.Count();
            if (n_components_with_bt != noOfSwitch)
            {
                ((selectedComponent as GroupComponent).partDataCDC as PartImageCDC).IsUserChanged = true;
            }
            return ((selectedComponent as GroupComponent).partDataCDC as PartImageCDC).IsUserChanged;
        }
        /// <summary>
        /// Copies image IDs from the representation's switches onto the matching key buttons of a
        /// group. It uses the part name set before the call, together with
        /// newPartLabelCDC.OFFImageID.
        /// </summary>
        protected void UpdateImageIDForGroupComponentKeyButton(ref ShapeComponent selectedComponent)
        {
            ComplexRepresentation complexRep = (ComplexRepresentation)RepresentationManager.Default.RepPartsMap.GetParticularRepresentation(RepresentationManager.Default.GetPartCurrentName(), (int)newPartLabelCDC.OFFImageID);
            if ((object)selectedComponent is GroupComponent && complexRep != null && complexRep.SwitchArray.Count() > 0)
            {
                // For each switch, looks for a KEYBUTTON child with a standard image whose KeyCode
                // equals the switch code read as hexadecimal (for example "1A" gives 26). ON and
                // OFF get the library ID of the switch component, and both composite IDs get the
                // switch component ID.
                for (int noOfSwitch = 0; noOfSwitch < complexRep.SwitchArray.Count(); noOfSwitch++)
                {
                    for (int j = 0; j < ((GroupComponent)selectedComponent).ComponentList.Count(); j++)
                    {
                        if (((GroupComponent)selectedComponent).ComponentList[j].ComponentType == "KEYBUTTON"
                            && ((((GroupComponent)selectedComponent).ComponentList[j] as ShapeComponent).partDataCDC as KeyButtonCDC).KeyCode == Convert.ToInt32(complexRep.SwitchArray[noOfSwitch].SwitchCode, 16)
                            && ((((GroupComponent)selectedComponent).ComponentList[j] as ShapeComponent).partDataCDC as KeyButtonCDC).ImageType == eImageType.E_STANDARD_IMAGE)
                        {
                            ((((GroupComponent)selectedComponent).ComponentList[j] as ShapeComponent).partDataCDC as KeyButtonCDC).ONImageID =
                                ((((GroupComponent)selectedComponent).ComponentList[j] as ShapeComponent).partDataCDC as KeyButtonCDC).OFFImageID = (ushort)RepresentationManager.Default.GetLibIdFromSwitchId(complexRep.SwitchArray[noOfSwitch].ComponentID);
                            ((((GroupComponent)selectedComponent).ComponentList[j] as ShapeComponent).partDataCDC as KeyButtonCDC).CompositeOFFImageID =
                                ((((GroupComponent)selectedComponent).ComponentList[j] as ShapeComponent).partDataCDC as KeyButtonCDC).CompositeONImageID = (ushort)complexRep.SwitchArray[noOfSwitch].ComponentID;
                            // Only the first matching child is updated per switch; further
                            // children with the same key code keep their IDs unless a later switch
                            // has that code too.
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// A changed OFF image ID or a set IsUserChanged flag leads to a full rebuild of the
        /// group's children from the new representation; otherwise only the children's image IDs
        /// are refreshed.
        /// </summary>
        public void UpdateGroupComponent(IComponent selectedComponent, PartLabelCDC groupComponentCDC)
        {
            if (((selectedComponent as GroupComponent).partDataCDC as PartImageCDC).OFFImageID != groupComponentCDC.OFFImageID ||
                ((selectedComponent as GroupComponent).partDataCDC as PartImageCDC).IsUserChanged == true)
            {
                // Maps the entity type to the component-type string used to build the display
                // child and to request its ID; any other type leaves it empty, so no display child
                // is added in the rebuild.
                string entityType = string.Empty;
                if (groupComponentCDC.EntityType == eEntityType.E_ALARMLOGDISPLAY)
                {
                    entityType = "ALARMLOGDISPLAY";
                }
                else if (groupComponentCDC.EntityType == eEntityType.E_ALARMLISTDISPLAY)
                {
                    entityType = "ALARMLISTDISPLAY";
                }
                else if (groupComponentCDC.EntityType == eEntityType.E_VIDEODISPLAY)
                {
                    entityType = "VIDEODISPLAY";
                }
                else if (groupComponentCDC.EntityType == eEntityType.E_DATALOGDISPLAY)
                {
                    entityType = "DATALOGDISPLAY";
                }
                else if (groupComponentCDC.EntityType == eEntityType.E_LINECHART)
                {
                    entityType = "LINECHART";
                }
                RepresentationManager.Default.SetPartCurrentName(groupComponentCDC.EntityType);
                Representation rep = RepresentationManager.Default.RepPartsMap.GetParticularRepresentation(RepresentationManager.Default.GetPartCurrentName(), (int)((PartImageCDC)groupComponentCDC).OFFImageID);
                // Reads the bounding rectangle of the original group layout; it is the denominator
                // for the scale ratios below.
                int leftOriginalFlange = 0, topOriginalFlange = 0, rightOriginalFlange = 0, bottomOriginalFlange = 0;
                (rep as ComplexRepresentation).GetBoundingRect(out leftOriginalFlange, out topOriginalFlange, out rightOriginalFlange, out bottomOriginalFlange, "GROUP");
                // For example, left 10 and right 210 give an original width of 200.
                Size origGroupSize = new Size(rightOriginalFlange - leftOriginalFlange, bottomOriginalFlange - topOriginalFlange);
                float ratioWidth = 0f, ratioHeight = 0f;
                // If the user changed the group, it is scaled to the minimum size now set in the
                // size fields; otherwise it keeps its current on-screen extent.
                if (((selectedComponent as GroupComponent).partDataCDC as PartImageCDC).IsUserChanged)
                {
                    ratioWidth = (float)viewPropertiesTabPage.ipSizeW.MinValue / (float)origGroupSize.Width;
                    ratioHeight = (float)viewPropertiesTabPage.ipSizeH.MinValue / (float)origGroupSize.Height;
                }
                else
                {
                    // For example, a current width of 300 against an original width of 200 gives a
                    // ratio of 1.5, so the flange and buttons are laid out 1.5 times wider.
                    ratioWidth = (float)(selectedComponent.EndPoint.X - selectedComponent.StartPoint.X) / (float)origGroupSize.Width;
                    ratioHeight = (float)(selectedComponent.EndPoint.Y - selectedComponent.StartPoint.Y) / (float)origGroupSize.Height;
                }
                // Before the child list is cleared, each picture-image child has both its OFF and
                // ON pictures unregistered with the picture manager and its image type reset to
                // standard.
                for (int i = 0; i < ((GroupComponent)selectedComponent).ComponentList.Count; i++)
                {
                    if (((((GroupComponent)selectedComponent).ComponentList[i] as ShapeComponent).partDataCDC as PartImageCDC).ImageType == eImageType.E_PICTURE_IMAGE)
                    {
                        PictureManager.PictureManager.Default.UnRegisterPicture((((GroupComponent)selectedComponent).ComponentList[i] as ShapeComponent).partDataCDC as PartLabelCDC, ((((GroupComponent)selectedComponent).ComponentList[i] as ShapeComponent).partDataCDC as PartImageCDC).OFFImageID);
                        PictureManager.PictureManager.Default.UnRegisterPicture((((GroupComponent)selectedComponent).ComponentList[i] as ShapeComponent).partDataCDC as PartLabelCDC, ((((GroupComponent)selectedComponent).ComponentList[i] as ShapeComponent).partDataCDC as PartImageCDC).ONImageID);
                    }
                    (((GroupComponent)selectedComponent).ComponentList[i] as ShapeComponent).partDataCDC.ImageType = eImageType.E_STANDARD_IMAGE;
                }

                (selectedComponent as GroupComponent).ComponentList.Clear();
                // Fresh IDs for the new display child and for the rebuilt key buttons are
                // requested from the active screen's property component by component-type string.
                int buttonid = (WNVManager.Default.ActiveScreen.GetComponent() as ScreenPropertyComponent).GetFirstOrNextPartButtonID(entityType);
                int keybuttonid = (WNVManager.Default.ActiveScreen.GetComponent() as ScreenPropertyComponent).GetFirstOrNextPartButtonID("KEYBUTTON");
                // Point lists are replaced so only the rebuilt children's bounds remain. The
                // flange coordinates are scaled in place by the ratios before the display child is
                // built and its bounding rectangle read, and they are reset after the key buttons
                // are laid out and the point ratios stored, so the shared representation is not
                // left scaled.
                int leftFlange = 0, topFlange = 0, rightFlange = 0, buttomFlange = 0;
                (selectedComponent as GroupComponent).StartPointList = new List<Point>();
                (selectedComponent as GroupComponent).EndPointList = new List<Point>();
                (selectedComponent as GroupComponent).FlangeID = (int)((rep as ComplexRepresentation).FlangeRepresentation.Id);
                (rep as ComplexRepresentation).FlangeRepresentation.ManipulateCoordinates(ratioWidth, ratioHeight);
                // The display child is placed at the group's start point, and its end point is
                // that start plus the scaled flange extent. Key buttons are then rebuilt with the
                // same ratios, and IsUserChanged is cleared once the rebuild is done.
                if (entityType == "ALARMLOGDISPLAY")
                {
                    (selectedComponent as GroupComponent).ComponentList.Add(new AlarmLogDisplayComponent(buttonid, ((rep as ComplexRepresentation).FlangeRepresentation.Id), selectedComponent.StartPoint, entityType, rep));
                }
                else if (entityType == "ALARMLISTDISPLAY")
                {
                    (selectedComponent as GroupComponent).ComponentList.Add(new AlarmListDisplayComponent(buttonid, ((rep as ComplexRepresentation).FlangeRepresentation.Id), selectedComponent.StartPoint, entityType, rep));
                }
                else if (entityType == "VIDEODISPLAY")
                {
                    (selectedComponent as GroupComponent).ComponentList.Add(new VideoDisplayComponent(buttonid, ((rep as ComplexRepresentation).FlangeRepresentation.Id), selectedComponent.StartPoint, entityType, rep));
                }
                else if (entityType == "DATALOGDISPLAY")
                {
                    (selectedComponent as GroupComponent).ComponentList.Add(new DataLogDisplayComponent(buttonid, ((rep as ComplexRepresentation).FlangeRepresentation.Id), selectedComponent.StartPoint, entityType, rep));
                }
                else if (entityType == "LINECHART")
                {
                    (selectedComponent as GroupComponent).ComponentList.Add(new LineChartComponent(buttonid, ((rep as ComplexRepresentation).FlangeRepresentation.Id), selectedComponent.StartPoint, entityType, rep));
                }
                (rep as ComplexRepresentation).FlangeRepresentation.GetBoundingRect(out leftFlange, out topFlange, out rightFlange, out buttomFlange);
                (selectedComponent as GroupComponent).StartPointList.Add(new Point(selectedComponent.StartPoint.X, selectedComponent.StartPoint.Y));
                (selectedComponent as GroupComponent).EndPointList.Add(new Point(selectedComponent.StartPoint.X + (rightFlange - leftFlange), selectedComponent.StartPoint.Y + (buttomFlange - topFlange)));
                (selectedComponent as GroupComponent).GroupCompentBaseKeyButtons(keybuttonid, selectedComponent.StartPoint, groupComponentCDC.EntityType, rep, ratioWidth, ratioHeight);
                (selectedComponent as GroupComponent).SetPointRatio();
                (rep as ComplexRepresentation).FlangeRepresentation.ResetIdsCoordinates();
                ((selectedComponent as GroupComponent).partDataCDC as PartImageCDC).IsUserChanged = false;
            }
            else
            {
                // With no change, the children keep their layout and only get their image IDs from
                // the group's current OFF image.
                UpdateSubComponentsIds(((selectedComponent as GroupComponent).partDataCDC as PartImageCDC).OFFImageID, groupComponentCDC.EntityType, selectedComponent);
            }
        }
        /// <summary>
        /// Points a group's children at the given composite image. The display child matching the
        /// entity type gets imageID as both composite IDs and the flange ID as both ON and OFF. Key
        /// buttons are paired with switches strictly by order, so the first key button gets switch
        /// 0, the next switch 1, and so on.
        /// </summary>
        protected void UpdateSubComponentsIds(ushort imageID, eEntityType groupEntityType, IComponent grpComponent)
        {
            RepresentationManager.Default.SetPartCurrentName(groupEntityType);
            int id = 0;
            string entityType = string.Empty;
            if (groupEntityType == eEntityType.E_ALARMLOGDISPLAY)
            {
                entityType = "ALARMLOGDISPLAY";
            }
            else if (groupEntityType == eEntityType.E_ALARMLISTDISPLAY)
            {
                entityType = "ALARMLISTDISPLAY";
            }
            else if (groupEntityType == eEntityType.E_VIDEODISPLAY)
            {
                entityType = "VIDEODISPLAY";
            }
            else if (groupEntityType == eEntityType.E_DATALOGDISPLAY)
            {
                entityType = "DATALOGDISPLAY";
            }
            else if (groupEntityType == eEntityType.E_LINECHART)
            {
                entityType = "LINECHART";
            }
            // When the representation is not complex, nothing is changed.
            Representation rep = RepresentationManager.Default.RepPartsMap.GetParticularRepresentation(RepresentationManager.Default.GetPartCurrentName(), imageID);
            if (rep is ComplexRepresentation)
            {
                ComplexRepresentation complexRep = (ComplexRepresentation)rep;
                for (int i = 0; i < (grpComponent as GroupComponent).ComponentList.Count; i++)
                {
                    if ((((GroupComponent)grpComponent).ComponentList[i] as PartObjectComponent).ComponentType == entityType)
                    {
                        (((GroupComponent)grpComponent).ComponentList[i] as ShapeComponent).partDataCDC.CompositeOFFImageID = imageID;
                        (((GroupComponent)grpComponent).ComponentList[i] as ShapeComponent).partDataCDC.CompositeONImageID = imageID;
                        (((GroupComponent)grpComponent).ComponentList[i] as ShapeComponent).partDataCDC.ONImageID = (ushort)complexRep.FlangeRepresentation.Id;
                        (((GroupComponent)grpComponent).ComponentList[i] as ShapeComponent).partDataCDC.OFFImageID = (ushort)complexRep.FlangeRepresentation.Id;
                    }
                    else if ((((GroupComponent)grpComponent).ComponentList[i] as PartObjectComponent).ComponentType == "KEYBUTTON" && id < complexRep.SwitchArray.Count())
                    {
                        (((GroupComponent)grpComponent).ComponentList[i] as ShapeComponent).partDataCDC.CompositeOFFImageID = (ushort)complexRep.SwitchArray.ElementAt(id).SwitchRepresentation.Id;
                        (((GroupComponent)grpComponent).ComponentList[i] as ShapeComponent).partDataCDC.CompositeONImageID = (ushort)complexRep.SwitchArray.ElementAt(id).SwitchRepresentation.Id;
                        // Only standard-image buttons get the switch's library image as ON and
                        // OFF; picture-image buttons keep their own pictures and take only the
                        // composite IDs.
                        if ((((GroupComponent)grpComponent).ComponentList[i] as ShapeComponent).partDataCDC.ImageType == eImageType.E_STANDARD_IMAGE)
                        {
                            (((GroupComponent)grpComponent).ComponentList[i] as ShapeComponent).partDataCDC.ONImageID = (ushort)RepresentationManager.Default.GetLibIdFromSwitchId(complexRep.SwitchArray.ElementAt(id).SwitchRepresentation.Id);
                            (((GroupComponent)grpComponent).ComponentList[i] as ShapeComponent).partDataCDC.OFFImageID = (ushort)RepresentationManager.Default.GetLibIdFromSwitchId(complexRep.SwitchArray.ElementAt(id).SwitchRepresentation.Id);
                        }
                        // The switch index moves on only when a key button is found; buttons
                        // beyond the switch count are left untouched.
                        id++;
                    }
                }
            }
        }
        /// <summary>
        /// Refreshes the original group's image IDs first, so that the image properties applied
        /// next use the updated IDs.
        /// </summary>
        public void SetDisplayImage(ushort imageID, eEntityType entityType, IComponent originalComponent, IComponent currentComponent)
        {
            UpdateSubComponentsIds(imageID, entityType, originalComponent);
            this.SetImageProperties(originalComponent as GroupComponent, currentComponent as GroupComponent);
        }
        
        /// <summary>
        /// Passes each child's data, as a clone, to the screen entity manager: the original group's
        /// children in the original slot with an empty PartLabelCDC as the current one, then the
        /// current group's children in the current slot with an empty original.
        /// </summary>
        public void SetImageProperties(GroupComponent originalComponent, GroupComponent currentComponent)
        {
            for (int componentIndex = 0; componentIndex < originalComponent.ComponentList.Count; componentIndex++)
            {
                PartLabelCDC originalComponentCDC = (PartLabelCDC)((ShapeComponent)originalComponent.ComponentList[componentIndex]).partDataCDC.Clone();
                PartLabelCDC currentComponentCDC = new PartLabelCDC();
                WNVScreenEntityManager.Default.SetImageProperties(originalComponentCDC, currentComponentCDC);
            }
            for (int componentIndex = 0; componentIndex < currentComponent.ComponentList.Count; componentIndex++)
            {
                PartLabelCDC currentComponentCDC = (PartLabelCDC)((ShapeComponent)currentComponent.ComponentList[componentIndex]).partDataCDC.Clone();
                PartLabelCDC originalComponentCDC = new PartLabelCDC();
                WNVScreenEntityManager.Default.SetImageProperties(originalComponentCDC, currentComponentCDC);
            }
        }
        /// <summary>
        /// Runs the browser click first, then looks up the representation using the part name set
        /// earlier and whatever OFFImageID newPartLabelCDC holds after that call.
        /// </summary>
        protected void UpdateImageForGroupComponent(object sender, EventArgs e, ref ShapeComponent selectedComponent)
        {
            this.CallBrowserClick();
            ComplexRepresentation complexRep = (ComplexRepresentation)RepresentationManager.Default.RepPartsMap.GetParticularRepresentation(RepresentationManager.Default.GetPartCurrentName(), (int)newPartLabelCDC.OFFImageID);
            if ((object)selectedComponent is AlarmListDisplayComponent ||
                (object)selectedComponent is AlarmLogDisplayComponent ||
                (object)selectedComponent is VideoDisplayComponent ||
                (object)selectedComponent is DataLogDisplayComponent ||
                (object)selectedComponent is LineChartComponent)
            {
                // Only the five display types get their minimum size reset to the flange's
                // minimum; other components keep their existing limits.
                viewPropertiesTabPage.ipSizeW.MinValue = complexRep.FlangeRepresentation.MinSize.Width;
                viewPropertiesTabPage.ipSizeH.MinValue = complexRep.FlangeRepresentation.MinSize.Height;
            }
        }

    }
}

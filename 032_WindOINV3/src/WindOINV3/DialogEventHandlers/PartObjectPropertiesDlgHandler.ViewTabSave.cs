/*
 * Saves the view-tab settings of the part-object properties dialog, where one dialog can stand for
 * several selected objects. UpdatePartObjectCDCForViewTab folds one object's values into
 * newPartLabelCDC and replaces any field that disagrees with a "mixed" sentinel (NOT_ASSIGNED, 0,
 * -1, MultiColor or E_DIMMED_CHECKED). UpdateViewTabDataInComponent then copies the image, colour,
 * pattern, blink and display fields into a component and a default container only when they are
 * not their sentinel. It also rebuilds the component's start, end and size from the coordinate and
 * size boxes. UpdateLOGFONTForMultiSelectedComponent merges font fields the same way, and
 * UpdateStoreSecuritySettingsTopDevice pushes a stored setting to the user manager and
 * reinitialises the object list.
 */
using System;
using WindOINV3.Common;
using WindOINV3.CDC;
using System.Windows.Forms;
using System.Drawing;
using WindOINV3.Data.DataObjects;
using WindOINV3.DialogManager;
using WindOINV3.Global;
using WindOINV3.Windows;
using WindOINV3.DialogEventHandlers;
using WindOINV3.Data.DataObjects.ShapeComponents;

namespace WindOINV3.DialogEventHandlers
{
    public partial class PartObjectPropertiesDlgHandler
    {
        /// <summary>
        /// Applies the dialog's shared values to one component. com must be a PartObjectComponent
        /// whose partDataCDC is a PartImageCDC, and defaultPropertyContainerCDC must be a
        /// PartImageCDC, or the casts throw InvalidCastException. Each field is written to both the
        /// component and the default container, so the container ends up holding the last values
        /// applied.
        /// </summary>
        protected void UpdateViewTabDataInComponent(IComponent com, PartLabelCDC defaultPropertyContainerCDC)
        {
            // A sentinel on newPartLabelCDC means the objects disagreed or nothing was chosen, so
            // the component keeps its own value. The same test repeats for each field below.
            if (this.newPartLabelCDC.ImageType != eImageType.NOT_ASSIGNED)
            {
                ((PartImageCDC)((PartObjectComponent)com).partDataCDC).ImageType = this.newPartLabelCDC.ImageType;
                ((PartImageCDC)defaultPropertyContainerCDC).ImageType = this.newPartLabelCDC.ImageType;
            }

            // An image ID of 0 means no image was chosen. The picture path goes to the component
            // together with the ID, but the default container gets only the ID.
            if (this.newPartLabelCDC.OFFImageID != 0)
            {
                ((PartImageCDC)((PartObjectComponent)com).partDataCDC).OFFImageID = this.newPartLabelCDC.OFFImageID;
                ((ScreenEntityCDC)((PartObjectComponent)com).partDataCDC).OffPicturePath = this.newPartLabelCDC.OffPicturePath;
                ((PartImageCDC)defaultPropertyContainerCDC).OFFImageID = this.newPartLabelCDC.OFFImageID;
            }

            if (this.newPartLabelCDC.ONImageID != 0)
            {
                ((PartImageCDC)((PartObjectComponent)com).partDataCDC).ONImageID = this.newPartLabelCDC.ONImageID;
                ((ScreenEntityCDC)((PartObjectComponent)com).partDataCDC).OnPicturePath = this.newPartLabelCDC.OnPicturePath;
                ((PartImageCDC)defaultPropertyContainerCDC).ONImageID = this.newPartLabelCDC.ONImageID;
            }

            if (this.newPartLabelCDC.OffOrFlangeForeColor != CustomColorPicker.MultiColor)
            {
                ((PartImageCDC)((PartObjectComponent)com).partDataCDC).OffOrFlangeForeColor = this.newPartLabelCDC.OffOrFlangeForeColor;
                ((PartImageCDC)defaultPropertyContainerCDC).OffOrFlangeForeColor = this.newPartLabelCDC.OffOrFlangeForeColor;
            }

            if (this.newPartLabelCDC.OffOrFlangeBackColor != CustomColorPicker.MultiColor)
            {
                ((PartImageCDC)((PartObjectComponent)com).partDataCDC).OffOrFlangeBackColor = this.newPartLabelCDC.OffOrFlangeBackColor;
                ((PartImageCDC)defaultPropertyContainerCDC).OffOrFlangeBackColor = this.newPartLabelCDC.OffOrFlangeBackColor;
            }

            if (this.newPartLabelCDC.OffOrFlangePattern != ePattern.NOT_ASSIGNED)
            {
                ((PartImageCDC)((PartObjectComponent)com).partDataCDC).OffOrFlangePattern = this.newPartLabelCDC.OffOrFlangePattern;
                ((PartImageCDC)defaultPropertyContainerCDC).OffOrFlangePattern = this.newPartLabelCDC.OffOrFlangePattern;
            }

            // NotDisplayImage is applied only for FLANGEDRAW entities. It is set on the base
            // partDataCDC, and the container is cast to PartDataCDC rather than PartImageCDC.
            if (this.newPartLabelCDC.EntityType == eEntityType.FLANGEDRAW
                && this.newPartLabelCDC.NotDisplayImage != eCheckState.E_DIMMED_CHECKED)
            {
                ((PartObjectComponent)com).partDataCDC.NotDisplayImage = this.newPartLabelCDC.NotDisplayImage;
                ((PartDataCDC)defaultPropertyContainerCDC).NotDisplayImage = this.newPartLabelCDC.NotDisplayImage;
            }

            if (this.newPartLabelCDC.OnOrSwitchForeColor != CustomColorPicker.MultiColor)
            {
                ((PartImageCDC)((PartObjectComponent)com).partDataCDC).OnOrSwitchForeColor = this.newPartLabelCDC.OnOrSwitchForeColor;
                ((PartImageCDC)defaultPropertyContainerCDC).OnOrSwitchForeColor = this.newPartLabelCDC.OnOrSwitchForeColor;
            }

            if (this.newPartLabelCDC.OnOrSwitchBackColor != CustomColorPicker.MultiColor)
            {
                ((PartImageCDC)((PartObjectComponent)com).partDataCDC).OnOrSwitchBackColor = this.newPartLabelCDC.OnOrSwitchBackColor;
                ((PartImageCDC)defaultPropertyContainerCDC).OnOrSwitchBackColor = this.newPartLabelCDC.OnOrSwitchBackColor;
            }

            if (this.newPartLabelCDC.OnOrSwitchPattern != ePattern.NOT_ASSIGNED)
            {
                ((PartImageCDC)((PartObjectComponent)com).partDataCDC).OnOrSwitchPattern = this.newPartLabelCDC.OnOrSwitchPattern;
                ((PartImageCDC)defaultPropertyContainerCDC).OnOrSwitchPattern = this.newPartLabelCDC.OnOrSwitchPattern;
            }

            //Get the width and height of the part object, because in some cases we won't have both
            //left or top cords AND width and height input, so we need to use this to re-calc the end point
            int w = Math.Abs(((PartObjectComponent)com).partDataCDC.ptEnd.X - ((PartObjectComponent)com).partDataCDC.ptStart.X);
            int h = Math.Abs(((PartObjectComponent)com).partDataCDC.ptEnd.Y - ((PartObjectComponent)com).partDataCDC.ptStart.Y);

            // Each coordinate box replaces only its own axis of ptStart, and an empty box keeps
            // the current value. w and h were captured before this step, so the old size survives
            // a move.
            if (!string.IsNullOrEmpty(viewPropertiesTabPage.ipCordX.Text))
                ((PartObjectComponent)com).partDataCDC.ptStart = new Point(viewPropertiesTabPage.ipCordX.Value,
                    ((PartObjectComponent)com).partDataCDC.ptStart.Y);

            if (!string.IsNullOrEmpty(viewPropertiesTabPage.ipCordY.Text))
                ((PartObjectComponent)com).partDataCDC.ptStart = new Point(((PartObjectComponent)com).partDataCDC.ptStart.X,
                    viewPropertiesTabPage.ipCordY.Value);

            // A typed width counts pixels inclusively: start X 10 and width 20 give end X 29. With
            // the box empty, end X is start X plus the old w, so a move to X 50 with w 19 puts the
            // end at 69.
            if (!string.IsNullOrEmpty(viewPropertiesTabPage.ipSizeW.Text))
                ((PartObjectComponent)com).partDataCDC.ptEnd = new Point(((PartObjectComponent)com).partDataCDC.ptStart.X + viewPropertiesTabPage.ipSizeW.Value - 1, ((PartObjectComponent)com).partDataCDC.ptEnd.Y);
            else
                ((PartObjectComponent)com).partDataCDC.ptEnd = new Point(((PartObjectComponent)com).partDataCDC.ptStart.X + w, ((PartObjectComponent)com).partDataCDC.ptEnd.Y);

            // Height follows the same rule on the Y axis, using ptStart.Y as already updated
            // above.
            if (!string.IsNullOrEmpty(viewPropertiesTabPage.ipSizeH.Text))
                ((PartObjectComponent)com).partDataCDC.ptEnd = new Point(((PartObjectComponent)com).partDataCDC.ptEnd.X,
                    ((PartObjectComponent)com).partDataCDC.ptStart.Y + viewPropertiesTabPage.ipSizeH.Value - 1);
            else
                ((PartObjectComponent)com).partDataCDC.ptEnd = new Point(((PartObjectComponent)com).partDataCDC.ptEnd.X, ((PartObjectComponent)com).partDataCDC.ptStart.Y + h);

            // StartPoint and EndPoint are rebuilt as new Points from the updated partDataCDC ends.
            com.StartPoint = new Point(((PartObjectComponent)com).partDataCDC.ptStart.X, ((PartObjectComponent)com).partDataCDC.ptStart.Y);
            com.EndPoint = new Point(((PartObjectComponent)com).partDataCDC.ptEnd.X, ((PartObjectComponent)com).partDataCDC.ptEnd.Y);

            // Width and Height are end minus start with no added 1, so a typed width of 20 yields
            // Width 19. There is no Math.Abs here, so a typed width of 0 puts the end one left of
            // the start and gives -1.
            com.Width = ((PartObjectComponent)com).partDataCDC.ptEnd.X - ((PartObjectComponent)com).partDataCDC.ptStart.X;
            com.Height = ((PartObjectComponent)com).partDataCDC.ptEnd.Y - ((PartObjectComponent)com).partDataCDC.ptStart.Y;

            // Blink and plate colour are applied after the geometry, under the same sentinel tests
            // as the earlier fields.
            if (this.newPartLabelCDC.IsBlink != eCheckState.E_DIMMED_CHECKED)
            {
                ((PartImageCDC)((PartObjectComponent)com).partDataCDC).IsBlink = this.newPartLabelCDC.IsBlink;
                ((PartImageCDC)defaultPropertyContainerCDC).IsBlink = this.newPartLabelCDC.IsBlink;
            }

            if (this.newPartLabelCDC.PlateColor != CustomColorPicker.MultiColor)
            {
                ((PartImageCDC)((PartObjectComponent)com).partDataCDC).PlateColor = this.newPartLabelCDC.PlateColor;
                ((PartImageCDC)defaultPropertyContainerCDC).PlateColor = this.newPartLabelCDC.PlateColor;
            }

            ((PartObjectComponent)com).partDataCDC.CurrentMode = eCurrentMode.OBJECT_PLACEMENT;
        }

        /// <summary>
        /// Merges one object's view-tab values into newPartLabelCDC. Every field follows one rule:
        /// if newPartLabelCDC's value differs from partObjectCDC's, or already holds the sentinel,
        /// it becomes the sentinel; otherwise it is left as is. If this is applied for each
        /// selected object in turn, a value survives only where all objects agree. Example: OFF
        /// image IDs 5 then 7 give 5 != 7, so OFFImageID becomes 0, and
        /// UpdateViewTabDataInComponent then skips it.
        /// </summary>
        protected void UpdatePartObjectCDCForViewTab(PartLabelCDC partObjectCDC)
        {
            // The block always runs for display objects. For other objects it runs only while the
            // merged type is not BINARIZED_IMAGE, so once a non-display merge lands on
            // BINARIZED_IMAGE, later calls leave it there.
            if ((this.newPartLabelCDC.ImageType != eImageType.BINARIZED_IMAGE && !IsDisplayObject())
                || IsDisplayObject()
                )
            {
                if (this.newPartLabelCDC.ImageType != ((PartImageCDC)partObjectCDC).ImageType &&
                    this.newPartLabelCDC.ImageType != eImageType.NOT_ASSIGNED
                    ||
                    this.newPartLabelCDC.ImageType == eImageType.NOT_ASSIGNED)
                {
                    this.newPartLabelCDC.ImageType = eImageType.NOT_ASSIGNED;

                    // After the type is cleared to NOT_ASSIGNED, a non-display object whose own
                    // type is BINARIZED_IMAGE sets the merged type to BINARIZED_IMAGE instead. A
                    // mismatch with such an object therefore yields BINARIZED_IMAGE rather than
                    // the mixed value.
                    if (((PartImageCDC)partObjectCDC).ImageType == eImageType.BINARIZED_IMAGE
                        && !IsDisplayObject()
                        )
                    {
                        this.newPartLabelCDC.ImageType = eImageType.BINARIZED_IMAGE;
                    }
                }
            }

            if (this.newPartLabelCDC.OFFImageID != ((PartImageCDC)partObjectCDC).OFFImageID
                && this.newPartLabelCDC.OFFImageID != 0
                || this.newPartLabelCDC.OFFImageID == 0)
            {
                this.newPartLabelCDC.OFFImageID = 0;
            }

            if (this.newPartLabelCDC.ONImageID != ((PartImageCDC)partObjectCDC).ONImageID
                && this.newPartLabelCDC.ONImageID != 0
                || this.newPartLabelCDC.ONImageID == 0)
            {
                this.newPartLabelCDC.ONImageID = 0;
            }

            if (this.newPartLabelCDC.OffOrFlangePattern != ((PartImageCDC)partObjectCDC).OffOrFlangePattern
                && this.newPartLabelCDC.OffOrFlangePattern != ePattern.NOT_ASSIGNED
                || this.newPartLabelCDC.OffOrFlangePattern == ePattern.NOT_ASSIGNED)
            {
                this.newPartLabelCDC.OffOrFlangePattern = ePattern.NOT_ASSIGNED;
            }

            // Colour fields need no separate sentinel guard. MultiColor is both compared and
            // written, so the result is MultiColor whenever the colours differ.
            if (this.newPartLabelCDC.OffOrFlangeForeColor != ((PartImageCDC)partObjectCDC).OffOrFlangeForeColor
                || this.newPartLabelCDC.OffOrFlangeForeColor == CustomColorPicker.MultiColor)
            {
                this.newPartLabelCDC.OffOrFlangeForeColor = CustomColorPicker.MultiColor;
            }

            if (this.newPartLabelCDC.OffOrFlangeBackColor != ((PartImageCDC)partObjectCDC).OffOrFlangeBackColor
                || this.newPartLabelCDC.OffOrFlangeBackColor == CustomColorPicker.MultiColor)
            {
                this.newPartLabelCDC.OffOrFlangeBackColor = CustomColorPicker.MultiColor;
            }

            // The object's NotDisplayImage is read through a PartDataCDC cast, unlike the
            // PartImageCDC casts used for the image fields.
            if (this.newPartLabelCDC.NotDisplayImage != ((PartDataCDC)partObjectCDC).NotDisplayImage
                && this.newPartLabelCDC.NotDisplayImage != eCheckState.E_DIMMED_CHECKED
                || this.newPartLabelCDC.NotDisplayImage == eCheckState.E_DIMMED_CHECKED)
            {
                this.newPartLabelCDC.NotDisplayImage = eCheckState.E_DIMMED_CHECKED;
            }

            if (this.newPartLabelCDC.OnOrSwitchPattern != ((PartImageCDC)partObjectCDC).OnOrSwitchPattern
                && this.newPartLabelCDC.OnOrSwitchPattern != ePattern.NOT_ASSIGNED
                || this.newPartLabelCDC.OnOrSwitchPattern == ePattern.NOT_ASSIGNED)
            {
                this.newPartLabelCDC.OnOrSwitchPattern = ePattern.NOT_ASSIGNED;
            }

            if (this.newPartLabelCDC.OnOrSwitchForeColor != ((PartImageCDC)partObjectCDC).OnOrSwitchForeColor
                || this.newPartLabelCDC.OnOrSwitchForeColor == CustomColorPicker.MultiColor)
            {
                this.newPartLabelCDC.OnOrSwitchForeColor = CustomColorPicker.MultiColor;
            }

            if (this.newPartLabelCDC.OnOrSwitchBackColor != ((PartImageCDC)partObjectCDC).OnOrSwitchBackColor
                || this.newPartLabelCDC.OnOrSwitchBackColor == CustomColorPicker.MultiColor)
            {
                this.newPartLabelCDC.OnOrSwitchBackColor = CustomColorPicker.MultiColor;
            }

            // Position uses -1 as its mixed value and sets it per axis, so X can stay shared while
            // Y becomes -1.
            if (this.newPartLabelCDC.ptStart.X != partObjectCDC.ptStart.X
                    && this.newPartLabelCDC.ptStart.X != -1
                    || this.newPartLabelCDC.ptStart.X == -1)
            {
                this.newPartLabelCDC.ptStart = new Point(-1, this.newPartLabelCDC.ptStart.Y);
            }

            if (this.newPartLabelCDC.ptStart.Y != partObjectCDC.ptStart.Y
                    && this.newPartLabelCDC.ptStart.Y != -1
                    || this.newPartLabelCDC.ptStart.Y == -1)
            {
                this.newPartLabelCDC.ptStart = new Point(this.newPartLabelCDC.ptStart.X, -1);
            }

            // GroupWidth and GroupHeight are compared with the absolute span end minus start, with
            // no added 1. For example, ptStart X 10 and ptEnd X 29 give 19.
            if (this.newPartLabelCDC.GroupWidth != (Math.Abs(partObjectCDC.ptEnd.X - partObjectCDC.ptStart.X))
                && this.newPartLabelCDC.GroupWidth != -1
                || this.newPartLabelCDC.GroupWidth == -1)
            {
                this.newPartLabelCDC.GroupWidth = -1;
            }

            if (this.newPartLabelCDC.GroupHeight != Math.Abs(partObjectCDC.ptEnd.Y - partObjectCDC.ptStart.Y)
                    && this.newPartLabelCDC.GroupHeight != -1
                    || this.newPartLabelCDC.GroupHeight == -1)
            {
                this.newPartLabelCDC.GroupHeight = -1;
            }

            if (this.newPartLabelCDC.IsBlink != ((PartImageCDC)partObjectCDC).IsBlink
                && this.newPartLabelCDC.IsBlink != eCheckState.E_DIMMED_CHECKED
                || this.newPartLabelCDC.IsBlink == eCheckState.E_DIMMED_CHECKED)
            {
                this.newPartLabelCDC.IsBlink = eCheckState.E_DIMMED_CHECKED;
            }

            if (this.newPartLabelCDC.PlateColor != ((PartImageCDC)partObjectCDC).PlateColor
                || this.newPartLabelCDC.PlateColor == CustomColorPicker.MultiColor)
            {
                this.newPartLabelCDC.PlateColor = CustomColorPicker.MultiColor;
            }
        }

        /// <summary>
        /// The static storeSecuritySettingsTopDevice is copied into UserManagerCDC.Instance only if
        /// security functions are on and the value is non-empty and different from the manager's.
        /// An empty static leaves the manager's setting alone.
        /// </summary>
        protected void UpdateStoreSecuritySettingsTopDevice()
        {
            if (UserManagerCDC.Instance.UseSecurityFunctions && !string.IsNullOrEmpty(PartObjectPropertiesDlgHandler.storeSecuritySettingsTopDevice)
                && UserManagerCDC.Instance.StoreSecuritySettingsTopDevice != PartObjectPropertiesDlgHandler.storeSecuritySettingsTopDevice)
                UserManagerCDC.Instance.StoreSecuritySettingsTopDevice = PartObjectPropertiesDlgHandler.storeSecuritySettingsTopDevice;

            // The object list is reinitialised on every call, whether or not the setting changed.
            ObjectListManager.Default.Initialize(true);
        }

        /// <summary>
        /// Returns a new LOGFONT that keeps comLgFont's face name, height, character set, italic
        /// and weight only where individualLgFont matches, and clears each mismatch to an empty
        /// name or 0. When comLgFont is non-null, individualLgFont is read without a null check. If
        /// the result is fed back as comLgFont across a selection, the fields left set are those
        /// shared by all fonts.
        /// </summary>
        protected LOGFONT UpdateLOGFONTForMultiSelectedComponent(LOGFONT comLgFont, LOGFONT individualLgFont)
        {
            // The copy is made before the null test, so the returned object is a new instance
            // rather than comLgFont itself.
            LOGFONT newLgFont = new LOGFONT(comLgFont);

            if (comLgFont != null)
            {
                if (comLgFont.lfFaceName != individualLgFont.lfFaceName)
                    newLgFont.lfFaceName = string.Empty;

                if (comLgFont.lfHeight != individualLgFont.lfHeight)
                    newLgFont.lfHeight = 0;

                if (comLgFont.lfCharSet != individualLgFont.lfCharSet)
                    newLgFont.lfCharSet = 0;

                // Italic and weight are cleared together when either one differs, so comparing a
                // bold upright font with a regular upright font loses both values.
                if (comLgFont.lfItalic != individualLgFont.lfItalic || comLgFont.lfWeight != individualLgFont.lfWeight)
                {
                    newLgFont.lfItalic = 0;
                    newLgFont.lfWeight = 0;
                }
            }
            else
            {
                // With no comparison font, the result is filled from the system default font
                // through Font.ToLogFont.
                SystemFonts.DefaultFont.ToLogFont(newLgFont);
            }

            return newLgFont;
        }
    }
}

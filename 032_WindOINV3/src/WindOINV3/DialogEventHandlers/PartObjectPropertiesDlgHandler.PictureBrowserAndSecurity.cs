/*
 * Lets the user pick the picture or standard image for the part object whose properties the dialog
 * is editing, and works out display and input security for group components. CallBrowserClick
 * branches on the view tab's radio buttons: the picture branch goes through the shared
 * PictureManager dialog, and the standard branch goes through a view browser and
 * RepresentationManager. Either way the choice is written into newPartLabelCDC and the matching
 * m_…PictureID or m_StandardImageID field, and then the size ranges are reset.
 * SetDisplayAndInputSecurity takes a reference security pair from the group's children and
 * compares the other children against it through the shared isSameDisplaySecurity and
 * isSameInputSecurity flags.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WindOINV3.DialogManager;
using WindOINV3.Global;
using WindOINV3.CDC;
using WindOINV3.ProjectDB;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.PictureManager;
using WindOINV3.RepManager;
using WindOINV3.Drawing.DrawObjects;
using WindOINV3.Common;

namespace WindOINV3.DialogEventHandlers
{
    public partial class PartObjectPropertiesDlgHandler
    {
        #region Fields 

        protected static string storeSecuritySettingsTopDevice = string.Empty;

        protected void CallBrowserClick()
        {
            // Both image branches read from newPartLabelCDC, and if neither radio button is
            // checked, the method only repaints the icon and resets the ranges.
            if (viewPropertiesTabPage.rdoPicture.Checked)
            {
                // The picture manager is told the active screen's type and number before its
                // dialog opens, so it has them while the user browses.
                PictureManager.PictureManager.Default.ActiveScreenType =
                    WNVManager.Default.ActiveScreen.GetComponent().Type;
                PictureManager.PictureManager.Default.ActiveScreenNumber =
                    WNVManager.Default.ActiveScreen.GetComponent().Number;

                // ImageState chooses the state being edited, and that state's current image ID is
                // passed in as the initial selection.
                if (PictureManager.PictureManager.Default.InvokePictureManagerDlg(
                    true, false, ImageState ? newPartLabelCDC.ONImageID : newPartLabelCDC.OFFImageID)
                    == DialogResult.OK)
                {
                    if (ImageState)
                    {
                        m_OnPictureID = newPartLabelCDC.ONImageID = PictureManager.PictureManager.Default.PictureBrowserCDC.SelectedPictureID;
                        newPartLabelCDC.OnPicturePath = PictureManager.PictureManager.Default.PictureBrowserCDC.SelectedPictureName;
                        newPartLabelCDC.OnPictureLibPath =
                            PictureManager.PictureManager.Default.PictureBrowserCDC.LastSelectedBookName;
                    }
                    else
                    {
                        m_OffPictureID = newPartLabelCDC.OFFImageID = PictureManager.PictureManager.Default.PictureBrowserCDC.SelectedPictureID;
                        newPartLabelCDC.OffPicturePath = PictureManager.PictureManager.Default.PictureBrowserCDC.SelectedPictureName;
                        newPartLabelCDC.OffPictureLibPath = PictureManager.PictureManager.Default.PictureBrowserCDC.LastSelectedBookName;
                        // changeWidthAndHeight is false only while the numeric size boxes are
                        // filled from the new OFF picture, and it is true again afterwards.
                        changeWidthAndHeight = false;
                        SetWidthAndHeightInNumericUpDown(m_OffPictureID);
                        changeWidthAndHeight = true;
                    }
                    // This runs for both the ON and OFF states, using the ID just chosen in the
                    // picture browser.
                    SetOnOffPicture(PictureManager.PictureManager.Default.PictureBrowserCDC.SelectedPictureID);
                }
            }
            else if (viewPropertiesTabPage.rdoStandard.Checked)
            {
                ViewBrowserCDC viewBrowserCDC = new ViewBrowserCDC(newPartLabelCDC);
                RepresentationManager.Default.UpdatePartImageNameInCDC(viewBrowserCDC, eModel.NONE);
                // Result is read right after construction, so the browser has already finished by
                // the time the handler object exists.
                ViewBrowserDlgHandler viewDE = new ViewBrowserDlgHandler(viewBrowserCDC, "", eModel.RP2);

                if (viewDE.Result == DialogResult.OK)
                {
                    // A standard image uses a single ID for both states, so if either ID changed,
                    // both are set to the browser's OFF ID together with its start and end points,
                    // and the representation is rebuilt from them.
                    if (newPartLabelCDC.OFFImageID != viewBrowserCDC.OFFImageID
                        || newPartLabelCDC.ONImageID != viewBrowserCDC.ONImageID)
                    {
                        m_StandardImageID = newPartLabelCDC.ONImageID = newPartLabelCDC.OFFImageID =viewBrowserCDC.OFFImageID;
                        newPartLabelCDC.ptStart = viewBrowserCDC.ptStart;
                        newPartLabelCDC.ptEnd = viewBrowserCDC.ptEnd;
                        RepresentationManager.Default.SetupRepresentationForCommonViewPropertyPage
                            (newPartLabelCDC, eModel.NONE);
                    }
                    PartObjectOnOffImageData newOnOffImageData = new PartObjectOnOffImageData();
                    // For these five shape entity types the size boxes are set one larger than the
                    // representation's default size. For example, a default of 40 by 30 becomes 41
                    // by 31.
                    if (newPartLabelCDC.EntityType == eEntityType.Shape_Par 
                        || newPartLabelCDC.EntityType == eEntityType.Shape_Sql
                        || newPartLabelCDC.EntityType == eEntityType.Shape_Language
                        || newPartLabelCDC.EntityType == eEntityType.Shape_Macro
                        || newPartLabelCDC.EntityType == eEntityType.Shape_Document)
                    {
                        viewPropertiesTabPage.ipSizeW.Value =
                            RepresentationManager.Default.CurrentRepOnCommonViewPropertyPage.DefaultSize.Width + 1;
                        viewPropertiesTabPage.ipSizeH.Value =
                            RepresentationManager.Default.CurrentRepOnCommonViewPropertyPage.DefaultSize.Height + 1;
                    }

                    #region Image List
                    //imageList size is effected by a ratio for such images
                    System.Drawing.Size imgSize = new System.Drawing.Size();
                    imgSize.Width =
                        RepresentationManager.Default.CurrentRepOnCommonViewPropertyPage.DefaultSize.Width;
                    imgSize.Height =
                        RepresentationManager.Default.CurrentRepOnCommonViewPropertyPage.DefaultSize.Height;
                    // The default size is scaled by a ratio so that large images fit the image
                    // list, and the int cast truncates the result. For example, a width of 250
                    // with a ratio of 0.4 gives 100, and 0.39 would give 97.
                    double ratio = Helper.GetAspectRatioToFitBiggerImagesInImageList(imgSize);

                    int imageWidth = (int)(imgSize.Width * ratio);
                    int imageHeight = (int)(imgSize.Height * ratio);


                    System.Windows.Forms.ImageList newImgList = new System.Windows.Forms.ImageList();
                    newImgList.ImageSize =
                        new System.Drawing.Size(imageWidth, imageHeight);
                    
                    #endregion

                    newOnOffImageData.m_ImageListOfOnState = newImgList;
                    
                    // The new ON/OFF image data is stored in the browser CDC under its current
                    // appearance style, replacing any entry already there.
                    viewBrowserCDC.AppearenceStyleToImageData[viewBrowserCDC.CurrentAppearanceStyleVB] = newOnOffImageData;
                }
            }
            viewPropertiesTabPage.pBoxIcon.Invalidate();
            // The nested condition comes down to this: the first selected component is a
            // DrawGroupComponent and the entity type is one of the five shape types.
            // SelectedComponents must contain at least one item, because element 0 is read
            // unconditionally.
            if ((WNVManager.Default.ActiveScreen.SelectedComponents[0] is DrawGroupComponent) &&
                (newPartLabelCDC.EntityType == eEntityType.Shape_Par ||
                (WNVManager.Default.ActiveScreen.SelectedComponents[0] is DrawGroupComponent) &&
                (newPartLabelCDC.EntityType == eEntityType.Shape_Sql ||
                (WNVManager.Default.ActiveScreen.SelectedComponents[0] is DrawGroupComponent) &&
                (newPartLabelCDC.EntityType == eEntityType.Shape_Language ||
                (WNVManager.Default.ActiveScreen.SelectedComponents[0] is DrawGroupComponent) &&
                (newPartLabelCDC.EntityType == eEntityType.Shape_Macro ||
                
                (WNVManager.Default.ActiveScreen.SelectedComponents[0] is DrawGroupComponent) &&
                (newPartLabelCDC.EntityType == eEntityType.Shape_Document))))))
            {
                SetRangesForComplexComponentFromIni();
            }
            else
            {
                SetProperRanges();
            }
        }
        /// <summary>
        /// This only does anything for a GroupComponent. The reference values come from the first
        /// child that is not one of the five display types (alarm list, alarm log, video, data log,
        /// line chart), and they stay 0 if there is no such child. A data log child only sets the
        /// flag if it comes before that reference child. Every later child, whatever its type, goes
        /// to Helper with the reference values, and the shared same-security flags are passed by
        /// ref. Each child is cast to PartObjectComponent and its partDataCDC to PartLabelCDC, so a
        /// child of any other type throws InvalidCastException.
        /// </summary>
        protected void SetDisplayAndInputSecurity(IComponent selectedComponent, PartLabelCDC newPartLabelCDC)
        {
            // If all components inside a given group component have the same input and display security setting,
            // then that value is initialized on the common dialog representation. Otherwise default value is set on
            // dialog representation and also Common dialog for security level component combos are enabled.
            int storedDisplaySecurity = 0, storedInputSecurity = 0;
            bool isFirstTime = true;
            bool isDataLogDisplayComponent = false;
            if (selectedComponent is GroupComponent)
            {
                foreach (IComponent component in (selectedComponent as GroupComponent).ComponentList)
                {
                    if (isFirstTime)
                    {
                        if (!(component is AlarmListDisplayComponent) && !(component is AlarmLogDisplayComponent)
                            && !(component is VideoDisplayComponent) && !(component is DataLogDisplayComponent)
                            && !(component is LineChartComponent))
                        {
                            storedDisplaySecurity =
                                ((PartObjectComponent)component).partDataCDC.DisplaySecurity;
                            storedInputSecurity =
                               ((PartObjectComponent)component).partDataCDC.InputSecurity;
                            isFirstTime = false;
                        }
                        else
                        {
                            new PartLabelCDC((PartLabelCDC)((PartObjectComponent)component).partDataCDC);
                            if (component is DataLogDisplayComponent)
                            {
                                isDataLogDisplayComponent = true;
                            }
                        }
                    }
                    else
                    {
                        PartLabelCDC tempPartLabelCDC = new PartLabelCDC((PartLabelCDC)((PartObjectComponent)component).partDataCDC);
                        Helper.UpadatePartLableCDCForSecurity(storedDisplaySecurity, storedInputSecurity,
                                                              ref isSameDisplaySecurity, ref isSameInputSecurity, true, tempPartLabelCDC);
                    }
                }
                // When the flag is set, InputSecurity is left as it was. The same flag is also
                // passed as Helper's boolean argument.
                if (!isDataLogDisplayComponent)
                {
                    newPartLabelCDC.InputSecurity = storedInputSecurity;
                }
                Helper.UpadatePartLableCDCForSecurity(storedDisplaySecurity, storedInputSecurity,
                                               ref isSameDisplaySecurity, ref isSameInputSecurity, isDataLogDisplayComponent, newPartLabelCDC);
            }
        }

        #endregion

    }
}

/*
 * Shows a modal preview of the active screen as a bitmap, lets the user save it at a chosen color
 * depth, and has a lamp button that re-renders the capture with components in their ON or OFF
 * image state. The constructor runs Init, which builds the dialog through the factory, wires its
 * events, sizes it and then blocks in ShowDialog; the Load event renders the first capture.
 * GetScreenCapture temporarily clears selection, grid, scroll, zoom and display flags on the
 * active screen and its overlay screens, paints into an offscreen bitmap, and then puts them back.
 * The saved values live in three stacks shared by the Set and Restore methods, so restores must
 * run in exact reverse order of the sets.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using WindLDR;
using WindOINV3.DialogManager;
using WindOINV3.Common.Factory;
using WindOINV3.PictureManager;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.Drawing;
using WindOINV4.WindLDRManager;

namespace WindOINV3.DialogEventHandlers
{
  internal class PreviewDlgHandler
  {
    /// <summary>
    /// Each description|pattern pair is one filter entry; SaveFileDialog.FilterIndex is 1-based, so
    /// entries 1 to 4 match the switch cases in btnCopy_Click.
    /// </summary>
    const string SAVE_IMAGE_FILTER = "Monochrome Bitmap (*.bmp)|*.bmp|16 Color Bitmap (*.bmp)|*.bmp|256 Color Bitmap  (*.bmp)|*.bmp|24-bit Bitmap (*.bmp)|*.bmp";
    

    private PreviewDialog previewDialog = new PreviewDialog();
    /// <summary>
    /// Lamp toggle state; it starts false, so the first capture uses the OFF image.
    /// </summary>
    private bool onState;
    private Image lampON;
    private Image lampOFF;
    /// <summary>
    /// Set true on Load and false after any lamp click, and passed to every component set/restore
    /// call in the entity manager.
    /// </summary>
    bool isNeededToApplyStateOfLamp = true;
    /// <summary>
    /// All three stacks are recreated on each capture; onOFFStack is filled per component by the
    /// entity manager and drained again in reverse.
    /// </summary>
    Stack<CDC.eImage> onOFFStack;
    /// <summary>
    /// Holds eleven display flags per screen processed, base screen first and then each overlay.
    /// </summary>
    Stack<bool> racCDCStack;
    /// <summary>
    /// One zoom value per screen processed.
    /// </summary>
    Stack<float> scaleZoomStack;

    public PreviewDlgHandler()
    {
      Init();
    }

    public PreviewDialog PreviewDialog { get { return previewDialog; } set { previewDialog = value; } }

    #region [ Private Functions ]
    private void Init()
    {
      // DialogType must be set before CreateDialog, because the factory builds whichever type was
      // selected last.
      DialogFactory.Default.DialogType = WNVOI3Dialogs.PreviewDialog;
      // Create Dialog Object
      previewDialog = (PreviewDialog)DialogFactory.Default.CreateDialog();
      // Update Text
      WindLDR.Globals.ResourceManagement.MultiLanguage.Default.UpdateStrings(previewDialog);

      // Subscribe Events
      SubscribeEvents();

      // Load Dialog Information
      LoadDialogInformation();

      previewDialog.StartPosition = FormStartPosition.CenterScreen;
      // Modal call: the constructor returns only after the dialog closes, and the events were
      // subscribed beforehand so Load reaches previewDialog_Load.
      previewDialog.ShowDialog();
    }

    private void SubscribeEvents()
    {
      previewDialog.Load += new EventHandler(previewDialog_Load);
      previewDialog.btnCopy.Click += new EventHandler(btnCopy_Click);
      previewDialog.btnLamp.Click += new EventHandler(btnLamp_Click);
    }

    void previewDialog_Load(object sender, EventArgs e)
    {
      isNeededToApplyStateOfLamp = true;
      previewDialog.previewPictureBox.Image = (Image)GetScreenCapture(WNVManager.Default.ActiveScreen);
    }
    private void LoadDialogInformation()
    {
      previewDialog.Text = string.Empty;
      previewDialog.previewPictureBox.BackColor = Color.Black;
      // The picture box takes the size of the draw site's grid rectangle, while the capture bitmap
      // takes the screen component's size.
      previewDialog.previewPictureBox.Size = new Size(WNVManager.Default.ActiveScreen.DrawSite.GridRect.Width, WNVManager.Default.ActiveScreen.DrawSite.GridRect.Height);

      // Adds fixed margins for the border and title bar; for example, a picture box with Right 640
      // and Bottom 480 gives a 658 by 520 dialog.
      previewDialog.Size = new Size(previewDialog.previewPictureBox.Right + 18, (previewDialog.previewPictureBox.Bottom + 40));
      // Right-aligns Copy 5 pixels inside the picture box's right edge, 5 pixels below the lamp
      // button's top.
      previewDialog.btnCopy.Location = new Point((previewDialog.previewPictureBox.Right- previewDialog.btnCopy.Width-5), previewDialog.btnLamp.Location.Y+5);
      previewDialog.btnLamp.TabStop = false;
      previewDialog.btnCopy.TabStop = false;
      previewDialog.FormBorderStyle = FormBorderStyle.FixedDialog;

      // The lamp button's DisabledImage serves as the ON icon and its normal Image as the OFF
      // icon; btnLamp_Click swaps Image between them.
      lampON = previewDialog.btnLamp.DisabledImage;
      lampOFF = previewDialog.btnLamp.Image;
    }

    void btnCopy_Click(object sender, EventArgs e)
    {
      FileDialog saveDlg = new SaveFileDialog();
      saveDlg.RestoreDirectory = true;
      saveDlg.Filter = SAVE_IMAGE_FILTER;
      // Preselects the 256 color entry.
      saveDlg.FilterIndex = 3;

      if (saveDlg.ShowDialog() == DialogResult.OK)
      {
        string strPath = saveDlg.FileName;
        // The capture is first brought to 24bpp, the source format the indexed conversions below
        // expect.
        Bitmap tempBMP = BitmapConverter.Convert32bppTo24bpp(previewDialog.previewPictureBox.Image as Bitmap, false);

        // Index 1 gives 1bpp, 2 gives 4bpp, 3 gives 8bpp, and 4 falls to the default and saves the
        // 24bpp bitmap as is.
        switch (saveDlg.FilterIndex)
        {
          case 1:
            {
              tempBMP = BitmapConverter.ConvertIndexFormatFrom24bppFormat(tempBMP, PixelFormat.Format1bppIndexed, true);
              tempBMP.Save(strPath, ImageFormat.Bmp);
              break;
            }
          case 2:
            {
              tempBMP = BitmapConverter.ConvertIndexFormatFrom24bppFormat(tempBMP, PixelFormat.Format4bppIndexed, true);
              tempBMP.Save(strPath, ImageFormat.Bmp);
              break;
            }
          case 3:
            {
              tempBMP = BitmapConverter.ConvertIndexFormatFrom24bppFormat(tempBMP, PixelFormat.Format8bppIndexed, true);
              tempBMP.Save(strPath, ImageFormat.Bmp);
              break;
            }
          default:
            {
              tempBMP.Save(strPath, ImageFormat.Bmp);
              break;
            }
        }
        // Only the file copy is disposed; the picture box keeps its own image.
        tempBMP.Dispose();
      }
    }
    void btnLamp_Click(object sender, EventArgs e)
    {
      onState = !onState;
      if (onState) previewDialog.btnLamp.Image = lampON;
      else previewDialog.btnLamp.Image = lampOFF;

      // Cleared before recapturing, so this and every later capture pass false to the component
      // calls.
      isNeededToApplyStateOfLamp = false;
      // The old image is disposed only after the picture box holds the new one, so the box never
      // shows a disposed image.
      Image oldImage = previewDialog.previewPictureBox.Image;
      previewDialog.previewPictureBox.Image = (Image)GetScreenCapture(WNVManager.Default.ActiveScreen);
      if (oldImage != null) oldImage.Dispose();
    }

    private Bitmap GetScreenCapture(DrawScreen screen)
    {
      // Selected components are deselected so selection markers are left out of the snapshot;
      // their indexes are kept to reselect them afterwards.
      List<int> selectedComponentIndexList = new List<int>();

      for (int i = 0; i < screen.Components.Count; i++)
      {
        if (screen.Components[i].IsSelected)
        {
          screen.Components[i].SetSelected(false);
          selectedComponentIndexList.Add(i);
        }
      }
      Point origin;
      origin = screen.DrawSite.AutoScrollPosition;
      bool isGridVisible;
      isGridVisible = screen.DrawSite.ShowGrid;
      onOFFStack = new Stack<CDC.eImage>();
      racCDCStack = new Stack<bool>();
      scaleZoomStack = new Stack<float>();
      // Maps the lamp toggle to the image state applied to every component.
      CDC.eImage onOffButtonImage = onState == true ? CDC.eImage.E_ON_IMAGE : CDC.eImage.E_OFF_IMAGE;

      // Base screen first, then overlays; the restore calls further down run in the opposite order
      // to match the stacks' last-in-first-out popping.
      SetONOFFStateForScreen(screen, onOffButtonImage);
      SetONOFFStateForOverlayScreens(screen, onOffButtonImage);

      // Default settings for Preview screen snapshot.
      screen.DrawSite.IsResetScroll = true;
      screen.DrawSite.ShowGrid = false;

      Bitmap bmp;
      bmp = new Bitmap(screen.GetComponent().Width, screen.GetComponent().Height);
      // Fixes the capture at 90 DPI whatever the display setting.
      bmp.SetResolution(90.0f, 90.0f);
      Graphics g;
      g = Graphics.FromImage(bmp);
      // Background, popup title bar and grid are drawn first so the components painted below sit
      // on top of them.
      screen.DrawSite.DrawBackGround(g, false);
      screen.DrawSite.DrawPopupScreenTitleBar(g);
      screen.DrawSite.DrawGrid(g);

      // Update On/Off state of computer screen components.
      WNVScreenEntityManager.Default.UpdateScreenComponents(screen);
      screen.Screen_Paint(new PaintEventArgs(g, new Rectangle(0, 0, screen.GetComponent().Width, screen.GetComponent().Height)), false);

      // The Graphics is released before the screen state is restored and the bitmap copied.
      g.Dispose();

      // Reset to original state.
      foreach (int ndx in selectedComponentIndexList)
      {
        screen.Components[ndx].SetSelected(true);
      }
      screen.DrawSite.IsResetScroll = false;
      screen.DrawSite.ShowGrid = isGridVisible;

      RestoreONOFFStateForOverlayScreens(screen);
      RestoreONOFFStateForScreen(screen);

      // Returns a copy made through a GDI bitmap handle. The handle and bmp are released here.
      IntPtr hBitmap = bmp.GetHbitmap();
      Bitmap result = Image.FromHbitmap(hBitmap);
      GlobalLibrary.WNVGlobalHelper.Win32.DeleteObject(hBitmap);
      bmp.Dispose();
      return result;
    }

    private void SetONOFFStateForOverlayScreens(DrawScreen screen, CDC.eImage onOffButtonImage)
    {
      // Assumes the screen's component is a ScreenPropertyComponent; the `as` cast gives null
      // otherwise, and reading OverlayScreenList would then throw.
      ScreenPropertyComponent component = screen.GetComponent() as ScreenPropertyComponent;
      if (component.OverlayScreenList.Count > 0)
      {
        for (int i = 0; i < component.OverlayScreenList.Count; i++)
        {
          OverlayScreens os = component.OverlayScreenList[i];
          // An overlay whose screen cannot be found is skipped; the restore pass uses the same
          // lookup, so pushes and pops stay balanced only while both lookups agree.
          DrawScreen tempScreen = WNVScreenEntityManager.Default.GetScreen(os.ScreenNo, "Base Screen");
          if (tempScreen != null)
          {
            SetONOFFStateForScreen(tempScreen, onOffButtonImage);
          }
        }
      }
    }

    private void SetONOFFStateForScreen(DrawScreen screen, CDC.eImage onOffButtonImage)
    {

      // Store the state of various variables.
      // this influences ON/OFF states of buttons
      racCDCStack.Push(screen.DrawSite.DrawObject.raccdc.ShowPartName);
      racCDCStack.Push(screen.DrawSite.DrawObject.raccdc.ShowDeviceName);
      racCDCStack.Push(screen.DrawSite.DrawObject.raccdc.ShowTriggerCondition);
      racCDCStack.Push(screen.DrawSite.DrawObject.raccdc.DrawCommandObject);
      racCDCStack.Push(screen.DrawSite.DrawObject.raccdc.ShowPopupScreenFrame);
      racCDCStack.Push(screen.DrawSite.DrawObject.raccdc.ShowPopupScreenNo);
      racCDCStack.Push(screen.DrawSite.DrawObject.raccdc.ShowPopupScreenPartName);
      racCDCStack.Push(screen.DrawSite.DrawObject.raccdc.IsFrontLayerSelected);
      racCDCStack.Push(screen.DrawSite.DrawObject.raccdc.ShowSecurityGrpDisplay);
      racCDCStack.Push(screen.DrawSite.DrawObject.raccdc.ShowSecurityGrpInput);
      racCDCStack.Push(screen.DrawSite.DrawObject.raccdc.ShowGridLine);

      // Set these values for the preview -
      // this influences ON/OFF states of buttons
      screen.DrawSite.DrawObject.raccdc.ShowPartName = false;
      screen.DrawSite.DrawObject.raccdc.ShowDeviceName = false;
      screen.DrawSite.DrawObject.raccdc.ShowTriggerCondition = false;
      screen.DrawSite.DrawObject.raccdc.DrawCommandObject = false;
      screen.DrawSite.DrawObject.raccdc.ShowPopupScreenFrame = false;
      screen.DrawSite.DrawObject.raccdc.ShowPopupScreenNo = false;
      screen.DrawSite.DrawObject.raccdc.ShowPopupScreenPartName = false;
      // The only flag forced to true rather than false for the preview.
      screen.DrawSite.DrawObject.raccdc.IsFrontLayerSelected = true;
      screen.DrawSite.DrawObject.raccdc.ShowSecurityGrpDisplay = false;
      screen.DrawSite.DrawObject.raccdc.ShowSecurityGrpInput = false;
      screen.DrawSite.DrawObject.raccdc.ShowGridLine = false;


      scaleZoomStack.Push(screen.DrawSite.ScaleZoom);
      // The current zoom is saved before the capture is drawn at 1.0.
      screen.DrawSite.ResetScaleZoom(1.0f);

      for (int i = 0; i < screen.Components.Count; i++)
      {
        // onOFFStack is passed by ref to every component call, so per-component state builds up
        // across the base screen and its overlays in one stack.
        WNVScreenEntityManager.Default.SetONOFFStateForComponent(screen.Components[i], onOffButtonImage, isNeededToApplyStateOfLamp, true, ref onOFFStack);
      }
    }

    private void RestoreONOFFStateForOverlayScreens(DrawScreen screen)
    {
      ScreenPropertyComponent component = screen.GetComponent() as ScreenPropertyComponent;
      if (component.OverlayScreenList.Count > 0)
      {
        // Walks overlays from last to first so the most recently pushed overlay is restored first.
        for (int i = component.OverlayScreenList.Count - 1; i >= 0; i--)
        {
          OverlayScreens os = component.OverlayScreenList[i];
          DrawScreen tempScreen = WNVScreenEntityManager.Default.GetScreen(os.ScreenNo, "Base Screen");
          if (tempScreen != null)
          {
            RestoreONOFFStateForScreen(tempScreen);
          }
        }
      }
    }
    private void RestoreONOFFStateForScreen(DrawScreen screen)
    {
      // Restore variable values to remember last state.
      screen.DrawSite.DrawObject.raccdc.ShowGridLine = racCDCStack.Pop();
      screen.DrawSite.DrawObject.raccdc.ShowSecurityGrpInput = racCDCStack.Pop();
      screen.DrawSite.DrawObject.raccdc.ShowSecurityGrpDisplay = racCDCStack.Pop();
      screen.DrawSite.DrawObject.raccdc.IsFrontLayerSelected = racCDCStack.Pop();
      screen.DrawSite.DrawObject.raccdc.ShowPopupScreenPartName = racCDCStack.Pop();
      screen.DrawSite.DrawObject.raccdc.ShowPopupScreenNo = racCDCStack.Pop();
      screen.DrawSite.DrawObject.raccdc.ShowPopupScreenFrame = racCDCStack.Pop();
      screen.DrawSite.DrawObject.raccdc.DrawCommandObject = racCDCStack.Pop();
      screen.DrawSite.DrawObject.raccdc.ShowTriggerCondition = racCDCStack.Pop();
      screen.DrawSite.DrawObject.raccdc.ShowDeviceName = racCDCStack.Pop();
      screen.DrawSite.DrawObject.raccdc.ShowPartName = racCDCStack.Pop();

      // Restores this screen's zoom from the value pushed in SetONOFFStateForScreen.
      screen.DrawSite.ResetScaleZoom(scaleZoomStack.Pop());

      // Components are restored from last to first to mirror the order their states were pushed
      // onto onOFFStack.
      for (int i = screen.Components.Count - 1; i >= 0; i--)
      {
        WNVScreenEntityManager.Default.RestoreONOFFStateForComponent(screen.Components[i], isNeededToApplyStateOfLamp, ref onOFFStack);
      }
    }
    #endregion [ Private Functions ]
  }
}

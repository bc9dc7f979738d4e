/*
 * Builds a preview bitmap of the configured module layout and shows it in a picture box that can
 * be copied to the clipboard. Load sizes the canvas first with GetImageWidth and GetImageHeight,
 * which scale images the same way DrawModule does. It then draws each row left to right, stacks
 * the rows with connector lines between them, and finally places the cartridges. DrawModule
 * records the connector and cartridge slot points in shared fields, and DrawCartridgeImage reads
 * those slot fields, so the cartridges must be drawn after every module. Closing the form disposes
 * the bitmap.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.CommonInterfaces;
using System.Drawing;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;

namespace WINDLDR
{
    public partial class ExpansionModuleEditorPreview : Form
    {
        /// <summary>
        /// Every module image is scaled to this pixel height, and both the canvas size and the
        /// drawing positions depend on it. It is 300 for the two named CPUs and 200 otherwise,
        /// which gives a cartridge height of 86 (200 × 0.43).
        /// </summary>
        protected int ModuleHeight => detailedCPUName == "FT2A Touch"
                                   ? 300
                                   : detailedCPUName == "FT1J"
                                       ? 300
                                       : 200;
        /// <summary>
        /// Get the height of the cartridge, for other CPUs it is 0.43 of module height
        /// </summary>
        protected int CartridgeHeight => detailedCPUName == "FT2A Touch"
                                    ? 93
                                    : detailedCPUName == "FT1J"
                                        ? 136
                                        : (int)Math.Round(ModuleHeight * 0.43, MidpointRounding.AwayFromZero);

        /// <summary>
        /// Used as the form's MinimumSize in the constructor. The 600x400 default matches the
        /// designer value.
        /// </summary>
        protected Size FormSize => detailedCPUName == "FT2A Touch"
                                    ? new Size(600, 600)
                                    : detailedCPUName == "FT1J"
                                        ? new Size(600, 600)
                                        : new Size(600, 400);

        /// <summary>
        /// Each inner list is one row, drawn left to right. Rows are stacked top to bottom.
        /// </summary>
        List<List<IFC6AExpansionModule>> listOfConfiguredModules;
        /// <summary>
        /// The entry at index k goes into slot k + 1, and null entries are skipped. Only slots 1 to
        /// 3 are drawn.
        /// </summary>
        List<IFC6AExpansionModule> listOfConfiguredCartriges;
        protected string detailedCPUName;
        /// <summary>
        /// Holds the bottom-centre point of the last connection module drawn. It is not reset per
        /// row, so a row without a connection module keeps the value from an earlier row.
        /// </summary>
        Point BottomConnector = new Point(0, 0);
        /// <summary>
        /// A value of (0,0) means no drawn module provided this slot, and DrawCartridgeImage skips
        /// the slot in that case. A later module of a matching type overwrites the point.
        /// </summary>
        Point CartridgeSlot1 = new Point(0, 0);
        Point CartridgeSlot2 = new Point(0, 0);
        Point CartridgeSlot3 = new Point(0, 0);
        /// <summary>
        /// Vertical gap between rows. DrawConnector's two 25-pixel vertical legs fill it exactly.
        /// </summary>
        const int ConnectorHeight = 50;
        const int ImageMargin = 10;

        public ExpansionModuleEditorPreview(string detailedCPUName, List<List<IFC6AExpansionModule>> listOfConfiguredModules, List<IFC6AExpansionModule> listOfConfiguredCartriges)
        {
            // UpdateStrings runs after InitializeComponent so that the controls it acts on already
            // exist.
            InitializeComponent();
            MultiLanguage.Default.UpdateStrings(this);

            this.listOfConfiguredModules = listOfConfiguredModules;
            this.listOfConfiguredCartriges = listOfConfiguredCartriges;
            // Must be assigned before MinimumSize is set below, because FormSize reads
            // detailedCPUName.
            this.detailedCPUName = detailedCPUName;

            //Refresh the components to fix the problem of remained artifact
            Scroll += (object sender, ScrollEventArgs e) =>
            {
                Refresh();
            };

            MouseWheel += (object sender, MouseEventArgs e) =>
            {
                Refresh();
            };

            MinimumSize = FormSize;
        }

        void ExpansionModuleEditorPreview_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The image is the bitmap created in Load.
            pictureModuleImage.Image.Dispose();
        }

        void ExpansionModuleEditorPreview_Load(object sender, EventArgs e)
        {
            // Repositions the button against the right edge, because the client area may have
            // grown from the designer layout once MinimumSize was raised.
            btnCopy.Location = new Point(ClientSize.Width - btnCopy.Width - 13, 13);

            // With two rows at ModuleHeight 200, the canvas height is 2×200 + 1×50 + 2×10 = 470.
            Bitmap Source = new Bitmap(GetImageWidth(), GetImageHeight());
            Point DrawPos = new Point(ImageMargin, ImageMargin);
            Point previousModuleBottomConnector = new Point(0, 0);

            using (Graphics G = Graphics.FromImage(Source))
            {
                G.Clear(Color.White);

                using (Pen ConnectorPen = new Pen(Color.Black, 3))
                {
                    for (int y = 0; y < listOfConfiguredModules.Count; y++)
                    {
                        foreach (IFC6AExpansionModule moduleItem in listOfConfiguredModules[y])
                            DrawPos = DrawModule(G, DrawPos, moduleItem);
                        // The first row has no row above it. For each later row, a line runs from
                        // the previous row's connector point to this row's top edge, at the X of
                        // the current BottomConnector. DrawPos.Y is still this row's top because
                        // DrawModule only moves X.
                        if (y != 0)
                            DrawConnector(G, ConnectorPen, previousModuleBottomConnector, new Point(BottomConnector.X, DrawPos.Y));
                        previousModuleBottomConnector = BottomConnector;
                        // The next row starts back at the left margin, one module height plus one
                        // connector gap lower.
                        DrawPos = new Point(ImageMargin, DrawPos.Y + ModuleHeight + ConnectorHeight);
                    }
                }
                // Cartridges are drawn last so that the slot points reflect every module that has
                // been drawn.
                for (int k = 0; k < listOfConfiguredCartriges.Count; k++)
                    if (listOfConfiguredCartriges[k] != null)
                        DrawCartridgeImage(G, k + 1, listOfConfiguredCartriges[k]);
            }

            // The picture box takes the bitmap's full size, and the form's AutoScroll handles any
            // overflow.
            pictureModuleImage.Height = Source.Height;
            pictureModuleImage.Width = Source.Width;
            pictureModuleImage.Image = Source;
        }

        void btnCopy_Click(object sender, EventArgs e)
        {
            Clipboard.SetImage(pictureModuleImage.Image);
        }

        void ExpansionModuleEditorPreview_Shown(object sender, EventArgs e)
        {
            //This is to adjust the screen size after the screen is shown otherwise it tends to refresh the screen while closing it
            AutoScrollPosition = new Point(0, 0);
        }

        /// <summary>
        /// Scales the module image to ModuleHeight while keeping its aspect ratio, draws it at
        /// drawPos, and records connector and slot points for the module types that have them. It
        /// returns the position moved right by the drawn width. A module without an image leaves
        /// the position unchanged.
        /// </summary>
        Point DrawModule(Graphics canvas, Point drawPos, IFC6AExpansionModule module)
        {
            Image moduleImage = GetImage(module);
            if (moduleImage == null)
                return drawPos;

            // For example, a 400x250 image with ModuleHeight 200 gives a factor of 0.8, which
            // draws it at 320x200.
            double adjustmentFactor = ModuleHeight / (double)moduleImage.Height;
            int ImageHeight = (int)Math.Round(moduleImage.Height * adjustmentFactor, MidpointRounding.AwayFromZero);
            int ImageWidth = (int)Math.Round(moduleImage.Width * adjustmentFactor, MidpointRounding.AwayFromZero);

            canvas.DrawImage(moduleImage, drawPos.X, drawPos.Y, ImageWidth, ImageHeight);

            if (module is FC6AConnectionModule)
            {
                BottomConnector = new Point(drawPos.X + (ImageWidth / 2), drawPos.Y + ImageHeight);
            }

            if (module is FC6AHMIModule)
            {
                // Slot offsets are in source-image pixels and are scaled by the same factor. With
                // a factor of 0.8, the offset 105 becomes 84.
                CartridgeSlot3 = new Point(drawPos.X + (int)Math.Round(6 * adjustmentFactor, MidpointRounding.AwayFromZero), drawPos.Y + (int)Math.Round(105 * adjustmentFactor, MidpointRounding.AwayFromZero));
            }

            if (module is FC6ACartridgeBaseModule)
            {
                CartridgeSlot1 = new Point(drawPos.X + (int)Math.Round(13 * adjustmentFactor, MidpointRounding.AwayFromZero), drawPos.Y + (int)Math.Round(8 * adjustmentFactor, MidpointRounding.AwayFromZero));
                CartridgeSlot2 = new Point(drawPos.X + (int)Math.Round(13 * adjustmentFactor, MidpointRounding.AwayFromZero), drawPos.Y + (int)Math.Round(108 * adjustmentFactor, MidpointRounding.AwayFromZero));
            }

            if (module is FC6ACPUModule)
            {
                if (detailedCPUName == "FT2A Touch")
                {
                    CartridgeSlot1 = new Point(drawPos.X + (int)Math.Round(251 * adjustmentFactor, MidpointRounding.AwayFromZero), drawPos.Y + (int)Math.Round(91 * adjustmentFactor, MidpointRounding.AwayFromZero));
                    CartridgeSlot2 = new Point(drawPos.X + (int)Math.Round(336 * adjustmentFactor, MidpointRounding.AwayFromZero), drawPos.Y + (int)Math.Round(91 * adjustmentFactor, MidpointRounding.AwayFromZero));
                }
                else if (detailedCPUName == "FT1J")
                {
                    CartridgeSlot1 = new Point(drawPos.X + (int)Math.Round(184 * adjustmentFactor, MidpointRounding.AwayFromZero), drawPos.Y + (int)Math.Round(33 * adjustmentFactor, MidpointRounding.AwayFromZero));
                    CartridgeSlot2 = new Point(drawPos.X + (int)Math.Round(308 * adjustmentFactor, MidpointRounding.AwayFromZero), drawPos.Y + (int)Math.Round(33 * adjustmentFactor, MidpointRounding.AwayFromZero));
                }
                else
                {
                    // For other CPUs, each slot point is set only if the PLC type derived from the
                    // module type supports that slot.
                    EnumPLCTypes PLCType = GlobalFunctions.GetEnumPLCTypeFromPLCName(module.FC6AExpansionModuleType);
                    if (FC6AExpansionModulesInfo.IsCartridgeSlotSupported(PLCType))
                        CartridgeSlot1 = new Point(drawPos.X + (int)Math.Round(84 * adjustmentFactor, MidpointRounding.AwayFromZero), drawPos.Y + (int)Math.Round(61 * adjustmentFactor, MidpointRounding.AwayFromZero));
                    if (FC6AExpansionModulesInfo.IsCartridgeSlot2Supported(PLCType))
                        CartridgeSlot2 = new Point(drawPos.X + (int)Math.Round(163 * adjustmentFactor, MidpointRounding.AwayFromZero), drawPos.Y + (int)Math.Round(61 * adjustmentFactor, MidpointRounding.AwayFromZero));
                }
            }

            // drawPos is a struct copy, so the caller only sees the new position through the
            // return value.
            drawPos.Offset(ImageWidth, 0);
            return drawPos;
        }

        /// <summary>
        /// Draws three segments: 25 pixels down from the start, a link to 25 pixels above the end
        /// (diagonal when the X values differ), then 25 pixels down to the end.
        /// </summary>
        void DrawConnector(Graphics canvas, Pen pen, Point startPos, Point endPos)
        {
            Point startConnectorBottom = new Point(startPos.X, startPos.Y + 25);
            Point endConnectorTop = new Point(endPos.X, endPos.Y - 25);

            canvas.DrawLine(pen, startPos, startConnectorBottom);
            canvas.DrawLine(pen, startConnectorBottom, endConnectorTop);
            canvas.DrawLine(pen, endConnectorTop, endPos);
        }

        int GetImageHeight()
        {
            // Counts rows of ModuleHeight, the gaps between them, and the top and bottom margins.
            return (listOfConfiguredModules.Count * ModuleHeight) + ((listOfConfiguredModules.Count - 1) * ConnectorHeight) + ImageMargin * 2;
        }

        int GetImageWidth()
        {
            // Finds the widest row by summing its scaled image widths as doubles, rounding once at
            // the end, and adding the left and right margins. Modules without an image add no
            // width.
            double Width = 0;
            foreach (List<IFC6AExpansionModule> moduleRow in listOfConfiguredModules)
            {
                double TempWidth = 0;
                foreach (IFC6AExpansionModule moduleItem in moduleRow)
                {
                    Image moduleImage = GetImage(moduleItem);
                    if (moduleImage != null)
                    {
                        double adjustmentFactor = ModuleHeight / (double)moduleImage.Height;
                        TempWidth += moduleImage.Width * adjustmentFactor;
                    }
                }
                if (Width < TempWidth)
                    Width = TempWidth;
            }

            return (int)Math.Round(Width, MidpointRounding.AwayFromZero) + ImageMargin * 2;
        }

        Image GetImage(IFC6AExpansionModule module)
        {
            // An empty type yields no image, and every caller skips drawing in that case.
            if (string.IsNullOrEmpty(module.FC6AExpansionModuleType))
                return null;

            // The CPU image is chosen by detailedCPUName rather than by the module's own type.
            // Cartridges and other modules use separate resource lookups.
            if (module is FC6ACPUModule)
                return ExpansionModuleResources.GetDetailedCPUImageToDisplay(detailedCPUName);
            else if (FC6AExpansionModulesInfo.IsCartridge(module.FC6AExpansionModuleType))
                return ExpansionModuleResources.GetCartridgeImageToDisplay(module.FC6AExpansionModuleType);
            else
                return ExpansionModuleResources.GetModuleImageToDisplay(module.FC6AExpansionModuleType);
        }

        /// <summary>
        /// Scales the cartridge image to CartridgeHeight and draws it at the recorded point for its
        /// slot. Slot numbers other than 1 to 3 draw nothing.
        /// </summary>
        void DrawCartridgeImage(Graphics canvas, int slotNo, IFC6AExpansionModule cartridge)
        {
            Image cartridgeImage = GetImage(cartridge);
            if (cartridgeImage == null)
                return;

            double adjustmentFactor = CartridgeHeight / (double)cartridgeImage.Height;
            int ImageHeight = (int)Math.Round(cartridgeImage.Height * adjustmentFactor, MidpointRounding.AwayFromZero);
            int ImageWidth = (int)Math.Round(cartridgeImage.Width * adjustmentFactor, MidpointRounding.AwayFromZero);

            if (slotNo == 1)
            {
                if (CartridgeSlot1.X == 0 && CartridgeSlot1.Y == 0)
                    return; // Do not draw if not supported
                canvas.DrawImage(cartridgeImage, CartridgeSlot1.X, CartridgeSlot1.Y, ImageWidth, ImageHeight);
            }
            else if (slotNo == 2)
            {
                if (CartridgeSlot2.X == 0 && CartridgeSlot2.Y == 0)
                    return; // Do not draw if not supported
                canvas.DrawImage(cartridgeImage, CartridgeSlot2.X, CartridgeSlot2.Y, ImageWidth, ImageHeight);
            }
            else if (slotNo == 3)
            {
                if (CartridgeSlot3.X == 0 && CartridgeSlot3.Y == 0)
                    return; // Do not draw if not supported
                canvas.DrawImage(cartridgeImage, CartridgeSlot3.X, CartridgeSlot3.Y, ImageWidth, ImageHeight);
            }
        }
    }
}

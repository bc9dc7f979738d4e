/*
 * Builds the right-click menu shown for drawn shapes in the active screen editor, and supplies the
 * type tests that decide which selections qualify. CreateDrawObjectContextMenu rebuilds the menu
 * from scratch on each call. InitContextMenu gives it a fresh root item, a chain of helpers fills
 * one reused ButtonItem variable per entry, and the finished root is attached to the active
 * screen's draw site. Enabled states come from the current selection, read each time from
 * WNVManager.Default.ActiveScreen.SelectedComponents, and from flag fields such as disableTwoDot
 * or enableFoColValue read at build time. Shape and command tests compare a ComponentType string
 * or a PartLabelCDC entity type against fixed sets.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WindOINV3.CDC;

namespace WindOINV3
{
public partial class WNVScreenEntityManager
{
#region check condition methods
/// <summary>
/// Returns whether the current selection suits the draw-object menu. With isContextMenu true it is
/// an "all" test: the first failing component stops the loop and false is returned. With
/// isContextMenu false it is an "any" test: the first passing component stops the loop and true is
/// returned. An empty selection returns true in both modes because bObjectCheck starts true.
/// Example: the selection {RECTANGLE, BITCOMMAND} gives false in context-menu mode and true
/// otherwise.
/// </summary>
private bool CheckConditionToLauchDrawObjectContextMenu(bool isContextMenu, bool isTextPictureFill)
{
    bool bObjectCheck = true;
    // Iterates a copy of the selection list, so the loop never enumerates the live list directly.
    foreach (WindOINV3.Drawing.Interfaces.IDrawComponent drawComponent in new List<WindOINV3.Drawing.Interfaces.IDrawComponent>(WNVManager.Default.ActiveScreen.SelectedComponents.List))
    {
        if (drawComponent is WindOINV3.Drawing.DrawObjects.DrawGroupComponent)
        {
            // A group passes when none of its members, at any nesting depth, fails IsDrawObject;
            // isTextPictureFill is not consulted for groups.
            bObjectCheck = !CheckGroupComponentForPartObject((WindOINV3.Drawing.DrawObjects.DrawGroupComponent)drawComponent);

            if (isContextMenu && !bObjectCheck)
            {
                break;
            }
            if (!isContextMenu && bObjectCheck)
            {
                break;
            }

            // The group has already been judged above, so the single-component test below is
            // skipped for it.
            continue;
        }

        // When isTextPictureFill is true, fill, text and picture components also pass; when it is
        // false, only the twelve shape types in DrawObjectComponent pass.
        if (isTextPictureFill)
        {
            bObjectCheck = IsDrawObject(drawComponent.GetComponent());
        }
        else
        {
            bObjectCheck = IsDrawObjectFillTextPicture(drawComponent.GetComponent());
        }
        if (isContextMenu && !bObjectCheck)
        {
            break;
        }
        if (!isContextMenu && bObjectCheck)
        {
            break;
        }
    }

    return bObjectCheck;
}

/// <summary>
/// Returns true as soon as any member, searched depth first through nested groups, is not a draw
/// object under IsDrawObject. An empty group, or one made only of shapes, fill, text and pictures,
/// returns false.
/// </summary>
private bool CheckGroupComponentForPartObject(WindOINV3.Drawing.DrawObjects.DrawGroupComponent groupComponent)
{
    foreach (WindOINV3.Drawing.Interfaces.IDrawComponent component in groupComponent.DrawComponentList)
    {
        if (component is WindOINV3.Drawing.DrawObjects.DrawGroupComponent)
        {
            // A nested group holding only draw objects does not decide the result, so the scan
            // moves on to the next sibling.
            if (!CheckGroupComponentForPartObject((WindOINV3.Drawing.DrawObjects.DrawGroupComponent)component))
            {
                continue;
            }
            return true;
        }

        if (!IsDrawObject(component.GetComponent()))
        {
            return true;
        }
    }

    return false;
}

/// <summary>
/// Shapes plus fill, text and picture components count as draw objects here. The comparisons are
/// exact and case-sensitive, so "Fill" would not match.
/// </summary>
public bool IsDrawObject(WindOINV3.Common.IComponent component)
{
    if (DrawObjectComponent(component))
    {
        return true;
    }
    if (component.ComponentType == "FILL" 
        || component.ComponentType == "TEXTCOMPONENT" 
        || component.ComponentType == "PICTURECOMPONENT")
    {
        return true;
    }
    return false;
}

/// <summary>
/// Despite the wider name, only the shape types of DrawObjectComponent pass here.
/// </summary>
private bool IsDrawObjectFillTextPicture(WindOINV3.Common.IComponent component)
{
    if (DrawObjectComponent(component))
    {
        return true;
    }
    return false;
}

/// <summary>
/// Twelve shape type names qualify; anything else, including groups and fill, text or picture
/// components, returns false.
/// </summary>
public static bool DrawObjectComponent(WindOINV3.Common.IComponent component)
{
    return component.ComponentType == "RECTANGLE" || component.ComponentType == "CIRCLE" || component.ComponentType == "ARC" || component.ComponentType == "DIAMOND" || component.ComponentType == "HEXAGON" || component.ComponentType == "LINE" || component.ComponentType == "OCTAGON" || component.ComponentType == "PENTAGON" || component.ComponentType == "PIE" || component.ComponentType == "POLYGON" || component.ComponentType == "POLYLINE" || component.ComponentType == "TRIANGLE";
}

/// <summary>
/// The seven command and timer type names checked here match the seven entity types of the
/// PartLabelCDC overload, so the two tests should be changed together.
/// </summary>
public bool IsPartObjectCommand(WindOINV3.Common.IComponent component)
{
    if (component.ComponentType == "BITCOMMAND" || component.ComponentType == "WORDCOMMAND" || component.ComponentType == "GOTOSCREENCOMMAND" || component.ComponentType == "PRINTCOMMAND" || component.ComponentType == "SCRIPTCOMMAND" || component.ComponentType == "MULTICOMMAND" || component.ComponentType == "TIMER")
    {
        return true;
    }

    return false;
}


/// <summary>
/// Same seven-member test as the string overload, made on the label's entity type instead of a
/// ComponentType string.
/// </summary>
public bool IsPartObjectCommand(PartLabelCDC partLabelCDC)
{
    bool retVal = false;

    if (partLabelCDC.EntityType == eEntityType.BITCOMMAND || partLabelCDC.EntityType == eEntityType.WORDCOMMAND || partLabelCDC.EntityType == eEntityType.E_GOTOSCREENCOMMAND || partLabelCDC.EntityType == eEntityType.E_PRINTCOMMAND || partLabelCDC.EntityType == eEntityType.E_SCRIPTCOMMAND || partLabelCDC.EntityType == eEntityType.MultiCommand || partLabelCDC.EntityType == eEntityType.E_TIMER)
    {
        retVal = true;
    }

    return retVal;
}
#endregion check condition methods

#region Screen Edit Context Menu Generation
/// <summary>
/// mainMenu is passed by ref so the caller's field receives the newly created root item. The bar
/// gets the Office 2007 style and has the new root appended to its items.
/// </summary>
private void InitContextMenu(ref ButtonItem mainMenu, ref ContextMenuBar contextMenuBar)
{
    mainMenu = new ButtonItem();
    contextMenuBar.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
    contextMenuBar.Stretch = true;
    contextMenuBar.Style = eDotNetBarStyle.Office2007;
    contextMenuBar.TabStop = false;
    contextMenuBar.Items.AddRange(new BaseItem[] { mainMenu });
}

/// <summary>
/// Rebuilds the whole menu on each call, reading the active screen's selection for each entry's
/// enabled state. Entries are added top to bottom in a fixed order: clipboard, grouping,
/// properties, reshape, picture manager and metafile export, part library, line width and type,
/// text style, pattern, color, ordering, alignment, size and rotation.
/// </summary>
private void CreateDrawObjectContextMenu(MouseEventArgs e)
{
    // Must run first, because it creates the root item that every later SubItems.Add targets.
    InitContextMenu(ref this.screenMainMenu, ref this.screenContextMenuBar);

    // This one variable is reused for every entry. It is handed by ref to a helper before each
    // SubItems.Add, so the helper determines which item object is added.
    ButtonItem itemEditGraphics = new ButtonItem();
    // The icons for each group of entries come from the resources of the matching ribbon control
    // class, so resources is swapped as the groups change.
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WINDLDR.NV3UserControls.Home.NV3ClipBoard));
    AddCutCopyPasteDuplicateItems(ref itemEditGraphics, resources, false);
    screenMainMenu.SubItems.Add(itemEditGraphics);

    resources = new System.ComponentModel.ComponentResourceManager(typeof(WINDLDR.NV3UserControls.Format.Arrange));
    AddGroupUngroupItems(ref itemEditGraphics, resources);
    screenMainMenu.SubItems.Add(itemEditGraphics);

    SetMenuItem(ref itemEditGraphics, "WNV_CONTEXTMENU_PART_PROPERTIES_50");
    itemEditGraphics.AlternateShortCutText = "Alt+Enter";
    itemEditGraphics.Click += new System.EventHandler(this.LaunchProperties);
    // The properties rule is given the underlying IComponent of each selected draw component, not
    // the draw components themselves.
    itemEditGraphics.Enabled = EnableDisablePropertiesMenuItem(WNVManager.Default.ActiveScreen.SelectedComponents.List.Select(comp => comp.GetComponent()).ToList());
    screenMainMenu.SubItems.Add(itemEditGraphics);

    SetMenuItem(ref itemEditGraphics, "WNV_CONTEXTMENU_PART_RESHAPE_50");
    itemEditGraphics.BeginGroup = true;
    itemEditGraphics.Click += new System.EventHandler(this.menuItemReshape_Click);
    itemEditGraphics.Enabled = EnableDisableReshapeMenuItem(WNVManager.Default.ActiveScreen.SelectedComponents.List);
    screenMainMenu.SubItems.Add(itemEditGraphics);

    SetMenuItem(ref itemEditGraphics, "WNV_CONTEXTMENU_PART_COPY_TO_PICTURE_MANAGER_50");
    itemEditGraphics.BeginGroup = true;
    itemEditGraphics.Click += new System.EventHandler(this.menuItemCopyToPictureManager_Click);
    // Copy to picture manager and export as metafile share one enabling rule, so they are always
    // enabled or disabled together.
    itemEditGraphics.Enabled = EnableDisableNMFRelatedMenuItems(WNVManager.Default.ActiveScreen.SelectedComponents.List);
    screenMainMenu.SubItems.Add(itemEditGraphics);

    SetMenuItem(ref itemEditGraphics, "WNV_CONTEXTMENU_PART_EXPORT_AS_NV_METAFILE_50");
    itemEditGraphics.Click += new System.EventHandler(this.menuItemExportToNVMetafile_Click);
    itemEditGraphics.Enabled = EnableDisableNMFRelatedMenuItems(WNVManager.Default.ActiveScreen.SelectedComponents.List);
    screenMainMenu.SubItems.Add(itemEditGraphics);

    // Still uses the Arrange resources that were loaded for grouping.
    AddCustomLibraryItems(ref itemEditGraphics, resources);
    screenMainMenu.SubItems.Add(itemEditGraphics);

    resources = new System.ComponentModel.ComponentResourceManager(typeof(WINDLDR.NV3UserControls.Format.ShapeStyle));
    AddLineWidthItems(ref itemEditGraphics, resources);
    screenMainMenu.SubItems.Add(itemEditGraphics);

    AddLineTypeItems(ref itemEditGraphics, resources);
    screenMainMenu.SubItems.Add(itemEditGraphics);

    // The text style entry appears only when the current OI type has outline fonts disabled; the
    // same test hides the shadow color entry in AddColorItems.
    if (!WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
    {
        EnableTextStyleOnTextObject(ref itemEditGraphics, ref resources, WNVManager.Default.ActiveScreen.SelectedComponents.List);
        screenMainMenu.SubItems.Add(itemEditGraphics);
    }

    // EnableTextStyleOnTextObject receives resources by ref and can replace it, so the ShapeStyle
    // resources are loaded again before the pattern icon is read.
    resources = new System.ComponentModel.ComponentResourceManager(typeof(WINDLDR.NV3UserControls.Format.ShapeStyle));
    SetMenuItem(ref itemEditGraphics, "WNV_CONTEXTMENU_DRAW_PATTERN_50");
    SetImageOfMenuItem(ref itemEditGraphics, resources, "buttonItem177.Icon");
    itemEditGraphics.Click += new System.EventHandler(this.menuItemPattern_Click);
    // Pattern availability comes from the disablePatternValue field as it stands when the menu is
    // built, not from the selection.
    itemEditGraphics.Enabled = !this.disablePatternValue;
    screenMainMenu.SubItems.Add(itemEditGraphics);
    AddColorItems(ref itemEditGraphics, resources);
    screenMainMenu.SubItems.Add(itemEditGraphics);

    resources = new System.ComponentModel.ComponentResourceManager(typeof(WINDLDR.NV3UserControls.Format.Arrange));
    AddBringtoFrontSendtobackItems(ref itemEditGraphics, resources);
    screenMainMenu.SubItems.Add(itemEditGraphics);

    AddAlignItems(ref itemEditGraphics, resources);
    screenMainMenu.SubItems.Add(itemEditGraphics);

    resources = new System.ComponentModel.ComponentResourceManager(typeof(WINDLDR.NV3UserControls.Format.FormatSize));
    AddSizeItems(ref itemEditGraphics, resources);
    screenMainMenu.SubItems.Add(itemEditGraphics);

    resources = new System.ComponentModel.ComponentResourceManager(typeof(WINDLDR.NV3UserControls.Format.Arrange));
    AddRotateItems(ref itemEditGraphics, resources);
    screenMainMenu.SubItems.Add(itemEditGraphics);

    // Attaches the finished root to the active screen's draw site, so the menu appears on
    // right-click there.
    screenContextMenuBar.SetContextMenuEx(WNVManager.Default.ActiveScreen.DrawSite, screenMainMenu);
}

/// <summary>
/// Makes the part library entry, with one sub-entry per custom library name. The parent is
/// disabled, with no sub-entries, when the library manager is read-only, no custom library exists,
/// or CanAddComponents_NVToLib rejects the selection.
/// </summary>
private void AddCustomLibraryItems(ref ButtonItem menuItem, System.ComponentModel.ComponentResourceManager resources)
{
    SetMenuItem(ref menuItem, "WNV_PART_LIBRARY_CONTEXTMENU_50");

    List<WindOINV3.Common.IComponent> componentsToAdd = new List<WindOINV3.Common.IComponent>();
    // A null selection leaves componentsToAdd empty, and CanAddComponents_NVToLib then decides on
    // an empty list.
    if (WNVManager.Default.ActiveScreen.SelectedComponents != null)
    {
        for (int i = 0; i < WNVManager.Default.ActiveScreen.SelectedComponents.List.Count; i++)
        {
            componentsToAdd.Add(WNVManager.Default.ActiveScreen.SelectedComponents[i].GetComponent());
        }
    }

    if (!WindOINV3.Windows.PartLibraryManager.Default.IsReadOnlyMode && WindOINV3.Windows.PartLibraryManager.Default.CustomLibNameList.Count > 0 && CanAddComponents_NVToLib(componentsToAdd))
    {
        menuItem.Enabled = true;
        ButtonItem libraryNameItem = new ButtonItem();

        foreach (string libName in WindOINV3.Windows.PartLibraryManager.Default.CustomLibNameList)
        {
            SetMenuItem(ref libraryNameItem, libName);
            // Each handler captures its own libName, because a foreach variable is a fresh
            // variable per iteration in current C#. Every click therefore adds the selection to
            // the library named on that entry.
            libraryNameItem.Click += new System.EventHandler((object sender, System.EventArgs e) =>
            {
                ContextMenu_AddObjectsToPartLib(libName);
            });
            libraryNameItem.AutoCheckOnClick = true;
            // A library can be listed yet disabled when the manager reports that it cannot accept
            // objects from a PLI file.
            libraryNameItem.Enabled = WindOINV3.Windows.PartLibraryManager.Default.GetLibraryCanAddObjFromPLIFile(libName);
            menuItem.SubItems.Add(libraryNameItem);
        }
    }
    else
    {
        menuItem.Enabled = false;
    }
}
/// <summary>
/// Adds one, two, three and five dot widths, each calling ChangeLineWidth with the matching
/// eLineSize. One dot is always enabled; two dot follows disableTwoDot, and three and five dot
/// share disableThreeAndFiveDot.
/// </summary>
private void AddLineWidthItems(ref ButtonItem parentMenu, System.ComponentModel.ComponentResourceManager resources)
{
    SetMenuItem(ref parentMenu, "WNV_CONTEXTMENU_DRAW_LINE_WIDTH_50");
    parentMenu.BeginGroup = true;
    ButtonItem menuItem = new ButtonItem();
    SetMenuItem(ref menuItem, "WNV_CONTEXTMENU_DRAW_LINE_WIDTH_ONE_DOT_50");
    menuItem.Image = (Image)resources.GetObject("btnDot.Image");
    menuItem.Click += (object sender, System.EventArgs e) =>
    {
        ChangeLineWidth(eLineSize.E_1DOT, true);
    };
    // AutoCheckOnClick lets the clicked width show as checked the next time the menu opens from
    // this item.
    menuItem.AutoCheckOnClick = true;
    parentMenu.SubItems.Add(menuItem);

    SetMenuItem(ref menuItem, "WNV_CONTEXTMENU_DRAW_LINE_WIDTH_TWO_DOT_50");
    menuItem.Image = (Image)resources.GetObject("btnTwoDot.Image");
    menuItem.Click += (object sender, System.EventArgs e) =>
    {
        ChangeLineWidth(eLineSize.E_2DOT, true);
    };
    menuItem.AutoCheckOnClick = true;
    menuItem.Enabled = !disableTwoDot;
    parentMenu.SubItems.Add(menuItem);

    SetMenuItem(ref menuItem, "WNV_CONTEXTMENU_DRAW_LINE_WIDTH_THREE_DOT_50");
    menuItem.Image = (Image)resources.GetObject("btnThreeDot.Image");
    menuItem.Click += (object sender, System.EventArgs e) =>
    {
        ChangeLineWidth(eLineSize.E_3DOT, true);
    };
    menuItem.AutoCheckOnClick = true;
    menuItem.Enabled = !disableThreeAndFiveDot;
    parentMenu.SubItems.Add(menuItem);

    SetMenuItem(ref menuItem, "WNV_CONTEXTMENU_DRAW_LINE_WIDTH_FIVE_50");
    menuItem.Image = (Image)resources.GetObject("btnFourDot.Image");
    menuItem.Click += (object sender, System.EventArgs e) =>
    {
        ChangeLineWidth(eLineSize.E_5DOT, true);
    };
    menuItem.AutoCheckOnClick = true;
    menuItem.Enabled = !disableThreeAndFiveDot;
    parentMenu.SubItems.Add(menuItem);

    // The parent's state comes from the selection. The sub-entry for the current width is checked
    // only when the parent is enabled, so a disabled menu shows no check mark.
    parentMenu.Enabled = EnableDisableLineWidthMenuItem(WNVManager.Default.ActiveScreen.SelectedComponents.List);
    if (parentMenu.Enabled)
    {
        FindAndCheckDefaultLineWidthMenuItem(ref parentMenu);
    }
}

/// <summary>
/// Adds six line styles, each calling ChangeLineType with its eLineStyle. Solid is always enabled;
/// the other five all follow disableAllExceptSolid, so setting that flag leaves solid as the only
/// choice.
/// </summary>
private void AddLineTypeItems(ref ButtonItem parentMenu, System.ComponentModel.ComponentResourceManager resources)
{
    SetMenuItem(ref parentMenu, "WNV_CONTEXTMENU_DRAW_LINE_TYPE_50");

    ButtonItem menuItem = new ButtonItem();
    SetMenuItem(ref menuItem, "WNV_CONTEXTMENU_DRAW_LINE_TYPE_SOLID_50");
    menuItem.Image = (Image)resources.GetObject("btnLinrTypeSolid.Image");
    menuItem.Click += (object sender, System.EventArgs e) =>
    {
        ChangeLineType(eLineStyle.E_SOLID, true);
    };
    parentMenu.SubItems.Add(menuItem);

    SetMenuItem(ref menuItem, "WNV_CONTEXTMENU_DRAW_LINE_TYPE_DOT_50");
    menuItem.Image = (Image)resources.GetObject("btnLineTypeDot.Image");
    menuItem.Click += (object sender, System.EventArgs e) =>
    {
        ChangeLineType(eLineStyle.E_DOTTED, true);
    };
    menuItem.Enabled = !disableAllExceptSolid;
    parentMenu.SubItems.Add(menuItem);

    SetMenuItem(ref menuItem, "WNV_CONTEXTMENU_DRAW_LINE_TYPE_DASH_50");
    menuItem.Image = (Image)resources.GetObject("buttonItem173.Image");
    menuItem.Click += (object sender, System.EventArgs e) =>
    {
        ChangeLineType(eLineStyle.E_DASHED, true);
    };
    menuItem.Enabled = !disableAllExceptSolid;
    parentMenu.SubItems.Add(menuItem);

    SetMenuItem(ref menuItem, "WNV_CONTEXTMENU_DRAW_LINE_TYPE_LONG_DASH_50");
    menuItem.Image = (Image)resources.GetObject("buttonItem174.Image");
    menuItem.Click += (object sender, System.EventArgs e) =>
    {
        ChangeLineType(eLineStyle.E_LONGDASHED, true);
    };
    menuItem.Enabled = !disableAllExceptSolid;
    parentMenu.SubItems.Add(menuItem);

    SetMenuItem(ref menuItem, "WNV_CONTEXTMENU_DRAW_LINE_TYPE_LONG_DASH_DOT_50");
    menuItem.Image = (Image)resources.GetObject("buttonItem175.Image");
    menuItem.Click += (object sender, System.EventArgs e) =>
    {
        ChangeLineType(eLineStyle.E_LONGDASHDOT, true);
    };
    menuItem.Enabled = !disableAllExceptSolid;
    parentMenu.SubItems.Add(menuItem);

    SetMenuItem(ref menuItem, "WNV_CONTEXTMENU_DRAW_LINE_TYPE_LONG_DASH_DOT_DOT_50");
    menuItem.Image = (Image)resources.GetObject("buttonItem176.Image");
    menuItem.Click += (object sender, System.EventArgs e) =>
    {
        ChangeLineType(eLineStyle.E_LONGDASHDOTDOT, true);
    };
    menuItem.Enabled = !disableAllExceptSolid;
    parentMenu.SubItems.Add(menuItem);

    // Line type uses the same enabling rule as line width, so for a given selection both menus are
    // enabled or disabled together.
    parentMenu.Enabled = EnableDisableLineWidthMenuItem(WNVManager.Default.ActiveScreen.SelectedComponents.List);
    if (parentMenu.Enabled)
    {
        FindAndCheckDefaultLineTypeMenuItem(ref parentMenu);
    }
}

/// <summary>
/// The foreground, background, text, text background and, without outline fonts, shadow color
/// entries all share the ChangeColor handler, which must tell them apart from the sender. Each
/// entry's state comes from a flag field read at build time, while the parent's state comes from
/// the selection.
/// </summary>
private void AddColorItems(ref ButtonItem parentMenu, System.ComponentModel.ComponentResourceManager resources)
{
    SetMenuItem(ref parentMenu, "WNV_CONTEXTMENU_DRAW_COLOR_50");

    ButtonItem menuItem = new ButtonItem();
    SetMenuItem(ref menuItem, "WNV_CONTEXTMENU_DRAW_COLOR_FOREGROUND_50");
    SetImageOfMenuItem(ref menuItem, resources, "buttonItem178.Icon");
    menuItem.Enabled = this.enableFoColValue;
    menuItem.Click += new System.EventHandler(this.ChangeColor);
    parentMenu.SubItems.Add(menuItem);

    SetMenuItem(ref menuItem, "WNV_CONTEXTMENU_DRAW_COLOR_BACKGROUND_50");
    SetImageOfMenuItem(ref menuItem, resources, "buttonItem179.Icon");
    menuItem.Enabled = !this.disableBaColValue;
    menuItem.Click += new System.EventHandler(this.ChangeColor);
    parentMenu.SubItems.Add(menuItem);

    // The text color icons live in the TextStyle resources. resources is a by-value parameter, so
    // replacing it here does not affect the caller's variable.
    resources = new System.ComponentModel.ComponentResourceManager(typeof(WINDLDR.NV3UserControls.Format.TextStyle));

    SetMenuItem(ref menuItem, "WNV_CONTEXTMENU_DRAW_COLOR_TEXT_COLOR_50");
    SetImageOfMenuItem(ref menuItem, resources, "buttonItem183.Icon");
    menuItem.Enabled = this.enableDialogLaunch;
    menuItem.Click += new System.EventHandler(this.ChangeColor);
    parentMenu.SubItems.Add(menuItem);

    SetMenuItem(ref menuItem, "WNV_CONTEXTMENU_DRAW_COLOR_TEXT_BACKGROUND_COLOR_50");
    SetImageOfMenuItem(ref menuItem, resources, "buttonItem184.Icon");
    menuItem.Enabled = this.enableDialogLaunch;
    menuItem.Click += new System.EventHandler(this.ChangeColor);
    parentMenu.SubItems.Add(menuItem);

    if (!WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
    {
        SetMenuItem(ref menuItem, "WNV_CONTEXTMENU_DRAW_COLOR_SHADOW_COLOR_50");
        SetImageOfMenuItem(ref menuItem, resources, "buttonItem185.Icon");
        menuItem.Enabled = this.enableTextShadowColor;
        menuItem.Click += new System.EventHandler(this.ChangeColor);
        parentMenu.SubItems.Add(menuItem);
    }

    parentMenu.Enabled = EnableDisableColorMenuItem(WNVManager.Default.ActiveScreen.SelectedComponents.List);
}

/// <summary>
/// Adds six alignment entries and two equal-spacing entries, each passing its ObjectFormatType to
/// MenuItemFormatMotion. Only the spacing entries have their own enabled rule; the alignment
/// entries stay enabled within the parent.
/// </summary>
private void AddAlignItems(ref ButtonItem menuItem, System.ComponentModel.ComponentResourceManager resources)
{
    ButtonItem menuItemAlignTop, menuItemAlignBottom, menuItemAlignLeft, menuItemAlignRight, menuItemAlignCenter, menuItemAlignMiddle, menuItemHSpaceEqual, menuItemVSpaceEqual;
    SetMenuItem( ref menuItem, "WNV_CONTEXTMENU_PART_ALLIGN_50" );
    menuItem.BeginGroup = true;

    menuItemAlignLeft = new ButtonItem();
    SetMenuItem( ref menuItemAlignLeft, "WNV_CONTEXTMENU_PART_ALIGNLEFT_50" );
    menuItemAlignLeft.Click += (object sender, System.EventArgs e) =>
    {
        this.MenuItemFormatMotion(ObjectFormatType.eLeft);
    };
    SetImageOfMenuItem(ref menuItemAlignLeft, resources, "buttonItem194.Icon");
    menuItem.SubItems.Add(menuItemAlignLeft);

    menuItemAlignCenter = new ButtonItem();
    SetMenuItem( ref menuItemAlignCenter, "WNV_CONTEXTMENU_PART_ALIGNCENTER_50" );
    menuItemAlignCenter.Click += (object sender, System.EventArgs e) =>
    {
        this.MenuItemFormatMotion(ObjectFormatType.eCenter);
    };
    SetImageOfMenuItem(ref menuItemAlignCenter, resources, "buttonItem195.Icon");
    menuItem.SubItems.Add(menuItemAlignCenter);

    menuItemAlignRight = new ButtonItem();
    SetMenuItem( ref menuItemAlignRight, "WNV_CONTEXTMENU_PART_ALIGNRIGHT_50" );
    menuItemAlignRight.Click += (object sender, System.EventArgs e) =>
    {
        this.MenuItemFormatMotion(ObjectFormatType.eRight);
    };
    SetImageOfMenuItem(ref menuItemAlignRight, resources, "buttonItem196.Icon");
    menuItem.SubItems.Add(menuItemAlignRight);

    menuItemAlignTop = new ButtonItem();
    SetMenuItem( ref menuItemAlignTop, "WNV_CONTEXTMENU_PART_ALIGNTOP_50" );
    menuItemAlignTop.Click += (object sender, System.EventArgs e) =>
    {
        this.MenuItemFormatMotion(ObjectFormatType.eTop);
    };
    SetImageOfMenuItem(ref menuItemAlignTop, resources, "buttonItem197.Icon");
    menuItem.SubItems.Add(menuItemAlignTop);

    menuItemAlignMiddle = new ButtonItem();
    SetMenuItem( ref menuItemAlignMiddle, "WNV_CONTEXTMENU_PART_ALIGNMIDDLE_50" );
    menuItemAlignMiddle.Click += (object sender, System.EventArgs e) =>
    {
        this.MenuItemFormatMotion(ObjectFormatType.eMiddle);
    };
    SetImageOfMenuItem(ref menuItemAlignMiddle, resources, "buttonItem198.Icon");
    menuItem.SubItems.Add(menuItemAlignMiddle);

    menuItemAlignBottom = new ButtonItem();
    SetMenuItem( ref menuItemAlignBottom, "WNV_CONTEXTMENU_PART_ALIGNBOTTOM_50" );
    menuItemAlignBottom.Click += (object sender, System.EventArgs e) =>
    {
        this.MenuItemFormatMotion(ObjectFormatType.eBottom);
    };
    SetImageOfMenuItem(ref menuItemAlignBottom, resources, "buttonItem199.Icon");
    menuItem.SubItems.Add(menuItemAlignBottom);

    menuItemHSpaceEqual = new ButtonItem();
    SetMenuItem( ref menuItemHSpaceEqual, "WNV_CONTEXTMENU_PART_HORIZONTALSPACING_EQUAL_50" );
    // Starts a separated group so the spacing entries sit apart from the alignment entries.
    menuItemHSpaceEqual.BeginGroup = true;
    menuItemHSpaceEqual.Click += (object sender, System.EventArgs e) =>
    {
        this.MenuItemFormatMotion(ObjectFormatType.eHSpace);
    };
    SetImageOfMenuItem(ref menuItemHSpaceEqual, resources, "buttonItem200.Icon");
    // Horizontal and vertical equal spacing use the same enabling rule, which is evaluated once
    // for each entry.
    menuItemHSpaceEqual.Enabled = this.EnableDisableHorizontalVerticalSpacing();
    menuItem.SubItems.Add(menuItemHSpaceEqual);

    menuItemVSpaceEqual = new ButtonItem();
    SetMenuItem( ref menuItemVSpaceEqual, "WNV_CONTEXTMENU_PART_VERTICALSPACING_EQUAL_50" );
    menuItemVSpaceEqual.Click += (object sender, System.EventArgs e) =>
    {
        this.MenuItemFormatMotion(ObjectFormatType.eVSpace);
    };
    SetImageOfMenuItem(ref menuItemVSpaceEqual, resources, "buttonItem201.Icon");
    menuItemVSpaceEqual.Enabled = this.EnableDisableHorizontalVerticalSpacing();
    menuItem.SubItems.Add(menuItemVSpaceEqual);
}
#endregion

}
}

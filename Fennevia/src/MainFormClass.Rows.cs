/*
 * Ribbon and context-menu handlers of the main form that pass row editing commands (insert, title
 * rows, delete, copy, cut, paste, move, duplicate) to the table form held in formaZTabela, and do
 * nothing when it is null. The insert submenus are rebuilt each time they open, with fixed counts
 * 2, 5 and 10 plus a free count entered through KontrolkiGlowne.frmIlosc. The click handlers turn
 * the chosen item's position back into that count. The form also joins the Win32 clipboard viewer
 * chain: WndProc refreshes the paste button whenever the clipboard changes and keeps
 * nextClipboardViewer current. Paste and duplicate options are saved in
 * Program.bazaDanych.userProgramSetting and reloaded into their check items.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Fennevia.DastawcyDanych.BazaDanych;
using UniwersalData = Fennevia.DastawcyDanych.BazaDanych.UniwersalData;
namespace Fennevia
{
    public partial class MainFormClass : ComponentFactory.Krypton.Toolkit.KryptonForm
    {

/// <summary>
/// Rebuilds the submenu on each opening and picks which insert handler to attach by comparing the
/// calling ribbon button's Tag text with the Tags of buttonAddNewRow, buttonAddNewDataRowAfter and
/// buttonAddNewDataRowBefore. If the caller's Tag matches none of them, the menu stays as it was.
/// Tag.ToString() throws if the caller's Tag or a compared button's Tag is null.
/// </summary>
private void addRowSubMenu_Opening(object sender, CancelEventArgs e)
{
    // Only a Krypton context menu opened from a ribbon group button is handled; for any other
    // sender or caller the method returns without changes.
    if((sender is ComponentFactory.Krypton.Toolkit.KryptonContextMenu)&&(((ComponentFactory.Krypton.Toolkit.KryptonContextMenu)sender).Caller is ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton))
    {
        
        ComponentFactory.Krypton.Toolkit.KryptonContextMenu menu = (ComponentFactory.Krypton.Toolkit.KryptonContextMenu)sender;
        if (menu.Caller is ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton)
        {
            ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton button = (ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton)menu.Caller;
            //wstawianie nowych wierszy
            if (((ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem)((ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton)menu.Caller)).Tag.ToString() == ((ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem)buttonAddNewRow).Tag.ToString())
            {
                // Clearing first stops items from piling up across openings, since each opening
                // creates new item objects with their own Click handlers.
                menu.Items.Clear();
                //stworzenie podmenu
                menu.Items.Add(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems());
                ((ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems)menu.Items[0]).StandardStyle = false;
                // Items go in a fixed order: positions 0, 1 and 2 are x2, x5 and x10, and position
                // 3 opens the count dialog. The click handlers decode the count from this
                // position, so reordering or inserting items changes which count is used.
                ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem newMenu;

                newMenu = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
                // ExtraText carries the button's two caption lines and Text only the multiplier;
                // the long text is aligned Near and the short text Far.
                newMenu.ExtraText = button.TextLine1 + " " + button.TextLine2;
                newMenu.Text = " x2";
                newMenu.Image = button.ImageLarge;
                newMenu.StateNormal.ItemTextAlternate.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
                newMenu.StateNormal.ItemTextAlternate.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
                newMenu.Click += new EventHandler(AddNewRow_Click);
                ((ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems)menu.Items[0]).Items.Add(newMenu);

                newMenu = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
                newMenu.ExtraText = button.TextLine1 + " " + button.TextLine2;
                newMenu.Text = " x5";
                newMenu.Image = button.ImageLarge;
                newMenu.StateNormal.ItemTextAlternate.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
                newMenu.StateNormal.ItemTextAlternate.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
                ((ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems)menu.Items[0]).Items.Add(newMenu);
                newMenu.Click += new EventHandler(AddNewRow_Click);

                newMenu = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
                newMenu.ExtraText = button.TextLine1 + " " + button.TextLine2;
                newMenu.Text = " x10";
                newMenu.Image = button.ImageLarge;
                newMenu.StateNormal.ItemTextAlternate.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
                newMenu.StateNormal.ItemTextAlternate.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
                ((ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems)menu.Items[0]).Items.Add(newMenu);
                newMenu.Click += new EventHandler(AddNewRow_Click);

                newMenu = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
                // The last entry has no ExtraText or multiplier; its trailing dots show that it
                // asks for a count.
                newMenu.Text = button.TextLine1 + " " + button.TextLine2 + "...";
                newMenu.Image = button.ImageLarge;
                ((ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems)menu.Items[0]).Items.Add(newMenu);
                newMenu.Click += new EventHandler(AddNewRow_Click);
                
            }
            else
                //WSTAWIANIE NOWYCH WIERSZY PO BIEŻĄCYM WIERSZU
                if (((ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem)(((ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton)menu.Caller))).Tag.ToString() == ((ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem)buttonAddNewDataRowAfter).Tag.ToString())
                {

                    // Same four-item layout and order as the end-of-table submenu, but wired to
                    // AddNewRowAfter_Click.
                    menu.Items.Clear();
                    //stworzenie podmenu
                    menu.Items.Add(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems());
                    ((ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems)menu.Items[0]).StandardStyle = false;
                    ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem newMenu;

                    newMenu = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
                    newMenu.ExtraText = button.TextLine1 + " " + button.TextLine2;
                    newMenu.Text = " x2";
                    newMenu.Image = button.ImageLarge;
                    newMenu.StateNormal.ItemTextAlternate.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
                    newMenu.StateNormal.ItemTextAlternate.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
                    newMenu.Click += new EventHandler(AddNewRowAfter_Click);
                    ((ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems)menu.Items[0]).Items.Add(newMenu);

                    newMenu = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
                    newMenu.ExtraText = button.TextLine1 + " " + button.TextLine2;
                    newMenu.Text = " x5";
                    newMenu.Image = button.ImageLarge;
                    newMenu.StateNormal.ItemTextAlternate.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
                    newMenu.StateNormal.ItemTextAlternate.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
                    ((ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems)menu.Items[0]).Items.Add(newMenu);
                    newMenu.Click += new EventHandler(AddNewRowAfter_Click);

                    newMenu = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
                    newMenu.ExtraText = button.TextLine1 + " " + button.TextLine2;
                    newMenu.Text = " x10";
                    newMenu.Image = button.ImageLarge;
                    newMenu.StateNormal.ItemTextAlternate.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
                    newMenu.StateNormal.ItemTextAlternate.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
                    ((ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems)menu.Items[0]).Items.Add(newMenu);
                    newMenu.Click += new EventHandler(AddNewRowAfter_Click);

                    newMenu = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
                    newMenu.Text = button.TextLine1 + " " + button.TextLine2 + "...";
                    newMenu.Image = button.ImageLarge;
                    ((ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems)menu.Items[0]).Items.Add(newMenu);
                    newMenu.Click += new EventHandler(AddNewRowAfter_Click);

                }
                else
                    //WSTAWIANIE WIERSZY PRZED WIERSZEM BIEŻĄCYM
                    if (((ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem)(((ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton)menu.Caller))).Tag.ToString() == ((ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem)buttonAddNewDataRowBefore).Tag.ToString())
                    {
                        // Same four-item layout again, wired to AddNewRowBefore_Click.
                        menu.Items.Clear();
                        //stworzenie podmenu
                        menu.Items.Add(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems());
                        ((ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems)menu.Items[0]).StandardStyle = false;
                        ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem newMenu;

                        newMenu = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
                        newMenu.ExtraText = button.TextLine1 + " " + button.TextLine2;
                        newMenu.Text = " x2";
                        newMenu.Image = button.ImageLarge;
                        newMenu.StateNormal.ItemTextAlternate.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
                        newMenu.StateNormal.ItemTextAlternate.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
                        newMenu.Click += new EventHandler(AddNewRowBefore_Click);
                        ((ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems)menu.Items[0]).Items.Add(newMenu);

                        newMenu = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
                        newMenu.ExtraText = button.TextLine1 + " " + button.TextLine2;
                        newMenu.Text = " x5";
                        newMenu.Image = button.ImageLarge;
                        newMenu.StateNormal.ItemTextAlternate.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
                        newMenu.StateNormal.ItemTextAlternate.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
                        ((ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems)menu.Items[0]).Items.Add(newMenu);
                        newMenu.Click += new EventHandler(AddNewRowBefore_Click);

                        newMenu = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
                        newMenu.ExtraText = button.TextLine1 + " " + button.TextLine2;
                        newMenu.Text = " x10";
                        newMenu.Image = button.ImageLarge;
                        newMenu.StateNormal.ItemTextAlternate.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
                        newMenu.StateNormal.ItemTextAlternate.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
                        ((ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems)menu.Items[0]).Items.Add(newMenu);
                        newMenu.Click += new EventHandler(AddNewRowBefore_Click);

                        newMenu = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
                        newMenu.Text = button.TextLine1 + " " + button.TextLine2 + "...";
                        newMenu.Image = button.ImageLarge;
                        ((ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems)menu.Items[0]).Items.Add(newMenu);
                        newMenu.Click += new EventHandler(AddNewRowBefore_Click);
                    }
        }
    }


                
}
/// <summary>
/// Adds rows at the end of the table. The ribbon button itself adds one row. For a submenu item,
/// its position in the first item group of addRowSubMenu picks 2, 5 or 10. Any other position,
/// including -1 when the item is not found there, goes to the count dialog.
/// </summary>
private void AddNewRow_Click(object sender, EventArgs e)
{   
    if (formaZTabela == null) return;

    if (sender is ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton)
        formaZTabela.AddNewDataRowInEndTable(1);
    else
    if (sender is ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem)
    {
        int index =((ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems )addRowSubMenu.Items[0]).Items.IndexOf(sender);
        switch (index)
        {
            case 0:
                formaZTabela.AddNewDataRowInEndTable(2);
                break;
            case 1:
                formaZTabela.AddNewDataRowInEndTable(5);
                break;
            case 2:
                formaZTabela.AddNewDataRowInEndTable(10);
                break;
            default:
                // 11 is the starting count handed to SetIlosc by reference, together with the
                // item's text. Rows are added with the value the dialog writes back, and only when
                // SetIlosc returns true, so a false result adds nothing.
                int iloscX = 11;
                bool noDeleteRows = false;
                // The third SetIlosc argument is true only for TableR01 and TableR04 protocol
                // tables; the after and before handlers always pass false.
                if ((formaZTabela.protocolTable.TypProtokolu == Fennevia.DastawcyDanych.Protocol.TableAndElements.TableR01) || (formaZTabela.protocolTable.TypProtokolu == Fennevia.DastawcyDanych.Protocol.TableAndElements.TableR04))
                    noDeleteRows = true;
                if (KontrolkiGlowne.frmIlosc.SetIlosc(ref iloscX, ((ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem)sender).Text, noDeleteRows))
                    formaZTabela.AddNewDataRowInEndTable(iloscX);
                break;
        }
    }
}
/// <summary>
/// Mirrors AddNewRow_Click but inserts after the current row: one row for the ribbon button, 2, 5
/// or 10 by submenu position, otherwise the count from the dialog.
/// </summary>
private void AddNewRowAfter_Click(object sender, EventArgs e)
{
    if (formaZTabela == null) return;
    if (sender is ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton)
        formaZTabela.AddNewDataRowAfterCurrentRow(1);
    else
        if (sender is ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem)
        {
            int index = ((ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems)addRowSubMenu.Items[0]).Items.IndexOf(sender);
            switch (index)
            {
                case 0:
                    formaZTabela.AddNewDataRowAfterCurrentRow(2);
                    break;
                case 1:
                    formaZTabela.AddNewDataRowAfterCurrentRow(5);
                    break;
                case 2:
                    formaZTabela.AddNewDataRowAfterCurrentRow(10);
                    break;
                default:
                    int iloscX = 11;
                    
                    if (KontrolkiGlowne.frmIlosc.SetIlosc(ref iloscX, ((ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem)sender).Text, false))
                        formaZTabela.AddNewDataRowAfterCurrentRow(iloscX);
                    break;
            }
        }
}
/// <summary>
/// Mirrors AddNewRow_Click but inserts before the current row, with the same position-to-count
/// mapping and the dialog starting at 11.
/// </summary>
private void AddNewRowBefore_Click(object sender, EventArgs e)
{
    if (formaZTabela == null) return;
    if (sender is ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton)
        formaZTabela.AddNewDataRowBeforeCurrentRow(1);
    else
        if (sender is ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem)
        {
            int index = ((ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems)addRowSubMenu.Items[0]).Items.IndexOf(sender);
            switch (index)
            {
                case 0:
                    formaZTabela.AddNewDataRowBeforeCurrentRow(2);
                    break;
                case 1:
                    formaZTabela.AddNewDataRowBeforeCurrentRow(5);
                    break;
                case 2:
                    formaZTabela.AddNewDataRowBeforeCurrentRow(10);
                    break;
                default:
                    int iloscX = 11;
                    if (KontrolkiGlowne.frmIlosc.SetIlosc(ref iloscX, ((ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem)sender).Text, false))
                        formaZTabela.AddNewDataRowBeforeCurrentRow(iloscX);
                    break;
            }
        }
}

/// <summary>
/// The title-row buttons take no count; each adds a single title row at the end, before or after
/// the current row.
/// </summary>
private void buttonAddTitleOnEnd_Click(object sender, EventArgs e)
{
    if (formaZTabela == null) return;
    formaZTabela.AddNewTitleRowInEndTable();
}
private void buttonAddTitleBefore_Click(object sender, EventArgs e)
{
    if (formaZTabela == null) return;
    formaZTabela.AddNewTitleRowBeforeCurrentRow();
}
private void buttonAddTitleAfter_Click(object sender, EventArgs e)
{
    if (formaZTabela == null) return;
    formaZTabela.AddNewTitleRowAfterCurrentRow();
}


/// <summary>
/// DebuggerStepThrough keeps the debugger from stepping into this method, which runs for every
/// window message the form receives.
/// </summary>
[System.Diagnostics.DebuggerStepThrough]
protected override void WndProc(ref Message m)
{   
    switch (m.Msg)
    {

        // 0x308 is WM_DRAWCLIPBOARD, sent when the clipboard content changes. The paste button is
        // refreshed, then the message is forwarded to the next viewer so the rest of the chain
        // still receives it.
        case 0x308:
            RefreshClippboardData();
            SendMessage(nextClipboardViewer, m.Msg, m.WParam, m.LParam);
            break;

        // 0x30D is WM_CHANGECBCHAIN: WParam is the window leaving the chain and LParam the one
        // after it. If the leaving window is this form's successor, the form links to that
        // window's successor instead; otherwise the notice is passed down the chain.
        case 0x30D:
            if (m.WParam == nextClipboardViewer)
            {
                nextClipboardViewer = m.LParam;
            }
            else
            {
                SendMessage(nextClipboardViewer, m.Msg, m.WParam, m.LParam);
            }
            break;

        // All other messages go to the base form; the two clipboard messages are handled here and
        // never reach base.WndProc.
        default:
            base.WndProc(ref m);
            break;
    }
}

/// <summary>
/// Runs on every clipboard change; paste stays enabled only while the clipboard holds a format
/// accepted by ClipboardContainsTableData.
/// </summary>
private void RefreshClippboardData()
{

    buttonPast.Enabled = ClipboardContainsTableData();

}
/// <summary>
/// Formats are matched by prefix. Any format beginning with "TelbetorPE5.protocolData" or with
/// "Text" counts, so both table data copied in this program and plain text enable paste. An empty
/// format list, or an empty clipboard (Mono gives no data object then), returns false.
/// </summary>
public bool ClipboardContainsTableData()
{
    string[] formats = Clipboard.GetDataObject()?.GetFormats() ?? new string[0];
    bool returnResult = false;
    // The loop does not stop at the first match, but the result is true once any format matches.
    // StartsWith matches at the start of the name and is case-sensitive, so "UnicodeText" does not
    // count by itself, while "Text" does.
    for (int ii = 0; ii < formats.Length; ii++)
    {
        if (formats[ii].StartsWith("TelbetorPE5.protocolData"))
            returnResult = true;
        if (formats[ii].StartsWith("Text"))
            returnResult = true;

    }

    return returnResult;
}




/// <summary>
/// Like the other command handlers here, it does nothing when no table form is open and leaves the
/// work on the selection to the table form.
/// </summary>
private void buttonDelete_Click(object sender, EventArgs e)
{
    if (formaZTabela == null) return;

    formaZTabela.DeleteRows();
}

private void buttonCopy_Click(object sender, EventArgs e)
{
    if (formaZTabela == null) return;
    formaZTabela.Copy();
}

private void buttonCut_Click(object sender, EventArgs e)
{
    if (formaZTabela == null) return;
    formaZTabela.Cut();
}

/// <summary>
/// The paste button passes 1, and past2_Click and past3_Click pass 2 and 3; Past decides what each
/// number means.
/// </summary>
private void buttonPast_Click(object sender, EventArgs e)
{
    if (formaZTabela == null) return;
    formaZTabela.Past(1);
}

private void past2_Click(object sender, EventArgs e)
{
    if (formaZTabela == null) return;
    formaZTabela.Past(2);
}

private void past3_Click(object sender, EventArgs e)
{
    if (formaZTabela == null) return;
    formaZTabela.Past(3);
}

/// <summary>
/// Cancels the menu when no table form is open or when AnalizaSchowka returns a string other than
/// the three compared here. For full-row data, menuPast2 becomes paste-at-end and menuPast3
/// paste-as-cell. For cell data and Unicode text, menuPast2 becomes paste-as-new-row and menuPast3
/// paste-at-end.
/// </summary>
private void contextMenuPast_Opening(object sender, System.ComponentModel.CancelEventArgs e)
{
    if (formaZTabela == null) { e.Cancel = true; return; }
    string typeCopied = formaZTabela.AnalizaSchowka();

    if (typeCopied == "TelbetorPE5.protocolData.FullRowSelect")
    {
        // ReadString receives the form name and a key, with the key repeated as the last argument.
        this.menuPast2.Text = Program.interfaceLang.ReadString(this.Name, "pastOnEnd", "pastOnEnd");
        this.menuPast2.Image = fennevia.resource.Zasoby.LoadImage("Other.Past.past_32_on_end.png");
        this.menuPast3.Text = Program.interfaceLang.ReadString(this.Name, "pastAsCell", "pastAsCell");
        this.menuPast3.Image = fennevia.resource.Zasoby.LoadImage("Other.Past.past_32_cell.png");
    }
    else
        if (typeCopied == "TelbetorPE5.protocolData.CellSelect")
        {
            this.menuPast2.Text = Program.interfaceLang.ReadString(this.Name, "pastAsNewRow", "pastAsNewRow");
            this.menuPast2.Image = fennevia.resource.Zasoby.LoadImage("Other.Past.past_as_new_row_32.png");
            this.menuPast3.Text = Program.interfaceLang.ReadString(this.Name, "pastOnEnd", "pastOnEnd");
            this.menuPast3.Image = fennevia.resource.Zasoby.LoadImage("Other.Past.past_32_on_end.png");
        }
        else
            if (typeCopied == "UnicodeText")
            {
                this.menuPast2.Text = Program.interfaceLang.ReadString(this.Name, "pastAsNewRow", "pastAsNewRow");
                this.menuPast2.Image = fennevia.resource.Zasoby.LoadImage("Other.Past.past_as_new_row_32.png");
                this.menuPast3.Text = Program.interfaceLang.ReadString(this.Name, "pastOnEnd", "pastOnEnd");
                this.menuPast3.Image = fennevia.resource.Zasoby.LoadImage("Other.Past.past_32_on_end.png");
            }
            else
            {
                e.Cancel = true;
                return;
            }


    this.pastOnlyIfEmpty.Text = Program.interfaceLang.ReadString(this.Name, this.pastOnlyIfEmpty.Tag.ToString(), this.pastOnlyIfEmpty.Tag.ToString());
    // The handler is detached while the stored value is loaded, so setting Checked does not raise
    // CheckedChanged and write the same value back to the settings. It is reattached afterwards so
    // that user clicks are saved.
    this.pastOnlyIfEmpty.CheckedChanged -= new EventHandler(this.pastOnlyIfEmpty_CheckedChanged);
    this.pastOnlyIfEmpty.Checked =  Program.bazaDanych.userProgramSetting.GetValue(UniwersalData.userProgramSettingClass.settingElement.mainForm_PastOnlyIfEmpty, false);
    this.pastOnlyIfEmpty.CheckedChanged += new EventHandler(this.pastOnlyIfEmpty_CheckedChanged);

    this.showClipboard.Text = Program.interfaceLang.ReadString(this.Name, this.showClipboard.Tag.ToString(), this.showClipboard.Tag.ToString());

}

/// <summary>
/// Stores the new state at once, so the choice is kept and is reloaded the next time the paste menu
/// opens.
/// </summary>
private void pastOnlyIfEmpty_CheckedChanged(object sender, EventArgs e)
{
    Program.bazaDanych.userProgramSetting.SetValue(UniwersalData.userProgramSettingClass.settingElement.mainForm_PastOnlyIfEmpty, this.pastOnlyIfEmpty.Checked);
}

/// <summary>
/// Moving rows up or down is left entirely to the table form; nothing happens without one.
/// </summary>
private void buttonUpRow_Click(object sender, EventArgs e)
{
    if (formaZTabela == null) return;
    formaZTabela.UpRow();
}

private void buttonDownRow_Click(object sender, EventArgs e)
{
    if (formaZTabela == null) return;
    formaZTabela.DownRow();
}

/// <summary>
/// Duplicates once. The second argument is always false here, and the two check items supply the
/// as-new-row and only-empty-cell options.
/// </summary>
private void buttonDoubleRow_Click(object sender, EventArgs e)
{
    if (formaZTabela == null) return;
    formaZTabela.DoubleRow(1, false, contexDoubleRowAsNewRow.Checked, contextDoubleRowOnlyEmptyCell.Checked);
}


private void contextMenuDobleRow_Opening(object sender, System.ComponentModel.CancelEventArgs e)
{

}

/// <summary>
/// Passes a null sender and null arguments, which buttonDoubleRow_Click never reads.
/// </summary>
public void doubleRow_Click(object sender, EventArgs e)
{
    buttonDoubleRow_Click(null, null);
}
/// <summary>
/// Asks for a count starting at 2, passing true as the third SetIlosc argument, and duplicates only
/// when the dialog returns true. sender must be a KryptonContextMenuItem, because its Text is read
/// through a cast.
/// </summary>
public void doubleMany_Click(object sender, EventArgs e)
{
    if (formaZTabela == null) return;
    int iloscX = 2;
    if (KontrolkiGlowne.frmIlosc.SetIlosc(ref iloscX, ((ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem)sender).Text, true))
    {
        // The check items are reloaded from the stored settings before use. Assigning Checked can
        // raise their CheckedChanged handlers, which store the same values again and update
        // whether contextDoubleRowOnlyEmptyCell is enabled.
        contexDoubleRowAsNewRow.Checked = Program.bazaDanych.userProgramSetting.GetValue(UniwersalData.userProgramSettingClass.settingElement.doubleRowAsNewRow, false);
        contextDoubleRowOnlyEmptyCell.Checked = Program.bazaDanych.userProgramSetting.GetValue(UniwersalData.userProgramSettingClass.settingElement.doubleRowFillOnlyEmptyCell, false);
        formaZTabela.DoubleRow(iloscX, false, contexDoubleRowAsNewRow.Checked, contextDoubleRowOnlyEmptyCell.Checked);
    }
}

/// <summary>
/// Checking as-new-row disables the only-empty-cell item but does not uncheck it, so its value is
/// still passed to DoubleRow. Each change is saved to the settings.
/// </summary>
private void contexDoubleRowAsNewRow_CheckedChanged(object sender, EventArgs e)
{
    contextDoubleRowOnlyEmptyCell.Enabled = !contexDoubleRowAsNewRow.Checked;
    Program.bazaDanych.userProgramSetting.SetValue(UniwersalData.userProgramSettingClass.settingElement.doubleRowAsNewRow,contexDoubleRowAsNewRow.Checked);
}

/// <summary>
/// Saves the option so that doubleMany_Click reloads the same value before duplicating.
/// </summary>
private void contextDoubleRowOnlyEmptyCell_CheckedChanged(object sender, EventArgs e)
{
    Program.bazaDanych.userProgramSetting.SetValue(UniwersalData.userProgramSettingClass.settingElement.doubleRowFillOnlyEmptyCell, contextDoubleRowOnlyEmptyCell.Checked);
}

    }

}//namespace

/*
 * Provides a modal dialog for choosing or managing protective devices. ShowGetFuse opens it as a
 * picker and returns a Fuse built from the selected table row. ShowFuseList opens the full ribbon
 * for editing fuses and their characteristics. Only one child view exists at a time: the fuse
 * table (kontrolkaChild) or the characteristic table (kontrolkaChild2), and tab changes, minimised
 * mode and the Tab key decide which one is loaded. The fuse table reports selections back through
 * frmFuses_selectedFuseChange, which fills labelInfo and enables OK, while the options menu
 * imports or clears database data and then refreshes whichever view is showing.
 */
using System;
using System.Windows.Forms;
using Fennevia.DastawcyDanych.BazaDanych.UniwersalData.Fuses;

namespace Fennevia.DastawcyDanych.BazaDanych.Fuses
{
    using System.Collections.Generic;
    using Importer;
    using BraroRa.Controls.MessageBoxEx;
    using SharedTools;

    /// <summary>
    /// Each instance keeps its last confirmed selection, its accept flags and its child controls
    /// between shows, so reusing one instance carries this state from one call into the next.
    /// </summary>
    public class frmFuses : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        /// <summary>
        /// Tripping time used for the info label and the returned fuse, held with the milli prefix
        /// while the dialog is open. A value at or below zero means no time is known; ShowFuseList
        /// sets -1 for that.
        /// </summary>
        decimal _ta = 0;
        /// <summary>
        /// Plain wrapper over _ta. ShowGetFuse writes through this property, while the other
        /// readers use _ta directly, so both names refer to one value.
        /// </summary>
        private decimal currentTa
        {
            get
            {
                return this._ta;
            }
            set
            {
                this._ta = value;
            }
        }
        /// <summary>
        /// Which device kinds the caller allows. Together they decide tab visibility, whether OK
        /// can be enabled, whether Tab may switch the type, and whether the table may change type
        /// on its own.
        /// </summary>
        private bool acceptRCD = false, acceptPrzetezeniowe = false;
        /// <summary>
        /// Fuse to preselect when the form is shown. ShowGetFuse never leaves it null, and
        /// ShowFuseList sets it to null so that nothing is preselected.
        /// </summary>
        private Fuse oldFuse = null;
        /// <summary>
        /// Last selection confirmed with OK in select mode. Until the first OK these hold an empty
        /// name and characteristic, zero In and FuseType.NaN, so the prefill copies just those
        /// defaults into an empty old fuse.
        /// </summary>
        private string
            lastSelectName = "",
            lastSelectCharacteristic = "";
        private decimal lastSelectIn = decimal.Zero;
        private FuseType lastSelectTyp = FuseType.NaN;
        /// <summary>
        /// Fuse table currently on the form, or null while the characteristic table is shown. Many
        /// handlers test this field to find out which view is active.
        /// </summary>
        private controlFusesTable kontrolkaChild;
        /// <summary>
        /// Characteristic table, or null while the fuse table is shown. Each load method disposes
        /// the other control, so after any load at most one of the two fields is non-null.
        /// </summary>
        private controlCharacteristicFuseTable kontrolkaChild2 = null;
        /// <summary>
        /// True while code changes the type checkboxes. Their shared CheckedChanged handler then
        /// returns at once, so the caller can rebuild the list a single time afterwards.
        /// </summary>
        private bool suspendData;       

        /// <summary>
        /// Designer container that Dispose releases when it is set.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonCancel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonOK;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbon kryptonRibbon1;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonTab tabRCD;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup groupFuses;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple1;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonRCDAdd;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonEditRCD;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonDeleteRCD;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonTab tabPrzetezeniowe;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup groupFuses2;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple3;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonAddPrzetezeniowe;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonEditPrzetezeniowe;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonDeletePrzetezeniowe;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonTab tabCharacteristic;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup groupEditCharacteristic;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple5;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton byttonAddCharacteristic;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonEditCharacteristic;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonDeleteCharacteristic;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonContext grupaRCD;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonContext grupaPrzet;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonContext grupaChar;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonClose;
        /// <summary>
        /// Ribbon button spec that toggles minimised mode. ShowGetFuse shows it and ShowFuseList
        /// hides it.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny buttonMinimise;
        /// <summary>
        /// Drop button that opens kryptonContextMenu1 with the import and clear items.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonDropButton kryptonDropButton1;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenu kryptonContextMenu1;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems kryptonContextMenuItems1;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem itemImport;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge1;
        /// <summary>
        /// Shows the selected fuse's name, characteristic, rated current and tripping data. It is
        /// filled by frmFuses_selectedFuseChange and blanked when texts are loaded.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelInfo;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup groupCharacteristicTyp;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple2;
        /// <summary>
        /// Type filters for the characteristic list. Both start checked and share one
        /// CheckedChanged handler.
        /// </summary>
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCheckBox checkPrzetezenioweTyp;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCheckBox checkRCDTyp;
        /// <summary>
        /// Characteristic selector. Its bound CHAk_1_ID values are the IDs passed to the
        /// characteristic table and to the edit and delete commands.
        /// </summary>
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupComboBox comboBoxCharacteristicList;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup grouEditCharacteristic;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple4;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonAddIn;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonDeleteIn;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonFillWspulczynnik;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem itemClear;
        
        /// <summary>
        /// Signature of the animation callback that ShowGetFuse takes as a parameter.
        /// </summary>
        public delegate void DelegatAnimacji(int ilosc, bool onlyEmpty);

        /// <summary>
        /// Shows the form modally as a picker beside cellRectangle. After OK it returns a new Fuse
        /// built from the table selection; after Cancel, Esc or closing it returns null. The passed
        /// fuse is only read for preselection, except that an empty one has the remembered values
        /// written into it, which changes the caller's object. The two accept flags limit which
        /// tabs appear and which selection can enable OK.
        /// </summary>
        public Fuse ShowGetFuse(Fuse _oldFuse, DelegatAnimacji _funkcjaAnimacji, System.Drawing.Rectangle cellRectangle, bool _acceptRCD, bool _acceptPrzetezeniowe)
        {
            Fuse resultFuse = null;

            this.oldFuse = _oldFuse;
            // A null fuse is replaced with a new one, so the rest of this method and SetFuse can
            // read oldFuse without null checks.
            if (this.oldFuse == null)
            {
                this.oldFuse = new Fuse();
            }
            // An empty fuse (no name, no characteristic, In of zero) is prefilled with the last
            // confirmed selection. That selection lives in fields of this form instance, so it
            // only carries over when the same instance is shown again.
            if (string.IsNullOrEmpty(this.oldFuse.Name) && string.IsNullOrEmpty(this.oldFuse.Characteristic) && this.oldFuse.In == decimal.Zero)
            {
                this.oldFuse.Name = this.lastSelectName;
                this.oldFuse.Characteristic = this.lastSelectCharacteristic;
                this.oldFuse.In = this.lastSelectIn;
                // The type is copied together with the other fields so that SetFuse later opens
                // the tab that matches the remembered fuse.
                this.oldFuse.Typ = this.lastSelectTyp;
            }

            // The dialog is centred vertically in the working area of the screen that holds the
            // main form. It is then placed to the right of the clicked cell if it fits there,
            // otherwise to its left. Both coordinates are finally clamped at 0 so the window never
            // starts off the top or left edge.
            this.Location = new System.Drawing.Point(this.Location.X, (System.Windows.Forms.Screen.FromControl(Program.mainForm).WorkingArea.Height - this.Height)/2);
            // Example: with a working area 1920 wide and a form 600 wide, a cell whose right edge
            // is at 1000 gives 1600, which is below 1920, so the form starts at X 1000. A cell
            // ending at 1500 gives 2100, so the form goes to the cell's left, at the cell's X
            // minus 600.
            if (cellRectangle.Right + this.Width < System.Windows.Forms.Screen.FromControl(Program.mainForm).WorkingArea.Width)
            {
                this.Location = new System.Drawing.Point(cellRectangle.Right, this.Location.Y);
            }
            else
            {
                this.Location = new System.Drawing.Point(cellRectangle.X - this.Width, this.Location.Y);
            }
            if (this.Location.X < 0)
            {
                this.Location = new System.Drawing.Point(0, this.Location.Y);
            }
            if (this.Location.Y  < 0)
            {
                this.Location = new System.Drawing.Point(this.Location.X, 0);
            }
            
            // In select mode OK and Cancel are shown and Close is hidden. ShowFuseList sets the
            // reverse.
            this.selectMode = true;
            // The stored tripping time is converted from the plain unit to the milli prefix for
            // use inside the dialog. Line 149 converts it back the other way, so a caller gets the
            // value in the same unit it passed in.
            this.currentTa = LocalBraroraUnit.ConvertFromTo(oldFuse.ta, EnumPrefix.NaN, EnumPrefix.Milli);
            // The flags are stored before ShowDialog because the Shown handler builds the tabs
            // from them.
            this.acceptRCD = _acceptRCD;
            this.acceptPrzetezeniowe = _acceptPrzetezeniowe;
            // If the old fuse's type is not accepted, the tab selected earlier stays. On a new
            // form that is the overcurrent tab, the first in RibbonTabs.
            if (this.acceptPrzetezeniowe && oldFuse.Typ == FuseType.Przetezeniowy)
            {
                this.kryptonRibbon1.SelectedTab = this.tabPrzetezeniowe;
            }
            else if (this.acceptRCD && oldFuse.Typ == FuseType.RCD)
            {
                this.kryptonRibbon1.SelectedTab = this.tabRCD;
            }

            // Opening with the ribbon minimised makes SetListaZakladek hide the characteristic tab
            // and load the fuse table directly, so picking a fuse is the only task on offer.
            this.kryptonRibbon1.MinimizedMode = true;
            this.buttonMinimise.Visible = true;
            // ShowDialog blocks until DialogResult is set by OK, Cancel, Close, Esc or
            // CloseAndSelect. The Shown handler runs inside this call and builds the view.
            if (this.ShowDialog(Program.mainForm) == System.Windows.Forms.DialogResult.OK)
            {
                // OK can only return a fuse while the fuse table is loaded. If the characteristic
                // page was open, null is returned even after OK.
                if (this.kontrolkaChild != null)
                {
                    // A fresh Fuse is filled instead of oldFuse, so the selection is written only
                    // into the returned object.
                    resultFuse = new Fuse();
                    resultFuse.Name = kontrolkaChild.selectedFuseName;
                    resultFuse.Characteristic = this.kontrolkaChild.selectedCharName;
                    resultFuse.In = this.kontrolkaChild.selectedIn;
                    resultFuse.Idn = this.kontrolkaChild.selectedIdn;
                    // The milli value is converted back to the plain unit; for example, 400
                    // becomes 0.4. _ta is written only when the dialog opens, so this carries the
                    // old fuse's time through unchanged by the selection.
                    resultFuse.ta = LocalBraroraUnit.ConvertFromTo(this._ta, EnumPrefix.Milli, EnumPrefix.NaN);
                    // The type comes from the table, not from the old fuse, so it reflects a
                    // switch the user made with a tab or the Tab key.
                    resultFuse.Typ = this.kontrolkaChild.TypeFuse;
                    // The result is remembered so that the next call with an empty fuse starts
                    // from this selection.
                    this.lastSelectName = resultFuse.Name;
                    this.lastSelectCharacteristic = resultFuse.Characteristic;
                    this.lastSelectIn = resultFuse.In ;
                    this.lastSelectTyp = resultFuse.Typ; 
                    return resultFuse;
                }
                else
                {
                    return null;
                }
            }
            return null;
        }

        /// <summary>
        /// Opens the form centred on the main form as an editor. Both device kinds are allowed, the
        /// full ribbon with the characteristic tab is shown, and Close is the only button. Nothing
        /// is returned; the dialog result is ignored.
        /// </summary>
        public void ShowFuseList()
        {
            this.StartPosition = FormStartPosition.CenterParent;
                this.selectMode = false;
                this.acceptRCD = true;
                this.acceptPrzetezeniowe = true;
                this.kryptonRibbon1.MinimizedMode = false;
                this.buttonMinimise.Visible = false;
                // With no old fuse, SetFuse returns at once and no row is preselected.
                this.oldFuse = null;
                // A negative tripping time means no time is known. frmFuses_selectedFuseChange
                // then shows "---" and skips the Ia lookup, which runs only when _ta is above
                // zero.
                this._ta = -1m;

                this.ShowDialog(Program.mainForm);
        }

        /// <summary>
        /// Write-only property with no getter. The current mode can only be seen from the buttons'
        /// visibility.
        /// </summary>
        private bool selectMode
        {
            set
            {
                this.buttonCancel.Visible = value;
                this.buttonOK.Visible = value;
                this.buttonClose.Visible = !value;
            }
        }

        #region initializing
        /// <summary>
        /// The back colour is read from a fresh Krypton palette before InitializeComponent, so the
        /// form already has the themed colour while its controls are being built.
        /// </summary>
        public frmFuses()
        {
            this.BackColor = new ComponentFactory.Krypton.Toolkit.KryptonPalette().GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.FormMain, ComponentFactory.Krypton.Toolkit.PaletteState.Normal);
            this.InitializeComponent();
            // A tab is selected before any show, so the tab-change logic always starts from a
            // known tab.
            this.kryptonRibbon1.SelectedTab = this.kryptonRibbon1.RibbonTabs[0];
            this.LoadLangAndText();
        }

        /// <summary>
        /// In minimised mode the fuse control is loaded directly, because no tab change will happen
        /// to trigger it. Overcurrent devices take priority when both kinds are allowed. In full
        /// mode, setting SelectedTab raises SelectedTabChanged, and that handler loads the matching
        /// control.
        /// </summary>
        private void SetListaZakladek()
        {
            if (this.kryptonRibbon1.MinimizedMode)
            {
                // When neither kind is accepted, both tabs are hidden and neither branch below
                // runs, so no fuse table is loaded.
                this.tabRCD.Visible = this.acceptRCD;
                this.tabPrzetezeniowe.Visible = this.acceptPrzetezeniowe;
                this.tabCharacteristic.Visible = false;
                if (this.tabPrzetezeniowe.Visible)
                {
                    LoadFuseControl(FuseType.Przetezeniowy);
                }
                else if (this.tabRCD.Visible)
                {
                    LoadFuseControl(FuseType.RCD);
                }
            }
            else
            {
                this.tabRCD.Visible = this.acceptRCD;
                this.tabPrzetezeniowe.Visible = this.acceptPrzetezeniowe;
                this.tabCharacteristic.Visible = true;
                if (this.tabPrzetezeniowe.Visible)
                {
                    this.kryptonRibbon1.SelectedTab = this.tabPrzetezeniowe;
                }
                else if (this.tabRCD.Visible)
                {
                    this.kryptonRibbon1.SelectedTab = this.tabRCD;
                }
            }
        }

        /// <summary>
        /// The fuse is applied only when its type's tab is visible, that is, when the caller
        /// accepts that type. Otherwise the table keeps its default selection.
        /// </summary>
        private void SetFuse(Fuse bezp)
        {
            if (bezp == null)
            {
                return;
            }
            if (bezp.Typ == FuseType.RCD && this.tabRCD.Visible)
            {
                this.SetFuseTyp(FuseType.RCD);
                // The table must exist here. In minimised mode SetFuseTyp has just loaded it, and
                // ShowFuseList, the full-mode entry point, passes no fuse and so returns earlier.
                kontrolkaChild.selectedFuseName = bezp.Name;
                kontrolkaChild.selectedCharName = bezp.Characteristic;
                kontrolkaChild.selectedIn = bezp.In;
            }
            else if (bezp.Typ == FuseType.Przetezeniowy && this.tabPrzetezeniowe.Visible)
            {
                this.SetFuseTyp(FuseType.Przetezeniowy);
                kontrolkaChild.selectedFuseName = bezp.Name;
                kontrolkaChild.selectedCharName = bezp.Characteristic;
                kontrolkaChild.selectedIn = bezp.In;
            }
            this.ResumePaint();
            this.ResumeLayout();
            return;
        }

        /// <summary>
        /// In full mode the type is switched by changing the tab, and SelectedTabChanged then
        /// reloads the table. In minimised mode the tabs are not used, so the control is switched
        /// directly.
        /// </summary>
        public void SetFuseTyp(FuseType typ)
        {
            if (this.kryptonRibbon1.MinimizedMode)
            {
                this.LoadFuseControl(typ);
            }
            else
            {
                if (typ == FuseType.RCD)
                {
                    if (this.kryptonRibbon1.SelectedTab != this.tabRCD)
                    {
                        this.kryptonRibbon1.SelectedTab = this.tabRCD;
                    }
                }
                else
                {
                    // Any type other than RCD, including NaN, selects the overcurrent tab.
                    if (this.kryptonRibbon1.SelectedTab != this.tabPrzetezeniowe)
                    {
                        this.kryptonRibbon1.SelectedTab = this.tabPrzetezeniowe;
                    }
                }
            }
        }

        /// <summary>
        /// Confirms the dialog in the same way as the OK button. Because buttonOK_Click is called
        /// directly, the button's Enabled state is not consulted.
        /// </summary>
        public void CloseAndSelect()
        {
            this.buttonOK_Click(null, null);
        }

        /// <summary>
        /// Reads the texts for the form's controls and the ribbon from the interface language
        /// store, using the form's Name as the section. It runs from the constructor and, being
        /// public, can run again to reapply texts. labelInfo is blanked so that no designer
        /// placeholder shows before a fuse is selected.
        /// </summary>
        public void LoadLangAndText()
        {
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            Program.interfaceLang.LoadGlobalString(Program.kryptonManager, "Ribbon");
            this.Text = Program.interfaceLang.ReadString(this.Name, "Title", this.Text);
            itemImport.Text = Program.interfaceLang.ReadString(this.Name, "itemImport", "itemImport");
            this.itemClear.Text = Program.interfaceLang.ReadString(this.Name, "itemClear", "itemClear");
            this.labelInfo.Text = "";
        }

        #endregion initializing

        #region gui
        /// <summary>
        /// The order matters here. Tab visibility has to be set before the old fuse is applied,
        /// because SetFuse checks tab visibility. The explicit SelectedTabChanged call then makes
        /// sure a control is loaded even if the selected tab did not change.
        /// </summary>
        private void frmFuses_Shown(object sender, EventArgs e)
        {
            this.SuspendLayout();

            configPageCharacterisitc();

            this.SetListaZakladek();
            SetFuse(this.oldFuse);

            this.kryptonRibbon1_SelectedTabChanged(null, null);

            this.ResumeLayout();
            // Update makes the ribbon repaint straight away, now that layout has resumed and the
            // child control is in place.
            this.kryptonRibbon1.Update();

            // This assumes a fuse table exists at this point. That holds when at least one fuse
            // type is accepted and the overcurrent or RCD tab is selected.
            this.kontrolkaChild.SetFirstActivControl();

            this.ResumeLayout();
            Program.FixDisplay(this);
        }

        /// <summary>
        /// Esc cancels the dialog. Tab switches between RCD and overcurrent devices, but only to a
        /// type the caller accepts.
        /// </summary>
        private void frmFuses_KeyPress(object sender, KeyPressEventArgs e)
        {
            // (char)27 is the Escape character.
            if (e.KeyChar == (char)27)
            {
                e.Handled = true;
                this.buttonCancel_Click(null, null);
                return;
            }
            else if (e.KeyChar == '\t')
            {
                // When the characteristic table is showing, Tab is left unhandled here. When the
                // other type is not accepted, e.Handled is still set, so Tab does nothing.
                if (this.kontrolkaChild != null)
                {
                    if (kontrolkaChild.TypeFuse == FuseType.RCD)
                    {
                        if (this.acceptPrzetezeniowe)
                        {
                            this.SetFuseTyp(FuseType.Przetezeniowy);
                        }
                    }
                    else
                    {
                        if (this.acceptRCD)
                        {
                            this.SetFuseTyp(FuseType.RCD);
                        }
                    }
                    e.Handled = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Returning false for Tab stops focus navigation. The key therefore reaches KeyPress
        /// (KeyPreview is on), where it switches the fuse type instead.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Tab)
            {
                return false;
            }
            // Every other key goes through normal dialog handling. This includes Shift+Tab, whose
            // key data is not equal to plain Keys.Tab.
            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// Maps the selected tab to a child control; if no tab matches, the current control stays.
        /// The Shown handler calls this directly with null arguments, so the method must not use
        /// sender or e.
        /// </summary>
        private void kryptonRibbon1_SelectedTabChanged(object sender, EventArgs e)
        {
            this.SuspendPaint();
            if (this.kryptonRibbon1.SelectedTab == this.tabRCD)
            {
                LoadFuseControl(FuseType.RCD);
            }
            else if (this.kryptonRibbon1.SelectedTab == this.tabPrzetezeniowe)
            {
                LoadFuseControl(FuseType.Przetezeniowy);
            }
            else if (this.kryptonRibbon1.SelectedTab == this.tabCharacteristic)
            {
                LoadFuseCharacteristicControl();
            }
            this.ResumePaint();
        }

        /// <summary>
        /// The tab change handler is detached while the tab is aligned with the loaded control.
        /// Without this, setting SelectedTab would dispose and rebuild the control that is already
        /// showing.
        /// </summary>
        private void kryptonRibbon1_MinimizedModeChanged(object sender, EventArgs e)
        {
            this.kryptonRibbon1.SelectedTabChanged -= new System.EventHandler(this.kryptonRibbon1_SelectedTabChanged);
            if (this.kontrolkaChild != null)
            {
                if (kontrolkaChild.TypeFuse == FuseType.RCD)
                {
                    this.kryptonRibbon1.SelectedTab = this.tabRCD;
                }
                else
                {
                    this.kryptonRibbon1.SelectedTab = this.tabPrzetezeniowe;
                }
            }
            else
            {
                // No fuse table means the characteristic table is the loaded view, so its tab is
                // selected.
                this.kryptonRibbon1.SelectedTab = this.tabCharacteristic;
            }
            // The same handler is reattached, so the subscription count ends as it began.
            this.kryptonRibbon1.SelectedTabChanged += new System.EventHandler(this.kryptonRibbon1_SelectedTabChanged);
        }

        /// <summary>
        /// Before leaving minimised mode, the selected tab is aligned with the loaded control so
        /// that expanding the ribbon does not swap the view.
        /// </summary>
        private void buttonMinimise_Click(object sender, EventArgs e)
        {
            if (this.kryptonRibbon1.MinimizedMode)
            {
                this.kryptonRibbon1_MinimizedModeChanged(null, null);
            }
            this.kryptonRibbon1.MinimizedMode = !this.kryptonRibbon1.MinimizedMode;
            // SetListaZakladek then sets tab visibility for the new mode. When the ribbon
            // collapses, it loads the fuse table directly, preferring overcurrent when that tab is
            // visible, which replaces the characteristic table if that was showing.
            this.SetListaZakladek();
        }

        /// <summary>
        /// Only one of the two child controls lives at a time. Creating the fuse table disposes the
        /// characteristic table, and LoadFuseCharacteristicControl does the reverse. A null field
        /// therefore means that control is not on the form.
        /// </summary>
        private void LoadFuseControl(FuseType typ) 
        {
            if (this.kontrolkaChild != null)
            {
                // An existing table only switches type. Its event subscription and the
                // CanChangeFuseType value set at creation are kept.
                this.kontrolkaChild.SetTyp(typ);
            }
            else
            {
                this.kontrolkaChild = new controlFusesTable();
                // Every selection change in the table comes back through this subscription to
                // update labelInfo and OK.
                this.kontrolkaChild.selectedFuseChange += new controlFusesTable.DelegateSelectedFuseChange(this.frmFuses_selectedFuseChange);
                // Switching types from inside the table is allowed only when the caller accepts
                // both kinds of device.
                this.kontrolkaChild.CanChangeFuseType = this.acceptRCD && this.acceptPrzetezeniowe;
                this.kontrolkaChild.SetTyp(typ);
                this.Controls.Add(this.kontrolkaChild);
                // Child index 0 puts the control at the front of the z-order, so its Fill docking
                // takes the space left over by the ribbon and the bottom panel.
                this.Controls.SetChildIndex(this.kontrolkaChild, 0);
                this.kontrolkaChild.Dock = DockStyle.Fill;
                if (this.kontrolkaChild2 != null)
                {
                    this.kontrolkaChild2.Dispose();
                    this.kontrolkaChild2 = null;
                }
            }
        }

        /// <summary>
        /// FuseType.NaN means nothing is selected. The info label is cleared and OK is disabled.
        /// </summary>
        private void frmFuses_selectedFuseChange(FuseType typ, string FuseName, string charName, decimal In)
        {
            if (typ == FuseType.NaN)
            {
                this.labelInfo.Text = "";
                this.setSelectedState(false);
            }
            else
            {
                string _idn = "";
                // Example: _ta of 400 gives "\nta[s]=0.4" and a lookup with the key "400"; if
                // GetIa returns 2.5, the suffix becomes "; Ia[A]=2.5". Convert.ToInt32 rounds to
                // the nearest integer with halves to even, so 400.5 also looks up "400".
                if (this._ta > decimal.Zero)
                {
                    // _ta is held in milliseconds: it is shown in seconds and looked up in whole
                    // milliseconds, as Fuse.Ia does.
                    _idn = "\nta[s]=" + LocalBraroraUnit.ConvertFromTo(this._ta, EnumPrefix.Milli, EnumPrefix.NaN, "0.###");
                    // GetIa returns zero or less when there is no tripping current for this
                    // characteristic, In and time. In that case only the time is shown.
                    decimal _ia = Program.bazaDanych.Bezpieczniki.GetIa(charName, In, Convert.ToInt32(this._ta).ToString());
                    if (_ia > decimal.Zero)
                    {
                        _idn += "; Ia[A]=" + _ia.ToString();
                    }
                }
                else
                {
                    _idn = "\nta[s]=---;";
                }
                
                if(typ == FuseType.Przetezeniowy)
                {
                    // Example: name N1, characteristic B, In 16 and no time give "N1; B; In=16[A]"
                    // followed by a new line and "ta[s]=---;".
                    this.labelInfo.Text = FuseName + "; " + charName + "; In=" + In.ToString() + "[A]" + _idn;
                }
                else
                {
                    // RCDs are labelled with their rated residual current I∆n rather than In.
                    this.labelInfo.Text = FuseName + "; " + charName + "; I∆n=" + In.ToString() + "[A]" + _idn;
                }
                // OK follows every non-empty selection, subject to the accept flags that
                // setSelectedState checks.
                setSelectedState(true);
            }
        }

        #region import/delete
        /// <summary>
        /// The import runs in two passes. Characteristics come first, then fuses that refer to them
        /// by characteristic name. A cancelled first pass skips the fuses completely, but
        /// characteristics already written stay in the database.
        /// </summary>
        private void itemImport_Click(object sender, EventArgs e)
        {
            // A null importer ends the handler with no message and no refresh.
            Importer.ImportFusesFromMDB.ClassImportFusesFromMDB mdb =  Importer.ClassImporter.ImportFusesFromMDA();
            bool breaked = false;
            if (mdb != null)
            {
                // A file that fails TestBase is released and reported. Nothing is written to the
                // database.
                if (!mdb.TestBase())
                {
                    mdb.Dispose();
                    ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show(this, Program.interfaceLang.ReadString(this.Name, "cannotImportData_BadFile", "cannotImportData_BadFile"), this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }

                // The progress window is modeless, owned by this form and centred over it. The
                // loops below read its buttonPressed flag.
                importFusesProgress progresBar = new importFusesProgress();
                progresBar.SetTextLabel(Program.interfaceLang.ReadString(this.Name, "importingData", "importingData"));
                progresBar.SetButton(Program.interfaceLang.ReadString(this.Name, "importingDataClose", "importingDataClose"), this.buttonClose.Values.Image);
                progresBar.Location = new System.Drawing.Point(this.Location.X + (this.Width - progresBar.Width) / 2, this.Location.Y + (this.Height - progresBar.Height) / 2);
                progresBar.Show(this);

                // Progress is set to the row index before each row is processed and to the full
                // count after the loop.
                System.Data.DataTable dt = mdb.GetCharacteristicList();
                progresBar.SetMaximumProgress(dt.Rows.Count);
                progresBar.SetProgressText(Program.interfaceLang.ReadString(this.Name, "tabCharacteristic", "tabCharacteristic"));
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    progresBar.SetProgressValue(i);
                    int _Namk_1_ID;
                    // Rows whose ID does not parse as an integer are skipped, but they still
                    // advance the progress bar.
                    if (int.TryParse(dt.Rows[i]["Namk_1_ID"].ToString(), out _Namk_1_ID))
                    {
                        // The characteristic data table is rewritten in place before it is passed
                        // to AddCharacteristic, so the database receives absolute currents.
                        System.Data.DataTable dtData = mdb.GetCharacteristicData(_Namk_1_ID);
                        for (int k = 0; k < dtData.Rows.Count; k++)
                        {
                            decimal _Cha_In;
                            // A row whose Cha_In does not parse is left unscaled but is still
                            // passed on with the rest.
                            if (decimal.TryParse(dtData.Rows[k]["Cha_In"].ToString(),out _Cha_In))
                            {
                                for (int l = 0; l < dtData.Columns.Count; l++)
                                {
                                    // Every "Cha_" column other than Cha_In holds a multiple of
                                    // the rated current and is turned into an absolute current.
                                    // For example, Cha_In = 16 with a coefficient of 5 gives 80. A
                                    // cell that does not parse as decimal becomes 0.
                                    if (dtData.Columns[l].ColumnName.StartsWith("Cha_") && dtData.Columns[l].ColumnName.CompareTo("Cha_In") != 0)
                                    {
                                        object _temp = dtData.Rows[k][l];
                                        // Empty cells read as DBNull, whose text is empty and does
                                        // not parse, so they also become 0.
                                        if (_temp != null)
                                        {
                                            decimal __value;
                                            decimal.TryParse(_temp.ToString(),out __value);
                                            decimal _newValue = _Cha_In * __value;
                                            dtData.Rows[k][l] = _newValue;
                                        }
                                    }
                                }
                            }
                        }

                        string _name = dt.Rows[i]["Nam_Char"].ToString();
                        FuseType _typ = FuseType.Przetezeniowy;
                        // The RCD flag is recognised only when the field's text equals
                        // Boolean.TrueString ("True"). Every other value imports as an overcurrent
                        // device.
                        if (dt.Rows[i]["Nam_RCD"].ToString() == true.ToString())
                        {
                            _typ = FuseType.RCD;
                        }
                        // The Update mode is passed so that a characteristic whose name already
                        // exists is handled as an update rather than added a second time.
                        Program.bazaDanych.Bezpieczniki.AddCharacteristic(_name, _typ, dtData, bazaFuses.FuseEditMode.Update);
                    }

                    // DoEvents keeps the progress window responsive so that its button can set
                    // buttonPressed. The flag is checked once per characteristic, so cancelling
                    // takes effect only between rows.
                    System.Windows.Forms.Application.DoEvents();
                    if (progresBar.buttonPressed)
                    {
                        breaked = true;
                        break;
                    }
                }
                progresBar.SetProgressValue(dt.Rows.Count);



                // The fuse pass runs only after every characteristic row has been processed.
                if (!breaked)
                {
                    // importing data
                    System.Data.DataTable dt2 = mdb.GetFuseList();
                    progresBar.SetMaximumProgress(dt2.Rows.Count);
                    progresBar.SetProgressText(Program.interfaceLang.ReadString(this.Name, "groupFuses", "groupFuses"));
                    // This loop has no cancel check, so once the fuse pass starts it runs to the
                    // end.
                    for (int i = 0; i < dt2.Rows.Count; i++)
                    {
                        progresBar.SetProgressValue(i);

                        int _id = -1;
                        string _name = dt2.Rows[i]["Fus_Name"].ToString();
                        // An unparseable fuse ID becomes -1. The type lookup still runs for it,
                        // but line 558 keeps such fuses from being added.
                        if (!int.TryParse(dt2.Rows[i]["Fusk_1_ID"].ToString(), out _id))
                        {
                            _id = -1;
                        }
                        FuseType _typ = FuseType.Przetezeniowy;
                        if (mdb.GetFuseIsRCD(_id))
                        {
                            _typ = FuseType.RCD;
                        }
                        if (_id > -1)
                        {
                            // A fuse with no merged characteristic rows is still added, with an
                            // empty name list.
                            System.Data.DataTable charData = mdb.GetFuseMergedCharacteristic(_id);
                            List<string> names = new List<string>();
                            for (int j = 0; j < charData.Rows.Count; j++)
                            {
                                // Fuses are linked to characteristics by name, which relies on the
                                // names written in the first pass.
                                names.Add(charData.Rows[j]["Nam_Char"].ToString());
                            }
                            Program.bazaDanych.Bezpieczniki.AddFuse(_name, _typ, names);
                        }
                    }
                    progresBar.SetProgressValue(dt2.Rows.Count);
                }
                if (breaked)
                {
                    MessageBoxEx.ShowMessage(this, Program.interfaceLang.ReadString(this.Name, "breakOfUser", "breakOfUser"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBoxEx.ShowMessage(this, Program.interfaceLang.ReadString(this.Name, "importIsOK", "importIsOK"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                // The progress window is closed and the importer disposed only after the result
                // message is dismissed.
                progresBar.Close();
                progresBar.Dispose();
                mdb.Dispose();
                // After the import, whichever child control is on screen is refreshed. The fuse
                // table reloads its view, and the characteristic list is rebuilt with no preferred
                // selection.
                this.configPageCharacterisitc();
                if (this.kontrolkaChild != null)
                {
                    this.kontrolkaChild.UpdateFuseView();
                }
                else if(kontrolkaChild2 != null)
                {
                    CH_RefreschCharacteristicList(-1);
                }
            }
        }

        /// <summary>
        /// The task dialog maps its two commands to dialog results. Yes runs komenda1
        /// (ClearDataBase) and No runs komenda2 (RestoreToFabrical). Any other result, such as
        /// its Cancel button or closing the dialog, changes nothing, but the views are refreshed either way.
        /// </summary>
        private void itemClear_Click(object sender, EventArgs e)
        {
            ComponentFactory.Krypton.Toolkit.KryptonTaskDialog dlg = new ComponentFactory.Krypton.Toolkit.KryptonTaskDialog();
            dlg.WindowTitle = this.Text;
            dlg.MainInstruction = Program.Lang.ReadString(this.Name, "clearItemMainText", "clearItemMainText");
            dlg.Content = Program.Lang.ReadString(this.Name, "clearItemInfoText", "clearItemInfoText");
            dlg.Icon = MessageBoxIcon.Question;
            // Cancel is the only common button. The two command buttons are the other ways to
            // close the dialog, each with its own result.
            dlg.CommonButtons = ComponentFactory.Krypton.Toolkit.TaskDialogButtons.Cancel;
            ComponentFactory.Krypton.Toolkit.KryptonTaskDialogCommand a = new ComponentFactory.Krypton.Toolkit.KryptonTaskDialogCommand();
            a.Text = Program.Lang.ReadString(this.Name, "clearItemClearAction", "clearItemClearAction");
            a.ExtraText = Program.Lang.ReadString(this.Name, "clearItemClearActionInfo", "clearItemClearActionInfo");
            a.Execute += new EventHandler(komenda1_Execute);
            a.DialogResult = DialogResult.Yes;
            a.Image = Fennevia.Properties.Resources.default_16;
            dlg.CommandButtons.Add(a);
            ComponentFactory.Krypton.Toolkit.KryptonTaskDialogCommand b = new ComponentFactory.Krypton.Toolkit.KryptonTaskDialogCommand();
            b.Text = Program.Lang.ReadString(this.Name, "clearItemDefaultAction", "clearItemDefaultAction");
            b.ExtraText = Program.Lang.ReadString(this.Name, "clearItemDefaultActionInfo", "clearItemDefaultActionInfo");
            b.Execute += new EventHandler(komenda2_Execute);
            b.Image = Fennevia.Properties.Resources.default_16;
            b.DialogResult = DialogResult.No;
            dlg.CommandButtons.Add(b);
            DialogResult buttonPressed = dlg.ShowDialog(this);
            // After ShowDialog returns, the command matching the result is run through
            // PerformExecute.
            if (buttonPressed == DialogResult.Yes)
            {
                a.PerformExecute();
            }
            else if (buttonPressed == DialogResult.No)
            {
                b.PerformExecute();
            }
            dlg.Dispose();
            this.configPageCharacterisitc();
            if (this.kontrolkaChild != null)
            {
                this.kontrolkaChild.UpdateFuseView();
            }
            else if(kontrolkaChild2 != null)
            {
                CH_RefreschCharacteristicList(-1);
            }
        }

        /// <summary>
        /// The form is disabled with a wait cursor for the whole database operation, so no clicks
        /// reach the form while it runs.
        /// </summary>
        private void komenda1_Execute(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            this.Enabled = false;
            Program.bazaDanych.Bezpieczniki.ClearDataBase();
            this.Enabled = true;
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Follows the same wait-cursor and disabled-form pattern as komenda1_Execute, around
        /// RestoreToFabrical.
        /// </summary>
        private void komenda2_Execute(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            this.Enabled = false;
            Program.bazaDanych.Bezpieczniki.RestoreToFabrical();
            this.Enabled = true;
            this.Cursor = Cursors.Default;
        }

        #endregion import/delete

        #region buttons
        /// <summary>
        /// Setting DialogResult on a modal form closes it and makes ShowDialog return this value.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Close and Cancel both end with Cancel, so ShowGetFuse returns null and ShowFuseList
        /// ignores the result.
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion buttons


        /// <summary>
        /// OK is enabled only for a selection whose type the caller accepts. Both operands of the
        /// &amp; are always evaluated.
        /// </summary>
        private void setSelectedState(bool isSelected)
        {
            if (this.kontrolkaChild != null & isSelected == true)
            {
                if ((this.kontrolkaChild.TypeFuse == FuseType.RCD && this.acceptRCD == true) || (this.kontrolkaChild.TypeFuse == FuseType.Przetezeniowy && this.acceptPrzetezeniowe == true))
                {
                    this.buttonOK.Enabled = true;
                }
            }
            else
            {
                // A call with false, or with no fuse table loaded, disables OK.
                this.buttonOK.Enabled = false;
            }
        }

        #endregion gui

        #region table characteristic
        private void configPageCharacterisitc()
        {
        }

        /// <summary>
        /// The list is rebuilt first so that the selected characteristic is valid before it is
        /// loaded. Creating the characteristic table then disposes the fuse table, which keeps only
        /// one child control alive.
        /// </summary>
        private void LoadFuseCharacteristicControl()
        {
            // lastCharacteristicID is -1 on first use, so the first item in the list is selected
            // then.
            CH_RefreschCharacteristicList(this.lastCharacteristicID);

            // An existing characteristic table is reused and added again; a new one is built only
            // when none exists.
            if (kontrolkaChild2 == null)
            {
                this.kontrolkaChild2 = new controlCharacteristicFuseTable();
            }
            // When the list is empty, this passes long.MinValue as the ID and FuseType.NaN as the
            // type.
            this.kontrolkaChild2.LoadCharacteristic(this.CH_GetCurrentSelectedCharacteristicID(), this.CH_GetCurrentSelectedCharacteristicTyp());
            this.Controls.Add(this.kontrolkaChild2);
            this.Controls.SetChildIndex(this.kontrolkaChild2, 0);
            this.kontrolkaChild2.Dock = DockStyle.Fill;
            if (this.kontrolkaChild != null)
            {
                this.kontrolkaChild.Dispose();
                this.kontrolkaChild = null;
            }
        }

        /// <summary>
        /// Last characteristic ID read from the combo. It starts at -1, which
        /// CH_RefreschCharacteristicList treats as no preference.
        /// </summary>
        long lastCharacteristicID = -1;

        /// <summary>
        /// Only characteristics of the types ticked in the two checkboxes are listed. WriteValue
        /// pushes the bound value once so that SelectedValue is filled in before any selection
        /// below. An empty list disables the combo and clears the table by passing -1 and NaN.
        /// </summary>
        private void CH_RefreschCharacteristicList(long selectID)
        {
            // getCharacteristicList is called twice, once for the items and once for the binding,
            // each time with the same checkbox filter.
            this.comboBoxCharacteristicList.ComboBox.DataSource = Program.bazaDanych.Bezpieczniki.getCharacteristicList(this.checkPrzetezenioweTyp.Checked, this.checkRCDTyp.Checked);
            this.comboBoxCharacteristicList.ComboBox.ValueMember = "CHAk_1_ID";
            this.comboBoxCharacteristicList.ComboBox.DisplayMember = "CHA_Name";
            this.comboBoxCharacteristicList.ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;

            // Without this Clear, a second refresh would fail, because WinForms rejects two
            // bindings to the same property of one control.
            this.comboBoxCharacteristicList.ComboBox.DataBindings.Clear();
            this.comboBoxCharacteristicList.ComboBox.DataBindings.Add("SelectedValue", Program.bazaDanych.Bezpieczniki.getCharacteristicList(this.checkPrzetezenioweTyp.Checked, this.checkRCDTyp.Checked), "CHAk_1_ID");
            this.comboBoxCharacteristicList.ComboBox.DataBindings[0].WriteValue();
            this.comboBoxCharacteristicList.ComboBox.Update();
            this.comboBoxCharacteristicList.ComboBox.Refresh();

            // With no data source, the combo is disabled but, unlike the empty-table case, the
            // characteristic table is not reloaded.
            if (this.comboBoxCharacteristicList.DataSource != null)
            {
                if ((this.comboBoxCharacteristicList.DataSource as System.Data.DataTable).Rows.Count > 0)
                {
                    if (comboBoxCharacteristicList.ComboBox.Items.Count > 0)
                    {
                        if (selectID > -1)
                        {
                            // A previously selected ID is restored where possible, otherwise the
                            // first item is selected. Callers pass -1 when they have no
                            // preference.
                            this.comboBoxCharacteristicList.SelectedValue = selectID;
                        }
                        else
                        {
                            comboBoxCharacteristicList.ComboBox.SelectedIndex = 0;
                        }
                    }
                    comboBoxCharacteristicList.Enabled = true;
                }
                else
                {
                    comboBoxCharacteristicList.ComboBox.SelectedIndex = -1;
                    this.comboBoxCharacteristicList.Text = "";
                    comboBoxCharacteristicList.Enabled = false;
                    if (this.kontrolkaChild2 != null)
                    {
                        this.kontrolkaChild2.LoadCharacteristic(-1, FuseType.NaN);
                    }
                }
            }
            else
            {
                comboBoxCharacteristicList.ComboBox.SelectedIndex = -1;
                this.comboBoxCharacteristicList.Text = "";
                comboBoxCharacteristicList.Enabled = false;
            }
        }

        /// <summary>
        /// long.MinValue means nothing is selected. Callers test for it by checking the ID is at or
        /// above zero. A valid ID is also stored as lastCharacteristicID, so the same item is
        /// reselected when the page is opened again.
        /// </summary>
        private long CH_GetCurrentSelectedCharacteristicID()
        {
            long id = long.MinValue;

            if (this.comboBoxCharacteristicList.ComboBox.SelectedValue == null)
            {
                return id;
            }
            // The cast assumes the bound CHAk_1_ID column holds Int64 values.
            id = (long)comboBoxCharacteristicList.SelectedValue;
            this.lastCharacteristicID = id;
            return id;
        }

        /// <summary>
        /// Reads CHA_Typ from the selected row. It returns NaN when nothing is selected, the item
        /// is not a DataRowView, or the value does not parse as an integer.
        /// </summary>
        private FuseType CH_GetCurrentSelectedCharacteristicTyp()
        {
            FuseType typ = FuseType.NaN;
            if (this.comboBoxCharacteristicList.ComboBox.SelectedItem is System.Data.DataRowView)
            {
                long __temp;
                if (long.TryParse((this.comboBoxCharacteristicList.ComboBox.SelectedItem as System.Data.DataRowView)["CHA_Typ"].ToString(), out __temp))
                {
                    // CHA_Typ is stored as a number and cast straight to FuseType, so its values
                    // have to match the enum's underlying values.
                    typ = (FuseType)(int)__temp;
                }
            }
            return typ;
        }

        /// <summary>
        /// All three outputs are reset together unless the ID, a non-empty name and a known type
        /// are all present. Callers therefore only need to check the ID.
        /// </summary>
        private void CH_GetSelectedFuse(out long id, out string name, out FuseType typ)
        {
            id = long.MinValue;
            name = null;
            typ = FuseType.NaN;
            if (comboBoxCharacteristicList.ComboBox.SelectedValue == null)
            {
                return ;
            }
            id =(long) comboBoxCharacteristicList.SelectedValue;
            // lastCharacteristicID is updated even when the outputs are reset further down.
            this.lastCharacteristicID = id;
            if(comboBoxCharacteristicList.SelectedItem is System.Data.DataRowView)
            {
                name = (comboBoxCharacteristicList.SelectedItem as System.Data.DataRowView)["CHA_Name"].ToString();
                long __temp;
                if (long.TryParse((comboBoxCharacteristicList.SelectedItem as System.Data.DataRowView)["CHA_Typ"].ToString(), out __temp))
                {
                    typ = (FuseType)(int)__temp;
                }
            }
            if(string.IsNullOrEmpty(name) || typ == FuseType.NaN)
            {
                id = long.MinValue;
                name = null;
                typ = FuseType.NaN;
                return ;
            }
            return;
        }

        /// <summary>
        /// This handler serves both type checkboxes. It keeps the current selection when it is
        /// still in the filtered list. suspendData stops it from running while both boxes are set
        /// in code.
        /// </summary>
        private void checkPrzetezenioweTyp_CheckedChanged(object sender, EventArgs e)
        {
            if (this.suspendData) { return; }
            long selID = -1;
            // A SelectedValue that is not a boxed long, such as null, falls back to -1, so the
            // first item is selected.
            if (this.comboBoxCharacteristicList.SelectedValue is long)
            {
                selID = (long)this.comboBoxCharacteristicList.SelectedValue;
            }
            CH_RefreschCharacteristicList(selID);
        }
        #endregion table characteristic

        /// <summary>
        /// Reloads the characteristic table on every selection change, including changes made in
        /// code while CH_RefreschCharacteristicList rebuilds the list. It also updates
        /// lastCharacteristicID through the ID getter, and does nothing while the fuse table is
        /// shown.
        /// </summary>
        private void comboBoxCharacteristicList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.kontrolkaChild2 != null)
            {
                this.kontrolkaChild2.LoadCharacteristic(CH_GetCurrentSelectedCharacteristicID(), this.CH_GetCurrentSelectedCharacteristicTyp());
            }
        }

        /// <summary>
        /// Adding a row needs both the characteristic table and a selected characteristic. Editing
        /// and deleting a row check only for the table.
        /// </summary>
        private void buttonAddIn_Click(object sender, EventArgs e)
        {
            if (this.kontrolkaChild2 == null) { return; }
            if (this.comboBoxCharacteristicList.SelectedIndex == -1) { return; }
            this.kontrolkaChild2.AddNewRow();
        }

        private void buttonFillWspulczynnik_Click(object sender, EventArgs e)
        {
            if (this.kontrolkaChild2 == null) { return; }
            this.kontrolkaChild2.EditCurrentRow();
        }

        private void buttonDeleteIn_Click(object sender, EventArgs e)
        {
            if (this.kontrolkaChild2 == null) { return; }
            this.kontrolkaChild2.DeleteCurrentRow();
        }

        /// <summary>
        /// The new characteristic's ID and type come from the name dialog. Nothing changes when
        /// that dialog returns false.
        /// </summary>
        private void byttonAddCharacteristic_Click(object sender, EventArgs e)
        {
            if (this.kontrolkaChild2 == null) { return; }
            long _id;
            FuseType _typ;
            if (frmNameCharacteristicEdit.AddNewCharacteristic(this, out _id, out _typ))
            {
                // suspendData prevents each checkbox change from rebuilding the list on its own. A
                // single rebuild follows, selecting the new characteristic, whose type is now
                // ticked so that it is visible.
                this.suspendData = true;
                if (_typ == FuseType.Przetezeniowy)
                {
                    this.checkPrzetezenioweTyp.Checked = true;
                }
                if (_typ == FuseType.RCD)
                {
                    this.checkRCDTyp.Checked = true;
                }
                this.suspendData = false;
                CH_RefreschCharacteristicList(_id);
            }
        }

        private void buttonDeleteCharacteristic_Click(object sender, EventArgs e)
        {
            if (this.kontrolkaChild2 == null) { return; }
            long _id;
            _id = CH_GetCurrentSelectedCharacteristicID();
            // Only a real selection is deleted. The default button is No, so Enter does not
            // delete.
            if (_id > -1L)
            {
                // The confirmation text puts the combo's displayed name in place of %1%.
                string _name = this.comboBoxCharacteristicList.Text;
                if (ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show(this, Program.Lang.ReadString(this.Name, "confirmdeleteCharacteristic", "confirmdeleteCharacteristic").Replace("%1%", _name), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    Program.bazaDanych.Bezpieczniki.DeleteCharacteristic(_id);
                    // After deletion, the list has no preferred ID and falls back to its first
                    // item.
                    CH_RefreschCharacteristicList(-1);
                }
            }
        }

        private void buttonEditCharacteristic_Click(object sender, EventArgs e)
        {
            if (this.kontrolkaChild2 == null) { return; }
            long _id;
            string _name = null;
            FuseType _typ = FuseType.Przetezeniowy;
            this.CH_GetSelectedFuse( out _id, out _name ,out _typ);
            // A negative ID means there is no complete selection to edit.
            if (_id < 0) return;
            // _name is passed by ref, so on success it holds the edited name, which is then
            // stored.
            if (frmNameCharacteristicEdit.EditCharacteristic(this, ref _name, _typ))
            {
                this.suspendData = true;
                // The list is rebuilt afterwards so that the combo shows the new name, keeping the
                // same item selected.
                Program.bazaDanych.Bezpieczniki.SetCharacteristicName(_id, _name);
                this.suspendData = false;
                CH_RefreschCharacteristicList(_id);
            }
        }

        #region fuse
        /// <summary>
        /// The RCD and overcurrent ribbon buttons call the same methods on the table. The table
        /// works on whichever type is currently loaded.
        /// </summary>
        private void buttonAddPrzetezeniowe_Click(object sender, EventArgs e)
        {
            if (this.kontrolkaChild != null) {this.kontrolkaChild.AddNewFuse();}
        }

        private void buttonEditPrzetezeniowe_Click(object sender, EventArgs e)
        {
            if (this.kontrolkaChild != null) { this.kontrolkaChild.EditCurrentFuse(); }
        }

        private void buttonDeletePrzetezeniowe_Click(object sender, EventArgs e)
        {
            if (this.kontrolkaChild != null) { this.kontrolkaChild.DeleteCurrentFuse(); }
        }

        private void buttonRCDAdd_Click(object sender, EventArgs e)
        {
            if (this.kontrolkaChild != null) { this.kontrolkaChild.AddNewFuse(); }
        }

        private void buttonEditRCD_Click(object sender, EventArgs e)
        {
            if (this.kontrolkaChild != null) { this.kontrolkaChild.EditCurrentFuse(); }
        }

        private void buttonDeleteRCD_Click(object sender, EventArgs e)
        {
            if (this.kontrolkaChild != null) { this.kontrolkaChild.DeleteCurrentFuse(); }
        }
        #endregion fuse

        /// <summary>
        /// Releases the designer container and then the base form. Disposing the base form also
        /// disposes the child tables that were added to Controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Builds the controls, the ribbon and the event wiring. KeyPreview is on so the form's
        /// KeyPress sees keys first, and StartPosition is Manual so the Location set in ShowGetFuse
        /// holds. OK starts disabled, both type checkboxes start checked and share one handler, and
        /// the ribbon's own minimise button and shortcut are turned off, so only buttonMinimise
        /// toggles the mode.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFuses));
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.labelInfo = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonDropButton1 = new ComponentFactory.Krypton.Toolkit.KryptonDropButton();
            this.kryptonContextMenu1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.kryptonContextMenuItems1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.itemImport = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.itemClear = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonBorderEdge1 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.buttonClose = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonOK = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonRibbon1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbon();
            this.buttonMinimise = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.grupaRCD = new ComponentFactory.Krypton.Ribbon.KryptonRibbonContext();
            this.grupaPrzet = new ComponentFactory.Krypton.Ribbon.KryptonRibbonContext();
            this.grupaChar = new ComponentFactory.Krypton.Ribbon.KryptonRibbonContext();
            this.tabPrzetezeniowe = new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab();
            this.groupFuses2 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple3 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonAddPrzetezeniowe = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonEditPrzetezeniowe = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonDeletePrzetezeniowe = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.tabRCD = new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab();
            this.groupFuses = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonRCDAdd = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonEditRCD = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonDeleteRCD = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.tabCharacteristic = new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab();
            this.groupEditCharacteristic = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple5 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.byttonAddCharacteristic = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonEditCharacteristic = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonDeleteCharacteristic = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.groupCharacteristicTyp = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple2 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.checkPrzetezenioweTyp = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCheckBox();
            this.checkRCDTyp = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCheckBox();
            this.comboBoxCharacteristicList = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupComboBox();
            this.grouEditCharacteristic = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple4 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonAddIn = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonDeleteIn = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonFillWspulczynnik = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).BeginInit();
            this.kryptonGroup1.Panel.SuspendLayout();
            this.kryptonGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonRibbon1)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.kryptonGroup1);
            this.kryptonPanel1.Controls.Add(this.buttonClose);
            this.kryptonPanel1.Controls.Add(this.buttonCancel);
            this.kryptonPanel1.Controls.Add(this.buttonOK);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.kryptonPanel1.Location = new System.Drawing.Point(0, 402);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Padding = new System.Windows.Forms.Padding(3);
            this.kryptonPanel1.Size = new System.Drawing.Size(584, 62);
            this.kryptonPanel1.TabIndex = 0;
            // 
            // kryptonGroup1
            // 
            this.kryptonGroup1.Dock = System.Windows.Forms.DockStyle.Left;
            this.kryptonGroup1.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ButtonCustom2;
            this.kryptonGroup1.Location = new System.Drawing.Point(3, 3);
            this.kryptonGroup1.Name = "kryptonGroup1";
            this.kryptonGroup1.Panel.Controls.Add(this.labelInfo);
            this.kryptonGroup1.Panel.Controls.Add(this.kryptonDropButton1);
            this.kryptonGroup1.Panel.Controls.Add(this.kryptonBorderEdge1);
            this.kryptonGroup1.Size = new System.Drawing.Size(249, 56);
            this.kryptonGroup1.TabIndex = 5;
            // 
            // labelInfo
            // 
            this.labelInfo.Location = new System.Drawing.Point(61, 3);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(58, 20);
            this.labelInfo.TabIndex = 5;
            this.labelInfo.Tag = "labelInfo";
            this.labelInfo.Values.Text = "labelInfo";
            // 
            // kryptonDropButton1
            // 
            this.kryptonDropButton1.AutoSize = true;
            this.kryptonDropButton1.KryptonContextMenu = this.kryptonContextMenu1;
            this.kryptonDropButton1.Location = new System.Drawing.Point(6, 15);
            this.kryptonDropButton1.Name = "kryptonDropButton1";
            this.kryptonDropButton1.Size = new System.Drawing.Size(49, 25);
            this.kryptonDropButton1.Splitter = false;
            this.kryptonDropButton1.TabIndex = 3;
            this.kryptonDropButton1.Values.Image = Fennevia.Properties.Resources.options_16;
            this.kryptonDropButton1.Values.Text = "";
            // 
            // kryptonContextMenu1
            // 
            this.kryptonContextMenu1.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems1});
            // 
            // kryptonContextMenuItems1
            // 
            this.kryptonContextMenuItems1.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.itemImport,
            this.itemClear});
            // 
            // itemImport
            // 
            this.itemImport.Image = ((System.Drawing.Image)(resources.GetObject("itemImport.Image")));
            this.itemImport.Tag = "itemImport";
            this.itemImport.Text = "itemImport";
            this.itemImport.Click += new System.EventHandler(this.itemImport_Click);
            // 
            // itemClear
            // 
            this.itemClear.Image = ((System.Drawing.Image)(resources.GetObject("itemClear.Image")));
            this.itemClear.Tag = "itemClear";
            this.itemClear.Text = "itemClear";
            this.itemClear.Click += new System.EventHandler(this.itemClear_Click);
            // 
            // kryptonBorderEdge1
            // 
            this.kryptonBorderEdge1.BorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ContextMenuSeparator;
            this.kryptonBorderEdge1.Location = new System.Drawing.Point(60, 2);
            this.kryptonBorderEdge1.Margin = new System.Windows.Forms.Padding(5);
            this.kryptonBorderEdge1.Name = "kryptonBorderEdge1";
            this.kryptonBorderEdge1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.kryptonBorderEdge1.Size = new System.Drawing.Size(1, 40);
            this.kryptonBorderEdge1.Text = "kryptonBorderEdge1";
            // 
            // buttonClose
            // 
            this.buttonClose.AutoSize = true;
            this.buttonClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonClose.Location = new System.Drawing.Point(258, 3);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(110, 56);
            this.buttonClose.TabIndex = 2;
            this.buttonClose.Values.Image = Fennevia.Properties.Resources.close_32;
            this.buttonClose.Values.Text = "buttonClose";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.AutoSize = true;
            this.buttonCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonCancel.Location = new System.Drawing.Point(368, 3);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(116, 56);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Values.Image = Fennevia.Properties.Resources.close_32;
            this.buttonCancel.Values.Text = "buttonCancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.AutoSize = true;
            this.buttonOK.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonOK.Enabled = false;
            this.buttonOK.Location = new System.Drawing.Point(484, 3);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(97, 56);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Values.Image = Fennevia.Properties.Resources.ok_32;
            this.buttonOK.Values.Text = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // kryptonRibbon1
            // 
            this.kryptonRibbon1.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecAny[] {
            this.buttonMinimise});
            this.kryptonRibbon1.InDesignHelperMode = true;
            this.kryptonRibbon1.Name = "kryptonRibbon1";
            this.kryptonRibbon1.QATLocation = ComponentFactory.Krypton.Ribbon.QATLocation.Hidden;
            this.kryptonRibbon1.QATUserChange = false;
            this.kryptonRibbon1.RibbonAppButton.AppButtonVisible = false;
            this.kryptonRibbon1.RibbonContexts.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonContext[] {
            this.grupaRCD,
            this.grupaPrzet,
            this.grupaChar});
            this.kryptonRibbon1.RibbonShortcuts.ToggleKeyboardAccess1 = System.Windows.Forms.Keys.None;
            this.kryptonRibbon1.RibbonShortcuts.ToggleKeyboardAccess2 = System.Windows.Forms.Keys.None;
            this.kryptonRibbon1.RibbonShortcuts.ToggleMinimizeMode = System.Windows.Forms.Keys.None;
            this.kryptonRibbon1.RibbonTabs.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab[] {
            this.tabPrzetezeniowe,
            this.tabRCD,
            this.tabCharacteristic});
            this.kryptonRibbon1.SelectedContext = "grupaRCD,grupaPrzet,grupaChar";
            this.kryptonRibbon1.SelectedTab = this.tabPrzetezeniowe;
            this.kryptonRibbon1.ShowMinimizeButton = false;
            this.kryptonRibbon1.Size = new System.Drawing.Size(584, 115);
            this.kryptonRibbon1.StateContextCheckedNormal.RibbonTab.TextColor = System.Drawing.Color.Blue;
            this.kryptonRibbon1.TabIndex = 6;
            this.kryptonRibbon1.SelectedTabChanged += new System.EventHandler(this.kryptonRibbon1_SelectedTabChanged);
            // 
            // buttonMinimise
            // 
            this.buttonMinimise.Style = ComponentFactory.Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.buttonMinimise.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.RibbonMinimize;
            this.buttonMinimise.UniqueName = "4A19211FB70848A2ADB53D21B08C0257";
            this.buttonMinimise.Click += new System.EventHandler(this.buttonMinimise_Click);
            // 
            // grupaRCD
            // 
            this.grupaRCD.ContextName = "grupaRCD";
            this.grupaRCD.ContextTitle = "grupaRCD";
            // 
            // grupaPrzet
            // 
            this.grupaPrzet.ContextColor = System.Drawing.Color.Lime;
            this.grupaPrzet.ContextName = "grupaPrzet";
            this.grupaPrzet.ContextTitle = "grupaPrzet";
            // 
            // grupaChar
            // 
            this.grupaChar.ContextColor = System.Drawing.Color.Blue;
            this.grupaChar.ContextName = "grupaChar";
            this.grupaChar.ContextTitle = "grupaChar";
            // 
            // tabPrzetezeniowe
            // 
            this.tabPrzetezeniowe.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] {
            this.groupFuses2});
            this.tabPrzetezeniowe.Tag = "tabPrzetezeniowe";
            this.tabPrzetezeniowe.Text = "tabPrzetezeniowe";
            // 
            // groupFuses2
            // 
            this.groupFuses2.DialogBoxLauncher = false;
            this.groupFuses2.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple3});
            this.groupFuses2.Tag = "groupFuses2";
            this.groupFuses2.TextLine1 = "groupFuses2";
            // 
            // kryptonRibbonGroupTriple3
            // 
            this.kryptonRibbonGroupTriple3.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonAddPrzetezeniowe,
            this.buttonEditPrzetezeniowe,
            this.buttonDeletePrzetezeniowe});
            // 
            // buttonAddPrzetezeniowe
            // 
            this.buttonAddPrzetezeniowe.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonAddPrzetezeniowe.ImageLarge")));
            this.buttonAddPrzetezeniowe.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonAddPrzetezeniowe.ImageSmall")));
            this.buttonAddPrzetezeniowe.Tag = "buttonAddPrzetezeniowe";
            this.buttonAddPrzetezeniowe.TextLine1 = "buttonAddPrzetezeniowe";
            this.buttonAddPrzetezeniowe.Click += new System.EventHandler(this.buttonAddPrzetezeniowe_Click);
            // 
            // buttonEditPrzetezeniowe
            // 
            this.buttonEditPrzetezeniowe.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonEditPrzetezeniowe.ImageLarge")));
            this.buttonEditPrzetezeniowe.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonEditPrzetezeniowe.ImageSmall")));
            this.buttonEditPrzetezeniowe.Tag = "buttonEditPrzetezeniowe";
            this.buttonEditPrzetezeniowe.TextLine1 = "buttonEditPrzetezeniowe";
            this.buttonEditPrzetezeniowe.Click += new System.EventHandler(this.buttonEditPrzetezeniowe_Click);
            // 
            // buttonDeletePrzetezeniowe
            // 
            this.buttonDeletePrzetezeniowe.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonDeletePrzetezeniowe.ImageLarge")));
            this.buttonDeletePrzetezeniowe.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonDeletePrzetezeniowe.ImageSmall")));
            this.buttonDeletePrzetezeniowe.Tag = "buttonDeletePrzetezeniowe";
            this.buttonDeletePrzetezeniowe.TextLine1 = "buttonDeletePrzetezeniowe";
            this.buttonDeletePrzetezeniowe.Click += new System.EventHandler(this.buttonDeletePrzetezeniowe_Click);
            // 
            // tabRCD
            // 
            this.tabRCD.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] {
            this.groupFuses});
            this.tabRCD.Tag = "tabRCD";
            this.tabRCD.Text = "tabRCD";
            // 
            // groupFuses
            // 
            this.groupFuses.DialogBoxLauncher = false;
            this.groupFuses.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple1});
            this.groupFuses.Tag = "groupFuses";
            this.groupFuses.TextLine1 = "groupFuses";
            // 
            // kryptonRibbonGroupTriple1
            // 
            this.kryptonRibbonGroupTriple1.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonRCDAdd,
            this.buttonEditRCD,
            this.buttonDeleteRCD});
            // 
            // buttonRCDAdd
            // 
            this.buttonRCDAdd.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonRCDAdd.ImageLarge")));
            this.buttonRCDAdd.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonRCDAdd.ImageSmall")));
            this.buttonRCDAdd.Tag = "buttonRCDAdd";
            this.buttonRCDAdd.TextLine1 = "buttonRCDAdd";
            this.buttonRCDAdd.Click += new System.EventHandler(this.buttonRCDAdd_Click);
            // 
            // buttonEditRCD
            // 
            this.buttonEditRCD.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonEditRCD.ImageLarge")));
            this.buttonEditRCD.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonEditRCD.ImageSmall")));
            this.buttonEditRCD.Tag = "buttonEditRCD";
            this.buttonEditRCD.TextLine1 = "buttonEditRCD";
            this.buttonEditRCD.Click += new System.EventHandler(this.buttonEditRCD_Click);
            // 
            // buttonDeleteRCD
            // 
            this.buttonDeleteRCD.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonDeleteRCD.ImageLarge")));
            this.buttonDeleteRCD.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonDeleteRCD.ImageSmall")));
            this.buttonDeleteRCD.Tag = "buttonDeleteRCD";
            this.buttonDeleteRCD.TextLine1 = "buttonDeleteRCD";
            this.buttonDeleteRCD.Click += new System.EventHandler(this.buttonDeleteRCD_Click);
            // 
            // tabCharacteristic
            // 
            this.tabCharacteristic.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] {
            this.groupEditCharacteristic,
            this.groupCharacteristicTyp,
            this.grouEditCharacteristic});
            this.tabCharacteristic.Tag = "tabCharacteristic";
            this.tabCharacteristic.Text = "tabCharacteristic";
            // 
            // groupEditCharacteristic
            // 
            this.groupEditCharacteristic.DialogBoxLauncher = false;
            this.groupEditCharacteristic.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple5});
            this.groupEditCharacteristic.Tag = "groupEditCharacteristic";
            this.groupEditCharacteristic.TextLine1 = "groupEditCharacteristic";
            // 
            // kryptonRibbonGroupTriple5
            // 
            this.kryptonRibbonGroupTriple5.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.byttonAddCharacteristic,
            this.buttonEditCharacteristic,
            this.buttonDeleteCharacteristic});
            this.kryptonRibbonGroupTriple5.MaximumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Medium;
            // 
            // byttonAddCharacteristic
            // 
            this.byttonAddCharacteristic.ImageLarge = ((System.Drawing.Image)(resources.GetObject("byttonAddCharacteristic.ImageLarge")));
            this.byttonAddCharacteristic.ImageSmall = ((System.Drawing.Image)(resources.GetObject("byttonAddCharacteristic.ImageSmall")));
            this.byttonAddCharacteristic.Tag = "byttonAddCharacteristic";
            this.byttonAddCharacteristic.TextLine1 = "byttonAddCharacteristic";
            this.byttonAddCharacteristic.Click += new System.EventHandler(this.byttonAddCharacteristic_Click);
            // 
            // buttonEditCharacteristic
            // 
            this.buttonEditCharacteristic.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonEditCharacteristic.ImageLarge")));
            this.buttonEditCharacteristic.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonEditCharacteristic.ImageSmall")));
            this.buttonEditCharacteristic.Tag = "buttonEditCharacteristic";
            this.buttonEditCharacteristic.TextLine1 = "buttonEditCharacteristic";
            this.buttonEditCharacteristic.Click += new System.EventHandler(this.buttonEditCharacteristic_Click);
            // 
            // buttonDeleteCharacteristic
            // 
            this.buttonDeleteCharacteristic.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonDeleteCharacteristic.ImageLarge")));
            this.buttonDeleteCharacteristic.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonDeleteCharacteristic.ImageSmall")));
            this.buttonDeleteCharacteristic.Tag = "buttonDeleteCharacteristic";
            this.buttonDeleteCharacteristic.TextLine1 = "buttonDeleteCharacteristic";
            this.buttonDeleteCharacteristic.Click += new System.EventHandler(this.buttonDeleteCharacteristic_Click);
            // 
            // groupCharacteristicTyp
            // 
            this.groupCharacteristicTyp.DialogBoxLauncher = false;
            this.groupCharacteristicTyp.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple2});
            this.groupCharacteristicTyp.Tag = "groupCharacteristicTyp";
            this.groupCharacteristicTyp.TextLine1 = "groupCharacteristicTyp";
            // 
            // kryptonRibbonGroupTriple2
            // 
            this.kryptonRibbonGroupTriple2.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.checkPrzetezenioweTyp,
            this.checkRCDTyp,
            this.comboBoxCharacteristicList});
            this.kryptonRibbonGroupTriple2.MaximumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Medium;
            // 
            // checkPrzetezenioweTyp
            // 
            this.checkPrzetezenioweTyp.Checked = true;
            this.checkPrzetezenioweTyp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkPrzetezenioweTyp.Tag = "checkPrzetezenioweTyp";
            this.checkPrzetezenioweTyp.TextLine1 = "checkPrzetezenioweTyp";
            this.checkPrzetezenioweTyp.CheckedChanged += new System.EventHandler(this.checkPrzetezenioweTyp_CheckedChanged);
            // 
            // checkRCDTyp
            // 
            this.checkRCDTyp.Checked = true;
            this.checkRCDTyp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkRCDTyp.Tag = "checkRCDTyp";
            this.checkRCDTyp.TextLine1 = "checkRCDTyp";
            this.checkRCDTyp.CheckedChanged += new System.EventHandler(this.checkPrzetezenioweTyp_CheckedChanged);
            // 
            // comboBoxCharacteristicList
            // 
            this.comboBoxCharacteristicList.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxCharacteristicList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCharacteristicList.DropDownWidth = 121;
            this.comboBoxCharacteristicList.FormattingEnabled = false;
            this.comboBoxCharacteristicList.ItemHeight = 15;
            this.comboBoxCharacteristicList.Text = "";
            this.comboBoxCharacteristicList.SelectedIndexChanged += new System.EventHandler(this.comboBoxCharacteristicList_SelectedIndexChanged);
            // 
            // grouEditCharacteristic
            // 
            this.grouEditCharacteristic.DialogBoxLauncher = false;
            this.grouEditCharacteristic.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple4});
            this.grouEditCharacteristic.Tag = "grouEditCharacteristic";
            this.grouEditCharacteristic.TextLine1 = "grouEditCharacteristic";
            // 
            // kryptonRibbonGroupTriple4
            // 
            this.kryptonRibbonGroupTriple4.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonAddIn,
            this.buttonDeleteIn,
            this.buttonFillWspulczynnik});
            // 
            // buttonAddIn
            // 
            this.buttonAddIn.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonAddIn.ImageLarge")));
            this.buttonAddIn.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonAddIn.ImageSmall")));
            this.buttonAddIn.Tag = "buttonAddIn";
            this.buttonAddIn.TextLine1 = "buttonAddIn";
            this.buttonAddIn.Click += new System.EventHandler(this.buttonAddIn_Click);
            // 
            // buttonDeleteIn
            // 
            this.buttonDeleteIn.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonDeleteIn.ImageLarge")));
            this.buttonDeleteIn.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonDeleteIn.ImageSmall")));
            this.buttonDeleteIn.Tag = "buttonDeleteIn";
            this.buttonDeleteIn.TextLine1 = "buttonDeleteIn";
            this.buttonDeleteIn.Click += new System.EventHandler(this.buttonDeleteIn_Click);
            // 
            // buttonFillWspulczynnik
            // 
            this.buttonFillWspulczynnik.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonFillWspulczynnik.ImageLarge")));
            this.buttonFillWspulczynnik.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonFillWspulczynnik.ImageSmall")));
            this.buttonFillWspulczynnik.Tag = "buttonFillWspulczynnik";
            this.buttonFillWspulczynnik.TextLine1 = "buttonFillWspulczynnik";
            this.buttonFillWspulczynnik.Click += new System.EventHandler(this.buttonFillWspulczynnik_Click);
            // 
            // frmFuses
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 464);
            this.Controls.Add(this.kryptonRibbon1);
            this.Controls.Add(this.kryptonPanel1);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(600, 500);
            this.Name = "frmFuses";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "frmFuses";
            this.Shown += new System.EventHandler(this.frmFuses_Shown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmFuses_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).EndInit();
            this.kryptonGroup1.Panel.ResumeLayout(false);
            this.kryptonGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).EndInit();
            this.kryptonGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonRibbon1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}

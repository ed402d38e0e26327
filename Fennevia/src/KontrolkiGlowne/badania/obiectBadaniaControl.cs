/*
 * A WinForms control that shows the owner's current object as a header (title, picture,
 * description, optional note) above a gallery of measurement buttons, one bold-labelled panel per
 * measurement group. The owner constructor translates captions, applies palette colours and hooks
 * resizing. ReladData fills the header and calls UpdateGallery, which rebuilds the panels and
 * places one button per entry of _owner.badaniaAll.listaBadan into its group's panel. A click on a
 * button goes through button_Click: while the buttonDelete toggle is checked it asks to delete the
 * element, otherwise it opens the element through _owner.TryOpenElement. The largest button size
 * and the ButtonsSizeSet flag persist across rebuilds, so buttons keep one uniform size after the
 * first build.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using Fennevia.Properties;

namespace Fennevia.KontrolkiGlowne.badania
{
    /// <summary>
    /// Every list, label and action comes from the mainObiectBadania owner, and this control only
    /// lays out and routes clicks.
    /// </summary>
    public class obiectBadaniaControl : childUserControl
    {
        /// <summary>
        /// Supplies the label, picture, current object, measurement list, done set and the open and
        /// delete operations. It is assigned only by the owner constructor.
        /// </summary>
        private mainObiectBadania _owner;

        /// <summary>
        /// The highest group number. Panels exist for groups 0 through GroupsCount, so 7 panels
        /// when it is 6. UpdateGallery resets it before every build, so the initial 6 matters only
        /// for lookups made before the first build.
        /// </summary>
        private int GroupsCount = 6;

        /// <summary>
        /// Holds toolTip1 and is disposed in Dispose. Gallery panels, buttons and fonts are created
        /// in code and are not tracked here.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private KryptonPanel kryptonPanel1;
        private KryptonGroup kryptonGroup1;
        private KryptonLabel labelTitle;
        private KryptonWrapLabel labelDescription;
        private KryptonPanel kryptonPanel2;
        private KryptonCheckButton buttonDelete;
        private KryptonLabel labelDeleteInfo;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private KryptonGroup kryptonGroup2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ToolTip toolTip1;
        private KryptonLabel labelSpecialNextTextData;
        private KryptonDropButton buttonAdd;
        private KryptonContextMenuHeading kryptonContextMenuHeading2;
        private KryptonContextMenuHeading kryptonContextMenuHeading3;
        private KryptonGroupBox labelGetElements;
        private KryptonContextMenuHeading kryptonContextMenuHeading5;
        /// <summary>
        /// The drop-down menu of buttonAdd, which InitializeComponent leaves hidden.
        /// </summary>
        private KryptonContextMenu contextMenuNewTestList;
        private KryptonContextMenuHeading kryptonContextMenuHeading1;
        private KryptonContextMenuItems kryptonContextMenuItems1;
        private KryptonContextMenuHeading kryptonContextMenuHeading6;
        private KryptonContextMenuItem kryptonContextMenuItem1;
        private KryptonContextMenuItem kryptonContextMenuItem2;
        private KryptonContextMenuItem kryptonContextMenuItem3;
        private KryptonContextMenuSeparator kryptonContextMenuSeparator1;
        private KryptonContextMenuItem kryptonContextMenuItem4;
        private KryptonContextMenuItem kryptonContextMenuItem5;
        private KryptonContextMenuItem kryptonContextMenuItem6;
        private KryptonContextMenuSeparator kryptonContextMenuSeparator2;
        private KryptonContextMenuItem kryptonContextMenuItem7;
        private KryptonContextMenuItem kryptonContextMenuItem8;
        private KryptonContextMenuItem kryptonContextMenuItem9;
        private KryptonContextMenuHeading kryptonContextMenuHeading4;
        private KryptonContextMenuItems kryptonContextMenuItems2;
        private KryptonContextMenuHeading kryptonContextMenuHeading7;
        private KryptonContextMenuItems kryptonContextMenuItems3;
        private KryptonContextMenuItem kryptonContextMenuItem10;
        private KryptonContextMenuItems kryptonContextMenuItems4;
        private KryptonContextMenuItems kryptonContextMenuItems7;
        /// <summary>
        /// Contains one docked KryptonPanel per group, each holding a bold label followed by that
        /// group's buttons. Its contents are replaced on every UpdateGallery.
        /// </summary>
        private System.Windows.Forms.Panel galeryLayout;

        /// <summary>
        /// Builds only the designed layout: no translation, no palette colours, no resize hook and
        /// no owner.
        /// </summary>
        public obiectBadaniaControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The parameterless constructor leaves _owner null, so ReladData and UpdateGallery work
        /// only on an instance built with an owner.
        /// </summary>
        public obiectBadaniaControl(mainObiectBadania owner)
            : this()
        {
            _owner = owner;

            // Runs after InitializeComponent so that the controls it walks already exist.
            Program.interfaceLang.WczytajAutoDlaKontenera(Controls, true, Name);

            // Uses the same ribbon tertiary palette colour that UpdateGallery gives each group
            // panel, so the strip and the gallery match.
            tableLayoutPanel1.BackColor = Program.mainForm.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelRibbonTertiary, PaletteState.Normal);
            galeryLayout.BackColor = Program.mainForm.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelRibbonTertiary, PaletteState.Normal);

            // Subscribed here rather than in InitializeComponent, so only an owner-built instance
            // re-wraps its buttons on resize.
            galeryLayout.Resize += new EventHandler(galeryLayout_Resize);
        }

        private void galeryLayout_Resize(object sender, EventArgs e)
        {
            int width = (sender as Control).Width;

            // Rebuilds only after the gallery has been filled once, so button rows re-wrap to the
            // new width.
            if (galeryLayout.Controls.Count > 0)
            {
                UpdateGallery();
            }
        }

        /// <summary>
        /// Requires _owner and _owner.CurrentObject to be non-null. The gallery is rebuilt before
        /// the tab switch and the header update.
        /// </summary>
        public void ReladData()
        {
            UpdateGallery();

            Program.mainForm.SetCurrentTab("tabProtocolElements");

            // Clears the ribbon gallery selection.
            _owner.galeriaRibbona.SelectedIndex = -1;
            labelTitle.Text = _owner.Label;
            pictureBox1.Image = _owner.GetPicture;
            // The description is assigned as-is. Only the note below gets an empty check.
            labelDescription.Text = _owner.CurrentObject.description;
            // A null or empty note hides the label rather than showing the bare prefix.
            if (String.IsNullOrEmpty(_owner.CurrentObject.nextDataTest) == true)
            {
                labelSpecialNextTextData.Visible = false;
            }
            else
            {
                // The prefix text falls back to its key when no translation is found.
                labelSpecialNextTextData.Text = Program.interfaceLang.ReadString(this.Name, "SpecialNextTextData", "SpecialNextTextData") + _owner.CurrentObject.nextDataTest;
                labelSpecialNextTextData.Visible = true;
                labelSpecialNextTextData.Refresh();
            }

        }

        /// <summary>
        /// Groups are built from GroupsCount down to 0, so group g sits at index GroupsCount - g in
        /// galeryLayout.Controls. With GroupsCount 6, group 2 is at index 4 and group 6 at index 0.
        /// A Group outside 0..GroupsCount gives an index out of range.
        /// </summary>
        int CalculateGroupControlLocalization(int Group)
        {
            return GroupsCount - Group;
        }

        /// <summary>
        /// Largest PreferredSize width and height seen while buttons were still auto-sizing.
        /// ApplyLargestButtonStyle imposes them on every button.
        /// </summary>
        int maxButtonWidth = 0;
        int maxButtonHeight = 0;
        /// <summary>
        /// Becomes true at the end of the first UpdateGallery and never returns to false. After
        /// that, new buttons get the stored size and are not measured again, so a longer label on a
        /// later build does not widen the buttons.
        /// </summary>
        bool ButtonsSizeSet = false;
        /// <summary>
        /// Discards the old panels, builds one panel per group, then positions each measurement
        /// button inside its group's panel by replaying the widths of the buttons already there.
        /// Each listaBadan entry's Group must lie in 0..GroupsCount, and grupyPomiarow must hold at
        /// least GroupsCount + 1 entries.
        /// </summary>
        public void UpdateGallery()
        {
            //find number of groups
            GroupsCount = Program.ProgramInstance == Program.ProgramInstances.RoadLighting ? 6 : 3;

            // Layout stays suspended while all panels and buttons are rebuilt. It resumes once,
            // after the sizes are unified.
            galeryLayout.SuspendLayout();
            // Old panels and the fonts created for them are disposed before the collection is
            // emptied.
            DisposeGalleryControls();
            galeryLayout.Controls.Clear();

            //build groups
            for (int i = GroupsCount; i >= 0; i--)
            {
                var panel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
                panel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
                panel.BackColor = System.Drawing.Color.White;
                panel.AutoSize = true;
                // A new Font object per panel. DisposeGalleryControls frees it through panel.Font.
                panel.Font = new System.Drawing.Font(panel.Font, FontStyle.Bold);
                panel.Dock = System.Windows.Forms.DockStyle.Top;
                panel.StateCommon.Color1 = Program.mainForm.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelRibbonTertiary, PaletteState.Normal);
                panel.StateCommon.Color2 = Program.mainForm.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelRibbonTertiary, PaletteState.Normal);

                var label = new KryptonLabel();
                // The label gets two separate bold Font objects, for long and short text.
                // DisposeGalleryControls collects both before disposing the panel.
                label.StateCommon.LongText.Font = new System.Drawing.Font(label.Font, FontStyle.Bold);
                label.StateCommon.ShortText.Font = new System.Drawing.Font(label.Font, FontStyle.Bold);
                label.Text = Program.protokol.TableAndProtocolElements.grupyPomiarow[i].text + "\n";
                panel.Controls.Add(label);

                this.galeryLayout.Controls.Add(panel);
            }

            // Each entry's Group selects its panel, e.g. Group 2 with GroupsCount 6 goes to
            // galeryLayout.Controls[4].
            for (int i = 0; i < _owner.badaniaAll.listaBadan.Count; i++)
            {
                var button = new ComponentFactory.Krypton.Toolkit.KryptonButton();
                button.Values.Image = _owner.badaniaAll.listaBadan[i].image;

                // A measurement already done shows only its image, with no text.
                if (_owner.badanieZrobione.Contains(_owner.badaniaAll.listaBadan[i].typ))
                {
                    button.Text = "";
                }
                else
                {
                    button.Text = _owner.badaniaAll.listaBadan[i].Text;
                }
                // Auto-sizing is left on only during the first build, so PreferredSize reports
                // each button's natural size for the maxima below.
                button.AutoSize = !ButtonsSizeSet;
                button.ButtonStyle = ButtonStyle.ListItem;
                button.Click += new EventHandler(button_Click);
                // SelectedIndexChanged casts this Tag to TableAndElements to open the element.
                button.Tag = _owner.badaniaAll.listaBadan[i].typ;
                // Name carries the button's index in listaBadan. The delete handler parses it back
                // and passes it to GetNameElement and DeleteElement.
                button.Name = i.ToString();
                button.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Near;
                button.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Center;
                button.StateCommon.Content.Image.ImageH = PaletteRelativeAlign.Near;
                button.StateCommon.Content.Image.ImageV = PaletteRelativeAlign.Center;

                int location_x = 0;
                int location_y = 0;

                if (ButtonsSizeSet == true)
                {
                    button.Width = maxButtonWidth;
                    button.Height = maxButtonHeight;
                }


                // A count above 1 means the panel already holds buttons beside its label. The loop
                // walks those buttons to find the next free slot.
                if (this.galeryLayout.Controls[CalculateGroupControlLocalization(_owner.badaniaAll.listaBadan[i].Group)].Controls.Count > 1)
                {
                    // Replays the earlier buttons in the panel to find this one's slot. With
                    // galeryLayout 700 wide and 150-wide buttons b1..b4 already placed, x runs 0,
                    // 150, 300, 450; at b4, 450 > 400 wraps to x 0 one row down. The new button
                    // lands at (10, 20 + h + 20).
                    foreach (System.Windows.Forms.Control c in this.galeryLayout.Controls[CalculateGroupControlLocalization(_owner.badaniaAll.listaBadan[i].Group)].Controls)
                    {
                        //max wdth of the page

                        if ((c is KryptonLabel) == false)
                        {
                            // A row wraps once x passes the panel width minus two button widths.
                            // With a 700 px panel and 150 px buttons, the threshold is 400.
                            if (location_x > galeryLayout.Width - (c.Width * 2))
                            {
                                location_y = location_y + c.Height + 20;
                                location_x = 0;
                            }
                            else
                            {
                                location_x = location_x + c.Width;
                            }
                        }
                    }


                    // A 10 px left margin and a 20 px top offset below the group label.
                    button.Location = new Point(location_x + 10, 20 + location_y);
                }
                else
                {
                    button.Location = new Point(10, 20);
                }
                button.Tag = _owner.badaniaAll.listaBadan[i].typ;

                // Sizes are measured only on the first build, while buttons still auto-size. The
                // maxima only grow and are kept for later rebuilds.
                if (ButtonsSizeSet == false)
                {
                    // Width and height are tracked separately, so the maxima can come from two
                    // different buttons.
                    if (button.PreferredSize.Width > maxButtonWidth)
                    {
                        maxButtonWidth = button.PreferredSize.Width;
                    }
                }
                if (ButtonsSizeSet == false)
                {
                    if (button.PreferredSize.Height > maxButtonHeight)
                    {
                        maxButtonHeight = button.PreferredSize.Height;
                    }
                }

                // The group panel is AutoSize with GrowAndShrink, so it grows to enclose the added
                // button.
                this.galeryLayout.Controls[CalculateGroupControlLocalization(_owner.badaniaAll.listaBadan[i].Group)].Controls.Add(button);
            }
            // Runs only after every button exists, so every button in every panel gets the final
            // maxima. On the first build, positions were computed from the buttons' own auto
            // sizes.
            ApplyLargestButtonStyle(maxButtonHeight, maxButtonWidth);
            this.galeryLayout.ResumeLayout();
        }

        /// <summary>
        /// Font objects are collected first and disposed only after their panels are gone, so no
        /// live control still refers to them. The loop runs backward because disposing a panel
        /// removes it from galeryLayout.Controls and shifts the later indices.
        /// </summary>
        private void DisposeGalleryControls()
        {
            var fonts = new List<Font>();
            for (int i = galeryLayout.Controls.Count - 1; i >= 0; i--)
            {
                Control panel = galeryLayout.Controls[i];
                foreach (Control c in panel.Controls)
                {
                    KryptonLabel label = c as KryptonLabel;
                    if (label != null)
                    {
                        if (label.StateCommon.LongText.Font != null) fonts.Add(label.StateCommon.LongText.Font);
                        if (label.StateCommon.ShortText.Font != null) fonts.Add(label.StateCommon.ShortText.Font);
                    }
                }
                fonts.Add(panel.Font);
                panel.Dispose();
            }
            foreach (Font f in fonts)
            {
                f.Dispose();
            }
        }

        /// <summary>
        /// Walks every group panel and gives every KryptonButton in it the given width and height.
        /// The type check leaves each panel's label untouched.
        /// </summary>
        private void ApplyLargestButtonStyle(int height, int width)
        {
            // Later rebuilds size new buttons to the stored maximum instead of auto-sizing them.
            ButtonsSizeSet = true;
            foreach (Control c in this.galeryLayout.Controls)
            {

                foreach (Control button in c.Controls)
                {
                    if (button is KryptonButton)
                    {
                        (button as KryptonButton).AutoSize = false;
                        (button as KryptonButton).Width = width;
                        (button as KryptonButton).Height = height;
                    }
                }
            }
        }

        /// <summary>
        /// Opens the element stored in the menu item's Tag. Any Tag that is not a TableAndElements
        /// makes the cast throw.
        /// </summary>
        private void newItem_Click(object sender, EventArgs e)
        {
            var element = (Fennevia.DastawcyDanych.Protocol.TableAndElements)((KryptonContextMenuItem)sender).Tag;

            _owner.TryOpenElement(element);

        }


        private void button_Click(object sender, EventArgs e)
        {
            // A button click deletes while the delete toggle is checked; otherwise it opens the
            // element.
            if (buttonDelete.Checked == true)
            {
                galleryTabele_SelectedIndexChanged_Delete(sender, e);
            }
            else
            {
                SelectedIndexChanged(sender, e);
            }
        }

        public override void ReloadLang()
        {
        }

        private void SelectedIndexChanged(object sender, EventArgs e)
        {

            // The Tag holds the listaBadan[i].typ value written in UpdateGallery.
            var element = (Fennevia.DastawcyDanych.Protocol.TableAndElements)((Control)sender).Tag;

            _owner.TryOpenElement(element);
        }

        /// <summary>
        /// Applies the styling for buttonDelete's current Checked state. Delete mode tints the
        /// gallery and disables the ribbon gallery so elements cannot be opened from it. sender and
        /// e are not read, which is why null is passed after a deletion.
        /// </summary>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (buttonDelete.Checked == true)
            {
                galeryLayout.BackColor = System.Drawing.Color.MistyRose;
                galeryLayout.BorderStyle = BorderStyle.FixedSingle;
                labelDeleteInfo.Visible = true;
                _owner.galeriaRibbona.Enabled = false;
            }
            else
            {
                // Restores the ribbon tertiary background used outside delete mode.
                galeryLayout.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelRibbonTertiary, PaletteState.Normal);
                galeryLayout.BorderStyle = BorderStyle.None;
                labelDeleteInfo.Visible = false;
                _owner.galeriaRibbona.Enabled = true;
            }
        }

        private void galleryTabele_SelectedIndexChanged_Delete(object sender, EventArgs e)
        {
            int id = -1;
            // The name is the listaBadan index written in UpdateGallery, e.g. "3" gives id 3. A
            // name that is not an integer makes int.Parse throw.
            id = int.Parse((sender as Control).Name);
            if (id == -1) return;

            // %1% in the confirmation text is replaced with the element's name. The current
            // object's name is the caption.
            var conf = BraroRa.Controls.MessageBoxEx.MessageBoxEx.ShowMessage(Program.mainForm, Program.interfaceLang.ReadString(Name, "ConfirmdeleteElement", "ConfirmdeleteElement").Replace("%1%", _owner.GetNameElement(id)), _owner.CurrentObject.name, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (conf == DialogResult.Yes)
            {
                // Only a Yes answer removes the element. No or closing the box leaves everything
                // unchanged.
                _owner.DeleteElement(id);

                // Reapplies the delete-mode styling after the element is removed.
                buttonDelete_Click(null, null);
            }
        }

        /// <summary>
        /// The gallery controls and their fonts are not held by components, so they are disposed
        /// separately, while galeryLayout still contains them and before the base class disposes
        /// the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
                DisposeGalleryControls();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Most captions are set to the control's own name, and several controls also carry that
        /// name as Tag. The owner constructor later passes Controls to WczytajAutoDlaKontenera.
        /// buttonAdd, labelDeleteInfo and labelSpecialNextTextData start hidden; ReladData and
        /// buttonDelete_Click change the visibility of the latter two.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(obiectBadaniaControl));
            this.contextMenuNewTestList = new KryptonContextMenu();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.kryptonContextMenuHeading2 = new KryptonContextMenuHeading();
            this.kryptonContextMenuHeading3 = new KryptonContextMenuHeading();
            this.kryptonContextMenuHeading5 = new KryptonContextMenuHeading();
            this.kryptonContextMenuHeading1 = new KryptonContextMenuHeading();
            this.kryptonContextMenuItems1 = new KryptonContextMenuItems();
            this.kryptonContextMenuHeading6 = new KryptonContextMenuHeading();
            this.kryptonContextMenuItem1 = new KryptonContextMenuItem();
            this.kryptonContextMenuItem2 = new KryptonContextMenuItem();
            this.kryptonContextMenuItem3 = new KryptonContextMenuItem();
            this.kryptonContextMenuSeparator1 = new KryptonContextMenuSeparator();
            this.kryptonContextMenuItem4 = new KryptonContextMenuItem();
            this.kryptonContextMenuItem5 = new KryptonContextMenuItem();
            this.kryptonContextMenuItem6 = new KryptonContextMenuItem();
            this.kryptonContextMenuSeparator2 = new KryptonContextMenuSeparator();
            this.kryptonContextMenuItem7 = new KryptonContextMenuItem();
            this.kryptonContextMenuItem8 = new KryptonContextMenuItem();
            this.kryptonContextMenuItem9 = new KryptonContextMenuItem();
            this.kryptonContextMenuHeading4 = new KryptonContextMenuHeading();
            this.kryptonContextMenuItems2 = new KryptonContextMenuItems();
            this.kryptonContextMenuHeading7 = new KryptonContextMenuHeading();
            this.kryptonContextMenuItems3 = new KryptonContextMenuItems();
            this.kryptonContextMenuItem10 = new KryptonContextMenuItem();
            this.kryptonContextMenuItems4 = new KryptonContextMenuItems();
            this.kryptonContextMenuItems7 = new KryptonContextMenuItems();
            this.kryptonPanel1 = new KryptonPanel();
            this.kryptonGroup1 = new KryptonGroup();
            this.labelGetElements = new KryptonGroupBox();
            this.galeryLayout = new System.Windows.Forms.Panel();
            this.kryptonPanel2 = new KryptonPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelDeleteInfo = new KryptonLabel();
            this.buttonDelete = new KryptonCheckButton();
            this.buttonAdd = new KryptonDropButton();
            this.labelDescription = new KryptonWrapLabel();
            this.labelSpecialNextTextData = new KryptonLabel();
            this.kryptonGroup2 = new KryptonGroup();
            this.labelTitle = new KryptonLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).BeginInit();
            this.kryptonGroup1.Panel.SuspendLayout();
            this.kryptonGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.labelGetElements)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelGetElements.Panel)).BeginInit();
            this.labelGetElements.Panel.SuspendLayout();
            this.labelGetElements.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).BeginInit();
            this.kryptonPanel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup2.Panel)).BeginInit();
            this.kryptonGroup2.Panel.SuspendLayout();
            this.kryptonGroup2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonContextMenuHeading2
            // 
            this.kryptonContextMenuHeading2.ExtraText = "";
            // 
            // kryptonContextMenuHeading3
            // 
            this.kryptonContextMenuHeading3.ExtraText = "";
            // 
            // kryptonContextMenuHeading5
            // 
            this.kryptonContextMenuHeading5.ExtraText = "";
            // 
            // kryptonContextMenuHeading1
            // 
            this.kryptonContextMenuHeading1.ExtraText = "";
            // 
            // kryptonContextMenuItems1
            // 
            this.kryptonContextMenuItems1.Items.AddRange(new KryptonContextMenuItemBase[] {
            this.kryptonContextMenuHeading6,
            this.kryptonContextMenuItem1,
            this.kryptonContextMenuItem2,
            this.kryptonContextMenuItem3,
            this.kryptonContextMenuSeparator1,
            this.kryptonContextMenuItem4,
            this.kryptonContextMenuItem5,
            this.kryptonContextMenuItem6,
            this.kryptonContextMenuSeparator2,
            this.kryptonContextMenuItem7,
            this.kryptonContextMenuItem8,
            this.kryptonContextMenuItem9});
            // 
            // kryptonContextMenuHeading6
            // 
            this.kryptonContextMenuHeading6.ExtraText = "";
            // 
            // kryptonContextMenuItem1
            // 
            this.kryptonContextMenuItem1.Text = "Menu Item";
            // 
            // kryptonContextMenuItem2
            // 
            this.kryptonContextMenuItem2.Text = "Menu Item";
            // 
            // kryptonContextMenuItem3
            // 
            this.kryptonContextMenuItem3.Text = "Menu Item";
            // 
            // kryptonContextMenuItem4
            // 
            this.kryptonContextMenuItem4.Text = "Menu Item";
            // 
            // kryptonContextMenuItem5
            // 
            this.kryptonContextMenuItem5.Text = "Menu Item";
            // 
            // kryptonContextMenuItem6
            // 
            this.kryptonContextMenuItem6.Text = "Menu Item";
            // 
            // kryptonContextMenuSeparator2
            // 
            this.kryptonContextMenuSeparator2.Horizontal = false;
            // 
            // kryptonContextMenuItem7
            // 
            this.kryptonContextMenuItem7.Text = "Menu Item";
            // 
            // kryptonContextMenuItem8
            // 
            this.kryptonContextMenuItem8.Text = "Menu Item";
            // 
            // kryptonContextMenuItem9
            // 
            this.kryptonContextMenuItem9.Text = "Menu Item";
            // 
            // kryptonContextMenuHeading4
            // 
            this.kryptonContextMenuHeading4.ExtraText = "";
            // 
            // kryptonContextMenuHeading7
            // 
            this.kryptonContextMenuHeading7.ExtraText = "";
            // 
            // kryptonContextMenuItems3
            // 
            this.kryptonContextMenuItems3.Items.AddRange(new KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItem10});
            // 
            // kryptonContextMenuItem10
            // 
            this.kryptonContextMenuItem10.Text = "Menu Item";
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.AutoScroll = true;
            this.kryptonPanel1.Controls.Add(this.kryptonGroup1);
            this.kryptonPanel1.Controls.Add(this.labelDescription);
            this.kryptonPanel1.Controls.Add(this.labelSpecialNextTextData);
            this.kryptonPanel1.Controls.Add(this.kryptonGroup2);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel1.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Padding = new System.Windows.Forms.Padding(10);
            this.kryptonPanel1.Size = new System.Drawing.Size(741, 637);
            this.kryptonPanel1.StateCommon.Image = ((System.Drawing.Image)(resources.GetObject("kryptonPanel1.StateCommon.Image")));
            this.kryptonPanel1.StateCommon.ImageAlign = PaletteRectangleAlign.Control;
            this.kryptonPanel1.StateCommon.ImageStyle = PaletteImageStyle.Tile;
            this.kryptonPanel1.TabIndex = 0;
            // 
            // kryptonGroup1
            // 
            this.kryptonGroup1.AutoSize = true;
            this.kryptonGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonGroup1.GroupBorderStyle = PaletteBorderStyle.TabDockAutoHidden;
            this.kryptonGroup1.Location = new System.Drawing.Point(10, 94);
            this.kryptonGroup1.Name = "kryptonGroup1";
            // 
            // kryptonGroup1.Panel
            // 
            this.kryptonGroup1.Panel.Controls.Add(this.labelGetElements);
            this.kryptonGroup1.Panel.Controls.Add(this.kryptonPanel2);
            this.kryptonGroup1.Size = new System.Drawing.Size(721, 533);
            this.kryptonGroup1.TabIndex = 0;
            // 
            // labelGetElements
            // 
            this.labelGetElements.AutoSize = true;
            this.labelGetElements.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelGetElements.GroupBackStyle = PaletteBackStyle.PanelRibbonTertiary;
            this.labelGetElements.Location = new System.Drawing.Point(0, 44);
            this.labelGetElements.Name = "labelGetElements";
            // 
            // labelGetElements.Panel
            // 
            this.labelGetElements.Panel.Controls.Add(this.galeryLayout);
            this.labelGetElements.Size = new System.Drawing.Size(715, 483);
            this.labelGetElements.TabIndex = 8;
            this.labelGetElements.Tag = "labelGetElements";
            this.labelGetElements.Text = "labelGetElements";
            this.labelGetElements.Values.Heading = "labelGetElements";
            // 
            // galeryLayout
            // 
            this.galeryLayout.AutoScroll = true;
            this.galeryLayout.AutoSize = true;
            this.galeryLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.galeryLayout.Location = new System.Drawing.Point(0, 0);
            this.galeryLayout.Name = "galeryLayout";
            this.galeryLayout.Size = new System.Drawing.Size(711, 459);
            this.galeryLayout.TabIndex = 7;
            // 
            // kryptonPanel2
            // 
            this.kryptonPanel2.AutoSize = true;
            this.kryptonPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.kryptonPanel2.Controls.Add(this.tableLayoutPanel1);
            this.kryptonPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonPanel2.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel2.Name = "kryptonPanel2";
            this.kryptonPanel2.PanelBackStyle = PaletteBackStyle.PanelRibbonTertiary;
            this.kryptonPanel2.Size = new System.Drawing.Size(715, 44);
            this.kryptonPanel2.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.labelDeleteInfo, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonDelete, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonAdd, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(715, 44);
            this.tableLayoutPanel1.TabIndex = 5;
            // 
            // labelDeleteInfo
            // 
            this.labelDeleteInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDeleteInfo.AutoSize = false;
            this.labelDeleteInfo.Location = new System.Drawing.Point(230, 3);
            this.labelDeleteInfo.Name = "labelDeleteInfo";
            this.labelDeleteInfo.Size = new System.Drawing.Size(482, 38);
            this.labelDeleteInfo.StateCommon.ShortText.Color1 = System.Drawing.Color.Red;
            this.labelDeleteInfo.TabIndex = 4;
            this.labelDeleteInfo.Values.Text = "kryptonLabel1";
            this.labelDeleteInfo.Visible = false;
            // 
            // buttonDelete
            // 
            this.buttonDelete.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonDelete.AutoSize = true;
            this.buttonDelete.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonDelete.Location = new System.Drawing.Point(124, 10);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(100, 24);
            this.buttonDelete.TabIndex = 3;
            this.buttonDelete.Tag = "buttonDelete";
            this.buttonDelete.Values.Image = ((System.Drawing.Image)(resources.GetObject("buttonDelete.Values.Image")));
            this.buttonDelete.Values.Text = "buttonDelete";
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonAdd
            // 
            this.buttonAdd.AutoSize = true;
            this.buttonAdd.DropDownOrientation = VisualOrientation.Right;
            this.buttonAdd.KryptonContextMenu = this.contextMenuNewTestList;
            this.buttonAdd.Location = new System.Drawing.Point(3, 3);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(115, 38);
            this.buttonAdd.Splitter = false;
            this.buttonAdd.TabIndex = 5;
            this.buttonAdd.Tag = "buttonAdd";
            this.buttonAdd.Values.Image = global::Fennevia.Properties.Resources.add_32;
            this.buttonAdd.Values.Text = "buttonAdd";
            this.buttonAdd.Visible = false;
            // 
            // labelDescription
            // 
            this.labelDescription.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelDescription.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.labelDescription.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.labelDescription.LabelStyle = LabelStyle.GroupBoxCaption;
            this.labelDescription.Location = new System.Drawing.Point(10, 69);
            this.labelDescription.MaximumSize = new System.Drawing.Size(0, 150);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Padding = new System.Windows.Forms.Padding(20, 0, 0, 10);
            this.labelDescription.Size = new System.Drawing.Size(112, 25);
            this.labelDescription.Text = "labelDescription";
            // 
            // labelSpecialNextTextData
            // 
            this.labelSpecialNextTextData.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelSpecialNextTextData.LabelStyle = LabelStyle.BoldControl;
            this.labelSpecialNextTextData.Location = new System.Drawing.Point(10, 45);
            this.labelSpecialNextTextData.Name = "labelSpecialNextTextData";
            this.labelSpecialNextTextData.Size = new System.Drawing.Size(721, 24);
            this.labelSpecialNextTextData.StateCommon.Padding = new System.Windows.Forms.Padding(20, 3, -1, 3);
            this.labelSpecialNextTextData.TabIndex = 6;
            this.labelSpecialNextTextData.Tag = "labelSpecialNextTextData";
            this.labelSpecialNextTextData.Values.Text = "labelSpecialNextTextData";
            this.labelSpecialNextTextData.Visible = false;
            // 
            // kryptonGroup2
            // 
            this.kryptonGroup2.AutoSize = true;
            this.kryptonGroup2.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonGroup2.GroupBorderStyle = PaletteBorderStyle.TabDockAutoHidden;
            this.kryptonGroup2.Location = new System.Drawing.Point(10, 10);
            this.kryptonGroup2.Name = "kryptonGroup2";
            // 
            // kryptonGroup2.Panel
            // 
            this.kryptonGroup2.Panel.Controls.Add(this.labelTitle);
            this.kryptonGroup2.Panel.Controls.Add(this.pictureBox1);
            this.kryptonGroup2.Size = new System.Drawing.Size(721, 35);
            this.kryptonGroup2.TabIndex = 5;
            // 
            // labelTitle
            // 
            this.labelTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTitle.LabelStyle = LabelStyle.TitlePanel;
            this.labelTitle.Location = new System.Drawing.Point(100, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(615, 29);
            this.labelTitle.StateCommon.ShortText.ImageStyle = PaletteImageStyle.TileFlipXY;
            this.labelTitle.StateCommon.ShortText.TextV = PaletteRelativeAlign.Center;
            this.labelTitle.TabIndex = 4;
            this.labelTitle.UseMnemonic = false;
            this.labelTitle.Values.Text = "labelTitle";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(100, 29);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            // 
            // obiectBadaniaControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.kryptonPanel1);
            this.Name = "obiectBadaniaControl";
            this.Size = new System.Drawing.Size(741, 637);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).EndInit();
            this.kryptonGroup1.Panel.ResumeLayout(false);
            this.kryptonGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).EndInit();
            this.kryptonGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.labelGetElements.Panel)).EndInit();
            this.labelGetElements.Panel.ResumeLayout(false);
            this.labelGetElements.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.labelGetElements)).EndInit();
            this.labelGetElements.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).EndInit();
            this.kryptonPanel2.ResumeLayout(false);
            this.kryptonPanel2.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup2.Panel)).EndInit();
            this.kryptonGroup2.Panel.ResumeLayout(false);
            this.kryptonGroup2.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup2)).EndInit();
            this.kryptonGroup2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

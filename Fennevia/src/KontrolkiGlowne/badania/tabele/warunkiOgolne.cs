/*
 * Base user control for a general-conditions editor owned by a parentTableForm. Subclasses
 * override the empty virtual hooks to read values from a grid row and to return them.
 * UpdateValueInProtocol stores the user's input and passes GetValue to the owner, but only when an
 * owner is set and an accept button exists and is enabled. Clone creates a fresh instance of the
 * runtime type and copies control contents into it by name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using ComponentFactory.Krypton.Toolkit;

namespace Fennevia.KontrolkiGlowne.badania.tabele
{
    public class warunkiOgolne : UserControl
    {
        public parentTableForm owner;

        protected KryptonButton acceptButton;

        protected bool showAcceptButton = false;

        private IContainer components;

        protected bool designTime;

        #region Properties
        public KryptonButton AcceptButton
        {
            get { return acceptButton; }
        }
        /// <summary>
        /// Stores the flag even when acceptButton does not exist yet. Visibility is applied only to
        /// a button that already exists.
        /// </summary>
        public virtual bool ShowAcceptButton
        {
            set
            {
                this.showAcceptButton = value;
                if (this.acceptButton != null)
                {
                    this.acceptButton.Visible = value;
                }
            }
        }
        #endregion

        #region Constructors
        public warunkiOgolne()
        {
            InitializeComponent();

            // In the designer, Program.mainForm is not touched, so the palette color is skipped.
            this.designTime = LicenseManager.UsageMode == LicenseUsageMode.Designtime;

            if (!this.designTime)
            {
                this.BackColor = Program.mainForm.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.GridDataCellList, PaletteState.Normal);
            }
        }
        #endregion

        #region Methods
        public virtual void PrepareLabelParameter(DataGridViewColumnCollection kolekcjaKolumns)
        {
        }

        protected virtual void SaveUserValue()
        {
        }

        public virtual void SetValue(DataGridViewRow wiersz)
        {
        }

        public virtual Dictionary<string, object> GetValue()
        {
            return null;
        }

        public virtual string GetValueAsString()
        {
            return null;
        }

        public virtual Dictionary<string, object> ParseDefaultValueFromRow(DataGridViewRow wiersz)
        {
            return null;
        }

        /// <summary>
        /// Walks both collections in parallel by control name. Labels copy Text and Tag, text boxes
        /// and combo boxes copy Text, and other controls with children are recursed into. A name
        /// that is missing from controlsNew yields null and throws.
        /// </summary>
        protected void Copy(Control.ControlCollection controlsOld, Control.ControlCollection controlsNew)
        {
            for (int index = 0; index < controlsOld.Count; index++)
            {
                string nazwaKtrl = controlsOld[index].Name;
                if (controlsOld[index] is KryptonLabel)
                {
                    controlsNew[nazwaKtrl].Text = ((KryptonLabel)controlsOld[index]).Text;
                    controlsNew[nazwaKtrl].Tag = ((KryptonLabel)controlsOld[index]).Tag;
                }
                else if (controlsOld[index] is KryptonTextBox)
                {
                    controlsNew[nazwaKtrl].Text = ((KryptonTextBox)controlsOld[index]).Text;
                }
                else if (controlsOld[index] is KryptonComboBox)
                {
                    controlsNew[nazwaKtrl].Text = ((KryptonComboBox)controlsOld[index]).Text;
                }
                else
                {
                    if (controlsOld[index].Controls.Count > 0)
                        Copy(controlsOld[index].Controls, controlsNew[nazwaKtrl].Controls);
                }
            }
        }

        public virtual Object Clone()
        {
            // Requires a public parameterless constructor. Without one, GetConstructor returns
            // null and Invoke throws.
            Control noweWarunki = (Control)this.GetType().GetConstructor(new Type[] { }).Invoke(new object[] { });
            Copy(this.Controls, noweWarunki.Controls);
            return noweWarunki;
        }

        protected void UpdateValueInProtocol()
        {
            SaveUserValue();
            // Saving happens even when nothing is passed on to the owner.
            if (this.owner != null && this.acceptButton != null && this.acceptButton.Enabled)
            {
                this.owner.UpdateWarunkiOgolne(this.GetValue());
            }
        }
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // warunkiOgolne
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "warunkiOgolne";
            this.Size = new System.Drawing.Size(417, 98);
            this.ResumeLayout(false);

        }
        #endregion
    }
}

/*
 * The window only shows what the caller passes through the setters below, so the caller fills in
 * the text, the button and the progress itself. A click on the button does not close the window or
 * stop anything by itself.
 */
using System;
using System.Drawing;
using ComponentFactory.Krypton.Toolkit;

namespace Fennevia.DastawcyDanych.BazaDanych.UniwersalData.Fuses
{
    /// <summary>
    /// Modeless progress window of the fuse import. Its button sets buttonPressed, which the import
    /// checks between characteristics.
    /// </summary>
    public partial class importFusesProgress : KryptonForm
    {
        /// <summary>
        /// Nothing in the form clears it, so once the button is clicked it stays true.
        /// </summary>
        public bool buttonPressed;

        public importFusesProgress()
        {
            InitializeComponent();
        }

        public void SetTextLabel(string text)
        {
            labelText.Text = text;
        }

        public void SetButton(string text, Image image)
        {
            buttonPrzerwij.Values.Text = text;
            buttonPrzerwij.Values.Image = image;
        }

        public void SetMaximumProgress(int maximum)
        {
            progressBar1.Maximum = maximum;
        }

        public void SetProgressText(string text)
        {
            labelProgress.Text = text;
        }

        public void SetProgressValue(int value)
        {
            // ProgressBar throws for a value above Maximum, so the value is clamped to it. For
            // example, with a Maximum of 10, a value of 12 shows as 10.
            progressBar1.Value = Math.Min(value, progressBar1.Maximum);
        }

        private void buttonPrzerwij_Click(object sender, EventArgs e)
        {
            buttonPressed = true;
        }
    }
}

using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using Fennevia.DastawcyDanych.Protocol;

namespace Fennevia.KontrolkiGlowne
{
    /// <summary>
    /// Klasa bazowa ułatwiająca integrację z zakładkami foton-a
    /// </summary>
    public class childUserControl : UserControl
    {
        #region Zmienne chronione

        /// <summary>
        /// Typ i ustawienia wyświetlania wczytanej tabeli
        /// </summary>
        protected TableAndElements _TableTyp;

        /// <summary>
        /// Etykieta wyświetlana na zakładce
        /// </summary>
        public string Label
        {
            get
            {
                return this._label;
            }
        }
        /// <summary>
        /// Defaults to the product name, so a panel that never sets its own caption shows that name
        /// on its tab.
        /// </summary>
        protected string _label = Application.ProductName;
        /// <summary>
        /// TreeID to identyfikator kontrolki w zakładkach.
        /// Domyślnie int MinValue.
        /// </summary>
        protected int _treeID = int.MinValue;

        #endregion Zmienne chronione

        /// <summary>
        /// Flaga modyfikacji danych kontrolki
        /// </summary>
        public bool isModified = false;

        private IContainer components;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public childUserControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Stays int.MinValue until a derived panel assigns _treeID.
        /// </summary>
        public int GetTreeID
        {
            get
            {
                return this._treeID;
            }
        }
        public TableAndElements GetTableTyp
        {
            get
            {
                return this._TableTyp;
            }
        }

        /// <summary>
        /// Wywoływane przy UPDATE kontrolki
        /// </summary>
        public virtual void ReloadLang()
        {
            // Passes this.Name, so the panel's Name must be set before reloading.
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, false, this.Name);
        }

        /// <summary>
        /// Event wywoływany przy zamykaniu okna foton-a.
        /// Powinien tu trafić cały kod koniecznego post-processingu danych itp.
        /// </summary>
        public virtual void Zamknij()
        {
            // Only hides the panel; it is not disposed, so overrides that skip the base call leave
            // it visible.
            this.Hide();
        }

        /// <summary>
        /// Empty defaults let derived panels override only what they support.
        /// </summary>
        public virtual void LoadData()
        { }
        public virtual void UpdateColumnListAndConfig()
        { }
        public virtual void SaveData(bool autoCreateUndo)
        { }
        public virtual void RefreshAfterUndo()
        { }

        /// <summary>
        /// Owned components are released only on explicit disposal, never from the finalizer path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }
    }
}

/*
 * Declares two private helper types nested in parentTableForm: one holds a row height that its
 * constructor always overwrites, the other bundles a protocol object, a DataTable and a grid
 * selection mode.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using Fennevia.DastawcyDanych.Protocol;
using Fennevia.DastawcyDanych.Protocol.Table;
using SharedTools;

namespace Fennevia.KontrolkiGlowne.badania.tabele
{
    public partial class parentTableForm:childUserControl
    {
        private class RowSetup
        {
            public int referedHeight = 2;

            public RowSetup(int defaultSize)
            {
                referedHeight = defaultSize;
            }
        }

        /// <summary>
        /// Serializable, so the protocol object, table and selection mode can be serialized
        /// together as one object.
        /// </summary>
        [Serializable]
        private class ClibboardData
        {
            public TableAndElements typProtokolu;
            public DataTable tabela;
            public DataGridViewSelectionMode sposobZaznaczenia;
        }
    }
}

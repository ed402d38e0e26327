/*
 * Ribbon button handlers on the main form: one sends the client structure to a meter through a
 * sender dialog, one prints that structure as a tree, one appends table rows, and others open the
 * old-file import and norm selection dialogs. The sender and printer both read the current
 * structure and test points from Program.protokol, and language and theme from Program. Dispose
 * releases the designer components before the base form.
 */
using System;

using System.Windows.Forms;
using System.IO.Ports;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using Fennevia.KontrolkiGlowne.badania.tabele;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Workspace;
using Fennevia.KontrolkiGlowne;
using Fennevia.KontrolkiGlowne.badania;
using System.Collections.Generic;
using Fennevia.KontrolkiGlowne.ImportOldFiles;
using Importer;
using Reader5;
using Reader5.SendStructure;
using static Reader5.ReaderSettings;
using static Reader5.Wydruki.classTreeMapPrinter;

namespace Fennevia
{
    public partial class MainFormClass : KryptonForm
    {
        private void buttonSendStructureToMPI530_Click(object sender, EventArgs e)
        {
            // Detection is limited to a group search whose only group is MeterGroup.Single.
            ReaderSettings rSetting = new ReaderSettings();
            rSetting.SearchGroup = new List<MeterGroup>();
            rSetting.SearchGroup.Add(MeterGroup.Single);
            rSetting.SearchType = ReaderSettings.DetectionType.GroupSearch;

            SenderForm form = new SenderForm(Program.kryptonManager, Program.Lang.WczytajJezyk(), Program.protokol.GetklientStructure(), Program.protokol.GetAllTestPoinfOfObiect, rSetting);
            // ShowDialog blocks until the dialog closes, and a form shown this way is not disposed
            // on close, hence the explicit Dispose.
            form.ShowDialog(this);
            form.Dispose();
        }

        private void buttonPrinStructureOnMPI530_Click(object sender, EventArgs e)
        {
            Klient structure = Program.protokol.GetklientStructure();

            Reader5.Wydruki.classTreeMapPrinter.Print(this, structure, Program.protokol.GetAllTestPoinfOfObiect, Program.Lang.WczytajJezyk(), Program.kryptonManager);
        }

        private void btnMinRowsCount_Click(object sender, EventArgs e)
        {
            // With no table form open there is nowhere to add rows, so the click does nothing.
            if (formaZTabela == null) return;
            int min = 0;
            // SetIlosc fills min through ref; rows are appended only when it returns true.
            if (frmCalc.SetIlosc(ref min, Program.interfaceLang.ReadString("frmCalc", "description", "")))
            {
                formaZTabela.AddNewDataRowInEndTable(min);
            }
        }

        public void showHideBtnCalc(Boolean show)
        {
            groupCalc.Visible = show;
        }

        private void buttonImportOld_Click(object sender, EventArgs e)
        {
            frmOldFoton form = new frmOldFoton();
            form.ShowDialog(this);
        }   

        private void btnNormy_Click(object sender, EventArgs e)
        {
            Fennevia.KontrolkiGlowne.NormEditor.NormSelectionForm form = new Fennevia.KontrolkiGlowne.NormEditor.NormSelectionForm();
            form.ShowDialog(this);
            form.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            // On the finalizer path (disposing false) managed components are left alone;
            // base.Dispose runs in both cases.
            if ((disposing) && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

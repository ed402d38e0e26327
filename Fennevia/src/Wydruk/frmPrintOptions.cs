/*
 * Lets the user pick the objects, tables and parts of the open protocol to print, then previews
 * them. The constructor fills three lists and a tree. Each object node in the tree carries a
 * TreeObject tag, and its measurement tables hang beneath it as nodes tagged with
 * TableAndElements. GetParametry turns the ticks into print parameters. ShowPrintDialog reuses one
 * form instance, so the ticks survive a return from the preview. That loop shares static print
 * state, PrintInstruction.printLang and PrintSpisTresci, with the layout code, and it clears the
 * table of contents after each round.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using BraroRa.Wydruki;
using ComponentFactory.Krypton.Toolkit;
using Fennevia.DastawcyDanych.BazaDanych.UniwersalData;
using Fennevia.DastawcyDanych.Protocol;
using static Fennevia.Wydruk.Foton2ParametryDrukuClass;

namespace Fennevia.Wydruk
{
    /// <summary>
    /// Chooses what of the open protocol is printed: the parts, the objects with their tables, the
    /// additional information, the page division and the style; then shows the preview, from which
    /// the protocol is printed or saved as PDF.
    /// </summary>
    public partial class frmPrintOptions : KryptonForm
    {
        public frmPrintOptions()
        {
            InitializeComponent();
            Text = Program.interfaceLang.ReadString(Name, "Title", Text);
            Program.interfaceLang.WczytajAutoDlaKontenera(Controls, true, Name);
            // GetParametry casts a checked index back to staleElementy, so the item order here
            // must follow the order of the enum's values.
            foreach (staleElementy element in Enum.GetValues(typeof(staleElementy)))
                listElementy.Items.Add(Program.interfaceLang.ReadString(Name, element.ToString(), element.ToString()), true);
            // GetParametry reads these four entries by position 0 to 3, so reordering this array
            // means changing those reads too.
            foreach (string informacja in new string[] { "opisInstalacji", "instalatorzy", "przyzady", "uwagiDoOrzeczenia" })
                listInformacje.Items.Add(Program.interfaceLang.ReadString(Name, informacja, informacja), true);
            for (int i = 0; i < 3; i++)
                comboPageDivider.Items.Add(Program.interfaceLang.ReadString(Name, "pageDivider" + i, "pageDivider" + i));
            // The three dividers are addressed by index, and SelectedIndex is passed on unchanged
            // as pageDivider.
            comboPageDivider.SelectedIndex = 1;
            // Only tables that also appear in GetOnlyTable are offered under the objects.
            DodajObiekty(treeObiekty.Nodes, 0, Array.FindAll(Program.protokol.TableAndProtocolElements.TableList(), tabela => Array.IndexOf(ProtocolClassTableAndElements.GetOnlyTable(), tabela) >= 0));
            treeObiekty.ExpandAll();
        }

        /// <summary>
        /// The objects of the tree under parentID, each with the tables that hold its measurements.
        /// </summary>
        private void DodajObiekty(TreeNodeCollection wezly, int parentID, TableAndElements[] tabele)
        {
            foreach (TreeNode wezel in Program.protokol.ObiectTree.GetNodsChildFor(parentID))
            {
                wezel.Checked = true;
                wezly.Add(wezel);
                // The object's id is used both to count its rows in each table and as the parent
                // id for the next level.
                int id = ((ProtocolClassTree.TreeObject)wezel.Tag).TREk_1_ID;
                foreach (TableAndElements tabela in tabele)
                    if (Program.protokol.TableAndProtocolElements.CheckCountDataInTableForTRE_ID(tabela, id) > 0)
                        wezel.Nodes.Add(new TreeNode(Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(tabela)) { Tag = tabela, Checked = true });
                // Sub-objects are added after the table nodes, so under an object the tables come
                // first and its child objects follow.
                DodajObiekty(wezel.Nodes, id, tabele);
            }
        }

        /// <summary>
        /// The checked objects in the order of the tree, each with its checked tables.
        /// </summary>
        private void ZbierzPomieszczenia(TreeNodeCollection wezly, ListaPomieszczen lista)
        {
            foreach (TreeNode wezel in wezly)
            {
                // Table nodes are recognised by their tag and skipped here; their ticks are read
                // only through their parent object.
                if (!(wezel.Tag is ProtocolClassTree.TreeObject)) continue;
                if (wezel.Checked)
                {
                    List<TableAndElements> badania = new List<TableAndElements>();
                    foreach (TreeNode dziecko in wezel.Nodes)
                        if (dziecko.Checked && dziecko.Tag is TableAndElements) badania.Add((TableAndElements)dziecko.Tag);
                    Pomieszczenie pomieszczenie = CreatePomieszczenie((ProtocolClassTree.TreeObject)wezel.Tag, badania);
                    // A null from CreatePomieszczenie leaves the object out of the list.
                    if (pomieszczenie != null) lista.Add(pomieszczenie);
                }
                // The recursion runs even when an object is unticked, so a ticked child of an
                // unticked parent is still printed.
                ZbierzPomieszczenia(wezel.Nodes, lista);
            }
        }

        /// <summary>
        /// The chosen parts; a part with nothing to print is left out, so it gives no empty page.
        /// </summary>
        public Foton2ParametryDrukuClass GetParametry()
        {
            Foton2ParametryDrukuClass parametry = new Foton2ParametryDrukuClass(checkBoxBlackWhite.Checked, Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.UseUserPrintStyle, false));
            parametry.ustawieniaDrukarki = new PrinterSettings();
            parametry.ustawieniaStrony = parametry.ustawieniaDrukarki.DefaultPageSettings;
            ZbierzPomieszczenia(treeObiekty.Nodes, parametry.protokoly);
            parametry.informacjeDodatkowe.opisInstalacji = listInformacje.GetItemChecked(0);
            parametry.informacjeDodatkowe.instalatorzy = listInformacje.GetItemChecked(1);
            parametry.informacjeDodatkowe.przyzady = listInformacje.GetItemChecked(2);
            parametry.informacjeDodatkowe.uwagiDoOrzeczenia = listInformacje.GetItemChecked(3);
            parametry.pageDivider = comboPageDivider.SelectedIndex;
            parametry.CopyOryginalText = textBoxCopy.Text;
            // The measuring-theory part stays only when at least one chosen table has a theory
            // resource.
            bool teoria = parametry.protokoly.Exists(p => p.badania.Exists(Program.protokol.Zasoby.HasTeoriaPomiarowaFor));
            // The id -1 asks about attachments of the whole protocol rather than of one object.
            bool globalne = Array.Exists(ProtocolZalaczniki.GetOnlyWorkAttachmet(), typ => Program.protokol.Zalaczniki.CzyDodanoZalacznik(typ, -1));
            bool ogolne = Program.protokol.Zasoby.ZalacznikiCount(-1) > 0 || Program.protokol.Zasoby.GetSwiadectwaForObiekt(ProtocolZasoby.typSwiadectwa.swiadectwoWzorcowania).Count > 0
                || Program.protokol.Zasoby.GetSwiadectwaForObiekt(ProtocolZasoby.typSwiadectwa.uprawnieniaPomiarowca).Count > 0;
            foreach (int i in listElementy.CheckedIndices)
            {
                staleElementy element = (staleElementy)i;
                // For example, with no object ticked the protocol list is empty, so
                // tabelePomiarowe is dropped even if it was ticked.
                if ((element == staleElementy.teoriaPomiarowa && !teoria) || (element == staleElementy.zalacznikiZNormy && !globalne) || (element == staleElementy.zalacznikiOgolne && !ogolne)
                    || (element == staleElementy.tabelePomiarowe && parametry.protokoly.Count == 0)) continue;
                parametry.elementy.Add(element);
            }
            return parametry;
        }

        /// <summary>
        /// The print entry point of the main window. A first layout of the pages fills in the page
        /// numbers of the table of contents; "change options" in the preview comes back here.
        /// </summary>
        public static void ShowPrintDialog()
        {
            // Without an open protocol there is nothing to print, so the dialog is not shown.
            if (Program.protokol == null) return;
            using (frmPrintOptions opcje = new frmPrintOptions())
            {
                // Each pass builds fresh parameters from the current ticks. Cancel on the options
                // ends the loop.
                while (opcje.ShowDialog(Program.mainForm) == DialogResult.OK)
                {
                    Foton2ParametryDrukuClass parametry = opcje.GetParametry();
                    PrintInstruction.printLang = Program.interfaceLang;
                    // The table of contents is prepared before the document is created, so the
                    // layout pass can write page numbers into it.
                    parametry.PrepareSpisTresci();
                    PrintDocument uklad = parametry.GenerateDocumentRenderer();
                    // PreviewPrintController renders the pages without sending anything to a
                    // printer.
                    uklad.PrintController = new PreviewPrintController();
                    uklad.Print();
                    DialogResult wynik;
                    using (frmPrintPrewiew podglad = new frmPrintPrewiew(parametry, Program.interfaceLang, Program.kryptonManager))
                    {
                        podglad.PageSettinButtonVisible = true;
                        podglad.SelectPrinterButtonVisible = true;
                        podglad.ButtonBackAndChangePreferensVisible = true;
                        wynik = podglad.ShowDialog(Program.mainForm);
                    }
                    // PrintSpisTresci is static, so it is emptied here so that the next round does
                    // not inherit stale entries.
                    PrintSpisTresci.Clear();
                    // Only Retry, the preview's way back to the options, reopens the options; any
                    // other result ends printing.
                    if (wynik != DialogResult.Retry) break;
                }
            }
        }
    }
}

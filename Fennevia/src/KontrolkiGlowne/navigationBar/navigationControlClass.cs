/*
 * Mirrors the protocol's object tree in a TreeView and keeps the selection and the tree's current
 * object in step in both directions. A user's selection writes CurrentTREk_1_ID. The tree's change
 * event calls Zaznacz, which selects the node whose Name equals that id. AfterSelect ignores
 * selections made in code, so this round trip ends there. Add, delete and move go to the shared
 * ProtocolClassTree first, and ShowPage then rebuilds the whole view. Each node's Tag holds its
 * TreeObject, and the edit commands leave alone any node without one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Fennevia.DastawcyDanych.Protocol;
using fennevia.resource;

namespace Fennevia.KontrolkiGlowne.navigationBar
{
    /// <summary>
    /// Side bar of the main window: the definitions of the protocol and the tree of its objects.
    /// Selecting a node opens its view (through CurrentTREk_1_ID); the context menu adds, renames,
    /// deletes and moves objects.
    /// </summary>
    public partial class navigationControlClass : UserControl
    {
        /// <summary>
        /// Shared object tree of the open protocol, fetched once in the constructor; every edit and
        /// the current-object id go through it.
        /// </summary>
        private ProtocolClassTree drzewo;

        public navigationControlClass()
        {
            InitializeComponent();
            // One pass over TreeElements fills both the image list, keyed by the type name, and
            // the Add submenu. HOME gets an image but no menu entry. A missing image is left out
            // of the list, but its menu item is still made, with a null image. Each item's Tag
            // holds its type, which menuAddItem_Click reads back.
            foreach (TreeElements typ in Enum.GetValues(typeof(TreeElements)))
            {
                Image obraz = Zasoby.LoadImage("TreeViewObject._32." + typ + ".png");
                if (obraz != null) imageList.Images.Add(typ.ToString(), obraz);
                if (typ != TreeElements.HOME) menuAdd.DropDownItems.Add(new ToolStripMenuItem(typ.ToString(), obraz, menuAddItem_Click) { Tag = typ });
            }
            drzewo = Program.protokol.ObiectTree;
            drzewo.ChangeCurrentTREk_1_ID += drzewo_ChangeCurrentTREk_1_ID;
            // Unsubscribing on dispose stops the tree from calling Zaznacz on a disposed control.
            Disposed += delegate { drzewo.ChangeCurrentTREk_1_ID -= drzewo_ChangeCurrentTREk_1_ID; };
            // Runs after the Add submenu exists, so its items get their translated texts too.
            RealodLang();
        }

        /// <summary>
        /// Builds the tree anew: the definitions node first, then every object of the protocol.
        /// </summary>
        public void ShowPage()
        {
            treeView.BeginUpdate();
            treeView.Nodes.Clear();
            // The definitions node is added by key and text only, with no Tag, so Obiekt returns
            // null for it and the menu commands and label edit leave it alone.
            treeView.Nodes.Add(TableAndElements.DEFINITION.ToString(), Program.interfaceLang.ReadString(Name, "DEFINITION", "DEFINITION"));
            DodajDzieci(treeView.Nodes, 0);
            treeView.ExpandAll();
            treeView.EndUpdate();
            // This selection is made in code, so AfterSelect does not write it back to the tree.
            Zaznacz(drzewo.CurrentTREk_1_ID);
        }

        /// <summary>
        /// Recurses level by level: 0 stands for the root, and each child's TREk_1_ID becomes the
        /// parent id for the next level.
        /// </summary>
        private void DodajDzieci(TreeNodeCollection wezly, int rodzic)
        {
            foreach (TreeNode wezel in drzewo.GetNodsChildFor(rodzic))
            {
                wezly.Add(wezel);
                DodajDzieci(wezel.Nodes, ((ProtocolClassTree.TreeObject)wezel.Tag).TREk_1_ID);
            }
        }

        /// <summary>
        /// An undo may have removed the object shown; its view is then closed, else reloaded.
        /// </summary>
        public void ReloadAfterUndo()
        {
            ShowPage();
            // No selected node after the rebuild means the current object no longer exists, so the
            // current id is cleared.
            if (treeView.SelectedNode == null) drzewo.CurrentTREk_1_ID = null;
            else if (Program.mainForm.kontrolkaChild.oknoDziecka != null) Program.mainForm.kontrolkaChild.oknoDziecka.RefreshAfterUndo();
        }

        public void RealodLang()
        {
            foreach (ToolStripItem pozycja in contextMenu.Items)
                pozycja.Text = Program.interfaceLang.ReadString(Name, pozycja.Name, pozycja.Name);
            foreach (ToolStripItem pozycja in menuAdd.DropDownItems)
                pozycja.Text = drzewo.InterfaceElementTyp((TreeElements)pozycja.Tag);
            if (treeView.Nodes.Count > 0) treeView.Nodes[0].Text = Program.interfaceLang.ReadString(Name, "DEFINITION", "DEFINITION");
        }

        private void Zaznacz(string id)
        {
            // Find searches every level by node Name. A null id or no match clears the selection,
            // and with several matches the first is taken.
            TreeNode[] wezly = id == null ? new TreeNode[0] : treeView.Nodes.Find(id, true);
            treeView.SelectedNode = wezly.Length > 0 ? wezly[0] : null;
        }

        private void drzewo_ChangeCurrentTREk_1_ID(ProtocolClassTree.TreeObject currentObjekt)
        {
            Zaznacz(drzewo.CurrentTREk_1_ID);
        }

        private static ProtocolClassTree.TreeObject Obiekt(TreeNode wezel)
        {
            return wezel == null ? null : wezel.Tag as ProtocolClassTree.TreeObject;
        }

        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Only the user's choice opens a view; selections made in code only follow it.
            if (e.Action != TreeViewAction.Unknown) drzewo.CurrentTREk_1_ID = e.Node.Name;
        }

        private void treeView_MouseDown(object sender, MouseEventArgs e)
        {
            TreeNode wezel = treeView.GetNodeAt(e.Location);
            // A right click selects the node under the pointer, or clears the selection on empty
            // space, before the menu opens, so contextMenu_Opening judges that node.
            if (e.Button == MouseButtons.Right)
                treeView.SelectedNode = wezel;
            else if (wezel != null && wezel == treeView.SelectedNode && Obiekt(wezel) != null)
                drzewo.RaiseTreeOnClick(Obiekt(wezel).TREk_1_ID); // a click on the open object shows its overview again
        }

        private void contextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ProtocolClassTree.TreeObject obiekt = Obiekt(treeView.SelectedNode);
            menuAdd.Enabled = menuRename.Enabled = obiekt != null;
            // Objects with OwnerID 0 cannot be deleted. Up needs a previous sibling that is an
            // object, so the first top-level object never moves above the definitions node.
            menuDelete.Enabled = obiekt != null && obiekt.OwnerID != 0;
            menuUp.Enabled = obiekt != null && Obiekt(treeView.SelectedNode.PrevNode) != null;
            menuDown.Enabled = obiekt != null && treeView.SelectedNode.NextNode != null;
        }

        private void menuAddItem_Click(object sender, EventArgs e)
        {
            TreeElements typ = (TreeElements)((ToolStripItem)sender).Tag;
            TreeNode rodzic = treeView.SelectedNode;
            // The new child goes last: its position is the parent's current child count, e.g. 3
            // for a parent with three children. Obiekt(rodzic) is non-null because Opening enables
            // Add only for objects.
            int id = drzewo.AddChild(Obiekt(rodzic).TREk_1_ID, drzewo.InterfaceElementTyp(typ), rodzic.Nodes.Count, typ, "");
            // A negative id means the tree added nothing, so the view is left as it is.
            if (id < 0) return;
            ShowPage();
            drzewo.CurrentTREk_1_ID = id.ToString();
            // Editing starts only if a node is selected once the new id has been set.
            if (treeView.SelectedNode != null) treeView.SelectedNode.BeginEdit();
        }

        private void menuRename_Click(object sender, EventArgs e)
        {
            treeView.SelectedNode.BeginEdit();
        }

        private void treeView_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            e.CancelEdit = Obiekt(e.Node) == null;
        }

        private void treeView_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // An empty label, or a name the tree refuses, cancels the edit and keeps the old text.
            // WinForms passes a null Label when the text was not changed, which counts as empty
            // here. The TreeObject's name changes only after the tree accepts the new one.
            if (String.IsNullOrEmpty(e.Label) || !drzewo.EditNameChild(Obiekt(e.Node).TREk_1_ID, e.Label, e.Node.Text))
                e.CancelEdit = true;
            else
                Obiekt(e.Node).name = e.Label;
        }

        /// <summary>
        /// Deletes the object with everything under it, after a confirmation. Its view, or the
        /// view of an object under it, is closed first.
        /// </summary>
        private void menuDelete_Click(object sender, EventArgs e)
        {
            TreeNode wezel = treeView.SelectedNode;
            ProtocolClassTree.TreeObject obiekt = Obiekt(wezel);
            if (KryptonMessageBox.Show(Program.mainForm, Program.interfaceLang.ReadString(Name, "confirmDelete", "confirmDelete %1%").Replace("%1%", wezel.Text), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes) return;
            // The view is closed when the current id is the deleted node itself or any node
            // beneath it. For example, a grandchild that is open gives one match from Find, so the
            // sum is 1.
            if (drzewo.CurrentTREk_1_ID != null && wezel.Nodes.Find(drzewo.CurrentTREk_1_ID, true).Length + (wezel.Name == drzewo.CurrentTREk_1_ID ? 1 : 0) > 0)
                drzewo.CurrentTREk_1_ID = null;
            drzewo.DeleteObiect(obiekt.TREk_1_ID, obiekt.No, obiekt.OwnerID, wezel.Text);
            ShowPage();
        }

        private void menuUp_Click(object sender, EventArgs e)
        {
            // The tree receives the TreeNodes themselves, and the rebuild then shows the new
            // order.
            drzewo.moveUp(treeView.SelectedNode, treeView.SelectedNode.PrevNode);
            ShowPage();
        }

        private void menuDown_Click(object sender, EventArgs e)
        {
            drzewo.moveDown(treeView.SelectedNode, treeView.SelectedNode.NextNode);
            ShowPage();
        }
    }
}

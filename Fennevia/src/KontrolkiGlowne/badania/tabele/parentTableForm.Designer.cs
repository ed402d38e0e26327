namespace Fennevia.KontrolkiGlowne.badania.tabele
{
    public partial class parentTableForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer opuzniacz;
        public Fennevia.DataGridViewPE5 dataGridView;
        protected ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup PanelGorny;
        protected ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup2;
        protected ComponentFactory.Krypton.Toolkit.KryptonGroupBox settingsGroupBox;
        protected ComponentFactory.Krypton.Toolkit.KryptonGroupBox sumUpGroupBox;
        protected ComponentFactory.Krypton.Toolkit.KryptonGroupBox basicMeasurementGroupBox;
        protected ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup buttonSaveChangePanelGorny;
        protected ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup buttonCancelChangePanelGorny;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup buttonSpecHeaderGroup1;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup buttonSpecHeaderGroup2;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup buttonSpecHeaderGroup3;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup MainGroup;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup sideGroupHeaderPanel;
        private System.Windows.Forms.TableLayoutPanel sideTableLayoutPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonTrackBar trackBarZoom;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonZoom1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonZoomMinus;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonZoomPlus;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenu parentTableFormDataGridViewcontextMenu;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems kryptonContextMenuItems1;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems kryptonContextMenuItems2;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems kryptonContextMenuItems3;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems kryptonContextMenuItems4;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems kryptonContextMenuItems5;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator kryptonContextMenuSeparator1;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator kryptonContextMenuSeparator2;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator kryptonContextMenuSeparator3;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem contextMenuRenumerateRow;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem contexMenuCopy;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem contextMenuCut;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem contextMenuPast;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem contextMenuDelete;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem contextMenuDouble;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem contextMenuDoubleMany;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem contextMenuDoubleOnEnd;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem contextMenuDoubleOnEndMany;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem contextMenuUp;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem contextMenuDown;
    }
}

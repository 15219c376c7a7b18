namespace Brividor.WarehouseClassLibrary {
    using System;
    using System.Windows.Forms;
    
    
    public partial class WarehouseListControl {

        private System.ComponentModel.IContainer components;

        private ListView warehouseItemList;
        private ColumnHeader nameHeader;
        private ColumnHeader descriptionHeader;
        private ColumnHeader categoryHeader;
        private ColumnHeader codeHeader;
        private ColumnHeader barCodeHeader;
        private ColumnHeader addedHeader;
        private ColumnHeader removedHeader;
        private ColumnHeader availableHeader;
        private ColumnHeader warningTresholdHeader;
        private ColumnHeader priceHeader;
        private ColumnHeader costPriceHeader;
        private ColumnHeader supplierHeader;
        private ColumnHeader expirationDateHeader;
        private ColumnHeader firstAddedHeader;
        private ColumnHeader lastAddedHeader;
        private ColumnHeader lastRemovedHeader;
        private ColumnHeader pathologyHeader;
        private ColumnHeader doctorHeader = new ColumnHeader();
        
        #region Component Designer generated code
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WarehouseListControl));
			this.warehouseItemList = new System.Windows.Forms.ListView();
			this.nameHeader = new System.Windows.Forms.ColumnHeader();
			this.descriptionHeader = new System.Windows.Forms.ColumnHeader();
			this.categoryHeader = new System.Windows.Forms.ColumnHeader();
			this.codeHeader = new System.Windows.Forms.ColumnHeader();
			this.barCodeHeader = new System.Windows.Forms.ColumnHeader();
			this.addedHeader = new System.Windows.Forms.ColumnHeader();
			this.removedHeader = new System.Windows.Forms.ColumnHeader();
			this.availableHeader = new System.Windows.Forms.ColumnHeader();
			this.warningTresholdHeader = new System.Windows.Forms.ColumnHeader();
			this.priceHeader = new System.Windows.Forms.ColumnHeader();
			this.costPriceHeader = new System.Windows.Forms.ColumnHeader();
			this.supplierHeader = new System.Windows.Forms.ColumnHeader();
			this.expirationDateHeader = new System.Windows.Forms.ColumnHeader();
			this.firstAddedHeader = new System.Windows.Forms.ColumnHeader();
			this.lastAddedHeader = new System.Windows.Forms.ColumnHeader();
			this.lastRemovedHeader = new System.Windows.Forms.ColumnHeader();
			this.pathologyHeader = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// warehouseItemList
			// 
			this.warehouseItemList.AllowColumnReorder = true;
			resources.ApplyResources(this.warehouseItemList, "warehouseItemList");
			this.warehouseItemList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.nameHeader,
            this.descriptionHeader,
            this.categoryHeader,
            this.codeHeader,
            this.barCodeHeader,
            this.addedHeader,
            this.removedHeader,
            this.availableHeader,
            this.warningTresholdHeader,
            this.priceHeader,
            this.costPriceHeader,
            this.supplierHeader,
            this.expirationDateHeader,
            this.firstAddedHeader,
            this.lastAddedHeader,
            this.lastRemovedHeader,
            this.pathologyHeader});
			this.warehouseItemList.FullRowSelect = true;
			this.warehouseItemList.GridLines = true;
			this.warehouseItemList.HideSelection = false;
			this.warehouseItemList.Name = "warehouseItemList";
			this.warehouseItemList.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.warehouseItemList.UseCompatibleStateImageBehavior = false;
			this.warehouseItemList.View = System.Windows.Forms.View.Details;
			this.warehouseItemList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.OnWarehouseListView_ColumnClick);
			this.warehouseItemList.SelectedIndexChanged += new System.EventHandler(this.warehouseItems_SelectedIndexChanged);
			this.warehouseItemList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnWarehouseItemRightClick);
			this.warehouseItemList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnWarehouseItemDoubleClick);
			// 
			// nameHeader
			// 
			resources.ApplyResources(this.nameHeader, "nameHeader");
			// 
			// descriptionHeader
			// 
			resources.ApplyResources(this.descriptionHeader, "descriptionHeader");
			// 
			// categoryHeader
			// 
			resources.ApplyResources(this.categoryHeader, "categoryHeader");
			// 
			// codeHeader
			// 
			resources.ApplyResources(this.codeHeader, "codeHeader");
			// 
			// barCodeHeader
			// 
			resources.ApplyResources(this.barCodeHeader, "barCodeHeader");
			// 
			// addedHeader
			// 
			resources.ApplyResources(this.addedHeader, "addedHeader");
			// 
			// removedHeader
			// 
			resources.ApplyResources(this.removedHeader, "removedHeader");
			// 
			// availableHeader
			// 
			resources.ApplyResources(this.availableHeader, "availableHeader");
			// 
			// warningTresholdHeader
			// 
			resources.ApplyResources(this.warningTresholdHeader, "warningTresholdHeader");
			// 
			// priceHeader
			// 
			resources.ApplyResources(this.priceHeader, "priceHeader");
			// 
			// costPriceHeader
			// 
			resources.ApplyResources(this.costPriceHeader, "costPriceHeader");
			// 
			// supplierHeader
			// 
			resources.ApplyResources(this.supplierHeader, "supplierHeader");
			// 
			// expirationDateHeader
			// 
			resources.ApplyResources(this.expirationDateHeader, "expirationDateHeader");
			// 
			// firstAddedHeader
			// 
			resources.ApplyResources(this.firstAddedHeader, "firstAddedHeader");
			// 
			// lastAddedHeader
			// 
			resources.ApplyResources(this.lastAddedHeader, "lastAddedHeader");
			// 
			// lastRemovedHeader
			// 
			resources.ApplyResources(this.lastRemovedHeader, "lastRemovedHeader");
			// 
			// pathologyHeader
			// 
			resources.ApplyResources(this.pathologyHeader, "pathologyHeader");
			// 
			// WarehouseListControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.warehouseItemList);
			this.Name = "WarehouseListControl";
			this.ResumeLayout(false);
        }
        #endregion
    }
}

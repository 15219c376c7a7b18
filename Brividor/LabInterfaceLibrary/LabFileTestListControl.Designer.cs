namespace Brividor.LabInterfaceLibrary
{
    partial class LabFileTestListControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ListView lvLabFileTests;
        private System.Windows.Forms.ColumnHeader colNumericCode;
        private System.Windows.Forms.ColumnHeader colCode;
        private System.Windows.Forms.ColumnHeader colDescription;
        private System.Windows.Forms.ColumnHeader colDaysRequired;
        private System.Windows.Forms.ColumnHeader colQuantity;
        private System.Windows.Forms.ColumnHeader colPrice;
        private System.Windows.Forms.ColumnHeader colTotal;
        private System.Windows.Forms.ColumnHeader colBloodSampleCode;
        private System.Windows.Forms.ColumnHeader colRegionaleCode;
        private System.Windows.Forms.ColumnHeader colOfficialDescription;
        private System.Windows.Forms.ColumnHeader colLabMaterialCode;
        private System.Windows.Forms.ColumnHeader colNotes;
        private System.Windows.Forms.ColumnHeader colVat;

        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LabFileTestListControl));
            this.lvLabFileTests = new System.Windows.Forms.ListView();
            this.colNumericCode = new System.Windows.Forms.ColumnHeader();
            this.colCode = new System.Windows.Forms.ColumnHeader();
            this.colDescription = new System.Windows.Forms.ColumnHeader();
            this.colDaysRequired = new System.Windows.Forms.ColumnHeader();
            this.colQuantity = new System.Windows.Forms.ColumnHeader();
            this.colPrice = new System.Windows.Forms.ColumnHeader();
            this.colTotal = new System.Windows.Forms.ColumnHeader();
            this.colBloodSampleCode = new System.Windows.Forms.ColumnHeader();
            this.colLabMaterialCode = new System.Windows.Forms.ColumnHeader();
            this.colRegionaleCode = new System.Windows.Forms.ColumnHeader();
            this.colOfficialDescription = new System.Windows.Forms.ColumnHeader();
            this.colNotes = new System.Windows.Forms.ColumnHeader();
            this.colVat = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lvLabFileTests
            // 
            this.lvLabFileTests.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colNumericCode,
            this.colCode,
            this.colDescription,
            this.colDaysRequired,
            this.colQuantity,
            this.colPrice,
            this.colTotal,
            this.colVat,
            this.colBloodSampleCode,
            this.colLabMaterialCode,
            this.colRegionaleCode,
            this.colOfficialDescription,
            this.colNotes});
            resources.ApplyResources(this.lvLabFileTests, "lvLabFileTests");
            this.lvLabFileTests.FullRowSelect = true;
            this.lvLabFileTests.GridLines = true;
            this.lvLabFileTests.HideSelection = false;
            this.lvLabFileTests.Name = "lvLabFileTests";
            this.lvLabFileTests.UseCompatibleStateImageBehavior = false;
            this.lvLabFileTests.View = System.Windows.Forms.View.Details;
            // 
            // columns
            // 
            resources.ApplyResources(this.colNumericCode, "colNumericCode");
            resources.ApplyResources(this.colCode, "colCode");
            resources.ApplyResources(this.colDescription, "colDescription");
            resources.ApplyResources(this.colDaysRequired, "colDaysRequired");
            resources.ApplyResources(this.colQuantity, "colQuantity");
            resources.ApplyResources(this.colPrice, "colPrice");
            resources.ApplyResources(this.colTotal, "colTotal");
            resources.ApplyResources(this.colBloodSampleCode, "colBloodSampleCode");
            resources.ApplyResources(this.colLabMaterialCode, "colLabMaterialCode");
            resources.ApplyResources(this.colRegionaleCode, "colRegionaleCode");
            resources.ApplyResources(this.colOfficialDescription, "colOfficialDescription");
            resources.ApplyResources(this.colNotes, "colNotes");
            resources.ApplyResources(this.colVat, "colVat");
            // 
            // LabFileTestListControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvLabFileTests);
            this.Name = "LabFileTestListControl";
            this.ResumeLayout(false);
        }
    }
}

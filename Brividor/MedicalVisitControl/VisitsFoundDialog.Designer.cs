using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using Brividor.DorriVio;
using Brividor.AppointmentClassLibrary;
using Brividor.ClientClassLibrary;
using App.Appointments;

namespace Brividor.MedicalVisitControl
{
    partial class VisitsFoundDialog
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione Windows Form

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VisitsFoundDialog));
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.listViewResults = new System.Windows.Forms.ListView();
            this.cl_VisitDate = new System.Windows.Forms.ColumnHeader();
            this.cl_VisitTime = new System.Windows.Forms.ColumnHeader();
            this.cl_VisitDuration = new System.Windows.Forms.ColumnHeader();
            this.cl_VisitLocation = new System.Windows.Forms.ColumnHeader();
            this.cl_Description = new System.Windows.Forms.ColumnHeader();
            this.cl_ClientName = new System.Windows.Forms.ColumnHeader();
            this.cl_ClientGender = new System.Windows.Forms.ColumnHeader();
            this.cl_ClientBirthDate = new System.Windows.Forms.ColumnHeader();
            this.cl_ClientBirthPlace = new System.Windows.Forms.ColumnHeader();
            this.cl_ClientAddress = new System.Windows.Forms.ColumnHeader();
            this.imageListResultsIcons = new System.Windows.Forms.ImageList(this.components);
            this.buttonPrintVisitResults = new System.Windows.Forms.Button();
            this.buttonColumns = new System.Windows.Forms.Button();
            this.buttonExportToExcel = new System.Windows.Forms.Button();
            this.buttonExportToCSV = new System.Windows.Forms.Button();
            this.groupBoxExportSave = new System.Windows.Forms.GroupBox();
            this.buttonPrint = new System.Windows.Forms.Button();
            this.labelPrint = new System.Windows.Forms.Label();
            this.comboBoxWithImageListButtonPrint = new ComboBoxWithImageList();
            this.imageListPrintExportMenu = new System.Windows.Forms.ImageList(this.components);
            this.groupBoxExportSave.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Image = LocalizedResources.clipboard_search;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // listViewResults
            // 
            resources.ApplyResources(this.listViewResults, "listViewResults");
            this.listViewResults.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.cl_VisitDate,
            this.cl_VisitTime,
            this.cl_VisitDuration,
            this.cl_VisitLocation,
            this.cl_Description,
            this.cl_ClientName,
            this.cl_ClientGender,
            this.cl_ClientBirthDate,
            this.cl_ClientBirthPlace,
            this.cl_ClientAddress});
            this.listViewResults.FullRowSelect = true;
            this.listViewResults.GridLines = true;
            this.listViewResults.HideSelection = false;
            this.listViewResults.MultiSelect = false;
            this.listViewResults.Name = "listViewResults";
            this.listViewResults.SmallImageList = this.imageListResultsIcons;
            this.listViewResults.UseCompatibleStateImageBehavior = false;
            this.listViewResults.View = System.Windows.Forms.View.Details;
            this.listViewResults.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewResults_ColumnClick);
            this.listViewResults.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listViewResults_MouseDoubleClick);
            // 
            // cl_VisitDate
            // 
            resources.ApplyResources(this.cl_VisitDate, "cl_VisitDate");
            // 
            // cl_VisitTime
            // 
            resources.ApplyResources(this.cl_VisitTime, "cl_VisitTime");
            // 
            // cl_VisitDuration
            // 
            resources.ApplyResources(this.cl_VisitDuration, "cl_VisitDuration");
            // 
            // cl_VisitLocation
            // 
            resources.ApplyResources(this.cl_VisitLocation, "cl_VisitLocation");
            // 
            // cl_Description
            // 
            resources.ApplyResources(this.cl_Description, "cl_Description");
            // 
            // cl_ClientName
            // 
            resources.ApplyResources(this.cl_ClientName, "cl_ClientName");
            // 
            // cl_ClientGender
            // 
            resources.ApplyResources(this.cl_ClientGender, "cl_ClientGender");
            // 
            // cl_ClientBirthDate
            // 
            resources.ApplyResources(this.cl_ClientBirthDate, "cl_ClientBirthDate");
            // 
            // cl_ClientBirthPlace
            // 
            resources.ApplyResources(this.cl_ClientBirthPlace, "cl_ClientBirthPlace");
            // 
            // cl_ClientAddress
            // 
            resources.ApplyResources(this.cl_ClientAddress, "cl_ClientAddress");
            // 
            // imageListResultsIcons
            // 
            this.imageListResultsIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListResultsIcons.ImageStream")));
            this.imageListResultsIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListResultsIcons.Images.SetKeyName(0, "day-timeup16.png");
            this.imageListResultsIcons.Images.SetKeyName(1, "day-timing16.png");
            this.imageListResultsIcons.Images.SetKeyName(2, "operation16.png");
            this.imageListResultsIcons.Images.SetKeyName(3, "calendar-16.png");
            this.imageListResultsIcons.Images.SetKeyName(4, "new-visit.png");
            // 
            // buttonPrintVisitResults
            // 
            resources.ApplyResources(this.buttonPrintVisitResults, "buttonPrintVisitResults");
            this.buttonPrintVisitResults.Image = LocalizedResources.printer2;
            this.buttonPrintVisitResults.Name = "buttonPrintVisitResults";
            this.buttonPrintVisitResults.UseVisualStyleBackColor = true;
            this.buttonPrintVisitResults.Click += new System.EventHandler(this.buttonPrintVisitResults_Click);
            // 
            // buttonColumns
            // 
            resources.ApplyResources(this.buttonColumns, "buttonColumns");
            this.buttonColumns.Image = LocalizedResources.column_preferences;
            this.buttonColumns.Name = "buttonColumns";
            this.buttonColumns.UseVisualStyleBackColor = true;
            this.buttonColumns.Click += new System.EventHandler(this.buttonColumns_Click);
            // 
            // buttonExportToExcel
            // 
            resources.ApplyResources(this.buttonExportToExcel, "buttonExportToExcel");
            this.buttonExportToExcel.Image = LocalizedResources.table_add;
            this.buttonExportToExcel.Name = "buttonExportToExcel";
            this.buttonExportToExcel.UseVisualStyleBackColor = true;
            this.buttonExportToExcel.Click += new System.EventHandler(this.buttonExportToExcel_Click);
            // 
            // buttonExportToCSV
            // 
            resources.ApplyResources(this.buttonExportToCSV, "buttonExportToCSV");
            this.buttonExportToCSV.Image = LocalizedResources.table_add;
            this.buttonExportToCSV.Name = "buttonExportToCSV";
            this.buttonExportToCSV.UseVisualStyleBackColor = true;
            this.buttonExportToCSV.Click += new System.EventHandler(this.buttonExportToCSV_Click);
            // 
            // groupBoxExportSave
            // 
            resources.ApplyResources(this.groupBoxExportSave, "groupBoxExportSave");
            this.groupBoxExportSave.Controls.Add(this.buttonPrint);
            this.groupBoxExportSave.Controls.Add(this.labelPrint);
            this.groupBoxExportSave.Controls.Add(this.comboBoxWithImageListButtonPrint);
            this.groupBoxExportSave.Name = "groupBoxExportSave";
            this.groupBoxExportSave.TabStop = false;
            // 
            // buttonPrint
            // 
            this.buttonPrint.Image = LocalizedResources.export11;
            resources.ApplyResources(this.buttonPrint, "buttonPrint");
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.UseVisualStyleBackColor = true;
            this.buttonPrint.Click += new System.EventHandler(this.comboBoxWithImageListButtonPrint_SelectedIndexChanged);
            // 
            // labelPrint
            // 
            resources.ApplyResources(this.labelPrint, "labelPrint");
            this.labelPrint.Name = "labelPrint";
            // 
            // comboBoxWithImageListButtonPrint
            // 
            this.comboBoxWithImageListButtonPrint.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxWithImageListButtonPrint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxWithImageListButtonPrint, "comboBoxWithImageListButtonPrint");
            this.comboBoxWithImageListButtonPrint.FormattingEnabled = true;
            this.comboBoxWithImageListButtonPrint.ImageList = this.imageListPrintExportMenu;
            this.comboBoxWithImageListButtonPrint.Items.AddRange(new object[] {
            resources.GetString("comboBoxWithImageListButtonPrint.Items"),
            resources.GetString("comboBoxWithImageListButtonPrint.Items1"),
            resources.GetString("comboBoxWithImageListButtonPrint.Items2"),
            resources.GetString("comboBoxWithImageListButtonPrint.Items3"),
            resources.GetString("comboBoxWithImageListButtonPrint.Items4")});
            this.comboBoxWithImageListButtonPrint.Name = "comboBoxWithImageListButtonPrint";
            // 
            // imageListPrintExportMenu
            // 
            this.imageListPrintExportMenu.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListPrintExportMenu.ImageStream")));
            this.imageListPrintExportMenu.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListPrintExportMenu.Images.SetKeyName(0, "printer2.ico");
            this.imageListPrintExportMenu.Images.SetKeyName(1, "blank.std.ico");
            this.imageListPrintExportMenu.Images.SetKeyName(2, "blank.std.ico");
            this.imageListPrintExportMenu.Images.SetKeyName(3, "export11.ico");
            // 
            // VisitsFoundDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.groupBoxExportSave);
            this.Controls.Add(this.buttonExportToCSV);
            this.Controls.Add(this.buttonExportToExcel);
            this.Controls.Add(this.buttonColumns);
            this.Controls.Add(this.buttonPrintVisitResults);
            this.Controls.Add(this.listViewResults);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Name = "VisitsFoundDialog";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.visitsFoundDialog_FormClosing);
            this.groupBoxExportSave.ResumeLayout(false);
            this.groupBoxExportSave.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Button buttonOK;
        private Button buttonCancel;
        private ListView listViewResults;
        private ColumnHeader cl_VisitDate;
        private ImageList imageListResultsIcons;
        private ColumnHeader cl_VisitTime;
        private ColumnHeader cl_VisitDuration;
        private ColumnHeader cl_VisitLocation;
        private ColumnHeader cl_Description;
        private ColumnHeader cl_ClientName;
        private ColumnHeader cl_ClientGender;
        private ColumnHeader cl_ClientBirthDate;
        private ColumnHeader cl_ClientBirthPlace;
        private Button buttonPrintVisitResults;
        private ColumnHeader cl_ClientAddress;
        private Button buttonColumns;
        private Button buttonExportToExcel;
        private Button buttonExportToCSV;
        private GroupBox groupBoxExportSave;
        private Button buttonPrint;
        private Label labelPrint;
        private ComboBoxWithImageList comboBoxWithImageListButtonPrint;
        private ImageList imageListPrintExportMenu;
    }
}

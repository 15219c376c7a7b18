/*
 * A dialog with four grouped buttons that lets the user pick an action. The import, exchange and
 * consult buttons store the matching CloseAction in ActionOnClose and then set DialogResult to OK,
 * which closes a dialog shown with ShowDialog. The cancel button instead raises the Cancelled
 * event. Control texts, sizes and positions are loaded from the form's resources in
 * InitializeComponent.
 */
namespace OutlookSync {
    using System.Windows.Forms;
    using System.Drawing;
    using Brividor.MedicalCabinetDatabase;
    using System;
    
    
    /// <summary>
    ///Lets the user choose the action to perform when the dialog closes.
    ///</summary>
    public class ActionDialog : System.Windows.Forms.Form {
        
        private Brividor.MedicalCabinetDatabase.MainDatabase database;

        /// <summary>
        /// Holds CloseAction.None, the enum's zero default, until an action button is clicked, so
        /// callers should read it only after an OK result.
        /// </summary>
        private ActionDialog.CloseAction actionOnClose;
        
        public ActionDialog() {
            InitializeComponent();
        }
        
        /// <summary>
        /// Raised by the cancel button with the dialog as sender and null event args; that handler
        /// changes neither DialogResult nor ActionOnClose.
        /// </summary>
        public event System.EventHandler Cancelled;
        
        internal ActionDialog.CloseAction ActionOnClose {
            get {
                return this.actionOnClose;
            }
            set {
                this.actionOnClose = value;
            }
        }
        
        /// <summary>
        /// Each action handler sets ActionOnClose before DialogResult, because assigning OK ends a
        /// modal dialog and the caller then reads the chosen action.
        /// </summary>
        private void importButton_Click(object sender, System.EventArgs e) {
            this.ActionOnClose = ActionDialog.CloseAction.Import;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
        
        private void exchangeButton_Click(object sender, System.EventArgs e) {
            this.ActionOnClose = ActionDialog.CloseAction.Exchange;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
        
        private void consultButton_Click(object sender, System.EventArgs e) {
            this.ActionOnClose = ActionDialog.CloseAction.Consult;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
        
        private void cancelButton_Click(object sender, System.EventArgs e) {
            this.Cancelled(this, null);
        }
        
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if ((this.components != null)) {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// SuspendLayout and ResumeLayout wrap the setup so layout is computed once, after every
        /// child control has been added and its resources applied.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager m = new System.ComponentModel.ComponentResourceManager(typeof(OutlookSync.ActionDialog));
            this.importGroupBox = new System.Windows.Forms.GroupBox();
            this.importLabel = new System.Windows.Forms.Label();
            this.importButton = new System.Windows.Forms.Button();
            this.exchangeGroupBox = new System.Windows.Forms.GroupBox();
            this.exchangeLabel = new System.Windows.Forms.Label();
            this.exchangeButton = new System.Windows.Forms.Button();
            this.consultGroupBox = new System.Windows.Forms.GroupBox();
            this.consultLabel = new System.Windows.Forms.Label();
            this.consultButton = new System.Windows.Forms.Button();
            this.cancelGroupBox = new System.Windows.Forms.GroupBox();
            this.cancelLabel = new System.Windows.Forms.Label();
            this.cancelButton = new System.Windows.Forms.Button();
            this.importGroupBox.SuspendLayout();
            this.exchangeGroupBox.SuspendLayout();
            this.consultGroupBox.SuspendLayout();
            this.cancelGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // importGroupBox
            // 
            m.ApplyResources(this.importGroupBox, "c392904d85e3b5421c90aa8323f7807a4");
            this.importGroupBox.Controls.Add(this.importLabel);
            this.importGroupBox.Controls.Add(this.importButton);
            this.importGroupBox.Name = "c392904d85e3b5421c90aa8323f7807a4";
            this.importGroupBox.TabStop = false;
            // 
            // importLabel
            // 
            m.ApplyResources(this.importLabel, "c4711b891a6dbe6f4db9d46d515ca7a44");
            this.importLabel.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.importLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.importLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.importLabel.Name = "c4711b891a6dbe6f4db9d46d515ca7a44";
            // 
            // importButton
            // 
            m.ApplyResources(this.importButton, "cc280563e60bf9b101a4390d673674db1");
            this.importButton.Image = ImageResources.import1;
            this.importButton.Name = "cc280563e60bf9b101a4390d673674db1";
            this.importButton.UseVisualStyleBackColor = true;
            this.importButton.Click += new System.EventHandler(this.importButton_Click);
            // 
            // exchangeGroupBox
            // 
            m.ApplyResources(this.exchangeGroupBox, "c8f693ce4a696699415d8eb74496c8f72");
            this.exchangeGroupBox.Controls.Add(this.exchangeLabel);
            this.exchangeGroupBox.Controls.Add(this.exchangeButton);
            this.exchangeGroupBox.Name = "c8f693ce4a696699415d8eb74496c8f72";
            this.exchangeGroupBox.TabStop = false;
            // 
            // exchangeLabel
            // 
            m.ApplyResources(this.exchangeLabel, "c526221ebab8af6bda16f41c3fcff90e2");
            this.exchangeLabel.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.exchangeLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.exchangeLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.exchangeLabel.Name = "c526221ebab8af6bda16f41c3fcff90e2";
            // 
            // exchangeButton
            // 
            m.ApplyResources(this.exchangeButton, "c24e04471f98357c584642a12a603f22b");
            this.exchangeButton.Image = ImageResources.exchange2;
            this.exchangeButton.Name = "c24e04471f98357c584642a12a603f22b";
            this.exchangeButton.UseVisualStyleBackColor = true;
            this.exchangeButton.Click += new System.EventHandler(this.exchangeButton_Click);
            // 
            // consultGroupBox
            // 
            m.ApplyResources(this.consultGroupBox, "c93e9d6d3f4597171422974b488d2cd34");
            this.consultGroupBox.Controls.Add(this.consultLabel);
            this.consultGroupBox.Controls.Add(this.consultButton);
            this.consultGroupBox.Name = "c93e9d6d3f4597171422974b488d2cd34";
            this.consultGroupBox.TabStop = false;
            // 
            // consultLabel
            // 
            m.ApplyResources(this.consultLabel, "c3459e81465bd5ac961df93fea50bda1b");
            this.consultLabel.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.consultLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.consultLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.consultLabel.Name = "c3459e81465bd5ac961df93fea50bda1b";
            // 
            // consultButton
            // 
            m.ApplyResources(this.consultButton, "c96f5c495efb37d13c303e4deb896dab2");
            this.consultButton.Image = ImageResources.scientist;
            this.consultButton.Name = "c96f5c495efb37d13c303e4deb896dab2";
            this.consultButton.UseVisualStyleBackColor = true;
            this.consultButton.Click += new System.EventHandler(this.consultButton_Click);
            // 
            // cancelGroupBox
            // 
            m.ApplyResources(this.cancelGroupBox, "cb06d92de91de25b0ac4142079f8ba1dc");
            this.cancelGroupBox.Controls.Add(this.cancelLabel);
            this.cancelGroupBox.Controls.Add(this.cancelButton);
            this.cancelGroupBox.Name = "cb06d92de91de25b0ac4142079f8ba1dc";
            this.cancelGroupBox.TabStop = false;
            // 
            // cancelLabel
            // 
            m.ApplyResources(this.cancelLabel, "ca9b4e0c4e125ce9fa04742b449931b95");
            this.cancelLabel.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.cancelLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cancelLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cancelLabel.Name = "ca9b4e0c4e125ce9fa04742b449931b95";
            // 
            // cancelButton
            // 
            m.ApplyResources(this.cancelButton, "cbf4772c43040e76c7cf5b33e0b309746");
            this.cancelButton.Image = ImageResources.import1;
            this.cancelButton.Name = "cbf4772c43040e76c7cf5b33e0b309746";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // ActionDialog
            // 
            m.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cancelGroupBox);
            this.Controls.Add(this.consultGroupBox);
            this.Controls.Add(this.exchangeGroupBox);
            this.Controls.Add(this.importGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "c391aed2f78d1620d280f06defc2f7ccf";
            this.importGroupBox.ResumeLayout(false);
            this.exchangeGroupBox.ResumeLayout(false);
            this.consultGroupBox.ResumeLayout(false);
            this.cancelGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        
        private System.ComponentModel.IContainer components;
        
        private System.Windows.Forms.GroupBox importGroupBox;
        
        private System.Windows.Forms.Label importLabel;
        
        private System.Windows.Forms.Button importButton;
        
        private System.Windows.Forms.GroupBox exchangeGroupBox;
        
        private System.Windows.Forms.Label exchangeLabel;
        
        private System.Windows.Forms.Button exchangeButton;
        
        private System.Windows.Forms.GroupBox consultGroupBox;
        
        private System.Windows.Forms.Label consultLabel;
        
        private System.Windows.Forms.Button consultButton;
        
        private System.Windows.Forms.GroupBox cancelGroupBox;
        
        private System.Windows.Forms.Label cancelLabel;
        
        private System.Windows.Forms.Button cancelButton;

        /// <summary>
        ///Action chosen by the user when the dialog closes.
        ///</summary>
        internal enum CloseAction {
            
            None = 0,
            
            Import = 1,
            
            Exchange = 2,
            
            Consult = 3,
        }
    }
}

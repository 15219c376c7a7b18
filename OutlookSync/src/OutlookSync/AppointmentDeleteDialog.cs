/*
 * Asks the user what to do with a visit tied to an appointment and records the answer. The
 * constructor fills in the message and the visit description after the designer layout loads. Each
 * button handler sets keepVisit and then sets DialogResult to OK, so the caller should read
 * KeepVisit once the dialog returns.
 */
namespace OutlookSync
{
#region Using Directives
    using System.Windows.Forms;
    using System;
    using System.Drawing;    
#endregion

public class AppointmentDeleteDialog : Form
{
	
	private System.Windows.Forms.GroupBox optionsGroupBox;

	    private Label messageLabel;

	    private Button visitButton;

	    private Label visitButtonLabel;

	    private Label visitDeleteLabel;

	    private Button visitDeleteButton;

	    private GroupBox visitGroupBox;

	    private Label visitLabel;


	    /// <summary>
	    /// Stays false unless VisitDeleteButton_Click runs, so closing the dialog any other way
	    /// reads as false.
	    /// </summary>
	    bool keepVisit;
	    System.ComponentModel.IContainer components;
	    public AppointmentDeleteDialog(
	        bool withContent
	      , string visitDescription)
	    {
        // The labels are filled in after this call so their text replaces the designer resources.
        InitializeComponent();
	        FormBorderStyle = FormBorderStyle.FixedSingle;
	        MaximizeBox = MinimizeBox = false;
	
	        if (withContent)
	        {
        	messageLabel.Text = ResourceStrings.AppointmentWithContentString;//"This appointment has been made for this visit file:";
	        }
	        else
	        {
	        messageLabel.Text = ResourceStrings.KeepVisitWhenDeletingAppointmentString;//"This appointment is associated with the following visit:";
	        }
	
	        visitLabel.Text = visitDescription;
	    }
	
	    public bool KeepVisit
	    {
	        get
	        { return keepVisit; }
	    }
	
	    void VisitButton_Click(object sender, EventArgs e)
	    {
	        keepVisit = false;
	        DialogResult = DialogResult.OK;
	    }
	
	    /// <summary>
	    /// This handler, not VisitButton_Click, is the one that sets KeepVisit to true.
	    /// </summary>
	    void VisitDeleteButton_Click(object sender, EventArgs e)
	    {
	        keepVisit = true;
	        DialogResult = DialogResult.OK;
	    }
	
	    protected override void Dispose(bool disposing)
	    {
	        if (disposing && (components != null))
	        {
	            components.Dispose();
	        }
	        base.Dispose(disposing);
	    }

	
	private void InitializeComponent()
	    {
	        System.ComponentModel.ComponentResourceManager m = new System.ComponentModel.ComponentResourceManager(typeof(AppointmentDeleteDialog));
	        this.optionsGroupBox = new System.Windows.Forms.GroupBox();
	        this.visitDeleteLabel = new System.Windows.Forms.Label();
	        this.visitDeleteButton = new System.Windows.Forms.Button();
	        this.visitButtonLabel = new System.Windows.Forms.Label();
	        this.visitButton = new System.Windows.Forms.Button();
	        this.messageLabel = new System.Windows.Forms.Label();
	        this.visitGroupBox = new System.Windows.Forms.GroupBox();
	        this.visitLabel = new System.Windows.Forms.Label();
	        this.optionsGroupBox.SuspendLayout();
	        this.visitGroupBox.SuspendLayout();
	        this.SuspendLayout();
	        // 
	        // optionsGroupBox
	        // 
	        m.ApplyResources(this.optionsGroupBox, ResourceStrings2.GetString(351));
	        this.optionsGroupBox.Controls.Add(this.visitDeleteLabel);
	        this.optionsGroupBox.Controls.Add(this.visitDeleteButton);
	        this.optionsGroupBox.Controls.Add(this.visitButtonLabel);
	        this.optionsGroupBox.Controls.Add(this.visitButton);
	        this.optionsGroupBox.Controls.Add(this.messageLabel);
	        this.optionsGroupBox.Name = ResourceStrings2.GetString(351);
	        this.optionsGroupBox.TabStop = false;
	        // 
	        // visitDeleteLabel
	        // 
	        this.visitDeleteLabel.BackColor = System.Drawing.Color.OldLace;
	        this.visitDeleteLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
	        m.ApplyResources(this.visitDeleteLabel, ResourceStrings2.GetString(652));
	        this.visitDeleteLabel.ForeColor = System.Drawing.Color.DarkRed;
	        this.visitDeleteLabel.Name = ResourceStrings2.GetString(652);
	        // 
	        // visitDeleteButton
	        // 
	        this.visitDeleteButton.BackColor = System.Drawing.SystemColors.Control;
	        m.ApplyResources(this.visitDeleteButton, ResourceStrings2.GetString(1231));
	        this.visitDeleteButton.ForeColor = System.Drawing.Color.Brown;
	        this.visitDeleteButton.Image = ImageResources.clipboard_delete;
	        this.visitDeleteButton.Name = ResourceStrings2.GetString(1231);
	        this.visitDeleteButton.UseVisualStyleBackColor = false;
	        this.visitDeleteButton.Click += new System.EventHandler(this.VisitDeleteButton_Click);
	        // 
	        // visitButtonLabel
	        // 
	        this.visitButtonLabel.BackColor = System.Drawing.Color.AliceBlue;
	        this.visitButtonLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
	        m.ApplyResources(this.visitButtonLabel, ResourceStrings2.GetString(665));
	        this.visitButtonLabel.ForeColor = System.Drawing.Color.DarkBlue;
	        this.visitButtonLabel.Name = ResourceStrings2.GetString(665);
	        // 
	        // visitButton
	        // 
	        this.visitButton.BackColor = System.Drawing.SystemColors.Control;
	        m.ApplyResources(this.visitButton, ResourceStrings2.GetString(430));
	        this.visitButton.ForeColor = System.Drawing.Color.DarkBlue;
	        this.visitButton.Image = ImageResources.clipboard;
	        this.visitButton.Name = ResourceStrings2.GetString(430);
	        this.visitButton.UseVisualStyleBackColor = false;
	        this.visitButton.Click += new System.EventHandler(this.VisitButton_Click);
	        // 
	        // messageLabel
	        // 
	        m.ApplyResources(this.messageLabel, ResourceStrings2.GetString(695));
	        this.messageLabel.Name = ResourceStrings2.GetString(695);
	        // 
	        // visitGroupBox
	        // 
	        this.visitGroupBox.Controls.Add(this.visitLabel);
	        m.ApplyResources(this.visitGroupBox, ResourceStrings2.GetString(1269));
	        this.visitGroupBox.Name = ResourceStrings2.GetString(1269);
	        this.visitGroupBox.TabStop = false;
	        // 
	        // visitLabel
	        // 
	        m.ApplyResources(this.visitLabel, ResourceStrings2.GetString(1341));
	        this.visitLabel.Name = ResourceStrings2.GetString(1341);
	        // 
	        // AppointmentDeleteDialog
	        // 
	        m.ApplyResources(this, ResourceStrings2.GetString(727));
	        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
	        this.Controls.Add(this.visitGroupBox);
	        this.Controls.Add(this.optionsGroupBox);
	        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
	        this.MaximizeBox = false;
	        this.MinimizeBox = false;
	        this.Name = ResourceStrings2.GetString(10050);
	        this.optionsGroupBox.ResumeLayout(false);
	        this.visitGroupBox.ResumeLayout(false);
	        this.ResumeLayout(false);
	    }
}
}

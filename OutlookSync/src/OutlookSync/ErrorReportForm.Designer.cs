using System.Windows.Forms;
namespace OutlookSync
{
    public class ErrorReportForm : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Button PostOKButton;
        private Button cancelButton;
        private GroupBox groupBoxERRCom;
        private TextBox ERRComTxtB;
        private GroupBox groupBoxDiagnosys;
        private TextBox textBoxDiagnosys;
        private GroupBox groupBoxCause;
        private TextBox textBoxCauseError;
        private GroupBox groupBoxLastProcedure;
        private TextBox textBoxLastProcedure;
        private GroupBox groupBoxDetails;
        private TextBox textBoxDetails;
        private GroupBox groupBoxComment;
        private TextBox textBoxCommentForError;
        private Label label2;
        private TextBox txtbEmail;
        private GroupBox groupBox1;

        public ErrorReportForm(string exceptionData)
        {
            InitializeComponent();
            ERRComTxtB.Text = exceptionData;
            PostOKButton.DialogResult = DialogResult.OK;
            cancelButton.DialogResult = DialogResult.Cancel;
            AcceptButton = PostOKButton;
            CancelButton = cancelButton;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = MinimizeBox = false;
        }

        public string ReportText
        {
            get
            {
                string text = "";
                if (textBoxDiagnosys.Text.Length > 0)
                    text += string.Format(ResourceStrings2.GetString(32253), textBoxDiagnosys.Text);
                if (txtbEmail.Text.Length > 0)
                    text += string.Format(ResourceStrings2.GetString(32292), txtbEmail.Text);
                if (textBoxCauseError.Text.Length > 0)
                    text += string.Format(ResourceStrings2.GetString(32341), textBoxCauseError.Text);
                if (textBoxLastProcedure.Text.Length > 0)
                    text += string.Format(ResourceStrings2.GetString(32378), textBoxLastProcedure.Text);
                if (textBoxDetails.Text.Length > 0)
                    text += string.Format(ResourceStrings2.GetString(32415), textBoxDetails.Text);
                if (textBoxCommentForError.Text.Length > 0)
                    text += string.Format(ResourceStrings2.GetString(32446), textBoxCommentForError.Text);
                return text;
            }
        }
        #region Private helper methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Designer generated code

        /// <summary>
        /// Required method for Designer support. Do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ErrorReportForm));
            this.PostOKButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.groupBoxDiagnosys = new System.Windows.Forms.GroupBox();
            this.textBoxDiagnosys = new System.Windows.Forms.TextBox();
            this.groupBoxERRCom = new System.Windows.Forms.GroupBox();
            this.ERRComTxtB = new System.Windows.Forms.TextBox();
            this.groupBoxLastProcedure = new System.Windows.Forms.GroupBox();
            this.textBoxLastProcedure = new System.Windows.Forms.TextBox();
            this.textBoxCauseError = new System.Windows.Forms.TextBox();
            this.groupBoxDetails = new System.Windows.Forms.GroupBox();
            this.textBoxDetails = new System.Windows.Forms.TextBox();
            this.groupBoxCause = new System.Windows.Forms.GroupBox();
            this.groupBoxComment = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxCommentForError = new System.Windows.Forms.TextBox();
            this.txtbEmail = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBoxDiagnosys.SuspendLayout();
            this.groupBoxERRCom.SuspendLayout();
            this.groupBoxLastProcedure.SuspendLayout();
            this.groupBoxDetails.SuspendLayout();
            this.groupBoxCause.SuspendLayout();
            this.groupBoxComment.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // PostOKButton
            // 
            resources.ApplyResources(this.PostOKButton, "PostOKButton");
            this.PostOKButton.Name = "PostOKButton";
            this.PostOKButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // groupBoxDiagnosys
            // 
            resources.ApplyResources(this.groupBoxDiagnosys, "groupBoxDiagnosys");
            this.groupBoxDiagnosys.Controls.Add(this.textBoxDiagnosys);
            this.groupBoxDiagnosys.Name = "groupBoxDiagnosys";
            this.groupBoxDiagnosys.TabStop = false;
            // 
            // textBoxDiagnosys
            // 
            resources.ApplyResources(this.textBoxDiagnosys, "textBoxDiagnosys");
            this.textBoxDiagnosys.Name = "textBoxDiagnosys";
            // 
            // groupBoxERRCom
            // 
            resources.ApplyResources(this.groupBoxERRCom, "groupBoxERRCom");
            this.groupBoxERRCom.Controls.Add(this.ERRComTxtB);
            this.groupBoxERRCom.Name = "groupBoxERRCom";
            this.groupBoxERRCom.TabStop = false;
            // 
            // ERRComTxtB
            // 
            resources.ApplyResources(this.ERRComTxtB, "ERRComTxtB");
            this.ERRComTxtB.Name = "ERRComTxtB";
            this.ERRComTxtB.ReadOnly = true;
            // 
            // groupBoxLastProcedure
            // 
            resources.ApplyResources(this.groupBoxLastProcedure, "groupBoxLastProcedure");
            this.groupBoxLastProcedure.Controls.Add(this.textBoxLastProcedure);
            this.groupBoxLastProcedure.Name = "groupBoxLastProcedure";
            this.groupBoxLastProcedure.TabStop = false;
            // 
            // textBoxLastProcedure
            // 
            resources.ApplyResources(this.textBoxLastProcedure, "textBoxLastProcedure");
            this.textBoxLastProcedure.Name = "textBoxLastProcedure";
            // 
            // textBoxCauseError
            // 
            resources.ApplyResources(this.textBoxCauseError, "textBoxCauseError");
            this.textBoxCauseError.Name = "textBoxCauseError";
            // 
            // groupBoxDetails
            // 
            resources.ApplyResources(this.groupBoxDetails, ResourceStrings2.GetString(10339));
            this.groupBoxDetails.Controls.Add(this.textBoxDetails);
            this.groupBoxDetails.Name = ResourceStrings2.GetString(10339);
            this.groupBoxDetails.TabStop = false;
            // 
            // textBoxDetails
            // 
            resources.ApplyResources(this.textBoxDetails, ResourceStrings2.GetString(32527));
            this.textBoxDetails.Name = ResourceStrings2.GetString(32527);
            // 
            // groupBoxCause
            // 
            resources.ApplyResources(this.groupBoxCause, "groupBoxCause");
            this.groupBoxCause.Controls.Add(this.textBoxCauseError);
            this.groupBoxCause.Name = "groupBoxCause";
            this.groupBoxCause.TabStop = false;
            // 
            // groupBoxComment
            // 
            resources.ApplyResources(this.groupBoxComment, "groupBoxComment");
            this.groupBoxComment.Controls.Add(this.label2);
            this.groupBoxComment.Controls.Add(this.textBoxCommentForError);
            this.groupBoxComment.Name = "groupBoxComment";
            this.groupBoxComment.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // textBoxCommentForError
            // 
            resources.ApplyResources(this.textBoxCommentForError, "textBoxCommentForError");
            this.textBoxCommentForError.Name = "textBoxCommentForError";
            // 
            // txtbEmail
            // 
            resources.ApplyResources(this.txtbEmail, "txtbEmail");
            this.txtbEmail.Name = "txtbEmail";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.txtbEmail);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // ErrorReportForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxComment);
            this.Controls.Add(this.groupBoxCause);
            this.Controls.Add(this.groupBoxDetails);
            this.Controls.Add(this.groupBoxLastProcedure);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBoxERRCom);
            this.Controls.Add(this.groupBoxDiagnosys);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.PostOKButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserCommentForm";
            this.groupBoxDiagnosys.ResumeLayout(false);
            this.groupBoxDiagnosys.PerformLayout();
            this.groupBoxERRCom.ResumeLayout(false);
            this.groupBoxERRCom.PerformLayout();
            this.groupBoxLastProcedure.ResumeLayout(false);
            this.groupBoxLastProcedure.PerformLayout();
            this.groupBoxDetails.ResumeLayout(false);
            this.groupBoxDetails.PerformLayout();
            this.groupBoxCause.ResumeLayout(false);
            this.groupBoxCause.PerformLayout();
            this.groupBoxComment.ResumeLayout(false);
            this.groupBoxComment.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

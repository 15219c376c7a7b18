namespace Brividor.DorriVio.Dates.MonthCalendar
{
    partial class MonthCalendarControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.monthnameLabel = new System.Windows.Forms.Label();
            this.mainTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this._Sun = new System.Windows.Forms.Label();
            this._Sat = new System.Windows.Forms.Label();
            this._Fri = new System.Windows.Forms.Label();
            this._Thu = new System.Windows.Forms.Label();
            this._Wed = new System.Windows.Forms.Label();
            this._Tue = new System.Windows.Forms.Label();
            this._Mon = new System.Windows.Forms.Label();
            this.mainTableLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // monthnameLabel
            // 
            this.monthnameLabel.BackColor = System.Drawing.SystemColors.ControlDark;
            this.monthnameLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.monthnameLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.monthnameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.monthnameLabel.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.monthnameLabel.Location = new System.Drawing.Point(0, 0);
            this.monthnameLabel.Name = "monthnameLabel";
            this.monthnameLabel.Size = new System.Drawing.Size(225, 23);
            this.monthnameLabel.TabIndex = 2;
            this.monthnameLabel.Text = "month name";
            this.monthnameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // mainTableLayout
            // 
            this.mainTableLayout.ColumnCount = 7;
            this.mainTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.mainTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28572F));
            this.mainTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28572F));
            this.mainTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28572F));
            this.mainTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28572F));
            this.mainTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28572F));
            this.mainTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28572F));
            this.mainTableLayout.Controls.Add(this._Sun, 6, 0);
            this.mainTableLayout.Controls.Add(this._Sat, 5, 0);
            this.mainTableLayout.Controls.Add(this._Fri, 4, 0);
            this.mainTableLayout.Controls.Add(this._Thu, 3, 0);
            this.mainTableLayout.Controls.Add(this._Wed, 2, 0);
            this.mainTableLayout.Controls.Add(this._Tue, 1, 0);
            this.mainTableLayout.Controls.Add(this._Mon, 0, 0);
            this.mainTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayout.Location = new System.Drawing.Point(0, 23);
            this.mainTableLayout.Name = "mainTableLayout";
            this.mainTableLayout.RowCount = 7;
            this.mainTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.mainTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.mainTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.mainTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.mainTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.mainTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.mainTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.mainTableLayout.Size = new System.Drawing.Size(225, 202);
            this.mainTableLayout.TabIndex = 3;
            // 
            // _Sun
            // 
            this._Sun.AutoSize = true;
            this._Sun.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this._Sun.Dock = System.Windows.Forms.DockStyle.Fill;
            this._Sun.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._Sun.ForeColor = System.Drawing.SystemColors.ControlDark;
            this._Sun.Location = new System.Drawing.Point(193, 1);
            this._Sun.Margin = new System.Windows.Forms.Padding(1);
            this._Sun.Name = "_Sun";
            this._Sun.Size = new System.Drawing.Size(31, 26);
            this._Sun.TabIndex = 6;
            this._Sun.Text = "Sun";
            this._Sun.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _Sat
            // 
            this._Sat.AutoSize = true;
            this._Sat.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this._Sat.Dock = System.Windows.Forms.DockStyle.Fill;
            this._Sat.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._Sat.ForeColor = System.Drawing.SystemColors.ControlDark;
            this._Sat.Location = new System.Drawing.Point(161, 1);
            this._Sat.Margin = new System.Windows.Forms.Padding(1);
            this._Sat.Name = "_Sat";
            this._Sat.Size = new System.Drawing.Size(30, 26);
            this._Sat.TabIndex = 5;
            this._Sat.Text = "Sat";
            this._Sat.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _Fri
            // 
            this._Fri.AutoSize = true;
            this._Fri.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this._Fri.Dock = System.Windows.Forms.DockStyle.Fill;
            this._Fri.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._Fri.ForeColor = System.Drawing.SystemColors.ControlDark;
            this._Fri.Location = new System.Drawing.Point(129, 1);
            this._Fri.Margin = new System.Windows.Forms.Padding(1);
            this._Fri.Name = "_Fri";
            this._Fri.Size = new System.Drawing.Size(30, 26);
            this._Fri.TabIndex = 4;
            this._Fri.Text = "Fri";
            this._Fri.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _Thu
            // 
            this._Thu.AutoSize = true;
            this._Thu.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this._Thu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._Thu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._Thu.ForeColor = System.Drawing.SystemColors.ControlDark;
            this._Thu.Location = new System.Drawing.Point(97, 1);
            this._Thu.Margin = new System.Windows.Forms.Padding(1);
            this._Thu.Name = "_Thu";
            this._Thu.Size = new System.Drawing.Size(30, 26);
            this._Thu.TabIndex = 3;
            this._Thu.Text = "Thu";
            this._Thu.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _Wed
            // 
            this._Wed.AutoSize = true;
            this._Wed.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this._Wed.Dock = System.Windows.Forms.DockStyle.Fill;
            this._Wed.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._Wed.ForeColor = System.Drawing.SystemColors.ControlDark;
            this._Wed.Location = new System.Drawing.Point(65, 1);
            this._Wed.Margin = new System.Windows.Forms.Padding(1);
            this._Wed.Name = "_Wed";
            this._Wed.Size = new System.Drawing.Size(30, 26);
            this._Wed.TabIndex = 2;
            this._Wed.Text = "Wed";
            this._Wed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _Tue
            // 
            this._Tue.AutoSize = true;
            this._Tue.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this._Tue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._Tue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._Tue.ForeColor = System.Drawing.SystemColors.ControlDark;
            this._Tue.Location = new System.Drawing.Point(33, 1);
            this._Tue.Margin = new System.Windows.Forms.Padding(1);
            this._Tue.Name = "_Tue";
            this._Tue.Size = new System.Drawing.Size(30, 26);
            this._Tue.TabIndex = 1;
            this._Tue.Text = "Tue";
            this._Tue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _Mon
            // 
            this._Mon.AutoSize = true;
            this._Mon.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this._Mon.Dock = System.Windows.Forms.DockStyle.Fill;
            this._Mon.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._Mon.ForeColor = System.Drawing.SystemColors.ControlDark;
            this._Mon.Location = new System.Drawing.Point(1, 1);
            this._Mon.Margin = new System.Windows.Forms.Padding(1);
            this._Mon.Name = "_Mon";
            this._Mon.Size = new System.Drawing.Size(30, 26);
            this._Mon.TabIndex = 0;
            this._Mon.Text = "Mon";
            this._Mon.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MonthCalendarControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainTableLayout);
            this.Controls.Add(this.monthnameLabel);
            this.Name = "MonthCalendarControl";
            this.Size = new System.Drawing.Size(225, 225);
            this.mainTableLayout.ResumeLayout(false);
            this.mainTableLayout.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label monthnameLabel;
        private System.Windows.Forms.TableLayoutPanel mainTableLayout;
        private System.Windows.Forms.Label _Sun;
        private System.Windows.Forms.Label _Sat;
        private System.Windows.Forms.Label _Fri;
        private System.Windows.Forms.Label _Thu;
        private System.Windows.Forms.Label _Wed;
        private System.Windows.Forms.Label _Tue;
        private System.Windows.Forms.Label _Mon;
    }
}

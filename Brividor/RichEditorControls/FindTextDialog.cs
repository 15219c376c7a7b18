/*
 * Provides a find dialog that does no searching itself: it turns its check boxes into
 * RichTextBoxFinds flags and passes the text and flags to the FindTextHandler delegates attached
 * through FindTextInControl. Search history lives in a static list, so every dialog instance sees
 * the texts entered in earlier ones.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Brividor.RichEditorControls
{
	/// <summary>
	/// For a multicast delegate only the last handler's return value reaches DoSearch.
	/// </summary>
	public delegate bool FindTextHandler(string text, RichTextBoxFinds options);

	public class FindTextDialog : Form
	{
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnFindPrev;
		private System.Windows.Forms.CheckBox radCaseSens;
		private System.Windows.Forms.CheckBox radWholeWord;
		private System.Windows.Forms.ComboBox cmbTextToFind;
		private System.Windows.Forms.Button btnFindNext;
		private System.Windows.Forms.GroupBox grpTextToFind;
		private System.Windows.Forms.Button btnReplace;

		/// <summary>
		/// Kept most-recent-first and capped at 15 entries by DoSearch.
		/// </summary>
		private static List<string> _prevTexts = new List<string>();

		public FindTextDialog()
		{
			InitializeComponent();

            cmbTextToFind.Items.AddRange(_prevTexts.ToArray());  

			this.AcceptButton = btnFindNext;
		}

		[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
		private FindTextHandler _findTextMethod = null;

		/// <summary>Use to set the target method for the custom Find in Text function.</summary>
		/// <example>this.FindTextInControl += new FindTextHandler (MyFindTextInControl);</example>			
		public event FindTextHandler FindTextInControl
		{
			// Several handlers may be attached; removing the last one leaves the field null, which
			// makes DoSearch return false.
			add   { _findTextMethod = (FindTextHandler) System.Delegate.Combine (_findTextMethod, value); }
			remove{ _findTextMethod = (FindTextHandler) System.Delegate.Remove (_findTextMethod, value); }
		}

		private string _textToFind;

		public string TextToFind
		{
			get 
			{
                // Reads the combo box each time, so the getter reflects what the user typed rather
                // than the last value set.
                this._textToFind = cmbTextToFind.Text;
                return this._textToFind;
			}
			set 
			{ 
				this._textToFind = value;
				cmbTextToFind.Text = this._textToFind;
			}
		}
		#region Events

		private void CheckFindNext (object sender, EventArgs e)
		{
			this.DoSearch (true);
		}

		private void CheckFindPrev (object sender, EventArgs e)
		{
			this.DoSearch (false);
		}

		private void CheckFind (object sender, EventArgs e)
		{
			// Only a successful search sets DialogResult.OK; a failed one leaves the dialog open.
			if (this.DoSearch (true)) this.DialogResult = DialogResult.OK;
		}

		#endregion

		/// <summary>
		/// Returns false without calling any handler when the text is empty or nothing is attached.
		/// </summary>
		private bool DoSearch (bool searchDown)
		{
            if (cmbTextToFind.Text.Length == 0)
				return false;

			if (_findTextMethod == null)
				return false;

			bool result;

            this._textToFind = cmbTextToFind.Text;


            // add items to the list of last texts
            if (this._textToFind.Length > 0)
            {
                // Removing before inserting at index 0 moves a repeated text to the top instead of
                // duplicating it: history [b, a] plus a search for a gives [a, b].
                bool indexExist = _prevTexts.Remove(this._textToFind);
                _prevTexts.Insert(0, this._textToFind);
                // Adding a 16th entry drops the oldest one.
                if (_prevTexts.Count > 15) _prevTexts.RemoveAt(_prevTexts.Count - 1);
                
                cmbTextToFind.Items.Clear(); 
                cmbTextToFind.Items.AddRange(_prevTexts.ToArray());  
            }
            RichTextBoxFinds Opciones;
            // NoHighlight is always set; MatchCase, WholeWord and Reverse are added from the check
            // boxes and searchDown.
            Opciones = RichTextBoxFinds.NoHighlight;
			if (this.radCaseSens.Checked)
                Opciones |= RichTextBoxFinds.MatchCase;
			if (this.radWholeWord.Checked)
                Opciones |= RichTextBoxFinds.WholeWord;
			if (searchDown == false)
                Opciones |= RichTextBoxFinds.Reverse;

            result = _findTextMethod(this._textToFind, Opciones);
			
			return result;
		}


		private void FindTextDialog_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
				this.DialogResult = DialogResult.Cancel;
		}


		#region Diseņador de componentes

		/// <summary>
		/// Variable del diseņador requerida.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Limpiar los recursos que se estén utilizando.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region cśdigo generado por el diseņador de Windows Forms
		/// <summary>
		/// MĘtodo necesario para admitir el Diseņador. No se puede modificar
		/// el contenido del mĘtodo con el editor de cśdigo.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FindTextDialog));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnFindPrev = new System.Windows.Forms.Button();
            this.radCaseSens = new System.Windows.Forms.CheckBox();
            this.radWholeWord = new System.Windows.Forms.CheckBox();
            this.cmbTextToFind = new System.Windows.Forms.ComboBox();
            this.btnFindNext = new System.Windows.Forms.Button();
            this.grpTextToFind = new System.Windows.Forms.GroupBox();
            this.btnReplace = new System.Windows.Forms.Button();
            this.grpTextToFind.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.CheckFindNext);
            // 
            // btnFindPrev
            // 
            resources.ApplyResources(this.btnFindPrev, "btnFindPrev");
            this.btnFindPrev.Name = "btnFindPrev";
            this.btnFindPrev.UseVisualStyleBackColor = true;
            this.btnFindPrev.Click += new System.EventHandler(this.CheckFindPrev);
            // 
            // radCaseSens
            // 
            resources.ApplyResources(this.radCaseSens, "radCaseSens");
            this.radCaseSens.Name = "radCaseSens";
            this.radCaseSens.UseVisualStyleBackColor = true;
            // 
            // radWholeWord
            // 
            resources.ApplyResources(this.radWholeWord, "radWholeWord");
            this.radWholeWord.Name = "radWholeWord";
            this.radWholeWord.UseVisualStyleBackColor = true;
            // 
            // cmbTextToFind
            // 
            this.cmbTextToFind.FormattingEnabled = true;
            resources.ApplyResources(this.cmbTextToFind, "cmbTextToFind");
            this.cmbTextToFind.Name = "cmbTextToFind";
            // 
            // btnFindNext
            // 
            resources.ApplyResources(this.btnFindNext, "btnFindNext");
            this.btnFindNext.Name = "btnFindNext";
            this.btnFindNext.UseVisualStyleBackColor = true;
            this.btnFindNext.Click += new System.EventHandler(this.CheckFind);
            // 
            // grpTextToFind
            // 
            this.grpTextToFind.Controls.Add(this.cmbTextToFind);
            resources.ApplyResources(this.grpTextToFind, "grpTextToFind");
            this.grpTextToFind.Name = "grpTextToFind";
            this.grpTextToFind.TabStop = false;
            // 
            // btnReplace
            // 
            this.btnReplace.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnReplace, "btnReplace");
            this.btnReplace.Name = "btnReplace";
            this.btnReplace.UseVisualStyleBackColor = true;
            // 
            // FindTextDialog
            // 
            this.AcceptButton = this.btnFindNext;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnReplace;
            this.Controls.Add(this.grpTextToFind);
            this.Controls.Add(this.btnFindNext);
            this.Controls.Add(this.radWholeWord);
            this.Controls.Add(this.radCaseSens);
            this.Controls.Add(this.btnFindPrev);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnReplace);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FindTextDialog";
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FindTextDialog_KeyUp);
            this.grpTextToFind.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
		#endregion



	}
}

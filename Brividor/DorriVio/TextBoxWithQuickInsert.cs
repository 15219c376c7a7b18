/*
 * A user control that pairs a text box with a button; the button opens a code/text selection
 * dialog and appends the chosen strings to the box, separated by commas. Entries come from the
 * control's own settings object, or from the QueryQuickText handler when ExternalQuickTextEntries
 * is true. Edits made in the dialog go back to the same source, either the settings or the
 * QuickTextModified event with QuickInsertID. The dialog's bounds, column widths and last chosen
 * index are read from settings before it opens and written back after it closes, so they carry
 * over between clicks. Text changes and key events of the inner box are raised again as the
 * control's own events.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Brividor.DorriVio
{
  /// <summary>
  /// Raised with QuickInsertID and the dialog's edited entries, only when entries are external and
  /// the dialog reports them modified.
  /// </summary>
  public delegate void QuickTextModifiedHandler(int insertID, Dictionary<string, string> dictReplacements);

  /// <summary>
  /// The returned dictionary fills the dialog, and the out string becomes the dialog's Text.
  /// </summary>
  public delegate Dictionary<string, string> QuickTextQueryHandler(object sender, out string textBoxDescription);

  public partial class TextBoxWithQuickInsert : UserControl
  {
    /// <summary>
    /// When true, button1_Click reads entries from QueryQuickText and reports edits through
    /// QuickTextModified instead of touching settings.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    bool externalQuickTextEntries = false;

    /// <summary>
    /// gets or sets an id value that can be used when Dictionaries are handed over to the quicktextmodified event
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    int insertID = 0;

    /// <summary>
    /// Carries dialog state between clicks; the Settings setter can replace it, and setting it to
    /// null disables the button.
    /// </summary>
    TextBoxWithQuickInsertSettings settings = new TextBoxWithQuickInsertSettings();

    /// <summary>
    /// Backing value for InsertButtonTextHidden, which also swaps the button text and image
    /// alignment.
    /// </summary>
    bool insertButtonTextHidden = false;

    public TextBoxWithQuickInsert()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Occurs when the content of the textbox has changed
    /// </summary>
    public event EventHandler textBoxContentChanged;

    /// <summary>
    /// Occurs when a advanced user control needs its quick text entries
    /// </summary>
    public event QuickTextQueryHandler QueryQuickText;

    /// <summary>
    /// Occurs when the quick text entries are modified
    /// </summary>
    public event QuickTextModifiedHandler QuickTextModified;

    public event KeyEventHandler KeyDownInTextBox;
    public event KeyEventHandler KeyUpInTextBox;
    public event KeyPressEventHandler KeyPressInTextBox;

    private void button1_Click(object sender, EventArgs e)
    {
      // A new dialog is built on each click and disposed at the end of the handler.
      CodeAndTextQuickSelectionDialog ctqs = new CodeAndTextQuickSelectionDialog();
      ctqs.InsertStrings +=new InsertMultipleStringsHandler(ctqs_InsertStrings);

      // Empty bounds means no placement has been stored yet, so a default is computed once and
      // saved for later clicks.
      if (settings.QuickInsertBounds == Rectangle.Empty)
      {
        Rectangle rdefault = new Rectangle(button1.PointToScreen(Point.Empty), ctqs.Bounds.Size);
        // Moves the box left in steps of 10 until it fits the primary screen or its left edge
        // reaches 0; for example, a box at x=1800 that is 300 wide on a 1920-wide screen moves 18
        // steps to x=1620.
        while (rdefault.Right > Screen.PrimaryScreen.Bounds.Right && rdefault.Left > 0) 
        {
          rdefault.Offset(-10, 0);
        }
        while (rdefault.Bottom > Screen.PrimaryScreen.Bounds.Bottom && rdefault.Top > 0)
        {
          rdefault.Offset(0, -10);
        }
        settings.QuickInsertBounds = rdefault;
      }
      ctqs.Bounds = settings.QuickInsertBounds;
      if (ExternalQuickTextEntries)
      {
        string txt ="";
        var dict = QueryQuickText(this, out txt);
        // The dialog is cancelled only when both values are null; if just one of them is null, it
        // is passed to the dialog as is.
        if (txt == null && dict == null)
        {
          MessageBox.Show("The TextBoxWithQuickInsert wants to be controlled by an external dictionary, but no external dictionary was handed over.");
          return;
        }
        ctqs.CodeTextEntries = dict;
        ctqs.Text = txt;
      }
      else
      {
        ctqs.CodeTextEntries = settings.QuickInsertEntries;
        ctqs.Text = settings.TextBoxDescription;
      }
      ctqs.CodeColumnWidth = settings.CodeColumnWidth;
      ctqs.TextColumnWidth = settings.TextColumnWidth;
      ctqs.LastChoosenIndex = settings.LastChoosenIndex;
      ctqs.CanAdd = settings.CanAddEntries;
      // The settings below are written back whatever result the dialog returns.
      DialogResult dr = ctqs.ShowDialog();
      settings.QuickInsertBounds = ctqs.Bounds;
      // Entries are stored or reported only if the dialog says they changed; otherwise the
      // existing source is left as it was.
      if (ctqs.EntriesModified)
      {
        if(ExternalQuickTextEntries)
          QuickTextModified(QuickInsertID, ctqs.CodeTextEntries);
        else
          settings.QuickInsertEntries = ctqs.CodeTextEntries;
      }
      settings.CodeColumnWidth = ctqs.CodeColumnWidth;
      settings.TextColumnWidth = ctqs.TextColumnWidth;
      settings.LastChoosenIndex =ctqs.LastChoosenIndex;
      ctqs.Dispose();
    }

    /// <summary>
    /// Appends each string with ", " before it unless the text already ends in a comma; "A" plus
    /// ["B","C"] gives "A, B, C", while "A," plus ["B"] gives "A,B".
    /// </summary>
    void ctqs_InsertStrings(string[] strings)
    {
      foreach (string str in strings)
      {
        string text = textBox.Text;
        // On an empty box the index throws, and the empty catch lets the first string go in with
        // no separator.
        try
        {
          if (text[text.Length - 1] != ',' && !text.EndsWith(", ")) textBox.Text += ", ";  
        }
        catch
        { }
        textBox.Text += str;
      }
    }

    private void TextBoxWithQuickInsert_textBoxContentChanged(object sender, EventArgs e)
    {
      if (textBoxContentChanged != null)
        textBoxContentChanged(sender, e);
    }

    public bool ExternalQuickTextEntries
    {
      get { return externalQuickTextEntries; }
      set { externalQuickTextEntries = value; }
    }

    public int QuickInsertID
    {
      get { return insertID; }
      set { insertID = value; }
    }

    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public Image InsertButtonImage
    {
      get { return button1.Image; }
      set
      {
        // A null value restores the default resource image instead of clearing the button image.
        if (value != null)
          button1.Image = value;
        else
          button1.Image = Brividor.DorriVio.Resources.ResourcesLibrary.document_into;
      }
    }

    public BorderStyle BorderStyle
    {
      get { return textBox.BorderStyle; }
      set { textBox.BorderStyle = value; }
    }

    public string TextBoxContent
    {
      get { return textBox.Text; }
      set { textBox.Text = value; }
    }

    /// <summary>
    /// Only Vertical reads as true, so a box with Both or Horizontal scroll bars reports false.
    /// </summary>
    public bool VerticalScrollBar
    {
      get { return (textBox.ScrollBars == ScrollBars.Vertical); }
      set
      {
        if (value) textBox.ScrollBars = ScrollBars.Vertical;
        else textBox.ScrollBars = ScrollBars.None;
      }
    }

    public bool Multiline
    {
      get { return textBox.Multiline; }
      set { textBox.Multiline = value; }
    }

    /// <summary>
    /// Sets or gets the settings of the overall control, this settings are used if the component is saved in a form
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public TextBoxWithQuickInsertSettings Settings
    {
      get { return settings; }
      set 
      {
        settings = value;
        // The button stays usable only while a settings object is present, because the click
        // handler reads from it.
        button1.Enabled = settings!=null;
      }
    }
   
    public Size InsertButtonSize
    {
      get { return button1.Size; }
      set { button1.Size = value; }
    }

    public bool InsertButtonTextHidden 
    {
      get { return insertButtonTextHidden; }
      set 
      {
        insertButtonTextHidden = value;
        // Without text, the image is centred; with the resource text restored, it moves to the
        // left beside the text.
        if (insertButtonTextHidden)
        {
          button1.Text = "";
          button1.ImageAlign = ContentAlignment.MiddleCenter;
        }
        else
        {
          button1.Text = Brividor.DorriVio.Resources.ResourcesLibrary.QuickInsertString;
          button1.ImageAlign = ContentAlignment.MiddleLeft;
        }
      }
    }

    public int InsertButtonDistance
    {
      get
      {
        return button1.Margin.Left;
      }
      // Only the left margin follows the value; the other three sides are always reset to 3.
      set { button1.Margin = new Padding(value,3,3,3); }
    }

    /// <summary>
    /// gets or sets the font used for the textbox-part of the control.
    /// </summary>
    public Font TextBoxFont
    {
      get { return textBox.Font; }
      set { textBox.Font = value; }
    }

    /// <summary>
    /// gets or sets the read-only state of the control
    /// </summary>
    public bool ReadOnly 
    {
      get { return textBox.ReadOnly; }
      set 
      {
        textBox.ReadOnly = value;
        // The button stays disabled while Settings is null, whatever ReadOnly is set to.
        button1.Enabled = !value && settings != null;
      }
    }

    private void textBox_KeyDown(object sender, KeyEventArgs e)
    {
      if (KeyDownInTextBox != null)
      {
        KeyDownInTextBox(sender, e);
      }
    }

    private void textBox_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (KeyPressInTextBox != null) KeyPressInTextBox(sender, e);
    }

    private void textBox_KeyUp(object sender, KeyEventArgs e)
    {
      if (KeyUpInTextBox != null) KeyUpInTextBox(sender, e);
    }
  }
}

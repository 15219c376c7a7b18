/*
 * Shows a fixed-size dialog for editing a list of text presets, one per line, for a single preset
 * kind. The constructor sets the per-line length limit for that kind and adds it to the group box
 * title. It also hides each toolbar button whose source has nothing to offer for the kind: the
 * built-in resource list, or a non-empty array in the legacy options. Either toolbar handler
 * replaces the whole text box with lines from its source. Callers set PresetList before showing
 * the dialog and read it back afterwards, when every line is cut to the limit.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using App.Resources;
using Brividor.GenericDatabaseLibrary;

namespace Brividor.ClientListingControlLibrary
{
  public partial class ComboboxPresetListDialog : Form
  {
    /// <summary>
    /// Set only by the first constructor switch; for a kind not listed there it stays 0, and
    /// PresetList then returns every line as an empty string.
    /// </summary>
    private int MaxEntryLength;
    /// <summary>
    /// May be null; the apply handler reads it only through a button that is visible solely when
    /// this is non-null and holds a non-empty array for the kind.
    /// </summary>
    private ClientControlOptions legacyOptions;
    private TextPresetTypes TextPresetType;
    public ComboboxPresetListDialog(TextPresetTypes textPresetType, ClientControlOptions legacyOptions = null)
    {
      InitializeComponent();
      // Clicking either button closes the dialog with the given result; AcceptButton and
      // CancelButton map Enter and Escape to the same results.
      this.ImportButton.DialogResult = DialogResult.OK;
      this.ExportButton.DialogResult = DialogResult.Cancel;
      AcceptButton = ImportButton;
      CancelButton = ExportButton;
      FormBorderStyle = FormBorderStyle.FixedSingle;
      MaximizeBox = MinimizeBox = false;
      this.legacyOptions = legacyOptions;
      // some common settings
      this.TextPresetType = textPresetType;
      switch (textPresetType)
      {
        case TextPresetTypes.PatientHabitationType:
        case TextPresetTypes.PatientProfession:
        {
          MaxEntryLength = 255;
          break;
        }
        case TextPresetTypes.PatientNationality:
        case TextPresetTypes.PatientCategory:
        case TextPresetTypes.PatientInsuranceAsl:
        case TextPresetTypes.PatientInsuranceType:
        case TextPresetTypes.PatientInsuranceName:
        {
          MaxEntryLength = 30;
          break;
        }
        case TextPresetTypes.PatientHabitationDescription:
        {
          MaxEntryLength = 128;
          break;
        }
      }
      // CharactersPerLine becomes part of the format string, so it can place
      // ResourceStrings.LettersString through {1}; for a nationality list the title gains "  -
      // Max. 30 " and that text.
      this.PresetGroupBox.Text += String.Format("  -  Max. {0} " + Properties.Texts.CharactersPerLine, this.MaxEntryLength, ResourceStrings.LettersString);
      // These are exactly the listed kinds for which the resource-list handler has no case, so its
      // button would do nothing.
      switch (textPresetType)
      {
        case TextPresetTypes.PatientCategory:
        case TextPresetTypes.PatientHabitationType:
        case TextPresetTypes.PatientInsuranceName:
        case TextPresetTypes.PatientHabitationDescription:
        {
          this.ReadTextPresetsListFromApplicationSettingsToolStripMenuItem.Visible = false;
          break;
        }
      }
      // Habitation type and description have no legacy array and fall to the default, so their
      // apply button is hidden.
      if (legacyOptions != null)
      {
        switch (textPresetType)
        {
          case TextPresetTypes.PatientNationality:
          {
            this.ApplyPresetFromClientControlOptionsToolStripMenuItem.Visible = (legacyOptions.NationalityPresets != null && legacyOptions.NationalityPresets.Length > 0);
            break;
          }
          case TextPresetTypes.PatientCategory:
          {
            this.ApplyPresetFromClientControlOptionsToolStripMenuItem.Visible = (legacyOptions.CategoryPresets != null && legacyOptions.CategoryPresets.Length > 0);
            break;
          }
          case TextPresetTypes.PatientInsuranceAsl:
          {
            this.ApplyPresetFromClientControlOptionsToolStripMenuItem.Visible = (legacyOptions.InsuranceAslPresets != null && legacyOptions.InsuranceAslPresets.Length > 0);
            break;
          }
          case TextPresetTypes.PatientInsuranceType:
          {
            this.ApplyPresetFromClientControlOptionsToolStripMenuItem.Visible = (legacyOptions.InsuranceTypePresets != null && legacyOptions.InsuranceTypePresets.Length > 0);
            break;
          }
          case TextPresetTypes.PatientInsuranceName:
          {
            this.ApplyPresetFromClientControlOptionsToolStripMenuItem.Visible = (legacyOptions.InsuranceNamePresets != null && legacyOptions.InsuranceNamePresets.Length > 0);
            break;
          }
          case TextPresetTypes.PatientProfession:
          {
            this.ApplyPresetFromClientControlOptionsToolStripMenuItem.Visible = (legacyOptions.ProfessionPresets != null && legacyOptions.ProfessionPresets.Length > 0);
            break;
          }
          default:
          {
            this.ApplyPresetFromClientControlOptionsToolStripMenuItem.Visible = false;
            break;
          }
        }
      }
      else
      {
        this.ApplyPresetFromClientControlOptionsToolStripMenuItem.Visible = false;
      }
    }
    public string[] PresetList
    {
      get
      {
        // Builds a new array on each read, one entry per text box line, with blank lines kept as
        // empty strings.
        string[] presets = new string[this.PresetTextBox.Lines.Length];
        for (int i = 0; i < this.PresetTextBox.Lines.Length; i++)
        {
          // Remove(MaxEntryLength) keeps only the first characters: with a limit of 30, a
          // 40-character line returns its first 30.
          if (this.PresetTextBox.Lines[i].Length > MaxEntryLength)
          {
            presets[i] = this.PresetTextBox.Lines[i].Remove(MaxEntryLength);
          }
          else
          {
            presets[i] = this.PresetTextBox.Lines[i];
          }
        }
        return presets;
      }
      set
      {
        // No truncation here; over-long lines stay in the text box until the getter cuts them.
        this.PresetTextBox.Lines = value;
      }
    }
    void ReadTextPresetsListFromApplicationSettingsToolStripMenuItem_Click(object sender, EventArgs e)
    {
      switch (this.TextPresetType)
      {
        case TextPresetTypes.PatientNationality:
        {
          // Splitting on the text box newline and dropping empty entries removes blank lines from
          // the resource text; the new lines replace the current contents rather than merging with
          // them.
          this.PresetList = ResourceStrings.Nationalities.Split(new String[] { CommonConfig.TextboxNewLine }, StringSplitOptions.RemoveEmptyEntries);
          break;
        }
        case TextPresetTypes.PatientInsuranceAsl:
        {
          this.PresetList = ResourceStrings.InsuranceAsls.Split(new String[] { CommonConfig.TextboxNewLine }, StringSplitOptions.RemoveEmptyEntries);
          break;
        }
        case TextPresetTypes.PatientInsuranceType:
        {
          this.PresetList = ResourceStrings.InsuranceTypes.Split(new String[] { CommonConfig.TextboxNewLine }, StringSplitOptions.RemoveEmptyEntries);
          break;
        }
        case TextPresetTypes.PatientProfession:
        {
          this.PresetList = ResourceStrings.Professions.Split(new String[] { CommonConfig.TextboxNewLine }, StringSplitOptions.RemoveEmptyEntries);
          break;
        }
      }
    }
    void ApplyPresetFromClientControlOptionsToolStripMenuItem_Click(object sender, EventArgs e)
    {
      switch (this.TextPresetType)
      {
        case TextPresetTypes.PatientNationality:
        {
          // The legacy array is shown as it is, with no length check; limits apply only when
          // PresetList is read back.
          this.PresetTextBox.Lines = this.legacyOptions.NationalityPresets; break;
        }
        case TextPresetTypes.PatientCategory:
        {
          this.PresetTextBox.Lines = this.legacyOptions.CategoryPresets; break;
        }
        case TextPresetTypes.PatientInsuranceAsl:
        {
          this.PresetTextBox.Lines = this.legacyOptions.InsuranceAslPresets; break;
        }
        case TextPresetTypes.PatientInsuranceType:
        {
          this.PresetTextBox.Lines = this.legacyOptions.InsuranceTypePresets; break;
        }
        case TextPresetTypes.PatientInsuranceName:
        {
          this.PresetTextBox.Lines = this.legacyOptions.InsuranceNamePresets; break;
        }
        case TextPresetTypes.PatientProfession:
        {
          this.PresetTextBox.Lines = this.legacyOptions.ProfessionPresets; break;
        }
      }
    }
  }
}

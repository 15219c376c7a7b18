/*
 * Stores the state that the quick-insert control keeps between dialog openings: the code-to-text
 * entries, the dialog bounds, column widths, the description and the last chosen index. The
 * dictionary is excluded from XML serialization and is written instead through
 * QuickInsertEntriesKeysAndValues as a flat string array.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;

namespace Brividor.DorriVio
{
  [Serializable]
	/// <summary>
	/// holds data that is needed to handle code <-> text entries
	/// </summary>
  public class TextBoxWithQuickInsertSettings
  {
    [XmlIgnore()]
    Dictionary<string, string> quickInsertEntries = new Dictionary<string, string>();

    /// <summary>
    /// Left empty so that the control computes a default dialog position on the first click.
    /// </summary>
    Rectangle quickInsertBounds = Rectangle.Empty;

    /// <summary>
    /// Default code and text column widths given to the dialog until it reports its own.
    /// </summary>
    int codeColumnWidth = 60;

    int textColumnWidth = 360;

    bool canAddEntries = true;

    string textBoxDescription = "";

    int lastChoosenIndex = -1;

    /// <summary>
    /// Gets or sets the dictionary that contains the code-text entries for quick insert
    /// </summary>
    [XmlIgnore()]
    public Dictionary<string, string> QuickInsertEntries
    {
      get { return quickInsertEntries; }
      set { quickInsertEntries = value; }
    }

    public string[] QuickInsertEntriesKeysAndValues
    {
      get
      {
        // Lays out all keys first, then all values in matching order; {"a":"x","b":"y"} becomes
        // ["a","b","x","y"].
        int count = QuickInsertEntries.Keys.Count;
        string[] returnValue = new string[count * 2];
        QuickInsertEntries.Keys.CopyTo(returnValue, 0);
        QuickInsertEntries.Values.CopyTo(returnValue, count);
        return returnValue;
      }
      set
      {
        // Pairs item i with item i+half, so an odd-length array drops its last item, and a
        // repeated key makes Add throw after the dictionary has been cleared.
        int half = value.Length / 2;
        QuickInsertEntries.Clear();
        for (int i = 0; i < half; i++)
        {
          string stringA = value[i];
          string stringB = value[i + half];
          QuickInsertEntries.Add(stringA, stringB);
        }
      }
    }

    public Rectangle QuickInsertBounds
    {
      get { return quickInsertBounds; }
      set { quickInsertBounds = value; }
    }

    public int CodeColumnWidth
    {
      get { return codeColumnWidth; }
      set { codeColumnWidth = value; }
    }

    public int TextColumnWidth
    {
      get { return textColumnWidth; }
      set { textColumnWidth = value; }
    }

    public bool CanAddEntries
    {
      get { return canAddEntries; }
      set { canAddEntries = value; }
    }

    public string TextBoxDescription
    {
      get { return textBoxDescription; }
      set { textBoxDescription = value; }
    }

    public int LastChoosenIndex
    {
      get { return lastChoosenIndex; }
      set { lastChoosenIndex = value; }
    }

    public TextBoxWithQuickInsertSettings()
    {
      canAddEntries = true;
    }
  }
}

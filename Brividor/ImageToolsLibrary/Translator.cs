namespace Brividor.ImageToolsLibrary
{
  /// <summary>
  /// Separators of the texts the dialogs show.
  /// </summary>
  internal static class Translator
  {
    /// <summary>
    /// Joins the tags in the tags box: the comma MediaPreviewDialog.Tags splits on.
    /// </summary>
    public const string ListSeparator = ",";
  }
}

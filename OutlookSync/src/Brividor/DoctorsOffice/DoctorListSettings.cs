/*
 * Serializable record of a list window's state and bounds, plus widths and indexes for thirteen
 * columns.
 */
namespace Brividor.DoctorsOffice {
  using System;
  using System.Windows.Forms;
  using Brividor.GenericDatabaseLibrary;

  [Serializable()]
  public class DoctorListSettings {
    public System.Windows.Forms.FormWindowState windowState;

    public System.Drawing.Rectangle bounds = System.Drawing.Rectangle.Empty;

    public int[] columnWidths = new int[13];

    public int[] columnIndexes = new int[13];
  }
}

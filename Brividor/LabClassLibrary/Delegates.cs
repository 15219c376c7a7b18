/*
 * Bool-returning callback signatures for a single LabFile or a list.
 */
using System.Collections.Generic;

namespace Brividor.LabClassLibrary
{
    public delegate bool LabFileHandler(LabFile labFile);
    public delegate bool LabFilesHandler(List<LabFile> labFiles);
}

using System.ComponentModel;
using System.Data;

namespace Brividor.Prestations.PanelLibrary
{
    /// <summary>
    /// The data set of the task list report: one TaskList table, filled from the table that the
    /// report dialog is given.
    /// </summary>
    public class TasksDataSet : DataSet
    {
        public TasksDataSet()
        {
            DataSetName = "TasksDataSet";
            Tables.Add("TaskList");
        }
    }
}

namespace Brividor.Prestations.PanelLibrary.TasksDataSetTableAdapters
{
    /// <summary>
    /// Adapter of the TaskList table; ClearBeforeFill empties the table before each fill.
    /// </summary>
    public class TaskListTableAdapter : Component
    {
        public bool ClearBeforeFill { get; set; }
    }
}

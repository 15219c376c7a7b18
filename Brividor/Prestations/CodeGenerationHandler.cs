/*
 * Delegate type that takes a task name and an int ID and returns a string.
 */
using System;

namespace Brividor.Prestations
{
    public delegate string CodeGenerationHandler(String taskName, int taskID);
    
}

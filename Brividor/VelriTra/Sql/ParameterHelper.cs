using System;
using System.Data.SqlClient;

namespace Brividor.VelriTra.Sql
{
    /// <summary>
    /// Some helpers for adding parameters for common cases.
    /// </summary>
    public static class ParameterHelper
    {
        /// <summary>
        /// N.B. Best not to return the SQlParameter - as there can be problems setting the @return value
        /// </summary>
        public static void AddNullableParameter(SqlCommand command, string parameterName, object value)
        {
            // A parameter whose Value is null counts as not supplied; DBNull.Value sends SQL NULL.
            if (value == null)
                command.Parameters.AddWithValue(parameterName, DBNull.Value);
            else
            {
                // AddWithValue infers the SQL type from the runtime type of the value.
                command.Parameters.AddWithValue(parameterName, value);
            }
        }

        public static void AddIntParameterOrNullForZero(SqlCommand command, string parameterName, int value)
        {
            // Zero is sent as NULL, matching the zero/NULL convention in DataRowHelper;
            // DateTime.MinValue below follows the same rule.
            if (value == 0)
                command.Parameters.AddWithValue(parameterName, DBNull.Value);
            else
            {
                command.Parameters.AddWithValue(parameterName, value);
            }
        }

        public static void AddDateParameterOrNullForMin(SqlCommand command, string parameterName, DateTime value)
        {
            if (value == DateTime.MinValue)
                command.Parameters.AddWithValue(parameterName, DBNull.Value);
            else
            {
                command.Parameters.AddWithValue(parameterName, value);
            }
        }
    }
}

/*
 * Converts ADO.NET column values to .NET values and back. The readers turn DBNull.Value into null,
 * false, 0 or DateTime.MinValue. The setters write DBNull.Value into a DataRow for 0 or
 * DateTime.MinValue, so each int and date pair round-trips its sentinel.
 */
using System;
using System.Data;

namespace Brividor.VelriTra.Sql
{
    /// <summary>
    /// Some helpers for dealing with SQL reads and saves to/from the database.
    /// </summary>
    public static class DataRowHelper
    {
        //Null on db read

        public static object GetNullableObjectFromDB(object dbObject)
        {
            if (dbObject == DBNull.Value)
                return null;
            return dbObject;
        }

        public static bool? GetNullableBooleanFromDB(object dbObject)
        {
            if (dbObject == DBNull.Value)
                return null;
            // Unboxing does not convert, so a boxed value of any other type, such as an int 1,
            // throws InvalidCastException.
            return (bool)dbObject;
        }

        public static bool GetNullableBooleanOrFalseFromDB(object dbObject)
        {
            if (dbObject == DBNull.Value)
                return false;
            return (bool)dbObject;
        }

        public static int GetNullableIntOrZeroFromDB(object dbObject)
        {
            if (dbObject == DBNull.Value)
                return 0;
            // A bigint or smallint column value fails this exact unbox even when it fits in an
            // int.
            return (int)dbObject;
        }

        public static string GetNullableStringFromDB(object dbObject)
        {
            if (dbObject == DBNull.Value)
                return null;
            // A plain C# null also passes through and returns null, whereas the value-type readers
            // throw NullReferenceException on it.
            return (string)dbObject;
        }

        public static DateTime GetNullableDateTimeOrMinFromDB(object dbObject)
        {
            if (dbObject == DBNull.Value)
                return DateTime.MinValue;
            return (DateTime)dbObject;
        }

        //Null on db save

        public static void SetIntOrNullForZeroInDB(DataRow dataRow, string column, int value)
        {
            // A genuine 0 is stored as DBNull and reads back as 0 through
            // GetNullableIntOrZeroFromDB.
            if (value == 0)
                dataRow[column] = DBNull.Value;
            else 
                dataRow[column] = value;
        }

        public static void SetDateOrNullForMinInDB(DataRow dataRow, string column, DateTime value)
        {
            if (value == DateTime.MinValue)
                dataRow[column] = DBNull.Value;
            else
                dataRow[column] = value;
        }


    }
}

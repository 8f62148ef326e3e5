#region Using Directives

using System;
using System.Data;
using System.Data.Common;

#endregion

namespace WelbeDex.Database
{
    #region ADONet
    /// <summary>
    /// This class provides a standard way to do multi-database read and write operations.
    /// Calls in this class just serialize parameters to and from standard 
    /// ADO.Net objects 
    /// </summary>
    public class AdoNet
    {
        public AdoNet()
        {

        } // AdoNet

        /// <summary>
        /// Reads a field as a decimal
        /// </summary>
        public static void ReadRow(DbDataReader reader, string strField, ref decimal dValue)
        {
            // The indexer runs outside the try, so an unknown field name still throws; only
            // conversion failures are ignored.
            object obj = reader[strField];
            try
            {
                // On DBNull or a failed conversion the ref value keeps the caller's prior value,
                // which acts as a default.
                dValue = Convert.ToDecimal(obj);
            }
            catch
            {
            }
        } // ReadRow

        /// <summary>
        /// Reads a field as a date
        /// </summary>
        public static void ReadRow(DbDataReader reader, string strField, ref DateTime dtValue)
        {
            object obj = reader[strField];
            try
            {
                dtValue = Convert.ToDateTime(obj);
            }
            catch
            {
            }
        } // ReadRow

        /// <summary>
        /// Reads a field as a double
        /// </summary>
        public static void ReadRow(DbDataReader reader, string strField, ref double fValue)
        {
            object obj = reader[strField];
            try
            {
                fValue = Convert.ToDouble(obj);
            }
            catch
            {
            }
        } // ReadRow

        /// <summary>
        /// Reads a field as an integer
        /// </summary>
        public static void ReadRow(DbDataReader reader, string strField, ref int nValue)
        {
            object obj = reader[strField];
            try
            {
                nValue = Convert.ToInt32(obj);
            }
            catch
            {
            }
        } // ReadRow

        /// <summary>
        /// Reads a field as a boolean
        /// </summary>
        public static void ReadRow(DbDataReader reader, string strField, ref bool bValue)
        {
            object obj = reader[strField];
            try
            {
                bValue = Convert.ToBoolean(obj);
            }
            catch
            {
            }
        } // ReadRow

        /// <summary>
        /// Reads a field as a string
        /// </summary>
        public static void ReadRow(DbDataReader reader, string strField, ref string strValue)
        {
            // Unlike the other overloads, this one always overwrites the value; DBNull becomes an
            // empty string.
            strValue = ReadString(reader, strField);
        } // ReadRow
   
        /// <summary>
        /// Reads a field as a series of bytes
        /// </summary>
        public static void ReadRow(DbDataReader reader, string strField, ref Blob blob)
        {
            // The blob argument must be non-null; its fields are replaced rather than a new Blob
            // being created.
            int nIndex  = reader.GetOrdinal(strField);
            bool bVal = reader.IsDBNull(nIndex);
            if(bVal == false)
            {
                // A null buffer makes GetBytes return the field length, which sizes the array
                // before the second call copies the data.
                blob.m_Bytes = new byte[reader.GetBytes(nIndex, 0, null, 0, Int32.MaxValue)];
                if(blob.m_Bytes.Length == 0)
                {
                    // A zero-length value is normalised to null bytes, the same as DBNull.
                    blob.SetEmpty();
                }
                else
                {
                    reader.GetBytes(nIndex, 0, blob.m_Bytes, 0, blob.m_Bytes.Length);
                }
            }
            else
            {
                blob.SetEmpty();
            }
        } // ReadRow
    
        /// <summary>
        /// Reads the value of the database connection field of type string.
        /// </summary>
        public static string ReadString(DbDataReader reader, string strField)
        {
            object obj = reader[strField];
            try
            {
                return Convert.ToString(obj);
            }
            catch
            {
                return "";
            }
        } // ReadString

        /// <summary>
        /// Writes a string value to the row field.
        /// </summary>
        public static void WriteRow(DataRow row, string strField, string strValue)
        {
            row[strField] = strValue;
        } // WriteRow

        /// <summary>
        /// Writes an integer value to the row field.
        /// </summary>
        public static void WriteRow(DataRow row, string strField, int nValue)
        {
            row[strField] = nValue;
        } // WriteRow
		
        /// <summary>
        /// Writes a boolean value to the row field.
        /// </summary>
        public static void WriteRow(DataRow row, string strField, bool bValue)
        {
            row[strField] = bValue;
        } // WriteRow

        public static void WriteRow(DataRow row, string strField, DateTime dtValue)
        {
            row[strField] = dtValue;
        } // WriteRow

        /// <summary>
        /// Writes a double value to the row field.
        /// </summary>
        public static void WriteRow(DataRow row, string strField, double fValue)
        {
            row[strField] = fValue;
        } // WriteRow

        /// <summary>
        /// Writes a decimal value to the row field.
        /// </summary>
        public static void WriteRow(DataRow row, string strField, decimal dValue)
        {
            row[strField] = dValue;
        } // WriteRow

        /// <summary>
        /// Writes the bytes of a blob to the row field.
        /// </summary>
        public static void WriteRow(DataRow row, string strField, Blob blob)
        {
            // An empty blob has null bytes, which assigns a null reference to the field rather
            // than DBNull.Value.
            row[strField] = blob.m_Bytes;
        } // WriteRow

    }
    #endregion

}

/*
 * Checks whether a client record, looked up by one client column, resolves to a company and to an
 * allowed number of distributed-balance rows, and fills index matrices with variable ids and their
 * values. QueryVariableValue runs three queries in order on ConnBase: a scalar probe, a company
 * fetch that may target another server, and a row count compared against maxCount. It returns an
 * empty string on success and message text otherwise. Three thin wrappers forward to it with fixed
 * arguments. FillVariableMatrix and LoadConfigMatrix take values from XML configuration when
 * initialized is set, and otherwise from Get_Variable_String or Get_Variable_Numeric.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace WelveLor
{
  public partial class ClsSeguridadServer
  {
    /// <summary>
    /// Returns "" when every stage passes, otherwise a message string. Failures never throw out of
    /// this method, because the catch below turns any exception into text. Each query gets its own
    /// new SqlCommand, and all three run on the shared ConnBase connection.
    /// </summary>
    private string QueryVariableValue(string fieldName, OrderedDictionary parameters, uint maxCount, uint tableLevel, string filter, string value, uint mode)
    {
      string message = string.Empty; 
      string sql = string.Empty;
      int count = 0;
      object scalar = default;
      SqlDataAdapter adapter = default;
      string result = default;
      DataSet data = null;
      SqlCommand command = null;
      try
      {
        // Writes a log entry only when ZImpKey.logActivo is on, so logging never changes the
        // result.
        if (ZImpKey.logActivo)
        {
          ZImpKey.InsertLog(logSource, logCategory, logDetail, "-- Desarrollo de BuscaCuitCliente");
        }
        // If RunLogQuery fails, its out message becomes the result and no query runs.
        if (!this.RunLogQuery(out message))
        {
          result = message;
        }
        else
        {
          // tableLevel picks the view by suffix, e.g. tableLevel 2 gives
          // vTablasEmpresaSeguridad_N2. fieldName then picks the column for the where clause. If
          // it matches none of the branches, no column text is appended.
          sql = "Select EMPR_ID from vTablasEmpresaSeguridad_N" + tableLevel + " where ";
          if (fieldName == "CLIE_CODIGO")
          {
            sql += "   CLIE_CODIGO       = ";
          }
          else if (fieldName == "CLIE_COD_ALFABETICO")
          {
            sql += "   CLIE_COD_ALFABETICO  = ";
          }
          else if (fieldName == "CLIE_ID")
          {
            sql += "   CLIE_ID   = ";
          }
          else if (fieldName == "CLIE_RAZONSOCIAL")
          {
            sql += "   CLIE_RAZONSOCIAL   = ";
          }
          else if (fieldName == "CLIE_NUMEROCUIT")
          {
            sql += "   CLIE_NUMEROCUIT    = ";
          }
          else if (fieldName == "CLIE_CONTACTO_EMAIL")
          {
            sql += "     CLIE_CONTACTO_EMAIL    = ";
          }
          else if (fieldName == "CLIE_CONTACT_EMAIL_EMPR")
          {
            sql += "  CLIE_CONTACT_EMAIL_EMPR     =  ";
          }
          else if (fieldName == "CLIE_TELEFONO_PRINCIPAL")
          {
            sql += "  CLIE_TELEFONO_PRINCIPAL     =   ";
          }
          else if (fieldName == StringDecoder.eo(5509))
          {
            sql += StringDecoder.eo(7981);
          }
          // This first query is a probe. Only its scalar is checked, and only for being non-empty.
          sql += StringDecoder.eo(8007);
          command = new SqlCommand();
          command.CommandText = sql;
          command.CommandType = CommandType.Text;
          command.Connection = ConnBase;
          scalar = command.ExecuteScalar();
          // Convert.ToString yields "" for a null or DBNull scalar, so a missing row takes the
          // else branch at the end.
          if (Convert.ToString(scalar) != "")
          {
            sql = "Select EMPR_ID from ";
            // Compares server names case-insensitively. When servidor differs from connectionCode,
            // the view is qualified with connectionCode, e.g. "DB2" gives "Select EMPR_ID from
            // DB2.. vTablasEmpresaSeguridad_N1 where".
            if (!((servidor.ToUpper()).Equals(connectionCode.ToUpper())))
            {
              sql = sql + connectionCode + ".. ";
            }
            sql = sql + "vTablasEmpresaSeguridad_N" + tableLevel + " where ";
            if (fieldName == "CLIE_CODIGO")
            {
              sql += "   CLIE_CODIGO       = ";
            }
            else if (fieldName == "CLIE_COD_ALFABETICO")
            {
              sql += "   CLIE_COD_ALFABETICO  = ";
            }
            else if (fieldName == "CLIE_ID")
            {
              sql += "   CLIE_ID   = ";
            }
            else if (fieldName == "CLIE_RAZONSOCIAL")
            {
              sql += "   CLIE_RAZONSOCIAL   = ";
            }
            else if (fieldName == "CLIE_NUMEROCUIT")
            {
              sql += "   CLIE_NUMEROCUIT    = ";
            }
            else if (fieldName == "CLIE_CONTACTO_EMAIL")
            {
              sql += "     CLIE_CONTACTO_EMAIL    = ";
            }
            else if (fieldName == "CLIE_CONTACT_EMAIL_EMPR")
            {
              sql += "  CLIE_CONTACT_EMAIL_EMPR     =  ";
            }
            else if (fieldName == "CLIE_TELEFONO_PRINCIPAL")
            {
              sql += "  CLIE_TELEFONO_PRINCIPAL     =   ";
            }
            else if (fieldName == StringDecoder.eo(5509))
            {
              sql += StringDecoder.eo(7981);
            }
            // The second query is filled through a SqlDataAdapter so the first row's empr_id can
            // be read.
            sql += StringDecoder.eo(8264);
            command = new SqlCommand();
            data = new DataSet();
            adapter = new SqlDataAdapter(command);
            command.CommandText = sql;
            command.CommandType = CommandType.Text;
            command.Connection = ConnBase;
            adapter.Fill(data);
            // No table, no rows, or an empty empr_id in the first row each produce the same "Error
            // Seek Empresa Maestro" message.
            if (data.Tables.Count == 0)
            {
              message = "Error Seek Empresa Maestro";
              command = null;
              data = null;
              result = message;
            }
            else if (data.Tables[0].Rows.Count == 0)
            {
              message = "Error Seek Empresa Maestro";
              command = null;
              data = null;
              result = message;
            }
            else if (data.Tables[0].Rows[0]["empr_id"].ToString() == "")
            {
              message = "Error Seek Empresa Maestro";
              command = null;
              data = null;
              result = message;
            }
            else
            {
              //Se incorpora la busque de registroen la distribuid de saldos 

              sql = StringDecoder.eo(8347);
              // Uses the same fieldName-to-column mapping for the third query, which produces the
              // count checked below.
              if (fieldName == "CLIE_CODIGO")
              {
                sql += "   CLIE_CODIGO       = ";
              }
              else if (fieldName == "CLIE_COD_ALFABETICO")
              {
                sql += "   CLIE_COD_ALFABETICO  = ";
              }
              else if (fieldName == "CLIE_ID")
              {
                sql += "   CLIE_ID   = ";
              }
              else if (fieldName == "CLIE_RAZONSOCIAL")
              {
                sql += "   CLIE_RAZONSOCIAL   = ";
              }
              else if (fieldName == "CLIE_NUMEROCUIT")
              {
                sql += "   CLIE_NUMEROCUIT    = ";
              }
              else if (fieldName == "CLIE_CONTACTO_EMAIL")
              {
                sql += "     CLIE_CONTACTO_EMAIL    = ";
              }
              else if (fieldName == "CLIE_CONTACT_EMAIL_EMPR")
              {
                sql += "  CLIE_CONTACT_EMAIL_EMPR     =  ";
              }
              else if (fieldName == "CLIE_TELEFONO_PRINCIPAL")
              {
                sql += "  CLIE_TELEFONO_PRINCIPAL     =   ";
              }
              else if (fieldName == StringDecoder.eo(5509))
              {
                sql += StringDecoder.eo(7981);
              }
              sql += StringDecoder.eo(8472);
              
              command = new SqlCommand();
              command.CommandText = sql;
              command.CommandType = CommandType.Text;
              command.Connection = ConnBase;
              scalar = command.ExecuteScalar();
              // Subtracts one from the scalar. A null scalar converts to 0, giving -1, which still
              // counts as below maxCount.
              count = Convert.ToInt32(scalar) - 1;          
              // int and uint are compared as long, so a negative count never wraps. With maxCount
              // 5: a scalar of 3 gives count 2 (below), 6 gives 5 (equal), and 7 gives 6 (the
              // error branch).
              if (count < maxCount)
              {
                // Any count above zero needs a non-blank filter. Without one, the method reports
                // that more than one distributed record exists. A null filter throws here and ends
                // in the catch message.
                if (count > 0 && filter.Trim() == "")
                {
                  message = "Existe mas de un registro distribuido.";
                  command = null;
                  data = null;
                  result = message;
                }
                else
                {
                  command = null;
                  data = null;
                  result = "";
                }
              }
              else if (count == maxCount)
              {
                // A count exactly equal to maxCount returns this message, not success.
                message = StringDecoder.eo(8593);
                command = null;
                data = null;
                result = message;
              }
              else
              {
                // A count above maxCount is reported as a distribution-balance error.
                message = "Error Seek Distribucion Saldo";
                command = null;
                data = null;
                result = message;
              }
            }
          }
          else
          {
            // Reached when the probe scalar is null, DBNull or empty.
            message = StringDecoder.eo(8065);
            command = null;
            data = null;
            result = message;
          }
          
        }
      }
      catch (Exception ex)
      {
        // Any exception from connection, query or conversion is folded into the returned text
        // along with ex.Message.
        result = "Problemas en BuscaEsEmpresa. Numero: " + ex.Message;
      }
      return result;
    }

    /// <summary>
    /// Forwards every argument, with mode fixed at 0.
    /// </summary>
    private string ResolveVariableValue(string fieldName, OrderedDictionary parameters, uint maxCount, uint tableLevel, string filter, string value)
    {
      string result;
      result = this.QueryVariableValue(fieldName, parameters, maxCount, tableLevel, filter, value, 0);
      return result;
    }

    /// <summary>
    /// Same as ResolveVariableValue, but with an empty value.
    /// </summary>
    private string ReadVariableText(string fieldName, OrderedDictionary parameters, uint maxCount, uint tableLevel, string filter)
    {
      string result;
      result = this.QueryVariableValue(fieldName, parameters, maxCount, tableLevel, filter, "", 0);
      return result;
    }

    /// <summary>
    /// Supplies a fixed filter and an empty value, so callers give only the field, limit and level.
    /// </summary>
    private string ReadVariableDefault(string fieldName, OrderedDictionary parameters, uint maxCount, uint tableLevel)
    {
      string result;
      result = this.QueryVariableValue(fieldName, parameters, maxCount, tableLevel, StringDecoder.eo(8738), string.Empty, 0);
      return result;
    }

    /// <summary>
    /// Fills rows 0 to 2 of matrix: column 0 gets the variable id and column 1 its value. The
    /// matrix needs at least 3 rows and 2 columns. Returns false only when a lookup yields "F".
    /// </summary>
    private bool FillVariableMatrix(string[,] matrix, uint level)
    {
      if (ZImpKey.logActivo)
      {
        ZImpKey.InsertLog(logSource, logCategory, logDetail, "-- Desarrollo de SetIndex");
      }
      uint[] variableIds = new uint[]{ 43, 45, 44};
      int index;
      object[] configValues = default;

      // When initialized, values come from three IGCUENTAS XML keys in id order 43, 45, 44. There
      // is no catch here, so any exception reaches the caller.
      if (initialized)
      {
        configValues = new object[]{ZImpKey.getFromXml("IGCUENTAS", "CAID"),
        ZImpKey.getFromXml("IGCUENTAS", "DEFaultCaId"),
         ZImpKey.getFromXml("IGCUENTAS", "recCAID")};
        for (index = 0; index < 3; index++)
        {
          matrix[index, 0] = variableIds[index].ToString();
          matrix[index, 1] = configValues[index].ToString();
        }
        return true;
      }

      // Each id is read through Get_Variable_String with length 64 and a hash of the id text.
      for (index = 0; index < 3; index++)
      {
        uint variableId = variableIds[index];
        matrix[index, 0] = variableId.ToString();
        string text = Get_Variable_String(variableId, 64, FuncMd5.HashParam(variableId.ToString(), ""), level, string.Empty);
        // Stops at the first "F" and leaves earlier rows filled. For example, a failure on id 45
        // leaves row 0 complete and row 1 holding only its id.
        if (text == "F")
        {
          return false;
        }
        matrix[index, 1] = text;
      }
      return true;
    }

    /// <summary>
    /// Fills rows 3 to 18 (16 rows) after FillVariableMatrix's rows 0 to 2, so the matrix needs at
    /// least 19 rows. Row index minus 3 selects the id and value.
    /// </summary>
    private bool LoadConfigMatrix(string[,] matrix, uint level)
    {
      object[] configValues =default;
      if (ZImpKey.logActivo)
      {
        ZImpKey.InsertLog(logSource, logCategory, logDetail, "-- Desarrollo de CalcIndexName");
      }
      // Order matters: the position of each id matches its configuration value below, and decides
      // which ids are read as strings.
      uint[] variableIds = new uint[] { 49, 46, 93, 130, 128, 103, 78, 79, 80, 81, 82, 83, 54, 52, 55, 56 };
      if (initialized)
      {
        try
        {
          // Ids 93, 130 and 128 get "" in this mode. The array is built before any row is written,
          // so if a key's ToString throws, the catch returns false with the matrix unchanged.
          configValues = new object[] {  ZImpKey.getFromXml("IGCUENTAS", "CFValue"),ZImpKey.getFromXml("IGCUENTAS", "MO2Value"),""
                            ,"", ""
                            ,ZImpKey.getFromXml("IGCUENTAS", "CFTipoDoc"), (string.IsNullOrEmpty(ZImpKey.getFromXml("IGCUENTAS", "CFNroDoc").ToString())?"" :ZImpKey.getFromXml("IGCUENTAS", "CFNroDoc").ToString())
                            ,(string.IsNullOrEmpty(ZImpKey.getFromXml("IGCUENTAS", "CFTelefo").ToString())?"" :ZImpKey.getFromXml("IGCUENTAS", "CFTelefo").ToString())
                            ,(string.IsNullOrEmpty(ZImpKey.getFromXml("IGCUENTAS", "CFFax").ToString()) ? "" : ZImpKey.getFromXml("IGCUENTAS", "CFFax").ToString())
                            ,(string.IsNullOrEmpty(ZImpKey.getFromXml("IGCUENTAS", "CFCelula").ToString()) ? "" : ZImpKey.getFromXml("IGCUENTAS", "CFCelula").ToString())
                            ,(string.IsNullOrEmpty(ZImpKey.getFromXml("IGCUENTAS", "CFBuscaTelefono").ToString()) ? "" : ZImpKey.getFromXml("IGCUENTAS", "CFBuscaTelefono").ToString())
                            ,(string.IsNullOrEmpty(ZImpKey.getFromXml("IGCUENTAS", "CFBuscaMail").ToString()) ? "" : ZImpKey.getFromXml("IGCUENTAS", "CFBuscaMail").ToString())
                            ,(string.IsNullOrEmpty(ZImpKey.getFromXml("IGCUENTAS", "CFBuscaWeb").ToString()) ? "" : ZImpKey.getFromXml("IGCUENTAS", "CFBuscaWeb").ToString())
                            ,(string.IsNullOrEmpty(ZImpKey.getFromXml("IGCUENTAS", "CFBuscaCod").ToString()) ? "" : ZImpKey.getFromXml("IGCUENTAS", "CFBuscaCod").ToString())
                            ,(string.IsNullOrEmpty(ZImpKey.getFromXml("IGCUENTAS", "CFBuscaDebe").ToString()) ? "" : ZImpKey.getFromXml("IGCUENTAS", "CFBuscaDebe").ToString())
                            ,(string.IsNullOrEmpty(ZImpKey.getFromXml("IGCUENTAS", "CFBuscaHabe").ToString()) ? "" : ZImpKey.getFromXml("IGCUENTAS", "CFBuscaHabe").ToString())
                            };

          // Row 3 gets id 49 with CFValue, and row 18 gets id 56 with CFBuscaHabe.
          for (int index = 3; index < 19; index++)
          {
            matrix[index, 0] = variableIds[index - 3].ToString();
            matrix[index, 1] = configValues[index - 3].ToString();
          }
          return true;
        }
        catch
        {
          // Any exception while reading configuration becomes a false result.
          return false;
        }
      }

      // Without configuration, each value is read from the variable store, and the loop stops at
      // the first failure.
      for (int index = 3; index < 19; index++)
      {
        uint variableId = variableIds[index - 3];
        matrix[index, 0] = variableId.ToString();
        // Rows 3 and 8 (ids 49 and 103) hold text values. Every other row holds a number.
        if (index == 3 || index == 8)
        {
          string text = Get_Variable_String(variableId, 64, FuncMd5.HashParam(variableId.ToString(), ""), level, string.Empty);
          if (text == "F")
          {
            return false;
          }
          matrix[index, 1] = text;
        }
        else
        {
          // -1 marks a failed numeric read. The row keeps its id and the method returns false.
          int number = Get_Variable_Numeric(variableId, FuncMd5.HashParam(variableId.ToString(), ""), level, string.Empty);
          if (number == -1)
          {
            return false;
          }
          matrix[index, 1] = number.ToString();
        }
      }
      return true;
    }
  }
}

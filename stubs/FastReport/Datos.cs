// Stand-in for the FastReport .NET data dictionary: report parameters, data connections with their tables and
// command parameters (read from and written to the <Dictionary> element of the .frx), and the data the program
// registers. Tables of an MS SQL connection are read through System.Data.SqlClient when a data band needs them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Xml.Linq;
using FastReport.Data;

namespace FastReport.Data
{
    /// <summary>Objects of one kind kept under one element of the dictionary.</summary>
    public class ColeccionXml<T> : IEnumerable<T> where T : Base
    {
        internal readonly List<T> Lista = new List<T>();
        internal XElement Dueno;

        public void Add(T item)
        {
            Lista.Add(item);
            if (item.Elemento.Parent != null) item.Elemento.Remove();
            Dueno.Add(item.Elemento);
        }

        public T FindByName(string name) { return Lista.FirstOrDefault(x => x.Name == name); }

        public IEnumerator<T> GetEnumerator() { return Lista.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return Lista.GetEnumerator(); }

        internal static TC Leer<TC>(XElement dueno, string elemento) where TC : ColeccionXml<T>, new()
        {
            TC c = new TC();
            c.Dueno = dueno;
            foreach (XElement e in dueno.Elements(elemento))
            {
                T item = (T)Activator.CreateInstance(typeof(T), true);
                item.Elemento = e;
                c.Lista.Add(item);
            }
            return c;
        }
    }

    public class Parameter : Base
    {
        internal Parameter() { }
        public Parameter(string name) { Name = name; }
        public string Expression { get { return Leer("Expression", ""); } set { Escribir("Expression", value); } }
        /// <summary>The value given at run time; when null, Expression gives it.</summary>
        internal object Value { get; set; }
    }

    public class ParameterCollection : ColeccionXml<Parameter> { }

    public class CommandParameter : Base
    {
        public int DataType { get { int v; return int.TryParse(Leer("DataType", "0"), out v) ? v : 0; } set { Escribir("DataType", value.ToString()); } }
        public int Size { get { int v; return int.TryParse(Leer("Size", "0"), out v) ? v : 0; } set { Escribir("Size", value.ToString()); } }
        public string Expression { get { return Leer("Expression", ""); } set { Escribir("Expression", value); } }
    }

    public class CommandParameterCollection : ColeccionXml<CommandParameter> { }

    public class TableDataSource : Base
    {
        private CommandParameterCollection parametros;
        public string TableName { get { return Leer("TableName", Name); } set { Escribir("TableName", value); } }
        public string SelectCommand { get { return Leer("SelectCommand", ""); } set { Escribir("SelectCommand", value); } }
        internal string ReferenceName { get { return Leer("ReferenceName", ""); } }

        public CommandParameterCollection Parameters
        {
            get { return parametros ?? (parametros = CommandParameterCollection.Leer<CommandParameterCollection>(Elemento, "CommandParameter")); }
        }
    }

    public class TableCollection : ColeccionXml<TableDataSource> { }

    public class DataConnectionBase : Base
    {
        private TableCollection tablas;
        public string ConnectionString { get { return Leer("ConnectionString", ""); } set { Escribir("ConnectionString", value); } }
        public TableCollection Tables { get { return tablas ?? (tablas = TableCollection.Leer<TableCollection>(Elemento, "TableDataSource")); } }
    }

    public class ConnectionCollection : ColeccionXml<DataConnectionBase> { }
}

namespace FastReport
{
    /// <summary>The report's dictionary: parameters, connections and registered data.</summary>
    public class ReportDictionary
    {
        private readonly Report reporte;
        internal readonly XElement Elemento;
        private readonly Dictionary<string, DataTable> datos = new Dictionary<string, DataTable>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Internal in this stub, where FastReport .NET exposes Dictionary.Parameters publicly to
        /// the calling code.
        /// </summary>
        internal ParameterCollection Parameters { get; private set; }
        public ConnectionCollection Connections { get; private set; }

        internal ReportDictionary(Report reporte, XElement elemento)
        {
            this.reporte = reporte;
            Elemento = elemento;
            Parameters = ParameterCollection.Leer<ParameterCollection>(elemento, "Parameter");
            Connections = new ConnectionCollection { Dueno = elemento };
            // Every connection element becomes a plain DataConnectionBase here, while FastReport
            // .NET builds the connection class named by the element, such as MsSqlDataConnection.
            foreach (XElement e in elemento.Elements().Where(x => x.Name.LocalName.EndsWith("DataConnection")))
                Connections.Lista.Add(new DataConnectionBase { Elemento = e });
        }

        internal void Registrar(string nombre, DataTable tabla) { datos[nombre] = tabla; }

        internal void OlvidarConsultas()
        {
            foreach (DataConnectionBase c in Connections)
                foreach (TableDataSource t in c.Tables) datos.Remove("#" + t.Name);
        }

        /// <summary>The rows behind a data source name: registered data, or the query of a connection's table.</summary>
        internal DataTable Tabla(string nombre)
        {
            DataTable t;
            if (datos.TryGetValue(nombre, out t)) return t;
            foreach (XElement e in Elemento.Elements("TableDataSource"))
            {
                if ((string)e.Attribute("Name") != nombre) continue;
                string referencia = ((string)e.Attribute("ReferenceName") ?? (string)e.Attribute("TableName") ?? "");
                if (datos.TryGetValue(referencia.Substring(referencia.LastIndexOf('.') + 1), out t)) return t;
            }
            foreach (DataConnectionBase c in Connections)
            {
                TableDataSource fuente = c.Tables.FindByName(nombre);
                if (fuente == null) continue;
                if (datos.TryGetValue(fuente.TableName, out t) || datos.TryGetValue("#" + nombre, out t)) return t;
                t = Consultar(c, fuente);
                datos["#" + nombre] = t;
                return t;
            }
            return null;
        }

        private DataTable Consultar(DataConnectionBase conexion, TableDataSource fuente)
        {
            DatabaseLoginEventArgs login = new DatabaseLoginEventArgs(conexion.ConnectionString);
            Utils.Config.ReportSettings.AlIniciarSesion(reporte, login);
            DataTable tabla = new DataTable(fuente.TableName);
            // Every connection is queried through SqlConnection in this stub, whatever its kind,
            // unlike FastReport .NET, which opens each connection with its own provider class.
            using (SqlConnection cn = new SqlConnection(login.ConnectionString))
            using (SqlCommand cmd = new SqlCommand(fuente.SelectCommand, cn))
            {
                foreach (CommandParameter p in fuente.Parameters)
                    cmd.Parameters.AddWithValue(p.Name, reporte.Valor(p.Expression, null) ?? DBNull.Value);
                new SqlDataAdapter(cmd).Fill(tabla);
            }
            return tabla;
        }
    }
}

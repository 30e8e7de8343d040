// Stand-in for SQL Server: turns the T-SQL the project sends into statements MariaDB runs. Only the forms the
// project's own SQL uses: [name] quoting, dbo./[db].[dbo]./db.. prefixes, TOP n, GETDATE(), ISNULL(), DECLARE,
// SELECT @v = ..., several statements in one batch without ';', EXEC proc @p = ... [OUTPUT], a bare procedure name.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SqlServer
{
    public class Pieza
    {
        public char Clase;   // p palabra, c cadena, n número, s símbolo, ' ' espacio
        public string Texto;
        public Pieza(char clase, string texto) { Clase = clase; Texto = texto; }
        public string Mayus { get { return Clase == 'p' ? Texto.ToUpperInvariant() : null; } }
    }

    public class Argumento
    {
        public string Nombre;   // sin @; null cuando el argumento va por posición
        public string Valor;    // expresión ya traducida
        public bool Salida;
    }

    public class Sentencia
    {
        public string Clase;    // primera palabra: SELECT, INSERT, USE, EXEC...
        public string Sql;
        public bool Asigna;     // SELECT @v = ...: asigna sin devolver filas
        public string Proc;     // EXEC: procedimiento y argumentos
        public List<Argumento> Argumentos;
    }

    public static class Traductor
    {
        private static readonly string[] Inicios = { "SELECT", "INSERT", "UPDATE", "DELETE", "EXEC", "EXECUTE", "USE", "DECLARE", "SET" };
        /// <summary>
        /// Only these two functions are renamed; every other T-SQL function passes through
        /// unchanged. NOW() without an argument returns whole seconds in MariaDB, whereas GETDATE
        /// keeps fractions of a second.
        /// </summary>
        private static readonly Dictionary<string, string> Funciones = new Dictionary<string, string> { { "GETDATE", "NOW" }, { "ISNULL", "IFNULL" } };

        public static List<Sentencia> Traducir(string tsql)
        {
            var lista = new List<Sentencia>();
            foreach (List<Pieza> partes in Separar(Piezas(tsql)))
            {
                string clase = partes[0].Mayus ?? "";
                if (clase == "EXECUTE") clase = "EXEC";
                // A first statement made only of a name, such as dbo.proc, is treated as a call.
                // SQL Server also runs a procedure named first in a batch when arguments follow
                // it. Here a name with arguments is not turned into EXEC and goes through as plain
                // text.
                if (lista.Count == 0 && partes.All(p => p.Clase == 'p' || p.Texto == ".")) { clase = "EXEC"; partes.Insert(0, new Pieza('p', "EXEC")); }
                var s = new Sentencia { Clase = clase };
                if (clase == "EXEC") LeerExec(s, Significativas(partes).Skip(1).ToList());
                else s.Sql = Texto(clase == "DECLARE" ? Declarar(partes) : partes);
                s.Asigna = clase == "SELECT" && partes.Where((p, i) => p.Texto == "=" && AsignaEnSelect(partes, i)).Any();
                lista.Add(s);
            }
            return lista;
        }

        /// <summary>Name of a procedure as MariaDB knows it: brackets and the dbo schema dropped, db.proc kept.</summary>
        public static string NombreProc(string nombre)
        {
            return Texto(Piezas(nombre)).Replace("`", "");
        }

        #region Piezas
        private static List<Pieza> Piezas(string t)
        {
            var l = new List<Pieza>();
            int i = 0;
            while (i < t.Length)
            {
                char c = t[i];
                int j = i + 1;
                if (char.IsWhiteSpace(c))
                {
                    while (j < t.Length && char.IsWhiteSpace(t[j])) j++;
                    l.Add(new Pieza(' ', " "));
                }
                else if (c == '-' && j < t.Length && t[j] == '-')
                {
                    while (j < t.Length && t[j] != '\n') j++;
                    l.Add(new Pieza(' ', " "));
                }
                else if (c == '/' && j < t.Length && t[j] == '*')
                {
                    j = t.IndexOf("*/", j + 1, StringComparison.Ordinal);
                    j = j < 0 ? t.Length : j + 2;
                    l.Add(new Pieza(' ', " "));
                }
                else if (c == '\'' || ((c == 'N' || c == 'n') && j < t.Length && t[j] == '\''))
                {
                    if (c != '\'') j++;
                    while (j < t.Length && !(t[j] == '\'' && (j + 1 >= t.Length || t[j + 1] != '\''))) j += t[j] == '\'' ? 2 : 1;
                    j = Math.Min(j + 1, t.Length);
                    // En T-SQL la barra invertida no escapa nada; en MariaDB sí.
                    l.Add(new Pieza('c', t.Substring(i, j - i).Replace("\\", "\\\\")));
                }
                else if (c == '[' || c == '"')
                {
                    j = t.IndexOf(c == '[' ? ']' : '"', j);
                    j = j < 0 ? t.Length : j + 1;
                    l.Add(new Pieza('p', "`" + t.Substring(i + 1, j - i - 2).Replace("`", "``") + "`"));
                }
                else if (char.IsLetterOrDigit(c) || c == '_' || c == '@' || c == '#' || c == '$')
                {
                    while (j < t.Length && (char.IsLetterOrDigit(t[j]) || t[j] == '_' || t[j] == '@' || t[j] == '#' || t[j] == '$' || (char.IsDigit(c) && t[j] == '.'))) j++;
                    l.Add(new Pieza(char.IsDigit(c) ? 'n' : 'p', t.Substring(i, j - i)));
                }
                else
                {
                    if (j < t.Length && "<>!".IndexOf(c) >= 0 && "=>".IndexOf(t[j]) >= 0) j++;
                    l.Add(new Pieza('s', t.Substring(i, j - i)));
                }
                i = j;
            }
            return l;
        }

        private static List<Pieza> Significativas(List<Pieza> l) { return l.Where(p => p.Clase != ' ').ToList(); }

        private static string Limpio(Pieza p) { return p.Texto.Trim('`'); }

        private static string Texto(List<Pieza> l)
        {
            var sb = new StringBuilder();
            var limites = new Dictionary<int, string>();
            int nivel = 0;
            Pieza anterior = null;
            for (int i = 0; i < l.Count; i++)
            {
                Pieza p = l[i], sig = l.Skip(i + 1).FirstOrDefault(x => x.Clase != ' ');
                if (p.Clase == 'p' && Limpio(p).Equals("dbo", StringComparison.OrdinalIgnoreCase) && sig != null && sig.Texto == ".")
                {
                    i = l.IndexOf(sig, i);
                    continue;
                }
                if (p.Texto == "." && anterior != null && anterior.Texto == ".") continue;
                if (p.Clase == ' ' && anterior != null && anterior.Texto == ".") continue;
                // Only TOP right after SELECT or DISTINCT is rewritten, using the single following
                // token (or the one inside the parentheses) as the limit. TOP in UPDATE, DELETE or
                // INSERT, and TOP ... PERCENT or WITH TIES, which SQL Server accepts, are not
                // translated here.
                if (p.Mayus == "TOP" && anterior != null && (anterior.Mayus == "SELECT" || anterior.Mayus == "DISTINCT"))
                {
                    // TOP n / TOP (n) sale de la lista de columnas y entra como LIMIT n al final de la consulta.
                    var resto = l.Skip(i + 1).Where(x => x.Clase != ' ').Take(3).ToList();
                    bool parentesis = resto[0].Texto == "(";
                    limites[nivel] = " LIMIT " + resto[parentesis ? 1 : 0].Texto;
                    i = l.IndexOf(resto[parentesis ? 2 : 0], i);
                    continue;
                }
                if (p.Texto == "(") nivel++;
                if (p.Texto == ")")
                {
                    nivel--;
                    if (limites.ContainsKey(nivel)) { sb.Append(limites[nivel]); limites.Remove(nivel); }
                }
                string texto = p.Texto;
                if (p.Mayus != null && Funciones.ContainsKey(p.Mayus) && sig != null && sig.Texto == "(") texto = Funciones[p.Mayus];
                if (p.Texto == "=" && nivel == 0 && AsignaEnSelect(l, i)) texto = ":=";
                sb.Append(texto);
                if (p.Clase != ' ') anterior = p;
            }
            if (limites.ContainsKey(0)) sb.Append(limites[0]);
            return sb.ToString().Trim();
        }

        /// <summary>SELECT @v = expr, @w = expr FROM ...: T-SQL assignment, ":=" in MariaDB.</summary>
        private static bool AsignaEnSelect(List<Pieza> l, int i)
        {
            var antes = l.Take(i).Where(x => x.Clase != ' ').Reverse().Take(2).ToList();
            if (antes.Count < 2 || !antes[0].Texto.StartsWith("@") || antes[0].Texto.StartsWith("@@")) return false;
            if (antes[1].Mayus != "SELECT" && antes[1].Texto != ",") return false;
            return l.Take(i).FirstOrDefault(x => x.Clase != ' ')?.Mayus == "SELECT" && !l.Take(i).Any(x => x.Mayus == "FROM");
        }
        #endregion

        #region Sentencias
        /// <summary>Cuts a batch at ';' and where a new statement starts without one (T-SQL allows both).</summary>
        private static List<List<Pieza>> Separar(List<Pieza> piezas)
        {
            var lista = new List<List<Pieza>>();
            var actual = new List<Pieza>();
            int nivel = 0;
            foreach (Pieza p in piezas)
            {
                if (p.Texto == "(") nivel++;
                if (p.Texto == ")") nivel--;
                bool corta = p.Texto == ";" || (nivel == 0 && Inicios.Contains(p.Mayus) && Empieza(actual, p.Mayus));
                if (corta)
                {
                    if (actual.Any(x => x.Clase != ' ')) lista.Add(Recortar(actual));
                    actual = new List<Pieza>();
                    if (p.Texto == ";") continue;
                }
                actual.Add(p);
            }
            if (actual.Any(x => x.Clase != ' ')) lista.Add(Recortar(actual));
            return lista;
        }

        private static bool Empieza(List<Pieza> actual, string palabra)
        {
            var previas = Significativas(actual);
            if (previas.Count == 0) return false;
            string primera = previas[0].Mayus, ultima = previas[previas.Count - 1].Mayus;
            if (palabra == "SELECT" && (ultima == "UNION" || ultima == "ALL" || ultima == "EXCEPT" || ultima == "INTERSECT")) return false;
            if (palabra == "SELECT" && primera == "INSERT" && !previas.Any(x => x.Mayus == "VALUES" || x.Mayus == "SELECT")) return false;
            if (palabra == "SET" && primera == "UPDATE" && !previas.Any(x => x.Mayus == "SET")) return false;
            return true;
        }

        private static List<Pieza> Recortar(List<Pieza> l)
        {
            int a = l.FindIndex(x => x.Clase != ' '), b = l.FindLastIndex(x => x.Clase != ' ');
            return l.GetRange(a, b - a + 1);
        }

        /// <summary>DECLARE @v [AS] tipo [= valor], ... becomes SET @v = valor|NULL, ...</summary>
        private static List<Pieza> Declarar(List<Pieza> partes)
        {
            // The declared type is discarded and only the name and initial value are kept. A value
            // is therefore not converted to the declared type the way SQL Server converts it on
            // assignment.
            var s = Significativas(partes);
            var salida = new List<Pieza> { new Pieza('p', "SET"), new Pieza(' ', " ") };
            int i = 1;
            while (i < s.Count)
            {
                if (salida.Count > 2) salida.Add(new Pieza('s', ","));
                salida.Add(s[i++]);
                salida.Add(new Pieza('s', "="));
                int nivel = 0;
                while (i < s.Count && !(nivel == 0 && (s[i].Texto == "=" || s[i].Texto == ",")))
                {
                    if (s[i].Texto == "(") nivel++;
                    if (s[i].Texto == ")") nivel--;
                    i++;
                }
                if (i < s.Count && s[i].Texto == "=")
                {
                    int desde = ++i;
                    while (i < s.Count && !(nivel == 0 && s[i].Texto == ","))
                    {
                        if (s[i].Texto == "(") nivel++;
                        if (s[i].Texto == ")") nivel--;
                        i++;
                    }
                    salida.AddRange(s.GetRange(desde, i - desde).SelectMany(x => new[] { x, new Pieza(' ', " ") }));
                }
                else salida.Add(new Pieza('p', "NULL"));
                i++;
            }
            return salida;
        }

        /// <summary>EXEC [@r =] proc [@p =] valor [OUTPUT], ...</summary>
        private static void LeerExec(Sentencia s, List<Pieza> l)
        {
            int i = 0;
            if (l.Count > 1 && l[0].Texto.StartsWith("@") && l[1].Texto == "=") i = 2;
            var nombre = new List<Pieza>();
            while (i < l.Count && (l[i].Texto == "." || (l[i].Clase == 'p' && (nombre.Count == 0 || nombre[nombre.Count - 1].Texto == ".")))) nombre.Add(l[i++]);
            s.Proc = Texto(nombre).Replace("`", "");
            s.Argumentos = new List<Argumento>();
            while (i < l.Count)
            {
                var a = new Argumento();
                if (i + 1 < l.Count && l[i].Texto.StartsWith("@") && l[i + 1].Texto == "=") { a.Nombre = l[i].Texto.Substring(1); i += 2; }
                var valor = new List<Pieza>();
                int nivel = 0;
                for (; i < l.Count && !(nivel == 0 && l[i].Texto == ","); i++)
                {
                    if (l[i].Texto == "(") nivel++;
                    if (l[i].Texto == ")") nivel--;
                    if (l[i].Mayus == "OUTPUT" || l[i].Mayus == "OUT") a.Salida = true;
                    else valor.AddRange(new[] { l[i], new Pieza(' ', " ") });
                }
                a.Valor = Texto(valor);
                s.Argumentos.Add(a);
                i++;
            }
        }
        #endregion
    }
}

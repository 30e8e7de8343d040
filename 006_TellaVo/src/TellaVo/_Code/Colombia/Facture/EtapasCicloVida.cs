/*
 * Holds one lifecycle stage as a status text and a comment. The two classes have the same shape,
 * and each stores exactly what its constructor receives, with no checks, so null or empty values
 * pass through.
 */
using System.Web;

namespace TellaVo._Code.Colombia.Facture
{
    public class EtapasCicloVida_Version2
    {
        public string Estado { get; set; }
        public string Comentario { get; set; }

        public EtapasCicloVida_Version2(string estado, string comentario)
        {
            this.Estado = estado;
            this.Comentario = comentario;
        }
    }
    public class EtapasCicloVida
    {
        public string Estado { get; set; }
        public string Comentario { get; set; }

        public EtapasCicloVida(string estado, string comentario)
        {
            this.Estado = estado;
            this.Comentario = comentario;
        }
    }
}

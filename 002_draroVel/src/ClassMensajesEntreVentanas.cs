namespace draroVel
{
    /// <summary>
    /// Objeto que zForm pasa como emisor en los eventos alEnviarMensaje y alRecibirMensaje.
    /// </summary>
    public class ClassMensajesEntreVentanas
    {
    }
}

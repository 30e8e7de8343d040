using System;
using System.Collections.Generic;

namespace draroVel
{
    /// <summary>
    /// Interface del Framework Zeus que contiene todos los metodos base obligatorios
    /// Nota: Se realizo seguimiento de esta interfaz, por lo que el interprete es capaz de interpretar los
    /// respectivos cambios.
    /// </summary>
    [System.Reflection.Obfuscation(Exclude = true)]
    public interface IzUserControlForm
    {
        /// <summary>
        /// Adding or renaming any member here breaks every form that implements the interface.
        /// </summary>
        draroVel.Clases.ColecccionGrupos GetListaGrupos();         // Obtiene la coleccion de grupos existente en el formulario        
        /// <summary>
        /// A class deriving from Form already has a public Text property that satisfies this
        /// member.
        /// </summary>
        string Text { get; set; }                                   // Obtiene o establece la propiedad Text del formulario a proposito de la traduccion
        bool procesar(string nombreGrupo, bool incluirValidacion, string opcion);
        void ejecutarTraduccion();                                  // Obtiene los datos para ejecutar la traduccion        
        bool cargarPropiedades(string grupo);                       // Valida y carga las propiedades del formulario        
        bool validacionGeneral(string nombreGrupo);                 // Validaciones generales no especificas (Controles y basados en DataBase)
        bool validarControlRequerido(string nombreGrupo);           // Valida los controles requeridos
        bool validarControl();                                      // Solicita al motor del framework la validación del control
        bool validarControlDatoSQL(string nombreGrupo);             // Valida los controles que son compatibles con DataBase
        bool enviar(string nombreG);                                // Envia las propiedades de la página al motor del Framework        
        bool descargarPropiedades(string grupo);    /*. . . . . . . . . . . . . . . . .Muestra la información de la página web en la interfaz gráfica . . . . . . . . . . . . . . . . . .*/
        /// <summary>
        /// Returns nothing despite its name. The active group is read through nombreGrupoActivo and
        /// grupoActivo.
        /// </summary>
        void getGrupoActivo(string nombreGrupo);                    // Establece el grupo que se esta procesando
        void creaManejadorErrores(Exception ex);                    // El objeto del framework busca el handle para enviar las excepciones
        void getErroresSQL(string nomCampo);                        // Envia al framework el nombre de la propiedad para posteriormente mostrar las excepciones                                                                  
        /// <summary>
        /// Here tipo is a string, not the draroVel.tipo enumeration of the same name.
        /// </summary>
        void mostrarMensaje(string mensaje, bool traducir, string tipo, string textoAdicional); // Muestra un mensaje del tipo MessageBox
        /// <summary>
        /// The contract does not tie this to grupoActivo or getGrupoActivo, so implementations have
        /// to keep them consistent.
        /// </summary>
        string nombreGrupoActivo { get; set; }                      // Obtiene el nombre del grupo de objetos que esta procesando
        grupozForm grupoActivo { get; set; }                        // Obtiene el grupo de objetos activo en el momento (No se serializa)        
        void establecerEstados();                                   // Establece el cambio de estado en las diferentes IUS del sistema
        void habilitarAcciones();                                   // Habilita las acciones de la IUS
        void setFocoF4Principal();                                  // Establece el foco en el indice principal del Form para mostrar el F4 
        bool resetForm(string nombreGrupo);                         // Reseta el formulario y inicializa propiedades        
        string nombreEstadoActual { get; set; }                     // Nombre del estado actual del formulario
        //Nueva propiedad para guardar los errores presentados por parte de SQLServer:
        List<string> erroresSQL { get; set; }
        //Nueva propiedad para saber si la validacion del grupo fue exitosa
        bool validaGrupoExito { get; set; }

        /// <summary>
        /// Diccionario con parametros adicionales para pasar a los SPs
        /// </summary>
        Dictionary<string, string> ParametrosAdicionales { get; set; }
        /// <summary>
        /// Independent of the traducir argument of mostrarMensaje, which is passed per call.
        /// </summary>
        bool Traducir { get; set; }
    }
}

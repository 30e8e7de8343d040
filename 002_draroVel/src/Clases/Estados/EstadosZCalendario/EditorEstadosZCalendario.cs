using System;
using System.Windows.Forms;
using System.ComponentModel.Design;
 
namespace draroVel.Clases.Estados.EstadosZCalendario
{
    /// <summary>
    /// Clase que hereda de la clase CollectionEditor para crear el propio editor de la colección EstadosZCalendario
    /// </summary>
    [System.Reflection.Obfuscation(Exclude=true)]
    public class EditorEstadosZCalendario : CollectionEditor
	{		
		#region Constructor
		/// <summary>
		/// Constructor de la clase EditorEstadosZCalendario
		/// </summary>
		/// <param name="type">tipo de objeto.</param>
		public EditorEstadosZCalendario(Type type) : base(type)
		{						
		}
		#endregion

		#region Métodos
		#region CreateCollectionItemType
		/// <summary>
		/// Método que devuelve el tipo del contenido de la colección.
		/// </summary>		 
		/// <returns>tipo del contenido de la colección.</returns>
		protected override Type CreateCollectionItemType() 
		{		
			// The editor's Add button creates this type, so it needs a public parameterless
			// constructor.
			return typeof(EstadoZCalendario);
		}
		#endregion

		#region GetDisplayText
		/// <summary>
		/// Método que devuelve una cadena de texto con el formato {0}, {1}.
		/// </summary>
		/// <param name="value">objeto del tipo EstadoZCalendario.</param>
		/// <returns>cadena de texto con formato {0}, {1}.</returns>
		protected override string GetDisplayText(object value) 
		{
			EstadoZCalendario e = (EstadoZCalendario)value;
			// List label, e.g. name Reserva with colour Rojo shows as "Reserva, Rojo". A null
			// value throws on e.NombreEstado.
			return base.GetDisplayText(String.Format("{0}, {1}", e.NombreEstado, e.ColorEstado.ToString()));
		}		
		#endregion		
		#endregion
	}

    /// <summary>
    /// Enumeración para el color de estado.
    /// </summary>
    [Flags]
    public enum ColorEst
    {
        /// <summary>
        /// Values are consecutive, not single bits, so combining with | yields another member:
        /// Amarillo | Azul is 3, which is Rojo.
        /// </summary>
        Ninguno = 0,
        Amarillo = 1,
        Azul = 2,
        Rojo = 3,
        Verde = 4,
        Naranja = 5
    }
}

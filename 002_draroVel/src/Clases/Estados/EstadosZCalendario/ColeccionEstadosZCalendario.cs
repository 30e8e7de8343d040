using System;
using System.Collections;
using System.Windows.Forms;

namespace draroVel.Clases.Estados.EstadosZCalendario
{
    /// <summary>
    /// Encapsula la colección de estados de la clase ZCalendario
    /// </summary>
    [Serializable]
	public class ColeccionEstadosZCalendario : System.Collections.CollectionBase
	{			
		#region Propiedades
		/// <summary>
		/// Establece o devuelve un objeto EstadoZCalendario almacenado en la colección.
		/// </summary>
		public EstadoZCalendario this[int index]  
		{
			get  
			{
				return ((EstadoZCalendario)(List[index]));
			}
			set  
			{
                // Replacing an element skips the duplicate-name check, which only runs on
                // insertion.
                List[index] = value;
			}
		}
		#endregion

		#region Métodos
		/// <summary>
		/// Agrega un nuevo objeto EstadoZCalendario a la colección.
		/// </summary>
		/// <param name="est">EstadoZCalendario a agregar.</param>
		public void Add(EstadoZCalendario est) 
		{
			List.Add ( est ) ;
		}

		/// <summary>
		/// Elimina la referencia a un objeto EstadoZCalendario de la colección.
		/// </summary>
		/// <param name="est">EstadoZCalendario a eliminar.</param>
		public void Remove(EstadoZCalendario est) 
		{
			List.Remove ( est ) ;
		}
		#endregion

		#region Procedimientos
		/// <summary>
		/// Procedimiento que se ejecuta después de agregar un nuevo elemento a la colección.
		/// </summary>
		/// <param name="index">índice del nuevo elemento agregado.</param>
		/// <param name="value">objeto EstadoZCalendario agregado.</param>
		protected override void OnInsertComplete(int index, Object value)  
		{
			// Runs after insertion, so a duplicate is first added and then removed again.
			EstadoZCalendario est = (EstadoZCalendario)value;
			
			EstadoZCalendario vacio = new EstadoZCalendario();
				
			vacio.NombreEstado = "";

			// Copiamos la colección de EstadosZCalendario para buscar
			// en result los que tuviesen el mismo nombre
			Object[] result = new Object[List.Count];
			List.CopyTo(result, 0);					
			// Assumes the new item is last, as Add leaves it. Adding a fourth state gives four
			// slots, and slot 3 becomes the placeholder.
			result.SetValue(vacio, result.Length-1); // Se reemplaza el último por uno vacío para no compararlo consigo mismo en el ciclo

			// Iterates the copy, so removing from List inside the loop is allowed.
			foreach (EstadoZCalendario s in result) 
			{
				// Ordinal, case-sensitive match. Null or empty names are never rejected, so
				// several unnamed states can coexist.
				if ( !string.IsNullOrEmpty(est.NombreEstado) && est.NombreEstado.Equals(s.NombreEstado)) 
				{
					MessageBox.Show ("Este Estado no se guardara porque ya existe un Estado con el nombre " + est.NombreEstado, "Zeus Framework", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					List.Remove ( est ) ;					
				}								
			}
		}
		#endregion
	}
}

using System;

namespace Dalrazo.Bd.Llamadas {
    /// <summary>
    /// Error de una llamada a la base de datos, con el nombre de la rutina llamada
    /// </summary>
    public class DalrazoException : Exception {
        /// <param name="message">Mensaje del error original</param>
        /// <param name="nombre">Nombre de la rutina, por ejemplo "TBAI_PKG.DAME_VERSION"</param>
        /// <param name="inner">Error original</param>
        public DalrazoException(string message, string nombre, Exception inner) : base(message, inner) {
            Nombre = nombre;
        }
        /// <summary>
        /// Nombre de la rutina cuya llamada falló
        /// </summary>
        public string Nombre { get; }
    }
}

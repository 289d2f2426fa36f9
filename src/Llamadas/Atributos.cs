using System;
using System.Data;

namespace Dalrazo.Bd.Llamadas {
    /// <summary>
    /// Nombre de la rutina de base de datos a la que llama el delegado
    /// </summary>
    [AttributeUsage(AttributeTargets.Delegate)]
    public sealed class NombreAttribute : Attribute {
        public NombreAttribute(string nombre) { Nombre = nombre; }
        public string Nombre { get; }
    }
    /// <summary>
    /// Tipo de base de datos de un parámetro o del valor devuelto
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public abstract class TipoAttribute : Attribute {
        public abstract DbType Tipo { get; }
    }
    /// <summary>
    /// Texto VARCHAR2(longitud)
    /// </summary>
    public sealed class VARCHAR2Attribute : TipoAttribute {
        public VARCHAR2Attribute(int longitud) { Longitud = longitud; }
        public int Longitud { get; }
        public override DbType Tipo => DbType.String;
    }
    /// <summary>
    /// Número NUMBER, NUMBER(precision) o NUMBER(precision, escala)
    /// </summary>
    public sealed class NUMBERAttribute : TipoAttribute {
        public NUMBERAttribute() { }
        public NUMBERAttribute(int precision) { Precision = precision; }
        public NUMBERAttribute(int precision, int escala) { Precision = precision; Escala = escala; }
        public int? Precision { get; }
        public int? Escala { get; }
        public override DbType Tipo => DbType.Decimal;
    }
    /// <summary>
    /// Fecha y hora DATE
    /// </summary>
    public sealed class DATEAttribute : TipoAttribute {
        public override DbType Tipo => DbType.DateTime;
    }
}

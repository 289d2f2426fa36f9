using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace Dalrazo.Bd.Llamadas {
    /// <summary>
    /// Invocadores de las rutinas de base de datos descritas por un tipo delegado
    /// </summary>
    public static class Funcion {
        /// <summary>
        /// Configuración de la llamada
        /// </summary>
        public class Config {
        }
        // Una fábrica de invocadores por tipo delegado: la reflexión y la compilación se hacen una sola vez
        private static readonly ConcurrentDictionary<Type, Delegate> fabricas = new ConcurrentDictionary<Type, Delegate>();

        /// <summary>
        /// Crea un invocador del delegado T: cada llamada ejecuta sobre cnn, en la transacción de su primer argumento,
        /// la rutina que nombra el NombreAttribute de T, con un parámetro por cada argumento siguiente.
        /// </summary>
        /// <param name="cnn">Conexión sobre la que se ejecuta la rutina</param>
        /// <param name="p_config">Configuración de la llamada</param>
        public static T Crear<T>(IDbConnection cnn, Config p_config) where T : Delegate {
            if (cnn == null) throw new ArgumentNullException(nameof(cnn));
            return ((Func<IDbConnection, T>)fabricas.GetOrAdd(typeof(T), _ => Fabrica<T>()))(cnn);
        }

        // Compila una función que, dada la conexión, devuelve el invocador. Su cuerpo pasa los argumentos a
        // Llamada.Ejecutar en un object[], copia las salidas del array a los parámetros out y devuelve el resultado
        // con el tipo declarado.
        private static Func<IDbConnection, T> Fabrica<T>() where T : Delegate {
            Llamada llamada = new Llamada(typeof(T));
            ParameterExpression cnn = Expression.Parameter(typeof(IDbConnection), "cnn");
            ParameterExpression[] parametros = typeof(T).GetMethod("Invoke").GetParameters().Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
            ParameterExpression args = Expression.Variable(typeof(object[]), "args");
            ParameterExpression resultado = Expression.Variable(typeof(object), "resultado");
            List<Expression> cuerpo = new List<Expression>();
            cuerpo.Add(Expression.Assign(args, Expression.NewArrayInit(typeof(object),
                parametros.Skip(1).Select(p => p.IsByRef ? (Expression)Expression.Constant(null) : Expression.Convert(p, typeof(object))))));
            cuerpo.Add(Expression.Assign(resultado, Expression.Call(Expression.Constant(llamada), nameof(Llamada.Ejecutar), null, cnn, parametros[0], args)));
            for (int i = 1; i < parametros.Length; i++) {
                if (parametros[i].IsByRef) cuerpo.Add(Expression.Assign(parametros[i], Expression.Convert(Expression.ArrayIndex(args, Expression.Constant(i - 1)), parametros[i].Type)));
            }
            if (llamada.Devuelve != typeof(void)) cuerpo.Add(Expression.Convert(resultado, llamada.Devuelve));
            Expression<T> invocador = Expression.Lambda<T>(Expression.Block(llamada.Devuelve, new[] { args, resultado }, cuerpo), parametros);
            return Expression.Lambda<Func<IDbConnection, T>>(invocador, cnn).Compile();
        }

        /// <summary>
        /// Una rutina de base de datos y la forma de sus parámetros, leídas del tipo delegado
        /// </summary>
        private class Llamada {
            private readonly string nombre;
            private readonly ParameterInfo[] parametros;
            private readonly TipoAttribute[] tipos;
            private readonly TipoAttribute tipoDevuelto;
            internal readonly Type Devuelve;
            // Interfaz de las filas cuando la rutina devuelve un IEnumerable de ellas; null si no
            private readonly Type fila;

            internal Llamada(Type delegado) {
                nombre = (delegado.GetCustomAttribute<NombreAttribute>() ?? throw new InvalidOperationException(delegado.Name + " no tiene NombreAttribute")).Nombre;
                MethodInfo firma = delegado.GetMethod("Invoke");
                parametros = firma.GetParameters().Skip(1).ToArray();
                tipos = parametros.Select(Tipo).ToArray();
                Devuelve = firma.ReturnType;
                if (Devuelve.IsGenericType && Devuelve.GetGenericTypeDefinition() == typeof(IEnumerable<>)) fila = Devuelve.GetGenericArguments()[0];
                else if (Devuelve != typeof(void)) tipoDevuelto = Tipo(firma.ReturnParameter);
            }

            private TipoAttribute Tipo(ParameterInfo p) {
                return p.GetCustomAttribute<TipoAttribute>() ?? throw new InvalidOperationException(nombre + ": " + (p.Name ?? "el valor devuelto") + " no declara su tipo de base de datos");
            }

            /// <summary>
            /// Ejecuta la rutina sobre cnn con args, un valor por parámetro (null en los out), deja en args las salidas y devuelve
            /// el valor de la rutina, sus filas leídas por completo, o null
            /// </summary>
            public object Ejecutar(IDbConnection cnn, IDbTransaction p_transaccion, object[] args) {
                using (IDbCommand cmd = cnn.CreateCommand()) {
                    cmd.Transaction = p_transaccion;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = nombre;
                    IDbDataParameter devuelto = null;
                    if (tipoDevuelto != null) devuelto = Parametro(cmd, "p_resultado", tipoDevuelto, ParameterDirection.ReturnValue, null);
                    IDbDataParameter[] valores = new IDbDataParameter[parametros.Length];
                    for (int i = 0; i < parametros.Length; i++) {
                        valores[i] = Parametro(cmd, parametros[i].Name, tipos[i], parametros[i].IsOut ? ParameterDirection.Output : ParameterDirection.Input, args[i]);
                    }
                    object resultado = null;
                    if (fila != null) resultado = Filas(cmd);
                    else cmd.ExecuteNonQuery();
                    for (int i = 0; i < parametros.Length; i++) {
                        if (parametros[i].IsOut) args[i] = Convertir(valores[i].Value, parametros[i].ParameterType.GetElementType());
                    }
                    if (devuelto != null) resultado = Convertir(devuelto.Value, Devuelve);
                    return resultado;
                }
            }

            private static IDbDataParameter Parametro(IDbCommand cmd, string nombre, TipoAttribute tipo, ParameterDirection direccion, object valor) {
                IDbDataParameter p = cmd.CreateParameter();
                p.ParameterName = nombre;
                p.DbType = tipo.Tipo;
                p.Direction = direccion;
                // Sin Size en las entradas: los valores llegan a la base de datos como se dan, sin recortarlos
                p.Value = valor ?? DBNull.Value;
                cmd.Parameters.Add(p);
                return p;
            }

            // Lee todas las filas del resultado; cada una es un proxy de la interfaz con sus propiedades ya leídas
            private IList Filas(IDbCommand cmd) {
                IList filas = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(fila));
                PropertyInfo[] propiedades = fila.GetProperties();
                using (IDataReader rdr = cmd.ExecuteReader()) {
                    while (rdr.Read()) {
                        Fila f = (Fila)DispatchProxy.Create(fila, typeof(Fila));
                        foreach (PropertyInfo p in propiedades) f.Valores[p.GetMethod] = Convertir(rdr.GetValue(rdr.GetOrdinal(p.Name)), p.PropertyType);
                        filas.Add(f);
                    }
                }
                return filas;
            }
        }

        /// <summary>
        /// Convierte un valor leído de la base de datos al tipo declarado (string, int?, decimal?, DateTime?); DBNull da null
        /// </summary>
        private static object Convertir(object valor, Type tipo) {
            if (valor == null || valor is DBNull) return null;
            return Convert.ChangeType(valor, Nullable.GetUnderlyingType(tipo) ?? tipo, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Fila de un resultado: implementa la interfaz de la fila devolviendo el valor leído para cada propiedad
        /// </summary>
        private class Fila : DispatchProxy {
            internal readonly Dictionary<MethodInfo, object> Valores = new Dictionary<MethodInfo, object>();
            protected override object Invoke(MethodInfo targetMethod, object[] args) {
                return Valores[targetMethod];
            }
        }
    }
}

using System;
using System.Data;
using MySqlConnector;
using Xunit;

// Las pruebas escriben en las mismas tablas: en paralelo, sus transacciones se esperarían unas a otras
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Dalrazo.Bd.Tests {
    /// <summary>
    /// Cada prueba trabaja en su propia transacción sobre el sustituto de la base de datos (stubs/bd.sh), que se deshace al terminar
    /// </summary>
    public abstract class PruebaBd : IDisposable {
        protected readonly MySqlConnection cnn;
        protected readonly IDbTransaction tr;

        protected PruebaBd() {
            cnn = new MySqlConnection(Environment.GetEnvironmentVariable("DALRAZO_BD") ?? "Server=localhost;User ID=tbai;Password=tbai;Database=TBAI_PKG");
            cnn.Open();
            tr = cnn.BeginTransaction();
        }

        /// <summary>
        /// Primer valor de una consulta de comprobación, con sus valores como parámetros @p0, @p1...
        /// </summary>
        protected object Leer(string sql, params object[] valores) {
            using (MySqlCommand cmd = new MySqlCommand(sql, cnn, (MySqlTransaction)tr)) {
                for (int i = 0; i < valores.Length; i++) cmd.Parameters.AddWithValue("@p" + i, valores[i]);
                return cmd.ExecuteScalar();
            }
        }

        public void Dispose() {
            tr.Dispose();
            cnn.Dispose();
        }
    }
}

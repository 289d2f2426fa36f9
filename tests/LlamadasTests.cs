using System;
using System.Collections.Generic;
using Xunit;

namespace Dalrazo.Bd.Tests {
    /// <summary>
    /// Reglas del invocador de Llamadas.Funcion.Crear, a través de los métodos de Tbai_pkg
    /// </summary>
    public class LlamadasTests : PruebaBd {
        [Fact]
        public void Los_null_llegan_como_NULL_y_vuelven_como_null() {
            Tbai_pkg.ASIGNAR_ENCADENAMIENTO_FACTURA(tr, "ALT", "G1", "E1", 1, "V", null, null, null, null, null);
            Assert.Equal(1L, Leer("SELECT COUNT(*) FROM emp_fac WHERE n_sec = @p0 AND factutipo_cod IS NULL AND n_factura IS NULL AND f_factura IS NULL AND firma IS NULL", 1));
            Tbai_pkg.ENCADENAMIENTO_FAC_ANT(tr, "G1", "E1", out string factutipo, out int? n_factura, out DateTime? f_factura, out string firma);
            Assert.Null(factutipo);
            Assert.Null(n_factura);
            Assert.Null(f_factura);
            Assert.Null(firma);

            // Una empresa sin configuración: todas las salidas null
            Tbai_pkg.DATOS_CONFIGURACION_EMP(tr, "G1", "E2", out string hacienda, out string idversion, out _, out _, out _, out _, out _, out _,
                                             out _, out _, out _, out _, out _, out _, out _, out _, out _, out string cencrip_certif_peticion);
            Assert.Null(hacienda);
            Assert.Null(idversion);
            Assert.Null(cencrip_certif_peticion);
        }

        [Fact]
        public void Los_valores_leidos_se_convierten_a_los_tipos_declarados() {
            // NUMBER(8) en int?, DATE con su hora hasta el segundo en DateTime?
            DateTime conHora = new DateTime(2026, 12, 31, 23, 59, 58);
            Tbai_pkg.ASIGNAR_ENCADENAMIENTO_FACTURA(tr, "ALT", "G1", "E1", 9999, "V", "FV", 99999999, conHora, "FIRMA", null);
            Tbai_pkg.ENCADENAMIENTO_FAC_ANT(tr, "G1", "E1", out _, out int? n_factura, out DateTime? f_factura, out _);
            Assert.Equal(99999999, n_factura);
            Assert.Equal(conHora, f_factura);
        }

        [Fact]
        public void Las_filas_se_leen_enteras_sobre_la_interfaz() {
            IEnumerable<Tbai_pkg.ICERTIFICADOS_NO_WEB> firma = Tbai_pkg.CERTIFICADOS_NO_WEB(tr, "G1", "E1", "FIRMA");
            IEnumerable<Tbai_pkg.ICERTIFICADOS_NO_WEB> ninguno = Tbai_pkg.CERTIFICADOS_NO_WEB(tr, "G1", "E2", "FIRMA");
            // Leídas antes de volver: siguen ahí con la transacción y la conexión cerradas
            tr.Rollback();
            cnn.Close();
            // Cada propiedad sale de la columna del mismo nombre, aunque la rutina la nombre en minúsculas
            Assert.Collection(firma,
                c => { Assert.Equal(1m, c.ORDEN); Assert.Equal("MIIB-certificado-firma-1", c.CERTIFICADO); },
                c => { Assert.Equal(2m, c.ORDEN); Assert.Equal("MIIB-certificado-firma-2", c.CERTIFICADO); });
            Assert.Empty(ninguno);
        }
    }
}

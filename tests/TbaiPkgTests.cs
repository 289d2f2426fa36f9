/*
 * Tests the Tbai_pkg calls against the database through the transaction tr and the Leer query
 * helper from PruebaBd. Each test writes rows with the ASIGNAR_ calls and then reads them back
 * through the DAME_ and CONTROL_ calls or raw SQL, on group G1 and company E1. The last test
 * checks how failures are wrapped, including a call made after tr has been rolled back.
 */
using System;
using System.Linq;
using Dalrazo.Bd.Llamadas;
using Xunit;

namespace Dalrazo.Bd.Tests {
    /// <summary>
    /// Los trabajos de Tbai_pkg: encadenamiento, grabación del detalle TicketBAI, estado de envío, configuración y errores
    /// </summary>
    public class TbaiPkgTests : PruebaBd {
        /// <summary>
        /// Shared invoice date; the detail lookups use it as part of the key, so reads must pass
        /// exactly this value.
        /// </summary>
        private static readonly DateTime fecha = new DateTime(2026, 3, 2);

        [Fact]
        public void Encadena_facturas_y_anula_la_firma() {
            // With no invoice chained yet for G1/E1, the previous-invoice lookup gives null in
            // every out value rather than throwing.
            Tbai_pkg.ENCADENAMIENTO_FAC_ANT(tr, "G1", "E1", out string factutipo, out int? n_factura, out DateTime? f_factura, out string firma);
            Assert.Null(factutipo);
            Assert.Null(n_factura);
            Assert.Null(f_factura);
            Assert.Null(firma);

            Tbai_pkg.ASIGNAR_ENCADENAMIENTO_FACTURA(tr, "ALT", "G1", "E1", 1, "V", "FV", 1, fecha, "FIRMA-1", null);
            Tbai_pkg.ASIGNAR_ENCADENAMIENTO_FACTURA(tr, "ALT", "G1", "E1", 2, "V", "FV", 2, fecha.AddDays(3), "FIRMA-2", "segunda");
            // After two assignments, the lookup returns the second one (number 2, dated three days
            // later, FIRMA-2), so the chain reports the latest link.
            Tbai_pkg.ENCADENAMIENTO_FAC_ANT(tr, "G1", "E1", out factutipo, out n_factura, out f_factura, out firma);
            Assert.Equal("FV", factutipo);
            Assert.Equal(2, n_factura);
            Assert.Equal(fecha.AddDays(3), f_factura);
            Assert.Equal("FIRMA-2", firma);

            Tbai_pkg.ASIGNAR_F_FIRMA_ANULA(tr, "G1", "E1", "V", "FV", 1, "FIRMA-1");
            // Annulling invoice 1 makes its signature readable under the ANU type, while its ALT
            // data is left to its own lookup.
            Assert.Equal("FIRMA-1", Tbai_pkg.DAME_F_FIRMA(tr, "ANU", "G1", "E1", "V", "FV", 1));
            Assert.Equal("FIRMA-2", Tbai_pkg.DAME_F_FIRMA(tr, "ALT", "G1", "E1", "V", "FV", 2));
            // Only invoice 1 was annulled, so invoice 2 has no ANU signature.
            Assert.Null(Tbai_pkg.DAME_F_FIRMA(tr, "ANU", "G1", "E1", "V", "FV", 2));
        }

        [Fact]
        public void Graba_el_detalle_tbai_el_iva_y_el_documento_de_la_factura() {
            const string qr = "https://pruebas.bizkaia.test/qr?id=TBAI-B00000000-020326-ABCDEFGHIJKLM-123";
            // The detail call is positional; the five "N" values are one-character indicators, and
            // the TBAI identifier and QR location come last.
            Tbai_pkg.ASIGNAR_FAC_DETALLE_TBAI(tr, "ALT", "G1", "E1", "V", "FV", 1, "F1", null, "01", "02", "B00000000", "N", "N", "N", "N", "N",
                                              fecha, "Servicios", "O", "S", "S", "FIRMA-1", "TBAI-B00000000-020326-ABCDEFGHIJKLM-123", qr);
            Assert.Equal("TBAI-B00000000-020326-ABCDEFGHIJKLM-123", Tbai_pkg.DAME_TBAI(tr, "G1", "E1", "V", "FV", 1, fecha));
            Assert.Equal(qr, Tbai_pkg.DAME_UBIC_QR(tr, "G1", "E1", "V", "FV", 1, fecha));
            // La fecha forma parte de la clave: con otra, no hay factura
            Assert.Null(Tbai_pkg.DAME_TBAI(tr, "G1", "E1", "V", "FV", 1, fecha.AddDays(1)));

            // Writes the exemption cause E1 for IVA type 00 of invoice 1.
            Tbai_pkg.ASIGNAR_FAC_IVA_TBAI(tr, "ALT", "G1", "E1", "V", "FV", 1, "IVA", "00", null, "E1", null);
            Assert.Equal("E1", Leer("SELECT causa_exencion FROM ia_iv WHERE n_factura = @p0 AND cfivatip_cod = @p1", 1, "00"));
            // The type 21 value must stay database null, showing the write touches only the 00
            // type.
            Assert.Equal(DBNull.Value, Leer("SELECT causa_exencion FROM ia_iv WHERE n_factura = @p0 AND cfivatip_cod = @p1", 1, "21"));

            Tbai_pkg.ASIGNAR_GRAFDOC_FACTURA(tr, "ALT", "G1", "E1", "V", "FV", 1, "PDF", "/facturas/FV-1.pdf", null);
            Assert.Equal("/facturas/FV-1.pdf", Leer("SELECT path_fic FROM fac_grafdoc WHERE n_factura = @p0 AND cod_descr = @p1", 1, "PDF"));
        }

        [Fact]
        public void Graba_el_estado_de_envio_y_lo_controla() {
            // Before any state is recorded, the control query returns null.
            Assert.Null(Tbai_pkg.CONTROL_ENVIO_FAC(tr, "G1", "E1", "V", "FV", 1, "BIZ", "ALT"));
            Tbai_pkg.ASIGNAR_FAC_ESTADO(tr, "ALT", "G1", "E1", "V", "FV", 1, 1, fecha, "E", "ERR", "Rechazado", fecha, "B4_1000002", "Error de firma", null, null);
            // A second state with sequence 2 and result OK follows the rejected first attempt; the
            // control then reports OK, the state of this later attempt.
            Tbai_pkg.ASIGNAR_FAC_ESTADO(tr, "ALT", "G1", "E1", "V", "FV", 1, 2, fecha.AddHours(1), "C", "OK", "Correcto", fecha.AddHours(1), null, null, "CSV-1", null);
            Assert.Equal("OK", Tbai_pkg.CONTROL_ENVIO_FAC(tr, "G1", "E1", "V", "FV", 1, "BIZ", "ALT"));
            // The recorded states are ALT sends, so asking about ANU finds nothing.
            Assert.Null(Tbai_pkg.CONTROL_ENVIO_FAC(tr, "G1", "E1", "V", "FV", 1, "BIZ", "ANU"));
        }

        [Fact]
        public void Lee_la_configuracion_tbai_de_la_empresa() {
            // Most out values are discarded; only the hacienda, version, alta URL, software NIF
            // and encrypted request key are checked.
            Tbai_pkg.DATOS_CONFIGURACION_EMP(tr, "G1", "E1", out string hacienda, out string idversion, out string url_alta, out _, out _, out _, out _, out _,
                                             out _, out _, out _, out _, out _, out string software_nif, out _, out _, out _, out string cencrip_certif_peticion);
            Assert.Equal("BIZ", hacienda);
            Assert.Equal("1.2", idversion);
            Assert.Equal("B00000000", software_nif);
            Assert.Equal("clave-cifrada-peticion", cencrip_certif_peticion);
            Assert.Equal("S", Tbai_pkg.ES_ENTORNO_DE_PRUEBAS(tr, hacienda, url_alta));
            // The same URL gives N for hacienda GIP, so the test-environment answer depends on the
            // hacienda as well as the URL.
            Assert.Equal("N", Tbai_pkg.ES_ENTORNO_DE_PRUEBAS(tr, "GIP", url_alta));

            Tbai_pkg.DATOS_CONFIGURACION_ZUZENDU(tr, "G1", "E1", out string idversion_z, out string url_alta_z, out _, out _, out string ruta_respuesta_z);
            Assert.Equal("1.0", idversion_z);
            Assert.Equal("https://zuzendu.bizkaia.test/alta", url_alta_z);
            Assert.Equal("/tbai/zuzendu/respuesta", ruta_respuesta_z);

            // Assert.Equal on sequences compares element by element, so the two certificates must
            // come back in this order.
            Assert.Equal(new[] { "MIIB-certificado-firma-1", "MIIB-certificado-firma-2" }, Tbai_pkg.CERTIFICADOS_NO_WEB(tr, "G1", "E1", "FIRMA").Select(c => c.CERTIFICADO));
            Assert.Equal("S", Tbai_pkg.ES_VERSION_WEB(tr));
            Assert.Equal("TBAI_PKG 1.0 (sustituto MariaDB)", Tbai_pkg.DAME_VERSION(tr));
        }

        [Fact]
        public void Los_errores_llegan_como_DalrazoException_con_el_nombre_de_la_rutina() {
            // Al ejecutarla: el indicador de un carácter llega entero, sin recortar, y la base de datos lo rechaza
            DalrazoException error = Assert.Throws<DalrazoException>(() =>
                Tbai_pkg.ASIGNAR_FAC_DETALLE_TBAI(tr, "ALT", "G1", "E1", "V", "FV", 1, "F1", null, "01", "02", "B00000000", "NO", "N", "N", "N", "N",
                                                  fecha, "Servicios", "O", "S", "S", "FIRMA-1", "TBAI-1", null));
            Assert.Equal("TBAI_PKG.ASIGNAR_FAC_DETALLE_TBAI", error.Nombre);
            // The two-character "NO" passed as an indicator is what the message must name, by its
            // database parameter.
            Assert.Contains("p_varios_destinatarios", error.Message);
            Assert.NotNull(error.InnerException);

            // Al crear el invocador: una transacción terminada ya no tiene conexión
            tr.Rollback();
            error = Assert.Throws<DalrazoException>(() => Tbai_pkg.DAME_VERSION(tr));
            Assert.Equal("TBAI_PKG.DAME_VERSION", error.Nombre);
            // The failure happens before the call reaches the database, so the wrapped cause is an
            // ArgumentNullException rather than a database error.
            Assert.IsType<ArgumentNullException>(error.InnerException);
        }
    }
}

/*
 * Checks the invoice-level routines of Tbai_pkg against the data: issuer and recipient of invoice
 * FV 1, its detail fields, type and yes/no flags, and how operation date, breakdown and mark text
 * depend on their inputs. Each test runs inside the transaction that PruebaBd opens and disposes
 * without committing. Rows that Leer inserts or updates are therefore seen by later Tbai_pkg calls
 * in the same test, and by no other test. Some asserts depend on changes made earlier in the same
 * test.
 */
using System;
using Xunit;

namespace Dalrazo.Bd.Tests {
    /// <summary>
    /// Emisor, destinatario, detalle y clasificación de la factura (datos de stubs/datos.sql)
    /// </summary>
    public class TbaiPkgFacturaTests : PruebaBd {
        /// <summary>
        /// Issue date of invoice FV 1. DETALLE_FACTURA returns it as f_expedicion, and the
        /// date-dependent routines receive it as input.
        /// </summary>
        private static readonly DateTime fecha = new DateTime(2026, 3, 2);

        [Fact]
        public void Lee_el_emisor_y_el_destinatario() {
            Tbai_pkg.EMISOR(tr, "G1", "E1", out string rsocial_cod, out string rsocial_nom);
            Assert.Equal("A48000001", rsocial_cod);
            Assert.Equal("Empresa Ejemplo S.A.", rsocial_nom);

            // rsocial_nom is reused as the second out argument, so after this call it holds the
            // recipient's name, not the issuer's.
            Tbai_pkg.DESTINATARIO(tr, "G1", "E1", "V", "FV", 1, out string rsocial_des, out rsocial_nom, out string iso_cod, out string id_pais,
                                  out string num_id_pais, out string cod_postal, out string direccion);
            Assert.Equal(new[] { "FR12345678901", "Client Exemple SARL", "FR", "02", "FR12345678901", "75001", "Rue de Rivoli 3, Paris" },
                         new[] { rsocial_des, rsocial_nom, iso_cod, id_pais, num_id_pais, cod_postal, direccion });
            Assert.Equal("02", Tbai_pkg.DAME_CLAVE_ID_PAIS(tr, "G1", "E1", "V", "FV", 1, "GE", "FR"));
            // El destinatario español se identifica por su NIF, sin clave de país
            Assert.Null(Tbai_pkg.DAME_CLAVE_ID_PAIS(tr, "G1", "E1", "V", "FV", 1, "GE", "ES"));
        }

        [Fact]
        public void Detalla_y_clasifica_la_factura() {
            Tbai_pkg.DETALLE_FACTURA(tr, "G1", "E1", "V", "FV", 1, "FR", out string varios_destinata, out string emitida_terceros, out DateTime? f_expedicion,
                                     out string h_expedicion, out string factura_simplif, out string factura_sust_simp, out string rectificativa,
                                     out string obser_fac, out DateTime? f_operacion, out string descripcion, out decimal? importe_total,
                                     out decimal? retencion_sopor, out decimal? basimp_a_coste, out string clave_iva_operac, out string tipo_desglose,
                                     out string desglose_oper, out string sujeta_sn);
            // The twelve string outputs are checked together. h_expedicion is expected as
            // "00:00:00", matching an issue date with no time part, and the null entry expects
            // obser_fac to come back null.
            Assert.Equal(new[] { "N", "N", "00:00:00", "N", "N", "N", null, "Tornillos, Montaje", "01", "O", "S", "N" },
                         new[] { varios_destinata, emitida_terceros, h_expedicion, factura_simplif, factura_sust_simp, rectificativa, obser_fac,
                                 descripcion, clave_iva_operac, tipo_desglose, desglose_oper, sujeta_sn });
            Assert.Equal(fecha, f_expedicion);
            Assert.Equal(new DateTime(2026, 2, 25), f_operacion);
            // 175.41 equals the line totals 107.91 and 47.50 checked in TbaiPkgLineasTests plus
            // the 20.00 non-subject base checked in TbaiPkgImpuestosTests.
            Assert.Equal(175.41m, importe_total);
            Assert.Equal(3.00m, retencion_sopor);
            Assert.Null(basimp_a_coste);

            Assert.Equal("F1", Tbai_pkg.DAME_TIPO_FACTURA(tr, "G1", "E1", "V", "FV", 1, "GE"));
            Assert.Equal("N", Tbai_pkg.DAME_TIPO_RECTIFI(tr, "G1", "E1", "V", "FV", 1, "GE"));
            Assert.Equal("I", Tbai_pkg.DAME_TIPO_RECTIFI(tr, "G1", "E1", "V", "FV", 3, "GE"));
            Assert.Equal("S", Tbai_pkg.FACT_RECTIFICATIVA_SN(tr, "G1", "E1", "V", "FV", 3, "GE"));
            Assert.Equal("S", Tbai_pkg.FACT_SIMPLIFICADA_SN(tr, "G1", "E1", "V", "FV", 2, "GE"));
            Assert.Equal("N", Tbai_pkg.FACT_SUSTITUCION_SIMPLIFI_SN(tr, "G1", "E1", "V", "FV", 2, "GE"));
            Assert.Equal("S", Tbai_pkg.FACT_SUJETA_SN(tr, "G1", "E1", "V", "FV", 2, "GE"));
            // Exempt and not-exempt are asked per tax and type: IVA 00 at 0 is exempt and IVA 21
            // at 21 is not. The reverse pairs give N in
            // Cada_impuesto_es_sujeto_exento_o_no_sujeto.
            Assert.Equal("S", Tbai_pkg.FACT_EXENTA_SN(tr, "G1", "E1", "V", "FV", 1, "GE", "IVA", "00", 0m));
            Assert.Equal("S", Tbai_pkg.FACT_NO_EXENTA_SN(tr, "G1", "E1", "V", "FV", 1, "GE", "IVA", "21", 21m));
            Assert.Equal("N", Tbai_pkg.VARIOS_DESTINATARIOS_SN(tr, "G1", "E1", "V", "FV", 1, "GE"));
            Assert.Equal("N", Tbai_pkg.DAME_EMITIDA_TERCEROS(tr, "G1", "E1", "V", "FV", 1, "GE"));
            Assert.Equal("Tornillos, Montaje", Tbai_pkg.DAME_DESCRIPCION(tr, "G1", "E1", "V", "FV", 1, "GE"));
            Assert.Equal(new DateTime(2026, 2, 25), Tbai_pkg.DAME_F_OPERACION(tr, "G1", "E1", "V", "FV", 1, fecha));
            Assert.Equal("F", Tbai_pkg.DAME_TIPO_DESGLOSE(tr, "G1", "E1", "V", "FV", 1, "GE", "ES"));
            // With EX and a foreign recipient the operation breakdown is E and the VAT key 02.
            // Compare the null for GE with ES in
            // Fecha_de_operacion_desglose_y_marca_segun_sus_datos.
            Assert.Equal("E", Tbai_pkg.DAME_DESGLOSE_OPER(tr, "G1", "E1", "V", "FV", 1, "EX", "O", "FR"));
            Assert.Equal("02", Tbai_pkg.DAME_CLAVE_OPER_IVA(tr, "G1", "E1", "V", "FV", 1, "EX"));
            // For EUS the mark appends a parenthesised text to the description.
            Assert.Equal("Tornillos, Montaje (Salbuetsitako eragiketa)", Tbai_pkg.TBAI_FACTURA_MARCA(tr, "G1", "E1", "V", "FV", 1, fecha, "EUS"));

            // Con 200 líneas más, la descripción y la marca se cortan a los 4000 caracteres que pueden devolver
            Leer("INSERT INTO albaransc (empgrupo_cod, emp_cod, tip_vc, ggalbtip_cod, n_albaran, n_lin, cfivalibro_cod, factutipo_cod, n_factura, concepto) " +
                 "SELECT 'G1', 'E1', 'V', 'AV', 2, seq, 'V', 'FV', 1, 'Tornillos de acero inoxidable' FROM seq_1_to_200");
            // Each added concept has 29 characters, so 200 of them alone pass 4000. The lines go
            // to albarán AV 2 but are billed to FV 1. An exact length of 4000 shows the text is
            // cut at the return limit.
            Assert.Equal(4000, Tbai_pkg.DAME_DESCRIPCION(tr, "G1", "E1", "V", "FV", 1, "GE").Length);
            Assert.Equal(4000, Tbai_pkg.TBAI_FACTURA_MARCA(tr, "G1", "E1", "V", "FV", 1, fecha, "EUS").Length);
        }

        [Fact]
        public void El_tipo_de_factura_sigue_sus_valores_por_defecto() {
            // Invoice 2, the simplified one, gives F2.
            Assert.Equal("F2", Tbai_pkg.DAME_TIPO_FACTURA(tr, "G1", "E1", "V", "FV", 2, "GE"));
            // Rectificativa con reg_rec_bi informado y factutipo_rec 2: el tipo se busca en tipo_rectificativa
            Assert.Equal("R2", Tbai_pkg.DAME_TIPO_FACTURA(tr, "G1", "E1", "V", "FV", 3, "GE"));
            // Each case moves one column of invoice 3 away from the R2 setting, and any one of
            // them makes the type fall back to R1.
            string[] casos = { "factutipo_rec = -1", "factutipo_rec = 0", "factutipo_rec = NULL", "factutipo_rec = 2, reg_rec_bi = NULL" };
            foreach (string caso in casos) {
                // Reset before every case so that each case tests a single change, not the sum of
                // the previous ones.
                Leer("UPDATE facturac SET reg_rec_bi = 'I', factutipo_rec = 2 WHERE n_factura = 3");
                Leer("UPDATE facturac SET " + caso + " WHERE n_factura = 3");
                Assert.Equal("R1", Tbai_pkg.DAME_TIPO_FACTURA(tr, "G1", "E1", "V", "FV", 3, "GE"));
            }
            // The last case left reg_rec_bi NULL. With simplificada S on top of that, the type
            // becomes R5.
            Leer("UPDATE facturac SET simplificada = 'S' WHERE n_factura = 3");
            Assert.Equal("R5", Tbai_pkg.DAME_TIPO_FACTURA(tr, "G1", "E1", "V", "FV", 3, "GE"));
            // Invoice 9 gives null rather than an error.
            Assert.Null(Tbai_pkg.DAME_TIPO_FACTURA(tr, "G1", "E1", "V", "FV", 9, "GE"));
        }

        [Fact]
        public void Cada_impuesto_es_sujeto_exento_o_no_sujeto() {
            // IVA 21 sujeto y no exento, IVA 00 exento, IVA NS no sujeto: la factura 1 no está sujeta del todo
            Assert.Equal("N", Tbai_pkg.FACT_EXENTA_SN(tr, "G1", "E1", "V", "FV", 1, "GE", "IVA", "21", 21m));
            Assert.Equal("N", Tbai_pkg.FACT_NO_EXENTA_SN(tr, "G1", "E1", "V", "FV", 1, "GE", "IVA", "00", 0m));
            // For the non-subject type NS, both the exempt and the not-exempt flags are N.
            Assert.Equal("N", Tbai_pkg.FACT_EXENTA_SN(tr, "G1", "E1", "V", "FV", 1, "GE", "IVA", "NS", 0m));
            Assert.Equal("N", Tbai_pkg.FACT_NO_EXENTA_SN(tr, "G1", "E1", "V", "FV", 1, "GE", "IVA", "NS", 0m));
            // Invoice 2 gives S here, in Detalla_y_clasifica_la_factura.
            Assert.Equal("N", Tbai_pkg.FACT_SUJETA_SN(tr, "G1", "E1", "V", "FV", 1, "GE"));
        }

        [Fact]
        public void Fecha_de_operacion_desglose_y_marca_segun_sus_datos() {
            // Expedida antes que cualquier entrega, o sin líneas: la fecha de expedición
            Assert.Equal(new DateTime(2026, 2, 1), Tbai_pkg.DAME_F_OPERACION(tr, "G1", "E1", "V", "FV", 1, new DateTime(2026, 2, 1)));
            // For invoice 2 the passed date comes back unchanged.
            Assert.Equal(fecha, Tbai_pkg.DAME_F_OPERACION(tr, "G1", "E1", "V", "FV", 2, fecha));
            // Destinatario extranjero: desglose por tipo de operación; sin él, desglose de factura y sin tipo de operación
            Assert.Equal("O", Tbai_pkg.DAME_TIPO_DESGLOSE(tr, "G1", "E1", "V", "FV", 1, "GE", "FR"));
            // A null country gives F, the same as ES.
            Assert.Equal("F", Tbai_pkg.DAME_TIPO_DESGLOSE(tr, "G1", "E1", "V", "FV", 1, "GE", null));
            Assert.Null(Tbai_pkg.DAME_DESGLOSE_OPER(tr, "G1", "E1", "V", "FV", 1, "GE", "F", "ES"));
            // Sin marca en ese idioma, la descripción sola; con otra fecha no hay factura
            Assert.Equal("Tornillos, Montaje", Tbai_pkg.TBAI_FACTURA_MARCA(tr, "G1", "E1", "V", "FV", 1, fecha, "ENG"));
            Assert.Null(Tbai_pkg.TBAI_FACTURA_MARCA(tr, "G1", "E1", "V", "FV", 1, fecha.AddDays(1), "EUS"));
        }
    }
}

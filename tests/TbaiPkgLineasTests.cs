using System;
using System.Linq;
using Xunit;

namespace Dalrazo.Bd.Tests {
    /// <summary>
    /// Detalle e importes de las líneas de albarán de la factura, y facturas rectificativas (datos de stubs/datos.sql)
    /// </summary>
    public class TbaiPkgLineasTests : PruebaBd {
        [Fact]
        public void Detalla_las_lineas_y_sus_importes() {
            // Línea 1: 100 con 10 de descuento de línea y el 5 % de cabecera (4,50), al 21 % con recargo del 5,2 %
            Tbai_pkg.IFACT_DETALLE_GGALBLIN[] lineas = Tbai_pkg.FACT_DETALLE_GGALBLIN(tr, "G1", "E1", "V", "FV", 1).ToArray();
            Assert.Equal(new[] { "1", "2" }, lineas.Select(l => l.N_LIN));
            Tbai_pkg.IFACT_DETALLE_GGALBLIN l1 = lineas[0];
            Assert.Equal(new object[] { "AV", 1, "Tornillos", 10m, 10m, 4.50m, 10m, 14.50m, 85.50m, 103.46m, 4.45m, 22.41m, 107.91m },
                         new object[] { l1.GGALBTIP_COD, l1.N_ALBARAN, l1.DESCRIPCION, l1.CANTIDAD, l1.PRECIO, l1.DTOS_CABECERA, l1.DTOS_LINEA,
                                        l1.TOTAL_DESCUENTOS, l1.IMPORTE_LINEA, l1.IMPORTE_LINEA_CON_IVA, l1.RECARGOS, l1.IVA_RECARGOS, l1.IMPORTE_TOTAL });
            Assert.Equal(47.50m, lineas[1].IMPORTE_TOTAL);

            Tbai_pkg.IFACT_DETALLE_LINEAS[] detalle = Tbai_pkg.FACT_DETALLE_LINEAS(tr, "G1", "E1", "V", "FV", 1).ToArray();
            // Both discounts are folded into DESCUENTO (14.50), and IMPORTE_TOTAL includes IVA and
            // surcharge.
            Assert.Equal(new object[] { "Tornillos", 10m, 10m, 14.50m, 107.91m },
                         new object[] { detalle[0].DESCRIPCION, detalle[0].CANTIDAD, detalle[0].IMPORTE_UNITARIO, detalle[0].DESCUENTO, detalle[0].IMPORTE_TOTAL });
            Assert.Equal(2, detalle.Length);
            Tbai_pkg.IFACT_DETALLE_LINEAS_CONTROL[] control = Tbai_pkg.FACT_DETALLE_LINEAS_CONTROL(tr, "G1", "E1", "V", "FV", 1).ToArray();
            Assert.Equal(new object[] { "AV", 1, "2", "Montaje", 1m, 50m, 2.50m, 47.50m },
                         new object[] { control[1].GGALBTIP_COD, control[1].N_ALBARAN, control[1].N_LIN, control[1].DESCRIPCION, control[1].CANTIDAD,
                                        control[1].IMPORTE_UNITARIO, control[1].DESCUENTO, control[1].IMPORTE_TOTAL });

            // The same 5 % header discount, taken on the 90 left after the line discount.
            Assert.Equal(4.50m, Tbai_pkg.DAME_GGALBDTOC_LINEA(tr, "G1", "E1", "V", "AV", 1, "1", 100m, 100m, 90m, 90m, "EMP", 2, "T", "N", "D"));
            // 14.50 = the 10 line discount + the 4.50 header discount, for the invoice that
            // includes the line.
            Assert.Equal(14.50m, Tbai_pkg.DAME_IMPORTE_DESCUENTOS(tr, "G1", "E1", "V", "AV", 1, "1", 100m, 100m, null, "EUR", "EUR", "V", "FV", 1));
            // Returns 90, the line amount after its 10 line discount.
            Assert.Equal(90m, Tbai_pkg.DAME_IMPORTE_DTOS_LINEA(tr, "G1", "E1", "V", "AV", 1, "1", null, "EUR", "EUR"));
            // With both switches S: 85.50 + 17.96 = 103.46.
            Assert.Equal(103.46m, Tbai_pkg.DAME_IMPORTE_TOTAL_LIN_CON_IVA(tr, "G1", "E1", "V", "AV", 1, "1", 100m, 17.96m, "EUR", 2, 4, "S", "S", "EUR", 2));
            Assert.Equal(6.00m, Tbai_pkg.DAME_IMPORTE_LIN_ARRENDA(tr, "G1", "E1", "V", "AV", 1, "2"));
            Assert.Equal(7.50m, Tbai_pkg.DAME_IMPORTE_LIN_IRPF(tr, "G1", "E1", "V", "AV", 1, "2"));

            // Una línea a 0 (de regalo), en otra moneda: sus importes son 0
            Leer("INSERT INTO albaransc VALUES ('G1', 'E1', 'V', 'AV', 1, '3', 'V', 'FV', 1, '2026-02-27', 'USD', 'Regalo', '2026-02-27', 1, 0, 'IVA', '21', 0, 0, 0, 0, NULL, NULL)");
            Tbai_pkg.IFACT_DETALLE_GGALBLIN regalo = Tbai_pkg.FACT_DETALLE_GGALBLIN(tr, "G1", "E1", "V", "FV", 1).Last();
            // A zero-priced line in another currency gives 0, not null, for amount, surcharge and
            // total.
            Assert.Equal(new object[] { "3", 0m, 0m, 0m }, new object[] { regalo.N_LIN, regalo.IMPORTE_LINEA, regalo.RECARGOS, regalo.IMPORTE_TOTAL });
        }

        [Fact]
        public void El_importe_de_la_linea_sigue_sus_interruptores_y_decimales() {
            // Only the header-discount and tax switches and the company and document decimals
            // vary. The line, its 100 amount and its 17.96 IVA stay fixed.
            decimal? Importe(string dtocab_sn, string impuestos_sn, int decim_emp, string moneda_doc, int decim_doc) =>
                Tbai_pkg.DAME_IMPORTE_TOTAL_LIN_CON_IVA(tr, "G1", "E1", "V", "AV", 1, "1", 100m, 17.96m, "EUR", decim_emp, 4, dtocab_sn, impuestos_sn, moneda_doc, decim_doc);
            // N/N gives 100 less the 10 line discount. S/N also takes off the 4.50 header discount
            // (85.50), and N/S adds the 17.96 IVA to 90 (107.96).
            Assert.Equal(90m, Importe("N", "N", 2, "EUR", 2));
            Assert.Equal(85.50m, Importe("S", "N", 2, "EUR", 2));
            Assert.Equal(107.96m, Importe("N", "S", 2, "EUR", 2));
            // Albarán en otra moneda a 1,5 de la empresa por 1 del albarán: (90 - 4,50) * 1,5 = 128,25
            Leer("UPDATE albaransc SET monedas_cod = 'USD', i_netoemp = 150, i_linemp = 135 WHERE n_albaran = 1 AND n_lin = '1'");
            // 128.25 at one company decimal becomes 128.3, so halves round up, not to even. At 0
            // decimals the header discount 4.50 becomes 5, and 127.5 becomes 128.
            Assert.Equal(128.3m, Importe("S", "N", 1, "USD", 2));
            // Descuento de cabecera a 0 decimales en la moneda del albarán: (90 - 5) * 1,5 = 127,5
            Assert.Equal(128m, Importe("S", "N", 0, "USD", 0));
            // Misma moneda que la empresa: sin cambio
            Assert.Equal(85.50m, Importe("S", "N", 2, "EUR", 2));
        }

        [Fact]
        public void Los_descuentos_de_cabecera_se_eligen_por_tipo_y_aplitotal() {
            // Amounts 100 and 200 before, and 90 and 180 after, the line discount stay fixed; only
            // the three switches vary.
            decimal? Cabecera(string importe_ext_emp, string aplitotal_snt, string tipo_dto_rec) =>
                Tbai_pkg.DAME_GGALBDTOC_LINEA(tr, "G1", "E1", "V", "AV", 1, "1", 100m, 200m, 90m, 180m, importe_ext_emp, 2, aplitotal_snt, "N", tipo_dto_rec);
            // 4.50 is 5 % of 90 and 9.00 is 5 % of 180, so EXT and EMP select which amount the 5 %
            // applies to. Aplitotal S gives 0.
            Assert.Equal(4.50m, Cabecera("EXT", "T", "D"));
            Assert.Equal(9.00m, Cabecera("EMP", "N", "D"));
            Assert.Equal(0m, Cabecera("EMP", "S", "D"));
            Assert.Equal(3.60m, Cabecera("EMP", "T", "R"));
            // Los descuentos de la línea solo se dan con la factura que la incluye
            Assert.Null(Tbai_pkg.DAME_IMPORTE_DESCUENTOS(tr, "G1", "E1", "V", "AV", 1, "1", 100m, 100m, null, "EUR", "EUR", "V", "FV", 2));
        }

        [Fact]
        public void Detalla_la_factura_rectificativa_y_las_que_rectifica() {
            // Invoice 3 rectifies exactly one invoice: FV 1 of the same group, company and book.
            Tbai_pkg.IDETALLE_FACT_RECTIFICADAS rectificada = Assert.Single(Tbai_pkg.DETALLE_FACT_RECTIFICADAS(tr, "G1", "E1", "V", "FV", 3, "TBAI"));
            Assert.Equal(new object[] { "G1", "E1", "V", "FV", 1, new DateTime(2026, 3, 2) },
                         new object[] { rectificada.EMPGRUPO_COD, rectificada.EMP_COD, rectificada.CFIVALIBRO_COD, rectificada.FACTUTIPO_COD,
                                        rectificada.N_FACTURA, rectificada.F_EXPEDICION });
            Tbai_pkg.IDETALLE_FACT_RECTIFICATIVA rectificativa = Assert.Single(Tbai_pkg.DETALLE_FACT_RECTIFICATIVA(tr, "G1", "E1", "V", "FV", 3, "TBAI"));
            // -2.10 is 21 % of the -10.00 base, with no surcharge.
            Assert.Equal(new object[] { "R2", "I", -10.00m, -2.10m, 0m },
                         new object[] { rectificativa.TIPO_FACTURA, rectificativa.TIPO_RECTIFI, rectificativa.I_BASMONEMP, rectificativa.I_IVAMONEMP,
                                        rectificativa.I_IVAMONEMP_REC });
            // The given prefix followed by the rectified invoice as book/type/number.
            Assert.Equal("Rectifica V/FV/1", Tbai_pkg.DAME_DETALLE_FACT_RECTIFICADAS(tr, "G1", "E1", "V", "FV", 3, "Rectifica"));
            // Una que rectifica 500 facturas: el texto se corta a los 4000 caracteres que puede devolver
            Leer("INSERT INTO fac_rectificada SELECT 'G1', 'E1', 'V', 'FV', 3, 'V', 'FV', seq FROM seq_2_to_500");
            // With 500 rectified invoices the text would pass 4000 characters, and an exact length
            // of 4000 shows it is cut.
            Assert.Equal(4000, Tbai_pkg.DAME_DETALLE_FACT_RECTIFICADAS(tr, "G1", "E1", "V", "FV", 3, "Rectifica").Length);

            // Sin texto, las observaciones de la factura 3 ("Rectifica V/FV/1")
            Tbai_pkg.DAME_FACT_RECTIFICADA_OBSER(tr, "G1", "E1", "V", "FV", 3, null, out string cfivalibro_r, out string factutipo_cod_r, out int? n_factura_r);
            Assert.Equal(new object[] { "V", "FV", 1 }, new object[] { cfivalibro_r, factutipo_cod_r, n_factura_r });
            // A given text takes precedence over the observations, and V/FV/2 is read from it.
            Tbai_pkg.DAME_FACT_RECTIFICADA_OBSER(tr, "G1", "E1", "V", "FV", 3, "Anula la V/FV/2 por error", out cfivalibro_r, out factutipo_cod_r, out n_factura_r);
            Assert.Equal(new object[] { "V", "FV", 2 }, new object[] { cfivalibro_r, factutipo_cod_r, n_factura_r });
        }

        [Fact]
        public void Una_factura_que_no_rectifica_ninguna() {
            // Invoice 1 rectifies nothing: both row routines return empty lists, the text routine
            // returns null, and all three outputs below are null.
            Assert.Empty(Tbai_pkg.DETALLE_FACT_RECTIFICADAS(tr, "G1", "E1", "V", "FV", 1, "TBAI"));
            Assert.Empty(Tbai_pkg.DETALLE_FACT_RECTIFICATIVA(tr, "G1", "E1", "V", "FV", 1, "TBAI"));
            Assert.Null(Tbai_pkg.DAME_DETALLE_FACT_RECTIFICADAS(tr, "G1", "E1", "V", "FV", 1, "Rectifica"));
            Tbai_pkg.DAME_FACT_RECTIFICADA_OBSER(tr, "G1", "E1", "V", "FV", 1, null, out string cfivalibro_r, out string factutipo_cod_r, out int? n_factura_r);
            Assert.Null(cfivalibro_r);
            Assert.Null(factutipo_cod_r);
            Assert.Null(n_factura_r);
        }
    }
}

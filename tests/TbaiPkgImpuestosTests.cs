using System.Linq;
using Xunit;

namespace Dalrazo.Bd.Tests {
    /// <summary>
    /// Desglose de impuestos y recargos de equivalencia (datos de stubs/datos.sql)
    /// </summary>
    public class TbaiPkgImpuestosTests : PruebaBd {
        [Fact]
        public void Desglosa_los_impuestos_de_la_factura() {
            // Sujetos: el exento y el del 21 % con su recargo; la fila del recargo no es un impuesto más
            Tbai_pkg.IDESGLOSE_FAC_SUJETA[] sujeta = Tbai_pkg.DESGLOSE_FAC_SUJETA(tr, "G1", "E1", "V", "FV", 1).ToArray();
            // The exempt 00 row comes first, then 21.
            Assert.Equal(new[] { "00", "21" }, sujeta.Select(i => i.CFIVATIP_COD));
            Assert.Equal(new object[] { "IVA", 47.50m, 0m, 0m, "S", "E1", null, null, null, null, null, "N" },
                         new object[] { sujeta[0].CFIVATIMPU_COD, sujeta[0].I_BASMONEMP, sujeta[0].PJ_IVA, sujeta[0].I_IVAMONEMP, sujeta[0].EXENTA,
                                        sujeta[0].CAUSA_EXENCION, sujeta[0].TIPO_NO_EXENTA, sujeta[0].CFIVATIMPU_REC, sujeta[0].CFIVATIP_REC,
                                        sujeta[0].PJ_IVA_REC, sujeta[0].I_IVAMONEMP_REC, sujeta[0].OPERACION_REC });
            // 17.96 is 21 % of 85.50 (17.955) rounded up. 4.45 is 5.2 % of 85.50 (4.446) rounded.
            Assert.Equal(new object[] { "IVA", 85.50m, 21m, 17.96m, "N", null, "S1", "RE", "52", 5.2m, 4.45m, "S" },
                         new object[] { sujeta[1].CFIVATIMPU_COD, sujeta[1].I_BASMONEMP, sujeta[1].PJ_IVA, sujeta[1].I_IVAMONEMP, sujeta[1].EXENTA,
                                        sujeta[1].CAUSA_EXENCION, sujeta[1].TIPO_NO_EXENTA, sujeta[1].CFIVATIMPU_REC, sujeta[1].CFIVATIP_REC,
                                        sujeta[1].PJ_IVA_REC, sujeta[1].I_IVAMONEMP_REC, sujeta[1].OPERACION_REC });
            Tbai_pkg.IDESGLOSE_FAC_NO_SUJETA no_sujeta = Assert.Single(Tbai_pkg.DESGLOSE_FAC_NO_SUJETA(tr, "G1", "E1", "V", "FV", 1));
            Assert.Equal(new object[] { "IVA", "NS", "RL", 20.00m }, new object[] { no_sujeta.CFIVATIMPU_COD, no_sujeta.CFIVATIP_COD, no_sujeta.CAUSA, no_sujeta.I_BASMONEMP });

            // In these three calls the last argument equals the value the call is expected to
            // return.
            Assert.Equal(21m, Tbai_pkg.DAME_PJ_IVA(tr, "G1", "E1", "V", "FV", 1, "IVA", "21", 21m));
            Assert.Equal(85.50m, Tbai_pkg.DAME_I_BASMONEMP(tr, "G1", "E1", "V", "FV", 1, "IVA", "21", 85.50m));
            Assert.Equal(17.96m, Tbai_pkg.DAME_I_IVAMONEMP(tr, "G1", "E1", "V", "FV", 1, "IVA", "21", 17.96m));
            Assert.Equal("E1", Tbai_pkg.DAME_CAUSA_EXENC(tr, "G1", "E1", "V", "FV", 1, "IVA", "00", "GE"));
            Assert.Equal("RL", Tbai_pkg.DAME_CAUSA_NO_SUJETA(tr, "G1", "E1", "V", "FV", 1, "IVA", "NS", "GE"));
            Assert.Equal("S1", Tbai_pkg.DAME_TIPO_NO_EXENTA(tr, "G1", "E1", "V", "FV", 1, "IVA", "21", "GE"));
            // Invoice 2 has an at-cost base of 200.00 and a lease retention of 19.00. Invoice 1
            // has a supported retention of 3.00, the same as DETALLE_FACTURA reports.
            Assert.Equal(200.00m, Tbai_pkg.DAME_BASEIMP_ACOSTE(tr, "G1", "E1", "V", "FV", 2));
            Assert.Equal(19.00m, Tbai_pkg.DAME_RETENCION_ARRENDAMIENTO(tr, "G1", "E1", "V", "FV", 2));
            Assert.Equal(3.00m, Tbai_pkg.DAME_RETENCION_SOPORTADA(tr, "G1", "E1", "V", "FV", 1));
        }

        [Fact]
        public void Calcula_los_recargos_de_equivalencia() {
            Assert.Equal("RE", Tbai_pkg.DAME_CFIVATIMPU_RECARGO(tr, "G1", "E1", "V", "FV", 1, "IVA", "21"));
            Assert.Equal("52", Tbai_pkg.DAME_CFIVATIP_RECARGO(tr, "G1", "E1", "V", "FV", 1, "IVA", "21"));
            Assert.Equal(5.2m, Tbai_pkg.DAME_PJ_RECARGO(tr, "G1", "E1", "V", "FV", 1, "IVA", "21"));
            // Going the other way, the RE 52 surcharge maps back to the 21 % IVA rate.
            Assert.Equal(21m, Tbai_pkg.DAME_PJ_IVA_EQUIV(tr, "G1", "E1", "V", "FV", 1, "RE", "52"));
            Assert.Equal(4.45m, Tbai_pkg.DAME_CUOTA_RECARGO(tr, "G1", "E1", "V", "FV", 1, "IVA", "21"));

            // Línea 1 del albarán AV 1: 85,50 tras sus descuentos, al 21 % más el 5,2 % de recargo
            Assert.Equal(4.45m, Tbai_pkg.DAME_IMPORTE_IVA_RECARGO(tr, "G1", "E1", "V", "FV", 1, "V", "AV", 1, "1", 85.50m));
            // 22.41 = 17.96 IVA + 4.45 surcharge, both on 85.50. DAME_IMPORTES_RECARGO returns the
            // same two figures through out parameters.
            Assert.Equal(22.41m, Tbai_pkg.DAME_IMPORTE_TOTAL_RECARGO(tr, "G1", "E1", "V", "FV", 1, "V", "AV", 1, "1", 85.50m));
            Tbai_pkg.DAME_IMPORTES_RECARGO(tr, "G1", "E1", "V", "FV", 1, "V", "AV", 1, "1", 85.50m, out decimal? importe_iva_emp, out decimal? importe_tot_iva_emp);
            Assert.Equal(4.45m, importe_iva_emp);
            Assert.Equal(22.41m, importe_tot_iva_emp);
            // La línea 2 está exenta, sin recargo: el del albarán es el de la línea 1
            Assert.Equal(4.45m, Tbai_pkg.DAME_IMPORTE_RECARGO(tr, "G1", "E1", "V", "AV", 1, null, "EUR", "EUR"));
        }

        [Fact]
        public void Sin_recargo_en_la_factura_no_hay_porcentaje_ni_cuota() {
            // Invoice 2 with IVA CE gives null surcharge tax, rate and quota, not 0.
            Assert.Null(Tbai_pkg.DAME_CFIVATIMPU_RECARGO(tr, "G1", "E1", "V", "FV", 2, "IVA", "CE"));
            Assert.Null(Tbai_pkg.DAME_PJ_RECARGO(tr, "G1", "E1", "V", "FV", 2, "IVA", "CE"));
            Assert.Null(Tbai_pkg.DAME_CUOTA_RECARGO(tr, "G1", "E1", "V", "FV", 2, "IVA", "CE"));
            Tbai_pkg.IDESGLOSE_FAC_SUJETA fila = Assert.Single(Tbai_pkg.DESGLOSE_FAC_SUJETA(tr, "G1", "E1", "V", "FV", 2));
            Assert.Equal("N", fila.OPERACION_REC);
            Assert.Null(fila.CFIVATIMPU_REC);
            // Invoice 1 has no at-cost base, unlike invoice 2.
            Assert.Null(Tbai_pkg.DAME_BASEIMP_ACOSTE(tr, "G1", "E1", "V", "FV", 1));
            // Una línea con impuesto sin recargo: recargo 0 y cuota total solo la del IVA
            Assert.Equal(0m, Tbai_pkg.DAME_IMPORTE_IVA_RECARGO(tr, "G1", "E1", "V", "FV", 1, "V", "AV", 1, "2", 47.50m));
            Assert.Equal(0m, Tbai_pkg.DAME_IMPORTE_TOTAL_RECARGO(tr, "G1", "E1", "V", "FV", 1, "V", "AV", 1, "2", 47.50m));
        }

        [Fact]
        public void Los_importes_de_recargo_guardan_su_signo_y_pasan_a_moneda_de_la_empresa() {
            // A negative base keeps its sign: 5.2 % of -85.50 is -4.446, rounded to -4.45.
            Assert.Equal(-4.45m, Tbai_pkg.DAME_IMPORTE_IVA_RECARGO(tr, "G1", "E1", "V", "FV", 1, "V", "AV", 1, "1", -85.50m));
            // Albarán en otra moneda a 2 de la empresa por 1 del albarán
            Leer("UPDATE albaransc SET monedas_cod = 'USD', i_netoemp = 200, i_linemp = 180 WHERE n_albaran = 1 AND n_lin = '1'");
            // The factor of 2 set above turns the 85.50 base into 171. 5.2 % of 171 is 8.892,
            // rounded to 8.89.
            Assert.Equal(8.89m, Tbai_pkg.DAME_IMPORTE_IVA_RECARGO(tr, "G1", "E1", "V", "FV", 1, "V", "AV", 1, "1", 85.50m));
            // 21 % of 171 is 35.91, and adding the 8.89 surcharge gives 44.80.
            Assert.Equal(44.80m, Tbai_pkg.DAME_IMPORTE_TOTAL_RECARGO(tr, "G1", "E1", "V", "FV", 1, "V", "AV", 1, "1", 85.50m));
        }
    }
}

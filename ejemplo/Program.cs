using System;
using System.Data;
using Dalrazo.Bd;
using MySqlConnector;

// Ejemplo: encadena una factura, lee la configuración TicketBAI de la empresa y sus certificados, y deshace los cambios.
// Necesita la base de datos de stubs/bd.sh; la cadena de conexión sale de DALRAZO_BD.
using (MySqlConnection cnn = new MySqlConnection(Environment.GetEnvironmentVariable("DALRAZO_BD") ?? "Server=localhost;User ID=tbai;Password=tbai;Database=TBAI_PKG")) {
    cnn.Open();
    using (IDbTransaction tr = cnn.BeginTransaction()) {
        Console.WriteLine("Versión: " + Tbai_pkg.DAME_VERSION(tr));

        Tbai_pkg.ASIGNAR_ENCADENAMIENTO_FACTURA(tr, "ALT", "G1", "E1", 1, "V", "FV", 1, new DateTime(2026, 3, 2), "FIRMA-FV-1", null);
        Tbai_pkg.ENCADENAMIENTO_FAC_ANT(tr, "G1", "E1", out string factutipo, out int? n_factura, out DateTime? f_factura, out string firma);
        Console.WriteLine($"Factura anterior del encadenamiento: {factutipo}-{n_factura} del {f_factura:yyyy-MM-dd}, firma {firma}");

        Tbai_pkg.DATOS_CONFIGURACION_EMP(tr, "G1", "E1", out string hacienda, out string idversion, out string url_alta, out _, out _, out _, out _, out _,
                                         out _, out _, out _, out _, out _, out _, out _, out _, out _, out _);
        Console.WriteLine($"Hacienda {hacienda}, versión TicketBAI {idversion}, alta en {url_alta}");
        Console.WriteLine("Entorno de pruebas: " + Tbai_pkg.ES_ENTORNO_DE_PRUEBAS(tr, hacienda, url_alta));
        foreach (Tbai_pkg.ICERTIFICADOS_NO_WEB c in Tbai_pkg.CERTIFICADOS_NO_WEB(tr, "G1", "E1", "FIRMA")) {
            Console.WriteLine($"Certificado de firma {c.ORDEN}: {c.CERTIFICADO}");
        }
        tr.Rollback();
    }
}

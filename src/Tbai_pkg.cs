/*
 * Exposes each routine of the database package TBAI_PKG as a static C# method that runs on a
 * caller's IDbTransaction. Each method reads the transaction's connection and asks
 * Llamadas.Funcion.Crear for an invoker typed by one of the nested delegates at the end of the
 * class. It then calls that invoker with its arguments in the delegate's order and hands back the
 * invoker's result, out values or row sequence unchanged. The delegates carry the
 * package-qualified routine name and the database type and size of each parameter and return value
 * through attributes, and the nested interfaces describe the rows of the fetch methods. The class
 * keeps no state, so calls are independent except through what the database routines themselves
 * read and write within the transaction.
 */
using System;
using System.Data;

namespace Dalrazo.Bd {
    /// <summary>
    /// Metodos del package TBAI_PKG
    /// </summary>
    public static class Tbai_pkg {
        /// <summary>
        /// Asignar bloque de encadenamiento de la factura
        /// </summary>
        /// <param name="p_transaccion">Transacción de base de datos usada para invocar a la base de datos.</param>
        public static void ASIGNAR_ENCADENAMIENTO_FACTURA(IDbTransaction p_transaccion, string p_tipo_operacion,
                                                          string p_empgrupo_cod,
                                                          string p_emp_cod,
                                                          int? p_n_sec,
                                                          string p_cfivalibro_cod,
                                                          string p_factutipo_cod,
                                                          int? p_n_factura,
                                                          DateTime? p_f_factura,
                                                          string p_firma,
                                                          string p_obser, 
                                                          Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            // The connection comes from the transaction instead of being a separate argument, so
            // the invoker is created against the same connection the transaction runs on. This
            // line is outside both try blocks, so a null p_transaccion raises
            // NullReferenceException here and reaches the caller as is, not as DalrazoException.
            IDbConnection cnn = p_transaccion.Connection;
            // Declared before the try blocks so it stays in scope for the call below. The first
            // catch always throws, so the compiler accepts the variable as assigned by the time
            // the second try uses it. Apart from the connection and _p_config, the delegate type
            // is the only description of the routine given to Crear.
            __ASIGNAR_ENCADENAMIENTO_FACTURA_VVVNVVNDVV invocador;
            // Building the invoker is wrapped on its own, so a failure here (binding to the
            // package routine) is reported with the same routine name as a failure while running
            // it. Callers can catch one exception type, DalrazoException, for both cases.
            try { invocador = Llamadas.Funcion.Crear<__ASIGNAR_ENCADENAMIENTO_FACTURA_VVVNVVNDVV>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.ASIGNAR_ENCADENAMIENTO_FACTURA", except); }
            // Arguments go in the exact order of the delegate's parameters, which here puts
            // p_n_sec between p_emp_cod and p_cfivalibro_cod rather than after the invoice number.
            // Swapping two arguments of the same type, such as p_firma and p_obser, would still
            // compile but send each value to the wrong routine parameter. p_n_sec is declared
            // NUMBER(4) on the delegate, so the declared type holds at most four digits, for
            // example 9999.
            try { invocador(p_transaccion, p_tipo_operacion, p_empgrupo_cod, p_emp_cod, p_n_sec, p_cfivalibro_cod, p_factutipo_cod, p_n_factura, p_f_factura, p_firma, p_obser); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.ASIGNAR_ENCADENAMIENTO_FACTURA", except); }
        }
        /// <summary>
        /// Grabar información obtenida de ASIGNAR_FAC_DETALLE
        /// </summary>
        /// <param name="p_transaccion">Transacción de base de datos usada para invocar a la base de datos.</param>
        public static void ASIGNAR_FAC_DETALLE_TBAI(IDbTransaction p_transaccion, string p_tipo_operacion,
                                                    string p_empgrupo_cod,
                                                    string p_emp_cod,
                                                    string p_cfivalibro_cod,
                                                    string p_factutipo_cod,
                                                    int? p_n_factura,
                                                    string p_tipo_factura,
                                                    string p_tipo_rectifi,
                                                    string p_clave_oper_iva,
                                                    string p_clave_id_pais,
                                                    string p_num_id_pais,
                                                    string p_varios_destinatarios,
                                                    string p_emitida_terceros,
                                                    string p_simplificada,
                                                    string p_sustitucion_simplificada,
                                                    string p_rectificativa,
                                                    DateTime? p_f_operacion,
                                                    string p_descripcion,
                                                    string p_tipo_desglose,
                                                    string p_desglose_oper,
                                                    string p_sujeta,
                                                    string p_firma,
                                                    string p_tbai,
                                                    string p_qr, 
                                                    Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            // Same pattern as the other wrappers: the invoker is created from the transaction's
            // connection and the optional configuration, and every error is rethrown as
            // DalrazoException tagged "TBAI_PKG.ASIGNAR_FAC_DETALLE_TBAI".
            IDbConnection cnn = p_transaccion.Connection;
            // Twenty-four values follow the transaction, and they match the twenty-four annotated
            // parameters of the delegate one for one. Adding a routine parameter means changing
            // the delegate type, this method's signature and the argument list below together, or
            // the positions drift apart.
            __ASIGNAR_FAC_DETALLE_TBAI_VVVVVNVVVVVVVVVVDVVVVVVV invocador;
            try { invocador = Llamadas.Funcion.Crear<__ASIGNAR_FAC_DETALLE_TBAI_VVVVVNVVVVVVVVVVDVVVVVVV>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.ASIGNAR_FAC_DETALLE_TBAI", except); }
            // Several inputs are declared with size 1 on the delegate: p_varios_destinatarios,
            // p_emitida_terceros, p_simplificada, p_sustitucion_simplificada, p_rectificativa,
            // p_tipo_desglose, p_desglose_oper and p_sujeta. p_descripcion is declared 250, p_tbai
            // 40 and p_qr 300, and this wrapper checks none of these lengths itself.
            try {
                // Values pass through unchanged. Nothing is trimmed, defaulted or replaced, so a
                // null string, a null p_n_factura or a null p_f_operacion reaches the invoker as
                // null.
                invocador(p_transaccion, p_tipo_operacion, p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura, p_tipo_factura, p_tipo_rectifi, p_clave_oper_iva, p_clave_id_pais,
                          p_num_id_pais, p_varios_destinatarios, p_emitida_terceros, p_simplificada, p_sustitucion_simplificada, p_rectificativa, p_f_operacion, p_descripcion, p_tipo_desglose, p_desglose_oper,
                          p_sujeta, p_firma, p_tbai, p_qr);
            }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.ASIGNAR_FAC_DETALLE_TBAI", except); }
        }
        /// <summary>
        /// Grabar estado de factura TBAI
        /// </summary>
        /// <param name="p_transaccion">Transacción de base de datos usada para invocar a la base de datos.</param>
        public static void ASIGNAR_FAC_ESTADO(IDbTransaction p_transaccion, string p_tipo_operacion,
                                              string p_empgrupo_cod,
                                              string p_emp_cod,
                                              string p_cfivalibro_cod,
                                              string p_factutipo_cod,
                                              int? p_n_factura,
                                              int? p_n_sec,
                                              DateTime? p_fecha,
                                              string p_situacion,
                                              string p_estado,
                                              string p_estado_registro,
                                              DateTime? p_f_recepcion,
                                              string p_codigo_error,
                                              string p_mensaje_error,
                                              string p_csv,
                                              string p_obser, 
                                              Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            // Two dates travel through this routine, p_fecha and p_f_recepcion, each a DateTime?
            // declared DATE on the delegate, so either can be passed as null from C#.
            IDbConnection cnn = p_transaccion.Connection;
            __ASIGNAR_FAC_ESTADO_VVVVVNNDVVVDVVVV invocador;
            // A new invoker is requested from Crear on every call. The class has no field in which
            // to keep one, so each status write goes through creation again before the routine
            // runs.
            try { invocador = Llamadas.Funcion.Crear<__ASIGNAR_FAC_ESTADO_VVVVVNNDVVVDVVVV>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.ASIGNAR_FAC_ESTADO", except); }
            try {
                // p_n_sec is declared NUMBER(8) here but NUMBER(4) in
                // ASIGNAR_ENCADENAMIENTO_FACTURA, so a sequence such as 12345 fits this routine's
                // declaration and not the other's. p_mensaje_error allows up to 4000 characters,
                // p_codigo_error 20, p_estado 4 and p_situacion a single character.
                invocador(p_transaccion, p_tipo_operacion, p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura, p_n_sec, p_fecha, p_situacion, p_estado, p_estado_registro, p_f_recepcion,
                          p_codigo_error, p_mensaje_error, p_csv, p_obser);
            }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.ASIGNAR_FAC_ESTADO", except); }
        }
        /// <summary>
        /// Grabar información de ASIGNAR_FAC_IVA
        /// </summary>
        /// <param name="p_transaccion">Transacción de base de datos usada para invocar a la base de datos.</param>
        public static void ASIGNAR_FAC_IVA_TBAI(IDbTransaction p_transaccion, string p_tipo_operacion,
                                                string p_empgrupo_cod,
                                                string p_emp_cod,
                                                string p_cfivalibro_cod,
                                                string p_factutipo_cod,
                                                int? p_n_factura,
                                                string p_cfivatimpu_cod,
                                                string p_cfivatip_cod,
                                                string p_tipo_no_exenta,
                                                string p_causa_exencion,
                                                string p_causa_no_sujecion, 
                                                Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            // The routine returns nothing and has no out parameters, so the only signal a caller
            // gets back is the DalrazoException raised when creation or the call fails.
            IDbConnection cnn = p_transaccion.Connection;
            __ASIGNAR_FAC_IVA_TBAI_VVVVVNVVVVV invocador;
            try { invocador = Llamadas.Funcion.Crear<__ASIGNAR_FAC_IVA_TBAI_VVVVVNVVVVV>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.ASIGNAR_FAC_IVA_TBAI", except); }
            try {
                // p_cfivatimpu_cod is declared VARCHAR2(4), and p_cfivatip_cod and the three codes
                // after it are each VARCHAR2(2). DAME_TIPO_NO_EXENTA, DAME_CAUSA_EXENC and
                // DAME_CAUSA_NO_SUJETA in this class are declared to return up to 4000 characters,
                // so a value taken from them must still be at most two characters to fit here.
                invocador(p_transaccion, p_tipo_operacion, p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura, p_cfivatimpu_cod, p_cfivatip_cod, p_tipo_no_exenta, p_causa_exencion,
                          p_causa_no_sujecion);
            }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.ASIGNAR_FAC_IVA_TBAI", except); }
        }
        /// <summary>
        /// Asigna en emp_fac la firma de la factura anulada por encadenamiento 'alt'
        /// </summary>
        /// <param name="p_transaccion">Transacción de base de datos usada para invocar a la base de datos.</param>
        /// <param name="p_empgrupo_cod">Código de la empresa de grupo</param>
        /// <param name="p_emp_cod">Código de la empresa</param>
        /// <param name="p_cfivalibro_cod">Libro de la serie de la factura</param>
        /// <param name="p_factutipo_cod">Tipo de la serie de la factura</param>
        /// <param name="p_n_factura">Número de la factura</param>
        /// <param name="p_firma_anula">Firma anulada</param>
        public static void ASIGNAR_F_FIRMA_ANULA(IDbTransaction p_transaccion,
                                                 string p_empgrupo_cod,
                                                 string p_emp_cod,
                                                 string p_cfivalibro_cod,
                                                 string p_factutipo_cod,
                                                 int? p_n_factura,
                                                 string p_firma_anula, 
                                                 Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            // Unlike the other ASIGNAR wrappers, this one takes no p_tipo_operacion. The invoice
            // is identified only by group, company, book, series type and number, followed by the
            // signature.
            IDbConnection cnn = p_transaccion.Connection;
            __ASIGNAR_F_FIRMA_ANULA_VVVVNV invocador;
            try { invocador = Llamadas.Funcion.Crear<__ASIGNAR_F_FIRMA_ANULA_VVVVNV>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.ASIGNAR_F_FIRMA_ANULA", except); }
            // p_firma_anula is declared VARCHAR2(100), the same size as p_firma in
            // ASIGNAR_ENCADENAMIENTO_FACTURA and the out p_firma of ENCADENAMIENTO_FAC_ANT, so a
            // signature read from one fits the others unchanged. The call and its catch share one
            // line but work the same way as the two-line form elsewhere.
            try { invocador(p_transaccion, p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura, p_firma_anula); } catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.ASIGNAR_F_FIRMA_ANULA", except); }
        }
        /// <summary>
        /// Asignar información del documento asociado a la factura
        /// </summary>
        /// <param name="p_transaccion">Transacción de base de datos usada para invocar a la base de datos.</param>
        public static void ASIGNAR_GRAFDOC_FACTURA(IDbTransaction p_transaccion, string p_tipo_operacion,
                                                   string p_empgrupo_cod,
                                                   string p_emp_cod,
                                                   string p_cfivalibro_cod,
                                                   string p_factutipo_cod,
                                                   int? p_n_factura,
                                                   string p_cod_descr,
                                                   string p_path_fic,
                                                   string p_obser, 
                                                   Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            // p_path_fic is declared up to 400 characters and is forwarded as given. This code
            // neither checks that the path exists nor changes its form.
            IDbConnection cnn = p_transaccion.Connection;
            __ASIGNAR_GRAFDOC_FACTURA_VVVVVNVVV invocador;
            try { invocador = Llamadas.Funcion.Crear<__ASIGNAR_GRAFDOC_FACTURA_VVVVVNVVV>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.ASIGNAR_GRAFDOC_FACTURA", except); }
            // p_cod_descr allows 20 characters and p_obser 1000, the same observation size used by
            // ASIGNAR_ENCADENAMIENTO_FACTURA and ASIGNAR_FAC_ESTADO.
            try { invocador(p_transaccion, p_tipo_operacion, p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura, p_cod_descr, p_path_fic, p_obser); } catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.ASIGNAR_GRAFDOC_FACTURA", except); }
        }
        /// <summary>
        /// Fetch de un IEnumerable de CERTIFICADOS_NO_WEB
        /// </summary>
        /// <returns>Registros del SPROC</returns>
        public static System.Collections.Generic.IEnumerable<ICERTIFICADOS_NO_WEB> CERTIFICADOS_NO_WEB(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_tipo, 
                                                                                                         Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            IDbConnection cnn = p_transaccion.Connection;
            // The row type is the nested interface ICERTIFICADOS_NO_WEB. This class defines no
            // implementation of it, so the concrete row objects are whatever the invoker yields.
            __CERTIFICADOS_NO_WEB_VVV invocador;
            // Declared outside the try so that the value assigned inside it is still in scope at
            // the return. Because the catch always throws, the compiler treats it as assigned at
            // that point.
            System.Collections.Generic.IEnumerable<ICERTIFICADOS_NO_WEB> rdr;
            try { invocador = Llamadas.Funcion.Crear<__CERTIFICADOS_NO_WEB_VVV>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.CERTIFICADOS_NO_WEB", except); }
            // Exceptions are caught only while the invoker is called. If reading the rows is
            // deferred, errors raised during enumeration are not wrapped as DalrazoException.
            try { rdr = invocador(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tipo); } catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.CERTIFICADOS_NO_WEB", except); }
            // The sequence is handed back exactly as the invoker produced it, with no buffering or
            // counting here. An empty result stays whatever empty sequence the invoker gives; this
            // method does not turn it into null or an exception.
            return rdr;
        }
        /// <summary>
        /// Fetch de un CERTIFICADOS_NO_WEB
        /// </summary>
        public  interface ICERTIFICADOS_NO_WEB {
            /// <summary>
            /// ORDEN is a nullable decimal, so a row without an order value can come through as
            /// null, and any caller sorting by it has to decide where such rows go.
            /// </summary>
            decimal? ORDEN { get; }
            /// <summary>
            /// CERTIFICADO has only a getter, like every property of the row interfaces here, so
            /// rows are read through this type and never modified through it.
            /// </summary>
            string CERTIFICADO { get; }
        }
        /// <summary>
        /// Llamar a controlar envío de factura al TIKETBAI
        /// </summary>
        /// <param name="p_transaccion">Transacción de base de datos usada para invocar a la base de datos.</param>
        public static string CONTROL_ENVIO_FAC(IDbTransaction p_transaccion,
                                               string p_empgrupo_cod,
                                               string p_emp_cod,
                                               string p_cfivalibro_cod,
                                               string p_factutipo_cod,
                                               int? p_n_factura,
                                               string p_hacienda,
                                               string p_modo, 
                                               Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            // The routine's string result is the only outcome of the call. This wrapper neither
            // tests it nor translates it, so its meaning is left entirely to the caller.
            IDbConnection cnn = p_transaccion.Connection;
            __CONTROL_ENVIO_FAC_VVVVNVV invocador;
            string rdr;
            try { invocador = Llamadas.Funcion.Crear<__CONTROL_ENVIO_FAC_VVVVNVV>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.CONTROL_ENVIO_FAC", except); }
            // p_hacienda is declared VARCHAR2(4) and p_modo VARCHAR2(4000), and the result is
            // declared up to 4000 characters. The seven inputs after the transaction pass
            // unchanged in delegate order.
            try { rdr = invocador(p_transaccion, p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura, p_hacienda, p_modo); } catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.CONTROL_ENVIO_FAC", except); }
            // No default replaces a null result here, so callers comparing it with a literal
            // should allow for null.
            return rdr;
        }
        /// <summary>
        /// Importe que resulte de la suma de todos los î_basmonemp de ia_iv (es decir, de todo los importes de IVA de líneas que pasen por la factura) correspondientes al código de impuesto (cfivatip_cod) 'condiciones especiales'
        /// </summary>
        /// <param name="p_transaccion">Transacción de base de datos usada para invocar a la base de datos.</param>
        public static decimal? DAME_BASEIMP_ACOSTE(IDbTransaction p_transaccion,
                                                   string p_empgrupo_cod,
                                                   string p_emp_cod,
                                                   string p_cfivalibro_cod,
                                                   string p_factutipo_cod,
                                                   int? p_n_factura, 
                                                   Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            IDbConnection cnn = p_transaccion.Connection;
            __DAME_BASEIMP_ACOSTE_VVVVN invocador;
            decimal? rdr;
            try { invocador = Llamadas.Funcion.Crear<__DAME_BASEIMP_ACOSTE_VVVVN>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_BASEIMP_ACOSTE", except); }
            // Only the five invoice-key values are sent: group, company, book, series type and
            // number, declared VARCHAR2(4), VARCHAR2(4), VARCHAR2(2), VARCHAR2(6) and NUMBER(8).
            // Most routines in this class open with this same key in the same order, so a key kept
            // as one tuple can feed all of them.
            try { rdr = invocador(p_transaccion, p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura); } catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_BASEIMP_ACOSTE", except); }
            // The return is declared NUMBER without precision or scale, so the decimal? carries
            // whatever scale the routine gives. The wrapper does no rounding, and a caller needing
            // two decimals must round the value itself.
            return rdr;
        }
        /// <summary>
        /// Devuelve la causa de exención
        /// </summary>
        /// <param name="p_transaccion">Transacción de base de datos usada para invocar a la base de datos.</param>
        public static string DAME_CAUSA_EXENC(IDbTransaction p_transaccion,
                                              string p_empgrupo_cod,
                                              string p_emp_cod,
                                              string p_cfivalibro_cod,
                                              string p_factutipo_cod,
                                              int? p_n_factura,
                                              string p_cfivatimpu_cod,
                                              string p_cfivatip_cod,
                                              string p_cfivaclase_cod, 
                                              Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            IDbConnection cnn = p_transaccion.Connection;
            __DAME_CAUSA_EXENC_VVVVNVVV invocador;
            string rdr;
            try { invocador = Llamadas.Funcion.Crear<__DAME_CAUSA_EXENC_VVVVNVVV>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_CAUSA_EXENC", except); }
            // Takes the invoice key plus p_cfivatimpu_cod (VARCHAR2(4)), p_cfivatip_cod and
            // p_cfivaclase_cod (VARCHAR2(2) each). DAME_CAUSA_NO_SUJETA and DAME_TIPO_NO_EXENTA
            // take exactly these eight inputs in this order, so one set of values can feed all
            // three.
            try { rdr = invocador(p_transaccion, p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura, p_cfivatimpu_cod, p_cfivatip_cod, p_cfivaclase_cod); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_CAUSA_EXENC", except); }
            // A null or empty result is passed on unchanged, and the wrapper draws no distinction
            // between the two.
            return rdr;
        }
        /// <summary>
        /// Devuelve la causa de no sujección
        /// </summary>
        /// <param name="p_transaccion">Transacción de base de datos usada para invocar a la base de datos.</param>
        public static string DAME_CAUSA_NO_SUJETA(IDbTransaction p_transaccion,
                                                  string p_empgrupo_cod,
                                                  string p_emp_cod,
                                                  string p_cfivalibro_cod,
                                                  string p_factutipo_cod,
                                                  int? p_n_factura,
                                                  string p_cfivatimpu_cod,
                                                  string p_cfivatip_cod,
                                                  string p_cfivaclase_cod, 
                                                  Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            IDbConnection cnn = p_transaccion.Connection;
            __DAME_CAUSA_NO_SUJETA_VVVVNVVV invocador;
            string rdr;
            try { invocador = Llamadas.Funcion.Crear<__DAME_CAUSA_NO_SUJETA_VVVVNVVV>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_CAUSA_NO_SUJETA", except); }
            // The signature is identical to DAME_CAUSA_EXENC, and only the routine name differs,
            // both in the delegate's NombreAttribute and in the exception text. When one wrapper
            // is copied to make another, both names must change or errors get labelled with the
            // wrong routine.
            try { rdr = invocador(p_transaccion, p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura, p_cfivatimpu_cod, p_cfivatip_cod, p_cfivaclase_cod); } catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_CAUSA_NO_SUJETA", except); }
            return rdr;
        }
        /// <summary>
        /// Devuelve el cfivatimpu_cod de la tabla ia_tip_re para el código cfivatip_cod pasado como parámetro, si cfivatip_cod empieza por 11 se trata del impuesto de venta revisado
        /// </summary>
        /// <param name="p_transaccion">Transacción de base de datos usada para invocar a la base de datos.</param>
        public static string DAME_CFIVATIMPU_RECARGO(IDbTransaction p_transaccion,
                                                     string p_empgrupo_cod,
                                                     string p_emp_cod,
                                                     string p_cfivalibro_cod,
                                                     string p_factutipo_cod,
                                                     int? p_n_factura,
                                                     string p_cfivatimpu_cod,
                                                     string p_cfivatip_cod, 
                                                     Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            IDbConnection cnn = p_transaccion.Connection;
            __DAME_CFIVATIMPU_RECARGO_VVVVNVV invocador;
            string rdr;
            try { invocador = Llamadas.Funcion.Crear<__DAME_CFIVATIMPU_RECARGO_VVVVNVV>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_CFIVATIMPU_RECARGO", except); }
            // The wrapper does no test on the content of p_cfivatip_cod. Any rule depending on its
            // value is applied by the routine, and this method only forwards the seven inputs.
            try { rdr = invocador(p_transaccion, p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura, p_cfivatimpu_cod, p_cfivatip_cod); } catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_CFIVATIMPU_RECARGO", except); }
            // The result is declared VARCHAR2(4000), although p_cfivatimpu_cod parameters
            // throughout this class are VARCHAR2(4). Passing this result on to such a parameter
            // works only if it is four characters or fewer.
            return rdr;
        }
        /// <summary>
        /// Devuelve el cfivatip_cod de la tabla ia_tip_re para el código cfivatip_cod pasado como parámetro
        /// </summary>
        /// <param name="p_transaccion">Transacción de base de datos usada para invocar a la base de datos.</param>
        public static string DAME_CFIVATIP_RECARGO(IDbTransaction p_transaccion,
                                                   string p_empgrupo_cod,
                                                   string p_emp_cod,
                                                   string p_cfivalibro_cod,
                                                   string p_factutipo_cod,
                                                   int? p_n_factura,
                                                   string p_cfivatimpu_cod,
                                                   string p_cfivatip_cod, 
                                                   Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            IDbConnection cnn = p_transaccion.Connection;
            __DAME_CFIVATIP_RECARGO_VVVVNVV invocador;
            string rdr;
            try { invocador = Llamadas.Funcion.Crear<__DAME_CFIVATIP_RECARGO_VVVVNVV>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_CFIVATIP_RECARGO", except); }
            // DAME_CFIVATIMPU_RECARGO, DAME_CFIVATIP_RECARGO, DAME_CUOTA_RECARGO and
            // DAME_PJ_RECARGO all share this exact seven-value input list. Each call still creates
            // its own invoker and makes its own round trip, so fetching all four values costs four
            // calls.
            try { rdr = invocador(p_transaccion, p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura, p_cfivatimpu_cod, p_cfivatip_cod); } catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_CFIVATIP_RECARGO", except); }
            // A result from here fits a p_cfivatip_cod parameter only if it is at most two
            // characters, the size declared for that code on every delegate in this class.
            return rdr;
        }
        /// <summary>
        /// Devuelve el código del país
        /// </summary>
        /// <param name="p_transaccion">Transacción de base de datos usada para invocar a la base de datos.</param>
        public static string DAME_CLAVE_ID_PAIS(IDbTransaction p_transaccion,
                                                string p_empgrupo_cod,
                                                string p_emp_cod,
                                                string p_cfivalibro_cod,
                                                string p_factutipo_cod,
                                                int? p_n_factura,
                                                string p_cfivaclase_cod,
                                                string p_iso_cod, 
                                                Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            IDbConnection cnn = p_transaccion.Connection;
            __DAME_CLAVE_ID_PAIS_VVVVNVV invocador;
            string rdr;
            try { invocador = Llamadas.Funcion.Crear<__DAME_CLAVE_ID_PAIS_VVVVNVV>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_CLAVE_ID_PAIS", except); }
            // p_cfivaclase_cod and p_iso_cod are both declared VARCHAR2(2). DAME_TIPO_DESGLOSE
            // takes the same seven values after the transaction in the same order.
            try { rdr = invocador(p_transaccion, p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura, p_cfivaclase_cod, p_iso_cod); } catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_CLAVE_ID_PAIS", except); }
            // ASIGNAR_FAC_DETALLE_TBAI declares p_clave_id_pais as VARCHAR2(2), while this result
            // is declared up to 4000 characters, so only a two-character result fits there.
            return rdr;
        }
        /// <summary>
        /// Devuelve la clave de operación sujeta a IVA
        /// </summary>
        /// <param name="p_transaccion">Transacción de base de datos usada para invocar a la base de datos.</param>
        public static string DAME_CLAVE_OPER_IVA(IDbTransaction p_transaccion,
                                                 string p_empgrupo_cod,
                                                 string p_emp_cod,
                                                 string p_cfivalibro_cod,
                                                 string p_factutipo_cod,
                                                 int? p_n_factura,
                                                 string p_cfivaclase_cod, 
                                                 Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            IDbConnection cnn = p_transaccion.Connection;
            __DAME_CLAVE_OPER_IVA_VVVVNV invocador;
            string rdr;
            try { invocador = Llamadas.Funcion.Crear<__DAME_CLAVE_OPER_IVA_VVVVNV>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_CLAVE_OPER_IVA", except); }
            // The invoice key plus p_cfivaclase_cod forms the whole input. DAME_DESCRIPCION,
            // DAME_EMITIDA_TERCEROS, DAME_TIPO_FACTURA, DAME_TIPO_RECTIFI, VARIOS_DESTINATARIOS_SN
            // and four of the FACT_..._SN checks take this same six-value list.
            try { rdr = invocador(p_transaccion, p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura, p_cfivaclase_cod); } catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_CLAVE_OPER_IVA", except); }
            // The matching input p_clave_oper_iva on ASIGNAR_FAC_DETALLE_TBAI and the out
            // p_clave_iva_operac of DETALLE_FACTURA are both VARCHAR2(2), narrower than this
            // result's declared 4000.
            return rdr;
        }
        /// <summary>
        /// Devuelve la cuota de recargo de un impuesto de ia_iv
        /// </summary>
        /// <param name="p_transaccion">Transacción de base de datos usada para invocar a la base de datos.</param>
        public static decimal? DAME_CUOTA_RECARGO(IDbTransaction p_transaccion,
                                                  string p_empgrupo_cod,
                                                  string p_emp_cod,
                                                  string p_cfivalibro_cod,
                                                  string p_factutipo_cod,
                                                  int? p_n_factura,
                                                  string p_cfivatimpu_cod,
                                                  string p_cfivatip_cod, 
                                                  Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            IDbConnection cnn = p_transaccion.Connection;
            __DAME_CUOTA_RECARGO_VVVVNVV invocador;
            decimal? rdr;
            try { invocador = Llamadas.Funcion.Crear<__DAME_CUOTA_RECARGO_VVVVNVV>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_CUOTA_RECARGO", except); }
            // The seven inputs are the invoice key, p_cfivatimpu_cod and p_cfivatip_cod, in that
            // order, with no amount passed in; the value comes entirely from the routine.
            try { rdr = invocador(p_transaccion, p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura, p_cfivatimpu_cod, p_cfivatip_cod); } catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_CUOTA_RECARGO", except); }
            // Returned as decimal? with no rounding and no null replacement, so a null result
            // stays null rather than becoming zero. With C#'s lifted operators, 12.50m plus a null
            // decimal? gives null, so sums over several calls must handle null first.
            return rdr;
        }
        /// <summary>
        /// Descripción de la concatenación de los conceptos de los servicios que forman la factura (desgloses)
        /// </summary>
        /// <param name="p_transaccion">Transacción de base de datos usada para invocar a la base de datos.</param>
        public static string DAME_DESCRIPCION(IDbTransaction p_transaccion,
                                              string p_empgrupo_cod,
                                              string p_emp_cod,
                                              string p_cfivalibro_cod,
                                              string p_factutipo_cod,
                                              int? p_n_factura,
                                              string p_cfivaclase_cod, 
                                              Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            IDbConnection cnn = p_transaccion.Connection;
            __DAME_DESCRIPCION_VVVVNV invocador;
            string rdr;
            try { invocador = Llamadas.Funcion.Crear<__DAME_DESCRIPCION_VVVVNV>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_DESCRIPCION", except); }
            // The return is declared up to 4000 characters, while p_descripcion on
            // ASIGNAR_FAC_DETALLE_TBAI and the out p_descripcion of DETALLE_FACTURA are declared
            // 250.
            try { rdr = invocador(p_transaccion, p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura, p_cfivaclase_cod); } catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_DESCRIPCION", except); }
            // A caller storing this text through ASIGNAR_FAC_DETALLE_TBAI must shorten it first. A
            // 300-character result, for example, is 50 characters over that parameter's declared
            // size.
            return rdr;
        }
        /// <param name="p_transaccion">Transacción de base de datos usada para invocar a la base de datos.</param>
        public static string DAME_DESGLOSE_OPER(IDbTransaction p_transaccion,
                                                string p_empgrupo_cod,
                                                string p_emp_cod,
                                                string p_cfivalibro_cod,
                                                string p_factutipo_cod,
                                                int? p_n_factura,
                                                string p_cfivaclase_cod,
                                                string p_tipo_desglose,
                                                string p_iso_cod, 
                                                Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            IDbConnection cnn = p_transaccion.Connection;
            __DAME_DESGLOSE_OPER_VVVVNVVV invocador;
            string rdr;
            try { invocador = Llamadas.Funcion.Crear<__DAME_DESGLOSE_OPER_VVVVNVVV>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_DESGLOSE_OPER", except); }
            // p_tipo_desglose, declared VARCHAR2(1), sits between p_cfivaclase_cod and p_iso_cod.
            // A value obtained from DAME_TIPO_DESGLOSE can be passed here only if it is a single
            // character.
            try { rdr = invocador(p_transaccion, p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura, p_cfivaclase_cod, p_tipo_desglose, p_iso_cod); } catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_DESGLOSE_OPER", except); }
            // ASIGNAR_FAC_DETALLE_TBAI declares p_desglose_oper as VARCHAR2(1), so only a
            // single-character result from here fits that parameter.
            return rdr;
        }
        /// <summary>
        /// Devolver datos facturas rectificadas
        /// </summary>
        /// <param name="p_transaccion">Transacción de base de datos usada para invocar a la base de datos.</param>
        public static string DAME_DETALLE_FACT_RECTIFICADAS(IDbTransaction p_transaccion,
                                                            string p_empgrupo_cod,
                                                            string p_emp_cod,
                                                            string p_cfivalibro_cod,
                                                            string p_factutipo_cod,
                                                            int? p_n_factura,
                                                            string p_proceso, 
                                                            Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            IDbConnection cnn = p_transaccion.Connection;
            __DAME_DETALLE_FACT_RECTIFICADAS_VVVVNV invocador;
            string rdr;
            try { invocador = Llamadas.Funcion.Crear<__DAME_DETALLE_FACT_RECTIFICADAS_VVVVNV>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_DETALLE_FACT_RECTIFICADAS", except); }
            // p_proceso is declared VARCHAR2(80). The fetch method DETALLE_FACT_RECTIFICADAS takes
            // identical inputs but returns rows of IDETALLE_FACT_RECTIFICADAS instead of one
            // string.
            try { rdr = invocador(p_transaccion, p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura, p_proceso); } catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_DETALLE_FACT_RECTIFICADAS", except); }
            // The string is returned exactly as received. Any structure inside it, if the routine
            // packs several invoices into it, has to be parsed by the caller.
            return rdr;
        }
        /// <param name="p_transaccion">Transacción de base de datos usada para invocar a la base de datos.</param>
        public static string DAME_EMITIDA_TERCEROS(IDbTransaction p_transaccion,
                                                   string p_empgrupo_cod,
                                                   string p_emp_cod,
                                                   string p_cfivalibro_cod,
                                                   string p_factutipo_cod,
                                                   int? p_n_factura,
                                                   string p_cfivaclase_cod, 
                                                   Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            IDbConnection cnn = p_transaccion.Connection;
            __DAME_EMITIDA_TERCEROS_VVVVNV invocador;
            string rdr;
            try { invocador = Llamadas.Funcion.Crear<__DAME_EMITIDA_TERCEROS_VVVVNV>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_EMITIDA_TERCEROS", except); }
            // The result is declared up to 4000 characters, while the matching p_emitida_terceros
            // input of ASIGNAR_FAC_DETALLE_TBAI and the out of DETALLE_FACTURA are each one
            // character.
            try { rdr = invocador(p_transaccion, p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura, p_cfivaclase_cod); } catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_EMITIDA_TERCEROS", except); }
            return rdr;
        }
        /// <summary>
        /// Dada una factura rectificativa incluida en una rectificada extrae de la misma los datos de la factura rectificada asociada
        /// </summary>
        /// <param name="p_transaccion">Transacción de base de datos usada para invocar a la base de datos.</param>
        public static void DAME_FACT_RECTIFICADA_OBSER(IDbTransaction p_transaccion,
                                                       string p_empgrupo_cod,
                                                       string p_emp_cod,
                                                       string p_cfivalibro_cod,
                                                       string p_factutipo_cod,
                                                       int? p_n_factura,
                                                       string p_obser,
                                                       out string p_cfivalibro_r,
                                                       out string p_factutipo_cod_r,
                                                       out int? p_n_factura_r, 
                                                       Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            IDbConnection cnn = p_transaccion.Connection;
            // With out parameters and no return value, the caller reads results only from
            // p_cfivalibro_r, p_factutipo_cod_r and p_n_factura_r.
            __DAME_FACT_RECTIFICADA_OBSER_VVVVNVoVoVoN invocador;
            try { invocador = Llamadas.Funcion.Crear<__DAME_FACT_RECTIFICADA_OBSER_VVVVNVoVoVoN>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_FACT_RECTIFICADA_OBSER", except); }
            // The out arguments are assigned by the invoker call, and if that call throws the
            // catch rethrows. That satisfies the compiler's rule that out parameters be assigned
            // on every normal return, without default values. p_obser is declared VARCHAR2(1000),
            // and the outputs are VARCHAR2(2), VARCHAR2(6) and NUMBER(8), the same sizes as the
            // book, series type and number inputs, so they can be passed straight back as another
            // invoice key.
            try { invocador(p_transaccion, p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura, p_obser, out p_cfivalibro_r, out p_factutipo_cod_r, out p_n_factura_r); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_FACT_RECTIFICADA_OBSER", except); }
        }
        /// <param name="p_transaccion">Transacción de base de datos usada para invocar a la base de datos.</param>
        public static string DAME_F_FIRMA(IDbTransaction p_transaccion,
                                          string p_tipo,
                                          string p_empgrupo_cod,
                                          string p_emp_cod,
                                          string p_cfivalibro_cod,
                                          string p_factutipo_cod,
                                          int? p_n_factura, 
                                          Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            IDbConnection cnn = p_transaccion.Connection;
            __DAME_F_FIRMA_VVVVVN invocador;
            string rdr;
            try { invocador = Llamadas.Funcion.Crear<__DAME_F_FIRMA_VVVVVN>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_F_FIRMA", except); }
            // p_tipo, declared VARCHAR2(4000), comes before the group code, while the other DAME_
            // wrappers start with the group code. A call copied from one of them must be
            // reordered.
            try { rdr = invocador(p_transaccion, p_tipo, p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura); } catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_F_FIRMA", except); }
            // The result is declared up to 4000 characters, though the signature inputs of the
            // ASIGNAR routines take at most 100.
            return rdr;
        }
        /// <summary>
        /// Devuelve la fecha de operación. Dada la fecha de expedición y la fecha de entrega de cada línea, éste es el menor de todas las fechas
        /// </summary>
        /// <param name="p_transaccion">Transacción de base de datos usada para invocar a la base de datos.</param>
        public static DateTime? DAME_F_OPERACION(IDbTransaction p_transaccion,
                                                 string p_empgrupo_cod,
                                                 string p_emp_cod,
                                                 string p_cfivalibro_cod,
                                                 string p_factutipo_cod,
                                                 int? p_n_factura,
                                                 DateTime? p_f_expedicion, 
                                                 Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            IDbConnection cnn = p_transaccion.Connection;
            __DAME_F_OPERACION_VVVVND invocador;
            DateTime? rdr;
            try { invocador = Llamadas.Funcion.Crear<__DAME_F_OPERACION_VVVVND>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_F_OPERACION", except); }
            // The wrapper does no date arithmetic and no time-zone conversion. It passes
            // p_f_expedicion as received and returns the routine's DateTime? unchanged.
            try { rdr = invocador(p_transaccion, p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura, p_f_expedicion); } catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_F_OPERACION", except); }
            // A null result means the routine produced no date value, and it is returned as null
            // rather than replaced by p_f_expedicion or any other default.
            return rdr;
        }
        /// <summary>
        /// Devuelve la cantidad del albaranc correspondiente a los parámetros de entrada una vez aplicado el descuento de línea
        /// </summary>
        /// <param name="p_transaccion">Transacción de base de datos usada para invocar a la base de datos.</param>
        public static decimal? DAME_GGALBDTOC_LINEA(IDbTransaction p_transaccion,
                                                    string p_empgrupo_cod,
                                                    string p_emp_cod,
                                                    string p_tip_vc,
                                                    string p_ggalbtip_cod,
                                                    int? p_n_albaran,
                                                    string p_n_lin,
                                                    decimal? p_i_netoext,
                                                    decimal? p_i_netoemp,
                                                    decimal? p_i_linext,
                                                    decimal? p_i_linemp,
                                                    string p_importe_ext_emp,
                                                    int? p_n_decim,
                                                    string p_aplitotal_snt,
                                                    string p_mostrar_traza_sn,
                                                    string p_tipo_dto_rec, 
                                                    Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            IDbConnection cnn = p_transaccion.Connection;
            __DAME_GGALBDTOC_LINEA_VVVVNVNNNNVNVVV invocador;
            decimal? rdr;
            try { invocador = Llamadas.Funcion.Crear<__DAME_GGALBDTOC_LINEA_VVVVNVNNNNVNVVV>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_GGALBDTOC_LINEA", except); }
            try {
                // This routine is keyed by p_tip_vc, p_ggalbtip_cod, p_n_albaran and p_n_lin
                // instead of the invoice book, series and number. The four amounts are declared
                // NUMBER(14,2), which holds up to twelve integer digits and two decimals, for
                // example 123456789012.34, and p_n_decim is NUMBER(1), a single digit.
                rdr = invocador(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggalbtip_cod, p_n_albaran, p_n_lin, p_i_netoext, p_i_netoemp, p_i_linext, p_i_linemp, p_importe_ext_emp, p_n_decim, p_aplitotal_snt,
                                p_mostrar_traza_sn, p_tipo_dto_rec);
            }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_GGALBDTOC_LINEA", except); }
            // The result is declared NUMBER with no scale, unlike the NUMBER(14,2) inputs, so it
            // may carry more decimals than the amounts passed in.
            return rdr;
        }
        /// <summary>
        /// Devuelve el I_BASMONEMP correspondiente al IVA de cfivatimpu_cod, cfivatip_cod
        /// </summary>
        /// <param name="p_transaccion">Transacción de base de datos usada para invocar a la base de datos.</param>
        public static decimal? DAME_I_BASMONEMP(IDbTransaction p_transaccion,
                                                string p_empgrupo_cod,
                                                string p_emp_cod,
                                                string p_cfivalibro_cod,
                                                string p_factutipo_cod,
                                                int? p_n_factura,
                                                string p_cfivatimpu_cod,
                                                string p_cfivatip_cod,
                                                decimal? p_i_basmonemp, 
                                                Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            IDbConnection cnn = p_transaccion.Connection;
            __DAME_I_BASMONEMP_VVVVNVVN invocador;
            decimal? rdr;
            try { invocador = Llamadas.Funcion.Crear<__DAME_I_BASMONEMP_VVVVNVVN>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_I_BASMONEMP", except); }
            // p_i_basmonemp is an input here, declared NUMBER(14,2). It is neither ref nor out, so
            // the caller's variable is never changed, and the routine's value arrives only as the
            // return.
            try { rdr = invocador(p_transaccion, p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura, p_cfivatimpu_cod, p_cfivatip_cod, p_i_basmonemp); } catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_I_BASMONEMP", except); }
            return rdr;
        }
        /// <summary>
        /// Devuelve el I_IVAMONEMP correspondiente al IVA de cfivatimpu_cod, cfivatip_cod
        /// </summary>
        /// <param name="p_transaccion">Transacción de base de datos usada para invocar a la base de datos.</param>
        public static decimal? DAME_I_IVAMONEMP(IDbTransaction p_transaccion,
                                                string p_empgrupo_cod,
                                                string p_emp_cod,
                                                string p_cfivalibro_cod,
                                                string p_factutipo_cod,
                                                int? p_n_factura,
                                                string p_cfivatimpu_cod,
                                                string p_cfivatip_cod,
                                                decimal? p_i_ivamonemp, 
                                                Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            IDbConnection cnn = p_transaccion.Connection;
            __DAME_I_IVAMONEMP_VVVVNVVN invocador;
            decimal? rdr;
            try { invocador = Llamadas.Funcion.Crear<__DAME_I_IVAMONEMP_VVVVNVVN>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_I_IVAMONEMP", except); }
            // Mirrors DAME_I_BASMONEMP with p_i_ivamonemp in the last position. Both take the
            // invoice key, the two codes and one NUMBER(14,2) amount, and both return a fresh
            // decimal? without touching the argument.
            try { rdr = invocador(p_transaccion, p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura, p_cfivatimpu_cod, p_cfivatip_cod, p_i_ivamonemp); } catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_I_IVAMONEMP", except); }
            return rdr;
        }
        /// <summary>
        /// Devuelve la suma de descuentos de línea y de cabecera aplicados a la línea del albaransc, la suma es en la moneda de la empresa del albaransc
        /// </summary>
        /// <param name="p_transaccion">Transacción de base de datos usada para invocar a la base de datos.</param>
        public static decimal? DAME_IMPORTE_DESCUENTOS(IDbTransaction p_transaccion,
                                                       string p_empgrupo_cod,
                                                       string p_emp_cod,
                                                       string p_tip_vc,
                                                       string p_ggalbtip_cod,
                                                       int? p_n_albaran,
                                                       string p_n_linea,
                                                       decimal? p_i_netoext,
                                                       decimal? p_i_netoemp,
                                                       DateTime? p_f_albaran,
                                                       string p_monedas_cod,
                                                       string p_monedas_emp,
                                                       string p_facturas_cfivalibro,
                                                       string p_facturas_factutipo,
                                                       int? p_n_factura, 
                                                       Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            IDbConnection cnn = p_transaccion.Connection;
            __DAME_IMPORTE_DESCUENTOS_VVVVNVNNDVVVVN invocador;
            decimal? rdr;
            try { invocador = Llamadas.Funcion.Crear<__DAME_IMPORTE_DESCUENTOS_VVVVNVNNDVVVVN>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_IMPORTE_DESCUENTOS", except); }
            try {
                // Both keys are mixed here: the line key from p_tip_vc to p_n_linea comes first,
                // and the invoice key comes last under the names p_facturas_cfivalibro,
                // p_facturas_factutipo and p_n_factura. The call is positional, so only the order
                // matters, not the difference between p_n_linea here and p_n_lin in neighbouring
                // routines.
                rdr = invocador(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggalbtip_cod, p_n_albaran, p_n_linea, p_i_netoext, p_i_netoemp, p_f_albaran, p_monedas_cod, p_monedas_emp, p_facturas_cfivalibro,
                                p_facturas_factutipo, p_n_factura);
            }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_IMPORTE_DESCUENTOS", except); }
            // The result is the routine's amount as a decimal? with no rounding. The two net
            // amounts passed in are not modified.
            return rdr;
        }
        /// <summary>
        /// Devuelve el I_LINEXT del albaransc (descontadas en contado, financiero y comision), p_TIP_VC='V' ventas, p_TIP_VC='C' compras
        /// </summary>
        /// <param name="p_transaccion">Transacción de base de datos usada para invocar a la base de datos.</param>
        public static decimal? DAME_IMPORTE_DTOS_LINEA(IDbTransaction p_transaccion,
                                                       string p_empgrupo_cod,
                                                       string p_emp_cod,
                                                       string p_tip_vc,
                                                       string p_ggalbtip_cod,
                                                       int? p_n_albaran,
                                                       string p_n_linea,
                                                       DateTime? p_f_albaran,
                                                       string p_monedas_cod,
                                                       string p_monedas_emp, 
                                                       Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            IDbConnection cnn = p_transaccion.Connection;
            __DAME_IMPORTE_DTOS_LINEA_VVVVNVDVV invocador;
            decimal? rdr;
            try { invocador = Llamadas.Funcion.Crear<__DAME_IMPORTE_DTOS_LINEA_VVVVNVDVV>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_IMPORTE_DTOS_LINEA", except); }
            // Nine inputs: the line key, p_f_albaran and the two currency codes, each declared
            // VARCHAR2(4). Unlike DAME_IMPORTE_DESCUENTOS it takes no net amounts and no invoice
            // key. p_tip_vc is declared one character, and the wrapper forwards any value,
            // including ones outside the two the summary lists, without checking.
            try { rdr = invocador(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggalbtip_cod, p_n_albaran, p_n_linea, p_f_albaran, p_monedas_cod, p_monedas_emp); } catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_IMPORTE_DTOS_LINEA", except); }
            return rdr;
        }
        /// <summary>
        /// Devuelve el importe del recargo que corresponde al importe del cfivatimpu_cod y del cfivatip_cod pasados como parámetro
        /// </summary>
        /// <param name="p_transaccion">Transacción de base de datos usada para invocar a la base de datos.</param>
        public static decimal? DAME_IMPORTE_IVA_RECARGO(IDbTransaction p_transaccion,
                                                        string p_empgrupo_cod,
                                                        string p_emp_cod,
                                                        string p_cfivalibro_cod,
                                                        string p_factutipo_cod,
                                                        int? p_n_factura,
                                                        string p_tip_vc,
                                                        string p_ggalbtip_cod,
                                                        int? p_n_albaran,
                                                        string p_n_lin,
                                                        decimal? p_importe_ext, 
                                                        Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            IDbConnection cnn = p_transaccion.Connection;
            __DAME_IMPORTE_IVA_RECARGO_VVVVNVVNVN invocador;
            decimal? rdr;
            try { invocador = Llamadas.Funcion.Crear<__DAME_IMPORTE_IVA_RECARGO_VVVVNVVNVN>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_IMPORTE_IVA_RECARGO", except); }
            // Takes the invoice key, then the line key, then p_importe_ext as NUMBER(14,2).
            // DAME_IMPORTE_TOTAL_RECARGO and DAME_IMPORTES_RECARGO take this same list, and
            // DAME_IMPORTES_RECARGO returns two amounts through out parameters instead of one
            // result.
            try { rdr = invocador(p_transaccion, p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura, p_tip_vc, p_ggalbtip_cod, p_n_albaran, p_n_lin, p_importe_ext); } catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_IMPORTE_IVA_RECARGO", except); }
            return rdr;
        }
        /// <summary>
        /// Devuelve el I_AVNOCOB de la línea del albaransc
        /// </summary>
        /// <param name="p_transaccion">Transacción de base de datos usada para invocar a la base de datos.</param>
        public static decimal? DAME_IMPORTE_LIN_ARRENDA(IDbTransaction p_transaccion,
                                                        string p_empgrupo_cod,
                                                        string p_emp_cod,
                                                        string p_tip_vc,
                                                        string p_ggalbtip_cod,
                                                        int? p_n_albaran,
                                                        string p_n_lin, 
                                                        Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            IDbConnection cnn = p_transaccion.Connection;
            __DAME_IMPORTE_LIN_ARRENDA_VVVVNV invocador;
            decimal? rdr;
            try { invocador = Llamadas.Funcion.Crear<__DAME_IMPORTE_LIN_ARRENDA_VVVVNV>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_IMPORTE_LIN_ARRENDA", except); }
            // Only the six-value line key is sent: group, company, p_tip_vc, p_ggalbtip_cod
            // (VARCHAR2(8)), p_n_albaran (NUMBER(8)) and p_n_lin (VARCHAR2(4)).
            // DAME_IMPORTE_LIN_IRPF takes the identical list.
            try { rdr = invocador(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggalbtip_cod, p_n_albaran, p_n_lin); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_IMPORTE_LIN_ARRENDA", except); }
            // A null is returned as null. Callers adding this to other line amounts must treat it
            // before arithmetic, since decimal? addition with null yields null.
            return rdr;
        }
        /// <summary>
        /// Importe de retención a cuenta del IRPF de las líneas
        /// </summary>
        /// <param name="p_transaccion">Transacción de base de datos usada para invocar a la base de datos.</param>
        public static decimal? DAME_IMPORTE_LIN_IRPF(IDbTransaction p_transaccion,
                                                     string p_empgrupo_cod,
                                                     string p_emp_cod,
                                                     string p_tip_vc,
                                                     string p_ggalbtip_cod,
                                                     int? p_n_albaran,
                                                     string p_n_lin, 
                                                     Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            IDbConnection cnn = p_transaccion.Connection;
            __DAME_IMPORTE_LIN_IRPF_VVVVNV invocador;
            decimal? rdr;
            try { invocador = Llamadas.Funcion.Crear<__DAME_IMPORTE_LIN_IRPF_VVVVNV>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_IMPORTE_LIN_IRPF", except); }
            // Same six inputs as DAME_IMPORTE_LIN_ARRENDA, and p_n_lin is text. A line passed as
            // "1" and one passed as "0001" are therefore different strings by the time they reach
            // the invoker.
            try { rdr = invocador(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggalbtip_cod, p_n_albaran, p_n_lin); } catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_IMPORTE_LIN_IRPF", except); }
            return rdr;
        }
        /// <summary>
        /// Importe de todos los recargos del albarança incluídos en la factura positivos y negativos
        /// </summary>
        /// <param name="p_transaccion">Transacción de base de datos usada para invocar a la base de datos.</param>
        public static decimal? DAME_IMPORTE_RECARGO(IDbTransaction p_transaccion,
                                                    string p_empgrupo_cod,
                                                    string p_emp_cod,
                                                    string p_tip_vc,
                                                    string p_ggalbtip_cod,
                                                    int? p_n_albaran,
                                                    DateTime? p_f_albaran,
                                                    string p_monedas_cod,
                                                    string p_monedas_emp, 
                                                    Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            IDbConnection cnn = p_transaccion.Connection;
            __DAME_IMPORTE_RECARGO_VVVVNDVV invocador;
            decimal? rdr;
            try { invocador = Llamadas.Funcion.Crear<__DAME_IMPORTE_RECARGO_VVVVNDVV>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_IMPORTE_RECARGO", except); }
            // The line key stops at p_n_albaran, with no line value, and then adds p_f_albaran
            // with the two currency codes, so the amount covers the whole p_n_albaran rather than
            // one line.
            try { rdr = invocador(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggalbtip_cod, p_n_albaran, p_f_albaran, p_monedas_cod, p_monedas_emp); } catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_IMPORTE_RECARGO", except); }
            return rdr;
        }
        /// <param name="p_transaccion">Transacción de base de datos usada para invocar a la base de datos.</param>
        public static void DAME_IMPORTES_RECARGO(IDbTransaction p_transaccion,
                                                 string p_empgrupo_cod,
                                                 string p_emp_cod,
                                                 string p_cfivalibro_cod,
                                                 string p_factutipo_cod,
                                                 int? p_n_factura,
                                                 string p_tip_vc,
                                                 string p_ggalbtip_cod,
                                                 int? p_n_albaran,
                                                 string p_n_lin,
                                                 decimal? p_importe_ext,
                                                 out decimal? p_importe_iva_emp,
                                                 out decimal? p_importe_tot_iva_emp, 
                                                 Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            IDbConnection cnn = p_transaccion.Connection;
            // Returns nothing directly. Both amounts come back through p_importe_iva_emp and
            // p_importe_tot_iva_emp, which the delegate declares NUMBER(14,2).
            __DAME_IMPORTES_RECARGO_VVVVNVVNVNoNoN invocador;
            try { invocador = Llamadas.Funcion.Crear<__DAME_IMPORTES_RECARGO_VVVVNVVNVNoNoN>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_IMPORTES_RECARGO", except); }
            // The two out variables are assigned only by the invoker. When it throws, the catch
            // rethrows, so no normal return leaves them unassigned and no placeholder values are
            // needed.
            try { invocador(p_transaccion, p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura, p_tip_vc, p_ggalbtip_cod, p_n_albaran, p_n_lin, p_importe_ext, out p_importe_iva_emp, out p_importe_tot_iva_emp); } catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_IMPORTES_RECARGO", except); }
        }
        /// <summary>
        /// Importe de la base imponible transformado a moneda de la empresa de la cabecera menos descuento de cabecera y menos descuento de linea transformado a moneda de la empresa de la cabecera
        /// </summary>
        /// <param name="p_transaccion">Transacción de base de datos usada para invocar a la base de datos.</param>
        public static decimal? DAME_IMPORTE_TOTAL_LIN_CON_IVA(IDbTransaction p_transaccion,
                                                              string p_empgrupo_cod,
                                                              string p_emp_cod,
                                                              string p_tip_vc,
                                                              string p_ggalbtip_cod,
                                                              int? p_n_albaran,
                                                              string p_n_lin,
                                                              decimal? p_i_netoext,
                                                              decimal? p_i_impu,
                                                              string p_moneda_emp,
                                                              int? p_n_decim_emp,
                                                              int? p_n_decpr_emp,
                                                              string p_incluir_dtocab_sn,
                                                              string p_incluir_impuestos_sn,
                                                              string p_moneda_doc,
                                                              int? p_n_decim_doc, 
                                                              Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            IDbConnection cnn = p_transaccion.Connection;
            __DAME_IMPORTE_TOTAL_LIN_CON_IVA_VVVVNVNNVNNVVVN invocador;
            decimal? rdr;
            try { invocador = Llamadas.Funcion.Crear<__DAME_IMPORTE_TOTAL_LIN_CON_IVA_VVVVNVNNVNNVVVN>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_IMPORTE_TOTAL_LIN_CON_IVA", except); }
            try {
                // p_n_decim_emp, p_n_decpr_emp and p_n_decim_doc are NUMBER(1) digit counts.
                // p_incluir_dtocab_sn and p_incluir_impuestos_sn are strings of up to 4000
                // characters, so the wrapper accepts any text for them, not only single-letter
                // flags. p_i_netoext and p_i_impu are NUMBER(14,2), and both currency codes are
                // VARCHAR2(4).
                rdr = invocador(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggalbtip_cod, p_n_albaran, p_n_lin, p_i_netoext, p_i_impu, p_moneda_emp, p_n_decim_emp, p_n_decpr_emp, p_incluir_dtocab_sn,
                                p_incluir_impuestos_sn, p_moneda_doc, p_n_decim_doc);
            }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_IMPORTE_TOTAL_LIN_CON_IVA", except); }
            // The result is declared NUMBER without scale, so whether it is rounded to
            // p_n_decim_emp or p_n_decim_doc places depends on the routine. Nothing here rounds
            // it.
            return rdr;
        }
        /// <summary>
        /// Importe total del sumatorio de los recargos del albarança incluídos en la factura positivos y negativos
        /// </summary>
        /// <param name="p_transaccion">Transacción de base de datos usada para invocar a la base de datos.</param>
        public static decimal? DAME_IMPORTE_TOTAL_RECARGO(IDbTransaction p_transaccion,
                                                          string p_empgrupo_cod,
                                                          string p_emp_cod,
                                                          string p_cfivalibro_cod,
                                                          string p_factutipo_cod,
                                                          int? p_n_factura,
                                                          string p_tip_vc,
                                                          string p_ggalbtip_cod,
                                                          int? p_n_albaran,
                                                          string p_n_lin,
                                                          decimal? p_importe_ext, 
                                                          Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            IDbConnection cnn = p_transaccion.Connection;
            __DAME_IMPORTE_TOTAL_RECARGO_VVVVNVVNVN invocador;
            decimal? rdr;
            try { invocador = Llamadas.Funcion.Crear<__DAME_IMPORTE_TOTAL_RECARGO_VVVVNVVNVN>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_IMPORTE_TOTAL_RECARGO", except); }
            // Same eleven inputs as DAME_IMPORTE_IVA_RECARGO. Only the routine name in the
            // delegate and in the error text tells the two apart, so copying between them must
            // change both.
            try { rdr = invocador(p_transaccion, p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura, p_tip_vc, p_ggalbtip_cod, p_n_albaran, p_n_lin, p_importe_ext); } catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_IMPORTE_TOTAL_RECARGO", except); }
            return rdr;
        }
        /// <summary>
        /// Devuelve el porcentaje de recargo del impuesto que corresponda al cfivatimpu_cod y del cfivatip_cod pasados como parámetro
        /// </summary>
        /// <param name="p_transaccion">Transacción de base de datos usada para invocar a la base de datos.</param>
        public static decimal? DAME_PJ_IVA(IDbTransaction p_transaccion,
                                           string p_empgrupo_cod,
                                           string p_emp_cod,
                                           string p_cfivalibro_cod,
                                           string p_factutipo_cod,
                                           int? p_n_factura,
                                           string p_cfivatimpu_cod,
                                           string p_cfivatip_cod,
                                           decimal? p_pj_iva, 
                                           Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            IDbConnection cnn = p_transaccion.Connection;
            __DAME_PJ_IVA_VVVVNVVN invocador;
            decimal? rdr;
            try { invocador = Llamadas.Funcion.Crear<__DAME_PJ_IVA_VVVVNVVN>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_PJ_IVA", except); }
            // p_pj_iva is declared NUMBER(8,5), which holds three integer digits and five
            // decimals: 21 or 5.25 fit, while 1000 needs four integer digits and exceeds the
            // declared type.
            try { rdr = invocador(p_transaccion, p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura, p_cfivatimpu_cod, p_cfivatip_cod, p_pj_iva); } catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_PJ_IVA", except); }
            // The returned percentage is declared NUMBER with no scale, so it can carry more
            // decimals than the five allowed for p_pj_iva on input.
            return rdr;
        }
        /// <summary>
        /// Devuelve el num rico del impuesto que aplica sobre la factura
        /// </summary>
        /// <param name="p_transaccion">Transacción de base de datos usada para invocar a la base de datos.</param>
        public static decimal? DAME_PJ_IVA_EQUIV(IDbTransaction p_transaccion,
                                                 string p_empgrupo_cod,
                                                 string p_emp_cod,
                                                 string p_cfivalibro_cod,
                                                 string p_factutipo_cod,
                                                 int? p_n_factura,
                                                 string p_cfivatimpu_req,
                                                 string p_cfivatip_req, 
                                                 Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            IDbConnection cnn = p_transaccion.Connection;
            __DAME_PJ_IVA_EQUIV_VVVVNVV invocador;
            decimal? rdr;
            try { invocador = Llamadas.Funcion.Crear<__DAME_PJ_IVA_EQUIV_VVVVNVV>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_PJ_IVA_EQUIV", except); }
            // The codes here are named p_cfivatimpu_req and p_cfivatip_req, but they are declared
            // like the usual pair, VARCHAR2(4) and VARCHAR2(2). Values used for p_cfivatimpu_cod
            // and p_cfivatip_cod elsewhere fit these positions.
            try { rdr = invocador(p_transaccion, p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura, p_cfivatimpu_req, p_cfivatip_req); } catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_PJ_IVA_EQUIV", except); }
            return rdr;
        }
        /// <summary>
        /// Devuelve el porcentaje de recargo del impuesto que corresponda al cfivatimpu_cod y del cfivatip_cod pasados como parámetro
        /// </summary>
        /// <param name="p_transaccion">Transacción de base de datos usada para invocar a la base de datos.</param>
        public static decimal? DAME_PJ_RECARGO(IDbTransaction p_transaccion,
                                               string p_empgrupo_cod,
                                               string p_emp_cod,
                                               string p_cfivalibro_cod,
                                               string p_factutipo_cod,
                                               int? p_n_factura,
                                               string p_cfivatimpu_cod,
                                               string p_cfivatip_cod, 
                                               Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            IDbConnection cnn = p_transaccion.Connection;
            __DAME_PJ_RECARGO_VVVVNVV invocador;
            decimal? rdr;
            try { invocador = Llamadas.Funcion.Crear<__DAME_PJ_RECARGO_VVVVNVV>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_PJ_RECARGO", except); }
            // Seven inputs with no percentage passed in, unlike DAME_PJ_IVA, which also sends
            // p_pj_iva. A call written for DAME_PJ_IVA drops its last argument when moved here.
            try { rdr = invocador(p_transaccion, p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura, p_cfivatimpu_cod, p_cfivatip_cod); } catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_PJ_RECARGO", except); }
            return rdr;
        }
        /// <summary>
        /// Devuelve el I_AVNOCOB. Este campo no se utiliza para facturas de ventas.
        /// </summary>
        /// <param name="p_transaccion">Transacción de base de datos usada para invocar a la base de datos.</param>
        public static decimal? DAME_RETENCION_ARRENDAMIENTO(IDbTransaction p_transaccion,
                                                            string p_empgrupo_cod,
                                                            string p_emp_cod,
                                                            string p_cfivalibro_cod,
                                                            string p_factutipo_cod,
                                                            int? p_n_factura, 
                                                            Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            IDbConnection cnn = p_transaccion.Connection;
            __DAME_RETENCION_ARRENDAMIENTO_VVVVN invocador;
            decimal? rdr;
            try { invocador = Llamadas.Funcion.Crear<__DAME_RETENCION_ARRENDAMIENTO_VVVVN>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_RETENCION_ARRENDAMIENTO", except); }
            // Only the invoice key is sent, so this value depends on nothing but that key and what
            // the routine reads within the transaction.
            try { rdr = invocador(p_transaccion, p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura); } catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_RETENCION_ARRENDAMIENTO", except); }
            return rdr;
        }
        /// <summary>
        /// Devuelve el I_VNOEMP. También se denomina retención soportada.
        /// </summary>
        /// <param name="p_transaccion">Transacción de base de datos usada para invocar a la base de datos.</param>
        public static decimal? DAME_RETENCION_SOPORTADA(IDbTransaction p_transaccion,
                                                        string p_empgrupo_cod,
                                                        string p_emp_cod,
                                                        string p_cfivalibro_cod,
                                                        string p_factutipo_cod,
                                                        int? p_n_factura, 
                                                        Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            IDbConnection cnn = p_transaccion.Connection;
            __DAME_RETENCION_SOPORTADA_VVVVN invocador;
            decimal? rdr;
            try { invocador = Llamadas.Funcion.Crear<__DAME_RETENCION_SOPORTADA_VVVVN>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_RETENCION_SOPORTADA", except); }
            // The input list is the same as DAME_RETENCION_ARRENDAMIENTO and DAME_BASEIMP_ACOSTE,
            // and all three return a decimal? declared NUMBER without scale.
            try { rdr = invocador(p_transaccion, p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura); } catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_RETENCION_SOPORTADA", except); }
            return rdr;
        }
        /// <summary>
        /// Devuelve el valor del campo tbai en facturac
        /// </summary>
        /// <param name="p_transaccion">Transacción de base de datos usada para invocar a la base de datos.</param>
        public static string DAME_TBAI(IDbTransaction p_transaccion,
                                       string p_empgrupo_cod,
                                       string p_emp_cod,
                                       string p_cfivalibro_cod,
                                       string p_factutipo_cod,
                                       int? p_n_factura,
                                       DateTime? p_f_factura, 
                                       Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            IDbConnection cnn = p_transaccion.Connection;
            __DAME_TBAI_VVVVND invocador;
            string rdr;
            try { invocador = Llamadas.Funcion.Crear<__DAME_TBAI_VVVVND>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_TBAI", except); }
            // Takes the invoice key plus p_f_factura as DATE, the same inputs as DAME_UBIC_QR. The
            // result is declared up to 4000 characters, while p_tbai on ASIGNAR_FAC_DETALLE_TBAI
            // is VARCHAR2(40), so only a result of 40 characters or fewer fits there.
            try { rdr = invocador(p_transaccion, p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura, p_f_factura); } catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_TBAI", except); }
            return rdr;
        }
        /// <summary>
        /// Tipo de desglose de factura segun formata 'DesgloseOperacion'
        /// </summary>
        /// <param name="p_transaccion">Transacción de base de datos usada para invocar a la base de datos.</param>
        public static string DAME_TIPO_DESGLOSE(IDbTransaction p_transaccion,
                                                string p_empgrupo_cod,
                                                string p_emp_cod,
                                                string p_cfivalibro_cod,
                                                string p_factutipo_cod,
                                                int? p_n_factura,
                                                string p_cfivaclase_cod,
                                                string p_iso_cod, 
                                                Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            IDbConnection cnn = p_transaccion.Connection;
            __DAME_TIPO_DESGLOSE_VVVVNVV invocador;
            string rdr;
            try { invocador = Llamadas.Funcion.Crear<__DAME_TIPO_DESGLOSE_VVVVNVV>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_TIPO_DESGLOSE", except); }
            // ASIGNAR_FAC_DETALLE_TBAI and DAME_DESGLOSE_OPER both declare their p_tipo_desglose
            // as VARCHAR2(1), so only a single-character result from here fits them.
            try { rdr = invocador(p_transaccion, p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura, p_cfivaclase_cod, p_iso_cod); } catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_TIPO_DESGLOSE", except); }
            return rdr;
        }
        /// <summary>
        /// Devuelve 'F1’ Factura ordinaria, 'F2’ Factura simplificada, 'R1’ a 'R4’ Factura rectificativa (Arts. 80.1, 80.2, 80.6 y 80. 3) o 'R5’ Factura rectificativa en facturas simplificadas. Si el campo facturac.reg_rec_bi no está informado valor por defecto 'R1'. Si facturac.factutipo_rec está informado menor que 0 valor por defecto 'R1'. Sólo en el caso de que facturac.factutipo_rec este informado mayor que 0 se buscará el tipo de rectificativa. Sólo en el caso de que facturac.factutipo_rec sea igual a 0 valor por defecto 'R1'
        /// </summary>
        /// <param name="p_transaccion">Transacción de base de datos usada para invocar a la base de datos.</param>
        public static string DAME_TIPO_FACTURA(IDbTransaction p_transaccion,
                                               string p_empgrupo_cod,
                                               string p_emp_cod,
                                               string p_cfivalibro_cod,
                                               string p_factutipo_cod,
                                               int? p_n_factura,
                                               string p_cfivaclase_cod, 
                                               Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            IDbConnection cnn = p_transaccion.Connection;
            __DAME_TIPO_FACTURA_VVVVNV invocador;
            string rdr;
            try { invocador = Llamadas.Funcion.Crear<__DAME_TIPO_FACTURA_VVVVNV>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_TIPO_FACTURA", except); }
            // The result is declared up to 4000 characters, while p_tipo_factura on
            // ASIGNAR_FAC_DETALLE_TBAI is VARCHAR2(2). Every code the summary lists is two
            // characters and fits there.
            try { rdr = invocador(p_transaccion, p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura, p_cfivaclase_cod); } catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_TIPO_FACTURA", except); }
            return rdr;
        }
        /// <param name="p_transaccion">Transacción de base de datos usada para invocar a la base de datos.</param>
        public static string DAME_TIPO_NO_EXENTA(IDbTransaction p_transaccion,
                                                 string p_empgrupo_cod,
                                                 string p_emp_cod,
                                                 string p_cfivalibro_cod,
                                                 string p_factutipo_cod,
                                                 int? p_n_factura,
                                                 string p_cfivatimpu_cod,
                                                 string p_cfivatip_cod,
                                                 string p_cfivaclase_cod, 
                                                 Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            IDbConnection cnn = p_transaccion.Connection;
            __DAME_TIPO_NO_EXENTA_VVVVNVVV invocador;
            string rdr;
            try { invocador = Llamadas.Funcion.Crear<__DAME_TIPO_NO_EXENTA_VVVVNVVV>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_TIPO_NO_EXENTA", except); }
            // Same eight inputs, in the same order, as DAME_CAUSA_EXENC. p_cfivaclase_cod is last
            // here, whereas FACT_EXENTA_SN and FACT_NO_EXENTA_SN put it before the two codes.
            try { rdr = invocador(p_transaccion, p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura, p_cfivatimpu_cod, p_cfivatip_cod, p_cfivaclase_cod); } catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_TIPO_NO_EXENTA", except); }
            return rdr;
        }
        /// <summary>
        /// Tipo de rectificativa. Se informa sólo en caso de que la operación sea rectificativa. En caso de no ser rectificativa se informará con "N"
        /// </summary>
        /// <param name="p_transaccion">Transacción de base de datos usada para invocar a la base de datos.</param>
        public static string DAME_TIPO_RECTIFI(IDbTransaction p_transaccion,
                                               string p_empgrupo_cod,
                                               string p_emp_cod,
                                               string p_cfivalibro_cod,
                                               string p_factutipo_cod,
                                               int? p_n_factura,
                                               string p_cfivaclase_cod, 
                                               Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            IDbConnection cnn = p_transaccion.Connection;
            __DAME_TIPO_RECTIFI_VVVVNV invocador;
            string rdr;
            try { invocador = Llamadas.Funcion.Crear<__DAME_TIPO_RECTIFI_VVVVNV>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_TIPO_RECTIFI", except); }
            // The result feeds naturally into p_tipo_rectifi on ASIGNAR_FAC_DETALLE_TBAI, which is
            // declared VARCHAR2(2). A one-character value such as the "N" the summary mentions
            // fits there.
            try { rdr = invocador(p_transaccion, p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura, p_cfivaclase_cod); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_TIPO_RECTIFI", except); }
            return rdr;
        }
        /// <summary>
        /// Devuelve la url de conexión del QR generada con los datos de la factura
        /// </summary>
        /// <param name="p_transaccion">Transacción de base de datos usada para invocar a la base de datos.</param>
        public static string DAME_UBIC_QR(IDbTransaction p_transaccion,
                                          string p_empgrupo_cod,
                                          string p_emp_cod,
                                          string p_cfivalibro_cod,
                                          string p_factutipo_cod,
                                          int? p_n_factura,
                                          DateTime? p_f_factura, 
                                          Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            IDbConnection cnn = p_transaccion.Connection;
            __DAME_UBIC_QR_VVVVND invocador;
            string rdr;
            try { invocador = Llamadas.Funcion.Crear<__DAME_UBIC_QR_VVVVND>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_UBIC_QR", except); }
            // The link text is declared up to 4000 characters, while p_qr on
            // ASIGNAR_FAC_DETALLE_TBAI is declared VARCHAR2(300). A 350-character result, for
            // example, would be 50 over that size, and this wrapper does not shorten it.
            try { rdr = invocador(p_transaccion, p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura, p_f_factura); } catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_UBIC_QR", except); }
            return rdr;
        }
        /// <param name="p_transaccion">Transacción de base de datos usada para invocar a la base de datos.</param>
        public static string DAME_VERSION(IDbTransaction p_transaccion, 
                                          Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            IDbConnection cnn = p_transaccion.Connection;
            __DAME_VERSION invocador;
            string rdr;
            try { invocador = Llamadas.Funcion.Crear<__DAME_VERSION>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_VERSION", except); }
            // Only the transaction is passed, so the result cannot depend on any invoice. Even so,
            // each call creates a new invoker and makes a database round trip.
            try { rdr = invocador(p_transaccion); } catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DAME_VERSION", except); }
            return rdr;
        }
        /// <summary>
        /// Obtene datos estáticos de la web de conexión con TicketBAI por empresa
        /// </summary>
        /// <param name="p_transaccion">Transacción de base de datos usada para invocar a la base de datos.</param>
        public static void DATOS_CONFIGURACION_EMP(IDbTransaction p_transaccion,
                                                   string p_empgrupo_cod,
                                                   string p_emp_cod,
                                                   out string p_hacienda,
                                                   out string p_idversion,
                                                   out string p_url_alta,
                                                   out string p_url_baja,
                                                   out string p_url_qr,
                                                   out string p_url_esp_firma,
                                                   out string p_hash_esp_firma,
                                                   out string p_ruta_certif_firma,
                                                   out string p_ruta_certif_peticion,
                                                   out string p_ruta_envio,
                                                   out string p_ruta_respuesta,
                                                   out string p_ruta_qr,
                                                   out string p_software_licencia_tbai,
                                                   out string p_software_nif,
                                                   out string p_software_nombre,
                                                   out string p_software_version,
                                                   out string p_cencrip_certif_firma,
                                                   out string p_cencrip_certif_peticion, 
                                                   Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            IDbConnection cnn = p_transaccion.Connection;
            __DATOS_CONFIGURACION_EMP_VVoVoVoVoVoVoVoVoVoVoVoVoVoVoVoVoVoVoV invocador;
            try { invocador = Llamadas.Funcion.Crear<__DATOS_CONFIGURACION_EMP_VVoVoVoVoVoVoVoVoVoVoVoVoVoVoVoVoVoVoV>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DATOS_CONFIGURACION_EMP", except); }
            try {
                // Eighteen out strings follow the two company codes. The URL and path values are
                // declared up to 300 characters, p_idversion 5, p_software_nif 9,
                // p_software_nombre 120, p_software_licencia_tbai and p_software_version 20, and
                // the two cencrip values 1000. p_hacienda is VARCHAR2(4), the same size as the
                // p_hacienda input of CONTROL_ENVIO_FAC, so it can be passed there unchanged.
                invocador(p_transaccion, p_empgrupo_cod, p_emp_cod, out p_hacienda, out p_idversion, out p_url_alta, out p_url_baja, out p_url_qr, out p_url_esp_firma, out p_hash_esp_firma, out p_ruta_certif_firma,
                          out p_ruta_certif_peticion, out p_ruta_envio, out p_ruta_respuesta, out p_ruta_qr, out p_software_licencia_tbai, out p_software_nif, out p_software_nombre, out p_software_version,
                          out p_cencrip_certif_firma, out p_cencrip_certif_peticion);
            }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DATOS_CONFIGURACION_EMP", except); }
        }
        /// <summary>
        /// Obtene datos estáticos de la web provisional de Zuzendu de conexión con TicketBAI por empresa
        /// </summary>
        /// <param name="p_transaccion">Transacción de base de datos usada para invocar a la base de datos.</param>
        public static void DATOS_CONFIGURACION_ZUZENDU(IDbTransaction p_transaccion,
                                                       string p_empgrupo_cod,
                                                       string p_emp_cod,
                                                       out string p_idversion_z,
                                                       out string p_url_alta_z,
                                                       out string p_url_baja_z,
                                                       out string p_ruta_envio_z,
                                                       out string p_ruta_respuesta_z, 
                                                       Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            IDbConnection cnn = p_transaccion.Connection;
            __DATOS_CONFIGURACION_ZUZENDU_VVoVoVoVoVoV invocador;
            try { invocador = Llamadas.Funcion.Crear<__DATOS_CONFIGURACION_ZUZENDU_VVoVoVoVoVoV>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DATOS_CONFIGURACION_ZUZENDU", except); }
            // Five out strings, with sizes equal to their counterparts in DATOS_CONFIGURACION_EMP:
            // p_idversion_z 5, and the two URLs and two paths 300 each. All five are assigned by
            // the invoker before a normal return.
            try { invocador(p_transaccion, p_empgrupo_cod, p_emp_cod, out p_idversion_z, out p_url_alta_z, out p_url_baja_z, out p_ruta_envio_z, out p_ruta_respuesta_z); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DATOS_CONFIGURACION_ZUZENDU", except); }
        }
        /// <summary>
        /// Fetch de un IEnumerable de DESGLOSE_FAC_NO_SUJETA
        /// </summary>
        /// <returns>Registros del SPROC</returns>
        public static System.Collections.Generic.IEnumerable<IDESGLOSE_FAC_NO_SUJETA> DESGLOSE_FAC_NO_SUJETA(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_cfivalibro_cod,
                                                                                                               string p_factutipo_cod, int? p_n_factura, Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            IDbConnection cnn = p_transaccion.Connection;
            __DESGLOSE_FAC_NO_SUJETA_VVVVN invocador;
            System.Collections.Generic.IEnumerable<IDESGLOSE_FAC_NO_SUJETA> rdr;
            try { invocador = Llamadas.Funcion.Crear<__DESGLOSE_FAC_NO_SUJETA_VVVVN>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DESGLOSE_FAC_NO_SUJETA", except); }
            // Takes only the invoice key. The rows are typed by IDESGLOSE_FAC_NO_SUJETA, and this
            // method adds no ordering, filtering or buffering of its own.
            try { rdr = invocador(p_transaccion, p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura); } catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DESGLOSE_FAC_NO_SUJETA", except); }
            return rdr;
        }
        /// <summary>
        /// Fetch de un DESGLOSE_FAC_NO_SUJETA
        /// </summary>
        public  interface IDESGLOSE_FAC_NO_SUJETA {
            /// <summary>
            /// CFIVATIMPU_COD and the next code correspond to the VARCHAR2(4) and VARCHAR2(2) code
            /// parameters used throughout the class, so a row's codes can be passed back as
            /// p_cfivatimpu_cod and p_cfivatip_cod.
            /// </summary>
            string CFIVATIMPU_COD { get; }
            string CFIVATIP_COD { get; }
            /// <summary>
            /// CAUSA is a string; if it is used as p_causa_no_sujecion in ASIGNAR_FAC_IVA_TBAI, it
            /// must be two characters or fewer to fit that parameter.
            /// </summary>
            string CAUSA { get; }
            /// <summary>
            /// I_BASMONEMP is nullable. Summing it over rows with lifted decimal? addition makes
            /// the whole total null as soon as one row is null, so use GetValueOrDefault or a null
            /// check when totalling.
            /// </summary>
            decimal? I_BASMONEMP { get; }
        }
        /// <summary>
        /// Fetch de un IEnumerable de DESGLOSE_FAC_SUJETA
        /// </summary>
        /// <returns>Registros del SPROC</returns>
        public static System.Collections.Generic.IEnumerable<IDESGLOSE_FAC_SUJETA> DESGLOSE_FAC_SUJETA(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_cfivalibro_cod,
                                                                                                          string p_factutipo_cod, int? p_n_factura, Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            IDbConnection cnn = p_transaccion.Connection;
            __DESGLOSE_FAC_SUJETA_VVVVN invocador;
            System.Collections.Generic.IEnumerable<IDESGLOSE_FAC_SUJETA> rdr;
            try { invocador = Llamadas.Funcion.Crear<__DESGLOSE_FAC_SUJETA_VVVVN>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DESGLOSE_FAC_SUJETA", except); }
            // Same inputs as DESGLOSE_FAC_NO_SUJETA. The rows carry the wider IDESGLOSE_FAC_SUJETA
            // shape, so switching a caller from one method to the other also changes which
            // properties are available.
            try { rdr = invocador(p_transaccion, p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura); } catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DESGLOSE_FAC_SUJETA", except); }
            return rdr;
        }
        /// <summary>
        /// Fetch de un DESGLOSE_FAC_SUJETA
        /// </summary>
        public  interface IDESGLOSE_FAC_SUJETA {
            /// <summary>
            /// The first pair identify the tax line. CFIVATIMPU_REC and CFIVATIP_REC further down
            /// form a second pair of the same kind, so each row can describe a main line and a
            /// related one together.
            /// </summary>
            string CFIVATIMPU_COD { get; }
            string CFIVATIP_COD { get; }
            decimal? I_BASMONEMP { get; }
            /// <summary>
            /// PJ_IVA matches p_pj_iva elsewhere, which is declared NUMBER(8,5); a row value such
            /// as 21 can be passed back to DAME_PJ_IVA or FACT_EXENTA_SN directly.
            /// </summary>
            decimal? PJ_IVA { get; }
            decimal? I_IVAMONEMP { get; }
            /// <summary>
            /// EXENTA, CAUSA_EXENCION and TIPO_NO_EXENTA are plain strings. Their content is
            /// whatever the routine yields, and no typed flag or enum is imposed on them here.
            /// </summary>
            string EXENTA { get; }
            string CAUSA_EXENCION { get; }
            string TIPO_NO_EXENTA { get; }
            string CFIVATIMPU_REC { get; }
            string CFIVATIP_REC { get; }
            /// <summary>
            /// PJ_IVA_REC and I_IVAMONEMP_REC are nullable decimals. A row without the second pair
            /// can leave them null, and callers must check HasValue before arithmetic.
            /// </summary>
            decimal? PJ_IVA_REC { get; }
            decimal? I_IVAMONEMP_REC { get; }
            /// <summary>
            /// OPERACION_REC is the last column of the row shape. Like every other property here it
            /// is read-only, so the rows cannot be changed and written back through this interface.
            /// </summary>
            string OPERACION_REC { get; }
        }
        /// <summary>
        /// Datos del destinatario
        /// </summary>
        /// <param name="p_transaccion">Transacción de base de datos usada para invocar a la base de datos.</param>
        public static void DESTINATARIO(IDbTransaction p_transaccion,
                                        string p_empgrupo_cod,
                                        string p_emp_cod,
                                        string p_cfivalibro_cod,
                                        string p_factutipo_cod,
                                        int? p_n_factura,
                                        out string p_rsocial_des,
                                        out string p_rsocial_nom,
                                        out string p_iso_cod,
                                        out string p_id_pais,
                                        out string p_num_id_pais,
                                        out string p_cod_postal,
                                        out string p_direccion, 
                                        Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            IDbConnection cnn = p_transaccion.Connection;
            __DESTINATARIO_VVVVNoVoVoVoVoVoVoV invocador;
            try { invocador = Llamadas.Funcion.Crear<__DESTINATARIO_VVVVNoVoVoVoVoVoVoV>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DESTINATARIO", except); }
            // Seven out strings: p_rsocial_des (20), p_rsocial_nom (200), p_iso_cod (2), p_id_pais
            // (4000), p_num_id_pais (20), p_cod_postal (10) and p_direccion (80). p_iso_cod fits
            // the two-character p_iso_cod inputs of DAME_CLAVE_ID_PAIS and DETALLE_FACTURA, and
            // p_num_id_pais fits the 20-character input of ASIGNAR_FAC_DETALLE_TBAI.
            try { invocador(p_transaccion, p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura, out p_rsocial_des, out p_rsocial_nom, out p_iso_cod, out p_id_pais, out p_num_id_pais, out p_cod_postal, out p_direccion); } catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DESTINATARIO", except); }
        }
        /// <summary>
        /// Fetch de un IEnumerable de DETALLE_FACT_RECTIFICADAS
        /// </summary>
        /// <returns>Registros del SPROC</returns>
        public static System.Collections.Generic.IEnumerable<IDETALLE_FACT_RECTIFICADAS> DETALLE_FACT_RECTIFICADAS(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_cfivalibro_cod,
                                                                                                                    string p_factutipo_cod, int? p_n_factura, string p_proceso, Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            IDbConnection cnn = p_transaccion.Connection;
            __DETALLE_FACT_RECTIFICADAS_VVVVNV invocador;
            System.Collections.Generic.IEnumerable<IDETALLE_FACT_RECTIFICADAS> rdr;
            try { invocador = Llamadas.Funcion.Crear<__DETALLE_FACT_RECTIFICADAS_VVVVNV>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DETALLE_FACT_RECTIFICADAS", except); }
            // Same inputs as DAME_DETALLE_FACT_RECTIFICADAS, including p_proceso at VARCHAR2(80).
            // This method yields typed rows while the DAME_ one yields a single string.
            try { rdr = invocador(p_transaccion, p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura, p_proceso); } catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DETALLE_FACT_RECTIFICADAS", except); }
            return rdr;
        }
        /// <summary>
        /// Fetch de un DETALLE_FACT_RECTIFICADAS
        /// </summary>
        public  interface IDETALLE_FACT_RECTIFICADAS {
            /// <summary>
            /// The first five properties match the invoice key in name, type and order, so each row
            /// can be passed back as the key of another call.
            /// </summary>
            string EMPGRUPO_COD { get; }
            string EMP_COD { get; }
            string CFIVALIBRO_COD { get; }
            string FACTUTIPO_COD { get; }
            /// <summary>
            /// N_FACTURA is int?, like every p_n_factura here, and the NUMBER(8) declaration keeps
            /// real values at or below 99999999, well inside int's range.
            /// </summary>
            int? N_FACTURA { get; }
            /// <summary>
            /// F_EXPEDICION is a nullable date. A row without it arrives as null, not as
            /// DateTime.MinValue, since the property type allows null.
            /// </summary>
            DateTime? F_EXPEDICION { get; }
        }
        /// <summary>
        /// Fetch de un IEnumerable de DETALLE_FACT_RECTIFICATIVA
        /// </summary>
        /// <returns>Registros del SPROC</returns>
        public static System.Collections.Generic.IEnumerable<IDETALLE_FACT_RECTIFICATIVA> DETALLE_FACT_RECTIFICATIVA(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod,
                                                                                                                        string p_cfivalibro_cod, string p_factutipo_cod, int? p_n_factura, string p_proceso, Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            IDbConnection cnn = p_transaccion.Connection;
            __DETALLE_FACT_RECTIFICATIVA_VVVVNV invocador;
            System.Collections.Generic.IEnumerable<IDETALLE_FACT_RECTIFICATIVA> rdr;
            try { invocador = Llamadas.Funcion.Crear<__DETALLE_FACT_RECTIFICATIVA_VVVVNV>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DETALLE_FACT_RECTIFICATIVA", except); }
            // Same inputs as DETALLE_FACT_RECTIFICADAS, but rows are typed by
            // IDETALLE_FACT_RECTIFICATIVA: amount-level data with no invoice key.
            try { rdr = invocador(p_transaccion, p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura, p_proceso); } catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DETALLE_FACT_RECTIFICATIVA", except); }
            return rdr;
        }
        /// <summary>
        /// Fetch de un DETALLE_FACT_RECTIFICATIVA
        /// </summary>
        public  interface IDETALLE_FACT_RECTIFICATIVA {
            /// <summary>
            /// TIPO_FACTURA and TIPO_RECTIFI are plain strings. If they are stored through
            /// ASIGNAR_FAC_DETALLE_TBAI, whose matching parameters are VARCHAR2(2), they must be at
            /// most two characters.
            /// </summary>
            string TIPO_FACTURA { get; }
            string TIPO_RECTIFI { get; }
            /// <summary>
            /// All three amounts are nullable decimals. Adding them across rows with decimal?
            /// arithmetic gives null if any value is null, so totals need an explicit choice for
            /// missing values.
            /// </summary>
            decimal? I_BASMONEMP { get; }
            decimal? I_IVAMONEMP { get; }
            decimal? I_IVAMONEMP_REC { get; }
        }
        /// <summary>
        /// Datos de detalle de la factura
        /// </summary>
        /// <param name="p_transaccion">Transacción de base de datos usada para invocar a la base de datos.</param>
        public static void DETALLE_FACTURA(IDbTransaction p_transaccion,
                                           string p_empgrupo_cod,
                                           string p_emp_cod,
                                           string p_cfivalibro_cod,
                                           string p_factutipo_cod,
                                           int? p_n_factura,
                                           string p_iso_cod,
                                           out string p_varios_destinata,
                                           out string p_emitida_terceros,
                                           out DateTime? p_f_expedicion,
                                           out string p_h_expedicion,
                                           out string p_factura_simplif,
                                           out string p_factura_sust_simp,
                                           out string p_rectificativa,
                                           out string p_obser_fac,
                                           out DateTime? p_f_operacion,
                                           out string p_descripcion,
                                           out decimal? p_importe_total,
                                           out decimal? p_retencion_sopor,
                                           out decimal? p_basimp_a_coste,
                                           out string p_clave_iva_operac,
                                           out string p_tipo_desglose,
                                           out string p_desglose_oper,
                                           out string p_sujeta_sn, 
                                           Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            IDbConnection cnn = p_transaccion.Connection;
            __DETALLE_FACTURA_VVVVNVoVoVoDoVoVoVoVoVoDoVoNoNoNoVoVoVoV invocador;
            try { invocador = Llamadas.Funcion.Crear<__DETALLE_FACTURA_VVVVNVoVoVoDoVoVoVoVoVoDoVoNoNoNoVoVoVoV>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DETALLE_FACTURA", except); }
            try {
                // Seventeen out values follow the invoice key and p_iso_cod. Two are DateTime?
                // (p_f_expedicion and p_f_operacion), three are decimal? declared NUMBER(14,2),
                // and the rest are strings. p_h_expedicion is a string of up to 4000 characters,
                // separate from the date, so any time of day arrives as text. The flags
                // p_varios_destinata, p_factura_simplif, p_factura_sust_simp, p_rectificativa and
                // p_sujeta_sn are declared 4000 wide, while the one-character inputs of
                // ASIGNAR_FAC_DETALLE_TBAI accept only short values.
                invocador(p_transaccion, p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura, p_iso_cod, out p_varios_destinata, out p_emitida_terceros, out p_f_expedicion, out p_h_expedicion,
                          out p_factura_simplif, out p_factura_sust_simp, out p_rectificativa, out p_obser_fac, out p_f_operacion, out p_descripcion, out p_importe_total, out p_retencion_sopor, out p_basimp_a_coste,
                          out p_clave_iva_operac, out p_tipo_desglose, out p_desglose_oper, out p_sujeta_sn);
            }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.DETALLE_FACTURA", except); }
        }
        /// <summary>
        /// Datos del emisor
        /// </summary>
        /// <param name="p_transaccion">Transacción de base de datos usada para invocar a la base de datos.</param>
        public static void EMISOR(IDbTransaction p_transaccion,
                                  string p_empgrupo_cod,
                                  string p_emp_cod,
                                  out string p_rsocial_cod,
                                  out string p_rsocial_nom, 
                                  Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            IDbConnection cnn = p_transaccion.Connection;
            __EMISOR_VVoVoV invocador;
            try { invocador = Llamadas.Funcion.Crear<__EMISOR_VVoVoV>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.EMISOR", except); }
            // Two out strings, p_rsocial_cod (VARCHAR2(20)) and p_rsocial_nom (VARCHAR2(200)).
            // Both are assigned by the invoker before a normal return, and the rethrow on failure
            // means no partial result escapes.
            try { invocador(p_transaccion, p_empgrupo_cod, p_emp_cod, out p_rsocial_cod, out p_rsocial_nom); } catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.EMISOR", except); }
        }
        /// <summary>
        /// Obtener Bloque de encadenamiento de la factura (todos los OUTPUT son NULL si no hay ningún registro en emp_fac)
        /// </summary>
        /// <param name="p_transaccion">Transacción de base de datos usada para invocar a la base de datos.</param>
        public static void ENCADENAMIENTO_FAC_ANT(IDbTransaction p_transaccion,
                                                  string p_empgrupo_cod,
                                                  string p_emp_cod,
                                                  out string p_factutipo_cod,
                                                  out int? p_n_factura,
                                                  out DateTime? p_f_factura,
                                                  out string p_firma, 
                                                  Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            IDbConnection cnn = p_transaccion.Connection;
            __ENCADENAMIENTO_FAC_ANT_VVoVoNoDoV invocador;
            try { invocador = Llamadas.Funcion.Crear<__ENCADENAMIENTO_FAC_ANT_VVoVoNoDoV>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.ENCADENAMIENTO_FAC_ANT", except); }
            // Four out values: p_factutipo_cod (VARCHAR2(6)), p_n_factura (NUMBER(8)), p_f_factura
            // (DATE) and p_firma (VARCHAR2(100)). No book code comes back. Because the number and
            // date are nullable types, callers can test p_n_factura.HasValue to tell whether a
            // value was returned.
            try { invocador(p_transaccion, p_empgrupo_cod, p_emp_cod, out p_factutipo_cod, out p_n_factura, out p_f_factura, out p_firma); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.ENCADENAMIENTO_FAC_ANT", except); }
        }
        /// <summary>
        /// Determina si el entorno es de pruebas a la vista del host y la url de pruebas
        /// </summary>
        /// <param name="p_transaccion">Transacción de base de datos usada para invocar a la base de datos.</param>
        public static string ES_ENTORNO_DE_PRUEBAS(IDbTransaction p_transaccion,
                                                   string p_hacienda,
                                                   string p_url, 
                                                   Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            IDbConnection cnn = p_transaccion.Connection;
            __ES_ENTORNO_DE_PRUEBAS_VV invocador;
            string rdr;
            try { invocador = Llamadas.Funcion.Crear<__ES_ENTORNO_DE_PRUEBAS_VV>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.ES_ENTORNO_DE_PRUEBAS", except); }
            // p_hacienda is declared VARCHAR2(4000) here, far wider than the VARCHAR2(4) of
            // CONTROL_ENVIO_FAC and of the out in DATOS_CONFIGURACION_EMP, so any value from those
            // fits. p_url is also 4000, well above the 300 declared for the configured URLs.
            try { rdr = invocador(p_transaccion, p_hacienda, p_url); } catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.ES_ENTORNO_DE_PRUEBAS", except); }
            // The answer is a string, not a bool. Callers compare it with a literal, and C#'s ==
            // on strings is ordinal and case-sensitive, so "S" and "s" do not match.
            return rdr;
        }
        /// <summary>
        /// Determina si el idversion_web usado tiene el formato de versión web
        /// </summary>
        /// <param name="p_transaccion">Transacción de base de datos usada para invocar a la base de datos.</param>
        public static string ES_VERSION_WEB(IDbTransaction p_transaccion, 
                                            Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            IDbConnection cnn = p_transaccion.Connection;
            __ES_VERSION_WEB invocador;
            string rdr;
            try { invocador = Llamadas.Funcion.Crear<__ES_VERSION_WEB>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.ES_VERSION_WEB", except); }
            // Only the transaction is passed, just as in DAME_VERSION, so the result cannot depend
            // on a company or invoice given from C#.
            try { rdr = invocador(p_transaccion); } catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.ES_VERSION_WEB", except); }
            return rdr;
        }
        /// <summary>
        /// Fetch de un IEnumerable de FACT_DETALLE_GGALBLIN
        /// </summary>
        /// <returns>Registros del SPROC</returns>
        public static System.Collections.Generic.IEnumerable<IFACT_DETALLE_GGALBLIN> FACT_DETALLE_GGALBLIN(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_cfivalibro_cod,
                                                                                                              string p_factutipo_cod, int? p_n_factura, Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            IDbConnection cnn = p_transaccion.Connection;
            __FACT_DETALLE_GGALBLIN_VVVVN invocador;
            System.Collections.Generic.IEnumerable<IFACT_DETALLE_GGALBLIN> rdr;
            try { invocador = Llamadas.Funcion.Crear<__FACT_DETALLE_GGALBLIN_VVVVN>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.FACT_DETALLE_GGALBLIN", except); }
            // Invoice key only. The rows of IFACT_DETALLE_GGALBLIN carry their own line key, so
            // each row can be mapped back to the line-keyed routines such as
            // DAME_IMPORTE_LIN_IRPF.
            try { rdr = invocador(p_transaccion, p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura); } catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.FACT_DETALLE_GGALBLIN", except); }
            return rdr;
        }
        /// <summary>
        /// Fetch de un FACT_DETALLE_GGALBLIN
        /// </summary>
        public  interface IFACT_DETALLE_GGALBLIN {
            /// <summary>
            /// GGALBTIP_COD, N_ALBARAN and N_LIN have the same types as p_ggalbtip_cod, p_n_albaran
            /// and p_n_lin, so a row supplies the line part of a line-keyed call directly. N_LIN is
            /// a string, as p_n_lin is.
            /// </summary>
            string GGALBTIP_COD { get; }
            int? N_ALBARAN { get; }
            string N_LIN { get; }
            string DESCRIPCION { get; }
            decimal? CANTIDAD { get; }
            decimal? PRECIO { get; }
            /// <summary>
            /// DTOS_CABECERA, DTOS_LINEA and TOTAL_DESCUENTOS are separate nullable amounts.
            /// Nothing in this class checks that the total equals the sum of the other two.
            /// </summary>
            decimal? DTOS_CABECERA { get; }
            decimal? DTOS_LINEA { get; }
            decimal? TOTAL_DESCUENTOS { get; }
            /// <summary>
            /// IMPORTE_LINEA and IMPORTE_LINEA_CON_IVA are both read-only nullable decimals; any
            /// relation between them comes from the routine, not from this interface.
            /// </summary>
            decimal? IMPORTE_LINEA { get; }
            decimal? IMPORTE_LINEA_CON_IVA { get; }
            /// <summary>
            /// RECARGOS and IVA_RECARGOS are nullable, so a line without either can carry null
            /// rather than 0.
            /// </summary>
            decimal? RECARGOS { get; }
            decimal? IVA_RECARGOS { get; }
            /// <summary>
            /// IMPORTE_TOTAL closes the row. As with every nullable amount here, summing it across
            /// rows with decimal? addition turns the whole sum null if any row is null.
            /// </summary>
            decimal? IMPORTE_TOTAL { get; }
        }
        /// <summary>
        /// Fetch de un IEnumerable de FACT_DETALLE_LINEAS
        /// </summary>
        /// <returns>Registros del SPROC</returns>
        public static System.Collections.Generic.IEnumerable<IFACT_DETALLE_LINEAS> FACT_DETALLE_LINEAS(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_cfivalibro_cod,
                                                                                                           string p_factutipo_cod, int? p_n_factura, Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            IDbConnection cnn = p_transaccion.Connection;
            __FACT_DETALLE_LINEAS_VVVVN invocador;
            System.Collections.Generic.IEnumerable<IFACT_DETALLE_LINEAS> rdr;
            try { invocador = Llamadas.Funcion.Crear<__FACT_DETALLE_LINEAS_VVVVN>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.FACT_DETALLE_LINEAS", except); }
            // Invoice key only, the same inputs as FACT_DETALLE_GGALBLIN and
            // FACT_DETALLE_LINEAS_CONTROL. Each of the three yields a different row shape for the
            // same invoice.
            try { rdr = invocador(p_transaccion, p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura); } catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.FACT_DETALLE_LINEAS", except); }
            return rdr;
        }
        /// <summary>
        /// Fetch de un FACT_DETALLE_LINEAS
        /// </summary>
        public  interface IFACT_DETALLE_LINEAS {
            /// <summary>
            /// Five columns with no line key, so these rows cannot be matched back to individual
            /// lines. FACT_DETALLE_LINEAS_CONTROL returns the same columns with the key added.
            /// </summary>
            string DESCRIPCION { get; }
            decimal? CANTIDAD { get; }
            decimal? IMPORTE_UNITARIO { get; }
            /// <summary>
            /// DESCUENTO is a single nullable amount, without the header and line split exposed by
            /// IFACT_DETALLE_GGALBLIN.
            /// </summary>
            decimal? DESCUENTO { get; }
            decimal? IMPORTE_TOTAL { get; }
        }
        /// <summary>
        /// Fetch de un IEnumerable de FACT_DETALLE_LINEAS_CONTROL
        /// </summary>
        /// <returns>Registros del SPROC</returns>
        public static System.Collections.Generic.IEnumerable<IFACT_DETALLE_LINEAS_CONTROL> FACT_DETALLE_LINEAS_CONTROL(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod,
                                                                                                                         string p_cfivalibro_cod, string p_factutipo_cod, int? p_n_factura, Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            IDbConnection cnn = p_transaccion.Connection;
            __FACT_DETALLE_LINEAS_CONTROL_VVVVN invocador;
            System.Collections.Generic.IEnumerable<IFACT_DETALLE_LINEAS_CONTROL> rdr;
            try { invocador = Llamadas.Funcion.Crear<__FACT_DETALLE_LINEAS_CONTROL_VVVVN>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.FACT_DETALLE_LINEAS_CONTROL", except); }
            // Same inputs as FACT_DETALLE_LINEAS. The rows add GGALBTIP_COD, N_ALBARAN and N_LIN
            // ahead of the same five columns.
            try { rdr = invocador(p_transaccion, p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura); } catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.FACT_DETALLE_LINEAS_CONTROL", except); }
            return rdr;
        }
        /// <summary>
        /// Fetch de un FACT_DETALLE_LINEAS_CONTROL
        /// </summary>
        public  interface IFACT_DETALLE_LINEAS_CONTROL {
            /// <summary>
            /// The three key properties have the same types as the line-key parameters, so a row
            /// can be passed straight back to a line-keyed routine.
            /// </summary>
            string GGALBTIP_COD { get; }
            int? N_ALBARAN { get; }
            string N_LIN { get; }
            string DESCRIPCION { get; }
            /// <summary>
            /// CANTIDAD, IMPORTE_UNITARIO, DESCUENTO and IMPORTE_TOTAL have the same names and
            /// types as in IFACT_DETALLE_LINEAS. They are separate interfaces, though, so one type
            /// cannot be assigned to the other without a mapping.
            /// </summary>
            decimal? CANTIDAD { get; }
            decimal? IMPORTE_UNITARIO { get; }
            decimal? DESCUENTO { get; }
            decimal? IMPORTE_TOTAL { get; }
        }
        /// <summary>
        /// Determina si factura es exenta (si UN impuesto aplicado es exento)
        /// </summary>
        /// <param name="p_transaccion">Transacción de base de datos usada para invocar a la base de datos.</param>
        public static string FACT_EXENTA_SN(IDbTransaction p_transaccion,
                                            string p_empgrupo_cod,
                                            string p_emp_cod,
                                            string p_cfivalibro_cod,
                                            string p_factutipo_cod,
                                            int? p_n_factura,
                                            string p_cfivaclase_cod,
                                            string p_cfivatimpu_cod,
                                            string p_cfivatip_cod,
                                            decimal? p_pj_iva, 
                                            Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            IDbConnection cnn = p_transaccion.Connection;
            __FACT_EXENTA_SN_VVVVNVVVN invocador;
            string rdr;
            try { invocador = Llamadas.Funcion.Crear<__FACT_EXENTA_SN_VVVVNVVVN>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.FACT_EXENTA_SN", except); }
            // p_cfivaclase_cod comes before p_cfivatimpu_cod and p_cfivatip_cod here, the reverse
            // of DAME_CAUSA_EXENC and DAME_TIPO_NO_EXENTA. The three are strings of similar size,
            // so a wrong order still compiles and silently sends each value to the wrong
            // parameter. p_pj_iva is last, declared NUMBER(8,5).
            try { rdr = invocador(p_transaccion, p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura, p_cfivaclase_cod, p_cfivatimpu_cod, p_cfivatip_cod, p_pj_iva); } catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.FACT_EXENTA_SN", except); }
            // The answer is a string of up to 4000 characters, not a bool. Callers must compare it
            // with the expected literal and handle null themselves.
            return rdr;
        }
        /// <summary>
        /// Determina si factura es no exenta (para factura sujeta Y no exento)
        /// </summary>
        /// <param name="p_transaccion">Transacción de base de datos usada para invocar a la base de datos.</param>
        public static string FACT_NO_EXENTA_SN(IDbTransaction p_transaccion,
                                               string p_empgrupo_cod,
                                               string p_emp_cod,
                                               string p_cfivalibro_cod,
                                               string p_factutipo_cod,
                                               int? p_n_factura,
                                               string p_cfivaclase_cod,
                                               string p_cfivatimpu_cod,
                                               string p_cfivatip_cod,
                                               decimal? p_pj_iva, 
                                               Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            IDbConnection cnn = p_transaccion.Connection;
            __FACT_NO_EXENTA_SN_VVVVNVVVN invocador;
            string rdr;
            try { invocador = Llamadas.Funcion.Crear<__FACT_NO_EXENTA_SN_VVVVNVVVN>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.FACT_NO_EXENTA_SN", except); }
            // Same nine inputs in the same order as FACT_EXENTA_SN, with p_cfivaclase_cod before
            // the two codes. Only the routine name differs between the two wrappers.
            try { rdr = invocador(p_transaccion, p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura, p_cfivaclase_cod, p_cfivatimpu_cod, p_cfivatip_cod, p_pj_iva); } catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.FACT_NO_EXENTA_SN", except); }
            return rdr;
        }
        /// <summary>
        /// Determina si factura es rectificativa
        /// </summary>
        /// <param name="p_transaccion">Transacción de base de datos usada para invocar a la base de datos.</param>
        public static string FACT_RECTIFICATIVA_SN(IDbTransaction p_transaccion,
                                                   string p_empgrupo_cod,
                                                   string p_emp_cod,
                                                   string p_cfivalibro_cod,
                                                   string p_factutipo_cod,
                                                   int? p_n_factura,
                                                   string p_cfivaclase_cod, 
                                                   Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            IDbConnection cnn = p_transaccion.Connection;
            __FACT_RECTIFICATIVA_SN_VVVVNV invocador;
            string rdr;
            try { invocador = Llamadas.Funcion.Crear<__FACT_RECTIFICATIVA_SN_VVVVNV>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.FACT_RECTIFICATIVA_SN", except); }
            // Invoice key plus p_cfivaclase_cod. The four FACT_..._SN checks that take this list
            // can share one set of arguments, though each still makes its own invoker and round
            // trip.
            try { rdr = invocador(p_transaccion, p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura, p_cfivaclase_cod); } catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.FACT_RECTIFICATIVA_SN", except); }
            return rdr;
        }
        /// <param name="p_transaccion">Transacción de base de datos usada para invocar a la base de datos.</param>
        public static string FACT_SIMPLIFICADA_SN(IDbTransaction p_transaccion,
                                                  string p_empgrupo_cod,
                                                  string p_emp_cod,
                                                  string p_cfivalibro_cod,
                                                  string p_factutipo_cod,
                                                  int? p_n_factura,
                                                  string p_cfivaclase_cod, 
                                                  Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            IDbConnection cnn = p_transaccion.Connection;
            __FACT_SIMPLIFICADA_SN_VVVVNV invocador;
            string rdr;
            try { invocador = Llamadas.Funcion.Crear<__FACT_SIMPLIFICADA_SN_VVVVNV>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.FACT_SIMPLIFICADA_SN", except); }
            // Same six inputs as FACT_RECTIFICATIVA_SN. The answer is returned as an unconverted
            // string, and ASIGNAR_FAC_DETALLE_TBAI declares p_simplificada as VARCHAR2(1).
            try { rdr = invocador(p_transaccion, p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura, p_cfivaclase_cod); } catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.FACT_SIMPLIFICADA_SN", except); }
            return rdr;
        }
        /// <summary>
        /// Determina si factura está sujeta del todo (para factura sujeta Y no exento Y anadir recargo)
        /// </summary>
        /// <param name="p_transaccion">Transacción de base de datos usada para invocar a la base de datos.</param>
        public static string FACT_SUJETA_SN(IDbTransaction p_transaccion,
                                            string p_empgrupo_cod,
                                            string p_emp_cod,
                                            string p_cfivalibro_cod,
                                            string p_factutipo_cod,
                                            int? p_n_factura,
                                            string p_cfivaclase_cod, 
                                            Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            IDbConnection cnn = p_transaccion.Connection;
            __FACT_SUJETA_SN_VVVVNV invocador;
            string rdr;
            try { invocador = Llamadas.Funcion.Crear<__FACT_SUJETA_SN_VVVVNV>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.FACT_SUJETA_SN", except); }
            // ASIGNAR_FAC_DETALLE_TBAI declares p_sujeta as VARCHAR2(1), so only a one-character
            // answer from here fits that parameter unchanged.
            try { rdr = invocador(p_transaccion, p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura, p_cfivaclase_cod); } catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.FACT_SUJETA_SN", except); }
            return rdr;
        }
        /// <param name="p_transaccion">Transacción de base de datos usada para invocar a la base de datos.</param>
        public static string FACT_SUSTITUCION_SIMPLIFI_SN(IDbTransaction p_transaccion,
                                                          string p_empgrupo_cod,
                                                          string p_emp_cod,
                                                          string p_cfivalibro_cod,
                                                          string p_factutipo_cod,
                                                          int? p_n_factura,
                                                          string p_cfivaclase_cod, 
                                                          Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            IDbConnection cnn = p_transaccion.Connection;
            __FACT_SUSTITUCION_SIMPLIFI_SN_VVVVNV invocador;
            string rdr;
            try { invocador = Llamadas.Funcion.Crear<__FACT_SUSTITUCION_SIMPLIFI_SN_VVVVNV>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.FACT_SUSTITUCION_SIMPLIFI_SN", except); }
            // ASIGNAR_FAC_DETALLE_TBAI declares p_sustitucion_simplificada as VARCHAR2(1), and
            // this answer is declared up to 4000 characters, so only a one-character answer fits
            // there.
            try { rdr = invocador(p_transaccion, p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura, p_cfivaclase_cod); } catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.FACT_SUSTITUCION_SIMPLIFI_SN", except); }
            return rdr;
        }
        /// <summary>
        /// Añade a la descripción de factura que gestiona TIKETBAI la marca correspondiente para el tipo de IVA aplicado según la configuración definida en TIKETBAI (tabla TBAI_CONFIG)
        /// </summary>
        /// <param name="p_transaccion">Transacción de base de datos usada para invocar a la base de datos.</param>
        public static string TBAI_FACTURA_MARCA(IDbTransaction p_transaccion,
                                                string p_empgrupo_cod,
                                                string p_emp_cod,
                                                string p_cfivalibro_cod,
                                                string p_factutipo_cod,
                                                int? p_n_factura,
                                                DateTime? p_f_factura,
                                                string p_idiomas_cod, 
                                                Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            IDbConnection cnn = p_transaccion.Connection;
            __TBAI_FACTURA_MARCA_VVVVNDV invocador;
            string rdr;
            try { invocador = Llamadas.Funcion.Crear<__TBAI_FACTURA_MARCA_VVVVNDV>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.TBAI_FACTURA_MARCA", except); }
            // Takes the invoice key, p_f_factura as DATE and p_idiomas_cod as VARCHAR2(4). The
            // result is declared up to 4000 characters and comes back exactly as the routine
            // produced it.
            try { rdr = invocador(p_transaccion, p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura, p_f_factura, p_idiomas_cod); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.TBAI_FACTURA_MARCA", except); }
            return rdr;
        }
        /// <summary>
        /// 'No' porque la factura NO esta emitida a varios destinatarios
        /// </summary>
        /// <param name="p_transaccion">Transacción de base de datos usada para invocar a la base de datos.</param>
        public static string VARIOS_DESTINATARIOS_SN(IDbTransaction p_transaccion,
                                                     string p_empgrupo_cod,
                                                     string p_emp_cod,
                                                     string p_cfivalibro_cod,
                                                     string p_factutipo_cod,
                                                     int? p_n_factura,
                                                     string p_cfivaclase_cod, 
                                                     Dalrazo.Bd.Llamadas.Funcion.Config _p_config = null) {
            IDbConnection cnn = p_transaccion.Connection;
            __VARIOS_DESTINATARIOS_SN_VVVVNV invocador;
            string rdr;
            try { invocador = Llamadas.Funcion.Crear<__VARIOS_DESTINATARIOS_SN_VVVVNV>(cnn, _p_config); }
            catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.VARIOS_DESTINATARIOS_SN", except); }
            // Same six inputs as the FACT_..._SN checks. ASIGNAR_FAC_DETALLE_TBAI declares
            // p_varios_destinatarios as VARCHAR2(1), so the answer fits there only if it is one
            // character.
            try { rdr = invocador(p_transaccion, p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura, p_cfivaclase_cod); } catch (Exception except) { throw new Dalrazo.Bd.Llamadas.DalrazoException(except.Message, "TBAI_PKG.VARIOS_DESTINATARIOS_SN", except); }
            return rdr;
        }

        /// <summary>
        /// NombreAttribute holds the package-qualified routine name. The wrapper repeats the same
        /// text in its DalrazoException, so renaming one without the other leaves errors labelled
        /// with a name that no longer matches the routine called. Every parameter except the
        /// transaction carries a type attribute; p_n_factura is NUMBER(8), up to 99999999, which
        /// int? holds with room to spare.
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.ASIGNAR_ENCADENAMIENTO_FACTURA")]
        public delegate void __ASIGNAR_ENCADENAMIENTO_FACTURA_VVVNVVNDVV(IDbTransaction p_transaccion, [Llamadas.VARCHAR2Attribute(4000)] string p_tipo_operacion,
            [Llamadas.VARCHAR2Attribute(4)] string p_empgrupo_cod, [Llamadas.VARCHAR2Attribute(4)] string p_emp_cod, [Llamadas.NUMBERAttribute(4)] int? p_n_sec,
            [Llamadas.VARCHAR2Attribute(2)] string p_cfivalibro_cod, [Llamadas.VARCHAR2Attribute(6)] string p_factutipo_cod, [Llamadas.NUMBERAttribute(8)] int? p_n_factura,
            [Llamadas.DATEAttribute] DateTime? p_f_factura, [Llamadas.VARCHAR2Attribute(100)] string p_firma, [Llamadas.VARCHAR2Attribute(1000)] string p_obser);

        /// <summary>
        /// Twenty-four annotated parameters after the transaction, in the order the wrapper's
        /// argument list must follow. p_f_operacion is the only DATE among them, and p_n_factura is
        /// the only NUMBER.
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.ASIGNAR_FAC_DETALLE_TBAI")]
        public delegate void __ASIGNAR_FAC_DETALLE_TBAI_VVVVVNVVVVVVVVVVDVVVVVVV(IDbTransaction p_transaccion, [Llamadas.VARCHAR2Attribute(4000)] string p_tipo_operacion,
            [Llamadas.VARCHAR2Attribute(4)] string p_empgrupo_cod, [Llamadas.VARCHAR2Attribute(4)] string p_emp_cod, [Llamadas.VARCHAR2Attribute(2)] string p_cfivalibro_cod,
            [Llamadas.VARCHAR2Attribute(6)] string p_factutipo_cod, [Llamadas.NUMBERAttribute(8)] int? p_n_factura, [Llamadas.VARCHAR2Attribute(2)] string p_tipo_factura,
            [Llamadas.VARCHAR2Attribute(2)] string p_tipo_rectifi, [Llamadas.VARCHAR2Attribute(2)] string p_clave_oper_iva, [Llamadas.VARCHAR2Attribute(2)] string p_clave_id_pais,
            [Llamadas.VARCHAR2Attribute(20)] string p_num_id_pais, [Llamadas.VARCHAR2Attribute(1)] string p_varios_destinatarios, [Llamadas.VARCHAR2Attribute(1)] string p_emitida_terceros,
            [Llamadas.VARCHAR2Attribute(1)] string p_simplificada, [Llamadas.VARCHAR2Attribute(1)] string p_sustitucion_simplificada, [Llamadas.VARCHAR2Attribute(1)] string p_rectificativa,
            [Llamadas.DATEAttribute] DateTime? p_f_operacion, [Llamadas.VARCHAR2Attribute(250)] string p_descripcion, [Llamadas.VARCHAR2Attribute(1)] string p_tipo_desglose,
            [Llamadas.VARCHAR2Attribute(1)] string p_desglose_oper, [Llamadas.VARCHAR2Attribute(1)] string p_sujeta, [Llamadas.VARCHAR2Attribute(100)] string p_firma,
            [Llamadas.VARCHAR2Attribute(40)] string p_tbai, [Llamadas.VARCHAR2Attribute(300)] string p_qr);

        /// <summary>
        /// p_n_sec is declared NUMBER(8) here, whereas the delegate for
        /// ASIGNAR_ENCADENAMIENTO_FACTURA declares it NUMBER(4). p_tipo_operacion and
        /// p_mensaje_error are the two VARCHAR2(4000) inputs.
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.ASIGNAR_FAC_ESTADO")]
        public delegate void __ASIGNAR_FAC_ESTADO_VVVVVNNDVVVDVVVV(IDbTransaction p_transaccion, [Llamadas.VARCHAR2Attribute(4000)] string p_tipo_operacion,
            [Llamadas.VARCHAR2Attribute(4)] string p_empgrupo_cod, [Llamadas.VARCHAR2Attribute(4)] string p_emp_cod, [Llamadas.VARCHAR2Attribute(2)] string p_cfivalibro_cod,
            [Llamadas.VARCHAR2Attribute(6)] string p_factutipo_cod, [Llamadas.NUMBERAttribute(8)] int? p_n_factura, [Llamadas.NUMBERAttribute(8)] int? p_n_sec,
            [Llamadas.DATEAttribute] DateTime? p_fecha, [Llamadas.VARCHAR2Attribute(1)] string p_situacion, [Llamadas.VARCHAR2Attribute(4)] string p_estado,
            [Llamadas.VARCHAR2Attribute(20)] string p_estado_registro, [Llamadas.DATEAttribute] DateTime? p_f_recepcion, [Llamadas.VARCHAR2Attribute(20)] string p_codigo_error,
            [Llamadas.VARCHAR2Attribute(4000)] string p_mensaje_error, [Llamadas.VARCHAR2Attribute(40)] string p_csv, [Llamadas.VARCHAR2Attribute(1000)] string p_obser);

        /// <summary>
        /// The three trailing code parameters are each VARCHAR2(2). No return attribute is present
        /// because the delegate returns void.
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.ASIGNAR_FAC_IVA_TBAI")]
        public delegate void __ASIGNAR_FAC_IVA_TBAI_VVVVVNVVVVV(IDbTransaction p_transaccion, [Llamadas.VARCHAR2Attribute(4000)] string p_tipo_operacion,
            [Llamadas.VARCHAR2Attribute(4)] string p_empgrupo_cod, [Llamadas.VARCHAR2Attribute(4)] string p_emp_cod, [Llamadas.VARCHAR2Attribute(2)] string p_cfivalibro_cod,
            [Llamadas.VARCHAR2Attribute(6)] string p_factutipo_cod, [Llamadas.NUMBERAttribute(8)] int? p_n_factura, [Llamadas.VARCHAR2Attribute(4)] string p_cfivatimpu_cod,
            [Llamadas.VARCHAR2Attribute(2)] string p_cfivatip_cod, [Llamadas.VARCHAR2Attribute(2)] string p_tipo_no_exenta, [Llamadas.VARCHAR2Attribute(2)] string p_causa_exencion,
            [Llamadas.VARCHAR2Attribute(2)] string p_causa_no_sujecion);

        /// <summary>
        /// This delegate has no p_tipo_operacion, unlike the other ASIGNAR delegates, so the group
        /// code follows the transaction directly.
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.ASIGNAR_F_FIRMA_ANULA")]
        public delegate void __ASIGNAR_F_FIRMA_ANULA_VVVVNV(IDbTransaction p_transaccion, [Llamadas.VARCHAR2Attribute(4)] string p_empgrupo_cod, [Llamadas.VARCHAR2Attribute(4)] string p_emp_cod,
            [Llamadas.VARCHAR2Attribute(2)] string p_cfivalibro_cod, [Llamadas.VARCHAR2Attribute(6)] string p_factutipo_cod, [Llamadas.NUMBERAttribute(8)] int? p_n_factura,
            [Llamadas.VARCHAR2Attribute(100)] string p_firma_anula);

        /// <summary>
        /// p_path_fic is declared VARCHAR2(400), the widest input here apart from p_tipo_operacion
        /// (4000) and p_obser (1000).
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.ASIGNAR_GRAFDOC_FACTURA")]
        public delegate void __ASIGNAR_GRAFDOC_FACTURA_VVVVVNVVV(IDbTransaction p_transaccion, [Llamadas.VARCHAR2Attribute(4000)] string p_tipo_operacion,
            [Llamadas.VARCHAR2Attribute(4)] string p_empgrupo_cod, [Llamadas.VARCHAR2Attribute(4)] string p_emp_cod, [Llamadas.VARCHAR2Attribute(2)] string p_cfivalibro_cod,
            [Llamadas.VARCHAR2Attribute(6)] string p_factutipo_cod, [Llamadas.NUMBERAttribute(8)] int? p_n_factura, [Llamadas.VARCHAR2Attribute(20)] string p_cod_descr,
            [Llamadas.VARCHAR2Attribute(400)] string p_path_fic, [Llamadas.VARCHAR2Attribute(1000)] string p_obser);

        /// <summary>
        /// The return type is a sequence of the nested row interface, so no return type attribute
        /// appears. p_tipo is declared VARCHAR2(4000).
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.CERTIFICADOS_NO_WEB")]
        public delegate System.Collections.Generic.IEnumerable<ICERTIFICADOS_NO_WEB> __CERTIFICADOS_NO_WEB_VVV(IDbTransaction p_transaccion, [Llamadas.VARCHAR2Attribute(4)] string p_empgrupo_cod,
            [Llamadas.VARCHAR2Attribute(4)] string p_emp_cod, [Llamadas.VARCHAR2Attribute(4000)] string p_tipo);

        /// <summary>
        /// The return attribute declares the function result as VARCHAR2(4000). p_hacienda is
        /// narrow at VARCHAR2(4), while p_modo is 4000.
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.CONTROL_ENVIO_FAC")]
        [return: Llamadas.VARCHAR2Attribute(4000)]
        public delegate string __CONTROL_ENVIO_FAC_VVVVNVV(IDbTransaction p_transaccion, [Llamadas.VARCHAR2Attribute(4)] string p_empgrupo_cod, [Llamadas.VARCHAR2Attribute(4)] string p_emp_cod,
            [Llamadas.VARCHAR2Attribute(2)] string p_cfivalibro_cod, [Llamadas.VARCHAR2Attribute(6)] string p_factutipo_cod, [Llamadas.NUMBERAttribute(8)] int? p_n_factura,
            [Llamadas.VARCHAR2Attribute(4)] string p_hacienda, [Llamadas.VARCHAR2Attribute(4000)] string p_modo);

        /// <summary>
        /// The return is declared NUMBER with no precision or scale, unlike the input NUMBER(8), so
        /// no fixed scale is promised for the result.
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.DAME_BASEIMP_ACOSTE")]
        [return: Llamadas.NUMBERAttribute]
        public delegate decimal? __DAME_BASEIMP_ACOSTE_VVVVN(IDbTransaction p_transaccion, [Llamadas.VARCHAR2Attribute(4)] string p_empgrupo_cod, [Llamadas.VARCHAR2Attribute(4)] string p_emp_cod,
            [Llamadas.VARCHAR2Attribute(2)] string p_cfivalibro_cod, [Llamadas.VARCHAR2Attribute(6)] string p_factutipo_cod, [Llamadas.NUMBERAttribute(8)] int? p_n_factura);

        /// <summary>
        /// p_cfivaclase_cod is last in this delegate. Several other delegates place it before
        /// p_cfivatimpu_cod, so the order has to be checked for each routine rather than assumed.
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.DAME_CAUSA_EXENC")]
        [return: Llamadas.VARCHAR2Attribute(4000)]
        public delegate string __DAME_CAUSA_EXENC_VVVVNVVV(IDbTransaction p_transaccion, [Llamadas.VARCHAR2Attribute(4)] string p_empgrupo_cod, [Llamadas.VARCHAR2Attribute(4)] string p_emp_cod,
            [Llamadas.VARCHAR2Attribute(2)] string p_cfivalibro_cod, [Llamadas.VARCHAR2Attribute(6)] string p_factutipo_cod, [Llamadas.NUMBERAttribute(8)] int? p_n_factura,
            [Llamadas.VARCHAR2Attribute(4)] string p_cfivatimpu_cod, [Llamadas.VARCHAR2Attribute(2)] string p_cfivatip_cod, [Llamadas.VARCHAR2Attribute(2)] string p_cfivaclase_cod);

        /// <summary>
        /// Same parameter list and return declaration as the DAME_CAUSA_EXENC delegate, and only
        /// the routine name in NombreAttribute differs.
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.DAME_CAUSA_NO_SUJETA")]
        [return: Llamadas.VARCHAR2Attribute(4000)]
        public delegate string __DAME_CAUSA_NO_SUJETA_VVVVNVVV(IDbTransaction p_transaccion, [Llamadas.VARCHAR2Attribute(4)] string p_empgrupo_cod, [Llamadas.VARCHAR2Attribute(4)] string p_emp_cod,
            [Llamadas.VARCHAR2Attribute(2)] string p_cfivalibro_cod, [Llamadas.VARCHAR2Attribute(6)] string p_factutipo_cod, [Llamadas.NUMBERAttribute(8)] int? p_n_factura,
            [Llamadas.VARCHAR2Attribute(4)] string p_cfivatimpu_cod, [Llamadas.VARCHAR2Attribute(2)] string p_cfivatip_cod, [Llamadas.VARCHAR2Attribute(2)] string p_cfivaclase_cod);

        /// <summary>
        /// The result is declared VARCHAR2(4000) even though the input p_cfivatimpu_cod is
        /// VARCHAR2(4).
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.DAME_CFIVATIMPU_RECARGO")]
        [return: Llamadas.VARCHAR2Attribute(4000)]
        public delegate string __DAME_CFIVATIMPU_RECARGO_VVVVNVV(IDbTransaction p_transaccion, [Llamadas.VARCHAR2Attribute(4)] string p_empgrupo_cod, [Llamadas.VARCHAR2Attribute(4)] string p_emp_cod,
            [Llamadas.VARCHAR2Attribute(2)] string p_cfivalibro_cod, [Llamadas.VARCHAR2Attribute(6)] string p_factutipo_cod, [Llamadas.NUMBERAttribute(8)] int? p_n_factura,
            [Llamadas.VARCHAR2Attribute(4)] string p_cfivatimpu_cod, [Llamadas.VARCHAR2Attribute(2)] string p_cfivatip_cod);

        /// <summary>
        /// Same parameters as the DAME_CFIVATIMPU_RECARGO delegate; the routine name is the only
        /// difference.
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.DAME_CFIVATIP_RECARGO")]
        [return: Llamadas.VARCHAR2Attribute(4000)]
        public delegate string __DAME_CFIVATIP_RECARGO_VVVVNVV(IDbTransaction p_transaccion, [Llamadas.VARCHAR2Attribute(4)] string p_empgrupo_cod, [Llamadas.VARCHAR2Attribute(4)] string p_emp_cod,
            [Llamadas.VARCHAR2Attribute(2)] string p_cfivalibro_cod, [Llamadas.VARCHAR2Attribute(6)] string p_factutipo_cod, [Llamadas.NUMBERAttribute(8)] int? p_n_factura,
            [Llamadas.VARCHAR2Attribute(4)] string p_cfivatimpu_cod, [Llamadas.VARCHAR2Attribute(2)] string p_cfivatip_cod);

        /// <summary>
        /// p_iso_cod is declared VARCHAR2(2), the same size as the out p_iso_cod of the
        /// DESTINATARIO delegate.
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.DAME_CLAVE_ID_PAIS")]
        [return: Llamadas.VARCHAR2Attribute(4000)]
        public delegate string __DAME_CLAVE_ID_PAIS_VVVVNVV(IDbTransaction p_transaccion, [Llamadas.VARCHAR2Attribute(4)] string p_empgrupo_cod, [Llamadas.VARCHAR2Attribute(4)] string p_emp_cod,
            [Llamadas.VARCHAR2Attribute(2)] string p_cfivalibro_cod, [Llamadas.VARCHAR2Attribute(6)] string p_factutipo_cod, [Llamadas.NUMBERAttribute(8)] int? p_n_factura,
            [Llamadas.VARCHAR2Attribute(2)] string p_cfivaclase_cod, [Llamadas.VARCHAR2Attribute(2)] string p_iso_cod);

        /// <summary>
        /// The shortest code-bearing list: the invoice key plus p_cfivaclase_cod, VARCHAR2(2).
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.DAME_CLAVE_OPER_IVA")]
        [return: Llamadas.VARCHAR2Attribute(4000)]
        public delegate string __DAME_CLAVE_OPER_IVA_VVVVNV(IDbTransaction p_transaccion, [Llamadas.VARCHAR2Attribute(4)] string p_empgrupo_cod, [Llamadas.VARCHAR2Attribute(4)] string p_emp_cod,
            [Llamadas.VARCHAR2Attribute(2)] string p_cfivalibro_cod, [Llamadas.VARCHAR2Attribute(6)] string p_factutipo_cod, [Llamadas.NUMBERAttribute(8)] int? p_n_factura,
            [Llamadas.VARCHAR2Attribute(2)] string p_cfivaclase_cod);

        /// <summary>
        /// The return is NUMBER without scale, and the inputs are the invoice key plus the usual
        /// pair of codes sized 4 and 2.
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.DAME_CUOTA_RECARGO")]
        [return: Llamadas.NUMBERAttribute]
        public delegate decimal? __DAME_CUOTA_RECARGO_VVVVNVV(IDbTransaction p_transaccion, [Llamadas.VARCHAR2Attribute(4)] string p_empgrupo_cod, [Llamadas.VARCHAR2Attribute(4)] string p_emp_cod,
            [Llamadas.VARCHAR2Attribute(2)] string p_cfivalibro_cod, [Llamadas.VARCHAR2Attribute(6)] string p_factutipo_cod, [Llamadas.NUMBERAttribute(8)] int? p_n_factura,
            [Llamadas.VARCHAR2Attribute(4)] string p_cfivatimpu_cod, [Llamadas.VARCHAR2Attribute(2)] string p_cfivatip_cod);

        /// <summary>
        /// The result is declared VARCHAR2(4000), while the delegates for ASIGNAR_FAC_DETALLE_TBAI
        /// and DETALLE_FACTURA declare their descripcion parameters as VARCHAR2(250).
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.DAME_DESCRIPCION")]
        [return: Llamadas.VARCHAR2Attribute(4000)]
        public delegate string __DAME_DESCRIPCION_VVVVNV(IDbTransaction p_transaccion, [Llamadas.VARCHAR2Attribute(4)] string p_empgrupo_cod, [Llamadas.VARCHAR2Attribute(4)] string p_emp_cod,
            [Llamadas.VARCHAR2Attribute(2)] string p_cfivalibro_cod, [Llamadas.VARCHAR2Attribute(6)] string p_factutipo_cod, [Llamadas.NUMBERAttribute(8)] int? p_n_factura,
            [Llamadas.VARCHAR2Attribute(2)] string p_cfivaclase_cod);

        /// <summary>
        /// p_tipo_desglose is VARCHAR2(1) and sits between the two VARCHAR2(2) codes, so it cannot
        /// move without changing the wrapper's argument order too.
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.DAME_DESGLOSE_OPER")]
        [return: Llamadas.VARCHAR2Attribute(4000)]
        public delegate string __DAME_DESGLOSE_OPER_VVVVNVVV(IDbTransaction p_transaccion, [Llamadas.VARCHAR2Attribute(4)] string p_empgrupo_cod, [Llamadas.VARCHAR2Attribute(4)] string p_emp_cod,
            [Llamadas.VARCHAR2Attribute(2)] string p_cfivalibro_cod, [Llamadas.VARCHAR2Attribute(6)] string p_factutipo_cod, [Llamadas.NUMBERAttribute(8)] int? p_n_factura,
            [Llamadas.VARCHAR2Attribute(2)] string p_cfivaclase_cod, [Llamadas.VARCHAR2Attribute(1)] string p_tipo_desglose, [Llamadas.VARCHAR2Attribute(2)] string p_iso_cod);

        /// <summary>
        /// p_proceso is declared VARCHAR2(80), matching the DETALLE_FACT_RECTIFICADAS and
        /// DETALLE_FACT_RECTIFICATIVA delegates.
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.DAME_DETALLE_FACT_RECTIFICADAS")]
        [return: Llamadas.VARCHAR2Attribute(4000)]
        public delegate string __DAME_DETALLE_FACT_RECTIFICADAS_VVVVNV(IDbTransaction p_transaccion, [Llamadas.VARCHAR2Attribute(4)] string p_empgrupo_cod, [Llamadas.VARCHAR2Attribute(4)] string p_emp_cod,
            [Llamadas.VARCHAR2Attribute(2)] string p_cfivalibro_cod, [Llamadas.VARCHAR2Attribute(6)] string p_factutipo_cod, [Llamadas.NUMBERAttribute(8)] int? p_n_factura,
            [Llamadas.VARCHAR2Attribute(80)] string p_proceso);

        /// <summary>
        /// Same six-value parameter list as the DAME_CLAVE_OPER_IVA and DAME_DESCRIPCION delegates,
        /// with a VARCHAR2(4000) result.
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.DAME_EMITIDA_TERCEROS")]
        [return: Llamadas.VARCHAR2Attribute(4000)]
        public delegate string __DAME_EMITIDA_TERCEROS_VVVVNV(IDbTransaction p_transaccion, [Llamadas.VARCHAR2Attribute(4)] string p_empgrupo_cod, [Llamadas.VARCHAR2Attribute(4)] string p_emp_cod,
            [Llamadas.VARCHAR2Attribute(2)] string p_cfivalibro_cod, [Llamadas.VARCHAR2Attribute(6)] string p_factutipo_cod, [Llamadas.NUMBERAttribute(8)] int? p_n_factura,
            [Llamadas.VARCHAR2Attribute(2)] string p_cfivaclase_cod);

        /// <summary>
        /// The out parameters keep the sizes of the matching inputs, VARCHAR2(2), VARCHAR2(6) and
        /// NUMBER(8), so their values can be used again as an invoice key without resizing.
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.DAME_FACT_RECTIFICADA_OBSER")]
        public delegate void __DAME_FACT_RECTIFICADA_OBSER_VVVVNVoVoVoN(IDbTransaction p_transaccion, [Llamadas.VARCHAR2Attribute(4)] string p_empgrupo_cod, [Llamadas.VARCHAR2Attribute(4)] string p_emp_cod,
            [Llamadas.VARCHAR2Attribute(2)] string p_cfivalibro_cod, [Llamadas.VARCHAR2Attribute(6)] string p_factutipo_cod, [Llamadas.NUMBERAttribute(8)] int? p_n_factura,
            [Llamadas.VARCHAR2Attribute(1000)] string p_obser, [Llamadas.VARCHAR2Attribute(2)] out string p_cfivalibro_r, [Llamadas.VARCHAR2Attribute(6)] out string p_factutipo_cod_r,
            [Llamadas.NUMBERAttribute(8)] out int? p_n_factura_r);

        /// <summary>
        /// p_tipo opens the list ahead of the group code and is declared VARCHAR2(4000).
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.DAME_F_FIRMA")]
        [return: Llamadas.VARCHAR2Attribute(4000)]
        public delegate string __DAME_F_FIRMA_VVVVVN(IDbTransaction p_transaccion, [Llamadas.VARCHAR2Attribute(4000)] string p_tipo, [Llamadas.VARCHAR2Attribute(4)] string p_empgrupo_cod,
            [Llamadas.VARCHAR2Attribute(4)] string p_emp_cod, [Llamadas.VARCHAR2Attribute(2)] string p_cfivalibro_cod, [Llamadas.VARCHAR2Attribute(6)] string p_factutipo_cod,
            [Llamadas.NUMBERAttribute(8)] int? p_n_factura);

        /// <summary>
        /// Both the input p_f_expedicion and the return are declared DATE, so the value crosses as
        /// DateTime? in both directions.
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.DAME_F_OPERACION")]
        [return: Llamadas.DATEAttribute]
        public delegate DateTime? __DAME_F_OPERACION_VVVVND(IDbTransaction p_transaccion, [Llamadas.VARCHAR2Attribute(4)] string p_empgrupo_cod, [Llamadas.VARCHAR2Attribute(4)] string p_emp_cod,
            [Llamadas.VARCHAR2Attribute(2)] string p_cfivalibro_cod, [Llamadas.VARCHAR2Attribute(6)] string p_factutipo_cod, [Llamadas.NUMBERAttribute(8)] int? p_n_factura,
            [Llamadas.DATEAttribute] DateTime? p_f_expedicion);

        /// <summary>
        /// The four amounts are declared NUMBER(14,2), up to twelve integer digits and two
        /// decimals, while p_n_decim is NUMBER(1). p_ggalbtip_cod is VARCHAR2(8) and p_tip_vc
        /// VARCHAR2(1).
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.DAME_GGALBDTOC_LINEA")]
        [return: Llamadas.NUMBERAttribute]
        public delegate decimal? __DAME_GGALBDTOC_LINEA_VVVVNVNNNNVNVVV(IDbTransaction p_transaccion, [Llamadas.VARCHAR2Attribute(4)] string p_empgrupo_cod, [Llamadas.VARCHAR2Attribute(4)] string p_emp_cod,
            [Llamadas.VARCHAR2Attribute(1)] string p_tip_vc, [Llamadas.VARCHAR2Attribute(8)] string p_ggalbtip_cod, [Llamadas.NUMBERAttribute(8)] int? p_n_albaran,
            [Llamadas.VARCHAR2Attribute(4)] string p_n_lin, [Llamadas.NUMBERAttribute(14, 2)] decimal? p_i_netoext, [Llamadas.NUMBERAttribute(14, 2)] decimal? p_i_netoemp,
            [Llamadas.NUMBERAttribute(14, 2)] decimal? p_i_linext, [Llamadas.NUMBERAttribute(14, 2)] decimal? p_i_linemp, [Llamadas.VARCHAR2Attribute(4000)] string p_importe_ext_emp,
            [Llamadas.NUMBERAttribute(1)] int? p_n_decim, [Llamadas.VARCHAR2Attribute(4000)] string p_aplitotal_snt, [Llamadas.VARCHAR2Attribute(4000)] string p_mostrar_traza_sn,
            [Llamadas.VARCHAR2Attribute(4000)] string p_tipo_dto_rec);

        /// <summary>
        /// Both out amounts are declared NUMBER(14,2), like p_importe_ext, so they carry at most
        /// two decimals where the declaration is enforced.
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.DAME_IMPORTES_RECARGO")]
        public delegate void __DAME_IMPORTES_RECARGO_VVVVNVVNVNoNoN(IDbTransaction p_transaccion, [Llamadas.VARCHAR2Attribute(4)] string p_empgrupo_cod, [Llamadas.VARCHAR2Attribute(4)] string p_emp_cod,
            [Llamadas.VARCHAR2Attribute(2)] string p_cfivalibro_cod, [Llamadas.VARCHAR2Attribute(6)] string p_factutipo_cod, [Llamadas.NUMBERAttribute(8)] int? p_n_factura,
            [Llamadas.VARCHAR2Attribute(1)] string p_tip_vc, [Llamadas.VARCHAR2Attribute(8)] string p_ggalbtip_cod, [Llamadas.NUMBERAttribute(8)] int? p_n_albaran,
            [Llamadas.VARCHAR2Attribute(4)] string p_n_lin, [Llamadas.NUMBERAttribute(14, 2)] decimal? p_importe_ext, [Llamadas.NUMBERAttribute(14, 2)] out decimal? p_importe_iva_emp,
            [Llamadas.NUMBERAttribute(14, 2)] out decimal? p_importe_tot_iva_emp);

        /// <summary>
        /// Fifteen parameters after the transaction. The final three repeat the invoice key types,
        /// VARCHAR2(2), VARCHAR2(6) and NUMBER(8), under different names.
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.DAME_IMPORTE_DESCUENTOS")]
        [return: Llamadas.NUMBERAttribute]
        public delegate decimal? __DAME_IMPORTE_DESCUENTOS_VVVVNVNNDVVVVN(IDbTransaction p_transaccion, [Llamadas.VARCHAR2Attribute(4)] string p_empgrupo_cod, [Llamadas.VARCHAR2Attribute(4)] string p_emp_cod,
            [Llamadas.VARCHAR2Attribute(1)] string p_tip_vc, [Llamadas.VARCHAR2Attribute(8)] string p_ggalbtip_cod, [Llamadas.NUMBERAttribute(8)] int? p_n_albaran,
            [Llamadas.VARCHAR2Attribute(4)] string p_n_linea, [Llamadas.NUMBERAttribute(14, 2)] decimal? p_i_netoext, [Llamadas.NUMBERAttribute(14, 2)] decimal? p_i_netoemp,
            [Llamadas.DATEAttribute] DateTime? p_f_albaran, [Llamadas.VARCHAR2Attribute(4)] string p_monedas_cod, [Llamadas.VARCHAR2Attribute(4)] string p_monedas_emp,
            [Llamadas.VARCHAR2Attribute(2)] string p_facturas_cfivalibro, [Llamadas.VARCHAR2Attribute(6)] string p_facturas_factutipo, [Llamadas.NUMBERAttribute(8)] int? p_n_factura);

        /// <summary>
        /// Uses p_n_linea, like the DAME_IMPORTE_DESCUENTOS delegate, and declares the two currency
        /// codes VARCHAR2(4).
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.DAME_IMPORTE_DTOS_LINEA")]
        [return: Llamadas.NUMBERAttribute]
        public delegate decimal? __DAME_IMPORTE_DTOS_LINEA_VVVVNVDVV(IDbTransaction p_transaccion, [Llamadas.VARCHAR2Attribute(4)] string p_empgrupo_cod, [Llamadas.VARCHAR2Attribute(4)] string p_emp_cod,
            [Llamadas.VARCHAR2Attribute(1)] string p_tip_vc, [Llamadas.VARCHAR2Attribute(8)] string p_ggalbtip_cod, [Llamadas.NUMBERAttribute(8)] int? p_n_albaran,
            [Llamadas.VARCHAR2Attribute(4)] string p_n_linea, [Llamadas.DATEAttribute] DateTime? p_f_albaran, [Llamadas.VARCHAR2Attribute(4)] string p_monedas_cod,
            [Llamadas.VARCHAR2Attribute(4)] string p_monedas_emp);

        /// <summary>
        /// The invoice key is followed by the line key and one NUMBER(14,2) amount; the result is
        /// NUMBER without scale.
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.DAME_IMPORTE_IVA_RECARGO")]
        [return: Llamadas.NUMBERAttribute]
        public delegate decimal? __DAME_IMPORTE_IVA_RECARGO_VVVVNVVNVN(IDbTransaction p_transaccion, [Llamadas.VARCHAR2Attribute(4)] string p_empgrupo_cod, [Llamadas.VARCHAR2Attribute(4)] string p_emp_cod,
            [Llamadas.VARCHAR2Attribute(2)] string p_cfivalibro_cod, [Llamadas.VARCHAR2Attribute(6)] string p_factutipo_cod, [Llamadas.NUMBERAttribute(8)] int? p_n_factura,
            [Llamadas.VARCHAR2Attribute(1)] string p_tip_vc, [Llamadas.VARCHAR2Attribute(8)] string p_ggalbtip_cod, [Llamadas.NUMBERAttribute(8)] int? p_n_albaran,
            [Llamadas.VARCHAR2Attribute(4)] string p_n_lin, [Llamadas.NUMBERAttribute(14, 2)] decimal? p_importe_ext);

        /// <summary>
        /// Only the six-value line key, with p_n_lin as VARCHAR2(4) text.
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.DAME_IMPORTE_LIN_ARRENDA")]
        [return: Llamadas.NUMBERAttribute]
        public delegate decimal? __DAME_IMPORTE_LIN_ARRENDA_VVVVNV(IDbTransaction p_transaccion, [Llamadas.VARCHAR2Attribute(4)] string p_empgrupo_cod, [Llamadas.VARCHAR2Attribute(4)] string p_emp_cod,
            [Llamadas.VARCHAR2Attribute(1)] string p_tip_vc, [Llamadas.VARCHAR2Attribute(8)] string p_ggalbtip_cod, [Llamadas.NUMBERAttribute(8)] int? p_n_albaran,
            [Llamadas.VARCHAR2Attribute(4)] string p_n_lin);

        /// <summary>
        /// Same parameters as the DAME_IMPORTE_LIN_ARRENDA delegate, and only the routine name
        /// differs.
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.DAME_IMPORTE_LIN_IRPF")]
        [return: Llamadas.NUMBERAttribute]
        public delegate decimal? __DAME_IMPORTE_LIN_IRPF_VVVVNV(IDbTransaction p_transaccion, [Llamadas.VARCHAR2Attribute(4)] string p_empgrupo_cod, [Llamadas.VARCHAR2Attribute(4)] string p_emp_cod,
            [Llamadas.VARCHAR2Attribute(1)] string p_tip_vc, [Llamadas.VARCHAR2Attribute(8)] string p_ggalbtip_cod, [Llamadas.NUMBERAttribute(8)] int? p_n_albaran,
            [Llamadas.VARCHAR2Attribute(4)] string p_n_lin);

        /// <summary>
        /// The line key stops at p_n_albaran, followed by a DATE and two VARCHAR2(4) currency
        /// codes.
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.DAME_IMPORTE_RECARGO")]
        [return: Llamadas.NUMBERAttribute]
        public delegate decimal? __DAME_IMPORTE_RECARGO_VVVVNDVV(IDbTransaction p_transaccion, [Llamadas.VARCHAR2Attribute(4)] string p_empgrupo_cod, [Llamadas.VARCHAR2Attribute(4)] string p_emp_cod,
            [Llamadas.VARCHAR2Attribute(1)] string p_tip_vc, [Llamadas.VARCHAR2Attribute(8)] string p_ggalbtip_cod, [Llamadas.NUMBERAttribute(8)] int? p_n_albaran,
            [Llamadas.DATEAttribute] DateTime? p_f_albaran, [Llamadas.VARCHAR2Attribute(4)] string p_monedas_cod, [Llamadas.VARCHAR2Attribute(4)] string p_monedas_emp);

        /// <summary>
        /// The three digit counts are NUMBER(1), while the two include flags are VARCHAR2(4000)
        /// rather than single characters.
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.DAME_IMPORTE_TOTAL_LIN_CON_IVA")]
        [return: Llamadas.NUMBERAttribute]
        public delegate decimal? __DAME_IMPORTE_TOTAL_LIN_CON_IVA_VVVVNVNNVNNVVVN(IDbTransaction p_transaccion, [Llamadas.VARCHAR2Attribute(4)] string p_empgrupo_cod, [Llamadas.VARCHAR2Attribute(4)] string p_emp_cod,
            [Llamadas.VARCHAR2Attribute(1)] string p_tip_vc, [Llamadas.VARCHAR2Attribute(8)] string p_ggalbtip_cod, [Llamadas.NUMBERAttribute(8)] int? p_n_albaran,
            [Llamadas.VARCHAR2Attribute(4)] string p_n_lin, [Llamadas.NUMBERAttribute(14, 2)] decimal? p_i_netoext, [Llamadas.NUMBERAttribute(14, 2)] decimal? p_i_impu,
            [Llamadas.VARCHAR2Attribute(4)] string p_moneda_emp, [Llamadas.NUMBERAttribute(1)] int? p_n_decim_emp, [Llamadas.NUMBERAttribute(1)] int? p_n_decpr_emp,
            [Llamadas.VARCHAR2Attribute(4000)] string p_incluir_dtocab_sn, [Llamadas.VARCHAR2Attribute(4000)] string p_incluir_impuestos_sn, [Llamadas.VARCHAR2Attribute(4)] string p_moneda_doc,
            [Llamadas.NUMBERAttribute(1)] int? p_n_decim_doc);

        /// <summary>
        /// Same parameters and return declaration as the DAME_IMPORTE_IVA_RECARGO delegate.
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.DAME_IMPORTE_TOTAL_RECARGO")]
        [return: Llamadas.NUMBERAttribute]
        public delegate decimal? __DAME_IMPORTE_TOTAL_RECARGO_VVVVNVVNVN(IDbTransaction p_transaccion, [Llamadas.VARCHAR2Attribute(4)] string p_empgrupo_cod, [Llamadas.VARCHAR2Attribute(4)] string p_emp_cod,
            [Llamadas.VARCHAR2Attribute(2)] string p_cfivalibro_cod, [Llamadas.VARCHAR2Attribute(6)] string p_factutipo_cod, [Llamadas.NUMBERAttribute(8)] int? p_n_factura,
            [Llamadas.VARCHAR2Attribute(1)] string p_tip_vc, [Llamadas.VARCHAR2Attribute(8)] string p_ggalbtip_cod, [Llamadas.NUMBERAttribute(8)] int? p_n_albaran,
            [Llamadas.VARCHAR2Attribute(4)] string p_n_lin, [Llamadas.NUMBERAttribute(14, 2)] decimal? p_importe_ext);

        /// <summary>
        /// The last input is NUMBER(14,2), while the return is NUMBER without scale.
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.DAME_I_BASMONEMP")]
        [return: Llamadas.NUMBERAttribute]
        public delegate decimal? __DAME_I_BASMONEMP_VVVVNVVN(IDbTransaction p_transaccion, [Llamadas.VARCHAR2Attribute(4)] string p_empgrupo_cod, [Llamadas.VARCHAR2Attribute(4)] string p_emp_cod,
            [Llamadas.VARCHAR2Attribute(2)] string p_cfivalibro_cod, [Llamadas.VARCHAR2Attribute(6)] string p_factutipo_cod, [Llamadas.NUMBERAttribute(8)] int? p_n_factura,
            [Llamadas.VARCHAR2Attribute(4)] string p_cfivatimpu_cod, [Llamadas.VARCHAR2Attribute(2)] string p_cfivatip_cod, [Llamadas.NUMBERAttribute(14, 2)] decimal? p_i_basmonemp);

        /// <summary>
        /// Same shape as the DAME_I_BASMONEMP delegate, with p_i_ivamonemp as the amount.
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.DAME_I_IVAMONEMP")]
        [return: Llamadas.NUMBERAttribute]
        public delegate decimal? __DAME_I_IVAMONEMP_VVVVNVVN(IDbTransaction p_transaccion, [Llamadas.VARCHAR2Attribute(4)] string p_empgrupo_cod, [Llamadas.VARCHAR2Attribute(4)] string p_emp_cod,
            [Llamadas.VARCHAR2Attribute(2)] string p_cfivalibro_cod, [Llamadas.VARCHAR2Attribute(6)] string p_factutipo_cod, [Llamadas.NUMBERAttribute(8)] int? p_n_factura,
            [Llamadas.VARCHAR2Attribute(4)] string p_cfivatimpu_cod, [Llamadas.VARCHAR2Attribute(2)] string p_cfivatip_cod, [Llamadas.NUMBERAttribute(14, 2)] decimal? p_i_ivamonemp);

        /// <summary>
        /// p_cfivatimpu_req and p_cfivatip_req keep the usual sizes of 4 and 2.
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.DAME_PJ_IVA_EQUIV")]
        [return: Llamadas.NUMBERAttribute]
        public delegate decimal? __DAME_PJ_IVA_EQUIV_VVVVNVV(IDbTransaction p_transaccion, [Llamadas.VARCHAR2Attribute(4)] string p_empgrupo_cod, [Llamadas.VARCHAR2Attribute(4)] string p_emp_cod,
            [Llamadas.VARCHAR2Attribute(2)] string p_cfivalibro_cod, [Llamadas.VARCHAR2Attribute(6)] string p_factutipo_cod, [Llamadas.NUMBERAttribute(8)] int? p_n_factura,
            [Llamadas.VARCHAR2Attribute(4)] string p_cfivatimpu_req, [Llamadas.VARCHAR2Attribute(2)] string p_cfivatip_req);

        /// <summary>
        /// p_pj_iva is NUMBER(8,5), three integer and five decimal digits, the same declaration
        /// used by the FACT_EXENTA_SN and FACT_NO_EXENTA_SN delegates.
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.DAME_PJ_IVA")]
        [return: Llamadas.NUMBERAttribute]
        public delegate decimal? __DAME_PJ_IVA_VVVVNVVN(IDbTransaction p_transaccion, [Llamadas.VARCHAR2Attribute(4)] string p_empgrupo_cod, [Llamadas.VARCHAR2Attribute(4)] string p_emp_cod,
            [Llamadas.VARCHAR2Attribute(2)] string p_cfivalibro_cod, [Llamadas.VARCHAR2Attribute(6)] string p_factutipo_cod, [Llamadas.NUMBERAttribute(8)] int? p_n_factura,
            [Llamadas.VARCHAR2Attribute(4)] string p_cfivatimpu_cod, [Llamadas.VARCHAR2Attribute(2)] string p_cfivatip_cod, [Llamadas.NUMBERAttribute(8, 5)] decimal? p_pj_iva);

        /// <summary>
        /// Seven parameters, the same as the DAME_PJ_IVA delegate without its trailing p_pj_iva.
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.DAME_PJ_RECARGO")]
        [return: Llamadas.NUMBERAttribute]
        public delegate decimal? __DAME_PJ_RECARGO_VVVVNVV(IDbTransaction p_transaccion, [Llamadas.VARCHAR2Attribute(4)] string p_empgrupo_cod, [Llamadas.VARCHAR2Attribute(4)] string p_emp_cod,
            [Llamadas.VARCHAR2Attribute(2)] string p_cfivalibro_cod, [Llamadas.VARCHAR2Attribute(6)] string p_factutipo_cod, [Llamadas.NUMBERAttribute(8)] int? p_n_factura,
            [Llamadas.VARCHAR2Attribute(4)] string p_cfivatimpu_cod, [Llamadas.VARCHAR2Attribute(2)] string p_cfivatip_cod);

        /// <summary>
        /// Only the invoice key, with a NUMBER result without scale.
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.DAME_RETENCION_ARRENDAMIENTO")]
        [return: Llamadas.NUMBERAttribute]
        public delegate decimal? __DAME_RETENCION_ARRENDAMIENTO_VVVVN(IDbTransaction p_transaccion, [Llamadas.VARCHAR2Attribute(4)] string p_empgrupo_cod, [Llamadas.VARCHAR2Attribute(4)] string p_emp_cod,
            [Llamadas.VARCHAR2Attribute(2)] string p_cfivalibro_cod, [Llamadas.VARCHAR2Attribute(6)] string p_factutipo_cod, [Llamadas.NUMBERAttribute(8)] int? p_n_factura);

        /// <summary>
        /// Same shape as the DAME_RETENCION_ARRENDAMIENTO delegate.
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.DAME_RETENCION_SOPORTADA")]
        [return: Llamadas.NUMBERAttribute]
        public delegate decimal? __DAME_RETENCION_SOPORTADA_VVVVN(IDbTransaction p_transaccion, [Llamadas.VARCHAR2Attribute(4)] string p_empgrupo_cod, [Llamadas.VARCHAR2Attribute(4)] string p_emp_cod,
            [Llamadas.VARCHAR2Attribute(2)] string p_cfivalibro_cod, [Llamadas.VARCHAR2Attribute(6)] string p_factutipo_cod, [Llamadas.NUMBERAttribute(8)] int? p_n_factura);

        /// <summary>
        /// The invoice key is followed by one DATE, and the result is declared VARCHAR2(4000).
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.DAME_TBAI")]
        [return: Llamadas.VARCHAR2Attribute(4000)]
        public delegate string __DAME_TBAI_VVVVND(IDbTransaction p_transaccion, [Llamadas.VARCHAR2Attribute(4)] string p_empgrupo_cod, [Llamadas.VARCHAR2Attribute(4)] string p_emp_cod,
            [Llamadas.VARCHAR2Attribute(2)] string p_cfivalibro_cod, [Llamadas.VARCHAR2Attribute(6)] string p_factutipo_cod, [Llamadas.NUMBERAttribute(8)] int? p_n_factura,
            [Llamadas.DATEAttribute] DateTime? p_f_factura);

        /// <summary>
        /// Same parameter list as the DAME_CLAVE_ID_PAIS delegate, and only the routine name
        /// differs.
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.DAME_TIPO_DESGLOSE")]
        [return: Llamadas.VARCHAR2Attribute(4000)]
        public delegate string __DAME_TIPO_DESGLOSE_VVVVNVV(IDbTransaction p_transaccion, [Llamadas.VARCHAR2Attribute(4)] string p_empgrupo_cod, [Llamadas.VARCHAR2Attribute(4)] string p_emp_cod,
            [Llamadas.VARCHAR2Attribute(2)] string p_cfivalibro_cod, [Llamadas.VARCHAR2Attribute(6)] string p_factutipo_cod, [Llamadas.NUMBERAttribute(8)] int? p_n_factura,
            [Llamadas.VARCHAR2Attribute(2)] string p_cfivaclase_cod, [Llamadas.VARCHAR2Attribute(2)] string p_iso_cod);

        /// <summary>
        /// The six-value list with p_cfivaclase_cod last; the result is VARCHAR2(4000).
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.DAME_TIPO_FACTURA")]
        [return: Llamadas.VARCHAR2Attribute(4000)]
        public delegate string __DAME_TIPO_FACTURA_VVVVNV(IDbTransaction p_transaccion, [Llamadas.VARCHAR2Attribute(4)] string p_empgrupo_cod, [Llamadas.VARCHAR2Attribute(4)] string p_emp_cod,
            [Llamadas.VARCHAR2Attribute(2)] string p_cfivalibro_cod, [Llamadas.VARCHAR2Attribute(6)] string p_factutipo_cod, [Llamadas.NUMBERAttribute(8)] int? p_n_factura,
            [Llamadas.VARCHAR2Attribute(2)] string p_cfivaclase_cod);

        /// <summary>
        /// Same list and order as the DAME_CAUSA_EXENC and DAME_CAUSA_NO_SUJETA delegates.
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.DAME_TIPO_NO_EXENTA")]
        [return: Llamadas.VARCHAR2Attribute(4000)]
        public delegate string __DAME_TIPO_NO_EXENTA_VVVVNVVV(IDbTransaction p_transaccion, [Llamadas.VARCHAR2Attribute(4)] string p_empgrupo_cod, [Llamadas.VARCHAR2Attribute(4)] string p_emp_cod,
            [Llamadas.VARCHAR2Attribute(2)] string p_cfivalibro_cod, [Llamadas.VARCHAR2Attribute(6)] string p_factutipo_cod, [Llamadas.NUMBERAttribute(8)] int? p_n_factura,
            [Llamadas.VARCHAR2Attribute(4)] string p_cfivatimpu_cod, [Llamadas.VARCHAR2Attribute(2)] string p_cfivatip_cod, [Llamadas.VARCHAR2Attribute(2)] string p_cfivaclase_cod);

        /// <summary>
        /// The six-value list again; the routine name is all that distinguishes it from
        /// DAME_TIPO_FACTURA.
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.DAME_TIPO_RECTIFI")]
        [return: Llamadas.VARCHAR2Attribute(4000)]
        public delegate string __DAME_TIPO_RECTIFI_VVVVNV(IDbTransaction p_transaccion, [Llamadas.VARCHAR2Attribute(4)] string p_empgrupo_cod, [Llamadas.VARCHAR2Attribute(4)] string p_emp_cod,
            [Llamadas.VARCHAR2Attribute(2)] string p_cfivalibro_cod, [Llamadas.VARCHAR2Attribute(6)] string p_factutipo_cod, [Llamadas.NUMBERAttribute(8)] int? p_n_factura,
            [Llamadas.VARCHAR2Attribute(2)] string p_cfivaclase_cod);

        /// <summary>
        /// Same parameters as the DAME_TBAI delegate, with a VARCHAR2(4000) result.
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.DAME_UBIC_QR")]
        [return: Llamadas.VARCHAR2Attribute(4000)]
        public delegate string __DAME_UBIC_QR_VVVVND(IDbTransaction p_transaccion, [Llamadas.VARCHAR2Attribute(4)] string p_empgrupo_cod, [Llamadas.VARCHAR2Attribute(4)] string p_emp_cod,
            [Llamadas.VARCHAR2Attribute(2)] string p_cfivalibro_cod, [Llamadas.VARCHAR2Attribute(6)] string p_factutipo_cod, [Llamadas.NUMBERAttribute(8)] int? p_n_factura,
            [Llamadas.DATEAttribute] DateTime? p_f_factura);

        /// <summary>
        /// The transaction is the only parameter, so the call carries no data from C# beyond the
        /// connection context.
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.DAME_VERSION")]
        [return: Llamadas.VARCHAR2Attribute(4000)]
        public delegate string __DAME_VERSION(IDbTransaction p_transaccion);

        /// <summary>
        /// Eighteen out strings, each with its own declared size. The delegate, the wrapper
        /// signature and the wrapper's out list must stay in the same order.
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.DATOS_CONFIGURACION_EMP")]
        public delegate void __DATOS_CONFIGURACION_EMP_VVoVoVoVoVoVoVoVoVoVoVoVoVoVoVoVoVoVoV(IDbTransaction p_transaccion, [Llamadas.VARCHAR2Attribute(4)] string p_empgrupo_cod,
            [Llamadas.VARCHAR2Attribute(4)] string p_emp_cod, [Llamadas.VARCHAR2Attribute(4)] out string p_hacienda, [Llamadas.VARCHAR2Attribute(5)] out string p_idversion,
            [Llamadas.VARCHAR2Attribute(300)] out string p_url_alta, [Llamadas.VARCHAR2Attribute(300)] out string p_url_baja, [Llamadas.VARCHAR2Attribute(300)] out string p_url_qr,
            [Llamadas.VARCHAR2Attribute(300)] out string p_url_esp_firma, [Llamadas.VARCHAR2Attribute(300)] out string p_hash_esp_firma, [Llamadas.VARCHAR2Attribute(300)] out string p_ruta_certif_firma,
            [Llamadas.VARCHAR2Attribute(300)] out string p_ruta_certif_peticion, [Llamadas.VARCHAR2Attribute(300)] out string p_ruta_envio, [Llamadas.VARCHAR2Attribute(300)] out string p_ruta_respuesta,
            [Llamadas.VARCHAR2Attribute(300)] out string p_ruta_qr, [Llamadas.VARCHAR2Attribute(20)] out string p_software_licencia_tbai, [Llamadas.VARCHAR2Attribute(9)] out string p_software_nif,
            [Llamadas.VARCHAR2Attribute(120)] out string p_software_nombre, [Llamadas.VARCHAR2Attribute(20)] out string p_software_version,
            [Llamadas.VARCHAR2Attribute(1000)] out string p_cencrip_certif_firma, [Llamadas.VARCHAR2Attribute(1000)] out string p_cencrip_certif_peticion);

        /// <summary>
        /// Five out strings whose sizes match the corresponding outs of the DATOS_CONFIGURACION_EMP
        /// delegate.
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.DATOS_CONFIGURACION_ZUZENDU")]
        public delegate void __DATOS_CONFIGURACION_ZUZENDU_VVoVoVoVoVoV(IDbTransaction p_transaccion, [Llamadas.VARCHAR2Attribute(4)] string p_empgrupo_cod, [Llamadas.VARCHAR2Attribute(4)] string p_emp_cod,
            [Llamadas.VARCHAR2Attribute(5)] out string p_idversion_z, [Llamadas.VARCHAR2Attribute(300)] out string p_url_alta_z, [Llamadas.VARCHAR2Attribute(300)] out string p_url_baja_z,
            [Llamadas.VARCHAR2Attribute(300)] out string p_ruta_envio_z, [Llamadas.VARCHAR2Attribute(300)] out string p_ruta_respuesta_z);

        /// <summary>
        /// Returns rows of IDESGLOSE_FAC_NO_SUJETA for the invoice key and has no return attribute.
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.DESGLOSE_FAC_NO_SUJETA")]
        public delegate System.Collections.Generic.IEnumerable<IDESGLOSE_FAC_NO_SUJETA> __DESGLOSE_FAC_NO_SUJETA_VVVVN(IDbTransaction p_transaccion, [Llamadas.VARCHAR2Attribute(4)] string p_empgrupo_cod,
            [Llamadas.VARCHAR2Attribute(4)] string p_emp_cod, [Llamadas.VARCHAR2Attribute(2)] string p_cfivalibro_cod, [Llamadas.VARCHAR2Attribute(6)] string p_factutipo_cod,
            [Llamadas.NUMBERAttribute(8)] int? p_n_factura);

        /// <summary>
        /// Same inputs as the DESGLOSE_FAC_NO_SUJETA delegate, but typed to the thirteen-property
        /// IDESGLOSE_FAC_SUJETA rows.
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.DESGLOSE_FAC_SUJETA")]
        public delegate System.Collections.Generic.IEnumerable<IDESGLOSE_FAC_SUJETA> __DESGLOSE_FAC_SUJETA_VVVVN(IDbTransaction p_transaccion, [Llamadas.VARCHAR2Attribute(4)] string p_empgrupo_cod,
            [Llamadas.VARCHAR2Attribute(4)] string p_emp_cod, [Llamadas.VARCHAR2Attribute(2)] string p_cfivalibro_cod, [Llamadas.VARCHAR2Attribute(6)] string p_factutipo_cod,
            [Llamadas.NUMBERAttribute(8)] int? p_n_factura);

        /// <summary>
        /// p_id_pais is declared VARCHAR2(4000), far wider than the other outs, which range from 2
        /// to 200.
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.DESTINATARIO")]
        public delegate void __DESTINATARIO_VVVVNoVoVoVoVoVoVoV(IDbTransaction p_transaccion, [Llamadas.VARCHAR2Attribute(4)] string p_empgrupo_cod, [Llamadas.VARCHAR2Attribute(4)] string p_emp_cod,
            [Llamadas.VARCHAR2Attribute(2)] string p_cfivalibro_cod, [Llamadas.VARCHAR2Attribute(6)] string p_factutipo_cod, [Llamadas.NUMBERAttribute(8)] int? p_n_factura,
            [Llamadas.VARCHAR2Attribute(20)] out string p_rsocial_des, [Llamadas.VARCHAR2Attribute(200)] out string p_rsocial_nom, [Llamadas.VARCHAR2Attribute(2)] out string p_iso_cod,
            [Llamadas.VARCHAR2Attribute(4000)] out string p_id_pais, [Llamadas.VARCHAR2Attribute(20)] out string p_num_id_pais, [Llamadas.VARCHAR2Attribute(10)] out string p_cod_postal,
            [Llamadas.VARCHAR2Attribute(80)] out string p_direccion);

        /// <summary>
        /// Seventeen outs follow the invoice key and p_iso_cod, and three of them are decimal?
        /// declared NUMBER(14,2).
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.DETALLE_FACTURA")]
        public delegate void __DETALLE_FACTURA_VVVVNVoVoVoDoVoVoVoVoVoDoVoNoNoNoVoVoVoV(IDbTransaction p_transaccion, [Llamadas.VARCHAR2Attribute(4)] string p_empgrupo_cod,
            [Llamadas.VARCHAR2Attribute(4)] string p_emp_cod, [Llamadas.VARCHAR2Attribute(2)] string p_cfivalibro_cod, [Llamadas.VARCHAR2Attribute(6)] string p_factutipo_cod,
            [Llamadas.NUMBERAttribute(8)] int? p_n_factura, [Llamadas.VARCHAR2Attribute(2)] string p_iso_cod, [Llamadas.VARCHAR2Attribute(4000)] out string p_varios_destinata,
            [Llamadas.VARCHAR2Attribute(1)] out string p_emitida_terceros, [Llamadas.DATEAttribute] out DateTime? p_f_expedicion, [Llamadas.VARCHAR2Attribute(4000)] out string p_h_expedicion,
            [Llamadas.VARCHAR2Attribute(4000)] out string p_factura_simplif, [Llamadas.VARCHAR2Attribute(4000)] out string p_factura_sust_simp, [Llamadas.VARCHAR2Attribute(4000)] out string p_rectificativa,
            [Llamadas.VARCHAR2Attribute(1000)] out string p_obser_fac, [Llamadas.DATEAttribute] out DateTime? p_f_operacion, [Llamadas.VARCHAR2Attribute(250)] out string p_descripcion,
            [Llamadas.NUMBERAttribute(14, 2)] out decimal? p_importe_total, [Llamadas.NUMBERAttribute(14, 2)] out decimal? p_retencion_sopor, [Llamadas.NUMBERAttribute(14, 2)] out decimal? p_basimp_a_coste,
            [Llamadas.VARCHAR2Attribute(2)] out string p_clave_iva_operac, [Llamadas.VARCHAR2Attribute(1)] out string p_tipo_desglose, [Llamadas.VARCHAR2Attribute(1)] out string p_desglose_oper,
            [Llamadas.VARCHAR2Attribute(4000)] out string p_sujeta_sn);

        /// <summary>
        /// Returns IDETALLE_FACT_RECTIFICADAS rows, whose key-typed properties match the first five
        /// inputs.
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.DETALLE_FACT_RECTIFICADAS")]
        public delegate System.Collections.Generic.IEnumerable<IDETALLE_FACT_RECTIFICADAS> __DETALLE_FACT_RECTIFICADAS_VVVVNV(IDbTransaction p_transaccion, [Llamadas.VARCHAR2Attribute(4)] string p_empgrupo_cod,
            [Llamadas.VARCHAR2Attribute(4)] string p_emp_cod, [Llamadas.VARCHAR2Attribute(2)] string p_cfivalibro_cod, [Llamadas.VARCHAR2Attribute(6)] string p_factutipo_cod,
            [Llamadas.NUMBERAttribute(8)] int? p_n_factura, [Llamadas.VARCHAR2Attribute(80)] string p_proceso);

        /// <summary>
        /// Same inputs as the previous delegate, typed to IDETALLE_FACT_RECTIFICATIVA rows.
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.DETALLE_FACT_RECTIFICATIVA")]
        public delegate System.Collections.Generic.IEnumerable<IDETALLE_FACT_RECTIFICATIVA> __DETALLE_FACT_RECTIFICATIVA_VVVVNV(IDbTransaction p_transaccion, [Llamadas.VARCHAR2Attribute(4)] string p_empgrupo_cod,
            [Llamadas.VARCHAR2Attribute(4)] string p_emp_cod, [Llamadas.VARCHAR2Attribute(2)] string p_cfivalibro_cod, [Llamadas.VARCHAR2Attribute(6)] string p_factutipo_cod,
            [Llamadas.NUMBERAttribute(8)] int? p_n_factura, [Llamadas.VARCHAR2Attribute(80)] string p_proceso);

        /// <summary>
        /// Two outs: p_rsocial_cod at 20 characters and p_rsocial_nom at 200, the same sizes as the
        /// DESTINATARIO delegate's p_rsocial_des and p_rsocial_nom.
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.EMISOR")]
        public delegate void __EMISOR_VVoVoV(IDbTransaction p_transaccion, [Llamadas.VARCHAR2Attribute(4)] string p_empgrupo_cod, [Llamadas.VARCHAR2Attribute(4)] string p_emp_cod,
            [Llamadas.VARCHAR2Attribute(20)] out string p_rsocial_cod, [Llamadas.VARCHAR2Attribute(200)] out string p_rsocial_nom);

        /// <summary>
        /// Four outs of mixed types: VARCHAR2(6), NUMBER(8), DATE and VARCHAR2(100).
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.ENCADENAMIENTO_FAC_ANT")]
        public delegate void __ENCADENAMIENTO_FAC_ANT_VVoVoNoDoV(IDbTransaction p_transaccion, [Llamadas.VARCHAR2Attribute(4)] string p_empgrupo_cod, [Llamadas.VARCHAR2Attribute(4)] string p_emp_cod,
            [Llamadas.VARCHAR2Attribute(6)] out string p_factutipo_cod, [Llamadas.NUMBERAttribute(8)] out int? p_n_factura, [Llamadas.DATEAttribute] out DateTime? p_f_factura,
            [Llamadas.VARCHAR2Attribute(100)] out string p_firma);

        /// <summary>
        /// Both inputs are VARCHAR2(4000), and the result is a string rather than a boolean.
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.ES_ENTORNO_DE_PRUEBAS")]
        [return: Llamadas.VARCHAR2Attribute(4000)]
        public delegate string __ES_ENTORNO_DE_PRUEBAS_VV(IDbTransaction p_transaccion, [Llamadas.VARCHAR2Attribute(4000)] string p_hacienda, [Llamadas.VARCHAR2Attribute(4000)] string p_url);

        /// <summary>
        /// The transaction is the only parameter, and the result is declared VARCHAR2(4000).
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.ES_VERSION_WEB")]
        [return: Llamadas.VARCHAR2Attribute(4000)]
        public delegate string __ES_VERSION_WEB(IDbTransaction p_transaccion);

        /// <summary>
        /// Returns IFACT_DETALLE_GGALBLIN rows for the invoice key.
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.FACT_DETALLE_GGALBLIN")]
        public delegate System.Collections.Generic.IEnumerable<IFACT_DETALLE_GGALBLIN> __FACT_DETALLE_GGALBLIN_VVVVN(IDbTransaction p_transaccion, [Llamadas.VARCHAR2Attribute(4)] string p_empgrupo_cod,
            [Llamadas.VARCHAR2Attribute(4)] string p_emp_cod, [Llamadas.VARCHAR2Attribute(2)] string p_cfivalibro_cod, [Llamadas.VARCHAR2Attribute(6)] string p_factutipo_cod,
            [Llamadas.NUMBERAttribute(8)] int? p_n_factura);

        /// <summary>
        /// Returns IFACT_DETALLE_LINEAS_CONTROL rows, which carry the line key.
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.FACT_DETALLE_LINEAS_CONTROL")]
        public delegate System.Collections.Generic.IEnumerable<IFACT_DETALLE_LINEAS_CONTROL> __FACT_DETALLE_LINEAS_CONTROL_VVVVN(IDbTransaction p_transaccion, [Llamadas.VARCHAR2Attribute(4)] string p_empgrupo_cod,
            [Llamadas.VARCHAR2Attribute(4)] string p_emp_cod, [Llamadas.VARCHAR2Attribute(2)] string p_cfivalibro_cod, [Llamadas.VARCHAR2Attribute(6)] string p_factutipo_cod,
            [Llamadas.NUMBERAttribute(8)] int? p_n_factura);

        /// <summary>
        /// Returns IFACT_DETALLE_LINEAS rows, which carry no line key.
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.FACT_DETALLE_LINEAS")]
        public delegate System.Collections.Generic.IEnumerable<IFACT_DETALLE_LINEAS> __FACT_DETALLE_LINEAS_VVVVN(IDbTransaction p_transaccion, [Llamadas.VARCHAR2Attribute(4)] string p_empgrupo_cod,
            [Llamadas.VARCHAR2Attribute(4)] string p_emp_cod, [Llamadas.VARCHAR2Attribute(2)] string p_cfivalibro_cod, [Llamadas.VARCHAR2Attribute(6)] string p_factutipo_cod,
            [Llamadas.NUMBERAttribute(8)] int? p_n_factura);

        /// <summary>
        /// p_cfivaclase_cod precedes the two codes, and p_pj_iva, NUMBER(8,5), closes the list.
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.FACT_EXENTA_SN")]
        [return: Llamadas.VARCHAR2Attribute(4000)]
        public delegate string __FACT_EXENTA_SN_VVVVNVVVN(IDbTransaction p_transaccion, [Llamadas.VARCHAR2Attribute(4)] string p_empgrupo_cod, [Llamadas.VARCHAR2Attribute(4)] string p_emp_cod,
            [Llamadas.VARCHAR2Attribute(2)] string p_cfivalibro_cod, [Llamadas.VARCHAR2Attribute(6)] string p_factutipo_cod, [Llamadas.NUMBERAttribute(8)] int? p_n_factura,
            [Llamadas.VARCHAR2Attribute(2)] string p_cfivaclase_cod, [Llamadas.VARCHAR2Attribute(4)] string p_cfivatimpu_cod, [Llamadas.VARCHAR2Attribute(2)] string p_cfivatip_cod,
            [Llamadas.NUMBERAttribute(8, 5)] decimal? p_pj_iva);

        /// <summary>
        /// Identical to the FACT_EXENTA_SN delegate apart from the routine name.
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.FACT_NO_EXENTA_SN")]
        [return: Llamadas.VARCHAR2Attribute(4000)]
        public delegate string __FACT_NO_EXENTA_SN_VVVVNVVVN(IDbTransaction p_transaccion, [Llamadas.VARCHAR2Attribute(4)] string p_empgrupo_cod, [Llamadas.VARCHAR2Attribute(4)] string p_emp_cod,
            [Llamadas.VARCHAR2Attribute(2)] string p_cfivalibro_cod, [Llamadas.VARCHAR2Attribute(6)] string p_factutipo_cod, [Llamadas.NUMBERAttribute(8)] int? p_n_factura,
            [Llamadas.VARCHAR2Attribute(2)] string p_cfivaclase_cod, [Llamadas.VARCHAR2Attribute(4)] string p_cfivatimpu_cod, [Llamadas.VARCHAR2Attribute(2)] string p_cfivatip_cod,
            [Llamadas.NUMBERAttribute(8, 5)] decimal? p_pj_iva);

        /// <summary>
        /// The six-value list with a VARCHAR2(4000) result, the same shape as the next three
        /// delegates.
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.FACT_RECTIFICATIVA_SN")]
        [return: Llamadas.VARCHAR2Attribute(4000)]
        public delegate string __FACT_RECTIFICATIVA_SN_VVVVNV(IDbTransaction p_transaccion, [Llamadas.VARCHAR2Attribute(4)] string p_empgrupo_cod, [Llamadas.VARCHAR2Attribute(4)] string p_emp_cod,
            [Llamadas.VARCHAR2Attribute(2)] string p_cfivalibro_cod, [Llamadas.VARCHAR2Attribute(6)] string p_factutipo_cod, [Llamadas.NUMBERAttribute(8)] int? p_n_factura,
            [Llamadas.VARCHAR2Attribute(2)] string p_cfivaclase_cod);

        /// <summary>
        /// Same shape as the FACT_RECTIFICATIVA_SN delegate.
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.FACT_SIMPLIFICADA_SN")]
        [return: Llamadas.VARCHAR2Attribute(4000)]
        public delegate string __FACT_SIMPLIFICADA_SN_VVVVNV(IDbTransaction p_transaccion, [Llamadas.VARCHAR2Attribute(4)] string p_empgrupo_cod, [Llamadas.VARCHAR2Attribute(4)] string p_emp_cod,
            [Llamadas.VARCHAR2Attribute(2)] string p_cfivalibro_cod, [Llamadas.VARCHAR2Attribute(6)] string p_factutipo_cod, [Llamadas.NUMBERAttribute(8)] int? p_n_factura,
            [Llamadas.VARCHAR2Attribute(2)] string p_cfivaclase_cod);

        /// <summary>
        /// Same shape as the FACT_RECTIFICATIVA_SN delegate.
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.FACT_SUJETA_SN")]
        [return: Llamadas.VARCHAR2Attribute(4000)]
        public delegate string __FACT_SUJETA_SN_VVVVNV(IDbTransaction p_transaccion, [Llamadas.VARCHAR2Attribute(4)] string p_empgrupo_cod, [Llamadas.VARCHAR2Attribute(4)] string p_emp_cod,
            [Llamadas.VARCHAR2Attribute(2)] string p_cfivalibro_cod, [Llamadas.VARCHAR2Attribute(6)] string p_factutipo_cod, [Llamadas.NUMBERAttribute(8)] int? p_n_factura,
            [Llamadas.VARCHAR2Attribute(2)] string p_cfivaclase_cod);

        /// <summary>
        /// Same shape as the FACT_RECTIFICATIVA_SN delegate.
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.FACT_SUSTITUCION_SIMPLIFI_SN")]
        [return: Llamadas.VARCHAR2Attribute(4000)]
        public delegate string __FACT_SUSTITUCION_SIMPLIFI_SN_VVVVNV(IDbTransaction p_transaccion, [Llamadas.VARCHAR2Attribute(4)] string p_empgrupo_cod, [Llamadas.VARCHAR2Attribute(4)] string p_emp_cod,
            [Llamadas.VARCHAR2Attribute(2)] string p_cfivalibro_cod, [Llamadas.VARCHAR2Attribute(6)] string p_factutipo_cod, [Llamadas.NUMBERAttribute(8)] int? p_n_factura,
            [Llamadas.VARCHAR2Attribute(2)] string p_cfivaclase_cod);

        /// <summary>
        /// The invoice key is followed by a DATE and p_idiomas_cod at VARCHAR2(4).
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.TBAI_FACTURA_MARCA")]
        [return: Llamadas.VARCHAR2Attribute(4000)]
        public delegate string __TBAI_FACTURA_MARCA_VVVVNDV(IDbTransaction p_transaccion, [Llamadas.VARCHAR2Attribute(4)] string p_empgrupo_cod, [Llamadas.VARCHAR2Attribute(4)] string p_emp_cod,
            [Llamadas.VARCHAR2Attribute(2)] string p_cfivalibro_cod, [Llamadas.VARCHAR2Attribute(6)] string p_factutipo_cod, [Llamadas.NUMBERAttribute(8)] int? p_n_factura,
            [Llamadas.DATEAttribute] DateTime? p_f_factura, [Llamadas.VARCHAR2Attribute(4)] string p_idiomas_cod);

        /// <summary>
        /// The six-value list with a VARCHAR2(4000) result, the same shape as the FACT_..._SN
        /// delegates above.
        /// </summary>
        [Llamadas.NombreAttribute("TBAI_PKG.VARIOS_DESTINATARIOS_SN")]
        [return: Llamadas.VARCHAR2Attribute(4000)]
        public delegate string __VARIOS_DESTINATARIOS_SN_VVVVNV(IDbTransaction p_transaccion, [Llamadas.VARCHAR2Attribute(4)] string p_empgrupo_cod, [Llamadas.VARCHAR2Attribute(4)] string p_emp_cod,
            [Llamadas.VARCHAR2Attribute(2)] string p_cfivalibro_cod, [Llamadas.VARCHAR2Attribute(6)] string p_factutipo_cod, [Llamadas.NUMBERAttribute(8)] int? p_n_factura,
            [Llamadas.VARCHAR2Attribute(2)] string p_cfivaclase_cod);
    }
}

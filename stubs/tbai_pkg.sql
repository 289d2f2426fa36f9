-- Sustituto (stand-in) del package TBAI_PKG de la base de datos Oracle del ERP, que aquí no se ejecuta.
-- Es una base de datos MariaDB llamada TBAI_PKG, de modo que "TBAI_PKG.X" nombra la rutina X, con tablas planas
-- (solo las columnas que lee o escribe alguna rutina) y una rutina por delegado de src/Tbai_pkg.cs, con sus
-- parámetros en el mismo orden y anchos: VARCHAR2(n) VARCHAR(n), NUMBER(p,s) DECIMAL(p,s), DATE DATETIME.
-- Cada rutina es la lectura más llana del resumen y los comentarios de su método. Lo carga stubs/bd.sh.
DROP DATABASE IF EXISTS TBAI_PKG;
CREATE DATABASE TBAI_PKG CHARACTER SET utf8mb4;
USE TBAI_PKG;

-- Cabecera de factura, con el detalle TicketBAI que graba ASIGNAR_FAC_DETALLE_TBAI
CREATE TABLE facturac (
    empgrupo_cod VARCHAR(4) NOT NULL,
    emp_cod VARCHAR(4) NOT NULL,
    cfivalibro_cod VARCHAR(2) NOT NULL,
    factutipo_cod VARCHAR(6) NOT NULL,
    n_factura DECIMAL(8) NOT NULL,
    f_factura DATETIME,
    tipo_factura VARCHAR(2),
    tipo_rectifi VARCHAR(2),
    clave_oper_iva VARCHAR(2),
    clave_id_pais VARCHAR(2),
    num_id_pais VARCHAR(20),
    varios_destinatarios VARCHAR(1),
    emitida_terceros VARCHAR(1),
    simplificada VARCHAR(1),
    sustitucion_simplificada VARCHAR(1),
    rectificativa VARCHAR(1),
    f_operacion DATETIME,
    descripcion VARCHAR(250),
    tipo_desglose VARCHAR(1),
    desglose_oper VARCHAR(1),
    sujeta VARCHAR(1),
    firma VARCHAR(100),
    tbai VARCHAR(40),
    qr VARCHAR(300),
    PRIMARY KEY (empgrupo_cod, emp_cod, cfivalibro_cod, factutipo_cod, n_factura)
);

-- Impuestos de la factura, uno por código de impuesto y tipo, con la clasificación de ASIGNAR_FAC_IVA_TBAI
CREATE TABLE ia_iv (
    empgrupo_cod VARCHAR(4) NOT NULL,
    emp_cod VARCHAR(4) NOT NULL,
    cfivalibro_cod VARCHAR(2) NOT NULL,
    factutipo_cod VARCHAR(6) NOT NULL,
    n_factura DECIMAL(8) NOT NULL,
    cfivatimpu_cod VARCHAR(4) NOT NULL,
    cfivatip_cod VARCHAR(2) NOT NULL,
    tipo_no_exenta VARCHAR(2),
    causa_exencion VARCHAR(2),
    causa_no_sujecion VARCHAR(2),
    PRIMARY KEY (empgrupo_cod, emp_cod, cfivalibro_cod, factutipo_cod, n_factura, cfivatimpu_cod, cfivatip_cod)
);

-- Documentos asociados a la factura (ASIGNAR_GRAFDOC_FACTURA), uno por código de descriptor
CREATE TABLE fac_grafdoc (
    empgrupo_cod VARCHAR(4) NOT NULL,
    emp_cod VARCHAR(4) NOT NULL,
    cfivalibro_cod VARCHAR(2) NOT NULL,
    factutipo_cod VARCHAR(6) NOT NULL,
    n_factura DECIMAL(8) NOT NULL,
    cod_descr VARCHAR(20) NOT NULL,
    path_fic VARCHAR(400),
    obser VARCHAR(1000),
    PRIMARY KEY (empgrupo_cod, emp_cod, cfivalibro_cod, factutipo_cod, n_factura, cod_descr)
);

-- Encadenamiento de facturas por empresa: un registro por secuencia n_sec
CREATE TABLE emp_fac (
    empgrupo_cod VARCHAR(4) NOT NULL,
    emp_cod VARCHAR(4) NOT NULL,
    n_sec DECIMAL(4) NOT NULL,
    tipo_operacion VARCHAR(4000),
    cfivalibro_cod VARCHAR(2),
    factutipo_cod VARCHAR(6),
    n_factura DECIMAL(8),
    f_factura DATETIME,
    firma VARCHAR(100),
    obser VARCHAR(1000),
    firma_anula VARCHAR(100),
    PRIMARY KEY (empgrupo_cod, emp_cod, n_sec)
);

-- Estados de envío de cada factura (ASIGNAR_FAC_ESTADO), uno por secuencia n_sec
CREATE TABLE fac_estado (
    empgrupo_cod VARCHAR(4) NOT NULL,
    emp_cod VARCHAR(4) NOT NULL,
    cfivalibro_cod VARCHAR(2) NOT NULL,
    factutipo_cod VARCHAR(6) NOT NULL,
    n_factura DECIMAL(8) NOT NULL,
    n_sec DECIMAL(8) NOT NULL,
    tipo_operacion VARCHAR(4000),
    fecha DATETIME,
    situacion VARCHAR(1),
    estado VARCHAR(4),
    estado_registro VARCHAR(20),
    f_recepcion DATETIME,
    codigo_error VARCHAR(20),
    mensaje_error VARCHAR(4000),
    csv VARCHAR(40),
    obser VARCHAR(1000),
    PRIMARY KEY (empgrupo_cod, emp_cod, cfivalibro_cod, factutipo_cod, n_factura, n_sec)
);

-- Configuración TicketBAI de cada empresa: la web de conexión y la web provisional de Zuzendu (_z)
CREATE TABLE TBAI_CONFIG (
    empgrupo_cod VARCHAR(4) NOT NULL,
    emp_cod VARCHAR(4) NOT NULL,
    hacienda VARCHAR(4),
    idversion VARCHAR(5),
    url_alta VARCHAR(300),
    url_baja VARCHAR(300),
    url_qr VARCHAR(300),
    url_esp_firma VARCHAR(300),
    hash_esp_firma VARCHAR(300),
    ruta_certif_firma VARCHAR(300),
    ruta_certif_peticion VARCHAR(300),
    ruta_envio VARCHAR(300),
    ruta_respuesta VARCHAR(300),
    ruta_qr VARCHAR(300),
    software_licencia_tbai VARCHAR(20),
    software_nif VARCHAR(9),
    software_nombre VARCHAR(120),
    software_version VARCHAR(20),
    cencrip_certif_firma VARCHAR(1000),
    cencrip_certif_peticion VARCHAR(1000),
    idversion_z VARCHAR(5),
    url_alta_z VARCHAR(300),
    url_baja_z VARCHAR(300),
    ruta_envio_z VARCHAR(300),
    ruta_respuesta_z VARCHAR(300),
    PRIMARY KEY (empgrupo_cod, emp_cod)
);

-- Certificados guardados en la base de datos para la versión que no es web, por empresa y tipo
CREATE TABLE tbai_certificado (
    empgrupo_cod VARCHAR(4) NOT NULL,
    emp_cod VARCHAR(4) NOT NULL,
    tipo VARCHAR(20) NOT NULL,
    orden DECIMAL(4) NOT NULL,
    certificado TEXT,
    PRIMARY KEY (empgrupo_cod, emp_cod, tipo, orden)
);

-- Host de la web de pruebas de cada hacienda
CREATE TABLE tbai_hacienda (
    hacienda VARCHAR(4) NOT NULL PRIMARY KEY,
    host_pruebas VARCHAR(300) NOT NULL
);

-- Versión del package y el idversion_web en uso (una fila)
CREATE TABLE tbai_version (
    version VARCHAR(4000),
    idversion_web VARCHAR(5)
);

DELIMITER //

CREATE PROCEDURE ASIGNAR_ENCADENAMIENTO_FACTURA(IN p_tipo_operacion VARCHAR(4000), IN p_empgrupo_cod VARCHAR(4), IN p_emp_cod VARCHAR(4),
    IN p_n_sec DECIMAL(4), IN p_cfivalibro_cod VARCHAR(2), IN p_factutipo_cod VARCHAR(6), IN p_n_factura DECIMAL(8), IN p_f_factura DATETIME,
    IN p_firma VARCHAR(100), IN p_obser VARCHAR(1000))
BEGIN
    REPLACE INTO emp_fac (empgrupo_cod, emp_cod, n_sec, tipo_operacion, cfivalibro_cod, factutipo_cod, n_factura, f_factura, firma, obser)
    VALUES (p_empgrupo_cod, p_emp_cod, p_n_sec, p_tipo_operacion, p_cfivalibro_cod, p_factutipo_cod, p_n_factura, p_f_factura, p_firma, p_obser);
END//

-- Último encadenamiento de la empresa (mayor n_sec); todas las salidas NULL si no hay ninguno en emp_fac
CREATE PROCEDURE ENCADENAMIENTO_FAC_ANT(IN p_empgrupo_cod VARCHAR(4), IN p_emp_cod VARCHAR(4), OUT p_factutipo_cod VARCHAR(6),
    OUT p_n_factura DECIMAL(8), OUT p_f_factura DATETIME, OUT p_firma VARCHAR(100))
BEGIN
    SELECT factutipo_cod, n_factura, f_factura, firma INTO p_factutipo_cod, p_n_factura, p_f_factura, p_firma
    FROM emp_fac WHERE empgrupo_cod = p_empgrupo_cod AND emp_cod = p_emp_cod
    ORDER BY n_sec DESC LIMIT 1;
END//

-- Firma anulada en los registros de encadenamiento de alta ('ALT') de la factura
CREATE PROCEDURE ASIGNAR_F_FIRMA_ANULA(IN p_empgrupo_cod VARCHAR(4), IN p_emp_cod VARCHAR(4), IN p_cfivalibro_cod VARCHAR(2),
    IN p_factutipo_cod VARCHAR(6), IN p_n_factura DECIMAL(8), IN p_firma_anula VARCHAR(100))
BEGIN
    UPDATE emp_fac SET firma_anula = p_firma_anula
    WHERE empgrupo_cod = p_empgrupo_cod AND emp_cod = p_emp_cod AND cfivalibro_cod = p_cfivalibro_cod
      AND factutipo_cod = p_factutipo_cod AND n_factura = p_n_factura AND tipo_operacion = 'ALT';
END//

-- Del último encadenamiento de alta de la factura, la firma anulada si p_tipo es 'ANU' y si no la firma
CREATE FUNCTION DAME_F_FIRMA(p_tipo VARCHAR(4000), p_empgrupo_cod VARCHAR(4), p_emp_cod VARCHAR(4), p_cfivalibro_cod VARCHAR(2),
    p_factutipo_cod VARCHAR(6), p_n_factura DECIMAL(8)) RETURNS VARCHAR(4000)
BEGIN
    RETURN (SELECT IF(p_tipo = 'ANU', firma_anula, firma) FROM emp_fac
            WHERE empgrupo_cod = p_empgrupo_cod AND emp_cod = p_emp_cod AND cfivalibro_cod = p_cfivalibro_cod
              AND factutipo_cod = p_factutipo_cod AND n_factura = p_n_factura AND tipo_operacion = 'ALT'
            ORDER BY n_sec DESC LIMIT 1);
END//

CREATE PROCEDURE ASIGNAR_FAC_DETALLE_TBAI(IN p_tipo_operacion VARCHAR(4000), IN p_empgrupo_cod VARCHAR(4), IN p_emp_cod VARCHAR(4),
    IN p_cfivalibro_cod VARCHAR(2), IN p_factutipo_cod VARCHAR(6), IN p_n_factura DECIMAL(8), IN p_tipo_factura VARCHAR(2),
    IN p_tipo_rectifi VARCHAR(2), IN p_clave_oper_iva VARCHAR(2), IN p_clave_id_pais VARCHAR(2), IN p_num_id_pais VARCHAR(20),
    IN p_varios_destinatarios VARCHAR(1), IN p_emitida_terceros VARCHAR(1), IN p_simplificada VARCHAR(1),
    IN p_sustitucion_simplificada VARCHAR(1), IN p_rectificativa VARCHAR(1), IN p_f_operacion DATETIME, IN p_descripcion VARCHAR(250),
    IN p_tipo_desglose VARCHAR(1), IN p_desglose_oper VARCHAR(1), IN p_sujeta VARCHAR(1), IN p_firma VARCHAR(100), IN p_tbai VARCHAR(40),
    IN p_qr VARCHAR(300))
BEGIN
    UPDATE facturac SET tipo_factura = p_tipo_factura, tipo_rectifi = p_tipo_rectifi, clave_oper_iva = p_clave_oper_iva,
        clave_id_pais = p_clave_id_pais, num_id_pais = p_num_id_pais, varios_destinatarios = p_varios_destinatarios,
        emitida_terceros = p_emitida_terceros, simplificada = p_simplificada, sustitucion_simplificada = p_sustitucion_simplificada,
        rectificativa = p_rectificativa, f_operacion = p_f_operacion, descripcion = p_descripcion, tipo_desglose = p_tipo_desglose,
        desglose_oper = p_desglose_oper, sujeta = p_sujeta, firma = p_firma, tbai = p_tbai, qr = p_qr
    WHERE empgrupo_cod = p_empgrupo_cod AND emp_cod = p_emp_cod AND cfivalibro_cod = p_cfivalibro_cod
      AND factutipo_cod = p_factutipo_cod AND n_factura = p_n_factura;
END//

CREATE PROCEDURE ASIGNAR_FAC_IVA_TBAI(IN p_tipo_operacion VARCHAR(4000), IN p_empgrupo_cod VARCHAR(4), IN p_emp_cod VARCHAR(4),
    IN p_cfivalibro_cod VARCHAR(2), IN p_factutipo_cod VARCHAR(6), IN p_n_factura DECIMAL(8), IN p_cfivatimpu_cod VARCHAR(4),
    IN p_cfivatip_cod VARCHAR(2), IN p_tipo_no_exenta VARCHAR(2), IN p_causa_exencion VARCHAR(2), IN p_causa_no_sujecion VARCHAR(2))
BEGIN
    UPDATE ia_iv SET tipo_no_exenta = p_tipo_no_exenta, causa_exencion = p_causa_exencion, causa_no_sujecion = p_causa_no_sujecion
    WHERE empgrupo_cod = p_empgrupo_cod AND emp_cod = p_emp_cod AND cfivalibro_cod = p_cfivalibro_cod
      AND factutipo_cod = p_factutipo_cod AND n_factura = p_n_factura AND cfivatimpu_cod = p_cfivatimpu_cod AND cfivatip_cod = p_cfivatip_cod;
END//

CREATE PROCEDURE ASIGNAR_GRAFDOC_FACTURA(IN p_tipo_operacion VARCHAR(4000), IN p_empgrupo_cod VARCHAR(4), IN p_emp_cod VARCHAR(4),
    IN p_cfivalibro_cod VARCHAR(2), IN p_factutipo_cod VARCHAR(6), IN p_n_factura DECIMAL(8), IN p_cod_descr VARCHAR(20),
    IN p_path_fic VARCHAR(400), IN p_obser VARCHAR(1000))
BEGIN
    REPLACE INTO fac_grafdoc (empgrupo_cod, emp_cod, cfivalibro_cod, factutipo_cod, n_factura, cod_descr, path_fic, obser)
    VALUES (p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura, p_cod_descr, p_path_fic, p_obser);
END//

-- Campo tbai de la factura de esa fecha
CREATE FUNCTION DAME_TBAI(p_empgrupo_cod VARCHAR(4), p_emp_cod VARCHAR(4), p_cfivalibro_cod VARCHAR(2), p_factutipo_cod VARCHAR(6),
    p_n_factura DECIMAL(8), p_f_factura DATETIME) RETURNS VARCHAR(4000)
BEGIN
    RETURN (SELECT tbai FROM facturac
            WHERE empgrupo_cod = p_empgrupo_cod AND emp_cod = p_emp_cod AND cfivalibro_cod = p_cfivalibro_cod
              AND factutipo_cod = p_factutipo_cod AND n_factura = p_n_factura AND f_factura = p_f_factura);
END//

-- URL del QR de la factura de esa fecha
CREATE FUNCTION DAME_UBIC_QR(p_empgrupo_cod VARCHAR(4), p_emp_cod VARCHAR(4), p_cfivalibro_cod VARCHAR(2), p_factutipo_cod VARCHAR(6),
    p_n_factura DECIMAL(8), p_f_factura DATETIME) RETURNS VARCHAR(4000)
BEGIN
    RETURN (SELECT qr FROM facturac
            WHERE empgrupo_cod = p_empgrupo_cod AND emp_cod = p_emp_cod AND cfivalibro_cod = p_cfivalibro_cod
              AND factutipo_cod = p_factutipo_cod AND n_factura = p_n_factura AND f_factura = p_f_factura);
END//

CREATE PROCEDURE ASIGNAR_FAC_ESTADO(IN p_tipo_operacion VARCHAR(4000), IN p_empgrupo_cod VARCHAR(4), IN p_emp_cod VARCHAR(4),
    IN p_cfivalibro_cod VARCHAR(2), IN p_factutipo_cod VARCHAR(6), IN p_n_factura DECIMAL(8), IN p_n_sec DECIMAL(8), IN p_fecha DATETIME,
    IN p_situacion VARCHAR(1), IN p_estado VARCHAR(4), IN p_estado_registro VARCHAR(20), IN p_f_recepcion DATETIME,
    IN p_codigo_error VARCHAR(20), IN p_mensaje_error VARCHAR(4000), IN p_csv VARCHAR(40), IN p_obser VARCHAR(1000))
BEGIN
    REPLACE INTO fac_estado (empgrupo_cod, emp_cod, cfivalibro_cod, factutipo_cod, n_factura, n_sec, tipo_operacion, fecha, situacion,
        estado, estado_registro, f_recepcion, codigo_error, mensaje_error, csv, obser)
    VALUES (p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura, p_n_sec, p_tipo_operacion, p_fecha, p_situacion,
        p_estado, p_estado_registro, p_f_recepcion, p_codigo_error, p_mensaje_error, p_csv, p_obser);
END//

-- Estado del último envío (mayor n_sec) de la factura en el modo (tipo de operación) dado; NULL si no se ha enviado.
-- p_hacienda no interviene en el sustituto.
CREATE FUNCTION CONTROL_ENVIO_FAC(p_empgrupo_cod VARCHAR(4), p_emp_cod VARCHAR(4), p_cfivalibro_cod VARCHAR(2), p_factutipo_cod VARCHAR(6),
    p_n_factura DECIMAL(8), p_hacienda VARCHAR(4), p_modo VARCHAR(4000)) RETURNS VARCHAR(4000)
BEGIN
    RETURN (SELECT estado FROM fac_estado
            WHERE empgrupo_cod = p_empgrupo_cod AND emp_cod = p_emp_cod AND cfivalibro_cod = p_cfivalibro_cod
              AND factutipo_cod = p_factutipo_cod AND n_factura = p_n_factura AND tipo_operacion = p_modo
            ORDER BY n_sec DESC LIMIT 1);
END//

CREATE PROCEDURE DATOS_CONFIGURACION_EMP(IN p_empgrupo_cod VARCHAR(4), IN p_emp_cod VARCHAR(4), OUT p_hacienda VARCHAR(4),
    OUT p_idversion VARCHAR(5), OUT p_url_alta VARCHAR(300), OUT p_url_baja VARCHAR(300), OUT p_url_qr VARCHAR(300),
    OUT p_url_esp_firma VARCHAR(300), OUT p_hash_esp_firma VARCHAR(300), OUT p_ruta_certif_firma VARCHAR(300),
    OUT p_ruta_certif_peticion VARCHAR(300), OUT p_ruta_envio VARCHAR(300), OUT p_ruta_respuesta VARCHAR(300), OUT p_ruta_qr VARCHAR(300),
    OUT p_software_licencia_tbai VARCHAR(20), OUT p_software_nif VARCHAR(9), OUT p_software_nombre VARCHAR(120),
    OUT p_software_version VARCHAR(20), OUT p_cencrip_certif_firma VARCHAR(1000), OUT p_cencrip_certif_peticion VARCHAR(1000))
BEGIN
    SELECT hacienda, idversion, url_alta, url_baja, url_qr, url_esp_firma, hash_esp_firma, ruta_certif_firma, ruta_certif_peticion,
           ruta_envio, ruta_respuesta, ruta_qr, software_licencia_tbai, software_nif, software_nombre, software_version,
           cencrip_certif_firma, cencrip_certif_peticion
    INTO p_hacienda, p_idversion, p_url_alta, p_url_baja, p_url_qr, p_url_esp_firma, p_hash_esp_firma, p_ruta_certif_firma,
         p_ruta_certif_peticion, p_ruta_envio, p_ruta_respuesta, p_ruta_qr, p_software_licencia_tbai, p_software_nif, p_software_nombre,
         p_software_version, p_cencrip_certif_firma, p_cencrip_certif_peticion
    FROM TBAI_CONFIG WHERE empgrupo_cod = p_empgrupo_cod AND emp_cod = p_emp_cod;
END//

CREATE PROCEDURE DATOS_CONFIGURACION_ZUZENDU(IN p_empgrupo_cod VARCHAR(4), IN p_emp_cod VARCHAR(4), OUT p_idversion_z VARCHAR(5),
    OUT p_url_alta_z VARCHAR(300), OUT p_url_baja_z VARCHAR(300), OUT p_ruta_envio_z VARCHAR(300), OUT p_ruta_respuesta_z VARCHAR(300))
BEGIN
    SELECT idversion_z, url_alta_z, url_baja_z, ruta_envio_z, ruta_respuesta_z
    INTO p_idversion_z, p_url_alta_z, p_url_baja_z, p_ruta_envio_z, p_ruta_respuesta_z
    FROM TBAI_CONFIG WHERE empgrupo_cod = p_empgrupo_cod AND emp_cod = p_emp_cod;
END//

CREATE PROCEDURE CERTIFICADOS_NO_WEB(IN p_empgrupo_cod VARCHAR(4), IN p_emp_cod VARCHAR(4), IN p_tipo VARCHAR(4000))
BEGIN
    SELECT orden, certificado FROM tbai_certificado
    WHERE empgrupo_cod = p_empgrupo_cod AND emp_cod = p_emp_cod AND tipo = p_tipo
    ORDER BY orden;
END//

-- 'S' si la url contiene el host de pruebas de la hacienda, 'N' si no
CREATE FUNCTION ES_ENTORNO_DE_PRUEBAS(p_hacienda VARCHAR(4000), p_url VARCHAR(4000)) RETURNS VARCHAR(4000)
BEGIN
    RETURN IF(EXISTS (SELECT 1 FROM tbai_hacienda WHERE hacienda = p_hacienda AND INSTR(p_url, host_pruebas) > 0), 'S', 'N');
END//

-- 'S' si el idversion_web en uso tiene el formato de versión web: 'W' y el número de versión, por ejemplo 'W1.2'
CREATE FUNCTION ES_VERSION_WEB() RETURNS VARCHAR(4000)
BEGIN
    RETURN IF(EXISTS (SELECT 1 FROM tbai_version WHERE idversion_web REGEXP '^W[0-9]+(\\.[0-9]+)*$'), 'S', 'N');
END//

CREATE FUNCTION DAME_VERSION() RETURNS VARCHAR(4000)
BEGIN
    RETURN (SELECT version FROM tbai_version LIMIT 1);
END//

DELIMITER ;

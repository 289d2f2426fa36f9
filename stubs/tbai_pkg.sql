-- Sustituto (stand-in) del package TBAI_PKG de la base de datos Oracle del ERP, que aquí no se ejecuta.
-- Es una base de datos MariaDB llamada TBAI_PKG, de modo que "TBAI_PKG.X" nombra la rutina X, con tablas planas
-- (solo las columnas que lee o escribe alguna rutina) y una rutina por delegado de src/Tbai_pkg.cs, con sus
-- parámetros en el mismo orden y anchos: VARCHAR2(n) VARCHAR(n), NUMBER(p,s) DECIMAL(p,s), DATE DATETIME.
-- Cada rutina es la lectura más llana del resumen y los comentarios de su método. Lo carga stubs/bd.sh.
DROP DATABASE IF EXISTS TBAI_PKG;
CREATE DATABASE TBAI_PKG CHARACTER SET utf8mb4;
USE TBAI_PKG;

-- Razones sociales: la de cada empresa (emisor) y la de cada destinatario de factura
CREATE TABLE rsocial (
    rsocial_cod VARCHAR(20) NOT NULL PRIMARY KEY,
    rsocial_nom VARCHAR(200),
    iso_cod VARCHAR(2),
    num_id_pais VARCHAR(20),
    cod_postal VARCHAR(10),
    direccion VARCHAR(80)
);

-- Empresas: su razón social y su moneda
CREATE TABLE emp (
    empgrupo_cod VARCHAR(4) NOT NULL,
    emp_cod VARCHAR(4) NOT NULL,
    rsocial_cod VARCHAR(20) NOT NULL,
    monedas_cod VARCHAR(4) NOT NULL,
    PRIMARY KEY (empgrupo_cod, emp_cod)
);

-- Países: clave del tipo de identificación TicketBAI de sus destinatarios (NULL: NIF español)
CREATE TABLE pais (
    iso_cod VARCHAR(2) NOT NULL PRIMARY KEY,
    clave_id_pais VARCHAR(2)
);

-- Clases de IVA: clave de operación y, en el desglose por tipo de operación, 'S' servicios o 'E' entrega de bienes
CREATE TABLE cfivaclase (
    cfivaclase_cod VARCHAR(2) NOT NULL PRIMARY KEY,
    clave_oper_iva VARCHAR(2),
    desglose_oper VARCHAR(1)
);

-- Tipo de factura (R1 a R4) de cada código de rectificativa facturac.factutipo_rec mayor que 0
CREATE TABLE tipo_rectificativa (
    factutipo_rec DECIMAL(4) NOT NULL PRIMARY KEY,
    tipo_factura VARCHAR(2) NOT NULL
);

-- Cabecera de factura, con el detalle TicketBAI que graba ASIGNAR_FAC_DETALLE_TBAI
CREATE TABLE facturac (
    empgrupo_cod VARCHAR(4) NOT NULL,
    emp_cod VARCHAR(4) NOT NULL,
    cfivalibro_cod VARCHAR(2) NOT NULL,
    factutipo_cod VARCHAR(6) NOT NULL,
    n_factura DECIMAL(8) NOT NULL,
    f_factura DATETIME,
    cfivaclase_cod VARCHAR(2),
    rsocial_des VARCHAR(20),
    obser VARCHAR(1000),
    reg_rec_bi VARCHAR(1),
    factutipo_rec DECIMAL(4),
    i_total DECIMAL(14,2),
    i_avnocob DECIMAL(14,2),
    i_vnoemp DECIMAL(14,2),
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
    pj_iva DECIMAL(8,5),
    i_basmonemp DECIMAL(14,2),
    i_ivamonemp DECIMAL(14,2),
    tipo_no_exenta VARCHAR(2),
    causa_exencion VARCHAR(2),
    causa_no_sujecion VARCHAR(2),
    PRIMARY KEY (empgrupo_cod, emp_cod, cfivalibro_cod, factutipo_cod, n_factura, cfivatimpu_cod, cfivatip_cod)
);

-- Tipos de impuesto: 'S' en condiciones_especiales para las bases a coste (DAME_BASEIMP_ACOSTE)
CREATE TABLE cfivatip (
    cfivatimpu_cod VARCHAR(4) NOT NULL,
    cfivatip_cod VARCHAR(2) NOT NULL,
    condiciones_especiales VARCHAR(1) NOT NULL,
    PRIMARY KEY (cfivatimpu_cod, cfivatip_cod)
);

-- Recargo de equivalencia (_req) de cada impuesto y tipo: en la factura es otra fila de ia_iv con ese código y tipo
CREATE TABLE ia_tip_re (
    cfivatimpu_cod VARCHAR(4) NOT NULL,
    cfivatip_cod VARCHAR(2) NOT NULL,
    cfivatimpu_req VARCHAR(4) NOT NULL,
    cfivatip_req VARCHAR(2) NOT NULL,
    PRIMARY KEY (cfivatimpu_cod, cfivatip_cod)
);

-- Líneas de albarán (p_tip_vc 'V' ventas, 'C' compras) y la factura que las incluye. Importes en la moneda del
-- albarán (ext) y en la de la empresa (emp): neto antes del descuento de línea y línea después de él
CREATE TABLE albaransc (
    empgrupo_cod VARCHAR(4) NOT NULL,
    emp_cod VARCHAR(4) NOT NULL,
    tip_vc VARCHAR(1) NOT NULL,
    ggalbtip_cod VARCHAR(8) NOT NULL,
    n_albaran DECIMAL(8) NOT NULL,
    n_lin VARCHAR(4) NOT NULL,
    cfivalibro_cod VARCHAR(2),
    factutipo_cod VARCHAR(6),
    n_factura DECIMAL(8),
    f_albaran DATETIME,
    monedas_cod VARCHAR(4),
    concepto VARCHAR(250),
    f_entrega DATETIME,
    cantidad DECIMAL(14,4),
    precio DECIMAL(14,4),
    cfivatimpu_cod VARCHAR(4),
    cfivatip_cod VARCHAR(2),
    i_netoext DECIMAL(14,2),
    i_netoemp DECIMAL(14,2),
    i_linext DECIMAL(14,2),
    i_linemp DECIMAL(14,2),
    i_avnocob DECIMAL(14,2),
    i_irpf DECIMAL(14,2),
    PRIMARY KEY (empgrupo_cod, emp_cod, tip_vc, ggalbtip_cod, n_albaran, n_lin)
);

-- Descuentos ('D') y recargos ('R') de cabecera del albarán, en porcentaje; aplitotal 'S' o 'N'
CREATE TABLE ggalbdtoc (
    empgrupo_cod VARCHAR(4) NOT NULL,
    emp_cod VARCHAR(4) NOT NULL,
    tip_vc VARCHAR(1) NOT NULL,
    ggalbtip_cod VARCHAR(8) NOT NULL,
    n_albaran DECIMAL(8) NOT NULL,
    n_orden DECIMAL(2) NOT NULL,
    tipo_dto_rec VARCHAR(1) NOT NULL,
    pj_dto DECIMAL(5,2) NOT NULL,
    aplitotal VARCHAR(1) NOT NULL,
    PRIMARY KEY (empgrupo_cod, emp_cod, tip_vc, ggalbtip_cod, n_albaran, n_orden)
);

-- Facturas (_r) que rectifica cada factura rectificativa
CREATE TABLE fac_rectificada (
    empgrupo_cod VARCHAR(4) NOT NULL,
    emp_cod VARCHAR(4) NOT NULL,
    cfivalibro_cod VARCHAR(2) NOT NULL,
    factutipo_cod VARCHAR(6) NOT NULL,
    n_factura DECIMAL(8) NOT NULL,
    cfivalibro_r VARCHAR(2) NOT NULL,
    factutipo_cod_r VARCHAR(6) NOT NULL,
    n_factura_r DECIMAL(8) NOT NULL,
    PRIMARY KEY (empgrupo_cod, emp_cod, cfivalibro_cod, factutipo_cod, n_factura, cfivalibro_r, factutipo_cod_r, n_factura_r)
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

-- Marca que se añade a la descripción de la factura por cada impuesto y tipo aplicado, en cada idioma: la
-- configuración TicketBAI de la empresa (TBAI_CONFIG) por impuesto, tipo e idioma
CREATE TABLE TBAI_CONFIG_MARCA (
    empgrupo_cod VARCHAR(4) NOT NULL,
    emp_cod VARCHAR(4) NOT NULL,
    cfivatimpu_cod VARCHAR(4) NOT NULL,
    cfivatip_cod VARCHAR(2) NOT NULL,
    idiomas_cod VARCHAR(4) NOT NULL,
    marca VARCHAR(250) NOT NULL,
    PRIMARY KEY (empgrupo_cod, emp_cod, cfivatimpu_cod, cfivatip_cod, idiomas_cod)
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

-- Emisor: la razón social de la empresa
CREATE PROCEDURE EMISOR(IN p_empgrupo_cod VARCHAR(4), IN p_emp_cod VARCHAR(4), OUT p_rsocial_cod VARCHAR(20), OUT p_rsocial_nom VARCHAR(200))
BEGIN
    SELECT r.rsocial_cod, r.rsocial_nom INTO p_rsocial_cod, p_rsocial_nom
    FROM emp e JOIN rsocial r ON r.rsocial_cod = e.rsocial_cod
    WHERE e.empgrupo_cod = p_empgrupo_cod AND e.emp_cod = p_emp_cod;
END//

-- Destinatario: la razón social facturac.rsocial_des, con la clave de identificación de su país (DAME_CLAVE_ID_PAIS)
CREATE PROCEDURE DESTINATARIO(IN p_empgrupo_cod VARCHAR(4), IN p_emp_cod VARCHAR(4), IN p_cfivalibro_cod VARCHAR(2), IN p_factutipo_cod VARCHAR(6),
    IN p_n_factura DECIMAL(8), OUT p_rsocial_des VARCHAR(20), OUT p_rsocial_nom VARCHAR(200), OUT p_iso_cod VARCHAR(2), OUT p_id_pais VARCHAR(4000),
    OUT p_num_id_pais VARCHAR(20), OUT p_cod_postal VARCHAR(10), OUT p_direccion VARCHAR(80))
BEGIN
    SELECT f.rsocial_des, r.rsocial_nom, r.iso_cod,
           DAME_CLAVE_ID_PAIS(f.empgrupo_cod, f.emp_cod, f.cfivalibro_cod, f.factutipo_cod, f.n_factura, f.cfivaclase_cod, r.iso_cod),
           r.num_id_pais, r.cod_postal, r.direccion
    INTO p_rsocial_des, p_rsocial_nom, p_iso_cod, p_id_pais, p_num_id_pais, p_cod_postal, p_direccion
    FROM facturac f JOIN rsocial r ON r.rsocial_cod = f.rsocial_des
    WHERE f.empgrupo_cod = p_empgrupo_cod AND f.emp_cod = p_emp_cod AND f.cfivalibro_cod = p_cfivalibro_cod
      AND f.factutipo_cod = p_factutipo_cod AND f.n_factura = p_n_factura;
END//

-- Clave de identificación del país p_iso_cod (tabla pais); la factura y la clase no intervienen en el sustituto
CREATE FUNCTION DAME_CLAVE_ID_PAIS(p_empgrupo_cod VARCHAR(4), p_emp_cod VARCHAR(4), p_cfivalibro_cod VARCHAR(2), p_factutipo_cod VARCHAR(6),
    p_n_factura DECIMAL(8), p_cfivaclase_cod VARCHAR(2), p_iso_cod VARCHAR(2)) RETURNS VARCHAR(4000)
BEGIN
    RETURN (SELECT clave_id_pais FROM pais WHERE iso_cod = p_iso_cod);
END//

-- Detalle de la factura: su fecha y hora de expedición, observaciones e importe total, y lo que dan las demás rutinas
-- con la clase de IVA de la factura
CREATE PROCEDURE DETALLE_FACTURA(IN p_empgrupo_cod VARCHAR(4), IN p_emp_cod VARCHAR(4), IN p_cfivalibro_cod VARCHAR(2), IN p_factutipo_cod VARCHAR(6),
    IN p_n_factura DECIMAL(8), IN p_iso_cod VARCHAR(2), OUT p_varios_destinata VARCHAR(4000), OUT p_emitida_terceros VARCHAR(1),
    OUT p_f_expedicion DATETIME, OUT p_h_expedicion VARCHAR(4000), OUT p_factura_simplif VARCHAR(4000), OUT p_factura_sust_simp VARCHAR(4000),
    OUT p_rectificativa VARCHAR(4000), OUT p_obser_fac VARCHAR(1000), OUT p_f_operacion DATETIME, OUT p_descripcion VARCHAR(250),
    OUT p_importe_total DECIMAL(14,2), OUT p_retencion_sopor DECIMAL(14,2), OUT p_basimp_a_coste DECIMAL(14,2), OUT p_clave_iva_operac VARCHAR(2),
    OUT p_tipo_desglose VARCHAR(1), OUT p_desglose_oper VARCHAR(1), OUT p_sujeta_sn VARCHAR(4000))
BEGIN
    DECLARE v_clase VARCHAR(2);
    SELECT cfivaclase_cod, DATE(f_factura), DATE_FORMAT(f_factura, '%H:%i:%s'), obser, i_total
    INTO v_clase, p_f_expedicion, p_h_expedicion, p_obser_fac, p_importe_total
    FROM facturac WHERE empgrupo_cod = p_empgrupo_cod AND emp_cod = p_emp_cod AND cfivalibro_cod = p_cfivalibro_cod
      AND factutipo_cod = p_factutipo_cod AND n_factura = p_n_factura;
    SET p_varios_destinata = VARIOS_DESTINATARIOS_SN(p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura, v_clase),
        p_emitida_terceros = DAME_EMITIDA_TERCEROS(p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura, v_clase),
        p_factura_simplif = FACT_SIMPLIFICADA_SN(p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura, v_clase),
        p_factura_sust_simp = FACT_SUSTITUCION_SIMPLIFI_SN(p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura, v_clase),
        p_rectificativa = FACT_RECTIFICATIVA_SN(p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura, v_clase),
        p_f_operacion = DAME_F_OPERACION(p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura, p_f_expedicion),
        p_descripcion = LEFT(DAME_DESCRIPCION(p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura, v_clase), 250),
        p_retencion_sopor = DAME_RETENCION_SOPORTADA(p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura),
        p_basimp_a_coste = DAME_BASEIMP_ACOSTE(p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura),
        p_clave_iva_operac = DAME_CLAVE_OPER_IVA(p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura, v_clase),
        p_tipo_desglose = DAME_TIPO_DESGLOSE(p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura, v_clase, p_iso_cod),
        p_sujeta_sn = FACT_SUJETA_SN(p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura, v_clase);
    SET p_desglose_oper = DAME_DESGLOSE_OPER(p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura, v_clase, p_tipo_desglose, p_iso_cod);
END//

-- No rectificativa: 'F2' si es simplificada, 'F1' si no. Rectificativa: 'R5' si es simplificada; si no, 'R1' cuando
-- reg_rec_bi no está informado o factutipo_rec no es mayor que 0, y el tipo de tipo_rectificativa cuando lo es
CREATE FUNCTION DAME_TIPO_FACTURA(p_empgrupo_cod VARCHAR(4), p_emp_cod VARCHAR(4), p_cfivalibro_cod VARCHAR(2), p_factutipo_cod VARCHAR(6),
    p_n_factura DECIMAL(8), p_cfivaclase_cod VARCHAR(2)) RETURNS VARCHAR(4000)
BEGIN
    RETURN (SELECT CASE WHEN IFNULL(f.rectificativa, 'N') <> 'S' THEN IF(f.simplificada = 'S', 'F2', 'F1')
                        WHEN f.simplificada = 'S' THEN 'R5'
                        WHEN f.reg_rec_bi IS NULL OR IFNULL(f.factutipo_rec, 0) <= 0 THEN 'R1'
                        ELSE (SELECT t.tipo_factura FROM tipo_rectificativa t WHERE t.factutipo_rec = f.factutipo_rec) END
            FROM facturac f
            WHERE f.empgrupo_cod = p_empgrupo_cod AND f.emp_cod = p_emp_cod AND f.cfivalibro_cod = p_cfivalibro_cod
              AND f.factutipo_cod = p_factutipo_cod AND f.n_factura = p_n_factura);
END//

-- Tipo de rectificativa de la factura ('S' sustitución, 'I' diferencias); 'N' si no es rectificativa
CREATE FUNCTION DAME_TIPO_RECTIFI(p_empgrupo_cod VARCHAR(4), p_emp_cod VARCHAR(4), p_cfivalibro_cod VARCHAR(2), p_factutipo_cod VARCHAR(6),
    p_n_factura DECIMAL(8), p_cfivaclase_cod VARCHAR(2)) RETURNS VARCHAR(4000)
BEGIN
    RETURN (SELECT IF(rectificativa = 'S', tipo_rectifi, 'N') FROM facturac
            WHERE empgrupo_cod = p_empgrupo_cod AND emp_cod = p_emp_cod AND cfivalibro_cod = p_cfivalibro_cod
              AND factutipo_cod = p_factutipo_cod AND n_factura = p_n_factura);
END//

-- Las marcas S/N de la factura se leen de facturac, donde las guarda ASIGNAR_FAC_DETALLE_TBAI
CREATE FUNCTION FACT_RECTIFICATIVA_SN(p_empgrupo_cod VARCHAR(4), p_emp_cod VARCHAR(4), p_cfivalibro_cod VARCHAR(2), p_factutipo_cod VARCHAR(6),
    p_n_factura DECIMAL(8), p_cfivaclase_cod VARCHAR(2)) RETURNS VARCHAR(4000)
BEGIN
    RETURN (SELECT rectificativa FROM facturac
            WHERE empgrupo_cod = p_empgrupo_cod AND emp_cod = p_emp_cod AND cfivalibro_cod = p_cfivalibro_cod
              AND factutipo_cod = p_factutipo_cod AND n_factura = p_n_factura);
END//

CREATE FUNCTION FACT_SIMPLIFICADA_SN(p_empgrupo_cod VARCHAR(4), p_emp_cod VARCHAR(4), p_cfivalibro_cod VARCHAR(2), p_factutipo_cod VARCHAR(6),
    p_n_factura DECIMAL(8), p_cfivaclase_cod VARCHAR(2)) RETURNS VARCHAR(4000)
BEGIN
    RETURN (SELECT simplificada FROM facturac
            WHERE empgrupo_cod = p_empgrupo_cod AND emp_cod = p_emp_cod AND cfivalibro_cod = p_cfivalibro_cod
              AND factutipo_cod = p_factutipo_cod AND n_factura = p_n_factura);
END//

CREATE FUNCTION FACT_SUSTITUCION_SIMPLIFI_SN(p_empgrupo_cod VARCHAR(4), p_emp_cod VARCHAR(4), p_cfivalibro_cod VARCHAR(2), p_factutipo_cod VARCHAR(6),
    p_n_factura DECIMAL(8), p_cfivaclase_cod VARCHAR(2)) RETURNS VARCHAR(4000)
BEGIN
    RETURN (SELECT sustitucion_simplificada FROM facturac
            WHERE empgrupo_cod = p_empgrupo_cod AND emp_cod = p_emp_cod AND cfivalibro_cod = p_cfivalibro_cod
              AND factutipo_cod = p_factutipo_cod AND n_factura = p_n_factura);
END//

CREATE FUNCTION DAME_EMITIDA_TERCEROS(p_empgrupo_cod VARCHAR(4), p_emp_cod VARCHAR(4), p_cfivalibro_cod VARCHAR(2), p_factutipo_cod VARCHAR(6),
    p_n_factura DECIMAL(8), p_cfivaclase_cod VARCHAR(2)) RETURNS VARCHAR(4000)
BEGIN
    RETURN (SELECT emitida_terceros FROM facturac
            WHERE empgrupo_cod = p_empgrupo_cod AND emp_cod = p_emp_cod AND cfivalibro_cod = p_cfivalibro_cod
              AND factutipo_cod = p_factutipo_cod AND n_factura = p_n_factura);
END//

-- 'S' si ningún impuesto de la factura en ia_iv tiene causa de no sujeción
CREATE FUNCTION FACT_SUJETA_SN(p_empgrupo_cod VARCHAR(4), p_emp_cod VARCHAR(4), p_cfivalibro_cod VARCHAR(2), p_factutipo_cod VARCHAR(6),
    p_n_factura DECIMAL(8), p_cfivaclase_cod VARCHAR(2)) RETURNS VARCHAR(4000)
BEGIN
    RETURN IF(EXISTS (SELECT 1 FROM ia_iv WHERE empgrupo_cod = p_empgrupo_cod AND emp_cod = p_emp_cod AND cfivalibro_cod = p_cfivalibro_cod
                        AND factutipo_cod = p_factutipo_cod AND n_factura = p_n_factura AND causa_no_sujecion IS NOT NULL), 'N', 'S');
END//

-- 'S' si el impuesto p_cfivatimpu_cod/p_cfivatip_cod de la factura tiene causa de exención (p_pj_iva no interviene)
CREATE FUNCTION FACT_EXENTA_SN(p_empgrupo_cod VARCHAR(4), p_emp_cod VARCHAR(4), p_cfivalibro_cod VARCHAR(2), p_factutipo_cod VARCHAR(6),
    p_n_factura DECIMAL(8), p_cfivaclase_cod VARCHAR(2), p_cfivatimpu_cod VARCHAR(4), p_cfivatip_cod VARCHAR(2), p_pj_iva DECIMAL(8,5)) RETURNS VARCHAR(4000)
BEGIN
    RETURN IF(EXISTS (SELECT 1 FROM ia_iv WHERE empgrupo_cod = p_empgrupo_cod AND emp_cod = p_emp_cod AND cfivalibro_cod = p_cfivalibro_cod
                        AND factutipo_cod = p_factutipo_cod AND n_factura = p_n_factura AND cfivatimpu_cod = p_cfivatimpu_cod
                        AND cfivatip_cod = p_cfivatip_cod AND causa_exencion IS NOT NULL), 'S', 'N');
END//

-- 'S' si ese impuesto de la factura es sujeto y no exento: no tiene causa de no sujeción ni de exención
CREATE FUNCTION FACT_NO_EXENTA_SN(p_empgrupo_cod VARCHAR(4), p_emp_cod VARCHAR(4), p_cfivalibro_cod VARCHAR(2), p_factutipo_cod VARCHAR(6),
    p_n_factura DECIMAL(8), p_cfivaclase_cod VARCHAR(2), p_cfivatimpu_cod VARCHAR(4), p_cfivatip_cod VARCHAR(2), p_pj_iva DECIMAL(8,5)) RETURNS VARCHAR(4000)
BEGIN
    RETURN IF(EXISTS (SELECT 1 FROM ia_iv WHERE empgrupo_cod = p_empgrupo_cod AND emp_cod = p_emp_cod AND cfivalibro_cod = p_cfivalibro_cod
                        AND factutipo_cod = p_factutipo_cod AND n_factura = p_n_factura AND cfivatimpu_cod = p_cfivatimpu_cod
                        AND cfivatip_cod = p_cfivatip_cod AND causa_no_sujecion IS NULL AND causa_exencion IS NULL), 'S', 'N');
END//

CREATE FUNCTION VARIOS_DESTINATARIOS_SN(p_empgrupo_cod VARCHAR(4), p_emp_cod VARCHAR(4), p_cfivalibro_cod VARCHAR(2), p_factutipo_cod VARCHAR(6),
    p_n_factura DECIMAL(8), p_cfivaclase_cod VARCHAR(2)) RETURNS VARCHAR(4000)
BEGIN
    RETURN 'N';
END//

-- Conceptos de las líneas de albarán de la factura, separados por comas, hasta 4000 caracteres
CREATE FUNCTION DAME_DESCRIPCION(p_empgrupo_cod VARCHAR(4), p_emp_cod VARCHAR(4), p_cfivalibro_cod VARCHAR(2), p_factutipo_cod VARCHAR(6),
    p_n_factura DECIMAL(8), p_cfivaclase_cod VARCHAR(2)) RETURNS VARCHAR(4000)
BEGIN
    RETURN (SELECT LEFT(GROUP_CONCAT(concepto ORDER BY tip_vc, ggalbtip_cod, n_albaran, n_lin SEPARATOR ', '), 4000) FROM albaransc
            WHERE empgrupo_cod = p_empgrupo_cod AND emp_cod = p_emp_cod AND cfivalibro_cod = p_cfivalibro_cod
              AND factutipo_cod = p_factutipo_cod AND n_factura = p_n_factura);
END//

-- La menor de la fecha de expedición y las fechas de entrega de las líneas de la factura
CREATE FUNCTION DAME_F_OPERACION(p_empgrupo_cod VARCHAR(4), p_emp_cod VARCHAR(4), p_cfivalibro_cod VARCHAR(2), p_factutipo_cod VARCHAR(6),
    p_n_factura DECIMAL(8), p_f_expedicion DATETIME) RETURNS DATETIME
BEGIN
    RETURN (SELECT MIN(f) FROM (SELECT p_f_expedicion AS f
                                UNION ALL
                                SELECT f_entrega FROM albaransc
                                WHERE empgrupo_cod = p_empgrupo_cod AND emp_cod = p_emp_cod AND cfivalibro_cod = p_cfivalibro_cod
                                  AND factutipo_cod = p_factutipo_cod AND n_factura = p_n_factura) fechas);
END//

-- 'F' desglose de factura si el destinatario es español o no hay; 'O' desglose por tipo de operación si es extranjero
CREATE FUNCTION DAME_TIPO_DESGLOSE(p_empgrupo_cod VARCHAR(4), p_emp_cod VARCHAR(4), p_cfivalibro_cod VARCHAR(2), p_factutipo_cod VARCHAR(6),
    p_n_factura DECIMAL(8), p_cfivaclase_cod VARCHAR(2), p_iso_cod VARCHAR(2)) RETURNS VARCHAR(4000)
BEGIN
    RETURN IF(IFNULL(p_iso_cod, 'ES') = 'ES', 'F', 'O');
END//

-- En el desglose por tipo de operación ('O'), el de la clase de IVA; NULL en el desglose de factura
CREATE FUNCTION DAME_DESGLOSE_OPER(p_empgrupo_cod VARCHAR(4), p_emp_cod VARCHAR(4), p_cfivalibro_cod VARCHAR(2), p_factutipo_cod VARCHAR(6),
    p_n_factura DECIMAL(8), p_cfivaclase_cod VARCHAR(2), p_tipo_desglose VARCHAR(1), p_iso_cod VARCHAR(2)) RETURNS VARCHAR(4000)
BEGIN
    RETURN IF(p_tipo_desglose = 'O', (SELECT desglose_oper FROM cfivaclase WHERE cfivaclase_cod = p_cfivaclase_cod), NULL);
END//

CREATE FUNCTION DAME_CLAVE_OPER_IVA(p_empgrupo_cod VARCHAR(4), p_emp_cod VARCHAR(4), p_cfivalibro_cod VARCHAR(2), p_factutipo_cod VARCHAR(6),
    p_n_factura DECIMAL(8), p_cfivaclase_cod VARCHAR(2)) RETURNS VARCHAR(4000)
BEGIN
    RETURN (SELECT clave_oper_iva FROM cfivaclase WHERE cfivaclase_cod = p_cfivaclase_cod);
END//

-- Descripción de la factura de esa fecha (DAME_DESCRIPCION) seguida de las marcas de TBAI_CONFIG_MARCA de sus impuestos
-- en el idioma p_idiomas_cod, hasta 4000 caracteres
CREATE FUNCTION TBAI_FACTURA_MARCA(p_empgrupo_cod VARCHAR(4), p_emp_cod VARCHAR(4), p_cfivalibro_cod VARCHAR(2), p_factutipo_cod VARCHAR(6),
    p_n_factura DECIMAL(8), p_f_factura DATETIME, p_idiomas_cod VARCHAR(4)) RETURNS VARCHAR(4000)
BEGIN
    RETURN (SELECT LEFT(CONCAT_WS(' ', DAME_DESCRIPCION(f.empgrupo_cod, f.emp_cod, f.cfivalibro_cod, f.factutipo_cod, f.n_factura, f.cfivaclase_cod),
                                  (SELECT GROUP_CONCAT(m.marca ORDER BY m.cfivatimpu_cod, m.cfivatip_cod SEPARATOR ' ')
                                   FROM ia_iv i JOIN TBAI_CONFIG_MARCA m ON m.empgrupo_cod = i.empgrupo_cod AND m.emp_cod = i.emp_cod
                                        AND m.cfivatimpu_cod = i.cfivatimpu_cod AND m.cfivatip_cod = i.cfivatip_cod AND m.idiomas_cod = p_idiomas_cod
                                   WHERE i.empgrupo_cod = f.empgrupo_cod AND i.emp_cod = f.emp_cod AND i.cfivalibro_cod = f.cfivalibro_cod
                                     AND i.factutipo_cod = f.factutipo_cod AND i.n_factura = f.n_factura)), 4000)
            FROM facturac f
            WHERE f.empgrupo_cod = p_empgrupo_cod AND f.emp_cod = p_emp_cod AND f.cfivalibro_cod = p_cfivalibro_cod
              AND f.factutipo_cod = p_factutipo_cod AND f.n_factura = p_n_factura AND f.f_factura = p_f_factura);
END//

-- Impuestos sujetos de la factura (sin causa de no sujeción), sin las filas de recargo, cada uno con el recargo de
-- equivalencia que le corresponde según ia_tip_re, si la factura lo tiene
CREATE PROCEDURE DESGLOSE_FAC_SUJETA(IN p_empgrupo_cod VARCHAR(4), IN p_emp_cod VARCHAR(4), IN p_cfivalibro_cod VARCHAR(2), IN p_factutipo_cod VARCHAR(6),
    IN p_n_factura DECIMAL(8))
BEGIN
    SELECT i.cfivatimpu_cod, i.cfivatip_cod, i.i_basmonemp, i.pj_iva, i.i_ivamonemp, IF(i.causa_exencion IS NULL, 'N', 'S') AS exenta,
           i.causa_exencion, i.tipo_no_exenta, r.cfivatimpu_cod AS cfivatimpu_rec, r.cfivatip_cod AS cfivatip_rec, r.pj_iva AS pj_iva_rec,
           r.i_ivamonemp AS i_ivamonemp_rec, IF(r.cfivatip_cod IS NULL, 'N', 'S') AS operacion_rec
    FROM ia_iv i
    LEFT JOIN ia_tip_re t ON t.cfivatimpu_cod = i.cfivatimpu_cod AND t.cfivatip_cod = i.cfivatip_cod
    LEFT JOIN ia_iv r ON r.empgrupo_cod = i.empgrupo_cod AND r.emp_cod = i.emp_cod AND r.cfivalibro_cod = i.cfivalibro_cod
         AND r.factutipo_cod = i.factutipo_cod AND r.n_factura = i.n_factura AND r.cfivatimpu_cod = t.cfivatimpu_req AND r.cfivatip_cod = t.cfivatip_req
    WHERE i.empgrupo_cod = p_empgrupo_cod AND i.emp_cod = p_emp_cod AND i.cfivalibro_cod = p_cfivalibro_cod
      AND i.factutipo_cod = p_factutipo_cod AND i.n_factura = p_n_factura AND i.causa_no_sujecion IS NULL
      AND NOT EXISTS (SELECT 1 FROM ia_tip_re s WHERE s.cfivatimpu_req = i.cfivatimpu_cod AND s.cfivatip_req = i.cfivatip_cod)
    ORDER BY i.cfivatimpu_cod, i.cfivatip_cod;
END//

-- Impuestos no sujetos de la factura, con su causa
CREATE PROCEDURE DESGLOSE_FAC_NO_SUJETA(IN p_empgrupo_cod VARCHAR(4), IN p_emp_cod VARCHAR(4), IN p_cfivalibro_cod VARCHAR(2), IN p_factutipo_cod VARCHAR(6),
    IN p_n_factura DECIMAL(8))
BEGIN
    SELECT cfivatimpu_cod, cfivatip_cod, causa_no_sujecion AS causa, i_basmonemp FROM ia_iv
    WHERE empgrupo_cod = p_empgrupo_cod AND emp_cod = p_emp_cod AND cfivalibro_cod = p_cfivalibro_cod
      AND factutipo_cod = p_factutipo_cod AND n_factura = p_n_factura AND causa_no_sujecion IS NOT NULL
    ORDER BY cfivatimpu_cod, cfivatip_cod;
END//

-- Porcentaje del impuesto (de IVA o de recargo) p_cfivatimpu_cod/p_cfivatip_cod de la factura; p_pj_iva no interviene
CREATE FUNCTION DAME_PJ_IVA(p_empgrupo_cod VARCHAR(4), p_emp_cod VARCHAR(4), p_cfivalibro_cod VARCHAR(2), p_factutipo_cod VARCHAR(6),
    p_n_factura DECIMAL(8), p_cfivatimpu_cod VARCHAR(4), p_cfivatip_cod VARCHAR(2), p_pj_iva DECIMAL(8,5)) RETURNS DECIMAL(38,10)
BEGIN
    RETURN (SELECT pj_iva FROM ia_iv
            WHERE empgrupo_cod = p_empgrupo_cod AND emp_cod = p_emp_cod AND cfivalibro_cod = p_cfivalibro_cod
              AND factutipo_cod = p_factutipo_cod AND n_factura = p_n_factura AND cfivatimpu_cod = p_cfivatimpu_cod AND cfivatip_cod = p_cfivatip_cod);
END//

-- Base del impuesto en ia_iv; el importe recibido no interviene
CREATE FUNCTION DAME_I_BASMONEMP(p_empgrupo_cod VARCHAR(4), p_emp_cod VARCHAR(4), p_cfivalibro_cod VARCHAR(2), p_factutipo_cod VARCHAR(6),
    p_n_factura DECIMAL(8), p_cfivatimpu_cod VARCHAR(4), p_cfivatip_cod VARCHAR(2), p_i_basmonemp DECIMAL(14,2)) RETURNS DECIMAL(38,10)
BEGIN
    RETURN (SELECT i_basmonemp FROM ia_iv
            WHERE empgrupo_cod = p_empgrupo_cod AND emp_cod = p_emp_cod AND cfivalibro_cod = p_cfivalibro_cod
              AND factutipo_cod = p_factutipo_cod AND n_factura = p_n_factura AND cfivatimpu_cod = p_cfivatimpu_cod AND cfivatip_cod = p_cfivatip_cod);
END//

-- Cuota del impuesto en ia_iv; el importe recibido no interviene
CREATE FUNCTION DAME_I_IVAMONEMP(p_empgrupo_cod VARCHAR(4), p_emp_cod VARCHAR(4), p_cfivalibro_cod VARCHAR(2), p_factutipo_cod VARCHAR(6),
    p_n_factura DECIMAL(8), p_cfivatimpu_cod VARCHAR(4), p_cfivatip_cod VARCHAR(2), p_i_ivamonemp DECIMAL(14,2)) RETURNS DECIMAL(38,10)
BEGIN
    RETURN (SELECT i_ivamonemp FROM ia_iv
            WHERE empgrupo_cod = p_empgrupo_cod AND emp_cod = p_emp_cod AND cfivalibro_cod = p_cfivalibro_cod
              AND factutipo_cod = p_factutipo_cod AND n_factura = p_n_factura AND cfivatimpu_cod = p_cfivatimpu_cod AND cfivatip_cod = p_cfivatip_cod);
END//

-- Causas y tipo de ia_iv, donde las guarda ASIGNAR_FAC_IVA_TBAI; la clase de IVA no interviene
CREATE FUNCTION DAME_CAUSA_EXENC(p_empgrupo_cod VARCHAR(4), p_emp_cod VARCHAR(4), p_cfivalibro_cod VARCHAR(2), p_factutipo_cod VARCHAR(6),
    p_n_factura DECIMAL(8), p_cfivatimpu_cod VARCHAR(4), p_cfivatip_cod VARCHAR(2), p_cfivaclase_cod VARCHAR(2)) RETURNS VARCHAR(4000)
BEGIN
    RETURN (SELECT causa_exencion FROM ia_iv
            WHERE empgrupo_cod = p_empgrupo_cod AND emp_cod = p_emp_cod AND cfivalibro_cod = p_cfivalibro_cod
              AND factutipo_cod = p_factutipo_cod AND n_factura = p_n_factura AND cfivatimpu_cod = p_cfivatimpu_cod AND cfivatip_cod = p_cfivatip_cod);
END//

CREATE FUNCTION DAME_CAUSA_NO_SUJETA(p_empgrupo_cod VARCHAR(4), p_emp_cod VARCHAR(4), p_cfivalibro_cod VARCHAR(2), p_factutipo_cod VARCHAR(6),
    p_n_factura DECIMAL(8), p_cfivatimpu_cod VARCHAR(4), p_cfivatip_cod VARCHAR(2), p_cfivaclase_cod VARCHAR(2)) RETURNS VARCHAR(4000)
BEGIN
    RETURN (SELECT causa_no_sujecion FROM ia_iv
            WHERE empgrupo_cod = p_empgrupo_cod AND emp_cod = p_emp_cod AND cfivalibro_cod = p_cfivalibro_cod
              AND factutipo_cod = p_factutipo_cod AND n_factura = p_n_factura AND cfivatimpu_cod = p_cfivatimpu_cod AND cfivatip_cod = p_cfivatip_cod);
END//

CREATE FUNCTION DAME_TIPO_NO_EXENTA(p_empgrupo_cod VARCHAR(4), p_emp_cod VARCHAR(4), p_cfivalibro_cod VARCHAR(2), p_factutipo_cod VARCHAR(6),
    p_n_factura DECIMAL(8), p_cfivatimpu_cod VARCHAR(4), p_cfivatip_cod VARCHAR(2), p_cfivaclase_cod VARCHAR(2)) RETURNS VARCHAR(4000)
BEGIN
    RETURN (SELECT tipo_no_exenta FROM ia_iv
            WHERE empgrupo_cod = p_empgrupo_cod AND emp_cod = p_emp_cod AND cfivalibro_cod = p_cfivalibro_cod
              AND factutipo_cod = p_factutipo_cod AND n_factura = p_n_factura AND cfivatimpu_cod = p_cfivatimpu_cod AND cfivatip_cod = p_cfivatip_cod);
END//

-- Suma de las bases de ia_iv de los tipos en condiciones especiales (cfivatip); NULL si la factura no tiene ninguno
CREATE FUNCTION DAME_BASEIMP_ACOSTE(p_empgrupo_cod VARCHAR(4), p_emp_cod VARCHAR(4), p_cfivalibro_cod VARCHAR(2), p_factutipo_cod VARCHAR(6),
    p_n_factura DECIMAL(8)) RETURNS DECIMAL(38,10)
BEGIN
    RETURN (SELECT SUM(i.i_basmonemp) FROM ia_iv i
            JOIN cfivatip c ON c.cfivatimpu_cod = i.cfivatimpu_cod AND c.cfivatip_cod = i.cfivatip_cod AND c.condiciones_especiales = 'S'
            WHERE i.empgrupo_cod = p_empgrupo_cod AND i.emp_cod = p_emp_cod AND i.cfivalibro_cod = p_cfivalibro_cod
              AND i.factutipo_cod = p_factutipo_cod AND i.n_factura = p_n_factura);
END//

CREATE FUNCTION DAME_RETENCION_ARRENDAMIENTO(p_empgrupo_cod VARCHAR(4), p_emp_cod VARCHAR(4), p_cfivalibro_cod VARCHAR(2), p_factutipo_cod VARCHAR(6),
    p_n_factura DECIMAL(8)) RETURNS DECIMAL(38,10)
BEGIN
    RETURN (SELECT i_avnocob FROM facturac
            WHERE empgrupo_cod = p_empgrupo_cod AND emp_cod = p_emp_cod AND cfivalibro_cod = p_cfivalibro_cod
              AND factutipo_cod = p_factutipo_cod AND n_factura = p_n_factura);
END//

CREATE FUNCTION DAME_RETENCION_SOPORTADA(p_empgrupo_cod VARCHAR(4), p_emp_cod VARCHAR(4), p_cfivalibro_cod VARCHAR(2), p_factutipo_cod VARCHAR(6),
    p_n_factura DECIMAL(8)) RETURNS DECIMAL(38,10)
BEGIN
    RETURN (SELECT i_vnoemp FROM facturac
            WHERE empgrupo_cod = p_empgrupo_cod AND emp_cod = p_emp_cod AND cfivalibro_cod = p_cfivalibro_cod
              AND factutipo_cod = p_factutipo_cod AND n_factura = p_n_factura);
END//

-- Código de impuesto y tipo del recargo de equivalencia del impuesto en ia_tip_re (la factura no interviene). Los tipos
-- que empiezan por 11 son los del impuesto de venta revisado: se buscan igual
CREATE FUNCTION DAME_CFIVATIMPU_RECARGO(p_empgrupo_cod VARCHAR(4), p_emp_cod VARCHAR(4), p_cfivalibro_cod VARCHAR(2), p_factutipo_cod VARCHAR(6),
    p_n_factura DECIMAL(8), p_cfivatimpu_cod VARCHAR(4), p_cfivatip_cod VARCHAR(2)) RETURNS VARCHAR(4000)
BEGIN
    RETURN (SELECT cfivatimpu_req FROM ia_tip_re WHERE cfivatimpu_cod = p_cfivatimpu_cod AND cfivatip_cod = p_cfivatip_cod);
END//

CREATE FUNCTION DAME_CFIVATIP_RECARGO(p_empgrupo_cod VARCHAR(4), p_emp_cod VARCHAR(4), p_cfivalibro_cod VARCHAR(2), p_factutipo_cod VARCHAR(6),
    p_n_factura DECIMAL(8), p_cfivatimpu_cod VARCHAR(4), p_cfivatip_cod VARCHAR(2)) RETURNS VARCHAR(4000)
BEGIN
    RETURN (SELECT cfivatip_req FROM ia_tip_re WHERE cfivatimpu_cod = p_cfivatimpu_cod AND cfivatip_cod = p_cfivatip_cod);
END//

-- Porcentaje de la fila de recargo de ia_iv que corresponde al impuesto; NULL si la factura no tiene recargo
CREATE FUNCTION DAME_PJ_RECARGO(p_empgrupo_cod VARCHAR(4), p_emp_cod VARCHAR(4), p_cfivalibro_cod VARCHAR(2), p_factutipo_cod VARCHAR(6),
    p_n_factura DECIMAL(8), p_cfivatimpu_cod VARCHAR(4), p_cfivatip_cod VARCHAR(2)) RETURNS DECIMAL(38,10)
BEGIN
    RETURN (SELECT r.pj_iva FROM ia_tip_re t JOIN ia_iv r ON r.cfivatimpu_cod = t.cfivatimpu_req AND r.cfivatip_cod = t.cfivatip_req
            WHERE t.cfivatimpu_cod = p_cfivatimpu_cod AND t.cfivatip_cod = p_cfivatip_cod
              AND r.empgrupo_cod = p_empgrupo_cod AND r.emp_cod = p_emp_cod AND r.cfivalibro_cod = p_cfivalibro_cod
              AND r.factutipo_cod = p_factutipo_cod AND r.n_factura = p_n_factura);
END//

-- Cuota de la fila de recargo de ia_iv que corresponde al impuesto; NULL si la factura no tiene recargo
CREATE FUNCTION DAME_CUOTA_RECARGO(p_empgrupo_cod VARCHAR(4), p_emp_cod VARCHAR(4), p_cfivalibro_cod VARCHAR(2), p_factutipo_cod VARCHAR(6),
    p_n_factura DECIMAL(8), p_cfivatimpu_cod VARCHAR(4), p_cfivatip_cod VARCHAR(2)) RETURNS DECIMAL(38,10)
BEGIN
    RETURN (SELECT r.i_ivamonemp FROM ia_tip_re t JOIN ia_iv r ON r.cfivatimpu_cod = t.cfivatimpu_req AND r.cfivatip_cod = t.cfivatip_req
            WHERE t.cfivatimpu_cod = p_cfivatimpu_cod AND t.cfivatip_cod = p_cfivatip_cod
              AND r.empgrupo_cod = p_empgrupo_cod AND r.emp_cod = p_emp_cod AND r.cfivalibro_cod = p_cfivalibro_cod
              AND r.factutipo_cod = p_factutipo_cod AND r.n_factura = p_n_factura);
END//

-- Porcentaje del impuesto de la factura al que corresponde el recargo p_cfivatimpu_req/p_cfivatip_req
CREATE FUNCTION DAME_PJ_IVA_EQUIV(p_empgrupo_cod VARCHAR(4), p_emp_cod VARCHAR(4), p_cfivalibro_cod VARCHAR(2), p_factutipo_cod VARCHAR(6),
    p_n_factura DECIMAL(8), p_cfivatimpu_req VARCHAR(4), p_cfivatip_req VARCHAR(2)) RETURNS DECIMAL(38,10)
BEGIN
    RETURN (SELECT i.pj_iva FROM ia_tip_re t JOIN ia_iv i ON i.cfivatimpu_cod = t.cfivatimpu_cod AND i.cfivatip_cod = t.cfivatip_cod
            WHERE t.cfivatimpu_req = p_cfivatimpu_req AND t.cfivatip_req = p_cfivatip_req
              AND i.empgrupo_cod = p_empgrupo_cod AND i.emp_cod = p_emp_cod AND i.cfivalibro_cod = p_cfivalibro_cod
              AND i.factutipo_cod = p_factutipo_cod AND i.n_factura = p_n_factura);
END//

-- Recargo de equivalencia del importe p_importe_ext de la línea de albarán, en moneda de la empresa (al cambio de la
-- línea, 1 si la línea es 0): el porcentaje de la fila de recargo de la factura para el impuesto de la línea; 0 si no tiene recargo
CREATE FUNCTION DAME_IMPORTE_IVA_RECARGO(p_empgrupo_cod VARCHAR(4), p_emp_cod VARCHAR(4), p_cfivalibro_cod VARCHAR(2), p_factutipo_cod VARCHAR(6),
    p_n_factura DECIMAL(8), p_tip_vc VARCHAR(1), p_ggalbtip_cod VARCHAR(8), p_n_albaran DECIMAL(8), p_n_lin VARCHAR(4),
    p_importe_ext DECIMAL(14,2)) RETURNS DECIMAL(38,10)
BEGIN
    RETURN (SELECT ROUND(p_importe_ext * IFNULL(a.i_netoemp / NULLIF(a.i_netoext, 0), 1)
                         * IFNULL(DAME_PJ_RECARGO(p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura, a.cfivatimpu_cod, a.cfivatip_cod), 0) / 100, 2)
            FROM albaransc a
            WHERE a.empgrupo_cod = p_empgrupo_cod AND a.emp_cod = p_emp_cod AND a.tip_vc = p_tip_vc AND a.ggalbtip_cod = p_ggalbtip_cod
              AND a.n_albaran = p_n_albaran AND a.n_lin = p_n_lin);
END//

-- Cuota total del importe de la línea: IVA más recargo de equivalencia, en moneda de la empresa
CREATE FUNCTION DAME_IMPORTE_TOTAL_RECARGO(p_empgrupo_cod VARCHAR(4), p_emp_cod VARCHAR(4), p_cfivalibro_cod VARCHAR(2), p_factutipo_cod VARCHAR(6),
    p_n_factura DECIMAL(8), p_tip_vc VARCHAR(1), p_ggalbtip_cod VARCHAR(8), p_n_albaran DECIMAL(8), p_n_lin VARCHAR(4),
    p_importe_ext DECIMAL(14,2)) RETURNS DECIMAL(38,10)
BEGIN
    RETURN (SELECT ROUND(p_importe_ext * IFNULL(a.i_netoemp / NULLIF(a.i_netoext, 0), 1)
                         * IFNULL(DAME_PJ_IVA(p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura, a.cfivatimpu_cod, a.cfivatip_cod, NULL), 0) / 100, 2)
                   + DAME_IMPORTE_IVA_RECARGO(p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura, p_tip_vc, p_ggalbtip_cod,
                                              p_n_albaran, p_n_lin, p_importe_ext)
            FROM albaransc a
            WHERE a.empgrupo_cod = p_empgrupo_cod AND a.emp_cod = p_emp_cod AND a.tip_vc = p_tip_vc AND a.ggalbtip_cod = p_ggalbtip_cod
              AND a.n_albaran = p_n_albaran AND a.n_lin = p_n_lin);
END//

-- El recargo (DAME_IMPORTE_IVA_RECARGO) y la cuota total con recargo (DAME_IMPORTE_TOTAL_RECARGO) del importe de la línea
CREATE PROCEDURE DAME_IMPORTES_RECARGO(IN p_empgrupo_cod VARCHAR(4), IN p_emp_cod VARCHAR(4), IN p_cfivalibro_cod VARCHAR(2), IN p_factutipo_cod VARCHAR(6),
    IN p_n_factura DECIMAL(8), IN p_tip_vc VARCHAR(1), IN p_ggalbtip_cod VARCHAR(8), IN p_n_albaran DECIMAL(8), IN p_n_lin VARCHAR(4),
    IN p_importe_ext DECIMAL(14,2), OUT p_importe_iva_emp DECIMAL(14,2), OUT p_importe_tot_iva_emp DECIMAL(14,2))
BEGIN
    SET p_importe_iva_emp = DAME_IMPORTE_IVA_RECARGO(p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura, p_tip_vc,
                                                     p_ggalbtip_cod, p_n_albaran, p_n_lin, p_importe_ext),
        p_importe_tot_iva_emp = DAME_IMPORTE_TOTAL_RECARGO(p_empgrupo_cod, p_emp_cod, p_cfivalibro_cod, p_factutipo_cod, p_n_factura, p_tip_vc,
                                                           p_ggalbtip_cod, p_n_albaran, p_n_lin, p_importe_ext);
END//

-- Suma de los recargos de equivalencia de las líneas del albarán incluidas en factura, con su signo, sobre el importe de
-- cada línea menos los descuentos de cabecera, en moneda de la empresa al cambio de la línea (la fecha y las monedas
-- recibidas no intervienen)
CREATE FUNCTION DAME_IMPORTE_RECARGO(p_empgrupo_cod VARCHAR(4), p_emp_cod VARCHAR(4), p_tip_vc VARCHAR(1), p_ggalbtip_cod VARCHAR(8),
    p_n_albaran DECIMAL(8), p_f_albaran DATETIME, p_monedas_cod VARCHAR(4), p_monedas_emp VARCHAR(4)) RETURNS DECIMAL(38,10)
BEGIN
    RETURN (SELECT SUM(DAME_IMPORTE_IVA_RECARGO(empgrupo_cod, emp_cod, cfivalibro_cod, factutipo_cod, n_factura, tip_vc, ggalbtip_cod, n_albaran,
                                                n_lin, i_linext - DAME_GGALBDTOC_LINEA(empgrupo_cod, emp_cod, tip_vc, ggalbtip_cod, n_albaran,
                                                n_lin, i_netoext, i_netoemp, i_linext, i_linemp, 'EXT', 2, 'T', 'N', 'D')))
            FROM albaransc
            WHERE empgrupo_cod = p_empgrupo_cod AND emp_cod = p_emp_cod AND tip_vc = p_tip_vc AND ggalbtip_cod = p_ggalbtip_cod
              AND n_albaran = p_n_albaran AND n_factura IS NOT NULL);
END//

-- Descuentos (p_tipo_dto_rec 'D') o recargos ('R') de cabecera del albarán que corresponden a la línea: la suma de sus
-- porcentajes sobre el importe de la línea ya descontado su descuento de línea, p_i_linext si p_importe_ext_emp es 'EXT'
-- y p_i_linemp si no, redondeado a p_n_decim decimales. p_aplitotal_snt 'S' o 'N' toma los de ese aplitotal y 'T' todos.
-- El sustituto no escribe traza (p_mostrar_traza_sn)
CREATE FUNCTION DAME_GGALBDTOC_LINEA(p_empgrupo_cod VARCHAR(4), p_emp_cod VARCHAR(4), p_tip_vc VARCHAR(1), p_ggalbtip_cod VARCHAR(8),
    p_n_albaran DECIMAL(8), p_n_lin VARCHAR(4), p_i_netoext DECIMAL(14,2), p_i_netoemp DECIMAL(14,2), p_i_linext DECIMAL(14,2),
    p_i_linemp DECIMAL(14,2), p_importe_ext_emp VARCHAR(4000), p_n_decim DECIMAL(1), p_aplitotal_snt VARCHAR(4000),
    p_mostrar_traza_sn VARCHAR(4000), p_tipo_dto_rec VARCHAR(4000)) RETURNS DECIMAL(38,10)
BEGIN
    RETURN (SELECT ROUND(IF(p_importe_ext_emp = 'EXT', p_i_linext, p_i_linemp) * IFNULL(SUM(pj_dto), 0) / 100, p_n_decim) FROM ggalbdtoc
            WHERE empgrupo_cod = p_empgrupo_cod AND emp_cod = p_emp_cod AND tip_vc = p_tip_vc AND ggalbtip_cod = p_ggalbtip_cod
              AND n_albaran = p_n_albaran AND tipo_dto_rec = p_tipo_dto_rec AND (p_aplitotal_snt = 'T' OR aplitotal = p_aplitotal_snt));
END//

-- Descuento de línea (p_i_netoemp menos i_linemp) más descuentos de cabecera de la línea de albarán de esa factura, en
-- moneda de la empresa, con los importes en esa moneda de la línea (la fecha y las monedas no intervienen)
CREATE FUNCTION DAME_IMPORTE_DESCUENTOS(p_empgrupo_cod VARCHAR(4), p_emp_cod VARCHAR(4), p_tip_vc VARCHAR(1), p_ggalbtip_cod VARCHAR(8),
    p_n_albaran DECIMAL(8), p_n_linea VARCHAR(4), p_i_netoext DECIMAL(14,2), p_i_netoemp DECIMAL(14,2), p_f_albaran DATETIME,
    p_monedas_cod VARCHAR(4), p_monedas_emp VARCHAR(4), p_facturas_cfivalibro VARCHAR(2), p_facturas_factutipo VARCHAR(6),
    p_n_factura DECIMAL(8)) RETURNS DECIMAL(38,10)
BEGIN
    RETURN (SELECT p_i_netoemp - i_linemp + DAME_GGALBDTOC_LINEA(empgrupo_cod, emp_cod, tip_vc, ggalbtip_cod, n_albaran, n_lin, p_i_netoext,
                                                                 p_i_netoemp, i_linext, i_linemp, 'EMP', 2, 'T', 'N', 'D')
            FROM albaransc
            WHERE empgrupo_cod = p_empgrupo_cod AND emp_cod = p_emp_cod AND tip_vc = p_tip_vc AND ggalbtip_cod = p_ggalbtip_cod
              AND n_albaran = p_n_albaran AND n_lin = p_n_linea AND cfivalibro_cod = p_facturas_cfivalibro
              AND factutipo_cod = p_facturas_factutipo AND n_factura = p_n_factura);
END//

-- I_LINEXT de la línea de albarán: ya lleva descontados contado, financiero y comisión (la fecha y las monedas no
-- intervienen: es el importe en la moneda del albarán)
CREATE FUNCTION DAME_IMPORTE_DTOS_LINEA(p_empgrupo_cod VARCHAR(4), p_emp_cod VARCHAR(4), p_tip_vc VARCHAR(1), p_ggalbtip_cod VARCHAR(8),
    p_n_albaran DECIMAL(8), p_n_linea VARCHAR(4), p_f_albaran DATETIME, p_monedas_cod VARCHAR(4), p_monedas_emp VARCHAR(4)) RETURNS DECIMAL(38,10)
BEGIN
    RETURN (SELECT i_linext FROM albaransc
            WHERE empgrupo_cod = p_empgrupo_cod AND emp_cod = p_emp_cod AND tip_vc = p_tip_vc AND ggalbtip_cod = p_ggalbtip_cod
              AND n_albaran = p_n_albaran AND n_lin = p_n_linea);
END//

-- p_i_netoext menos el descuento de línea (i_netoext - i_linext) y, si p_incluir_dtocab_sn es 'S', menos los descuentos
-- de cabecera (a p_n_decim_doc decimales); pasado a moneda de la empresa al cambio de la línea (1 si p_moneda_doc es
-- p_moneda_emp o la línea es 0) y redondeado a p_n_decim_emp decimales; más p_i_impu si p_incluir_impuestos_sn es 'S'.
-- p_n_decpr_emp (decimales de precio) no interviene
CREATE FUNCTION DAME_IMPORTE_TOTAL_LIN_CON_IVA(p_empgrupo_cod VARCHAR(4), p_emp_cod VARCHAR(4), p_tip_vc VARCHAR(1), p_ggalbtip_cod VARCHAR(8),
    p_n_albaran DECIMAL(8), p_n_lin VARCHAR(4), p_i_netoext DECIMAL(14,2), p_i_impu DECIMAL(14,2), p_moneda_emp VARCHAR(4),
    p_n_decim_emp DECIMAL(1), p_n_decpr_emp DECIMAL(1), p_incluir_dtocab_sn VARCHAR(4000), p_incluir_impuestos_sn VARCHAR(4000),
    p_moneda_doc VARCHAR(4), p_n_decim_doc DECIMAL(1)) RETURNS DECIMAL(38,10)
BEGIN
    RETURN (SELECT ROUND((p_i_netoext - (i_netoext - i_linext)
                          - IF(p_incluir_dtocab_sn = 'S', DAME_GGALBDTOC_LINEA(empgrupo_cod, emp_cod, tip_vc, ggalbtip_cod, n_albaran, n_lin, NULL, NULL,
                                                            p_i_netoext - (i_netoext - i_linext), NULL, 'EXT', p_n_decim_doc, 'T', 'N', 'D'), 0))
                         * IF(p_moneda_doc = p_moneda_emp, 1, IFNULL(i_netoemp / NULLIF(i_netoext, 0), 1)), p_n_decim_emp)
                   + IF(p_incluir_impuestos_sn = 'S', p_i_impu, 0)
            FROM albaransc
            WHERE empgrupo_cod = p_empgrupo_cod AND emp_cod = p_emp_cod AND tip_vc = p_tip_vc AND ggalbtip_cod = p_ggalbtip_cod
              AND n_albaran = p_n_albaran AND n_lin = p_n_lin);
END//

CREATE FUNCTION DAME_IMPORTE_LIN_ARRENDA(p_empgrupo_cod VARCHAR(4), p_emp_cod VARCHAR(4), p_tip_vc VARCHAR(1), p_ggalbtip_cod VARCHAR(8),
    p_n_albaran DECIMAL(8), p_n_lin VARCHAR(4)) RETURNS DECIMAL(38,10)
BEGIN
    RETURN (SELECT i_avnocob FROM albaransc
            WHERE empgrupo_cod = p_empgrupo_cod AND emp_cod = p_emp_cod AND tip_vc = p_tip_vc AND ggalbtip_cod = p_ggalbtip_cod
              AND n_albaran = p_n_albaran AND n_lin = p_n_lin);
END//

CREATE FUNCTION DAME_IMPORTE_LIN_IRPF(p_empgrupo_cod VARCHAR(4), p_emp_cod VARCHAR(4), p_tip_vc VARCHAR(1), p_ggalbtip_cod VARCHAR(8),
    p_n_albaran DECIMAL(8), p_n_lin VARCHAR(4)) RETURNS DECIMAL(38,10)
BEGIN
    RETURN (SELECT i_irpf FROM albaransc
            WHERE empgrupo_cod = p_empgrupo_cod AND emp_cod = p_emp_cod AND tip_vc = p_tip_vc AND ggalbtip_cod = p_ggalbtip_cod
              AND n_albaran = p_n_albaran AND n_lin = p_n_lin);
END//

-- Detalle de cada línea de albarán facturada, en moneda de la empresa: lo leen FACT_DETALLE_GGALBLIN, FACT_DETALLE_LINEAS y
-- FACT_DETALLE_LINEAS_CONTROL. base_ext es la línea menos sus descuentos de línea y de cabecera, en moneda del albarán
CREATE VIEW fac_detalle_linea AS
SELECT d.*, d.importe_linea + d.iva_recargos - d.recargos AS importe_linea_con_iva, d.importe_linea + d.iva_recargos AS importe_total
FROM (SELECT b.*,
             DAME_IMPORTE_IVA_RECARGO(b.empgrupo_cod, b.emp_cod, b.cfivalibro_cod, b.factutipo_cod, b.n_factura, b.tip_vc, b.ggalbtip_cod,
                                      b.n_albaran, b.n_lin, b.base_ext) AS recargos,
             DAME_IMPORTE_TOTAL_RECARGO(b.empgrupo_cod, b.emp_cod, b.cfivalibro_cod, b.factutipo_cod, b.n_factura, b.tip_vc, b.ggalbtip_cod,
                                        b.n_albaran, b.n_lin, b.base_ext) AS iva_recargos
      FROM (SELECT a.empgrupo_cod, a.emp_cod, a.cfivalibro_cod, a.factutipo_cod, a.n_factura, a.tip_vc, a.ggalbtip_cod, a.n_albaran, a.n_lin,
                   a.concepto AS descripcion, a.cantidad, a.precio,
                   a.i_netoemp - a.i_linemp AS dtos_linea,
                   DAME_GGALBDTOC_LINEA(a.empgrupo_cod, a.emp_cod, a.tip_vc, a.ggalbtip_cod, a.n_albaran, a.n_lin, a.i_netoext, a.i_netoemp,
                                        a.i_linext, a.i_linemp, 'EMP', 2, 'T', 'N', 'D') AS dtos_cabecera,
                   DAME_IMPORTE_DESCUENTOS(a.empgrupo_cod, a.emp_cod, a.tip_vc, a.ggalbtip_cod, a.n_albaran, a.n_lin, a.i_netoext, a.i_netoemp,
                                           a.f_albaran, a.monedas_cod, e.monedas_cod, a.cfivalibro_cod, a.factutipo_cod, a.n_factura) AS total_descuentos,
                   DAME_IMPORTE_TOTAL_LIN_CON_IVA(a.empgrupo_cod, a.emp_cod, a.tip_vc, a.ggalbtip_cod, a.n_albaran, a.n_lin, a.i_netoext, NULL,
                                                  e.monedas_cod, 2, 4, 'S', 'N', a.monedas_cod, 2) AS importe_linea,
                   a.i_linext - DAME_GGALBDTOC_LINEA(a.empgrupo_cod, a.emp_cod, a.tip_vc, a.ggalbtip_cod, a.n_albaran, a.n_lin, a.i_netoext,
                                                     a.i_netoemp, a.i_linext, a.i_linemp, 'EXT', 2, 'T', 'N', 'D') AS base_ext
            FROM albaransc a JOIN emp e ON e.empgrupo_cod = a.empgrupo_cod AND e.emp_cod = a.emp_cod
            WHERE a.n_factura IS NOT NULL) b) d//

CREATE PROCEDURE FACT_DETALLE_GGALBLIN(IN p_empgrupo_cod VARCHAR(4), IN p_emp_cod VARCHAR(4), IN p_cfivalibro_cod VARCHAR(2), IN p_factutipo_cod VARCHAR(6),
    IN p_n_factura DECIMAL(8))
BEGIN
    SELECT ggalbtip_cod, n_albaran, n_lin, descripcion, cantidad, precio, dtos_cabecera, dtos_linea, total_descuentos, importe_linea,
           importe_linea_con_iva, recargos, iva_recargos, importe_total
    FROM fac_detalle_linea
    WHERE empgrupo_cod = p_empgrupo_cod AND emp_cod = p_emp_cod AND cfivalibro_cod = p_cfivalibro_cod
      AND factutipo_cod = p_factutipo_cod AND n_factura = p_n_factura
    ORDER BY tip_vc, ggalbtip_cod, n_albaran, n_lin;
END//

CREATE PROCEDURE FACT_DETALLE_LINEAS(IN p_empgrupo_cod VARCHAR(4), IN p_emp_cod VARCHAR(4), IN p_cfivalibro_cod VARCHAR(2), IN p_factutipo_cod VARCHAR(6),
    IN p_n_factura DECIMAL(8))
BEGIN
    SELECT descripcion, cantidad, precio AS importe_unitario, total_descuentos AS descuento, importe_total
    FROM fac_detalle_linea
    WHERE empgrupo_cod = p_empgrupo_cod AND emp_cod = p_emp_cod AND cfivalibro_cod = p_cfivalibro_cod
      AND factutipo_cod = p_factutipo_cod AND n_factura = p_n_factura
    ORDER BY tip_vc, ggalbtip_cod, n_albaran, n_lin;
END//

CREATE PROCEDURE FACT_DETALLE_LINEAS_CONTROL(IN p_empgrupo_cod VARCHAR(4), IN p_emp_cod VARCHAR(4), IN p_cfivalibro_cod VARCHAR(2),
    IN p_factutipo_cod VARCHAR(6), IN p_n_factura DECIMAL(8))
BEGIN
    SELECT ggalbtip_cod, n_albaran, n_lin, descripcion, cantidad, precio AS importe_unitario, total_descuentos AS descuento, importe_total
    FROM fac_detalle_linea
    WHERE empgrupo_cod = p_empgrupo_cod AND emp_cod = p_emp_cod AND cfivalibro_cod = p_cfivalibro_cod
      AND factutipo_cod = p_factutipo_cod AND n_factura = p_n_factura
    ORDER BY tip_vc, ggalbtip_cod, n_albaran, n_lin;
END//

-- Facturas que rectifica la factura (fac_rectificada), con su fecha; p_proceso no interviene
CREATE PROCEDURE DETALLE_FACT_RECTIFICADAS(IN p_empgrupo_cod VARCHAR(4), IN p_emp_cod VARCHAR(4), IN p_cfivalibro_cod VARCHAR(2),
    IN p_factutipo_cod VARCHAR(6), IN p_n_factura DECIMAL(8), IN p_proceso VARCHAR(80))
BEGIN
    SELECT r.empgrupo_cod, r.emp_cod, r.cfivalibro_r AS cfivalibro_cod, r.factutipo_cod_r AS factutipo_cod, r.n_factura_r AS n_factura,
           f.f_factura AS f_expedicion
    FROM fac_rectificada r
    LEFT JOIN facturac f ON f.empgrupo_cod = r.empgrupo_cod AND f.emp_cod = r.emp_cod AND f.cfivalibro_cod = r.cfivalibro_r
         AND f.factutipo_cod = r.factutipo_cod_r AND f.n_factura = r.n_factura_r
    WHERE r.empgrupo_cod = p_empgrupo_cod AND r.emp_cod = p_emp_cod AND r.cfivalibro_cod = p_cfivalibro_cod
      AND r.factutipo_cod = p_factutipo_cod AND r.n_factura = p_n_factura
    ORDER BY r.cfivalibro_r, r.factutipo_cod_r, r.n_factura_r;
END//

-- La factura rectificativa misma (ninguna fila si no lo es): sus tipos y la suma de sus bases y cuotas de IVA y de sus
-- cuotas de recargo (las filas de ia_iv que son recargo según ia_tip_re); p_proceso no interviene
CREATE PROCEDURE DETALLE_FACT_RECTIFICATIVA(IN p_empgrupo_cod VARCHAR(4), IN p_emp_cod VARCHAR(4), IN p_cfivalibro_cod VARCHAR(2),
    IN p_factutipo_cod VARCHAR(6), IN p_n_factura DECIMAL(8), IN p_proceso VARCHAR(80))
BEGIN
    SELECT DAME_TIPO_FACTURA(f.empgrupo_cod, f.emp_cod, f.cfivalibro_cod, f.factutipo_cod, f.n_factura, f.cfivaclase_cod) AS tipo_factura,
           DAME_TIPO_RECTIFI(f.empgrupo_cod, f.emp_cod, f.cfivalibro_cod, f.factutipo_cod, f.n_factura, f.cfivaclase_cod) AS tipo_rectifi,
           SUM(IF(t.cfivatimpu_req IS NULL, i.i_basmonemp, 0)) AS i_basmonemp, SUM(IF(t.cfivatimpu_req IS NULL, i.i_ivamonemp, 0)) AS i_ivamonemp,
           SUM(IF(t.cfivatimpu_req IS NULL, 0, i.i_ivamonemp)) AS i_ivamonemp_rec
    FROM facturac f
    LEFT JOIN ia_iv i ON i.empgrupo_cod = f.empgrupo_cod AND i.emp_cod = f.emp_cod AND i.cfivalibro_cod = f.cfivalibro_cod
         AND i.factutipo_cod = f.factutipo_cod AND i.n_factura = f.n_factura
    LEFT JOIN ia_tip_re t ON t.cfivatimpu_req = i.cfivatimpu_cod AND t.cfivatip_req = i.cfivatip_cod
    WHERE f.empgrupo_cod = p_empgrupo_cod AND f.emp_cod = p_emp_cod AND f.cfivalibro_cod = p_cfivalibro_cod
      AND f.factutipo_cod = p_factutipo_cod AND f.n_factura = p_n_factura AND f.rectificativa = 'S'
    GROUP BY f.empgrupo_cod, f.emp_cod, f.cfivalibro_cod, f.factutipo_cod, f.n_factura;
END//

-- Texto de las facturas rectificadas: p_proceso seguido de libro/tipo/número de cada una, separadas por comas, hasta 4000
-- caracteres; NULL si la factura no rectifica ninguna
CREATE FUNCTION DAME_DETALLE_FACT_RECTIFICADAS(p_empgrupo_cod VARCHAR(4), p_emp_cod VARCHAR(4), p_cfivalibro_cod VARCHAR(2),
    p_factutipo_cod VARCHAR(6), p_n_factura DECIMAL(8), p_proceso VARCHAR(80)) RETURNS VARCHAR(4000)
BEGIN
    RETURN (SELECT LEFT(CONCAT_WS(' ', p_proceso, GROUP_CONCAT(CONCAT(cfivalibro_r, '/', factutipo_cod_r, '/', n_factura_r)
                                                              ORDER BY cfivalibro_r, factutipo_cod_r, n_factura_r SEPARATOR ', ')), 4000)
            FROM fac_rectificada
            WHERE empgrupo_cod = p_empgrupo_cod AND emp_cod = p_emp_cod AND cfivalibro_cod = p_cfivalibro_cod
              AND factutipo_cod = p_factutipo_cod AND n_factura = p_n_factura
            HAVING COUNT(*) > 0);
END//

-- La primera factura libro/tipo/número que cita p_obser (las observaciones de la factura si es NULL), como las escribe
-- DAME_DETALLE_FACT_RECTIFICADAS; las tres salidas NULL si no cita ninguna
CREATE PROCEDURE DAME_FACT_RECTIFICADA_OBSER(IN p_empgrupo_cod VARCHAR(4), IN p_emp_cod VARCHAR(4), IN p_cfivalibro_cod VARCHAR(2),
    IN p_factutipo_cod VARCHAR(6), IN p_n_factura DECIMAL(8), IN p_obser VARCHAR(1000), OUT p_cfivalibro_r VARCHAR(2),
    OUT p_factutipo_cod_r VARCHAR(6), OUT p_n_factura_r DECIMAL(8))
BEGIN
    DECLARE v_ref VARCHAR(1000);
    SET v_ref = REGEXP_SUBSTR(IFNULL(p_obser, (SELECT obser FROM facturac
                                               WHERE empgrupo_cod = p_empgrupo_cod AND emp_cod = p_emp_cod AND cfivalibro_cod = p_cfivalibro_cod
                                                 AND factutipo_cod = p_factutipo_cod AND n_factura = p_n_factura)),
                              '\\b[[:alnum:]]{1,2}/[[:alnum:]]{1,6}/[0-9]{1,8}\\b');
    IF v_ref <> '' THEN
        SET p_cfivalibro_r = SUBSTRING_INDEX(v_ref, '/', 1), p_factutipo_cod_r = SUBSTRING_INDEX(SUBSTRING_INDEX(v_ref, '/', 2), '/', -1),
            p_n_factura_r = SUBSTRING_INDEX(v_ref, '/', -1);
    END IF;
END//

DELIMITER ;

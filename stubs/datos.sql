-- Datos de ejemplo del sustituto de TBAI_PKG (stubs/tbai_pkg.sql), para el ejemplo y las pruebas.
-- La empresa G1/E1 tiene configuración TicketBAI, certificados y facturas; G1/E2 no tiene nada.
-- Facturas de G1/E1 (libro V, tipo FV): 1 ordinaria a un cliente francés, con un IVA al 21 % con recargo de equivalencia,
-- uno exento y uno no sujeto, y dos líneas de albarán; 2 simplificada, sin recargo, con una base en condiciones
-- especiales; 3 rectificativa por diferencias de la 1.
INSERT INTO rsocial VALUES
    ('A48000001', 'Empresa Ejemplo S.A.', 'ES', NULL, '48001', 'Gran Vía 1, Bilbao'),
    ('FR12345678901', 'Client Exemple SARL', 'FR', 'FR12345678901', '75001', 'Rue de Rivoli 3, Paris');

INSERT INTO emp VALUES ('G1', 'E1', 'A48000001', 'EUR');

INSERT INTO pais VALUES ('ES', NULL), ('FR', '02');

INSERT INTO cfivaclase VALUES ('GE', '01', 'S'), ('EX', '02', 'E');

INSERT INTO tipo_rectificativa VALUES (1, 'R1'), (2, 'R2'), (3, 'R3'), (4, 'R4');

INSERT INTO cfivatip VALUES ('IVA', '21', 'N'), ('IVA', '00', 'N'), ('IVA', 'NS', 'N'), ('IVA', 'CE', 'S'), ('RE', '52', 'N');

INSERT INTO ia_tip_re VALUES ('IVA', '21', 'RE', '52');

INSERT INTO TBAI_CONFIG_MARCA VALUES
    ('G1', 'E1', 'IVA', '00', 'CAS', '(Operación exenta)'),
    ('G1', 'E1', 'IVA', '00', 'EUS', '(Salbuetsitako eragiketa)');

INSERT INTO TBAI_CONFIG VALUES ('G1', 'E1', 'BIZ', '1.2',
    'https://pruebas.bizkaia.test/alta', 'https://pruebas.bizkaia.test/baja', 'https://pruebas.bizkaia.test/qr',
    'https://firma.bizkaia.test/politica', 'Quzn98x3PMbSHwbUzaj5f5KOpiH0u8bvmwbbbNkO9Es=', '/tbai/certif/firma.p12', '/tbai/certif/peticion.p12',
    '/tbai/envio', '/tbai/respuesta', '/tbai/qr', 'TBAIBI00000000000001', 'B00000000', 'Back end', '1.0',
    'clave-cifrada-firma', 'clave-cifrada-peticion',
    '1.0', 'https://zuzendu.bizkaia.test/alta', 'https://zuzendu.bizkaia.test/baja', '/tbai/zuzendu/envio', '/tbai/zuzendu/respuesta');

INSERT INTO tbai_certificado VALUES
    ('G1', 'E1', 'FIRMA', 1, 'MIIB-certificado-firma-1'),
    ('G1', 'E1', 'FIRMA', 2, 'MIIB-certificado-firma-2'),
    ('G1', 'E1', 'PETICION', 1, 'MIIB-certificado-peticion');

INSERT INTO tbai_hacienda VALUES ('BIZ', 'pruebas.bizkaia.test'), ('GIP', 'pruebas.gipuzkoa.test');

INSERT INTO tbai_version VALUES ('TBAI_PKG 1.0 (sustituto MariaDB)', 'W1.2');

INSERT INTO facturac (empgrupo_cod, emp_cod, cfivalibro_cod, factutipo_cod, n_factura, f_factura, cfivaclase_cod, rsocial_des, obser,
                      reg_rec_bi, factutipo_rec, i_total, i_avnocob, i_vnoemp, tipo_rectifi, emitida_terceros, simplificada,
                      sustitucion_simplificada, rectificativa) VALUES
    ('G1', 'E1', 'V', 'FV', 1, '2026-03-02 00:00:00', 'GE', 'FR12345678901', NULL, NULL, NULL, 175.41, NULL, 3.00, NULL, 'N', 'N', 'N', 'N'),
    ('G1', 'E1', 'V', 'FV', 2, '2026-03-05 00:00:00', 'GE', NULL, NULL, NULL, NULL, 242.00, 19.00, NULL, NULL, 'N', 'S', 'N', 'N'),
    ('G1', 'E1', 'V', 'FV', 3, '2026-03-10 12:15:00', 'GE', 'FR12345678901', 'Rectifica V/FV/1', 'I', 2, -12.10, NULL, NULL, 'I', 'N', 'N', 'N', 'S');

INSERT INTO ia_iv (empgrupo_cod, emp_cod, cfivalibro_cod, factutipo_cod, n_factura, cfivatimpu_cod, cfivatip_cod, pj_iva, i_basmonemp, i_ivamonemp,
                   tipo_no_exenta, causa_exencion, causa_no_sujecion) VALUES
    ('G1', 'E1', 'V', 'FV', 1, 'IVA', '21', 21, 85.50, 17.96, 'S1', NULL, NULL),
    ('G1', 'E1', 'V', 'FV', 1, 'RE', '52', 5.2, 85.50, 4.45, NULL, NULL, NULL),
    ('G1', 'E1', 'V', 'FV', 1, 'IVA', '00', 0, 47.50, 0, NULL, 'E1', NULL),
    ('G1', 'E1', 'V', 'FV', 1, 'IVA', 'NS', 0, 20.00, 0, NULL, NULL, 'RL'),
    ('G1', 'E1', 'V', 'FV', 2, 'IVA', 'CE', 21, 200.00, 42.00, 'S1', NULL, NULL),
    ('G1', 'E1', 'V', 'FV', 3, 'IVA', '21', 21, -10.00, -2.10, 'S1', NULL, NULL);

-- Albarán AV 1 de la factura 1: la línea 1 con un 10 % de descuento de línea y un 5 % de descuento de cabecera
INSERT INTO albaransc VALUES
    ('G1', 'E1', 'V', 'AV', 1, '1', 'V', 'FV', 1, '2026-02-27 00:00:00', 'EUR', 'Tornillos', '2026-02-25 00:00:00', 10, 10, 'IVA', '21',
     100.00, 100.00, 90.00, 90.00, NULL, NULL),
    ('G1', 'E1', 'V', 'AV', 1, '2', 'V', 'FV', 1, '2026-02-27 00:00:00', 'EUR', 'Montaje', '2026-02-27 00:00:00', 1, 50, 'IVA', '00',
     50.00, 50.00, 50.00, 50.00, 6.00, 7.50);

INSERT INTO ggalbdtoc VALUES ('G1', 'E1', 'V', 'AV', 1, 1, 'D', 5, 'N'), ('G1', 'E1', 'V', 'AV', 1, 2, 'R', 2, 'S');

INSERT INTO fac_rectificada VALUES ('G1', 'E1', 'V', 'FV', 3, 'V', 'FV', 1);

-- Datos de ejemplo del sustituto de TBAI_PKG (stubs/tbai_pkg.sql), para el ejemplo y las pruebas.
-- La empresa G1/E1 tiene configuración TicketBAI, certificados y facturas; G1/E2 no tiene nada.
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

INSERT INTO facturac (empgrupo_cod, emp_cod, cfivalibro_cod, factutipo_cod, n_factura, f_factura) VALUES
    ('G1', 'E1', 'V', 'FV', 1, '2026-03-02 00:00:00'),
    ('G1', 'E1', 'V', 'FV', 2, '2026-03-05 00:00:00');

INSERT INTO ia_iv (empgrupo_cod, emp_cod, cfivalibro_cod, factutipo_cod, n_factura, cfivatimpu_cod, cfivatip_cod) VALUES
    ('G1', 'E1', 'V', 'FV', 1, 'IVA', '21'),
    ('G1', 'E1', 'V', 'FV', 1, 'IVA', '00');

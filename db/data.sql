-- Rows the program needs to start. No invoices.

INSERT INTO Empresa (EmpresaId, EmpresaNombre, EmpresaRUC, EmpresaCertificado, EmpresaCertificadoClave)
VALUES (1, 'Empresa Demo S.A.', 210000000012, '.run/cert/empresa1.pfx', 'cfe');

INSERT INTO Sucursal (EmpresaId, SucursalId, SucursalCodDgiSuc, SucursalNombre) VALUES
  (1, 1, 1, 'Casa Central'),
  (1, 2, 2, 'Sucursal Norte');

INSERT INTO Parametro (ParametroCodigo, ParametroValor) VALUES
  ('LOGS', '/tmp/cfe-logs/'),
  ('DGIURL', 'http://127.0.0.1:8091/dgi'),
  ('SINCURL', 'http://127.0.0.1:8092/sync');

INSERT INTO ProgramaAutorizado (ProgramaNombre) VALUES ('WWFacturaElectronica');

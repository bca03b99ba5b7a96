-- Schema of the CFE console (PostgreSQL 15). Loaded into a fresh database.

CREATE TABLE Empresa (
  EmpresaId               bigint NOT NULL PRIMARY KEY,
  EmpresaNombre           varchar,
  EmpresaRUC              bigint,
  EmpresaCertificado      varchar,  -- path of the .pfx certificate file
  EmpresaCertificadoClave varchar   -- its password
);

CREATE TABLE Sucursal (
  EmpresaId         bigint NOT NULL REFERENCES Empresa (EmpresaId),
  SucursalId        smallint NOT NULL,
  SucursalCodDgiSuc smallint,
  SucursalNombre    varchar,
  PRIMARY KEY (EmpresaId, SucursalId)
);

-- Columns after the key follow the order in which cursor BC000129 reads them.
CREATE TABLE FacturaElectronica (
  EmpresaId                      bigint NOT NULL REFERENCES Empresa (EmpresaId),
  FEFechaAlta                    date NOT NULL,
  FECabId                        bigint NOT NULL,
  FEQRImageName                  varchar,
  FEPDFType                      varchar,
  FEQRImageType                  varchar,
  FEPDFName                      varchar,
  SobreId                        bigint,
  SobreEEId                      bigint,
  FEIDDocTipoCFE                 smallint,
  FEIDDocSerie                   varchar,
  FEIDDocNro                     integer,
  FEIDDocFchEmis                 date,
  FEIDDocTipoTraslado            smallint,
  FEIDDocPeriodoDesde            date,
  FEIDDocPeriodoHasta            date,
  FEIDDocMntBruto                smallint,
  FEIDDocFmaPago                 smallint,
  FEIDDocFchVenc                 date,
  FEIDDocClauVenta               varchar,
  FEIDDocModVenta                smallint,
  FEIDDocViaTransp               smallint,
  FEIDDocInfoAdicionalDoc        varchar,
  FEEMIRUCEmisor                 bigint,
  FEEMIRznSoc                    varchar,
  FEEMINomComercial              varchar,
  FEEMIGiroEmis                  varchar,
  FEEMICorreoEmisor              varchar,
  FEEMIEmiSucursal               varchar,
  FEEMICdgDGISucur               smallint,
  FEEMIDomFiscal                 varchar,
  FEEMICiudad                    varchar,
  FEEMIDepartamento              varchar,
  FEEMIInfoAdicionalEmisor       varchar,
  FERECTipoDocRecep              smallint,
  FERECCodPaisRecep              varchar,
  FERECDocRecep                  varchar,
  FERECRznSocRecep               varchar,
  FERECDirRecep                  varchar,
  FERECCiudadRecep               varchar,
  FERECDeptoRecep                varchar,
  FERECPaisRecep                 varchar,
  FERECCP                        varchar,
  FERECInfoAdicional             varchar,
  FERECLugarDestEnt              varchar,
  FERECCompraId                  varchar,
  FETOTTpoMoneda                 varchar,
  FETOTTpoCambio                 numeric(18,3),
  FETOTMntNoGrv                  numeric(18,2),
  FETOTMntExpoyAsim              numeric(18,2),
  FETOTMntImpuestoPerc           numeric(18,2),
  FETOTMntIVaenSusp              numeric(18,2),
  FETOTMntNetoIvaTasaMin         numeric(18,2),
  FETOTMntNetoIVATasaBasica      numeric(18,2),
  FETOTMntNetoIVAOtra            numeric(18,2),
  FETOTIVATasaMin                numeric(18,2),
  FETOTIVATasaBasica             numeric(18,2),
  FETOTMntIVATasaMin             numeric(18,2),
  FETOTMntIVATasaBasica          numeric(18,2),
  FETOTMntIVAOtra                numeric(18,2),
  FETOTMntTotal                  numeric(18,2),
  FETOTMntTotRetenido            numeric(18,2),
  FETOTMntTotCredFisc            numeric(18,2),
  FETOTCantLinDet                smallint,
  FETOTMontoNF                   numeric(18,2),
  FETOTMntPagar                  numeric(18,2),
  FECabTmstFirma                 timestamp,
  FECabEstadoFactura             varchar,
  FECabAptaResumen               smallint,
  FECabFechaResumen              date,
  FECabSuperaTope                smallint,
  FECAEDnro                      bigint,
  FECAEHnro                      bigint,
  FECAENA                        bigint,
  FECAEFA                        date,
  FECAEFVD                       date,
  FECFRucEmisor                  bigint,
  FECFTipoDocMdte                smallint,
  FECFPais                       varchar,
  FECFDocMdte                    varchar,
  FECFNombreMdte                 varchar,
  FEError                        text,
  FEXMLFirmadoSinSobre           text,
  FEXMLFirmadoSinSobreAdenda     text,
  FENroOrdId                     integer,
  FENroOrdIdEE                   integer,
  FEAdenda                       text,
  FECorreoReceptor               varchar,
  FEHash                         varchar,
  FEQRLink                       varchar,
  FEEstadoEntreEmpresas          varchar,
  FEFacturaEsExterna             smallint,
  FECorreoReceptorPDF            varchar,
  FECorreoReceptorPDFEnviado     smallint,
  FECorreoReceptorMailMensajeID  varchar,
  FEFacturaIdUnico               varchar,
  FEFacturaSincronizada          smallint,
  FEFacturaSincornizadaInstalaci smallint,
  FEFinInterfase                 smallint,
  FEIDUnico                      varchar,
  FERespuestaConfirmada          boolean,
  FECompSolucionado              smallint,
  FEIDDocOriginalTipoCFE         smallint,
  FEIDDocOriginalSerie           varchar,
  FEIDDocOriginalNro             integer,
  FEQRImage                      bytea,
  FEPDF                          bytea,
  PRIMARY KEY (EmpresaId, FEFechaAlta, FECabId)
);

CREATE TABLE Sobre (
  EmpresaId              bigint NOT NULL,
  SobreId                bigint NOT NULL,
  SobreConsultaFechaHora timestamp,
  SobreFechaHora         timestamp,
  SobreXML               text,
  SobreToken             varchar,
  SobreACKSobre          text,
  SobreACKCFE            text,
  SobreEstado            varchar,
  PRIMARY KEY (EmpresaId, SobreId)
);

CREATE TABLE SobreEE (
  EmpresaId        bigint NOT NULL,
  SobreEEId        bigint NOT NULL,
  SobreEEFechaHora timestamp,
  SobreEEXML       text,
  SobreEEACKSobre  text,
  SobreEEACKCFE    text,
  SobreEEEstado    varchar,
  PRIMARY KEY (EmpresaId, SobreEEId)
);

-- Received CFE
CREATE TABLE CFERec (
  EmpresaId        bigint NOT NULL,
  CFERecId         bigint NOT NULL,
  CFERecTipoCFE    smallint,
  CFERecSerie      varchar,
  CFERecNro        bigint,
  CFERecRUCEmisor  bigint,
  CFERecMontoTotal numeric(18,2),
  CFERecEstado     varchar,
  PRIMARY KEY (EmpresaId, CFERecId)
);

CREATE TABLE Parametro (
  ParametroCodigo varchar NOT NULL PRIMARY KEY,
  ParametroValor  varchar
);

-- Programs that may be opened
CREATE TABLE ProgramaAutorizado (
  ProgramaNombre varchar NOT NULL PRIMARY KEY
);

-- Outbox
CREATE TABLE BandejaSalida (
  BandejaSalidaId        bigserial PRIMARY KEY,
  EmpresaId              bigint,
  SobreEEId              bigint,
  BandejaSalidaPara      varchar,
  BandejaSalidaFechaHora timestamp,
  BandejaSalidaEstado    varchar
);

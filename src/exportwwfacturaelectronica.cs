using System;
using GeneXus.Application;
using GeneXus.Procedure;
namespace GeneXus.Programs {
   public class exportwwfacturaelectronica : GXProcedure
   {
      public exportwwfacturaelectronica( IGxContext context )
      {
         this.context = context;
      }

      public void execute( ref long aP0_EmpresaId, ref string aP1_FECabEstadoFactura, ref string aP2_FEEmiRznSoc, ref string aP3_FEEstadoEntreEmpresas, ref string aP4_FEFacturaIDUnico, ref DateTime aP5_FEFechaAltaFin, ref DateTime aP6_FEFechaAltaIni, ref int aP7_FEIDDocNro, ref string aP8_FEIDDocSerie, ref short aP9_FEIDDocTipoCFE, ref string aP10_FERECDOCRECEP, ref string aP11_FERecRznSocRecep, ref short aP12_SucursalCodDgiSuc, ref long aP13_FECabIdFiltro, ref string aP14_SoloConError, ref short aP15_FERespuestaConfirmada, ref bool aP16_ComprobantesExternos, out string aP17_ExcelFilename, out string aP18_ErrorMessage )
      {
         throw new NotImplementedException("exportwwfacturaelectronica: issue 6 (Excel export)");
      }
   }

}

using System;
using GeneXus.Application;
using GeneXus.XML;
namespace GeneXus.Programs {
   public class SdtWSExisteFactura : GxUserType
   {
      public SdtWSExisteFactura( IGxContext context ) : base(context)
      {
      }

      public void execute( long aP0_EmpresaId, DateTime aP1_FEFechaAlta, string aP2_FEFacturaIdUnico, ref string aP3_ErrorMsg, ref bool aP4_Existe )
      {
         throw new NotImplementedException("SdtWSExisteFactura: issue 7 (synchronisation)");
      }
   }

}

/*
 * Holds one company id as a typed GeneXus value built on the shared context.
 */
using System;
using GeneXus.Application;
using GeneXus.XML;
namespace GeneXus.Programs {
   public class SdtContext : GxUserType
   {
      public SdtContext( IGxContext context ) : base(context)
      {
      }

      public long gxTpr_Empresaid { get; set; }
   }

}

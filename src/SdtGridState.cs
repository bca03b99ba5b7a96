/*
 * Holds a grid's current page number and a list of filter values kept as strings. The filter list
 * is created with the object and has only a getter, so callers fill it but never replace it.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.XML;
namespace GeneXus.Programs {
   public class SdtGridState : GxUserType
   {
      public SdtGridState( IGxContext context ) : base(context)
      {
      }

      public short gxTpr_Currentpage { get; set; }

      public GXBaseCollection<SdtGridState_FilterValue> gxTpr_Filtervalues { get; } = new GXBaseCollection<SdtGridState_FilterValue>();
   }

   public class SdtGridState_FilterValue : GxUserType
   {
      public SdtGridState_FilterValue( IGxContext context ) : base(context)
      {
      }

      public string gxTpr_Value { get; set; } = "";
   }

}

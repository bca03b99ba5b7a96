/*
 * Holds a caller object, a caller URL and a transaction name as strings that start empty, plus one
 * boolean caller-on-delete flag.
 */
using System;
using GeneXus.Application;
using GeneXus.XML;
namespace GeneXus.Programs {
   public class SdtTransactionContext : GxUserType
   {
      public SdtTransactionContext( IGxContext context ) : base(context)
      {
      }

      public string gxTpr_Callerobject { get; set; } = "";

      public bool gxTpr_Callerondelete { get; set; }

      public string gxTpr_Callerurl { get; set; } = "";

      public string gxTpr_Transactionname { get; set; } = "";
   }

}

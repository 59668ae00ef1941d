/*
 * Forwards the same three values to acriptne, which it loads by name through the class loader
 * while sharing this procedure's context. It then reads back whatever acriptne wrote. Callers use
 * execute for a synchronous run or executeSubmit to queue executePrivate on the thread pool. Both
 * paths set the fields and call initialize first. executePrivate ends with cleanup, which, unlike
 * acriptne's, does not call exitApplication.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Programs;
using GeneXus.Utils;
using System.Threading;
namespace GeneXus.Programs
{
   public class pcriptne : GXProcedure
   {
      public pcriptne( )
      {
         context = new GeneXus.Application.GxContext(  );
         DataStoreUtil.LoadDataStores(context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true ;
      }

      /// <summary>
      /// Used when a caller supplies its context; the Default data store is looked up from that
      /// context.
      /// </summary>
      public pcriptne( IGxContext context )
      {
         this.context = context ;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      public void execute( ref string aP0_Senha ,
                           ref string aP1_Key ,
                           ref short aP2_EncrypDecryp )
      {
         this.AV2Senha = aP0_Senha;
         this.AV3Key = aP1_Key;
         this.AV4EncrypD = aP2_EncrypDecryp;
         initialize();
         executePrivate();
         aP0_Senha=this.AV2Senha;
         aP1_Key=this.AV3Key;
         aP2_EncrypDecryp=this.AV4EncrypD;
      }

      public void executeSubmit( ref string aP0_Senha ,
                                 ref string aP1_Key ,
                                 ref short aP2_EncrypDecryp )
      {
         pcriptne objpcriptne;
         objpcriptne = new pcriptne();
         objpcriptne.AV2Senha = aP0_Senha;
         objpcriptne.AV3Key = aP1_Key;
         objpcriptne.AV4EncrypD = aP2_EncrypDecryp;
         objpcriptne.initialize();
         ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(objpcriptne.executePrivateCatch));
         aP0_Senha=objpcriptne.AV2Senha;
         aP1_Key=objpcriptne.AV3Key;
         aP2_EncrypDecryp=objpcriptne.AV4EncrypD;
      }

      /// <summary>
      /// Runs executePrivate for the thread-pool worker, logging any exception under the shown
      /// source name before rethrowing it.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("Itl2006", e);
            throw e;
         }
      }

      private void executePrivate( )
      {
         // The array is handed to acriptne's execute; its slots are read back below as the results
         // of the three ref parameters.
         this.args = new Object[] {AV2Senha,AV3Key,AV4EncrypD} ;
         // Passing context as the only constructor argument selects acriptne's IGxContext
         // constructor. That instance therefore runs with IsMain false and closes this context's
         // connections in its own cleanup.
         GeneXus.Metadata.ClassLoader.Execute("acriptne","GeneXus.Programs.acriptne", new Object[] {context}, "execute", args);
         // Results are taken only when args is non-null and still holds three values; otherwise
         // the original inputs stay in the fields.
         if ( (args != null) && (args.Length == 3) )
         {
            AV2Senha = (string)args[0];
            AV3Key = (string)args[1];
            AV4EncrypD = (short)args[2];
         }
         cleanup();
      }

      protected void cleanup( )
      {
         this.aP0_Senha=AV2Senha;
         this.aP1_Key=AV3Key;
         this.aP2_EncrypDecryp=AV4EncrypD;
         CloseOpenCursors();
         // A context created by this instance's parameterless constructor is left open here; only
         // a caller's context is closed.
         if ( ! IsMain )
         {
            context.CloseConnections() ;
         }
      }

      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         context.Gx_err = 0;
      }

      private short AV4EncrypD ;
      private string AV2Senha ;
      private string AV3Key ;
      private GeneXus.Data.IGxDataStore dsDefault ;
      private object[] args ;
      string aP0_Senha ;
      string aP1_Key ;
      short aP2_EncrypDecryp ;
   }
}

/*
 * Encrypts or decrypts a string with a key and hands the result back through the same ref
 * parameter. Both execute and executeSubmit load the three inputs into fields and call initialize
 * to reset the context error code. They then run executePrivate, which transforms the text and
 * ends in cleanup. executeSubmit runs that last step on a thread-pool worker, not on the caller's
 * thread.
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
   public class acriptne : GXProcedure
   {
      public acriptne( )
      {
         context = new GeneXus.Application.GxContext(  );
         DataStoreUtil.LoadDataStores(context);
         IsMain = true ;
      }

      /// <summary>
      /// Used when a caller supplies its own context; IsMain false makes cleanup close that
      /// context's connections.
      /// </summary>
      public acriptne( IGxContext context )
      {
         this.context = context ;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( ref string aP0_Senha ,
                           ref string aP1_Key ,
                           ref short aP2_EncrypDecryp )
      {
         this.AV9Senha = aP0_Senha;
         this.AV8Key = aP1_Key;
         this.AV10Encryp = aP2_EncrypDecryp;
         initialize();
         executePrivate();
         aP0_Senha=this.AV9Senha;
         aP1_Key=this.AV8Key;
         aP2_EncrypDecryp=this.AV10Encryp;
      }

      public void executeSubmit( ref string aP0_Senha ,
                                 ref string aP1_Key ,
                                 ref short aP2_EncrypDecryp )
      {
         acriptne objacriptne;
         objacriptne = new acriptne();
         objacriptne.AV9Senha = aP0_Senha;
         objacriptne.AV8Key = aP1_Key;
         objacriptne.AV10Encryp = aP2_EncrypDecryp;
         objacriptne.initialize();
         ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(objacriptne.executePrivateCatch));
         aP0_Senha=objacriptne.AV9Senha;
         aP1_Key=objacriptne.AV8Key;
         aP2_EncrypDecryp=objacriptne.AV10Encryp;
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
         // RTrim makes a key of only spaces count as empty, so both "" and "   " are replaced by
         // the key from Crypto.GetEncryptionKey.
         if ( StringUtil.StrCmp("", StringUtil.RTrim( AV8Key))==0 )
         {
            AV8Key = GeneXus.Encryption.Crypto.GetEncryptionKey( );
         }
         // Only the value 1 encrypts; any other flag, such as 0 or 2, decrypts.
         if ( AV10Encryp == 1 )
         {
            AV9Senha = GeneXus.Encryption.Crypto.Encrypt64( AV9Senha, AV8Key) ;
         }
         else
         {
            AV9Senha = GeneXus.Encryption.Crypto.Decrypt64( AV9Senha, AV8Key) ;
         }
         cleanup();
      }

      protected void cleanup( )
      {
         // Copies the results into the aP fields; execute separately writes the ref parameters
         // from the AV fields after executePrivate returns.
         this.aP0_Senha=AV9Senha;
         this.aP1_Key=AV8Key;
         this.aP2_EncrypDecryp=AV10Encryp;
         CloseOpenCursors();
         // Connections are closed only for a context supplied by a caller, not for one this
         // instance created itself.
         if ( ! IsMain )
         {
            context.CloseConnections() ;
         }
         exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         context.Gx_err = 0;
      }

      private short AV10Encryp ;
      private string AV9Senha ;
      private string AV8Key ;
      string aP0_Senha ;
      string aP1_Key ;
      short aP2_EncrypDecryp ;
   }
}

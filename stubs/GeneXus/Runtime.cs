// Stand-in for the GeneXus runtime: the members that the generated procedures acriptne and
// pcriptne call, and nothing more. It is not the maker's runtime.
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;

namespace GeneXus.Data
{
    public interface IGxDataStore
    {
        string Name { get; }
    }
}

namespace GeneXus.Application
{
    using GeneXus.Data;

    public interface IGxContext
    {
        short Gx_err { get; set; }
        IGxDataStore GetDataStore(string name);
        void CloseConnections();
    }

    /// <summary>
    /// Procedure context. These procedures use no database, so a data store is only a name.
    /// </summary>
    public class GxContext : IGxContext
    {
        private class DataStore : IGxDataStore
        {
            public string Name { get; set; }
        }

        public short Gx_err { get; set; }

        public IGxDataStore GetDataStore(string name)
        {
            return new DataStore { Name = name };
        }

        public void CloseConnections()
        {
        }
    }
}

namespace GeneXus.Data.NTier
{
    using GeneXus.Application;

    public static class DataStoreUtil
    {
        public static void LoadDataStores(IGxContext context)
        {
        }
    }
}

namespace GeneXus.Procedure
{
    using GeneXus.Application;

    public class GXProcedure
    {
        protected IGxContext context;
        protected bool IsMain;

        public virtual void initialize()
        {
        }

        /// <summary>
        /// The procedures run inside the label program, so ending a main procedure must not end
        /// the process.
        /// </summary>
        protected void exitApplication()
        {
        }
    }
}

namespace GeneXus.Utils
{
    public static class StringUtil
    {
        public static int StrCmp(string a, string b)
        {
            return string.CompareOrdinal(a ?? "", b ?? "");
        }

        public static string RTrim(string s)
        {
            return (s ?? "").TrimEnd(' ');
        }
    }

    public static class GXUtil
    {
        public static void SaveToEventLog(string source, Exception e)
        {
            Trace.TraceError(source + ": " + e);
        }
    }
}

namespace GeneXus.Encryption
{
    /// <summary>
    /// Symmetric encryption of a text with a key text: AES in CBC mode, the key being the MD5 hash
    /// of the key text, and the result written as base64.
    /// </summary>
    public static class Crypto
    {
        private const string ChavePadrao = "A2B9C4D1E7F30856A1B2C3D4E5F60718";

        public static string GetEncryptionKey()
        {
            return ChavePadrao;
        }

        private static SymmetricAlgorithm Algoritmo(string key)
        {
            Aes aes = Aes.Create();
            using (MD5 md5 = MD5.Create())
                aes.Key = md5.ComputeHash(Encoding.UTF8.GetBytes(key ?? ""));
            aes.IV = new byte[16];
            return aes;
        }

        public static string Encrypt64(string value, string key)
        {
            using (SymmetricAlgorithm alg = Algoritmo(key))
            using (ICryptoTransform t = alg.CreateEncryptor())
            {
                byte[] dados = Encoding.UTF8.GetBytes(value ?? "");
                return Convert.ToBase64String(t.TransformFinalBlock(dados, 0, dados.Length));
            }
        }

        /// <summary>
        /// Gives "" when the text is not base64 or was not encrypted with this key.
        /// </summary>
        public static string Decrypt64(string value, string key)
        {
            try
            {
                using (SymmetricAlgorithm alg = Algoritmo(key))
                using (ICryptoTransform t = alg.CreateDecryptor())
                {
                    byte[] dados = Convert.FromBase64String((value ?? "").Trim());
                    return Encoding.UTF8.GetString(t.TransformFinalBlock(dados, 0, dados.Length));
                }
            }
            catch (FormatException)
            {
                return "";
            }
            catch (CryptographicException)
            {
                return "";
            }
        }
    }
}

namespace GeneXus.Metadata
{
    public static class ClassLoader
    {
        /// <summary>
        /// Creates className with constructorArgs and calls method with args; ref and out values
        /// are written back into args. The class is looked up in the assembly of that name, or
        /// among the loaded assemblies when none has it.
        /// </summary>
        public static void Execute(string assembly, string className, object[] constructorArgs, string method, object[] args)
        {
            Type tipo = null;
            try
            {
                tipo = Assembly.Load(assembly).GetType(className);
            }
            catch (System.IO.IOException)
            {
            }
            if (tipo == null)
                tipo = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(className)).FirstOrDefault(t => t != null);
            if (tipo == null)
                throw new TypeLoadException(className);
            object objeto = Activator.CreateInstance(tipo, constructorArgs);
            tipo.GetMethod(method).Invoke(objeto, args);
        }
    }
}

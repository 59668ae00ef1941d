using GeneXus.Programs;
using Xunit;

namespace EtiquetasTests
{
    public class BibliotecasTests
    {
        private static string Cripto(string texto, string chave, short encriptar)
        {
            new pcriptne().execute(ref texto, ref chave, ref encriptar);
            return texto;
        }

        [Fact]
        public void ProcedimentosCriptografamEDescriptografamComChaveOuPadrao()
        {
            string cifrado = Cripto("1.3", "Chave de teste", 1);
            Assert.NotEqual("1.3", cifrado);
            Assert.Equal("1.3", Cripto(cifrado, "Chave de teste", 0));
            Assert.NotEqual("1.3", Cripto(cifrado, "Outra chave", 0));
            Assert.Equal(Cripto("1.3", GeneXus.Encryption.Crypto.GetEncryptionKey(), 1), Cripto("1.3", "  ", 1));
            Assert.Equal("1.3", Cripto(Cripto("1.3", "", 1), "", 0));
        }
    }
}

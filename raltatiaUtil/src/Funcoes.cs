/*
 * Groups small utilities: a routine that deletes accented lowercase letters, 'ç' and spaces from
 * text, a lookup that classifies a .NET Type as numeric and attaches a display mask, and an Email
 * class that sends one HTML message over SMTP. TipoDados is only the record that
 * RetornaTipoNumerico fills in. EnviaEmail decrypts the stored password with a TripleDES Crypt
 * keyed from application settings before sending, so senha must hold text produced by
 * Crypt.Encrypt with that same key and provider.
 */
using System;
using System.Configuration;
using System.Net.Mail;
using System.Net;

namespace raltatia.Util
{
    public class Funcoes
    {
        //Serve para remover todos os acentos
        public static String RemoveCaracteres(String txt)
        {
            // Each character is deleted, not swapped for its base letter, and only lowercase forms
            // are listed: "São João" becomes "SoJoo", while "Á" stays. A null txt throws on the
            // first Replace.
            txt = txt.Replace("á", "");
            txt = txt.Replace("é", "");
            txt = txt.Replace("í", "");
            txt = txt.Replace("ó", "");
            txt = txt.Replace("ú", "");

            txt = txt.Replace("à", "");
            txt = txt.Replace("è", "");
            txt = txt.Replace("ì", "");
            txt = txt.Replace("ò", "");
            txt = txt.Replace("ù", "");

            txt = txt.Replace("ã", "");
            txt = txt.Replace("õ", "");

            txt = txt.Replace("â", "");
            txt = txt.Replace("ê", "");
            txt = txt.Replace("î", "");
            txt = txt.Replace("ô", "");
            txt = txt.Replace("û", "");

            txt = txt.Replace("ä", "");
            txt = txt.Replace("ë", "");
            txt = txt.Replace("ï", "");
            txt = txt.Replace("ö", "");
            txt = txt.Replace("ü", "");

            // Spaces are removed as well, so separate words run together.
            txt = txt.Replace(" ", "");
            txt = txt.Replace("ç", "");

            return txt;
        }

        /// <summary>
        /// Compares against the exact Type, so nullable forms such as int? and a null argument fall
        /// through to the last branch as non-numeric.
        /// </summary>
        public TipoDados RetornaTipoNumerico(Type tipo)
        {
            TipoDados retorno = new TipoDados();

            if (tipo == typeof(Byte))
            {
                retorno.tipo = tipo;
                // Byte gets mask "0", Double and Decimal get "999,999.00", and every other numeric
                // type gets an empty mask.
                retorno.mascara = "0";
                retorno.eh_numerico = true;
            }
            else if (tipo == typeof(SByte))
            {
                retorno.tipo = tipo;
                retorno.mascara = "";
                retorno.eh_numerico = true;
            }
            else if (tipo == typeof(Int16))
            {
                retorno.tipo = tipo;
                retorno.mascara = "";
                retorno.eh_numerico = true;
            }
            else if (tipo == typeof(UInt16))
            {
                retorno.tipo = tipo;
                retorno.mascara = "";
                retorno.eh_numerico = true;
            }
            else if (tipo == typeof(Int32))
            {
                retorno.tipo = tipo;
                retorno.mascara = "";
                retorno.eh_numerico = true;
            }
            else if (tipo == typeof(UInt32))
            {
                retorno.tipo = tipo;
                retorno.mascara = "";
                retorno.eh_numerico = true;
            }
            else if (tipo == typeof(Int64))
            {
                retorno.tipo = tipo;
                retorno.mascara = "";
                retorno.eh_numerico = true;
            }
            else if (tipo == typeof(UInt64))
            {
                retorno.tipo = tipo;
                retorno.mascara = "";
                retorno.eh_numerico = true;
            }
            else if (tipo == typeof(Single))
            {
                retorno.tipo = tipo;
                retorno.mascara = "";
                retorno.eh_numerico = true;
            }
            else if (tipo == typeof(Double))
            {
                retorno.tipo = tipo;
                retorno.mascara = "999,999.00";
                retorno.eh_numerico = true;
            }
            else if (tipo == typeof(Decimal))
            {
                retorno.tipo = tipo;
                retorno.mascara = "999,999.00";
                retorno.eh_numerico = true;
            }
            else
            {
                // The Type is still returned for non-numeric input so callers can inspect it.
                retorno.tipo = tipo;
                retorno.mascara = "";
                retorno.eh_numerico = false;
            }

            return retorno;
        }
    }

    /// <summary>
    /// Plain result record; mascara is empty whenever no format applies.
    /// </summary>
    public class TipoDados
    {
        public Type tipo { get; set; }
        public bool eh_numerico { get; set; }
        public String mascara { get; set; }
    }

    public class Email
    {
        public string smtp { get; set; }
        public int porta  { get; set; }
        public string usuario { get; set; }
        /// <summary>
        /// Holds ciphertext from Crypt.Encrypt, not the plain password; EnviaEmail decrypts it just
        /// before building the credential.
        /// </summary>
        public string senha { get; set; }

        public string remetente { get; set; }
        public string destinatario { get; set; }

        public string titulo { get; set; }
        public string texto { get; set; }

        public Email()
        {
        }

        /// <summary>
        /// Fills every field in one call; the parameterless constructor leaves them null or zero to
        /// be set property by property.
        /// </summary>
        public Email(string smtp_, int porta_, string usuario_, string senha_, string remetente_, string destinatario_, string titulo_, string texto_)
        {
            this.smtp = smtp_;
            this.porta = porta_;
            this.usuario = usuario_;
            this.senha = senha_;

            this.remetente = remetente_;
            this.destinatario = destinatario_;

            this.titulo = titulo_;
            this.texto = texto_;        
        }

        public void EnviaEmail()
        {
            try
            {
                // The provider here must be the one used when senha was encrypted, otherwise
                // decryption fails or yields other text.
                Crypt oCrypto = new Crypt(CryptProvider.TripleDES);
                //A chave da senha vem da configuração do programa (appSettings "ChaveEmail")
                oCrypto.Key = ConfigurationManager.AppSettings["ChaveEmail"];

                // Message and client are both disposed once Send returns or throws.
                using (System.Net.Mail.MailMessage email = new MailMessage(this.remetente, this.destinatario, this.titulo, this.texto))
                {
                    email.IsBodyHtml = true;

                    // When Decrypt fails it returns null, and that null becomes the credential's
                    // password.
                    NetworkCredential credenciais = new NetworkCredential(this.usuario, oCrypto.Decrypt(this.senha));

                    //Smtp Client para o Envio dos email
                    using (SmtpClient oSmtpClient = new SmtpClient(this.smtp, this.porta))
                    {
                        // SSL is always on and the process's default credentials are turned off,
                        // so the server sees only the decrypted login.
                        oSmtpClient.EnableSsl = true;
                        oSmtpClient.UseDefaultCredentials = false;
                        oSmtpClient.Credentials = credenciais;

                        oSmtpClient.Send(email);
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure, including a missing ChaveEmail setting (a null Key throws in
                // GetKey) or bad Base64 in senha, is rethrown as SmtpException carrying only the
                // original message, not the original exception.
                throw new System.Net.Mail.SmtpException("Não foi possível enviar o E-mail! Contactar o suporte." + Environment.NewLine + "Texto original do erro: " + e.Message);
            }
        }
    }
}

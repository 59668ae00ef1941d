using System;

namespace EtiquetasFENBEDORFornecedor.Logica.CLASSES
{
    public class TrataCasasDecimais
    {
        /// <summary>
        /// Cuts valor to casas decimal places without rounding: 33.339 with 2 places gives 33.33.
        /// </summary>
        public decimal truncar_valor(decimal valor, int casas)
        {
            decimal fator = (decimal)Math.Pow(10, casas);
            return Math.Truncate(valor * fator) / fator;
        }
    }
}

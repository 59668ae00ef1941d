// Stand-in for System.Management (WMI) under Mono, whose own assembly throws
// NotImplementedException. Only "SELECT * FROM Win32_Printer" is answered: one object per CUPS
// queue of this machine (from "lpstat -p"), with Name and WorkOffline (true for a disabled queue).
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;

namespace System.Management
{
    public class ManagementObject
    {
        private readonly Dictionary<string, object> propriedades = new Dictionary<string, object>();

        /// <summary>
        /// A property that was never set throws KeyNotFoundException in this stub, while
        /// System.Management throws ManagementException; the setter is also internal here, whereas
        /// it is public there.
        /// </summary>
        public object this[string propertyName]
        {
            get { return propriedades[propertyName]; }
            internal set { propriedades[propertyName] = value; }
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> objetos;

        internal ManagementObjectCollection(List<ManagementObject> objetos)
        {
            this.objetos = objetos;
        }

        public IEnumerator GetEnumerator()
        {
            return objetos.GetEnumerator();
        }
    }

    public class ManagementObjectSearcher
    {
        private readonly string consulta;

        public ManagementObjectSearcher(string queryString)
        {
            consulta = queryString;
        }

        public ManagementObjectCollection Get()
        {
            string q = consulta.Trim().ToUpperInvariant();
            if (!q.StartsWith("SELECT") || !q.EndsWith("FROM WIN32_PRINTER"))
                throw new ManagementException("Not supported by this stand-in: " + consulta);

            List<ManagementObject> impressoras = new List<ManagementObject>();
            foreach (string linha in Lpstat())
            {
                // "printer NAME is idle.  enabled since ..." or "printer NAME disabled since ..."
                string[] partes = linha.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (partes.Length < 3 || partes[0] != "printer")
                    continue;
                ManagementObject impressora = new ManagementObject();
                impressora["Name"] = partes[1];
                impressora["WorkOffline"] = partes[2] == "disabled";
                impressoras.Add(impressora);
            }
            return new ManagementObjectCollection(impressoras);
        }

        private static string[] Lpstat()
        {
            ProcessStartInfo info = new ProcessStartInfo("lpstat", "-p");
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            info.EnvironmentVariables["LC_ALL"] = "C";
            using (Process p = Process.Start(info))
            {
                string saida = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return saida.Split('\n');
            }
        }
    }

    public class ManagementException : Exception
    {
        public ManagementException(string message) : base(message)
        {
        }
    }
}

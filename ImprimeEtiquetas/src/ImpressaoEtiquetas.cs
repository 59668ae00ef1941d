/*
 * Prints raw: SendFileToPrinter reads the whole file, copies it to unmanaged memory and gives it
 * to the spooler as one document of one page with data type RAW, so the printer receives the
 * command bytes unchanged. The ANSI entry points marshal the printer name and document name as
 * ANSI strings. Calls follow the spooler's order: OpenPrinter, StartDocPrinter, StartPagePrinter,
 * WritePrinter, EndPagePrinter, EndDocPrinter, ClosePrinter.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace ImprimeEtiquetas
{
    /// <summary>
    /// Sends label command files to a printer as they are, through the Windows spooler.
    /// </summary>
    public class ImpressaoEtiquetas
    {
        /// <summary>
        /// The fields follow the layout of DOC_INFO_1A; pOutputFile is left null, so the job goes
        /// to the printer itself and not to a file.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private class DOCINFOA
        {
            [MarshalAs(UnmanagedType.LPStr)] public string pDocName;
            [MarshalAs(UnmanagedType.LPStr)] public string pOutputFile;
            [MarshalAs(UnmanagedType.LPStr)] public string pDataType;
        }

        [DllImport("winspool.drv", EntryPoint = "OpenPrinterA", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern bool OpenPrinter([MarshalAs(UnmanagedType.LPStr)] string szPrinter, out IntPtr hPrinter, IntPtr pd);

        [DllImport("winspool.drv", EntryPoint = "ClosePrinter", SetLastError = true)]
        private static extern bool ClosePrinter(IntPtr hPrinter);

        [DllImport("winspool.drv", EntryPoint = "StartDocPrinterA", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern bool StartDocPrinter(IntPtr hPrinter, int level, [In, MarshalAs(UnmanagedType.LPStruct)] DOCINFOA di);

        [DllImport("winspool.drv", EntryPoint = "EndDocPrinter", SetLastError = true)]
        private static extern bool EndDocPrinter(IntPtr hPrinter);

        [DllImport("winspool.drv", EntryPoint = "StartPagePrinter", SetLastError = true)]
        private static extern bool StartPagePrinter(IntPtr hPrinter);

        [DllImport("winspool.drv", EntryPoint = "EndPagePrinter", SetLastError = true)]
        private static extern bool EndPagePrinter(IntPtr hPrinter);

        [DllImport("winspool.drv", EntryPoint = "WritePrinter", SetLastError = true)]
        private static extern bool WritePrinter(IntPtr hPrinter, IntPtr pBytes, int dwCount, out int dwWritten);

        /// <summary>
        /// Sends the bytes of fileName, unchanged ("RAW"), to the printer printerName. Returns
        /// whether the spooler took the whole document.
        /// </summary>
        public static bool SendFileToPrinter(string printerName, string fileName)
        {
            // The file is read before the printer is opened, so a missing file throws before any
            // handle exists.
            byte[] bytes = File.ReadAllBytes(fileName);
            IntPtr hPrinter;
            bool sucesso = false;

            // A failed open returns false without throwing; the Windows error code can still be
            // read with Marshal.GetLastWin32Error.
            if (!OpenPrinter(printerName, out hPrinter, IntPtr.Zero))
                return false;

            IntPtr pBytes = Marshal.AllocCoTaskMem(bytes.Length);
            try
            {
                Marshal.Copy(bytes, 0, pBytes, bytes.Length);
                DOCINFOA di = new DOCINFOA();
                di.pDocName = Path.GetFileName(fileName);
                di.pDataType = "RAW";
                if (StartDocPrinter(hPrinter, 1, di))
                {
                    if (StartPagePrinter(hPrinter))
                    {
                        int escritos;
                        // Counts as success only if the call succeeds and writes every byte; a
                        // partial write gives false.
                        sucesso = WritePrinter(hPrinter, pBytes, bytes.Length, out escritos) && escritos == bytes.Length;
                        // EndPagePrinter runs even after a failed write, so the page and document
                        // are closed in order.
                        EndPagePrinter(hPrinter);
                    }
                    // EndDocPrinter is called before the && check, so it always runs; sucesso
                    // stays false when StartPagePrinter failed.
                    sucesso = EndDocPrinter(hPrinter) && sucesso;
                }
            }
            finally
            {
                // The finally block frees the buffer and closes the handle even when a call
                // throws.
                Marshal.FreeCoTaskMem(pBytes);
                ClosePrinter(hPrinter);
            }
            return sucesso;
        }
    }
}

using System;
using System.Runtime.InteropServices;
using System.Text;

namespace ScanndyDownload
{
    /// <summary>
    /// Transfer flags and the functions of scanndy.dll
    /// </summary>
    internal static class Scanndy
    {
        // a data transfer runs
        public static bool transferRunning;
        // the running data transfer is to stop
        public static bool stopTransfer;
        // state of the erase check box before the automatic download forced it on
        public static bool eraseDlBeforeAutoDl;

        // converts a number string of the C runtime
        [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe int atoi(sbyte* str);

        // stops the library and closes the port
        [DllImport("scanndy.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void exitSCANNDYDll();

        // opens the COM port at the baud rate; 0 on success, else an error code
        [DllImport("scanndy.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int initSCANNDYDll(int port, int bps);

        // 1 while the library runs and a scanner answers, else 0
        [DllImport("scanndy.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int statusSCANNDY();

        // switches the debug log of the library on (1) or off (0)
        [DllImport("scanndy.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void debugSCANNDYDll(int on);

        // number of datasets in a memory bank; negative when no scanner answers
        [DllImport("scanndy.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int countSCANNDY(int bank);

        // text and number of dataset index (from 0) of a memory bank; 0 on success, else an error code
        [DllImport("scanndy.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int readSCANNDY(int bank, int index, StringBuilder text, int size, out uint number);

        // erases the datasets of a memory bank; 0 on success, else an error code
        [DllImport("scanndy.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int eraseSCANNDY(int bank);

        // writes one dataset behind the others of a memory bank; 0 on success, else an error code
        [DllImport("scanndy.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int writeSCANNDY(int bank, string text);

        // sends a configuration file to the scanner; 0 on success, else an error code
        [DllImport("scanndy.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int configSCANNDY(string file);

        // sends a firmware file to the scanner, which restarts with it; 0 on success, else an error code
        [DllImport("scanndy.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int firmwareSCANNDY(string file);
    }
}

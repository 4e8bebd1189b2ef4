/*
 * P/Invoke declarations for two native libraries; each call passes a UTF-16 string and a
 * StringBuilder for native code to fill.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace DorraTra
{
    internal static class NativeMethods
    {

        /// <summary>
        /// Native code writes into a buffer sized by the StringBuilder's capacity, so callers
        /// should give it a capacity of at least bufferLen characters.
        /// </summary>
        [DllImport("garvizacalc.dll", EntryPoint = "Calculate", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, SetLastError = false)]
        internal static extern Int32 Calculate(string a_szExpr,  StringBuilder strOut, Int32 bufferLen);

        /// <summary>
        /// Same cdecl, Unicode signature as Calculate, but bound to a different library.
        /// </summary>
        [DllImport("garvizadb.dll", EntryPoint = "Mask", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, SetLastError = false)]
        internal static extern Int32 Mask(string a_szExpr, StringBuilder strOut, Int32 bufferLen);

        [DllImport("garvizadb.dll", EntryPoint = "UnMask", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, SetLastError = false)]
        internal static extern Int32 UnMask(string a_szExpr, StringBuilder strOut, Int32 bufferLen);


    }
}

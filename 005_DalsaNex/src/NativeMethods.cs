/*
 * Declares P/Invoke entry points into two native libraries. Each call passes a UTF-16 input string
 * and a caller-allocated StringBuilder with its length for the output, and returns an Int32.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace DalsaNex
{
    internal static class NativeMethods
    {
        /// <summary>
        /// The native side writes into the StringBuilder's buffer, so bufferLen should not exceed
        /// that builder's capacity.
        /// </summary>
        [DllImport("prosperocalc.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        internal static extern Int32 Calculate(String a_szExpr, StringBuilder strOut, Int32 bufferLen);

        [DllImport("prosperodb.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        internal static extern Int32 Mask(String a_szExpr, StringBuilder strOut, Int32 bufferLen);

        [DllImport("prosperodb.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        internal static extern Int32 UnMask(String a_szExpr, StringBuilder strOut, Int32 bufferLen);
    }
}

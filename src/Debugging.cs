/*
 * Turns the thread's last Win32 error code into readable text from the system message table and
 * frames it with the caller's function name.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;



namespace MeldeVex
{
    sealed class Debugging
    {
        internal const short FORMAT_MESSAGE_FROM_SYSTEM = 0x00001000;

        [DllImport("kernel32.dll", SetLastError = true,
        CharSet = CharSet.Auto, EntryPoint = "FormatMessage")]

        internal static extern int FormatMessage(int dwFlags, ref long lpSource,
        int dwMessageId, int dwLanguageId, String lpBuffer,
        int nSize, int Arguments);

        internal String ResultOfAPICall(String functionName)
        {
            int bytesReturned;
            int lastErrorCode;
            String msgBuffer;

            // The buffer holds 129 null characters, and FormatMessage is allowed only 128 of them,
            // which leaves room for the terminator.
            msgBuffer = new string(Convert.ToChar(0), 0X81);
            // This is read first, before any other call can overwrite the error code left by the
            // failing P/Invoke.
            lastErrorCode = Marshal.GetLastWin32Error();
            long lpSource = 0;


            bytesReturned = FormatMessage(FORMAT_MESSAGE_FROM_SYSTEM,
            ref lpSource, lastErrorCode, 0, msgBuffer, 0X80, 0);

            if (bytesReturned > 2)
            {
                // Keeps the message without the trailing line break that system messages end with
                // and without the null padding after it.
                msgBuffer = msgBuffer.Substring(0, bytesReturned - 2);
            }

            // For example, functionName "OpenPort" gives "\r\nOpenPort\r\nResult = " followed by
            // the message and a final "\r\n".
            msgBuffer = "\r\n" + functionName + "\r\n" + "Result = " +
            msgBuffer +
            "\r\n";

            return msgBuffer;

        }
    }
}

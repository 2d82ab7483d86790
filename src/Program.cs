/*
 * Connects through the native ClipXApi library, writes four characters to one index and subindex,
 * reads them back into a ten-character buffer, prints the result or a failure message, then
 * disconnects.
 */
using System;
using System.Runtime.InteropServices;

namespace ClipX_CSharp_Example
{
    class Program
    {

        [DllImport("ClipXApi.dll")]
        public static extern int ClipX_Connect(string IP);

        [DllImport("ClipXApi.dll")]
        public static extern int ClipX_Disconnect(int Handle);

        [DllImport("ClipXApi.dll")]
        public static extern int ClipX_SDORead(int Handle, int idx, int subidx, [Out] char[] val, int size);

        [DllImport("ClipXApi.dll")]
        public static extern int ClipX_SDOWrite(int Handle, int idx, int subidx, [In] char[] val);

        static void Main(string[] args)
        {
            // The first argument, when given, is the address to connect to; otherwise a fixed
            // address is used.
            int handle = ClipX_Connect(args.Length > 0 ? args[0] : "172.21.104.66");

            char[] value = new char[4] { '1', '0', '0', '0' };
            char[] output = new char[10];
            // Write precedes read so the read returns the value just written; return codes of other
            // calls are ignored.
            ClipX_SDOWrite(handle, 0x4428, 8, value);
            int code =
                ClipX_SDORead(handle, 0x4428, 8, output, 10);
            // Any nonzero code counts as failure and replaces the buffer with a message.
            if (code != 0)
                output = "Read failed".ToCharArray();

            Console.WriteLine(output);

            ClipX_Disconnect(handle);

            // Waits for Enter before exiting.
            Console.ReadLine();
        }

    }
}

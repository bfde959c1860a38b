// The printer as a program: `dotnet run --project stubs/Printer [--port 9100] [--out FILE]`; prints what it receives as text (code page 857).
using System;
using System.Text;
using System.Threading;

namespace Printer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 9100;
            string output = "printer-output.bin";
            for (int i = 0; i + 1 < args.Length; i++)
            {
                if (args[i] == "--port") port = int.Parse(args[i + 1]);
                if (args[i] == "--out") output = args[i + 1];
            }
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            using (var printer = new DotMatrixPrinter(port, output))
            {
                Console.WriteLine("printer listening on " + printer.Address + ", keeping the bytes in " + output);
                int shown = 0;
                while (true)
                {
                    Thread.Sleep(200);
                    var bytes = printer.Received;
                    if (bytes.Length > shown)
                    {
                        Console.Write(Encoding.GetEncoding(857).GetString(bytes, shown, bytes.Length - shown));
                        shown = bytes.Length;
                    }
                }
            }
        }
    }
}

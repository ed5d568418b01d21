/*
 * A command-line tool that reads a whole XML file as text and assigns it as the redirection info
 * of the given document. The first argument is the document path and the second is the XML file
 * path. With fewer than two arguments it prints usage and exits. Read, open and write failures are
 * written to Trace and end the program without rethrowing, and the using block still disposes the
 * Apprentice.
 */
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace WriteRedirectInfo
{
    using System;
    using System.IO;

    class Program
    {
        // Specify an application directory for searching for Dlls
        // This is used for loading InventorServerLoader.dll
        [DllImport("Kernel32.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern bool SetDllDirectory(string lpPathName);

        // this executable is a command-line processor for writing redirection info
        static void Main(string[] args)
        {
            // Passing an empty string removes the current directory from the DLL search order
            // before the loader DLL is found.
            SetDllDirectory("");
            if (args.Length < 2) {
                PrintUsage();
                return;
            }
            string docPath = args[0];
            string XMLfile = args[1];
            string XMLcontent;
            try {
                XMLcontent = File.ReadAllText(XMLfile);
            } catch (Exception e) {
                Trace.WriteLine("Exception in reading XML file:");
                Trace.WriteLine(e.ToString());
                return;
            }
            using (Apprentice AppServer = new Apprentice()) {
                try {
                    AppServer.OpenDoc(docPath);
                    AppServer.RedirectionInfo = XMLcontent;
                } catch (System.Exception e) {
                    Trace.WriteLine("Exception in OpenDoc or RedirectionInfo:");
                    Trace.WriteLine(e.ToString());
                    return;
                }
            }
        }

        static void PrintUsage()
        {
            Console.WriteLine("WriteRedirectInfo documentFilePath xmlFilePath");
        }
    }
}

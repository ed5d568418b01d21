using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

namespace WriteRedirectInfo.Tests
{
    public class WriteRedirectInfoTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own empty folder under
        /// a random name, and Dispose deletes it with everything in it.
        /// </summary>
        private readonly string m_folder = Directory.CreateDirectory(
            Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

        public void Dispose()
        {
            Directory.Delete(m_folder, true);
        }

        private string NewFile(string name, string text)
        {
            string path = Path.Combine(m_folder, name);
            File.WriteAllText(path, text);
            return path;
        }

        // Starts the built exe as the README's start command does, and checks that it ends normally.
        private static (string Output, string Trace) Run(params string[] args)
        {
            string folder = Path.GetDirectoryName(typeof(Program).Assembly.Location);
            string exe = Path.Combine(folder, "WriteRedirectInfo.exe");
            // Each argument, the exe path included, is wrapped in double quotes so that a path
            // containing spaces stays one argument.
            var start = new ProcessStartInfo("mono", string.Join(" ", new[] { exe }.Concat(args).Select(a => "\"" + a + "\""))) {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            // LD_PRELOAD loads libKernel32.so from the build folder into mono ahead of other
            // libraries. MONO_TRACE_LISTENER set to Console.Error makes Trace output go to
            // standard error, where the error tests look for it.
            start.EnvironmentVariables["LD_PRELOAD"] = Path.Combine(folder, "libKernel32.so");
            start.EnvironmentVariables["MONO_TRACE_LISTENER"] = "Console.Error";
            using (Process process = Process.Start(start)) {
                // Standard error is drained asynchronously while standard output is read to its
                // end, because reading the two one after the other could block if the child filled
                // the pipe not yet being read.
                var trace = process.StandardError.ReadToEndAsync();
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                // Exit code 0 is required on every run, the error runs included, so failures can
                // show only in the output or the trace.
                Assert.Equal(0, process.ExitCode);
                return (output, trace.Result);
            }
        }

        [Fact]
        public void WritesTheXmlFilesTextAsTheDocumentsRedirectionInfo()
        {
            string doc = NewFile("part.ipt", "part");
            // The non-ASCII name and the trailing newline check that the XML file's text reaches
            // the document byte for byte.
            string xml = "<?xml version=\"1.0\"?>\n<Redirect to=\"Größe\"/>\n";

            Run(doc, NewFile("redirect.xml", xml));

            // A fresh Apprentice opens the document after the exe has exited, so the value read
            // here is the one the exe stored.
            using (var apprentice = new Apprentice()) {
                apprentice.OpenDoc(doc);
                Assert.Equal(xml, apprentice.RedirectionInfo);
            }
        }

        [Fact]
        public void ErrorPathsTraceAndEndNormally()
        {
            string doc = NewFile("part.ipt", "part");
            string xml = NewFile("redirect.xml", "<Redirect/>");

            // With only one argument, the exe prints just this usage line.
            Assert.Equal("WriteRedirectInfo documentFilePath xmlFilePath", Run(doc).Output.Trim());

            var unreadable = Run(doc, Path.Combine(m_folder, "missing.xml"));
            Assert.StartsWith("Exception in reading XML file:", unreadable.Trace);
            // A failed XML read stops the run before the document is opened.
            Assert.DoesNotContain("OpenDoc", unreadable.Trace);

            var noDocument = Run(Path.Combine(m_folder, "missing.ipt"), xml);
            Assert.StartsWith("Exception in OpenDoc or RedirectionInfo:", noDocument.Trace);
            // The folder still holds only the two files made above, so neither failed run left a
            // file behind.
            Assert.Equal(new[] { doc, xml }, Directory.GetFiles(m_folder).OrderBy(f => f));
        }

        [Fact]
        public void ApprenticeWrapsOneOpenDocumentAtATime()
        {
            string first = NewFile("first.ipt", "part");
            string second = NewFile("second.ipt", "part");

            using (var apprentice = new Apprentice()) {
                // With no document open, DocFileName is null, RedirectionInfo reads empty, and the
                // value set here is not carried over to the next document opened.
                Assert.Null(apprentice.DocFileName);
                Assert.Equal(string.Empty, apprentice.RedirectionInfo);
                apprentice.RedirectionInfo = "<ignored/>";
                Assert.Equal(Directory.GetCurrentDirectory(), apprentice.Workspace);
                Assert.Equal(31, apprentice.InventorVersion);

                apprentice.OpenDoc(first);
                Assert.Equal(first, apprentice.DocFileName);
                Assert.Equal(string.Empty, apprentice.RedirectionInfo);
                // Only one document may be open at a time, so a second OpenDoc before CloseDoc
                // throws.
                Assert.Throws<InvalidOperationException>(() => apprentice.OpenDoc(second));
                apprentice.RedirectionInfo = "<first/>";
                apprentice.CloseDoc();
                Assert.Null(apprentice.DocFileName);

                apprentice.OpenDoc(second);
                Assert.Equal(second, apprentice.DocFileName);
                Assert.Equal(string.Empty, apprentice.RedirectionInfo);
                apprentice.CloseDoc();
                // Reopening the first file gives back the value set before CloseDoc, while the
                // second file read empty, so each stored value stays with its own file.
                apprentice.OpenDoc(first);
                Assert.Equal("<first/>", apprentice.RedirectionInfo);
            }
        }

        [Fact]
        public void ExeCarriesTheProductsVersionAndCopyright()
        {
            Assembly exe = typeof(Program).Assembly;
            // These values come from the VersionInfo constants that AssemblyInfo applies to the
            // exe.
            Assert.Equal(new Version(31, 20, 33400, 0), exe.GetName().Version);
            Assert.Equal("Copyright © 2026 Example Software Ltd.", exe.GetCustomAttribute<AssemblyCopyrightAttribute>().Copyright);
        }
    }
}

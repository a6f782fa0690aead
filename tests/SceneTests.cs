using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using Xunit;

namespace MainStoryOneVallaVan.Tests
{
    public class SceneTests
    {
        /// <summary>
        /// The program's dll run under a pseudo-terminal by util-linux script, since
        /// Console.KeyAvailable throws when standard input is redirected.
        /// </summary>
        private sealed class Scene : IDisposable
        {
            private readonly Process process;
            private readonly Thread reader;
            private readonly StringBuilder screen = new StringBuilder();
            private int seen;

            public Scene()
            {
                var start = new ProcessStartInfo("script")
                {
                    RedirectStandardInput = true,
                    RedirectStandardOutput = true,
                    StandardOutputEncoding = Encoding.UTF8,
                };
                start.ArgumentList.Add("-qefc");
                start.ArgumentList.Add($"dotnet '{Path.Combine(AppContext.BaseDirectory, "MainStoryOneVallaVan.dll")}'");
                start.ArgumentList.Add("/dev/null");
                process = Process.Start(start);
                reader = new Thread(() =>
                {
                    var buffer = new char[4096];
                    int read;
                    while ((read = process.StandardOutput.Read(buffer, 0, buffer.Length)) > 0)
                        lock (screen) screen.Append(buffer, 0, read);
                });
                reader.Start();
            }

            /// <summary>Waits until text shows after what was waited for before.</summary>
            public void WaitFor(string text)
            {
                var deadline = DateTime.UtcNow.AddSeconds(90);
                while (DateTime.UtcNow < deadline)
                {
                    lock (screen)
                    {
                        int at = screen.ToString().IndexOf(text, seen, StringComparison.Ordinal);
                        if (at >= 0)
                        {
                            seen = at + text.Length;
                            return;
                        }
                    }
                    Thread.Sleep(10);
                }
                lock (screen) Assert.Fail($"'{text}' did not show after: {screen.ToString(seen, screen.Length - seen)}");
            }

            public void Press(string keys)
            {
                process.StandardInput.Write(keys);
                process.StandardInput.Flush();
            }

            /// <summary>Waits for the exit and returns its code and what came after the last wait.</summary>
            public (int Code, string After) Exit()
            {
                Assert.True(process.WaitForExit(30000), "the scene did not end");
                reader.Join();
                return (process.ExitCode, screen.ToString(seen, screen.Length - seen));
            }

            public void Dispose()
            {
                if (!process.HasExited) process.Kill(true);
                process.Dispose();
            }
        }

        [Fact]
        public void ScenePlaysInOrderAndTheAnswerEndsItOnThePromptLine()
        {
            using var scene = new Scene();
            foreach (string part in new[]
            {
                "==========", "Initializing Components...\u221a", "Mapping storage drive...........\u221a",
                "Checking for failblocks.......", "WARNING!", "THREAD 0x001G2S0592 IS GETTING OVER-CO",
                "`\"####\"\"'", "Shux Bouldertop [Version 99.999.992]",
                "Exit emergency kernel and reboot system?", "(Y/N) ",
            })
                scene.WaitFor(part);
            scene.Press("y\r");
            var (code, rest) = scene.Exit();
            Assert.Equal(0, code);
            Assert.Matches("^y\r?\n", rest);
        }

        [Fact]
        public void EnterSkipsOnlyTheLineBeingTypedAndOtherKeysAreThrownAway()
        {
            using var scene = new Scene();
            scene.WaitFor("==========");
            var clock = Stopwatch.StartNew();
            // Enter and a letter are pressed once on each typed line after it has started. WARNING!,
            // the pauses and the flash frames are waited out, since keys pressed then stay buffered.
            void Skip(params string[] lines)
            {
                foreach (string line in lines)
                {
                    scene.Press("x\r");
                    scene.WaitFor(line);
                }
            }
            Skip("Initializing Components", "...\u221a", "Mapping storage drive", "...........\u221a",
                "Checking for failblocks", ".......");
            scene.WaitFor("WARNING!");
            scene.WaitFor("THREAD ");
            Skip("0x001G2S0592 ", "IS GETTING OVE", "R-CO");
            scene.WaitFor("Shux ");
            Skip("reserved.", "(Y/N) ");
            // The pauses that cannot be skipped are 12.6 s; the scene typed whole takes about 41 s.
            Assert.InRange(clock.Elapsed.TotalSeconds, 12.6, 25);
            scene.Press("y\r");
            var (code, rest) = scene.Exit();
            Assert.Equal(0, code);
            Assert.Matches("^y\r?\n", rest);
        }
    }
}

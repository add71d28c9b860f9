/*
 * Builds an engine from stored engine data. The player type becomes a UsiPlayerEngine with the
 * stored name and author. Any other type launches the data's executable with redirected input and
 * output and wraps those streams in a UsiComputerEngine. The process's lifetime is tied to the
 * engine through its Disposed event.
 */
namespace WhaleWatcher.Usi
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using Engine;

    public static class UsiEngineCreator
    {
        public static UsiEngine Create(UsiEngineData engineData)
        {
            if (engineData == null)
            {
                throw new ArgumentNullException("engineData");
            }

            if (engineData.EngineType == UsiEngineType.Player)
            {
                return new UsiPlayerEngine()
                {
                    Name = engineData.Name,
                    Author = engineData.Author,
                };
            }
            else
            {
                return CreateFromPath(engineData);
            }
        }

        public static UsiEngine CreatePlayer()
        {
            return new UsiPlayerEngine();
        }

        public static UsiEngine CreateFromPath(UsiEngineData engineData)
        {
            // A computer engine needs an executable path; an empty one throws before any process
            // starts.
            if (string.IsNullOrEmpty(engineData.FilePath))
            {
                throw new ArgumentException("engineData");
            }

            // The working directory is the executable's folder, so relative paths the engine opens
            // resolve there; its stdout becomes the engine's read stream and stdin its write
            // stream, while stderr is not redirected.
            var info = new ProcessStartInfo()
            {
                FileName = engineData.FilePath,
                WorkingDirectory = Path.GetDirectoryName(engineData.FilePath),
                CreateNoWindow = true,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = false,
                RedirectStandardInput = true,
            };

            var process = new Process() { StartInfo = info };
            process.Start();

            var engine = new UsiComputerEngine(
                engineData.Id,
                engineData.UseDefaultOption,
                process.StandardOutput.BaseStream,
                process.StandardInput.BaseStream)
            {
                Name = engineData.Name,
                Author = engineData.Author,
                DefaultOptionList = engineData.OptionList,
            };

            // The process is disposed together with the engine.
            engine.Disposed += (_, __) => EngineDisposed(engine, process);

            return engine;
        }

        private static void EngineDisposed(UsiEngine engine, Process process)
        {
            try
            {
                // The process is killed only if the engine never reached any state; otherwise it
                // is left to exit on the quit that disposal sends. Errors while checking or
                // killing are ignored, and the process is disposed in every case.
                if ((engine.State == UsiEngineState.None)
                    && (!process.HasExited))
                {
                    process.Kill();
                }
            }
            catch (Exception)
            {
                //Do nothing.
            }
            finally
            {
                process.Dispose();
            }
        }
    }
}

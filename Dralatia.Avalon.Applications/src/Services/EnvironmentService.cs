/*
 * Reports the directory of the running executable and the file the application was started with.
 * That file is the first command-line argument after the executable path, or null when there is
 * none, and it is read once and then cached.
 */
using System;
using System.Composition;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Dralatia.Avalon.ExtensionFramework.Services;

namespace Dralatia.Avalon.Applications.Services
{
    [Export(typeof (IEnvironmentService))]
    [Shared]
    internal class EnvironmentService : IEnvironmentService
    {
        private readonly Lazy<string> m_startupFilePath = 
            new(() =>
                Environment.GetCommandLineArgs().ElementAtOrDefault(1));

        public string StartupFilePath => m_startupFilePath.Value;

        public string ApplicationPath => Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName);
    }

}

/*
 * Gives each test an isolated machine: a unique temp folder, environment variables that put Mono's
 * registry hives under it, and a record of every process started there. SetValues and GetValue
 * work on the registry files directly in Mono's values.xml layout, so tests can preset settings
 * before a program starts and read what it wrote. Start launches built programs under mono, with
 * that folder as working directory and that environment. WaitFor polls conditions such as Read on
 * a log file or UdpPortTaken until a deadline. Dispose kills whatever is still running and then
 * deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace Tests
{
    /// <summary>
    /// A new machine for one test: its own folder (the programs' current folder, where CE paths
    /// land as literal file names), its own registry (HKCU under HOME, HKLM under
    /// MONO_REGISTRY_PATH), and the programs it started, ended when the test ends.
    /// </summary>
    public sealed class Machine : IDisposable
    {
        /// <summary>
        /// The N format gives 32 hex digits without hyphens, so every instance gets a distinct
        /// folder.
        /// </summary>
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "machine-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Copied into every process Start launches; changes made after a Start do not reach that
        /// process.
        /// </summary>
        public readonly Dictionary<string, string> Env = new Dictionary<string, string>();
        private readonly List<Process> m_started = new List<Process>();

        public Machine()
        {
            Directory.CreateDirectory(Dir);
            Env["HOME"] = Dir;
            Env["MONO_REGISTRY_PATH"] = Path.Combine(Dir, "reg");
            Env["HEATER_BOARD"] = Path.Combine(Dir, "SPI1.board");
        }

        public static string Root
        {
            get
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/');
                // Walks up from the test assembly's folder to the first folder holding a stubs
                // folder; built programs are found under its out folder.
                while (!Directory.Exists(Path.Combine(dir, "stubs")))
                    dir = Path.GetDirectoryName(dir);
                return dir;
            }
        }

        public static string Program(string name)
        {
            return Path.Combine(Root, "out", name, name + ".exe");
        }

        public string PathOf(string name)
        {
            return Path.Combine(Dir, name);
        }

        private string KeyFile(bool machine, string key)
        {
            // The two roots match what the constructor put in HOME and MONO_REGISTRY_PATH.
            string hive = machine ? Path.Combine(Dir, "reg", "LocalMachine")
                                  : Path.Combine(Dir, ".mono", "registry", "CurrentUser");
            // Key names are lower-cased and their backslashes become folders: A\B maps to
            // a/b/values.xml under the hive.
            return Path.Combine(hive, key.ToLowerInvariant().Replace('\\', '/'), "values.xml");
        }

        /// <summary>Writes registry values as Mono stores them: ints as DWORDs, the rest as strings.</summary>
        public void SetValues(bool machine, string key, params object[] nameValuePairs)
        {
            string file = KeyFile(machine, key);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            // An existing file is loaded and merged, so repeated calls add to the key's values
            // instead of replacing them.
            XElement values = File.Exists(file) ? XElement.Load(file) : new XElement("values");
            // Arguments come as name, value pairs; with an odd count the last name has no value
            // and the indexer throws.
            for (int i = 0; i < nameValuePairs.Length; i += 2)
            {
                string name = (string)nameValuePairs[i];
                object value = nameValuePairs[i + 1];
                foreach (XElement old in values.Elements("value"))
                    if ((string)old.Attribute("name") == name) { old.Remove(); break; }
                values.Add(new XElement("value", new XAttribute("name", name),
                    new XAttribute("type", value is int ? "int" : "string"), value.ToString()));
            }
            values.Save(file);
        }

        public string GetValue(bool machine, string key, string name)
        {
            string file = KeyFile(machine, key);
            if (!File.Exists(file))
                return null;
            foreach (XElement v in XElement.Load(file).Elements("value"))
                if ((string)v.Attribute("name") == name)
                    return v.Value;
            return null;
        }

        public Process Start(string program, string args = "")
        {
            // The path is quoted so that a root containing spaces still reaches mono as one
            // argument.
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + Program(program) + "\" " + args);
            psi.UseShellExecute = false;
            // Relative and CE-style paths that the program opens resolve inside the machine
            // folder.
            psi.WorkingDirectory = Dir;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardInput = true;
            foreach (KeyValuePair<string, string> e in Env)
                psi.EnvironmentVariables[e.Key] = e.Value;
            Process p = Process.Start(psi);
            // Kept so that Dispose can end it.
            m_started.Add(p);
            return p;
        }

        /// <summary>Sends one datagram as the log clients do: a command byte, then one byte a character.</summary>
        public static void SendLog(byte command, string text, int port = 61453)
        {
            byte[] data = new byte[text.Length + 1];
            data[0] = command;
            for (int i = 0; i < text.Length; i++)
                data[i + 1] = (byte)text[i];
            using (UdpClient udp = new UdpClient())
                udp.Send(data, data.Length, new IPEndPoint(IPAddress.Loopback, port));
        }

        public static bool UdpPortTaken(int port)
        {
            // Linux lists each bound local endpoint as address:port, with the port in four
            // upper-case hex digits followed by a space: port 80 appears as :0050 followed by a
            // space.
            return File.ReadAllText("/proc/net/udp").Contains(string.Format(":{0:X4} ", port));
        }

        public static bool WaitFor(Func<bool> condition, int milliseconds = 15000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < milliseconds)
            {
                // Exceptions count as not yet, since the files polled here may not exist yet or
                // may be in use.
                try
                {
                    if (condition())
                        return true;
                }
                catch (Exception)
                {
                }
                Thread.Sleep(100);
            }
            // One last check after the deadline; an exception from it is not caught.
            return condition();
        }

        public string Read(string name)
        {
            string path = PathOf(name);
            if (!File.Exists(path))
                return "";
            // Shared read, write and delete access lets the file be read while a running server
            // still holds it open.
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
            using (StreamReader r = new StreamReader(fs, Encoding.UTF8))
                return r.ReadToEnd();
        }

        public void Dispose()
        {
            foreach (Process p in m_started)
            {
                try
                {
                    if (!p.HasExited)
                        p.Kill();
                    // Kill can throw if the process exits first; failures are ignored so that the
                    // remaining processes and the folder are still handled.
                    p.WaitForExit(5000);
                }
                catch (Exception)
                {
                }
            }
            try
            {
                // Deleted only after the processes are ended, since they may hold files in it.
                Directory.Delete(Dir, true);
            }
            catch (Exception)
            {
            }
        }
    }
}

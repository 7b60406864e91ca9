using System;
using System.Diagnostics;

namespace ZenroTix
{
    // Runs each licence key check of the library and prints its result and key type, then
    // whether another viewer is running, then the lines of an INI section when one is given:
    // ZenroTix.Example.exe [<ini file> <section>]
    static class Example
    {
        static void Main(string[] args)
        {
            foreach (KeyLock key in new KeyLock[] { new HardKey(), new SoftKey(), new LicenseKey() })
            {
                bool ok = key.CheckKey();
                Console.WriteLine("{0}: {1}, key type {2}", key.GetType().Name, ok ? "licensed" : "refused", key.Type);
            }

            Console.WriteLine("IsAlreadyRun: {0}", Common.IsAlreadyRun(Process.GetCurrentProcess().Id));

            if (args.Length >= 2)
            {
                Console.WriteLine("[{0}] in {1}:", args[1], args[0]);
                foreach (string line in Common.GetAllKeysInIniFileSection(args[1], args[0]))
                {
                    Console.WriteLine(line);
                }
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Reflection;

namespace LANRONOR
{
    /// <summary>
    /// 将程序集中的dll资源加载到当前域
    /// </summary>
    public static class ResourseDll
    {
        static Dictionary<String, Assembly> Dlls = new Dictionary<string, Assembly>();
        static Dictionary<String, Object> Assemblies = new Dictionary<string, object>();
        /// <summary>
        /// Each embedded assembly is handed out only once. After that its entry is null, so a
        /// second request for the same name returns null, just like a name that was never
        /// embedded, and the runtime goes on with its own lookup.
        /// </summary>
        static System.Reflection.Assembly AssemblyResolve(object sender, ResolveEventArgs args)
        {
            Assembly assembly;
            String name = new AssemblyName(args.Name).FullName;
            if (Dlls.TryGetValue(name, out assembly) && assembly != null)
            {
                // Sets the entry to null without removing it, so the same name is never handed out
                // again.
                Dlls[name] = null;
                return assembly;
            }
            else
            {
                return null;
            }
        }

        public static void RegistDLL()
        {
            // Frame 1 is the direct caller. Resources are read from the assembly holding that
            // method, so this must be called from code inside the assembly that embeds the dlls.
            System.Diagnostics.StackFrame caller = new System.Diagnostics.StackTrace().GetFrame(1);
            System.Reflection.Assembly selfAssembly = caller.GetMethod().Module.Assembly;
            // Each caller assembly is processed and subscribed only once.
            if (Assemblies.ContainsKey(selfAssembly.FullName))
            {
                return;
            }
            Assemblies.Add(selfAssembly.FullName, null);
            AppDomain.CurrentDomain.AssemblyResolve += AssemblyResolve;
            var resNames = selfAssembly.GetManifestResourceNames();
            foreach(String resName in resNames)
            {
                if(resName.EndsWith(".dll", StringComparison.OrdinalIgnoreCase))
                {
                    try
                    {
                        var stream = selfAssembly.GetManifestResourceStream(resName);
                        byte[] bytes = new byte[stream.Length];
                        stream.Read(bytes, 0, (int)stream.Length);
                        stream.Close();
                        // Every embedded dll is loaded right away. A resource that fails to load
                        // is skipped without notice.
                        Assembly assembly = System.Reflection.Assembly.Load(bytes);
                        // When two resources have the same full name, the first one is kept.
                        if (Dlls.ContainsKey(assembly.FullName)) continue;
                        Dlls[assembly.FullName] = assembly;
                    }
                    catch
                    {

                    }
                }
            }
        }
    }
}

/*
 * Resolves assemblies the runtime cannot find on its own by loading them from manifest resources
 * embedded in the executing assembly. Attach subscribes ResolveAssembly to the domain's
 * AssemblyResolve event. Each request is checked first against a cache of earlier misses, then
 * against assemblies already loaded in the domain, and only then looked up in the static name
 * table and read from resources. Resources whose names end in .zip are deflate-decompressed into
 * memory, and the bytes go to Assembly.Load, together with symbol bytes when a symbol resource is
 * registered. The three static dictionaries are shared by every call, and the static constructor
 * fills the name table once.
 */
using System;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Collections.Generic;

namespace Costura
{
    [global::System.Runtime.CompilerServices.CompilerGenerated()]
    [global::System.CodeDom.Compiler.GeneratedCode("Costura", "2.0.0.0")]
    internal static class AssemblyLoader
    {
        /// <summary>
        /// Holds the name strings, exactly as the runtime passed them, that earlier failed to
        /// resolve. A hit makes ResolveAssembly return null at once, without scanning loaded
        /// assemblies or resources again.
        /// </summary>
        static readonly Dictionary<string, bool> nullCache = new Dictionary<string, bool>();
        
        /// <summary>
        /// Maps the lowercase simple name, prefixed with the culture for satellite requests, to the
        /// manifest resource that holds that assembly.
        /// </summary>
        static readonly Dictionary<string, string> assemblyNames = new Dictionary<string, string>();
        
        /// <summary>
        /// Uses the same key scheme as assemblyNames, but for symbol resources. The static
        /// constructor adds no entries here, so every lookup as shown misses and assemblies load
        /// without symbols.
        /// </summary>
        static readonly Dictionary<string, string> symbolNames = new Dictionary<string, string>();
        
        private static string CultureToString(CultureInfo culture)
        {
            // A null culture and the neutral culture both map to an empty name, so the two compare
            // equal in ReadExistingAssembly.
            if (culture == null)
            {
                return "";
            }
            
            return culture.Name;
        }
        
        private static Assembly ReadExistingAssembly(AssemblyName name)
        {
            var currentDomain = AppDomain.CurrentDomain;
            var assemblies = currentDomain.GetAssemblies();
            
            // Matching uses only the simple name and the culture name, ignoring case, version and
            // public key token. The first loaded assembly with that name is returned even if a
            // different version was requested.
            foreach (var assembly in assemblies)
            {
                var assemblyName = assembly.GetName();
                
                if (String.Equals(assemblyName.Name, name.Name, StringComparison.InvariantCultureIgnoreCase) && String.Equals(CultureToString(assemblyName.CultureInfo), CultureToString(name.CultureInfo), StringComparison.InvariantCultureIgnoreCase))
                {
                    return assembly;
                }
            }
            
            return null;
        }
        
        private static void CopyTo(Stream source, Stream destination)
        {
            // Copies in 81920-byte chunks; the loop ends when Read returns 0, meaning the source
            // is exhausted.
            byte[] buffer = new byte[81920];
            int read;
            
            while ((read = source.Read(buffer, 0, buffer.Length)) != 0)
                destination.Write(buffer, 0, read);
        }
        
        private static Stream LoadStream(string fullname)
        {
            var executingAssembly = Assembly.GetExecutingAssembly();
            
            // Resources ending in .zip hold deflate-compressed bytes. They are decompressed fully
            // into memory and rewound to position 0, so ReadStream can use Length and read from
            // the start. The resource and deflate streams are disposed here, while the returned
            // MemoryStream belongs to the caller.
            if (fullname.EndsWith(".zip"))
            {
                using(var stream = executingAssembly.GetManifestResourceStream(fullname))
                using(var dflateStream = new DeflateStream(stream, CompressionMode.Decompress))
                {
                    var memStream = new MemoryStream();
                    CopyTo(dflateStream, memStream);
                    memStream.Position = 0;
                    
                    return memStream;
                }
            }
            
            // Any other name is returned as the raw resource stream, which is null when no such
            // resource exists.
            return executingAssembly.GetManifestResourceStream(fullname);
        }
        
        private static Stream LoadStream(Dictionary<string, string> resourceNames, string name)
        {
            string resourceName;
            
            // An unknown key yields null, which ReadFromEmbeddedResources treats as "not
            // embedded".
            if (resourceNames.TryGetValue(name, out resourceName))
            {
                return LoadStream(resourceName);
            }
            
            return null;
        }
        
        private static byte[] ReadStream(Stream stream)
        {
            // The buffer is sized from Length, so the stream must report its length; the
            // decompressed MemoryStream does.
            byte[] buffer = new byte[stream.Length];
            stream.Read(buffer, 0, buffer.Length);
            
            return buffer;
        }
        
        private static Assembly ReadFromEmbeddedResources(Dictionary<string, string> assemblyNames, Dictionary<string, string> symbolNames, AssemblyName requestedAssemblyName)
        {
            // Builds the lookup key. A neutral request for Ionic.Zip becomes "ionic.zip", which
            // the table maps to "costura.ionic.zip.dll.zip". A request for Foo with culture hu-HU
            // becomes "hu-HU.foo", since only the simple name is lowercased.
            var assemblyName = requestedAssemblyName.Name.ToLowerInvariant();
            
            if (requestedAssemblyName.CultureInfo != null && !String.IsNullOrEmpty(requestedAssemblyName.CultureInfo.Name))
            {
                assemblyName = String.Format("{0}.{1}", requestedAssemblyName.CultureInfo.Name, assemblyName);
            }
            
            byte[] assemblyData;
            using(var stream = LoadStream(assemblyNames, assemblyName))
            {
                // With no embedded resource under this key, null goes back so that ResolveAssembly
                // records the name in nullCache.
                if (stream == null)
                    return null;
                
                assemblyData = ReadStream(stream);
            }
            
            using(var stream = LoadStream(symbolNames, assemblyName))
            {
                byte[] symbolData;
                
                try
                {
                    // When a symbol resource exists, the assembly is loaded together with its
                    // symbols; otherwise execution falls through to the load from bytes alone.
                    if (stream != null)
                    {
                        symbolData = ReadStream(stream);
                        
                        return Assembly.Load(assemblyData, symbolData);
                    }
                }
                finally
                {
                    if (stream != null)
                    {
                        stream.Dispose();
                    }
                }
                
                return Assembly.Load(assemblyData);
            }
        }
        
        public static Assembly ResolveAssembly(string assemblyName)
        {
            // Resolution order is: cached miss, already-loaded assembly, embedded resource, then
            // the retargetable branch below.
            if (nullCache.ContainsKey(assemblyName))
            {
                return null;
            }
            
            var requestedAssemblyName = new AssemblyName(assemblyName);
            
            var existingAssembly = ReadExistingAssembly(requestedAssemblyName);
            
            if (existingAssembly != null)
            {
                return existingAssembly;
            }
            
            var assembly = ReadFromEmbeddedResources(assemblyNames, symbolNames, requestedAssemblyName);
            
            if (assembly == null)
            {
                // From here on, every request with this exact name string returns null from the
                // first check in this method.
                nullCache.Add(assemblyName, true);
                
                // The comparison uses ==, so the flags must equal Retargetable exactly rather than
                // merely include it.
                if (requestedAssemblyName.Flags == AssemblyNameFlags.Retargetable)
                {
                    // This is needed, if for example an assembly requests a reference to a Silverlight assembly, on desktop.
                    // An assembly can request a retargetable reference, which allows the assembly to beruntime unified with a matching assembly for the current runtime.
                    // You can find more information here: http://blogs.msdn.com/b/dotnet/archive/2011/10/26/assembly-unification-in-silverlight-5-0-beta.aspx
                    assembly = Assembly.Load(requestedAssemblyName);
                }
            }
            
            return assembly;
        }
        
        public static void Attach()
        {
            var domain = AppDomain.CurrentDomain;
            // The runtime raises AssemblyResolve only after its own probing fails, so this must be
            // attached before code first touches a type from an embedded assembly. Each call adds
            // one more handler.
            domain.AssemblyResolve += (sender, e) => ResolveAssembly(e.Name);
        }
        
        static AssemblyLoader()
        {
            
            // Keys are lowercase to match the ToLowerInvariant key built in
            // ReadFromEmbeddedResources. Every value ends in .zip, so all four entries load
            // through the decompression path.
            assemblyNames.Add("excelw", "costura.excelw.dll.zip");
            
            assemblyNames.Add("ionic.zip", "costura.ionic.zip.dll.zip");
            
            assemblyNames.Add("pdfw", "costura.pdfw.dll.zip");
            
            assemblyNames.Add("system.windows.forms.datavisualization", "costura.system.windows.forms.datavisualization.dll.zip");
            
        }
    }
}

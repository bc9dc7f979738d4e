/*
 * Loads a library DLL that sits next to the running assembly and hands out streams of the
 * resources embedded in it, looked up by file name, through one lazily created shared instance;
 * the library is loaded when that instance is built and loaded again on the next lookup after it
 * has been released.
 */
using System;
using System.IO;
using System.Reflection;


namespace WindOINV3.ConfigurationManager
{
    public class WNVConfigurationProvider
    {
        private static WNVConfigurationProvider instance;
        /// <summary>
        /// Static, so a release or reload through the instance affects every caller.
        /// </summary>
        private static Assembly configurationDataAssembly;

        private WNVConfigurationProvider()
        {
            LoadConfigurationDataAssembly();
        }

        public void ReleaseConfigurationDataAssembly()
        {
            configurationDataAssembly = null;
        }

        private void LoadConfigurationDataAssembly()
        {
            try
            {
                string assemblyPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                // The DLL must sit in the same folder as the executing assembly.
                assemblyPath += Path.DirectorySeparatorChar + "BrileRio.ConfigurationDataRepository.dll";
                configurationDataAssembly = Assembly.LoadFrom(assemblyPath);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public Stream GetConfigurationDataResource(string fileName)
        {
            // Resource names are the library's namespace plus the file name, so "app.xml" becomes
            // "BrileRio.ConfigurationDataRepository.app.xml". A null stream comes back when no
            // resource has that exact name.
            string resourceName = "BrileRio.ConfigurationDataRepository." + fileName;
            // Reloads after ReleaseConfigurationDataAssembly has cleared the reference.
            if (configurationDataAssembly == null)
                LoadConfigurationDataAssembly();
            return configurationDataAssembly.GetManifestResourceStream(resourceName);
        }

        public static WNVConfigurationProvider Instance
        {
            get
            {
                // The first access builds the instance, which loads the library.
                if (instance == null)
                    instance = new WNVConfigurationProvider();

                return instance;
            }
        }
    }
}

/*
 * Merges each loaded assembly's Resources.xaml dictionary into the current WPF application's
 * resources. On construction it orders the assemblies already loaded so that each one's referenced
 * assemblies come first, loads their resources in that order, and subscribes to the AppDomain's
 * AssemblyLoad event so that assemblies loaded later are handled too. Per dictionary, the merged
 * dictionaries are walked first, then the entries are copied into Application.Current.Resources.
 * One set of visited URIs, shared by the startup pass and the load events, keeps any dictionary
 * from being processed twice. Dispose unsubscribes and drops the application reference.
 */
using EagleClr;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;

namespace GuiClr.Res
{
    public class ResourceAutoLoader : IDisposable
    {
        private static readonly Logger ms_logger = new Logger("GuiClr.Res.WpfResourceLoader");

        #region Constructors
        /// <summary>
        /// Without a current WPF application the constructor returns before subscribing, so the
        /// instance neither loads nor listens; Dispose still works because removing a handler that
        /// was never added does nothing.
        /// </summary>
        public ResourceAutoLoader()
        {
            m_app = Application.Current;
            if (m_app == null)
            {
                return;
            }

            // Subscribing before the startup pass means an assembly loaded while that pass runs is
            // also picked up; m_loadedUris turns a second visit to the same Resources.xaml into a
            // no-op.
            AppDomain.CurrentDomain.AssemblyLoad += OnAssemblyLoaded_;

            // Dependencies are loaded before their dependents, so a dependent's "-Override" or
            // non-string keys replace the dependency's values, while a duplicate plain string key
            // keeps the dependency's value.
            foreach (Assembly assembly in FlattenedOrderedAssemblies_)
            {
                LoadAssemblyResources_(assembly);
            }
        }
        #endregion // Constructors

        #region IDisposable
        public void Dispose()
        {
            AppDomain.CurrentDomain.AssemblyLoad -= OnAssemblyLoaded_;

            m_app = null;

            m_loadedUris.Clear();
        }
        #endregion // IDisposable

        /// <summary>
        /// Replaces every merged dictionary of the application resources with the Light skin
        /// dictionary; entries the auto loader copied straight into Resources are not in
        /// MergedDictionaries and stay.
        /// </summary>
        public void LoadDefaultSkinResources()
        {
            if(m_app == null)
            {
                return;
            }

            var skinLoader = new GuiClr.WpfBase.Colors.SkinResourceLoader();

            m_app.Resources.BeginInit();
            m_app.Resources.MergedDictionaries.Clear();
            m_app.Resources.MergedDictionaries.Add(skinLoader.GetSkinResourceDictionary(GuiClr.WpfBase.Enums.Skin.Light));
            m_app.Resources.EndInit();
        }

        #region Event Handlers
        private void OnAssemblyLoaded_(Object sender, AssemblyLoadEventArgs e)
        {
            LoadAssemblyResources_(e.LoadedAssembly);
        }
        #endregion // Event Handlers

        private void LoadAssemblyResources_(Assembly assembly)
        {
            if (assembly.GlobalAssemblyCache)
            {
                return;
            }

            try
            {
                var assemblyUri = new Uri("pack://application:,,,/" + assembly.GetName().Name + ";component/");
                Uri resourceUri;

                if (Uri.TryCreate(assemblyUri, "Resources.xaml", out resourceUri))
                {
                    LoadAssemblyResources_(assemblyUri, resourceUri);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Recursive function to walk resource dictionary's merged dictionaries and load them
        /// Primarily needed to avoid inability to Load(..) dictionary equal to existing one during Application.Current.Resources.MergedDictionaries.Add(..)
        /// </summary>
        /// <param name="resourceUri"></param>
        private void LoadAssemblyResources_(Uri assemblyUri, Uri resourceUri)
        {
            // m_app is null after Dispose. The URI is marked before loading, so a dictionary that
            // fails, or that is reached again through a cycle of merged dictionaries, is not tried
            // again.
            if (m_loadedUris.Contains(resourceUri) || m_app == null)
            {
                return;
            }

            m_loadedUris.Add(resourceUri);

            try
            {
                var resource = new ResourceDictionary();
                // Setting Source loads the XAML; a Resources.xaml that is not present raises
                // IOException, which is caught below and is the usual case for assemblies without
                // one.
                resource.Source = resourceUri;

                // Merged sources may be relative and are resolved against the assembly's component
                // root. Enumerating the dictionary below yields only its own entries, not merged
                // ones, so this recursion is how merged entries reach the application.
                foreach (ResourceDictionary mergedDictionary in resource.MergedDictionaries)
                {
                    Uri sourceUri;

                    if (Uri.TryCreate(assemblyUri, mergedDictionary.Source, out sourceUri))
                    {
                        LoadAssemblyResources_(assemblyUri, sourceUri);
                    }
                }

                foreach (DictionaryEntry entry in resource)
                {
                    try
                    {
                        // Non-string keys (such as implicit style Type keys) and keys ending in
                        // "-Override" overwrite any existing entry. Other keys go through Add,
                        // which throws on a duplicate, so the first loaded value wins and the
                        // clash is only logged. Example: "AccentBrush" from two assemblies keeps
                        // the first; "AccentBrush-Override" keeps the last.
                        if (!(entry.Key is string) || ((string)entry.Key).EndsWith("-Override"))
                        {
                            m_app.Resources[entry.Key] = entry.Value;
                        }
                        else
                        {
                            m_app.Resources.Add(entry.Key, entry.Value);
                        }
                    }
                    catch (Exception)
                    {
                        ms_logger.Info("Failed to load resource from resource dictionary. May be duplicate key. key={0}", entry.Key.ToString());
                    }
                }
            }
            catch (System.IO.IOException)
            {
                return;
            }
        }

        /// <summary>
        /// Builds a new list on every read: a depth-first post-order over references, limited to
        /// assemblies already in the domain, so for A referencing B the order is B then A.
        /// References that are not loaded are neither loaded nor listed.
        /// </summary>
        private IEnumerable<Assembly> FlattenedOrderedAssemblies_
        {
            get
            {
                var loadedAssemblies = new HashSet<string>(AppDomain.CurrentDomain.GetAssemblies().Select(assembly => assembly.FullName));
                var addedAssemblies = new HashSet<string>();
                var orderedAssemblies = new List<Assembly>();

                foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    AddAssembly_(assembly, loadedAssemblies, orderedAssemblies, addedAssemblies);
                }

                return orderedAssemblies;
            }
        }

        /// <summary>
        /// The assembly is marked before recursing so that reference cycles end. If Assembly.Load
        /// fails for a reference, that reference is skipped here but still gets listed when the
        /// outer loop reaches it.
        /// </summary>
        private void AddAssembly_(Assembly assembly, ISet<string> loadedAssemblies, ICollection<Assembly> orderedAssemblies, ISet<string> addedAssemblies)
        {
            if (addedAssemblies.Contains(assembly.FullName))
            {
                return;
            }

            addedAssemblies.Add(assembly.FullName);

            foreach (AssemblyName assemblyName in assembly.GetReferencedAssemblies())
            {
                if (!addedAssemblies.Contains(assemblyName.FullName) && loadedAssemblies.Contains(assemblyName.FullName))
                {
                    try
                    {
                        Assembly dependentAssembly = Assembly.Load(assemblyName);

                        if (dependentAssembly != null)
                        {
                            AddAssembly_(dependentAssembly, loadedAssemblies, orderedAssemblies, addedAssemblies);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            orderedAssemblies.Add(assembly);
        }

        /// <summary>
        /// Null when there was no application at construction, or after Dispose;
        /// LoadAssemblyResources_ checks it before touching resources.
        /// </summary>
        private Application m_app;
        /// <summary>
        /// Every dictionary URI attempted so far, successful or not; cleared by Dispose.
        /// </summary>
        private HashSet<Uri> m_loadedUris = new HashSet<Uri>();
    }
}

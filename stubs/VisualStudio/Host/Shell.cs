// Stand-in host, not part of the product: the part of Visual Studio that loads a package, sites
// it, runs its menu commands and opens documents in the editors it registers.
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;

namespace VisualStudio.Host
{
    public class Shell
    {
        public Shell()
        {
            Services = new ShellServices();
            Editors = new EditorFactoryRegistry(Services);
            DTE = new HostDTE();
            Services.Add(typeof(EnvDTE.DTE), DTE);
            Services.Add(typeof(EditorFactoryRegistry), Editors);
        }

        public ShellServices Services { get; private set; }
        public EditorFactoryRegistry Editors { get; private set; }
        public HostDTE DTE { get; private set; }

        /// <summary>
        /// Sites the package, as the shell does when it loads it.
        /// </summary>
        public T LoadPackage<T>(T package) where T : Package
        {
            Marshal.ThrowExceptionForHR(package.SetSite(Services));
            return package;
        }

        /// <summary>
        /// Runs a menu command through the package's command service; false if it has none such.
        /// </summary>
        public bool Invoke(Package package, Guid commandSet, int commandId)
        {
            var commands = (IMenuCommandService)((System.IServiceProvider)package).GetService(typeof(IMenuCommandService));
            return commands.GlobalInvoke(new CommandID(commandSet, commandId));
        }

        /// <summary>
        /// Opens the file in the editor that the package's ProvideEditorExtension names for its
        /// extension: a window showing the editor's pane, which saves the document when it closes.
        /// </summary>
        public Form OpenEditor(Package package, string fileName)
        {
            var extension = package.GetType().GetCustomAttributes(typeof(ProvideEditorExtensionAttribute), false)
                .Cast<ProvideEditorExtensionAttribute>()
                .First(a => string.Equals(a.Extension, Path.GetExtension(fileName), StringComparison.OrdinalIgnoreCase));
            IVsEditorFactory factory = Editors.Find(extension.FactoryType.GUID);
            IntPtr view, data;
            string caption;
            Guid commandUI;
            int flags;
            Marshal.ThrowExceptionForHR(factory.CreateEditorInstance(0, fileName, null, null, 0, IntPtr.Zero,
                out view, out data, out caption, out commandUI, out flags));
            var pane = (WindowPane)Marshal.GetObjectForIUnknown(view);
            var docData = (IVsPersistDocData)Marshal.GetObjectForIUnknown(data);
            Marshal.Release(view);
            Marshal.Release(data);
            Marshal.ThrowExceptionForHR(docData.LoadDocData(fileName));

            var window = new Form { Text = Path.GetFileName(fileName) + caption };
            var control = (Control)pane.Window;
            control.Dock = DockStyle.Fill;
            window.Controls.Add(control);
            window.FormClosed += (sender, e) =>
            {
                string savedAs;
                int cancelled;
                Marshal.ThrowExceptionForHR(docData.SaveDocData(VSSAVEFLAGS.VSSAVE_Save, out savedAs, out cancelled));
            };
            return window;
        }
    }

    /// <summary>
    /// The shell's services, found by the GUID of their type and handed out as IUnknown pointers.
    /// </summary>
    public class ShellServices : Microsoft.VisualStudio.OLE.Interop.IServiceProvider
    {
        private readonly Dictionary<Guid, object> services = new Dictionary<Guid, object>();

        public void Add(Type serviceType, object service)
        {
            services[serviceType.GUID] = service;
        }

        public int QueryService(ref Guid guidService, ref Guid riid, out IntPtr ppvObject)
        {
            object service;
            if (!services.TryGetValue(guidService, out service))
            {
                ppvObject = IntPtr.Zero;
                return VSConstants.E_NOINTERFACE;
            }
            ppvObject = Marshal.GetIUnknownForObject(service);
            return VSConstants.S_OK;
        }
    }

    /// <summary>
    /// The editor factories that packages register, by the factory's GUID. A registered factory
    /// is sited with the shell's services.
    /// </summary>
    [Guid("2d4533e3-e20c-455e-a144-42c06f619afc")]
    public class EditorFactoryRegistry
    {
        private readonly Dictionary<Guid, IVsEditorFactory> factories = new Dictionary<Guid, IVsEditorFactory>();
        private readonly ShellServices services;

        public EditorFactoryRegistry(ShellServices services)
        {
            this.services = services;
        }

        public void RegisterEditor(Guid editor, IVsEditorFactory factory)
        {
            Marshal.ThrowExceptionForHR(factory.SetSite(services));
            factories[editor] = factory;
        }

        public IVsEditorFactory Find(Guid editor)
        {
            IVsEditorFactory factory;
            return factories.TryGetValue(editor, out factory) ? factory : null;
        }
    }
}

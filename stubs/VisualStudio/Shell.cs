// Stand-in for the Visual Studio 2008 managed package framework (Microsoft.VisualStudio.Shell):
// only the members the package calls or overrides. The registration attributes only hold their
// values; nothing here writes or checks a registry entry or a load key.
using System;
using System.ComponentModel.Design;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.VisualStudio.Shell.Interop;

namespace Microsoft.VisualStudio.Shell
{
    /// <summary>
    /// A package. The shell sites it through SetSite, which runs Initialize; GetService then
    /// answers from the site, and IMenuCommandService with the package's own command service.
    /// </summary>
    public abstract class Package : System.IServiceProvider
    {
        private static Guid IID_IUnknown = new Guid("00000000-0000-0000-c000-000000000046");
        private Microsoft.VisualStudio.OLE.Interop.IServiceProvider site;
        private OleMenuCommandService menuService;

        public int SetSite(Microsoft.VisualStudio.OLE.Interop.IServiceProvider sp)
        {
            // A null site is stored and Initialize still runs, unlike Visual Studio's Package,
            // which takes a null site as the package being closed.
            site = sp;
            Initialize();
            return VSConstants.S_OK;
        }

        protected virtual void Initialize()
        {
            menuService = new OleMenuCommandService(this);
        }

        protected object GetService(Type serviceType)
        {
            // Services come only from the site or the menu service, unlike Visual Studio's
            // Package, which also hands out services added to its own service container.
            if (serviceType == typeof(IMenuCommandService))
            {
                return menuService;
            }
            Guid service = serviceType.GUID;
            IntPtr unknown;
            if (site == null || site.QueryService(ref service, ref IID_IUnknown, out unknown) != VSConstants.S_OK)
            {
                return null;
            }
            try
            {
                return Marshal.GetObjectForIUnknown(unknown);
            }
            finally
            {
                Marshal.Release(unknown);
            }
        }

        object System.IServiceProvider.GetService(Type serviceType)
        {
            return GetService(serviceType);
        }

        /// <summary>
        /// Hands the factory to the shell's registry of editor factories, under the factory's GUID.
        /// </summary>
        protected void RegisterEditorFactory(IVsEditorFactory factory)
        {
            // The factory goes to the host's registry, which is looked up as an ordinary service.
            // Visual Studio's Package registers it through the shell's IVsRegisterEditors service
            // instead.
            var registry = (global::VisualStudio.Host.EditorFactoryRegistry)GetService(typeof(global::VisualStudio.Host.EditorFactoryRegistry));
            registry.RegisterEditor(factory.GetType().GUID, factory);
        }
    }

    /// <summary>
    /// Only MenuCommandService's behaviour is here; the Visual Studio class also takes commands
    /// from the shell through IOleCommandTarget.
    /// </summary>
    public class OleMenuCommandService : MenuCommandService
    {
        public OleMenuCommandService(System.IServiceProvider serviceProvider) : base(serviceProvider)
        {
        }
    }

    /// <summary>
    /// The view of an editor; the shell shows its Window.
    /// </summary>
    public abstract class WindowPane
    {
        public abstract IWin32Window Window { get; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class PackageRegistrationAttribute : Attribute
    {
        public bool UseManagedResourcesOnly { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class DefaultRegistryRootAttribute : Attribute
    {
        public DefaultRegistryRootAttribute(string root) { Root = root; }
        public string Root { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class InstalledProductRegistrationAttribute : Attribute
    {
        public InstalledProductRegistrationAttribute(bool useInterface, string productName, string productDetails, string productId)
        {
            UseInterface = useInterface;
            ProductName = productName;
            ProductDetails = productDetails;
            ProductId = productId;
        }
        public bool UseInterface { get; private set; }
        public string ProductName { get; private set; }
        public string ProductDetails { get; private set; }
        public string ProductId { get; private set; }
        public int IconResourceID { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class ProvideMenuResourceAttribute : Attribute
    {
        public ProvideMenuResourceAttribute(int resourceID, int version) { ResourceID = resourceID; Version = version; }
        public int ResourceID { get; private set; }
        public int Version { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class ProvideLoadKeyAttribute : Attribute
    {
        public ProvideLoadKeyAttribute(string minimumEdition, string productVersion, string productName, string companyName, int resourceId)
        {
            MinimumEdition = minimumEdition;
            ProductVersion = productVersion;
            ProductName = productName;
            CompanyName = companyName;
            ResourceId = resourceId;
        }
        public string MinimumEdition { get; private set; }
        public string ProductVersion { get; private set; }
        public string ProductName { get; private set; }
        public string CompanyName { get; private set; }
        public int ResourceId { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class ProvideEditorExtensionAttribute : Attribute
    {
        public ProvideEditorExtensionAttribute(Type factoryType, string extension, int priority)
        {
            FactoryType = factoryType;
            Extension = extension;
            Priority = priority;
        }
        public Type FactoryType { get; private set; }
        public string Extension { get; private set; }
        public int Priority { get; private set; }
        public string ProjectGuid { get; set; }
        public string TemplateDir { get; set; }
        public int NameResourceID { get; set; }
        public string DefaultName { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class ProvideEditorLogicalViewAttribute : Attribute
    {
        public ProvideEditorLogicalViewAttribute(Type factoryType, string logicalView) { FactoryType = factoryType; LogicalView = logicalView; }
        public Type FactoryType { get; private set; }
        public string LogicalView { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class ProvideKeyBindingTableAttribute : Attribute
    {
        public ProvideKeyBindingTableAttribute(string tableViewGuid, int nameResourceID) { TableViewGuid = tableViewGuid; NameResourceID = nameResourceID; }
        public string TableViewGuid { get; private set; }
        public int NameResourceID { get; private set; }
    }
}

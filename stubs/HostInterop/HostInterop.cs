// Stand-in for the CAD host's document server types: only the members that WriteRedirectInfo
// calls. The objects behind them come from the stand-in loader, InventorServerLoader.c.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Inventor
{
    [ComImport, Guid("5E445023-8ACF-4316-B8B1-B5D40243198C"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IApprenticeServerComponent
    {
        /// <summary>
        /// Strings in this stub cross as ANSI char pointers (LPStr); the host's own interop
        /// assembly passes these COM strings as BSTR.
        /// </summary>
        ApprenticeServerDocument Open([MarshalAs(UnmanagedType.LPStr)] string FullFileName);
        void Close();
        FileLocations FileLocations { get; }
        SoftwareVersion SoftwareVersion { get; }
    }

    [ComImport, Guid("7601C5B1-8BAE-4135-8D2E-2800BBD2C77E")]
    public class ApprenticeServerComponent : IApprenticeServerComponent
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ApprenticeServerDocument Open([MarshalAs(UnmanagedType.LPStr)] string FullFileName);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Close();

        public virtual extern FileLocations FileLocations
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }

        public virtual extern SoftwareVersion SoftwareVersion
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }
    }

    [ComImport, Guid("BD74533A-921F-4CFC-86CB-1EAB0007547E"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ApprenticeServerDocument
    {
        string FullFileName { [return: MarshalAs(UnmanagedType.LPStr)] get; }
        string RedirectionInfo
        {
            [return: MarshalAs(UnmanagedType.LPStr)] get;
            [param: MarshalAs(UnmanagedType.LPStr)] set;
        }
    }

    [ComImport, Guid("42026825-C234-4784-BB20-1FF951F8CA3E"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface FileLocations
    {
        string Workspace { [return: MarshalAs(UnmanagedType.LPStr)] get; }
    }

    [ComImport, Guid("566AC75B-DE5A-41D3-9C98-853AF8F0DCA6"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface SoftwareVersion
    {
        int Major { get; }
    }
}

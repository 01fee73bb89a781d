/*
 * Declares a COM interface, identified by its GUID and embedded as a type-equivalent interop type,
 * whose two methods are invoked through COM dispatch IDs rather than managed bodies.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ThunderAgentLib
{
    [ComImport, TypeIdentifier, Guid("1622F56A-0C55-464C-B472-377845DEF21D")]
    public interface IAgent
    {
        /// <summary>
        /// Only the URL is required; omitted arguments are sent as the empty strings, -1 or 0
        /// declared here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(2)]
        void AddTask([In, MarshalAs(UnmanagedType.BStr)] string bstrUrl, [In, MarshalAs(UnmanagedType.BStr)] string bstrFileName = "", [In, MarshalAs(UnmanagedType.BStr)] string bstrPath = "", [In, MarshalAs(UnmanagedType.BStr)] string bstrComments = "", [In, MarshalAs(UnmanagedType.BStr)] string bstrReferUrl = "", [In] int nStartMode = -1, [In] int nOnlyFromOrigin = 0, [In] int nOriginThreadCount = -1);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(3)]
        int CommitTasks();
    }
}

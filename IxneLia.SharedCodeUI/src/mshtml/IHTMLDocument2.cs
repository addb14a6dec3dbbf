/*
 * Declares a COM-imported MSHTML document interface, identified by its GUID and marked
 * TypeIdentifier for type equivalence, with members for writing, closing, clearing and running
 * commands.
 */
namespace mshtml
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    [Guid("332C4425-26CB-11D0-B483-00C04FD90119"), TypeIdentifier]
    [ComImport]
    public interface IHTMLDocument2 : IHTMLDocument
    {
        [DispId(0x41f)]
        void writeln([In] params object[] psarray);
        [DispId(0x421)]
        void close();
        [DispId(0x422)]
        void clear();
        /// <summary>
        /// cmdID is marshaled as a BSTR and value as a VARIANT, and showUI defaults to false when
        /// omitted.
        /// </summary>
        [DispId(0x429)]
        bool execCommand([In, MarshalAs(UnmanagedType.BStr)] string cmdID, [In, Optional, DefaultParameterValue(false)] bool showUI, [In, Optional, MarshalAs(UnmanagedType.Struct)] object value);
    }
}

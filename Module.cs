/*
 * Binds two C runtime exports from msvcrt.dll with the cdecl convention: @new takes a byte count
 * and returns a native block, and delete frees such a block. ShepardInterpolation pairs them for
 * its scratch buffer.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Runtime.CompilerServices;


internal class Module
{
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint="??3@YAXPAX@Z"), CLSCompliant(false), MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public extern static void delete([MarshalAs(UnmanagedType.SysUInt)] IntPtr p0); 

	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint="??2@YAPAXI@Z"), CLSCompliant(false), MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
	public extern static IntPtr @new([MarshalAs(UnmanagedType.SysUInt)] UInt32 p0);
}

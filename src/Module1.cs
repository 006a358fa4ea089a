/*
 * Declares the native entry points the viewer calls, from the C runtime, OpenGL, GLU and the Win32
 * user, GDI, shell and kernel libraries, and adds the unsafe helpers that use them. A group of
 * BIPSCORE_ helpers reads and writes single fields of an opaque handle at fixed byte offsets, and
 * turns float depths into integer steps for scanning records. Cylinder_Draw stores its mode bytes
 * in a caller-owned Cylinder block and calls Cylinder_Build to fill that block's vertex, normal
 * and texture-coordinate arrays. It then points OpenGL's client arrays at those same bytes and
 * draws one triangle strip. The static s_roll is shared between the two: Draw writes it and Build
 * reads it. Main shows a splash form and then the main form, one after the other.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;
using System.Security;
using System.Windows.Forms;

internal partial class Module1 {
/// <summary>
/// Standard OpenGL enum values, passed to glEnable, glBindTexture, glBlendFunc, glDrawArrays and
/// the client-array calls in Cylinder_Draw.
/// </summary>
private const uint GL_TEXTURE_2D = 0x0DE1;
private const uint GL_LIGHTING = 0x0B50;
private const uint GL_BLEND = 0x0BE2;
/// <summary>
/// GL_ONE as source factor with GL_ONE_MINUS_SRC_ALPHA as destination gives result = src + dst * (1
/// - srcAlpha), the blend for textures whose colour is already multiplied by alpha.
/// </summary>
private const uint GL_ONE = 1;
private const uint GL_ONE_MINUS_SRC_ALPHA = 0x0303;
private const uint GL_FLOAT = 0x1406;
private const uint GL_TRIANGLE_STRIP = 0x0005;
private const uint GL_VERTEX_ARRAY = 0x8074;
private const uint GL_NORMAL_ARRAY = 0x8075;
private const uint GL_TEXTURE_COORD_ARRAY = 0x8078;

/// <summary>
/// Byte layout of a Cylinder block, reached only through raw pointer arithmetic. The vertex and
/// normal regions are each 888 bytes (222 floats, 37 columns of 6 floats). The texture-coordinate
/// region is 592 bytes (148 floats, 37 columns of 4). Thirty-seven columns is exactly count + 1 for
/// the largest segment count of 36. Raising that count would write past CylinderNormalsOffset and
/// overwrite the next region.
/// </summary>
private const int CylinderTextureHeightOffset = 0;
private const int CylinderThicknessOffset = 4;
private const int CylinderHeightOffset = 8;
/// <summary>
/// Each column stores a top and a bottom vertex of 3 floats, packed together with no stride.
/// </summary>
private const int CylinderVerticesOffset = 12;
private const int CylinderNormalsOffset = 900;
/// <summary>
/// Each column stores a top and a bottom (u, v) pair, so one column takes 4 floats.
/// </summary>
private const int CylinderTexCoordsOffset = 1788;
private const int CylinderSegmentsOffset = 2380;
/// <summary>
/// One signed byte; Cylinder_Build compares it with 'A' to pick 36 segments, and any other value
/// gives 18.
/// </summary>
private const int CylinderExpansionModeOffset = 2384;
/// <summary>
/// Treated as a bool byte; when it is non-zero, the inside-view path takes over in both Draw and
/// Build.
/// </summary>
private const int CylinderInsideModeOffset = 2385;

internal static int s_defaultSizeA = 32;
internal static float s_defaultScale = 1f;
internal static int s_defaultSizeB = 32;
/// <summary>
/// Written by Cylinder_Draw before it calls Cylinder_Build. In inside mode Build adds s_roll / 360
/// to each u; for example, a roll of 90 shifts every u by 0.25.
/// </summary>
internal static float s_roll = 0f;

/// <summary>
/// SuppressUnmanagedCodeSecurity skips the runtime's per-call permission stack walk for these
/// imports. Pointer arguments are passed through unchanged, so they must point to live, fixed
/// memory for the whole call.
/// </summary>
[DllImport("KERNEL32.dll", EntryPoint="DecodePointer")]
[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
[SecurityCritical]
[SuppressUnmanagedCodeSecurity()]
public extern static unsafe void* DecodePointer(void* Ptr);
[DllImport("MSVCR100.dll", EntryPoint="_encoded_null", CallingConvention=CallingConvention.Cdecl)]
[SecurityCritical]
[SuppressUnmanagedCodeSecurity()]
[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
public extern static unsafe void* _encoded_null();
[DllImport("KERNEL32.dll", EntryPoint="EncodePointer")]
[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
[SecurityCritical]
[SuppressUnmanagedCodeSecurity()]
public extern static unsafe void* EncodePointer(void* Ptr);
[DllImport("MSVCR100.dll", EntryPoint="_getptd", CallingConvention=CallingConvention.Cdecl)]
[SuppressUnmanagedCodeSecurity()]
[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
public extern static unsafe _tiddata* _getptd();
[DllImport("MSVCR100.dll", EntryPoint="_unlock", CallingConvention=CallingConvention.Cdecl)]
[SuppressUnmanagedCodeSecurity()]
[SecurityCritical]
[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
public extern static void _unlock(int _File);
[DllImport("MSVCR100.dll", EntryPoint="_lock", CallingConvention=CallingConvention.Cdecl)]
[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
[SuppressUnmanagedCodeSecurity()]
[SecurityCritical]
public extern static void _lock(int _File);

/// <summary>
/// C++ runtime exception-handling helpers imported by their exported names. They work on native
/// frame and throw-info structures given as raw pointers.
/// </summary>
[DllImport("MSVCR100.dll", EntryPoint="__AdjustPointer", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
[SuppressUnmanagedCodeSecurity()]
internal extern static unsafe void* __AdjustPointer(void* p0, PMD* p1);
[DllImport("MSVCR100.dll", EntryPoint="_CxxThrowException", SetLastError=true, CallingConvention=CallingConvention.StdCall)]
[SuppressUnmanagedCodeSecurity()]
internal extern static unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);
[DllImport("MSVCR100.dll", EntryPoint="?terminate@@YAXXZ", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
[SuppressUnmanagedCodeSecurity()]
internal extern static void terminate();
[DllImport("MSVCR100.dll", EntryPoint="_purecall", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
[SuppressUnmanagedCodeSecurity()]
internal extern static int _purecall();
/// <summary>
/// C runtime string, memory and file functions. Their sbyte* strings must be NUL-terminated, and
/// _iobuf* streams must come from fopen.
/// </summary>
[DllImport("MSVCR100.dll", EntryPoint="strcpy_s", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
[SuppressUnmanagedCodeSecurity()]
internal extern static unsafe int strcpy_s(sbyte* p0, UInt32 p1, sbyte* p2);
[DllImport("MSVCR100.dll", EntryPoint="malloc", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
[SuppressUnmanagedCodeSecurity()]
internal extern static unsafe void* malloc(UInt32 p0);
[DllImport("MSVCR100.dll", EntryPoint="free", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
[SuppressUnmanagedCodeSecurity()]
internal extern static unsafe void free(void* p0);
[DllImport("MSVCR100.dll", EntryPoint="memcpy", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
[SuppressUnmanagedCodeSecurity()]
internal extern static unsafe void* memcpy(void* p0, void* p1, UInt32 p2);
[DllImport("MSVCR100.dll", EntryPoint="??3@YAXPAX@Z", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
[SuppressUnmanagedCodeSecurity()]
internal extern static unsafe void OperatorDelete(void* p0);
[DllImport("MSVCR100.dll", EntryPoint="strcmp", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
[SuppressUnmanagedCodeSecurity()]
internal extern static unsafe int strcmp(sbyte* p0, sbyte* p1);
[DllImport("MSVCR100.dll", EntryPoint="?_inconsistency@@YAXXZ", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
[SuppressUnmanagedCodeSecurity()]
internal extern static void _inconsistency();
[DllImport("MSVCR100.dll", EntryPoint="_IsExceptionObjectToBeDestroyed", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
[SuppressUnmanagedCodeSecurity()]
internal extern static unsafe Int32 _IsExceptionObjectToBeDestroyed(void* p0);
[DllImport("MSVCR100.dll", EntryPoint="?_ValidateRead@@YAHPBXI@Z", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
[SuppressUnmanagedCodeSecurity()]
internal extern static unsafe Int32 _ValidateRead(void* p0, UInt32 p1);
[DllImport("MSVCR100.dll", EntryPoint="_CreateFrameInfo", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
[SuppressUnmanagedCodeSecurity()]
internal extern static unsafe FrameInfo* _CreateFrameInfo(FrameInfo* p0, void* p1);
[DllImport("MSVCR100.dll", EntryPoint="?_ValidateWrite@@YAHPAXI@Z", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
[SuppressUnmanagedCodeSecurity()]
internal extern static unsafe Int32 _ValidateWrite(void* p0, UInt32 p1);
[DllImport("MSVCR100.dll", EntryPoint="_FindAndUnlinkFrame", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
[SuppressUnmanagedCodeSecurity()]
internal extern static unsafe void _FindAndUnlinkFrame(FrameInfo* p0);
[DllImport("MSVCR100.dll", EntryPoint="memmove", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
[SuppressUnmanagedCodeSecurity()]
internal extern static unsafe void* memmove(void* p0, void* p1, UInt32 p2);
[DllImport("MSVCR100.dll", EntryPoint="__FrameUnwindFilter", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
[SuppressUnmanagedCodeSecurity()]
internal extern static unsafe Int32 __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);
[DllImport("MSVCR100.dll", EntryPoint="_callnewh", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
[SuppressUnmanagedCodeSecurity()]
internal extern static Int32 _callnewh(UInt32 p0);
[DllImport("MSVCR100.dll", EntryPoint="_time64", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
[SuppressUnmanagedCodeSecurity()]
internal extern static unsafe Int64 _time64(Int64* p0);
[DllImport("MSVCR100.dll", EntryPoint="fclose", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
[SuppressUnmanagedCodeSecurity()]
internal extern static unsafe Int32 fclose(_iobuf* p0);
[DllImport("MSVCR100.dll", EntryPoint="atof", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
[SuppressUnmanagedCodeSecurity()]
internal extern static unsafe Double atof(sbyte* p0);
[DllImport("MSVCR100.dll", EntryPoint="fseek", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
[SuppressUnmanagedCodeSecurity()]
internal extern static unsafe Int32 fseek(_iobuf* p0, Int32 p1, Int32 p2);
[DllImport("MSVCR100.dll", EntryPoint="_localtime64", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
[SuppressUnmanagedCodeSecurity()]
internal extern static unsafe tm* _localtime64(Int64* p0);
[DllImport("MSVCR100.dll", EntryPoint="fwrite", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
[SuppressUnmanagedCodeSecurity()]
internal extern static unsafe UInt32 fwrite(void* p0, UInt32 p1, UInt32 p2, _iobuf* p3);
[DllImport("MSVCR100.dll", EntryPoint="fread", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
[SuppressUnmanagedCodeSecurity()]
internal extern static unsafe UInt32 fread(void* p0, UInt32 p1, UInt32 p2, _iobuf* p3);
[DllImport("MSVCR100.dll", EntryPoint="fopen", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
[SuppressUnmanagedCodeSecurity()]
internal extern static unsafe _iobuf* fopen(sbyte* p0, sbyte* p1);
[DllImport("MSVCR100.dll", EntryPoint="strncpy", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
[SuppressUnmanagedCodeSecurity()]
internal extern static unsafe sbyte* strncpy(sbyte* p0, sbyte* p1, UInt32 p2);
[DllImport("MSVCR100.dll", EntryPoint="fflush", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
[SuppressUnmanagedCodeSecurity()]
internal extern static unsafe Int32 fflush(_iobuf* p0);
/// <summary>
/// The 64-bit seek and tell variants take and return Int64 offsets, so positions past the Int32
/// range of fseek can be reached.
/// </summary>
[DllImport("MSVCR100.dll", EntryPoint="_fseeki64", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
[SuppressUnmanagedCodeSecurity()]
internal extern static unsafe Int32 _fseeki64(_iobuf* p0, Int64 p1, Int32 p2);
[DllImport("MSVCR100.dll", EntryPoint="ceil", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
[SuppressUnmanagedCodeSecurity()]
internal extern static Double ceil(Double p0);
[DllImport("MSVCR100.dll", EntryPoint="atoi", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
[SuppressUnmanagedCodeSecurity()]
internal extern static unsafe Int32 atoi(sbyte* p0);
[DllImport("MSVCR100.dll", EntryPoint="fgetpos", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
[SuppressUnmanagedCodeSecurity()]
internal extern static unsafe Int32 fgetpos(_iobuf* p0, Int64* p1);
[DllImport("MSVCR100.dll", EntryPoint="_ftelli64", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
[SuppressUnmanagedCodeSecurity()]
internal extern static unsafe Int64 _ftelli64(_iobuf* p0);

/// <summary>
/// OpenGL, GLU and WGL calls use StdCall, which matches the WINAPI convention of these system
/// libraries. The gl* calls act on whatever rendering context wglMakeCurrent last made current on
/// the calling thread.
/// </summary>
[DllImport("OPENGL32.dll", EntryPoint="glLoadIdentity", SetLastError=true, CallingConvention=CallingConvention.StdCall)]
[SuppressUnmanagedCodeSecurity()]
internal extern static void glLoadIdentity();
[DllImport("OPENGL32.dll", EntryPoint="glEnable", SetLastError=true, CallingConvention=CallingConvention.StdCall)]
[SuppressUnmanagedCodeSecurity()]
internal extern static void glEnable(UInt32 p0);
[DllImport("OPENGL32.dll", EntryPoint="glLightfv", SetLastError=true, CallingConvention=CallingConvention.StdCall)]
[SuppressUnmanagedCodeSecurity()]
internal extern static unsafe void glLightfv(UInt32 p0, UInt32 p1, Single* p2);
[DllImport("OPENGL32.dll", EntryPoint="glMatrixMode", SetLastError=true, CallingConvention=CallingConvention.StdCall)]
[SuppressUnmanagedCodeSecurity()]
internal extern static void glMatrixMode(UInt32 p0);
[DllImport("GLU32.dll", EntryPoint="gluLookAt", SetLastError=true, CallingConvention=CallingConvention.StdCall)]
[SuppressUnmanagedCodeSecurity()]
internal extern static void gluLookAt(Double p0, Double p1, Double p2, Double p3, Double p4, Double p5, Double p6, Double p7, Double p8);
[DllImport("MSVCR100.dll", EntryPoint="??2@YAPAXI@Z", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
[SuppressUnmanagedCodeSecurity()]
internal extern static unsafe void* OperatorNew(UInt32 p0);
[DllImport("OPENGL32.dll", EntryPoint="wglDeleteContext", SetLastError=true, CallingConvention=CallingConvention.StdCall)]
[SuppressUnmanagedCodeSecurity()]
internal extern static unsafe Int32 wglDeleteContext(HGLRC__* p0);
[DllImport("OPENGL32.dll", EntryPoint="glGenTextures", SetLastError=true, CallingConvention=CallingConvention.StdCall)]
[SuppressUnmanagedCodeSecurity()]
internal extern static unsafe void glGenTextures(Int32 p0, UInt32* p1);
[DllImport("USER32.dll", EntryPoint="GetWindowRect", SetLastError=true, CallingConvention=CallingConvention.StdCall)]
[SuppressUnmanagedCodeSecurity()]
internal extern static unsafe Int32 GetWindowRect(HWND__* p0, tagRECT* p1);
[DllImport("OPENGL32.dll", EntryPoint="glViewport", SetLastError=true, CallingConvention=CallingConvention.StdCall)]
[SuppressUnmanagedCodeSecurity()]
internal extern static void glViewport(Int32 p0, Int32 p1, Int32 p2, Int32 p3);
[DllImport("USER32.dll", EntryPoint="GetDC", SetLastError=true, CallingConvention=CallingConvention.StdCall)]
[SuppressUnmanagedCodeSecurity()]
internal extern static unsafe HDC__* GetDC(HWND__* p0);
[DllImport("OPENGL32.dll", EntryPoint="glReadPixels", SetLastError=true, CallingConvention=CallingConvention.StdCall)]
[SuppressUnmanagedCodeSecurity()]
internal extern static unsafe void glReadPixels(Int32 p0, Int32 p1, Int32 p2, Int32 p3, UInt32 p4, UInt32 p5, void* p6);
[DllImport("OPENGL32.dll", EntryPoint="wglMakeCurrent", SetLastError=true, CallingConvention=CallingConvention.StdCall)]
[SuppressUnmanagedCodeSecurity()]
internal extern static unsafe Int32 wglMakeCurrent(HDC__* p0, HGLRC__* p1);
[DllImport("OPENGL32.dll", EntryPoint="glGetString", SetLastError=true, CallingConvention=CallingConvention.StdCall)]
[SuppressUnmanagedCodeSecurity()]
internal extern static unsafe byte* glGetString(UInt32 p0);
[DllImport("OPENGL32.dll", EntryPoint="glDisable", SetLastError=true, CallingConvention=CallingConvention.StdCall)]
[SuppressUnmanagedCodeSecurity()]
internal extern static void glDisable(UInt32 p0);
[DllImport("OPENGL32.dll", EntryPoint="glTexImage2D", SetLastError=true, CallingConvention=CallingConvention.StdCall)]
[SuppressUnmanagedCodeSecurity()]
internal extern static unsafe void glTexImage2D(UInt32 p0, Int32 p1, Int32 p2, Int32 p3, Int32 p4, Int32 p5, UInt32 p6, UInt32 p7, void* p8);
[DllImport("USER32.dll", EntryPoint="ReleaseDC", SetLastError=true, CallingConvention=CallingConvention.StdCall)]
[SuppressUnmanagedCodeSecurity()]
internal extern static unsafe Int32 ReleaseDC(HWND__* p0, HDC__* p1);
[DllImport("OPENGL32.dll", EntryPoint="glBindTexture", SetLastError=true, CallingConvention=CallingConvention.StdCall)]
[SuppressUnmanagedCodeSecurity()]
internal extern static void glBindTexture(UInt32 p0, UInt32 p1);
[DllImport("OPENGL32.dll", EntryPoint="glOrtho", SetLastError=true, CallingConvention=CallingConvention.StdCall)]
[SuppressUnmanagedCodeSecurity()]
internal extern static void glOrtho(Double p0, Double p1, Double p2, Double p3, Double p4, Double p5);
[DllImport("OPENGL32.dll", EntryPoint="glTexParameterf", SetLastError=true, CallingConvention=CallingConvention.StdCall)]
[SuppressUnmanagedCodeSecurity()]
internal extern static void glTexParameterf(UInt32 p0, UInt32 p1, Single p2);
[DllImport("GDI32.dll", EntryPoint="ChoosePixelFormat", SetLastError=true, CallingConvention=CallingConvention.StdCall)]
[SuppressUnmanagedCodeSecurity()]
internal extern static unsafe Int32 ChoosePixelFormat(HDC__* p0, tagPIXELFORMATDESCRIPTOR* p1);
[DllImport("OPENGL32.dll", EntryPoint="glTexSubImage2D", SetLastError=true, CallingConvention=CallingConvention.StdCall)]
[SuppressUnmanagedCodeSecurity()]
internal extern static unsafe void glTexSubImage2D(UInt32 p0, Int32 p1, Int32 p2, Int32 p3, Int32 p4, Int32 p5, UInt32 p6, UInt32 p7, void* p8);
[DllImport("GDI32.dll", EntryPoint="SetPixelFormat", SetLastError=true, CallingConvention=CallingConvention.StdCall)]
[SuppressUnmanagedCodeSecurity()]
internal extern static unsafe Int32 SetPixelFormat(HDC__* p0, Int32 p1, tagPIXELFORMATDESCRIPTOR* p2);
[DllImport("OPENGL32.dll", EntryPoint="glClearColor", SetLastError=true, CallingConvention=CallingConvention.StdCall)]
[SuppressUnmanagedCodeSecurity()]
internal extern static void glClearColor(Single p0, Single p1, Single p2, Single p3);
[DllImport("GDI32.dll", EntryPoint="SwapBuffers", SetLastError=true, CallingConvention=CallingConvention.StdCall)]
[SuppressUnmanagedCodeSecurity()]
internal extern static unsafe Int32 SwapBuffers(HDC__* p0);
[DllImport("OPENGL32.dll", EntryPoint="glClear", SetLastError=true, CallingConvention=CallingConvention.StdCall)]
[SuppressUnmanagedCodeSecurity()]
internal extern static void glClear(UInt32 p0);
[DllImport("OPENGL32.dll", EntryPoint="wglCreateContext", SetLastError=true, CallingConvention=CallingConvention.StdCall)]
[SuppressUnmanagedCodeSecurity()]
internal extern static unsafe HGLRC__* wglCreateContext(HDC__* p0);
[DllImport("OPENGL32.dll", EntryPoint="glGetIntegerv", SetLastError=true, CallingConvention=CallingConvention.StdCall)]
[SuppressUnmanagedCodeSecurity()]
internal extern static unsafe void glGetIntegerv(UInt32 p0, Int32* p1);
[DllImport("OPENGL32.dll", EntryPoint="glDeleteTextures", SetLastError=true, CallingConvention=CallingConvention.StdCall)]
[SuppressUnmanagedCodeSecurity()]
internal extern static unsafe void glDeleteTextures(Int32 p0, UInt32* p1);
[DllImport("OPENGL32.dll", EntryPoint="glTexCoordPointer", SetLastError=true, CallingConvention=CallingConvention.StdCall)]
[SuppressUnmanagedCodeSecurity()]
internal extern static unsafe void glTexCoordPointer(Int32 p0, UInt32 p1, Int32 p2, void* p3);
[DllImport("OPENGL32.dll", EntryPoint="glTranslatef", SetLastError=true, CallingConvention=CallingConvention.StdCall)]
[SuppressUnmanagedCodeSecurity()]
internal extern static void glTranslatef(Single p0, Single p1, Single p2);
[DllImport("OPENGL32.dll", EntryPoint="glVertexPointer", SetLastError=true, CallingConvention=CallingConvention.StdCall)]
[SuppressUnmanagedCodeSecurity()]
internal extern static unsafe void glVertexPointer(Int32 p0, UInt32 p1, Int32 p2, void* p3);
[DllImport("OPENGL32.dll", EntryPoint="glScalef", SetLastError=true, CallingConvention=CallingConvention.StdCall)]
[SuppressUnmanagedCodeSecurity()]
internal extern static void glScalef(Single p0, Single p1, Single p2);
[DllImport("OPENGL32.dll", EntryPoint="glNormalPointer", SetLastError=true, CallingConvention=CallingConvention.StdCall)]
[SuppressUnmanagedCodeSecurity()]
internal extern static unsafe void glNormalPointer(UInt32 p0, Int32 p1, void* p2);
[DllImport("OPENGL32.dll", EntryPoint="glBlendFunc", SetLastError=true, CallingConvention=CallingConvention.StdCall)]
[SuppressUnmanagedCodeSecurity()]
internal extern static void glBlendFunc(UInt32 p0, UInt32 p1);
[DllImport("OPENGL32.dll", EntryPoint="glRotatef", SetLastError=true, CallingConvention=CallingConvention.StdCall)]
[SuppressUnmanagedCodeSecurity()]
internal extern static void glRotatef(Single p0, Single p1, Single p2, Single p3);
[DllImport("OPENGL32.dll", EntryPoint="glDisableClientState", SetLastError=true, CallingConvention=CallingConvention.StdCall)]
[SuppressUnmanagedCodeSecurity()]
internal extern static void glDisableClientState(UInt32 p0);
[DllImport("OPENGL32.dll", EntryPoint="glDrawArrays", SetLastError=true, CallingConvention=CallingConvention.StdCall)]
[SuppressUnmanagedCodeSecurity()]
internal extern static void glDrawArrays(UInt32 p0, Int32 p1, Int32 p2);
[DllImport("OPENGL32.dll", EntryPoint="glEnableClientState", SetLastError=true, CallingConvention=CallingConvention.StdCall)]
[SuppressUnmanagedCodeSecurity()]
internal extern static void glEnableClientState(UInt32 p0);
/// <summary>
/// CreateDIBSection writes the address of the new bitmap's pixel memory through the void**
/// argument. That memory stays valid until the bitmap is freed with DeleteObject.
/// </summary>
[DllImport("GDI32.dll", EntryPoint="CreateDIBSection", SetLastError=true, CallingConvention=CallingConvention.StdCall)]
[SuppressUnmanagedCodeSecurity()]
internal extern static unsafe HBITMAP__* CreateDIBSection(HDC__* p0, tagBITMAPINFO* p1, UInt32 p2, void** p3, void* p4, UInt32 p5);
/// <summary>
/// SHGetFileInfoW takes a NUL-terminated UTF-16 path and fills the given _SHFILEINFOW. An icon
/// handle it returns there is released with DestroyIcon.
/// </summary>
[DllImport("SHELL32.dll", EntryPoint="SHGetFileInfoW", SetLastError=true, CallingConvention=CallingConvention.StdCall)]
[SuppressUnmanagedCodeSecurity()]
internal extern static unsafe UInt32 SHGetFileInfoW(Char* p0, UInt32 p1, _SHFILEINFOW* p2, UInt32 p3, UInt32 p4);
[DllImport("GDI32.dll", EntryPoint="DeleteObject", SetLastError=true, CallingConvention=CallingConvention.StdCall)]
[SuppressUnmanagedCodeSecurity()]
internal extern static unsafe Int32 DeleteObject(void* p0);
/// <summary>
/// WideCharToMultiByte converts UTF-16 text to a multibyte code page. When the output size argument
/// is 0, it returns the byte count needed instead of writing anything.
/// </summary>
[DllImport("KERNEL32.dll", EntryPoint="WideCharToMultiByte", SetLastError=true, CallingConvention=CallingConvention.StdCall)]
[SuppressUnmanagedCodeSecurity()]
internal extern static unsafe Int32 WideCharToMultiByte(UInt32 p0, UInt32 p1, Char* p2, Int32 p3, sbyte* p4, Int32 p5, sbyte* p6, Int32* p7);
[DllImport("USER32.dll", EntryPoint="DestroyIcon", SetLastError=true, CallingConvention=CallingConvention.StdCall)]
[SuppressUnmanagedCodeSecurity()]
internal extern static unsafe Int32 DestroyIcon(HICON__* p0);

/// <summary>
/// Turns the float depth of record pos into an integer in units of 0.00001, truncated toward zero.
/// BIPSCORE_getNextFixedDepthPos compares records by these integers.
/// </summary>
internal unsafe static int BIPSCORE_getIntDepth(void* handle, long pos)
{
    float depth = BIPSCORE_getDepth(handle, pos);
    // The 0.00001 bias stops a depth stored just under a step from truncating one unit low. For
    // example, 12.344999 becomes 12.345009 and then 1234500, not 1234499.
    return (int)(float)((depth + (double)0.00001f) * 100000.0);
}
/// <summary>
/// Reads the int at HandleVersionOffset and returns its bits as uint, so a stored -1 comes back as
/// 4294967295. A null handle returns 0.
/// </summary>
internal unsafe static uint BIPSCORE_getVersion(void* handle)
{
    int version = 0;
    if (handle != null)
    {
        version = *(int*)((byte*)handle + HandleVersionOffset);
    }
    return (uint)version;
}
/// <summary>
/// Returns the index of the first record after pos whose depth lies on a 0.01 step and differs from
/// the step at pos, or the line count when no later record of the file reaches one. A null handle
/// returns pos unchanged. Example: at 12.345 the steps are 12345, and the loop stops at the first
/// record reaching 12350.
/// </summary>
internal unsafe static long BIPSCORE_getNextFixedDepthPos(void* handle, long pos)
{
    long result = pos;
    if (handle != null)
    {
        long next = pos + 1;
        // Dividing by 100 drops the last two digits of the 0.00001 units. What remains are 0.001
        // steps, and a multiple of 10 among them marks a 0.01 step.
        long startStep = BIPSCORE_getIntDepth(handle, pos) / 100;
        // When pos is already the last record, next equals count, the loop does not run, and count
        // is returned.
        long count = BIPSCORE_getTotalLineCount(handle);
        while (next < count)
        {
            long step = BIPSCORE_getIntDepth(handle, next) / 100;
            // Both conditions are needed. Without the comparison with startStep, a record on the
            // same 0.01 step as pos, such as a repeated 12350, would end the scan at once.
            if (step % 10 == 0 && startStep != step)
            {
                break;
            }
            next = next + 1;
        }
        result = next;
    }
    return result;
}
/// <summary>
/// Stores each gamma as one signed byte: the value times 10, truncated, masked to its low 8 bits,
/// minus 8. For example, 1.5 gives 15 - 8 = 7 and 1.0 gives 2. Red, green and blue go to three
/// consecutive bytes starting at HandleGammaOffset. A null handle leaves everything unchanged.
/// </summary>
internal unsafe static void BIPSCORE_setGammaFilter(void* handle, double gamma_r, double gamma_g, double gamma_b)
{
    if (handle != null)
    {
        byte* h = (byte*)handle;
        *(sbyte*)(h + HandleGammaOffset) = (sbyte)(((int)(uint)(gamma_r * 10.0) & 0xFF) - 8);
        *(sbyte*)(h + HandleGammaOffset + 1) = (sbyte)(((int)(uint)(gamma_g * 10.0) & 0xFF) - 8);
        *(sbyte*)(h + HandleGammaOffset + 2) = (sbyte)(((int)(uint)(gamma_b * 10.0) & 0xFF) - 8);
    }
}
/// <summary>
/// Writes the flag's bit pattern into one byte at HandleInverseOffset, and does nothing on a null
/// handle. BIPSCORE_getInverseMode reads the same byte back.
/// </summary>
internal unsafe static void BIPSCORE_setInverseMode(void* handle, sbyte flag)
{
    if (handle != null)
    {
        *((byte*)handle + HandleInverseOffset) = (byte)flag;
    }
}
/// <summary>
/// Returns 0 for a null handle, so callers cannot tell a null handle from a cleared flag.
/// </summary>
internal unsafe static sbyte BIPSCORE_getInverseMode(void* handle)
{
    sbyte mode = 0;
    if (handle != null)
    {
        mode = (sbyte)(*((byte*)handle + HandleInverseOffset));
    }
    return mode;
}

/// <summary>
/// Treats the first uint of the Bottom block as a texture name and deletes it only when it is
/// non-zero. The pointer is read with no null check, so bottom must be valid.
/// </summary>
internal unsafe static void Bottom_Destroy(Bottom* bottom)
{
    if (*(uint*)bottom != 0)
    {
        glDeleteTextures(1, (uint*)bottom);
    }
}
/// <summary>
/// Deletes two texture names stored back to back at the start of the Compass block. Unlike
/// Bottom_Destroy, this tests the pointer rather than the names. glDeleteTextures ignores names
/// that are 0.
/// </summary>
internal unsafe static void Compass_Destroy(Compass* compass)
{
    if (compass != null)
    {
        glDeleteTextures(2, (uint*)compass);
    }
}

/// <summary>
/// Clears thickness and height, and sets 36 segments with expansion mode 'A'. The texture-height
/// float at offset 0 and the inside flag are not written here, so they keep whatever the block held
/// before.
/// </summary>
internal unsafe static void Cylinder_Init(Cylinder* cylinder)
{
    byte* c = (byte*)cylinder;
    *(float*)(c + CylinderThicknessOffset) = 0f;
    *(float*)(c + CylinderHeightOffset) = 0f;
    *(int*)(c + CylinderSegmentsOffset) = 36;
    *(sbyte*)(c + CylinderExpansionModeOffset) = (sbyte)'A';
}
/// <summary>
/// Order matters here. The mode bytes and s_roll must be stored before Cylinder_Build runs, because
/// Build reads them to choose the segment count and the u offset. The arrays must be built before
/// the gl*Pointer calls hand their addresses to OpenGL.
/// </summary>
internal unsafe static void Cylinder_Draw(Cylinder* cylinder, uint textureName, float pos, float thickness, float height, float roll, sbyte expansionMode, bool insideMode)
{
    byte* c = (byte*)cylinder;
    s_roll = roll;
    *(sbyte*)(c + CylinderExpansionModeOffset) = expansionMode;
    *(bool*)(c + CylinderInsideModeOffset) = insideMode;
    Cylinder_Build(cylinder, thickness, height);
    glEnable(GL_TEXTURE_2D);
    glBindTexture(GL_TEXTURE_2D, textureName);
    // Translate and rotate change the current matrix, and nothing here pushes or pops it. The
    // caller must save and restore the matrix around this call, or each draw will add on to the
    // last.
    glTranslatef(0f, pos, 0f);
    // In inside mode the geometry gets a fixed 90-degree turn and lighting is switched off; roll
    // instead shifts the texture in Build. Lighting is not switched back on before returning.
    if (insideMode)
    {
        glDisable(GL_LIGHTING);
        glRotatef(90f, 0f, 1f, 0f);
    }
    else
    {
        // In the outside view, roll turns the geometry about the Y axis, and the texture
        // coordinates do not shift.
        glRotatef(roll, 0f, 1f, 0f);
    }
    glEnableClientState(GL_NORMAL_ARRAY);
    glNormalPointer(GL_FLOAT, 0, c + CylinderNormalsOffset);
    glEnableClientState(GL_VERTEX_ARRAY);
    glVertexPointer(3, GL_FLOAT, 0, c + CylinderVerticesOffset);
    glEnableClientState(GL_TEXTURE_COORD_ARRAY);
    glTexCoordPointer(2, GL_FLOAT, 0, c + CylinderTexCoordsOffset);
    // GL_BLEND stays enabled when Draw returns; only the texture and client-array states are
    // switched off again.
    glEnable(GL_BLEND);
    glBlendFunc(GL_ONE, GL_ONE_MINUS_SRC_ALPHA);
    // Draws 2 vertices for each of the segments + 1 columns. With 36 segments that is 74 vertices;
    // in inside mode 18 segments give 38.
    glDrawArrays(GL_TRIANGLE_STRIP, 0, *(int*)(c + CylinderSegmentsOffset) * 2 + 2);
    glDisableClientState(GL_TEXTURE_COORD_ARRAY);
    glDisableClientState(GL_VERTEX_ARRAY);
    glDisableClientState(GL_NORMAL_ARRAY);
    glDisable(GL_TEXTURE_2D);
}
/// <summary>
/// Fills segments + 1 columns of paired top and bottom vertices, with matching normals and texture
/// coordinates, and then records the thickness and height it was built with.
/// </summary>
internal unsafe static void Cylinder_Build(Cylinder* cylinder, float thickness, float height)
{
    byte* c = (byte*)cylinder;
    bool insideMode = *(c + CylinderInsideModeOffset) != 0;
    int* segments = (int*)(c + CylinderSegmentsOffset);
    // Inside mode always uses 18 segments, whatever the expansion mode. The outside view uses 36
    // only when the expansion mode is 'A'.
    if (insideMode)
    {
        *segments = 18;
    }
    else if (*(sbyte*)(c + CylinderExpansionModeOffset) == (sbyte)'A')
    {
        *segments = 36;
    }
    else
    {
        *segments = 18;
    }
    // count is read back from the block after it is set, so the loop bound always matches the
    // value Cylinder_Draw later uses for the draw count.
    int count = *segments;
    float* vertices = (float*)(c + CylinderVerticesOffset);
    float* normals = (float*)(c + CylinderNormalsOffset);
    float* texCoords = (float*)(c + CylinderTexCoordsOffset);
    float textureHeight = *(float*)(c + CylinderTextureHeightOffset);
    float bottom = -height;
    // The loop runs to count inclusive. With 36 segments, column 36 lands at -360 degrees, back on
    // column 0, and closes the ring.
    for (int n = 0; n < count + 1; n++)
    {
        float texU;
        if (insideMode)
        {
            // Inside mode maps u from 0.25 to 0.75, the middle half of the texture. For example, n
            // = 0 gives 0.25 and n = 18 gives 0.75.
            texU = (float)((double)n / count * 0.5 + 0.25);
        }
        else
        {
            texU = (float)((double)n / count);
        }
        // The angle step is fixed at 10 degrees (a divisor of 36), whatever count is. So 36
        // segments sweep a full circle, while 18 sweep only 0 to -180 degrees, a half cylinder.
        float angle = (float)(-n * (2.0 * Math.PI) / 36.0);
        float cos = (float)Math.Cos(angle);
        float sin = (float)Math.Sin(angle);

        // The top and bottom vertex of a column share the unit radial normal (cos, 0, sin). It
        // does not depend on thickness, so lighting stays correct at any radius.
        float* normal = normals + n * 6;
        normal[0] = cos;
        normal[1] = 0f;
        normal[2] = sin;
        normal[3] = cos;
        normal[4] = 0f;
        normal[5] = sin;

        // thickness is the radius. The top ring sits at +height and the bottom ring at -height, so
        // the wall is 2 * height tall and centred on the origin before Draw's translate.
        float x = (float)((double)cos * thickness);
        float z = (float)((double)sin * thickness);
        float* vertex = vertices + n * 6;
        vertex[0] = x;
        vertex[1] = height;
        vertex[2] = z;
        vertex[3] = x;
        vertex[4] = bottom;
        vertex[5] = z;

        // Adding s_roll / 360 can push u past 1; for example, roll 360 with texU 0.75 gives 1.75.
        // How that value samples depends on the bound texture's wrap setting.
        float u = insideMode ? (float)(s_roll / 360.0 + texU) : texU;
        // Coordinates are written at index count - n, so vertex column n gets the u computed for
        // column count - n. With 36 segments, column 0 gets u = 1 and column 36 gets u = 0, so the
        // texture runs against the direction the angle turns.
        float* texCoord = texCoords + (count - n) * 4;
        texCoord[0] = u;
        texCoord[1] = 0f;
        texCoord[2] = u;
        // v runs from 0 on the top vertex to the block's texture-height value on the bottom vertex
        // of each column.
        texCoord[3] = textureHeight;
    }
    *(float*)(c + CylinderThicknessOffset) = thickness;
    *(float*)(c + CylinderHeightOffset) = height;
}

/// <summary>
/// Windows Forms needs a single-threaded apartment on the UI thread, for things such as the
/// clipboard and the common dialogs.
/// </summary>
[STAThread]
internal static int Main(string[] args)
{
    Application.EnableVisualStyles();
    // This must run before any window is created; once a window exists it throws
    // InvalidOperationException.
    Application.SetCompatibleTextRenderingDefault(false);
    // Application.Run blocks until the splash form closes, and only then is the main form created
    // and run. Main returns 0 however the forms were closed.
    Application.Run(new BIPSViewer.splashForm());
    Application.Run(new BIPSViewer.mainForm());
    return 0;
}
}

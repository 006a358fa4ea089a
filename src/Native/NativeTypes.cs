using System;
using System.Runtime.InteropServices;

/// <summary>
/// Native structs that the imports in Module1 see through pointers. Those whose fields no managed
/// code reads are declared empty.
/// </summary>
internal struct _iobuf { }
internal struct tm { }
internal struct _tiddata { }
internal struct PMD { }
internal struct _s__ThrowInfo { }
internal struct FrameInfo { }
internal struct _EXCEPTION_POINTERS { }
internal struct HDC__ { }
internal struct HGLRC__ { }
internal struct HWND__ { }
internal struct HBITMAP__ { }
internal struct HICON__ { }
internal struct tagRECT { }
internal struct tagBITMAPINFO { }
internal struct _SHFILEINFOW { }

/// <summary>
/// Pixel format request handed to ChoosePixelFormat and SetPixelFormat (40 bytes).
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal struct tagPIXELFORMATDESCRIPTOR
{
    public UInt16 nSize;
    public UInt16 nVersion;
    public UInt32 dwFlags;
    public byte iPixelType;
    public byte cColorBits;
    public byte cRedBits;
    public byte cRedShift;
    public byte cGreenBits;
    public byte cGreenShift;
    public byte cBlueBits;
    public byte cBlueShift;
    public byte cAlphaBits;
    public byte cAlphaShift;
    public byte cAccumBits;
    public byte cAccumRedBits;
    public byte cAccumGreenBits;
    public byte cAccumBlueBits;
    public byte cAccumAlphaBits;
    public byte cDepthBits;
    public byte cStencilBits;
    public byte cAuxBuffers;
    public byte iLayerType;
    public byte bReserved;
    public UInt32 dwLayerMask;
    public UInt32 dwVisibleMask;
    public UInt32 dwDamageMask;
}

/// <summary>
/// The image file's header as it stands at the start of a .bip or .bipx file (108 bytes, see the
/// README). Texts are NUL padded UTF-8.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 108)]
internal unsafe struct _BipHeader
{
    [FieldOffset(0)] public fixed sbyte signature[4];
    [FieldOffset(4)] public Int32 version;
    [FieldOffset(8)] public fixed sbyte locality[20];
    [FieldOffset(28)] public fixed sbyte boring[20];
    [FieldOffset(48)] public Int16 verticalScale;
    [FieldOffset(50)] public sbyte orientation;
    [FieldOffset(51)] public sbyte direction;
    [FieldOffset(52)] public float pixelAspect;
    [FieldOffset(56)] public fixed sbyte date[12];
    [FieldOffset(68)] public fixed sbyte time[12];
    [FieldOffset(80)] public Int32 colorRed;
    [FieldOffset(84)] public Int32 colorGreen;
    [FieldOffset(88)] public Int32 colorBlue;
    [FieldOffset(92)] public Int32 lineCount;
    [FieldOffset(96)] public float startDepth;
    [FieldOffset(100)] public float depthStep;
    [FieldOffset(104)] public Int32 angularResolution;
}

/// <summary>
/// Blocks of the core renderer, allocated in native memory; Module1 reaches their bytes by offset.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 2388)]
internal struct Cylinder { }

/// <summary>
/// First field: the texture name of the bottom face.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal struct Bottom
{
    public UInt32 texture;
}

/// <summary>
/// First fields: the two texture names of the compass (its ring and its letters).
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal struct Compass
{
    public UInt32 ringTexture;
    public UInt32 letterTexture;
}

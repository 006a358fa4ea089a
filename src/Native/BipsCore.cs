using System;
using System.IO;
using System.Runtime.InteropServices;

/// <summary>
/// The image file reader. A handle is a native block of HandleSize bytes: the pixel data pointer and
/// the line geometry at its start, and at fixed offsets the version (9892), the gamma codes
/// (9960-9962), the proportional display flag (9963) and the inverse mode (10004). A null handle
/// means that no file is open.
/// </summary>
internal partial class Module1 {
private const int HandlePixelsOffset = 0;
private const int HandleWidthOffset = 8;
private const int HandleLineCountOffset = 12;
private const int HandleStartDepthOffset = 16;
private const int HandleDepthStepOffset = 20;
private const int HandleVersionOffset = 9892;
private const int HandleGammaOffset = 9960;
internal const int HandleProportionalOffset = 9963;
private const int HandleInverseOffset = 10004;
private const int HandleSize = 10008;

/// <summary>
/// Reads the 108-byte header of an image file into header. Files are opened through managed
/// streams, so paths joined with backslashes open under MONO_IOMAP=all. False when the file cannot
/// be read or is not an image file; the header is then undefined.
/// </summary>
internal unsafe static bool BIPSCORE_readHeader(string fileName, _BipHeader* header)
{
    try
    {
        using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
        {
            return readHeader(stream, header);
        }
    }
    catch (IOException)
    {
        return false;
    }
    catch (UnauthorizedAccessException)
    {
        return false;
    }
}

private unsafe static bool readHeader(FileStream stream, _BipHeader* header)
{
    byte[] bytes = new byte[sizeof(_BipHeader)];
    if (stream.Read(bytes, 0, bytes.Length) != bytes.Length)
    {
        return false;
    }
    Marshal.Copy(bytes, 0, (IntPtr)header, bytes.Length);
    // The depth step must rise, or the depth guide never finds its next mark.
    return bytes[0] == 'B' && bytes[1] == 'I' && bytes[2] == 'P' && bytes[3] == 'S'
        && header->angularResolution > 0 && header->lineCount > 0 && header->depthStep > 0f
        && stream.Length >= bytes.Length + (long)header->lineCount * header->angularResolution * 3;
}

/// <summary>
/// Opens a .bip or .bipx file: fills header and returns the handle with all its lines in memory,
/// the gamma codes at 1.0 and inverse mode off. Null for a file that cannot be read.
/// </summary>
internal unsafe static void* BIPSCORE_openFile(string fileName, _BipHeader* header)
{
    try
    {
        using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
        {
            if (!readHeader(stream, header))
            {
                return null;
            }
            long size = (long)header->lineCount * header->angularResolution * 3;
            byte* pixels = (byte*)malloc((uint)size);
            if (pixels == null)
            {
                return null;
            }
            byte[] buffer = new byte[1 << 20];
            long done = 0;
            while (done < size)
            {
                int n = stream.Read(buffer, 0, (int)Math.Min(buffer.Length, size - done));
                Marshal.Copy(buffer, 0, (IntPtr)(pixels + done), n);
                done += n;
            }
            byte* h = (byte*)malloc(HandleSize);
            for (int i = 0; i < HandleSize; i++)
            {
                h[i] = 0;
            }
            *(byte**)(h + HandlePixelsOffset) = pixels;
            *(int*)(h + HandleWidthOffset) = header->angularResolution;
            *(int*)(h + HandleLineCountOffset) = header->lineCount;
            *(float*)(h + HandleStartDepthOffset) = header->startDepth;
            *(float*)(h + HandleDepthStepOffset) = header->depthStep;
            *(int*)(h + HandleVersionOffset) = header->version;
            BIPSCORE_setGammaFilter(h, 1.0, 1.0, 1.0);
            return h;
        }
    }
    catch (IOException)
    {
        return null;
    }
    catch (UnauthorizedAccessException)
    {
        return null;
    }
}

/// <summary>
/// Frees the lines and the handle block. A null handle is ignored.
/// </summary>
internal unsafe static void BIPSCORE_closeFile(void* handle)
{
    if (handle != null)
    {
        free(*(void**)((byte*)handle + HandlePixelsOffset));
        free(handle);
    }
}

internal unsafe static uint BIPSCORE_getTotalLineCount(void* handle)
{
    uint count = 0;
    if (handle != null)
    {
        count = (uint)*(int*)((byte*)handle + HandleLineCountOffset);
    }
    return count;
}

/// <summary>
/// Depth in metres of a line: the start depth plus one depth step a line. Lines outside the file
/// continue the same steps. In inverse mode the lines count from the last one, so the depth falls
/// as the line number grows. A null handle gives 0.
/// </summary>
internal unsafe static float BIPSCORE_getDepth(void* handle, long line)
{
    float depth = 0f;
    if (handle != null)
    {
        byte* h = (byte*)handle;
        long index = fileLine(h, line);
        depth = (float)(*(float*)(h + HandleStartDepthOffset) + (double)index * *(float*)(h + HandleDepthStepOffset));
    }
    return depth;
}

private unsafe static long fileLine(byte* h, long line)
{
    if (*(h + HandleInverseOffset) != 0)
    {
        return *(int*)(h + HandleLineCountOffset) - 1 - line;
    }
    return line;
}

/// <summary>
/// Writes lines startLine to startLine + lines - 1 into the 32-bit ARGB rows of argb (width pixels
/// a row, at most height rows), through the gamma codes. With the proportional display flag set,
/// each line is scaled to width pixels; otherwise it is copied pixel by pixel. Rows and pixels
/// outside the file are left transparent.
/// </summary>
internal unsafe static void BIPSCORE_updateImage(void* handle, UInt32* argb, int width, int height, int startLine, int lines)
{
    if (handle == null)
    {
        return;
    }
    byte* h = (byte*)handle;
    byte* pixels = *(byte**)(h + HandlePixelsOffset);
    int fileWidth = *(int*)(h + HandleWidthOffset);
    int lineCount = *(int*)(h + HandleLineCountOffset);
    bool scale = *(h + HandleProportionalOffset) != 0;
    byte[][] gamma = new byte[3][];
    for (int c = 0; c < 3; c++)
    {
        // The code is gamma × 10 - 8 (BIPSCORE_setGammaFilter), so 2 means 1.0.
        double g = (*(sbyte*)(h + HandleGammaOffset + c) + 8) / 10.0;
        gamma[c] = new byte[256];
        for (int v = 0; v < 256; v++)
        {
            gamma[c][v] = g > 0 ? (byte)Math.Round(255.0 * Math.Pow(v / 255.0, 1.0 / g)) : (byte)v;
        }
    }
    int rows = Math.Min(height, lines);
    for (int row = 0; row < rows; row++)
    {
        UInt32* dst = argb + (long)row * width;
        long index = fileLine(h, (long)startLine + row);
        for (int x = 0; x < width; x++)
        {
            int sx = scale ? (int)((long)x * fileWidth / width) : x;
            if (index < 0 || index >= lineCount || sx >= fileWidth)
            {
                dst[x] = 0;
                continue;
            }
            byte* p = pixels + (index * fileWidth + sx) * 3;
            dst[x] = 0xFF000000u | ((UInt32)gamma[0][p[0]] << 16) | ((UInt32)gamma[1][p[1]] << 8) | gamma[2][p[2]];
        }
    }
}

/// <summary>
/// A NUL padded UTF-8 text of the header, such as locality or date.
/// </summary>
internal unsafe static string getHeaderText(sbyte* text, int size)
{
    int length = 0;
    while (length < size && text[length] != 0)
    {
        length++;
    }
    return new string(text, 0, length, System.Text.Encoding.UTF8);
}
}

/*
 * Calls the native image reader directly, with no form, on files written by WriteBip. Each test
 * owns a header block that SetUp allocates with malloc and TearDown releases with free, and
 * openFile fills it. The tests check header fields, per-line depths, and the ARGB rows that
 * updateImage copies out, including inverse mode, proportional mode and gamma. They also check
 * that truncated, non-image and missing files are refused.
 */
using System;
using System.IO;
using NUnit.Framework;

namespace BIPSViewer.Tests
{
    /// <summary>
    /// The image file reader in Module1: header, depths, lines, gamma and inverse mode.
    /// </summary>
    [TestFixture]
    public unsafe class ReaderTests
    {
        string dir;
        /// <summary>
        /// Native memory rather than managed memory: it must be released with Module1.free, and
        /// taking sizeof of the struct needs the unsafe context.
        /// </summary>
        _BipHeader* header;

        [SetUp]
        public void SetUp()
        {
            dir = Path.Combine(Path.GetTempPath(), "bipsreader" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            header = (_BipHeader*)Module1.malloc((uint)sizeof(_BipHeader));
        }

        [TearDown]
        public void TearDown()
        {
            Module1.free(header);
            Directory.Delete(dir, true);
        }

        // Line l, pixel x: red 64, green l, blue x.
        static int Pixel(int line, int x)
        {
            // Red 64 marks real data, green holds the line and blue the column, so each output
            // pixel shows where it came from; this only works while line and x stay below 256.
            return 0x400000 | (line << 8) | x;
        }

        [Test]
        public void OpensHeaderDepthsAndLines()
        {
            string path = Path.Combine(dir, "a.bip");
            TestSupport.WriteBip(path, 8, 4, 12.5f, 0.001f, 'N', 'M', Pixel, "Locality", "No.7");
            // The form joins folders with backslashes; under MONO_IOMAP=all they open too.
            void* handle = Module1.BIPSCORE_openFile(dir + "\\a.bip", header);
            Assert.IsTrue(handle != null);
            Assert.AreEqual(8, header->angularResolution);
            Assert.AreEqual((sbyte)'N', header->orientation);
            Assert.AreEqual("Locality", Module1.getHeaderText(header->locality, 20));
            Assert.AreEqual("No.7", Module1.getHeaderText(header->boring, 20));
            Assert.AreEqual(4u, Module1.BIPSCORE_getTotalLineCount(handle));
            // WriteBip puts the integer 1 right after the magic bytes, and the reader reports it
            // as the version.
            Assert.AreEqual(1u, Module1.BIPSCORE_getVersion(handle));
            Assert.AreEqual(12.5f, Module1.BIPSCORE_getDepth(handle, 0), 1e-5);
            Assert.AreEqual(12.503f, Module1.BIPSCORE_getDepth(handle, 3), 1e-5);

            uint[] argb = new uint[8 * 5];
            fixed (uint* p = argb)
            {
                Module1.BIPSCORE_updateImage(handle, p, 8, 5, 1, 5);
            }
            Assert.AreEqual(0xFF400105u, argb[5]);
            Assert.AreEqual(0xFF400307u, argb[2 * 8 + 7]);
            Assert.AreEqual(0u, argb[3 * 8], "lines past the end stay transparent");
            // No later line reaches the next 0.01 m mark (12.510): the search stops at the line count.
            Assert.AreEqual(4L, Module1.BIPSCORE_getNextFixedDepthPos(handle, 0));

            // Inverse mode counts the lines from the last one: the depth falls as the line grows.
            Module1.BIPSCORE_setInverseMode(handle, 1);
            Assert.AreEqual(12.503f, Module1.BIPSCORE_getDepth(handle, 0), 1e-5);
            fixed (uint* p = argb)
            {
                Module1.BIPSCORE_updateImage(handle, p, 8, 1, 0, 1);
            }
            Assert.AreEqual(0xFF400300u, argb[0]);
            Module1.BIPSCORE_closeFile(handle);
        }

        [Test]
        public void GammaAndProportionalDisplayChangeThePixels()
        {
            string path = Path.Combine(dir, "g.bipx");
            // A single 8-pixel line at depth 0; it is written under a .bipx name, and the reader
            // still opens it.
            TestSupport.WriteBip(path, 8, 1, 0f, 0.001f, 'A', 'M', Pixel);
            void* handle = Module1.BIPSCORE_openFile(path, header);
            uint[] argb = new uint[8];
            // Gamma 2 on red and 1 on green and blue, so only red changes.
            Module1.BIPSCORE_setGammaFilter(handle, 2.0, 1.0, 1.0);
            fixed (uint* p = argb)
            {
                Module1.BIPSCORE_updateImage(handle, p, 8, 1, 0, 1);
            }
            // 255 · (64 / 255)^(1 / 2) = 127.7
            Assert.AreEqual(0xFF800006u, argb[6]);

            // The proportional flag scales each line to the width asked for.
            *((byte*)handle + 9963) = 1;
            // Asked for 4 pixels, output pixel 3 holds blue 6, so the 8 source pixels are sampled
            // at x · 8 / 4. Red keeps its gamma-corrected value of 128.
            fixed (uint* p = argb)
            {
                Module1.BIPSCORE_updateImage(handle, p, 4, 1, 0, 1);
            }
            Assert.AreEqual(0xFF800006u, argb[3]);
            Module1.BIPSCORE_closeFile(handle);
        }

        [Test]
        public void RefusesFilesThatAreNotImages()
        {
            string text = Path.Combine(dir, "text.bip");
            File.WriteAllText(text, "this is not an image file, only some words of text for the reader to refuse");
            // A file of plain text gives a null handle instead of a header.
            Assert.IsTrue(Module1.BIPSCORE_openFile(text, header) == null);

            // A header that promises more lines than the file holds.
            string cut = Path.Combine(dir, "cut.bip");
            // 4 lines of 8 RGB pixels make 108 + 96 = 204 bytes. Cutting 10 bytes leaves 194, so
            // the last line is incomplete.
            TestSupport.WriteBip(cut, 8, 4, 0f, 0.001f, 'N', 'M', Pixel);
            byte[] bytes = File.ReadAllBytes(cut);
            Array.Resize(ref bytes, bytes.Length - 10);
            File.WriteAllBytes(cut, bytes);
            // The header bytes themselves are intact, so readHeader's refusal shows that it checks
            // the promised lines against the file length.
            Assert.IsFalse(Module1.BIPSCORE_readHeader(cut, header));
            Assert.IsTrue(Module1.BIPSCORE_openFile(cut, header) == null);

            Assert.IsTrue(Module1.BIPSCORE_openFile(Path.Combine(dir, "missing.bip"), header) == null);
            // A null handle reads as zero instead of failing.
            Assert.AreEqual(0u, Module1.BIPSCORE_getTotalLineCount(null));
            Assert.AreEqual(0f, Module1.BIPSCORE_getDepth(null, 5));
        }
    }
}

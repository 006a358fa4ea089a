/*
 * Tests the settings store and the measured points file on their own, each test in its own
 * temporary folder. XmlConfig's load and save round-trip the monitor choice and its gamma table,
 * and a broken file falls back to the defaults. PointsFile keeps the pairs added to it, writes one
 * comma-separated line per pair, and keeps them when a save fails.
 */
using System;
using System.IO;
using NUnit.Framework;
using Solrivo;

namespace BIPSViewer.Tests
{
    /// <summary>
    /// The settings file and the measured points file.
    /// </summary>
    [TestFixture]
    public class SettingsTests
    {
        string dir;

        [SetUp]
        public void SetUp()
        {
            dir = Path.Combine(Path.GetTempPath(), "bipssettings" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
        }

        [TearDown]
        public void TearDown()
        {
            Directory.Delete(dir, true);
        }

        [Test]
        public void SettingsAreKeptAndBadFilesGiveTheDefaults()
        {
            // The folder named new does not exist yet. Loading gives the defaults, and the save
            // below must still succeed there.
            string path = Path.Combine(Path.Combine(dir, "new"), "settings.xml");
            XmlConfig config = new XmlConfig(path);
            Assert.AreEqual(0, config.load().Monitor);

            Settings settings = new Settings();
            settings.Monitor = 4;
            settings.Gamma[4].Green = 2.4;
            Assert.IsTrue(config.save(settings));
            Settings read = new XmlConfig(path).load();
            Assert.AreEqual(4, read.Monitor);
            // getMonitorGamma returns the gamma of the chosen monitor, here set 4 with its edited
            // green.
            Assert.AreEqual(2.4, read.getMonitorGamma().Green);

            // A truncated XML file loads as the defaults instead of throwing.
            File.WriteAllText(path, "<Settings><Monitor>x");
            read = config.load();
            Assert.AreEqual(0, read.Monitor);
            Assert.AreEqual(1.0, read.getMonitorGamma().Red);
            // A monitor value of -1 still yields a gamma, with blue 1.8.
            read.Monitor = -1;
            Assert.AreEqual(1.8, read.getMonitorGamma().Blue);
        }

        [Test]
        public void PointsAreSavedAsLinesAndKeptWhenTheSaveFails()
        {
            PointsFile points = new PointsFile();
            points.add(10f, 1.2346f, 350.25f, 1.5f);
            // Saving into a folder that does not exist returns false, and the point is kept for
            // the next save.
            Assert.IsFalse(points.save(Path.Combine(Path.Combine(dir, "missing"), "p.txt")));

            string path = Path.Combine(dir, "p.txt");
            Assert.IsTrue(points.save(path));
            // The first and third values are written as integers and the depths with three
            // decimals: 350.25 becomes 350 and 1.2346 becomes 1.235.
            Assert.AreEqual(new[] { "10,1.235,350,1.500" }, File.ReadAllLines(path));
            points.clear();
            points.add(20f, 2f, 30f, 3f);
            // The second save replaces the file instead of appending, and clear has dropped the
            // first pair.
            Assert.IsTrue(points.save(path));
            Assert.AreEqual(new[] { "20,2.000,30,3.000" }, File.ReadAllLines(path));
        }
    }
}

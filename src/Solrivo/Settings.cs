using System;

namespace Solrivo
{
    /// <summary>
    /// Red, green and blue gamma of one monitor choice.
    /// </summary>
    public class MonitorGamma
    {
        public double Red;
        public double Green;
        public double Blue;

        public MonitorGamma()
        {
            this.Red = 1.0;
            this.Green = 1.0;
            this.Blue = 1.0;
        }

        public MonitorGamma(double red, double green, double blue)
        {
            this.Red = red;
            this.Green = green;
            this.Blue = blue;
        }
    }

    /// <summary>
    /// The program's settings, kept as XML by XmlConfig.
    /// </summary>
    public class Settings
    {
        /// <summary>
        /// Monitor code: 0 none, -1 gamma only, 1 to 6 the presets.
        /// </summary>
        public int Monitor;

        /// <summary>
        /// Gamma of each choice: [0] gamma only, [1] to [6] the presets.
        /// </summary>
        public MonitorGamma[] Gamma;

        public Settings()
        {
            this.Monitor = 0;
            this.Gamma = new MonitorGamma[] {
                new MonitorGamma(1.8, 1.8, 1.8),
                new MonitorGamma(1.8, 1.6, 1.6),
                new MonitorGamma(1.6, 1.8, 1.6),
                new MonitorGamma(1.6, 1.6, 1.8),
                new MonitorGamma(2.2, 2.0, 2.0),
                new MonitorGamma(2.0, 2.2, 2.0),
                new MonitorGamma(2.0, 2.0, 2.2) };
        }

        /// <summary>
        /// The gamma that the monitor code selects; "none" gives 1.0 for each colour.
        /// </summary>
        public MonitorGamma getMonitorGamma()
        {
            if (this.Monitor == -1)
            {
                return this.Gamma[0];
            }
            if (1 <= this.Monitor && this.Monitor < this.Gamma.Length)
            {
                return this.Gamma[this.Monitor];
            }
            return new MonitorGamma();
        }
    }
}

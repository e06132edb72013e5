using System;

namespace ALRATO.IA
{
    /// <summary>
    /// Statistics of one colour channel, computed from its 256-bin histogram.
    /// </summary>
    public class StatisticData
    {
        private int[] histogram = new int[256];
        private long count;
        private int min;
        private int max;
        private double mean;
        private double stdDev;

        public StatisticData()
        {
        }

        /// <summary>
        /// Takes the histogram (index = grey level, value = number of pixels) and computes the
        /// pixel count, smallest and largest level present, mean and standard deviation.
        /// </summary>
        public void ComputeData(int[] histogram)
        {
            this.histogram = histogram;
            count = 0;
            min = 0;
            max = 0;
            mean = 0.0;
            stdDev = 0.0;

            double sum = 0.0;
            double sumSq = 0.0;
            bool first = true;
            for (int i = 0; i < histogram.Length; i++)
            {
                if (histogram[i] == 0)
                    continue;
                if (first) { min = i; first = false; }
                max = i;
                count += histogram[i];
                sum += (double)i * histogram[i];
                sumSq += (double)i * i * histogram[i];
            }
            if (count > 0)
            {
                mean = sum / count;
                stdDev = Math.Sqrt(Math.Max(0.0, sumSq / count - mean * mean));
            }
        }

        public int[] Histogram
        {
            get { return histogram; }
        }

        public long Count
        {
            get { return count; }
        }

        public int Min
        {
            get { return min; }
        }

        public int Max
        {
            get { return max; }
        }

        public double Mean
        {
            get { return mean; }
        }

        public double StdDev
        {
            get { return stdDev; }
        }
    }
}

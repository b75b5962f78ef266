/*
 * Estimates remaining time by averaging the latest remaining-seconds sample with up to four
 * earlier ones held in a five-slot ring buffer.
 */
using System;

namespace GuiClr.Utils
{
    public class EstimatedTimeLeftCalculator
    {
        const int k_averageCount = 5;
        private double[] m_times = new double[k_averageCount];
        private int m_index = 0;
        const int k_secondsPerHour = 3600;
        const int k_secondsPerMin = 60;
        // timeBetween are seconds
        public TimeSpan Calculate(TimeSpan timeTaken, int totalTimeSeconds, int timeBetween = 0)
        {
            // With timeBetween 0 and remaining times 120, 110 and 100 on successive calls, the
            // third call averages 330/3 = 110 seconds and returns 0:01:50. The current sample
            // always counts, even if negative.
            var seconds = totalTimeSeconds - timeTaken.TotalSeconds;
            var index = m_index % m_times.Length;
            m_times[index] = seconds;

            var time = m_times[index];
            var coeff = 1;
            var timeBetweenTime = timeBetween;
            
            // The two loops walk backwards from the slot before the current one, wrapping from
            // slot 0 to the last slot, so samples are visited newest to oldest. Non-positive ones
            // are skipped, and each older one adds timeBetween once more than the previous.
            for (var i = index - 1; i >= 0; i--)
            {
                if (m_times[i] <= 0)
                    continue;
                time += m_times[i] + timeBetweenTime;
                coeff++;
                timeBetweenTime += timeBetween;
            }


            for (var i = m_times.Length - 1; i > index; i--)
            {
                if (m_times[i] <= 0)
                    continue;
                time += m_times[i] + timeBetweenTime;
                coeff++;
                timeBetweenTime += timeBetween;
            }
            time /= coeff;

            var hrs = Convert.ToInt32(Math.Truncate(time / k_secondsPerHour));
            var mins = Convert.ToInt32(Math.Truncate((time % k_secondsPerHour) / k_secondsPerMin));
            // Convert.ToInt32 rounds rather than truncates, so 59.6 seconds becomes 60, which
            // TimeSpan carries into the next minute.
            var secs = Convert.ToInt32((time % k_secondsPerMin));

            m_index++;
            return new TimeSpan(0, hrs, mins, secs);
        }

        /// <summary>
        /// Only the write position restarts; stored samples remain and are still averaged until
        /// they are overwritten.
        /// </summary>
        public void Reset()
        {
            m_index = 0;
        }
    }
}

/*
 * Builds the sorted list of distinct notch-filter wavelengths usable with the combined white-light
 * laser. It does so only when the second notch filter wheel reports that it can be used and a
 * combined white-light-laser AOTF exists. It then gathers the wavelengths of notch and multi-notch
 * filters on that wheel and on the polarisation wheel. Only non-zero wavelengths inside the AOTF's
 * minimum-to-maximum range are kept, truncated to integers. Otherwise the list is returned empty.
 */
using System;
using System.Collections;

using HWServerConnection;
using SoftwarePatterns;
using TCSLIB;

namespace GUISubject
{
    public static class NotchFilterHelper
    {
        /// <summary>
        /// Appends qualifying wavelengths of one wheel to the shared list, so calls on later wheels
        /// skip values that earlier ones already added.
        /// </summary>
        private static void AddFilterWavelengthToArray(ServerStateNode_FilterWheel aFilterWheel, int nMinWaveLength, int nMaxWaveLength, ref ArrayList m_FilterWavelengths)
        {
            foreach (ServerStateNode_Filter Filter in aFilterWheel)
                if (Filter.FilterType.Value == (int)eFilterType.eNotchFilter || Filter.FilterType.Value == (int)eFilterType.eMultiNotchFilter)
                {
                    double nWavelength1 = Filter.WaveLength1.Value;
                    double nWavelength2 = Filter.WaveLength2.Value;
                    double nWavelength3 = Filter.WaveLength3.Value;
                    double nWavelength4 = Filter.WaveLength4.Value;

                    // The range test uses the unrounded value, while the duplicate test and the
                    // stored value use the truncated integer. With range 470 to 670 and slots
                    // 488.0, 0, 561.0 and 488.0, only 488 and 561 are added: the 0 is skipped and
                    // the second 488 is a duplicate.
                    if (!m_FilterWavelengths.Contains((int)nWavelength1) && nWavelength1 != 0 && (nWavelength1 >= (int)nMinWaveLength && (nWavelength1 <= (int)nMaxWaveLength)))
                        m_FilterWavelengths.Add((int)nWavelength1);
                    if (!m_FilterWavelengths.Contains((int)nWavelength2) && nWavelength2 != 0 && (nWavelength2 >= (int)nMinWaveLength && (nWavelength2 <= (int)nMaxWaveLength)))
                        m_FilterWavelengths.Add((int)nWavelength2);
                    if (!m_FilterWavelengths.Contains((int)nWavelength3) && nWavelength3 != 0 && (nWavelength3 >= (int)nMinWaveLength && (nWavelength3 <= (int)nMaxWaveLength)))
                        m_FilterWavelengths.Add((int)nWavelength3);
                    if (!m_FilterWavelengths.Contains((int)nWavelength4) && nWavelength4 != 0 && (nWavelength4 >= (int)nMinWaveLength && (nWavelength4 <= (int)nMaxWaveLength)))
                        m_FilterWavelengths.Add((int)nWavelength4);
                }
        }

        public static ArrayList GetFilterWavelengthListForWLL()
        {
            ArrayList m_FilterWavelengths = new ArrayList();
            m_FilterWavelengths.Clear();

            if ((bool)ServerStateNode_Root.Instance.Confocal.HWParameter.NotchFilterWheel2.CanDo.Get())
            {
                ServerStateNode_AOTF theAOTF = null;
                // Takes the first AOTF whose type is the combined white-light laser. Without one,
                // the list stays empty.
                foreach (ServerStateNode_AOTF AOTF in ServerStateNode_Root.Instance.Confocal.AOTFList)
                    if (AOTF.AOTFeType.Value == (int)EAotfQualifier.eWhiteLightLaserCombined)
                    { theAOTF = AOTF; break; }
                {
                    if (theAOTF != null)
                    {
                        // The AOTF limits are truncated to integers before they bound the filter
                        // wavelengths.
                        int nMinWaveLength = (int)theAOTF.WavelengthMin.Value;
                        int nMaxWaveLength = (int)theAOTF.WavelengthMax.Value;
                        AddFilterWavelengthToArray(ServerStateNode_Root.Instance.Confocal.HWParameter.NotchFilterWheel2, nMinWaveLength, nMaxWaveLength, ref m_FilterWavelengths);
                        AddFilterWavelengthToArray(ServerStateNode_Root.Instance.Confocal.HWParameter.PolFW, nMinWaveLength, nMaxWaveLength, ref m_FilterWavelengths);
                        
                        // The list holds only ints, so the default sort orders them ascending.
                        m_FilterWavelengths.Sort();
                    }
                }
            }

            return m_FilterWavelengths;
        }
    }
}

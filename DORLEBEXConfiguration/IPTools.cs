/*
 * Byte-array helpers for IP addresses: incrementing in place, ordering two addresses, copying an
 * IPAddress and testing whether it has any nonzero byte.
 */
using System.Net;
using System.Net.NetworkInformation;

namespace LanteRa.DORLEBEXConfiguration
{
    internal static class IPTools
    {
        internal static void IPIncrement(byte[] arrIP_)
        {
            for (int i = arrIP_.Length - 1; i >= 0; i--)
            {
                if (arrIP_[i] < 0xff)
                {
                    ++ arrIP_[i];
                    break;
                } 
                else
                {
                    arrIP_[i] = 0;
                }
            }
        }

        internal static int IPCompare(byte[] arrLhd_, byte[] arrRhd_)
        {
            int iRetVal = 0;
            System.Diagnostics.Debug.Assert(null != arrLhd_ && null != arrRhd_ && arrLhd_.Length == arrRhd_.Length);

            if (arrLhd_.Length == arrRhd_.Length)
            {
                for (int i = 0; i < arrLhd_.Length; ++i)
                {
                    if (arrLhd_[i] > arrRhd_[i])
                    {
                        iRetVal = 1;
                        break;
                    }
                    else if (arrLhd_[i] < arrRhd_[i])
                    {
                        iRetVal = -1;
                        break;
                    }
                }
            } 
            else if (arrLhd_.Length > arrRhd_.Length)
            {
                iRetVal = +1;
            }
            else
            {
                iRetVal = -1;
            }
            return iRetVal;
        }

        internal static IPAddress CloneIP(IPAddress sourceIPAddress_)
        {
            if (null == sourceIPAddress_)
            {
                return null;
            }
            // Builds a new IPAddress from the source bytes, so the result is a separate object.
            return new IPAddress (sourceIPAddress_.GetAddressBytes());
        }

        internal static bool IsIPAddressValid(IPAddress ipAddress_)
        {
            bool bRetVal = false;
            if (null != ipAddress_)
            {
                byte[] arrIP = ipAddress_.GetAddressBytes();
                foreach (byte bOct in arrIP)
                {
                    bRetVal |= (0 != bOct);
                }
            }
            return bRetVal;
        }
    }
}

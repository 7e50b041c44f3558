/*
 * Proposes an IP address and subnet mask for one camera in the collection that no other camera
 * already uses with the same mask. CalculateRecommendation takes a starting point from the first
 * other camera that has an address assigned, or else from the caller's own values.
 * CalculateNextFreeAdress then walks that subnet from the starting point and asks IsAddressUnique
 * about each candidate.
 */
using System;
using System.Collections.ObjectModel;
using System.Net;


namespace LanteRa.DORLEBEXConfiguration
{
    class CameraDescriptionCollection : Collection<CameraDescription>
    {

        /// <summary>
        /// currentIndex_ must be a valid index into the collection. On success both ref arguments
        /// are replaced by the recommendation and the mask it was found with; on failure they are
        /// left as passed. When the fallback runs, ipAddress_ and ipSubnetMask_ must not be null.
        /// </summary>
        public bool CalculateRecommendation(int currentIndex_, ref IPAddress ipAddress_,
            ref IPAddress ipSubnetMask_)
        {
            IPAddress ipBase;
            IPAddress ipMask;
            byte[] arrRecommended = null;
            bool isRecommendationOk = false;

            if (GetFirstAddress(this[currentIndex_], out ipBase, out ipMask))
            {
                isRecommendationOk = CalculateNextFreeAdress(this[currentIndex_], ipBase.GetAddressBytes(), ipMask.GetAddressBytes(), out arrRecommended);
            }
            // The fallback runs both when no other camera is assigned and when that camera's
            // subnet has no free address left.
            if (!isRecommendationOk)
            {
                ipBase = ipAddress_;
                ipMask = ipSubnetMask_;
                isRecommendationOk = CalculateNextFreeAdress(this[currentIndex_], ipBase.GetAddressBytes(), ipMask.GetAddressBytes(), out arrRecommended);
            }
            if (isRecommendationOk)
            {
                ipAddress_ = new IPAddress(arrRecommended);
                ipSubnetMask_ = ipMask;
            }
            return (isRecommendationOk);

        }

        /// <summary>
        /// A candidate clashes only if another camera has both the same address and the same mask,
        /// where a comparison result of 0 counts as a match. Cameras with a null address or mask
        /// never clash.
        /// </summary>
        private bool IsAddressUnique(CameraDescription currentCamera_, byte[] arrAddress_, byte[] arrSubnetMask_)
        {
            foreach (CameraDescription currentItem in this)
            {
                //The current camera should be ignored of course
                if (currentItem != currentCamera_
                        && currentItem.IpAddress != null
                        && currentItem.SubnetMask != null
                        && IPTools.IPCompare(arrAddress_, currentItem.IpAddress.GetAddressBytes()) == 0
                        && IPTools.IPCompare(arrSubnetMask_, currentItem.SubnetMask.GetAddressBytes()) == 0)
                {
                    return (false);
                }
            }
            return (true);
        }
        /// <summary>
        /// Takes the first match in collection order, so the order of cameras decides which subnet
        /// is searched first.
        /// </summary>
        private bool GetFirstAddress(CameraDescription currentCamera_, out IPAddress address_, out IPAddress subnetMask_)
        {

            foreach (CameraDescription currentItem in this)
            {
                //The current camera should be ignored of course
                if (currentItem != currentCamera_
                    && currentItem.IsIPAssigned
                    && currentItem.IpAddress != null
                    && currentItem.SubnetMask != null)
                {
                    address_ = currentItem.IpAddress;
                    subnetMask_ = currentItem.SubnetMask;
                    return (true);
                }
            }
            address_ = null;
            subnetMask_ = null;
            return (false);
        }
        private bool CalculateNextFreeAdress(CameraDescription currentCamera_, byte[] arrAddress_,
                                                    byte[] arrMask_, out byte[] arrRecommended_)
        {
            byte[] arrBase = new byte[arrAddress_.Length];
            byte[] arrBroadcast = new byte[arrAddress_.Length];
            // calculate base and broadcast. Exclude those from suggestions
            for (int i = 0; i < arrBase.Length; i++)
            {
                arrBase[i] = (byte)(arrAddress_[i] & arrMask_[i]);
                arrBroadcast[i] = (byte)(arrBase[i] | ~arrMask_[i]);
            }
            arrRecommended_ = new byte[arrAddress_.Length]; 
            Array.Copy(arrAddress_, arrRecommended_, arrRecommended_.Length);
            bool Result = false;
            //Check for free IP; the base address, where the search wraps around to, is never proposed
            do
            {
                if (IPTools.IPCompare(arrRecommended_, arrBase) != 0 && IsAddressUnique(currentCamera_, arrRecommended_, arrMask_))
                {
                    Result = true;
                    break;
                }
                IPTools.IPIncrement(arrRecommended_);
                if (0 <= IPTools.IPCompare(arrRecommended_, arrBroadcast))
                {
                    Array.Copy(arrBase, arrRecommended_, arrRecommended_.Length);
                }
            } while (IPTools.IPCompare(arrRecommended_, arrAddress_) != 0);
            return (Result);
        }
    }
}

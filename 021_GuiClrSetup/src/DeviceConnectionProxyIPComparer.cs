namespace GuiClr.Setup
{
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Net;
    using EagleCs;

    //************************************
    /// <summary>
    /// Object that compares DeviceConnectionProxy objects by using IP Address of DeviceDiscoveryInfo(IDeviceDiscoveryInfo)
    /// <see cref="DeviceConnectionProxy"/>
    /// </summary>
    //************************************
    public class DeviceConnectionProxyIPComparer : IComparer, IComparer<DeviceConnectionProxy>
    {
        /// <summary>
        /// Shared by every instance. The sort direction is applied by multiplying its result; it is
        /// not passed to the comparer.
        /// </summary>
        static readonly IPAddressComparer k_ipComparer = new IPAddressComparer();
        //***********************************************
        /// <summary>
        /// Contructor.
        /// </summary>
        //***********************************************
        public DeviceConnectionProxyIPComparer()
        {
            SortDirection = ListSortDirection.Ascending;
        }

        //***********************************************
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="direction">Sorting direction</param>
        //***********************************************
        public DeviceConnectionProxyIPComparer(ListSortDirection direction)
        {
            SortDirection = direction;
        }

        //***********************************************
        /// <summary>
        /// Sorting direction
        /// </summary>
        //***********************************************
        public ListSortDirection SortDirection { get; set; }


        //***********************************************
        /// <summary>
        /// Compare method. This will compare IP address in the two given DeviceConnectionProxy objects.
        /// </summary>
        /// <param name="obj1">first object</param>
        /// <param name="obj2">Second object</param>
        /// <returns>-1, if object1 is less than object2, 0 if object is same as object2, 1 if object2 is greater than object2.</returns>
        //***********************************************
        public int Compare(DeviceConnectionProxy obj1, DeviceConnectionProxy obj2)
        {
            // direction is 1 for Ascending and -1 otherwise. Every result is multiplied by it, so
            // descending reverses the whole order, including where nulls and address-less proxies
            // land.
            int direction = -1;
            if (SortDirection == ListSortDirection.Ascending)
            {
                direction = 1;
            }

            // handle all null condition first
            if (obj1 == null && obj2 == null)
            {
                return 0;
            }

            // In ascending order a null proxy sorts before any non-null one.
            if (obj1 == null)
            {
                return -1 * direction;
            }
            else if (obj2 == null)
            {
                return direction;
            }

            // Addresses are Uris. Only those whose host or full text parses as an IP take part in
            // IP ordering.
            IPAddress ip1 = IPAddressFromUri_(obj1.Address);
            IPAddress ip2 = IPAddressFromUri_(obj2.Address);

            bool bHaveIp1 = ip1 != null;
            bool bHaveIp2 = ip2 != null;
            if (bHaveIp1 && bHaveIp2)
            {
                return k_ipComparer.Compare(ip1, ip2) * direction;
            }
            else if (bHaveIp1)
            {
                // In ascending order, proxies with an IP come before those without one, so IP and
                // non-IP endpoints form two separate blocks.
                return -1 * direction;
            }
            else if (bHaveIp2)
            {
                return direction;
            }
            else // neither type endpoint has an IP Address, so use their host or Uri for sorting
            {
                if (obj1.Address != null && obj2.Address != null)
                {
                    // Neither has an IP, so fall back to the Uri text. string.CompareTo compares
                    // by the current culture, not ordinally.
                    return (obj1.Address.ToString().CompareTo(obj2.Address.ToString()) * direction);
                }
                else if (obj1.Address != null)
                {
                    return -1 * direction;
                }
                else if (obj2.Address != null)
                {
                    return direction;
                }
                else // No IP and no Addresses
                {
                    return 0;
                }
            }
        }


        //***********************************************
        /// <summary>
        /// Compare method.
        /// </summary>
        /// <param name="obj1">First object</param>
        /// <param name="obj2">Second Object</param>
        /// <returns>-1, if object1 is less than object2, 0 if object1 is same as object2, 1 if object2 is greater than object2</returns>
        //***********************************************
        public int Compare(object obj1, object obj2)
        {
            int direction = -1;
            if (SortDirection == ListSortDirection.Ascending)
            {
                direction = 1;
            }

            // handle all null condition first
            DeviceConnectionProxy networkObj1 = obj1 as DeviceConnectionProxy;
            DeviceConnectionProxy networkObj2 = obj2 as DeviceConnectionProxy;
            // Arguments that are not DeviceConnectionProxy, null included, sort before proxies in
            // ascending order. If the first argument is not a proxy, -direction is returned
            // whatever the second is.
            if (networkObj1 != null && networkObj2 != null)
            {
                return Compare(networkObj1, networkObj2);
            }
            else if (networkObj1 == null)
            {
                return -1 * direction;
            }
            else if (networkObj2 == null)
            {
                return direction;
            }
            return 0;
        }

        private IPAddress IPAddressFromUri_(System.Uri uri)
        {
            IPAddress ip = null;
            if (uri == null)
            {
                return null;
            }

            if (IPAddress.TryParse(uri.Host, out ip))
            {
                return ip;
            }
            else if (IPAddress.TryParse(uri.ToString(), out ip))
            {
                return ip;
            }
            return null;
        }
    }
}

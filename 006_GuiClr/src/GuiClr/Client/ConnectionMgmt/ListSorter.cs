/*
 * Column sorters for the device lists. Each holds a direction flag and compares two device rows by
 * one text field. Descending order is the negated ascending result. The base CompareDevices treats
 * every pair as equal, and the status sorter does the same unless both rows are connected-device
 * rows.
 */
using System;
using System.Collections.Generic;

using GuiClr.Base.Controls;

namespace GuiClr.Client.ConnectionMgmt
{
    abstract partial class ListSorter
        : IComparer<ListItem>
    {
        // Attributes
        public Boolean m_bAscending;

        // Construction
        public ListSorter(Boolean bAscending)
        {
            // true means ascending; the subclasses read this on every comparison.
            m_bAscending = bAscending;
        }

        // Interface functions
        public virtual Int32 CompareDevices(ListItemDevice pFirst, ListItemDevice pSecond)
        {
            // Returns 0, so a sorter without an override treats all devices as equal.
            return 0;
        }
    }

    partial class ListSorterDeviceName
        : ListSorter
    {
        // Interface functions
        public override Int32 CompareDevices(ListItemDevice pFirst, ListItemDevice pSecond)
        {
            // String.Compare is culture-sensitive and orders null first. "Alpha" against "Beta"
            // gives a negative result ascending.
            if(m_bAscending) return String.Compare(pFirst.DeviceName, pSecond.DeviceName);
            // Negating the result reverses the order, so "Alpha" against "Beta" becomes positive.
            return -String.Compare(pFirst.DeviceName, pSecond.DeviceName);
        }
    }
    partial class ListSorterDeviceBrand
        : ListSorter
    {
        // Interface functions
        public override Int32 CompareDevices(ListItemDevice pFirst, ListItemDevice pSecond)
        {
            if(m_bAscending) return String.Compare(pFirst.Brand, pSecond.Brand);
            return -String.Compare(pFirst.Brand, pSecond.Brand);
        }
    }
    partial class ListSorterDeviceModel
        : ListSorter
    {
        // Interface functions
        public override Int32 CompareDevices(ListItemDevice pFirst, ListItemDevice pSecond)
        {
            if(m_bAscending) return String.Compare(pFirst.Model, pSecond.Model);
            return -String.Compare(pFirst.Model, pSecond.Model);
        }
    }
    partial class ListSorterDevicePhysicalAddress
        : ListSorter
    {
        // Interface functions
        public override Int32 CompareDevices(ListItemDevice pFirst, ListItemDevice pSecond)
        {
            if(m_bAscending) return String.Compare(pFirst.PhysicalAddress, pSecond.PhysicalAddress);
            return -String.Compare(pFirst.PhysicalAddress, pSecond.PhysicalAddress);
        }
    }
     partial class ListSorterDeviceStatus
        : ListSorter
    {
        // Interface functions
        public override Int32 CompareDevices(ListItemDevice pFirst, ListItemDevice pSecond)
        {
            ListItemConnectedDevice     first, second;

            // as yields null for a row that is not a connected-device row, instead of throwing.
            first = pFirst as ListItemConnectedDevice;
            second = pSecond as ListItemConnectedDevice;
            if(first != null &&
               second != null)
            {
                // The status texts are compared the same way as the other fields, so null statuses
                // sort first when ascending.
                if(m_bAscending) return String.Compare(first.Status, second.Status);
                return -String.Compare(first.Status, second.Status);
            }
            // Mixed or non-connected pairs compare equal, leaving their relative order to the
            // sort.
            return 0;
        }
    }
}

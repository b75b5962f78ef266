/*
 * Defines two small value types for the device tree: an int counter with prefix and postfix
 * increment, and a node status that sorts by type and then by state.
 */
using System;
using GuiClr.SystemTree;

namespace GuiClr.DeviceTree
{
    public struct IndexValue
    {

        public Int32 index;

        public IndexValue( Int32 index_ )
        {
            index = index_;
        }

        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public Int32 op_Increment()
        {
            // Prefix form: from index 4 it stores 5 and returns 5.
            Int32 incremented = index + 1;
            index = incremented;
            return incremented;
        }

        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public Int32 op_Increment( Int32 postfix )
        {
            // Postfix form: from index 4 it returns 4 and leaves index at 5.
            Int32 previous = index;
            Int32 result = previous;
            index = previous + 1;
            return result;
        }

    }

    public partial struct NodeStatus : System.IComparable
    {

        public NodeState nodeState;

        public NodeType nodeType;

        public NodeStatus( NodeState nodeState_, NodeType nodeType_ )
        {
            nodeState = nodeState_;
            nodeType = nodeType_;
        }

        /// <summary>
        /// The key order of the tree's overlay image list: by node type, then by state.
        /// </summary>
        public int CompareTo( object obj )
        {
            // Unboxing throws if obj is null or not a NodeStatus.
            NodeStatus other = (NodeStatus)obj;
            int result = ((int)nodeType).CompareTo( (int)other.nodeType );
            // Example: equal types give 0, so the states decide, and state 1 against state 2
            // returns a negative value.
            return result != 0 ? result : ((int)nodeState).CompareTo( (int)other.nodeState );
        }

    }

}

using System;
using System.Resources;
using System.Windows.Forms;


using Northwoods.Go;
using Northwoods.Go.Util;

namespace MeldeVex
{
    /// <summary>
    /// Summary description for USBIconicNode.
    /// </summary>
    [Serializable]
    public class USBIconicNode : GoIconicNode
    {

        /// <summary>
        /// Number of this node in the device configuration.
        /// </summary>
        public int node_number;

        // True if this node is a master
        private bool isMaster;
        /// <summary>
        /// Stored as a plain flag; changing it does not redraw or relabel the node.
        /// </summary>
        public bool IsMaster
        {
            get { return isMaster; }
            set { isMaster = value; }
        }





    }
}

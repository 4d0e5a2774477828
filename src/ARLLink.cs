using Northwoods.Go;

namespace MeldeVex
{
    /// <summary>
    /// Direction of a link: downlink from the master side, or uplink towards it.
    /// </summary>
    public enum link_dir { DL, UL }

	/// <summary>
	/// Summary description for ARLLink.
	/// </summary>
    public class ARLLink : GoLabeledLink
    {
        /// <summary>
        /// Identifier of the link in the device configuration.
        /// </summary>
        public int link_id;
        /// <summary>
        /// Direction of the link, of type link_dir.
        /// </summary>
        public link_dir link_dir;



    }
}

using Northwoods.Go;

namespace MeldeVex
{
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

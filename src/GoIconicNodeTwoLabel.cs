using Northwoods.Go;
using Northwoods.Go.Util;
using System;
using System.Drawing;
using System.Windows.Forms;

using System.Drawing.Drawing2D;
using System.Resources;



namespace MeldeVex

{
    /// <summary>
    /// An iconic node with an additional label placed above the icon.
    /// </summary>
    [Serializable]
    public class GoIconicNodeTwoLabel : GoIconicNode
    {
        /// <summary>
        /// Change code for TopLabel; it must not clash with other change codes on this node.
        /// </summary>
        public const int ChangedTopLabel = 10001;

        private GoText myTopLabel;

        /// <summary>
        /// Initialize sets up the icon and the label.
        /// </summary>
        public override void Initialize(ImageList imglist, int imgindex, string name)
        {
            // The base node must be built first so that the icon exists before the extra label is
            // added.
            base.Initialize(imglist, imgindex, name);
            addTopLabel();
        }



        /// <summary>
        /// Initialize sets up the icon and the label.
        /// </summary>
        public override void Initialize(ResourceManager res, string iconname, string name)
        {
            base.Initialize(res, iconname, name);
            addTopLabel();
        }

        /// <summary>
        /// Make the top label.
        /// </summary>
        private void addTopLabel()
        {
            // Starts empty; callers set its text through TopText.
            myTopLabel = CreateLabel("");
            Add(myTopLabel);
        }


        public override void LayoutChildren(GoObject childchanged)
        {
            base.LayoutChildren(childchanged);
            // Skipped while the node is still being built, when the icon and labels may not exist
            // yet.
            if (Initializing) return;

            GoObject icon = Icon;
            if (icon == null) return;

            GoText toplabel = TopLabel;
            if (toplabel != null)
            {
                // Puts the bottom centre of the top label on the top centre of the icon, so the
                // label sits just above it and stays centred as its text grows.
                toplabel.SetSpotLocation(GoObject.MiddleBottom, icon, GoObject.MiddleTop);

            }



        }

        /// <summary>
        /// Copies the top label reference into the new group.
        /// </summary>
        protected override void CopyChildren(GoGroup newgroup, GoCopyDictionary env)
        {
            base.CopyChildren(newgroup, env);

            GoIconicNodeTwoLabel node = (GoIconicNodeTwoLabel)newgroup;
            // The env lookup gives the copy of the label inside the new group, so the copy never
            // points at the original node's label.
            node.myTopLabel = (GoText)env[myTopLabel];
        }




        /// <summary>
        /// This is the top label in the node.
        /// Setting one removes the previous one
        /// (if it is not the same object as the new one).
        /// </summary>
        public virtual GoText TopLabel
        {
            get
            {
                return myTopLabel;
            }
            set
            {
                GoText old = myTopLabel;
                if (old != value)
                {
                    if (old != null) Remove(old);
                    myTopLabel = value;
                    if (value != null) Add(value);
                    // Raises a change with the ChangedTopLabel code so that undo and observers can
                    // restore the old label.
                    Changed(ChangedTopLabel, 0, old, GoObject.NullRect, 0, value, GoObject.NullRect);
                }
            }
        }

        /// <summary>
        /// This returns the Text string of the top label.
        /// </summary>
        public virtual string TopText
        {
            get
            {
                GoText label = TopLabel;
                if (label != null) return label.Text;
                // Returns an empty string when there is no top label, and setting the text then
                // does nothing.
                return "";
            }
            set
            {
                GoText label = TopLabel;
                if (label != null) label.Text = value;
            }
        }



        public GoIconicNodeTwoLabel()

        {
        }

    }
}

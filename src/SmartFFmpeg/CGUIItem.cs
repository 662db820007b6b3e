using System.Windows.Forms;

namespace SmartFFmpeg
{
    /// <summary>
    /// Wraps a control or menu item and remembers its enabled state from before a disable, so a
    /// later enable restores it instead of forcing it on.
    /// </summary>
    class CGUIItem
    {
        // true while a disable is in force
        private bool _Disabled;

        // Constructor
        public CGUIItem(object p_Object)
            : this(p_Object, true)
        {
        }

        // Constructor with enabled-state
        public CGUIItem(object p_Object, bool p_State)
        {
            this.Object = p_Object;
            this.PreviousState = p_State;
        }

        public object Object
        {
            get;
            set;
        }

        public bool State
        {
            get
            {
                // Only these exact types are matched. Any other object must be a Control, or the
                // cast throws.
                if (Object.GetType() == typeof(ToolStripDropDownItem))
                {
                    return ((ToolStripDropDownItem)Object).Enabled;
                }
                else if (Object.GetType() == typeof(ToolStripMenuItem))
                {
                    return ((ToolStripMenuItem)Object).Enabled;
                }

                return ((Control)Object).Enabled;
            }
            // Disabling stores the current Enabled in PreviousState, and enabling sets Enabled to
            // PreviousState. An item that was already off stays off after a disable followed by an
            // enable. A second disable in a row keeps the state stored by the first.
            set
            {
                bool l_tmp;

                if (Object.GetType() == typeof(ToolStripDropDownItem))
                {
                    l_tmp = ((ToolStripDropDownItem)Object).Enabled;
                    ((ToolStripDropDownItem)Object).Enabled = value && this.PreviousState;

                    // Prevents prior false-value from overwriting (NOT-gate)
                    this.PreviousState = !value && !_Disabled ? l_tmp : this.PreviousState;
                }
                else if (Object.GetType() == typeof(ToolStripMenuItem))
                {
                    l_tmp = ((ToolStripMenuItem)Object).Enabled;
                    ((ToolStripMenuItem)Object).Enabled = value && this.PreviousState;

                    // Prevents prior false-value from overwriting (NOT-gate)
                    this.PreviousState = !value && !_Disabled ? l_tmp : this.PreviousState;
                }
                else
                {
                    l_tmp = ((Control)Object).Enabled;
                    ((Control)Object).Enabled = value && this.PreviousState;

                    // Prevents prior false-value from overwriting
                    this.PreviousState = !value && !_Disabled ? l_tmp : this.PreviousState;
                }

                _Disabled = !value;
            }
        }

        public bool PreviousState
        {
            get;
            set;
        }
    }
}

// Stand-ins for the DallaRia utility library's control wrappers: the WinForms controls the
// designer code creates from this namespace. The ToolStrip items that are binding targets are
// IBindableComponents, which WinForms ToolStrip items are not.
using System.Windows.Forms;

namespace DallaRia.UtilityOld.Windows.Controls
{
    public class Button : System.Windows.Forms.Button
    {
    }

    public class CheckBox : System.Windows.Forms.CheckBox
    {
    }

    public class ContextMenuStrip : System.Windows.Forms.ContextMenuStrip
    {
    }

    public class FlowLayoutPanel : System.Windows.Forms.FlowLayoutPanel
    {
    }

    public class GroupBox : System.Windows.Forms.GroupBox
    {
    }

    public class Label : System.Windows.Forms.Label
    {
    }

    public class LinkLabel : System.Windows.Forms.LinkLabel
    {
    }

    public class MenuStrip : System.Windows.Forms.MenuStrip
    {
    }

    public class Panel : System.Windows.Forms.Panel
    {
    }

    public class PictureBox : System.Windows.Forms.PictureBox
    {
    }

    public class StatusStrip : System.Windows.Forms.StatusStrip
    {
    }

    public class TabControl : System.Windows.Forms.TabControl
    {
    }

    public class TableLayoutPanel : System.Windows.Forms.TableLayoutPanel
    {
    }

    public class ToolStrip : System.Windows.Forms.ToolStrip
    {
    }

    public class ToolStripComboBox : System.Windows.Forms.ToolStripComboBox
    {
    }

    public class ToolStripLabel : System.Windows.Forms.ToolStripLabel
    {
    }

    public class ToolStripSeparator : System.Windows.Forms.ToolStripSeparator
    {
    }

    public class ToolStripButton : System.Windows.Forms.ToolStripButton, IBindableComponent
    {
        private BindingContext bindingContext;
        private ControlBindingsCollection dataBindings;

        public BindingContext BindingContext
        {
            get { return bindingContext ?? (bindingContext = new BindingContext()); }
            set { bindingContext = value; }
        }

        public ControlBindingsCollection DataBindings
        {
            get { return dataBindings ?? (dataBindings = new ControlBindingsCollection(this)); }
        }
    }

    public class ToolStripMenuItem : System.Windows.Forms.ToolStripMenuItem, IBindableComponent
    {
        private BindingContext bindingContext;
        private ControlBindingsCollection dataBindings;

        public BindingContext BindingContext
        {
            get { return bindingContext ?? (bindingContext = new BindingContext()); }
            set { bindingContext = value; }
        }

        public ControlBindingsCollection DataBindings
        {
            get { return dataBindings ?? (dataBindings = new ControlBindingsCollection(this)); }
        }
    }

    public class ToolStripStatusLabel : System.Windows.Forms.ToolStripStatusLabel, IBindableComponent
    {
        private BindingContext bindingContext;
        private ControlBindingsCollection dataBindings;

        public BindingContext BindingContext
        {
            get { return bindingContext ?? (bindingContext = new BindingContext()); }
            set { bindingContext = value; }
        }

        public ControlBindingsCollection DataBindings
        {
            get { return dataBindings ?? (dataBindings = new ControlBindingsCollection(this)); }
        }
    }
}

// Stand-in for the DallaRia utility library's View: a user control with a view model, one-way
// model bindings, a screen name for analytics and a Loaded event.
using System;
using System.Linq.Expressions;
using System.Windows.Forms;
using DallaRia.UtilityOld.ComponentModel;
using DallaRia.UtilityOld.Errors;
using DallaRia.UtilityOld.Windows.Drawing;

namespace DallaRia.UtilityOld.Windows.Controls
{
    public class View : UserControl
    {
        private readonly ModelBindings bindings = new ModelBindings();
        private bool loadRaised;

        public View()
        {
            if (FontHelper.DefaultFont != null)
            {
                Font = FontHelper.DefaultFont;
            }
        }

        /// <summary>
        /// Raised once, right after Load.
        /// </summary>
        public event EventHandler Loaded;

        /// <summary>
        /// The view model the bindings read. Setting it reads the bindings again.
        /// </summary>
        public Model Model
        {
            get { return bindings.Model; }
            set { bindings.Model = value; }
        }

        /// <summary>
        /// The control that stands for the current screen; the view itself unless overridden.
        /// </summary>
        public virtual Control CurrentScreenControl
        {
            get { return this; }
        }

        /// <summary>
        /// The type name, followed by the current screen control's name when that is another control.
        /// </summary>
        public virtual string CurrentScreenControlName
        {
            get { return ModelBindings.GetScreenName(this, CurrentScreenControl); }
        }

        protected bool IsDesigntime()
        {
            return DesignMode || ComponentHelper.IsDesigntime();
        }

        protected void HandleException(Exception ex)
        {
            ErrorHelper.HandleException(this, ex);
        }

        /// <summary>
        /// Binds a control property to a Model property one way; the control follows each change
        /// the model notifies. Model must be set first.
        /// </summary>
        protected void AddDataBinding<TControl, TModel>(TControl control, Expression<Func<TControl, object>> controlProperty, Expression<Func<TModel, object>> modelProperty)
            where TControl : IBindableComponent
        {
            bindings.Add(control, controlProperty, modelProperty);
        }

        /// <summary>
        /// Load and Loaded are raised once, as on .NET; Mono raises Load again each time the window
        /// is made anew, for example when the form comes back from the tray.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (!loadRaised)
            {
                loadRaised = true;
                base.OnLoad(e);
                Loaded?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}

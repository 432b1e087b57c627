// Stand-in for the DallaRia utility library's model binding, shared by Form and View.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Forms;
using DallaRia.UtilityOld.ComponentModel;

namespace DallaRia.UtilityOld.Windows.Controls
{
    /// <summary>
    /// One-way WinForms bindings from a model's properties to control properties. They are read
    /// again here whenever the model notifies a change, because Mono's bindings do not follow
    /// PropertyChanged themselves.
    /// </summary>
    internal sealed class ModelBindings
    {
        private readonly List<KeyValuePair<IBindableComponent, Binding>> bindings = new List<KeyValuePair<IBindableComponent, Binding>>();
        private Model model;

        /// <summary>
        /// Setting another model binds the existing bindings to it and reads them again.
        /// </summary>
        public Model Model
        {
            get { return model; }
            set
            {
                if (model != null)
                {
                    model.PropertyChanged -= HandleModelPropertyChanged;
                }

                model = value;
                if (model != null)
                {
                    model.PropertyChanged += HandleModelPropertyChanged;
                }

                var old = bindings.ToArray();
                bindings.Clear();
                foreach (var pair in old)
                {
                    pair.Key.DataBindings.Remove(pair.Value);
                    Add(pair.Key, pair.Value.PropertyName, pair.Value.BindingMemberInfo.BindingField);
                }
            }
        }

        public void Add(IBindableComponent component, LambdaExpression componentProperty, LambdaExpression modelProperty)
        {
            Add(component, GetName(componentProperty), GetName(modelProperty));
        }

        /// <summary>
        /// The name of the property in a lambda such as c => c.Text, which is boxed for value types.
        /// </summary>
        private static string GetName(LambdaExpression expression)
        {
            var body = expression.Body as UnaryExpression;
            return ((MemberExpression)(body != null ? body.Operand : expression.Body)).Member.Name;
        }

        private void Add(IBindableComponent component, string componentProperty, string modelProperty)
        {
            var binding = new Binding(componentProperty, model, modelProperty, true, DataSourceUpdateMode.Never);
            component.DataBindings.Add(binding);
            binding.ReadValue();
            bindings.Add(new KeyValuePair<IBindableComponent, Binding>(component, binding));
        }

        private void HandleModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            foreach (var pair in bindings)
            {
                if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == pair.Value.BindingMemberInfo.BindingField)
                {
                    pair.Value.ReadValue();
                }
            }
        }

        /// <summary>
        /// The type name, followed by the name of the current screen control when that is another
        /// control.
        /// </summary>
        public static string GetScreenName(Control owner, Control current)
        {
            return current == null || current == owner ? owner.GetType().Name : owner.GetType().Name + " " + current.Name;
        }
    }
}

// Stand-in for the EDR shell's field view models (BelneLia.EDR.Infrastructure.CommonViewModel). A field reads
// "Variable", "ElementInArray" and "TabViewModel" from its property bag and binds to that variable of the case:
// its Value reads and writes the variable, Enabled and Required read its flags.
#region Using directives
using System;
using System.Collections.Generic;
using ATVInterfacesVB;
using BelneLia.EDR.Infrastructure.BasicDataTypes;
#endregion

namespace BelneLia.EDR.Infrastructure.CommonViewModel
{
    public class EDRFieldViewModel
    {
        private readonly IATVScalar _scalar;
        private readonly object _element;

        public EDRFieldViewModel(IATVApp app, EDRPropertyBag bag)
        {
            _scalar = app.Scalars[(string)bag["Variable"]];
            bag.TryGetValue("ElementInArray", out _element);
            bag.TryGetValue("TabViewModel", out object tabViewModel);
            TabViewModel = tabViewModel as FormTabViewModelBase;
        }

        public FormTabViewModelBase TabViewModel { get; set; }

        public virtual object Value
        {
            get { return _scalar.get_Value(_element); }
            set { _scalar.set_Value(_element, value); }
        }

        public bool Enabled
        {
            get { return _scalar.Enabled; }
        }

        public bool Required
        {
            get { return _scalar.Required; }
        }
    }

    public class EDREditViewModel : EDRFieldViewModel
    {
        public class ValueIsEmptyEventArgs : BasicDataTypes.ValueIsEmptyEventArgs
        {
        }

        public event EventHandler<ValueIsEmptyEventArgs> ValueIsEmpty;

        protected EDREditViewModel(IATVApp app, EDRPropertyBag bag)
            : base(app, bag)
        {
        }

        public static EDREditViewModel GetEDREditViewModel(IATVApp app, EDRPropertyBag bag)
        {
            return new EDREditViewModel(app, bag);
        }

        public override object Value
        {
            get { return base.Value; }
            set
            {
                base.Value = value;
                if (string.IsNullOrEmpty(Convert.ToString(value)))
                {
                    ValueIsEmpty?.Invoke(this, new ValueIsEmptyEventArgs());
                }
            }
        }
    }

    // A field with a physical quantity.
    public class EDRPQEditViewModel : EDREditViewModel
    {
        protected EDRPQEditViewModel(IATVApp app, EDRPropertyBag bag)
            : base(app, bag)
        {
        }

        public static EDRPQEditViewModel GetEDRPQEditViewModel(IATVApp app, EDRPropertyBag bag)
        {
            return new EDRPQEditViewModel(app, bag);
        }
    }

    // A physical quantity field that also offers the values of the list its bag names.
    public class EDRPQEditListViewModel : EDRPQEditViewModel
    {
        protected EDRPQEditListViewModel(IATVApp app, EDRPropertyBag bag)
            : base(app, bag)
        {
        }

        public static EDRPQEditListViewModel GetEDRPQEditListViewModel(IATVApp app, EDRPropertyBag bag)
        {
            return new EDRPQEditListViewModel(app, bag);
        }
    }

    public class EDRComboBoxViewModel : EDRFieldViewModel
    {
        public class SelectionChangedEventArgs : EventArgs
        {
        }

        public event EventHandler<SelectionChangedEventArgs> SelectionItemChanged;

        protected EDRComboBoxViewModel(IATVApp app, EDRPropertyBag bag)
            : base(app, bag)
        {
        }

        public static EDRComboBoxViewModel GetEDRComboBoxViewModel(IATVApp app, EDRPropertyBag bag)
        {
            return new EDRComboBoxViewModel(app, bag);
        }

        public override object Value
        {
            get { return base.Value; }
            set
            {
                object oldValue = base.Value;
                base.Value = value;
                if (!Equals(oldValue, value))
                {
                    SelectionItemChanged?.Invoke(this, new SelectionChangedEventArgs());
                }
            }
        }
    }

    public class EDRMaterialViewModel : EDRFieldViewModel
    {
        protected EDRMaterialViewModel(IATVApp app, EDRPropertyBag bag)
            : base(app, bag)
        {
        }

        public static EDRMaterialViewModel GetEDRMaterialViewModel(IATVApp app, EDRPropertyBag bag)
        {
            return new EDRMaterialViewModel(app, bag);
        }
    }

    public class EDROptionBoxViewModel : EDRFieldViewModel
    {
        public EDROptionBoxViewModel(IATVApp app, EDRPropertyBag bag)
            : base(app, bag)
        {
        }
    }

    // The unit of measure shared by the variables of the bag's ScalarIndexCollection; no unit is converted here.
    public class EDRUOMViewModel
    {
        public static EDRUOMViewModel GetEDRUOMViewModel(IATVApp app, EDRPropertyBag bag)
        {
            return new EDRUOMViewModel();
        }
    }

    public class EDRReadOnlyUOMViewModel
    {
        public EDRReadOnlyUOMViewModel(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    // A grid whose columns are the arrays that "Variable" lists, comma-separated.
    public class EDRGridViewModel
    {
        public EDRGridViewModel(IATVApp app, EDRPropertyBag bag)
        {
            Arrays = new List<IATVArray>();
            foreach (string name in ((string)bag["Variable"]).Split(','))
            {
                Arrays.Add(app.Arrays[name]);
            }
        }

        public FormTabViewModelBase TabViewModel { get; set; }

        public List<IATVArray> Arrays { get; private set; }
    }
}

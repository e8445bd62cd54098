// Stand-in for the EDR shell's base of an application's views (BelneLia.EDR.Infrastructure.AppModuleBase):
// the navigator's forms by key with their enabled state, the open case, and the print list.
#region Using directives
using System.Collections.Generic;
using ATVInterfacesVB;
using BelneLia.EDR.Infrastructure.Events;
using BelneLia.EDR.Infrastructure.Interfaces;
using Microsoft.Practices.Composite.Events;
using Unity;
#endregion

namespace BelneLia.EDR.Infrastructure
{
    public abstract class AppModuleBase : IAppViews
    {
        #region Members

        protected readonly IUnityContainer _container;
        protected readonly IEventAggregator _eventAggregator;
        protected readonly ViewModelFactory _vmFactory = new ViewModelFactory();
        protected string _ApplicationName;
        private readonly Dictionary<string, bool> _formEnabled = new Dictionary<string, bool>();

        #endregion Members

        #region Constructor

        protected AppModuleBase(IUnityContainer container)
        {
            _container = container;
            _eventAggregator = container.Resolve<IEventAggregator>();
            RegisterViewModels();
        }

        #endregion Constructor

        #region Properties

        public string ApplicationName
        {
            get { return _ApplicationName; }
        }

        public IATVApp ATVApplication { get; set; }

        public IEnumerable<string> FormKeys
        {
            get { return _vmFactory.Keys; }
        }

        #endregion Properties

        #region Methods

        protected abstract void RegisterViewModels();

        public bool IsFormEnabled(string key)
        {
            return !_formEnabled.TryGetValue(key, out bool enabled) || enabled;
        }

        protected void UpdateFormEnabledStatus(string key, bool enabled)
        {
            _formEnabled[key] = enabled;
        }

        public FormViewModelBase OpenForm(string key)
        {
            FormViewModelBase form = _vmFactory.Create(key);
            form.UnitContainer = _container;
            form.App = ATVApplication;
            form.InitTabsInForm();
            return form;
        }

        public virtual void SetNodeStatus()
        {
        }

        public virtual List<PrintableNode> GetPrintableNodes()
        {
            return new List<PrintableNode>();
        }

        // Records the form keys on the node of that folder and caption; the host calls it on another thread.
        protected void AddPrintNode(ref List<PrintableNode> nodes, string folderName, string caption,
            string[] nodeKeys, string[] tabsToPrint)
        {
            foreach (PrintableNode node in nodes)
            {
                if (node.FolderName == folderName && node.Description == caption)
                {
                    node.NodeKeys = nodeKeys;
                }
            }
        }

        public virtual void UnsubscribeEvents()
        {
        }

        public virtual void CleanApp(CleanAppEventArgs args)
        {
        }

        #endregion Methods
    }

    public class ViewModelFactory
    {
        private readonly List<string> _keys = new List<string>();
        private readonly Dictionary<string, System.Func<FormViewModelBase>> _creators =
            new Dictionary<string, System.Func<FormViewModelBase>>();

        public IEnumerable<string> Keys
        {
            get { return _keys; }
        }

        public void RegisterViewModel<T>(string key) where T : FormViewModelBase, new()
        {
            _keys.Add(key);
            _creators[key] = () => new T();
        }

        public FormViewModelBase Create(string key)
        {
            return _creators[key]();
        }
    }
}

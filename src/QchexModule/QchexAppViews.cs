/*
 * Registers the Qchex form view models and keeps the design summary and cost estimate results
 * forms enabled or disabled to match whether the active application has results. The constructor
 * subscribes to run-completed, file-opened and drag-drop events. A completed run can enable the
 * results forms, an opened file restores the run-completed subscription if it is gone, and both
 * file-open and drag-drop run CCCheck through the shell view model. The flag set by
 * DisableResultsForms and EnableResultsForms is shared with GetPrintableNodes, which lists the
 * results forms for printing only while it is true. CleanApp unsubscribes the run-completed
 * handler and runs the base unsubscription before the base cleanup.
 */
#region Using directives
using System;
using System.Collections.Generic;
using BelneLia.EDR.Infrastructure;
using BelneLia.EDR.Infrastructure.Events;
using BelneLia.EDR.Infrastructure.Interfaces;
using Unity;
using Microsoft.Practices.Composite.Events;
using BelneLia.EDR.Modules.Common;
using System.Threading.Tasks;
using ATVInterfacesVB;
#endregion

namespace BelneLia.EDR.Modules.QchexViews
{
    public class QchexAppViews : AppModuleBase, IQchexAppViews
    {
        #region Members

        SubscriptionToken FileOpenedEventToken;
        /// <summary>
        /// Token of the run-completed subscription; OnFileOpened checks whether it is still
        /// registered and replaces it when it subscribes again.
        /// </summary>
        SubscriptionToken PostRunCompletedToken;

        /// <summary>
        /// True while both results forms are enabled. It starts true, so GetPrintableNodes lists
        /// them until DisableResultsForms clears it.
        /// </summary>
        private bool m_bEnabledResultsForms = true;
        #endregion Members

        #region Constructor
        public QchexAppViews(IUnityContainer container, IEventAggregator eventAggregator)
            : base(container)
        {
            _ApplicationName = "Qchex";
            eventAggregator.GetEvent<RaiseCanExecuteEvent>().Publish(null);
            // The handler receives an application name, and ToggleResultsForms acts only when that
            // name matches the current application.
            PostRunCompletedToken = eventAggregator.GetEvent<PostRunCompletedEvent>().Subscribe(ToggleResultsForms);
            FileOpenedEventToken = eventAggregator.GetEvent<FileOpenedEvent>().Subscribe(OnFileOpened);
            eventAggregator.GetEvent<DragDropCompletedEvent>().Subscribe(OnDragDropCompleted);
        }
        #endregion Constructor

        /// <summary>
        /// Drag-drop completion only reruns CCCheck; the event argument is ignored.
        /// </summary>
        private void OnDragDropCompleted(DragDropCompletedEventArgs obj)
        {
            CCCheck(null);
        }
        #region Methods

        public override void SetNodeStatus()
        {
            // When the process command line contains the validation GUID (compared
            // case-insensitively), the method returns before changing any form state and before
            // CCCheck.
            if (Environment.CommandLine.IndexOf(BelneLia.EDR.Infrastructure.Tab.validationGUID, StringComparison.OrdinalIgnoreCase) >= 0)
                return;
            // If this module's application is active without results, the results forms are
            // disabled. Otherwise ToggleResultsForms enables them only when the named application
            // has results, so a different active application leaves the forms unchanged.
            if (this.ATVApplication.Name == _ApplicationName && !this.ATVApplication.HasResults)
            {
                DisableResultsForms();
            }
            else
            {
                ToggleResultsForms(_ApplicationName);
            }
            CCCheck(null);
        }

        public override List<PrintableNode> GetPrintableNodes()
        {
            List<PrintableNode> ret = new List<PrintableNode>();
            List<PrintableNodeInfo> lstPrintableNodeInfo = new List<PrintableNodeInfo>();

            //Input summary form
            lstPrintableNodeInfo.Add(new PrintableNodeInfo(ControlText.Results, ControlText.InputSummary, new[]{
                 "frmQchOutInpSum"}));

            //output forms:  Summary and Cost Estimate
            if (m_bEnabledResultsForms)
            {
                // Results forms are added only while enabled, so without results the list holds
                // just the input summary: one entry instead of three.
                lstPrintableNodeInfo.Add(new PrintableNodeInfo(ControlText.Results, ControlText.Summary, new[]{
                   "frmQchOutDsgnSum"
                   }));
                lstPrintableNodeInfo.Add(new PrintableNodeInfo(ControlText.Results, ControlText.CostSummary, new[]{
                    "frmQchOutCostEst"
                   }));
                
            }
            // First pass: one top-level node per entry, carrying its caption, folder and tabs.
            foreach (var printableNodeInfo in lstPrintableNodeInfo)
            {
                var newNode = new PrintableNode()
                {
                    Description = printableNodeInfo.Caption,
                    FolderName = printableNodeInfo.FolderName,
                    TabsToPrint = printableNodeInfo.TabsToPrint
                };
                ret.Add(newNode);
            }
            //run the rest of the forms in a split thread, and wait for it so the list is whole when returned.
            Task task = new Task(() => {
                foreach (var printableNodeInfo in lstPrintableNodeInfo)
                {
                    // AddPrintNode gets the captured list by reference, together with the entry's
                    // node keys and tabs.
                    AddPrintNode(ref ret, printableNodeInfo.FolderName, printableNodeInfo.Caption,
                   printableNodeInfo.NodeKeys, printableNodeInfo.TabsToPrint);
                }
            });

            task.Start();
            // Wait blocks the caller until the task ends; an exception thrown inside the task is
            // rethrown here wrapped in an AggregateException.
            task.Wait();
            return ret;
        }

        public override void UnsubscribeEvents()
        {
            // Removes ToggleResultsForms from the run-completed event. OnFileOpened can subscribe
            // it again later when this app becomes visible.
            _eventAggregator.GetEvent<PostRunCompletedEvent>().Unsubscribe(ToggleResultsForms);
            base.UnsubscribeEvents();
        }

        #endregion

        /// <summary>
        /// Maps each form key to its view model type; the same keys are used by GetPrintableNodes
        /// and by the enable and disable calls.
        /// </summary>
        protected override void RegisterViewModels()
        {
            _vmFactory.RegisterViewModel<QchExcTypFormViewModel>("frmQchExcTyp");
            _vmFactory.RegisterViewModel<QchExcDatFormViewModel>("frmQchExcDat");
            _vmFactory.RegisterViewModel<QchDescrFormViewModel>("frmQchDescr");
            _vmFactory.RegisterViewModel<QchMtlsConstFormViewModel>("frmQchMtlsConst");
            _vmFactory.RegisterViewModel<QchDesSpecsFormViewModel>("frmQchDesSpecs");
            _vmFactory.RegisterViewModel<QchOutInpSumFormViewModel>("frmQchOutInpSum");
            _vmFactory.RegisterViewModel<OutWarningsFormViewModel>("frmQchOutWarnings");
            _vmFactory.RegisterViewModel<QchOutDsgnSumFormViewModel>("frmQchOutDsgnSum");
            _vmFactory.RegisterViewModel<QchOutCostEstFormViewModel>("frmQchOutCostEst");
        }

        private void CCCheck(object para)
        {
            // No check runs while ATVApplication is null; the argument is never used.
            if (ATVApplication == null)
            {
                return;
            }
            ShellViewModel.CCCheck(ATVApplication);
        }

        private void DisableResultsForms()
        {
            UpdateFormEnabledStatus("frmQchOutDsgnSum", false);
            UpdateFormEnabledStatus("frmQchOutCostEst", false);

            // Recorded so that GetPrintableNodes stops offering the two results forms.
            m_bEnabledResultsForms = false;
        }

        private void EnableResultsForms()
        {
            UpdateFormEnabledStatus("frmQchOutDsgnSum", true);
            UpdateFormEnabledStatus("frmQchOutCostEst", true);

            m_bEnabledResultsForms = true;
        }

        private void ToggleResultsForms(string appName)
        {
            // Acts only for a matching name with results and never disables, so a run that leaves
            // no results does not change the forms.
            if (this.ATVApplication.Name == appName && this.ATVApplication.HasResults)
            {
                EnableResultsForms();
            }
        }

        private void OnFileOpened(FileOpenedEventArgs args)
        {
            // Each visible application name is compared with this module's name; the subscription
            // work runs for each match, provided the application exists and is not destroyed.
            foreach (var appActiveView in args.VisibleApps)
            {
                if (ATVApplication != null && !ATVApplication.IsDestroyed && appActiveView == this.ApplicationName)
                {
                    if (this.PostRunCompletedToken != null)
                    {
                        // Subscribes again only when the stored token is no longer registered, for
                        // example after UnsubscribeEvents, so ToggleResultsForms is not added
                        // twice.
                        if (!_eventAggregator.GetEvent<PostRunCompletedEvent>().Contains(this.PostRunCompletedToken))
                        {
                            this.PostRunCompletedToken = _eventAggregator.GetEvent<PostRunCompletedEvent>().Subscribe(this.ToggleResultsForms);
                        }
                    }
                    else
                    {
                        PostRunCompletedToken = _eventAggregator.GetEvent<PostRunCompletedEvent>().Subscribe(ToggleResultsForms);
                    }
                    CCCheck(args);
                }
            }
        }

        public override void CleanApp(CleanAppEventArgs args)
        {
            // Cleans up when AppName is empty or equals this module's name; any other name returns
            // without cleaning.
            if (args.AppName != string.Empty && args.AppName != ApplicationName)
                return;
            this.UnsubscribeEvents();//unsubscribes this object from all event channels

            base.CleanApp(args);
        }
    }
}

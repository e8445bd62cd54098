/*
 * Drives QchexAppViews the way the shell does and checks which forms it enables. Each test loads
 * the module, hands over a case with ShlType 1, then calls SetNodeStatus, CleanApp or
 * GetPrintableNodes or publishes events on the container's aggregator. The results forms are
 * frmQchOutDsgnSum and frmQchOutCostEst. They are expected to be enabled only after a Qchex run
 * completes, or after SetNodeStatus on a case that has results. File-opened and drag-drop events
 * are expected to rerun the consistency check.
 */
#region Using directives
using System.Collections.Generic;
using System.Linq;
using ATVInterfacesVB;
using BelneLia.EDR.Infrastructure;
using BelneLia.EDR.Infrastructure.Events;
using BelneLia.EDR.Modules.QchexViews;
using Microsoft.Practices.Composite.Events;
using Unity;
using Xunit;
#endregion

namespace QchexViews.Tests
{
    // QchexAppViews as the EDR shell drives it: a Qchex case handed over, events published on the shell's aggregator.
    public class NavigatorTests
    {
        /// <summary>
        /// xUnit makes a new class instance for each test, so each test gets its own container,
        /// aggregator and case.
        /// </summary>
        private readonly IUnityContainer _container = Host.Container();
        private readonly IQchexAppViews _appViews;
        private readonly ATVApp _case;

        public NavigatorTests()
        {
            _appViews = Host.LoadModule(_container);
            _case = Host.Case(_container, ("ShlType", 1));
            // The case is handed over before any SetNodeStatus call or event, as the shell does.
            _appViews.ATVApplication = _case;
        }

        /// <summary>
        /// The aggregator is resolved from the container the module used, so events published here
        /// reach the app views' subscriptions.
        /// </summary>
        private IEventAggregator Events
        {
            get { return _container.Resolve<IEventAggregator>(); }
        }

        /// <summary>
        /// This and ResultsFormsDisabled are not each other's negation. When only one results form
        /// is enabled, both properties are false.
        /// </summary>
        private bool ResultsFormsEnabled
        {
            get { return _appViews.IsFormEnabled("frmQchOutDsgnSum") && _appViews.IsFormEnabled("frmQchOutCostEst"); }
        }

        private bool ResultsFormsDisabled
        {
            get { return !_appViews.IsFormEnabled("frmQchOutDsgnSum") && !_appViews.IsFormEnabled("frmQchOutCostEst"); }
        }

        /// <summary>
        /// The case is marked as having results before the event is published, so only the app name
        /// decides whether the forms turn on.
        /// </summary>
        private void CompleteRun(string appName)
        {
            _case.HasResults = true;
            Events.GetEvent<PostRunCompletedEvent>().Publish(appName);
        }

        [Fact]
        public void ResultsForms_OffWithoutResults_OnWhenTheQchexRunCompletes()
        {
            _appViews.SetNodeStatus();

            Assert.True(ResultsFormsDisabled);
            // The first six form keys, up to the warnings form, stay enabled without results.
            Assert.All(_appViews.FormKeys.Take(6), key => Assert.True(_appViews.IsFormEnabled(key)));

            // A completed run of another app leaves the results forms off, even though the case
            // now has results.
            CompleteRun("Pipe");
            Assert.True(ResultsFormsDisabled);

            CompleteRun("Qchex");
            Assert.True(ResultsFormsEnabled);
        }

        [Fact]
        public void SetNodeStatus_EnablesTheResultsFormsOfACaseWithResults()
        {
            _appViews.SetNodeStatus();
            _case.HasResults = true;

            // SetNodeStatus reads HasResults when it is called, so this second call turns the
            // forms on.
            _appViews.SetNodeStatus();

            Assert.True(ResultsFormsEnabled);
        }

        /// <summary>
        /// Cleaning for Qchex or for the empty app name is expected to stop a later Qchex run from
        /// enabling the results forms. Cleaning for Pipe does not stop it.
        /// </summary>
        [Theory]
        [InlineData("Qchex", false)]
        [InlineData("", false)]
        [InlineData("Pipe", true)]
        public void CleanApp_ForQchexOrForAll_StopsTheRunFromEnablingTheResultsForms(string appName, bool enabledAfterRun)
        {
            _appViews.SetNodeStatus();

            _appViews.CleanApp(new CleanAppEventArgs { AppName = appName });
            CompleteRun("Qchex");

            Assert.Equal(enabledAfterRun, ResultsFormsEnabled);
        }

        [Fact]
        public void GetPrintableNodes_GivesTheResultsNodesWhileTheirFormsAreEnabled()
        {
            _appViews.SetNodeStatus();

            List<PrintableNode> withoutResults = _appViews.GetPrintableNodes();

            // Without results, only the input summary is printable, and it is filed under the
            // Results folder.
            PrintableNode inputSummary = Assert.Single(withoutResults);
            Assert.Equal(ControlText.InputSummary, inputSummary.Description);
            Assert.Equal(ControlText.Results, inputSummary.FolderName);

            CompleteRun("Qchex");
            List<PrintableNode> withResults = _appViews.GetPrintableNodes();

            // With results, the summary and cost nodes follow the input summary in this order, and
            // each node has a single node key.
            Assert.Equal(new[] { ControlText.InputSummary, ControlText.Summary, ControlText.CostSummary },
                withResults.Select(node => node.Description));
            Assert.All(withResults, node => Assert.Equal(ControlText.Results, node.FolderName));
            Assert.Equal(new[] { "frmQchOutInpSum", "frmQchOutDsgnSum", "frmQchOutCostEst" },
                withResults.Select(node => node.NodeKeys.Single()));
        }

        [Fact]
        public void FileOpenedAndDragDrop_RunTheConsistencyCheck()
        {
            FileOpenedEventArgs qchexOpened = new FileOpenedEventArgs { VisibleApps = new List<string> { "Qchex" } };
            IATVScalar ketlOD = _case.Scalars["KetlOD"];

            // The opened event names Qchex and ShlType is 1, so KetlOD stays off.
            Events.GetEvent<FileOpenedEvent>().Publish(qchexOpened);
            Assert.False(ketlOD.Enabled);

            _case.Scalars["ShlType"].set_Value(null, 6);
            // ShlType is now 6, but the event lists only Pipe, so no check runs and KetlOD stays
            // off until an event naming Qchex arrives.
            Events.GetEvent<FileOpenedEvent>().Publish(new FileOpenedEventArgs { VisibleApps = new List<string> { "Pipe" } });
            Assert.False(ketlOD.Enabled);

            Events.GetEvent<FileOpenedEvent>().Publish(qchexOpened);
            Assert.True(ketlOD.Enabled);

            _case.Scalars["ShlType"].set_Value(null, 1);
            // ShlType is set back to 1, and the drag-drop event reruns the check, turning KetlOD
            // off.
            Events.GetEvent<DragDropCompletedEvent>().Publish(new DragDropCompletedEventArgs());
            Assert.False(ketlOD.Enabled);
        }

        [Fact]
        public void FileOpened_SubscribesToTheRunAgainAfterUnsubscribeEvents()
        {
            _appViews.SetNodeStatus();
            ((QchexAppViews)_appViews).UnsubscribeEvents();

            // After UnsubscribeEvents, a completed Qchex run no longer enables the results forms.
            CompleteRun("Qchex");
            Assert.True(ResultsFormsDisabled);

            // A file-opened event naming Qchex subscribes again, so the next run enables the
            // forms.
            Events.GetEvent<FileOpenedEvent>().Publish(new FileOpenedEventArgs { VisibleApps = new List<string> { "Qchex" } });
            CompleteRun("Qchex");

            Assert.True(ResultsFormsEnabled);
        }
    }
}

/*
 * Backs the "Shell" form tab, whose numeric fields are tied to application scalars at element 0
 * and whose enabled and required states are kept consistent by CCCheck. InitViewModel sets App,
 * builds each field through its factory in a separate try block, and subscribes to ValueIsEmpty on
 * AreaGrowSurf, ShlOD, ShlID, TubeLng and TubeNum. Each of those events calls CCCheck, which reads
 * the current scalars and decides whether AreaGrowSurf or the group of ShlID, ShlOD, TubeLng and
 * TubeNum can be edited, plus which of ShlID and ShlOD is required. A final CCCheck at the end of
 * InitViewModel sets the starting state before any edit.
 */
using BelneLia.EDR.Infrastructure;
using BelneLia.EDR.Infrastructure.BasicDataTypes;
using BelneLia.EDR.Infrastructure.CommonViewModel;
using ATVInterfacesVB;
using Unity;

namespace BelneLia.EDR.Modules.QchexViews
{
    public class ShellViewModel : FormTabViewModelBase
    {
        public ShellViewModel(IUnityContainer unityContainer) : base(unityContainer)
        {
            TabCaptionDefault = "Shell";
        }

        /// <summary>
        /// Fields of type EDRPQEditViewModel are built with an extra Alignment entry of 0; the
        /// EDREditViewModel fields below omit it.
        /// </summary>
        public EDRPQEditViewModel AreaGrowSurf { get; private set; }
        public EDRPQEditViewModel ShlOD { get; private set; }
        public EDRPQEditViewModel ShlID { get; private set; }
        public EDRPQEditViewModel BafSpcCC { get; private set; }
        public EDRPQEditViewModel BafSpcIn { get; private set; }
        public EDREditViewModel BafNum { get; private set; }
        public EDRPQEditViewModel TubeLng { get; private set; }
        public EDREditViewModel TubeNum { get; private set; }

        public EDREditViewModel TubePassNum { get; private set; }

        /// <summary>
        /// KetlOD has no event subscription; its Enabled flag is set only by CCCheck from the
        /// ShlType value.
        /// </summary>
        public EDRPQEditViewModel KetlOD { get; private set; }

        public override void InitViewModel(IATVApp pApp)
        {
            App = pApp;
            // LoadLanguage only checks App for null here, so this call sets no text.
            LoadLanguage(App);

            try
            {
                var bag = new EDRPropertyBag
                {
                    {"TabViewModel", this},
                    {"Variable", "AreaGrowSurf"},
                    {"ElementInArray", 0},
                    {"CaptionVisibility", CBCaptionStyle.Show},
                    {"Alignment", 0}
                };
                AreaGrowSurf = EDRPQEditViewModel.GetEDRPQEditViewModel(pApp, bag);
            }
            catch
            {
            }
            // Handlers are attached to five fields only; changes to BafSpcCC, BafSpcIn, BafNum,
            // TubePassNum and KetlOD do not rerun CCCheck.
            AreaGrowSurf.ValueIsEmpty += AreaGrowSurf_ValueIsEmpty;
            
            try
            {
                var bag = new EDRPropertyBag
                {
                    {"TabViewModel", this},
                    {"Variable", "ShlOD"},
                    {"ElementInArray", 0},
                    {"CaptionVisibility", CBCaptionStyle.Show},
                    {"Alignment", 0}
                };

                ShlOD = EDRPQEditViewModel.GetEDRPQEditViewModel(pApp, bag);
            }
            catch
            {
            }
            ShlOD.ValueIsEmpty += ShlOD_ValueIsEmpty;

            try
            {
                var bag = new EDRPropertyBag
                {
                    {"TabViewModel", this},
                    {"Variable", "ShlID"},
                    {"ElementInArray", 0},
                    {"CaptionVisibility", CBCaptionStyle.Show},
                    {"Alignment", 0}
                };

                ShlID = EDRPQEditViewModel.GetEDRPQEditViewModel(pApp, bag);
            }
            catch
            {
            }
            ShlID.ValueIsEmpty += ShlID_ValueIsEmpty;

            try
            {
                var bag = new EDRPropertyBag
                {
                    {"TabViewModel", this},
                    {"Variable", "BafSpcCC"},
                    {"ElementInArray", 0},
                    {"CaptionVisibility", CBCaptionStyle.Show},
                    {"Alignment", 0}
                };

                BafSpcCC = EDRPQEditViewModel.GetEDRPQEditViewModel(pApp, bag);
            }
            catch
            {
            }

            try
            {
                var bag = new EDRPropertyBag
                {
                    {"TabViewModel", this},
                    {"Variable", "BafSpcIn"},
                    {"ElementInArray", 0},
                    {"CaptionVisibility", CBCaptionStyle.Show},
                    {"Alignment", 0}
                };

                BafSpcIn = EDRPQEditViewModel.GetEDRPQEditViewModel(pApp, bag);
            }
            catch
            {
            }

            try
            {
                var bag = new EDRPropertyBag
                {
                    {"TabViewModel", this},
                    {"Variable", "BafSpcIn"},
                    {"ElementInArray", 0},
                    {"CaptionVisibility", CBCaptionStyle.Show},
                    {"Alignment", 0}
                };

                BafSpcIn = EDRPQEditViewModel.GetEDRPQEditViewModel(pApp, bag);
            }
            catch
            {
            }

            try
            {
                var bag = new EDRPropertyBag
                {
                    {"TabViewModel", this},
                    {"Variable", "BafNum"},
                    {"ElementInArray", 0},
                    {"CaptionVisibility", CBCaptionStyle.Show}
                };

                BafNum = EDREditViewModel.GetEDREditViewModel(pApp, bag);
            }
            catch
            {
            }

            try
            {
                var bag = new EDRPropertyBag
                {
                    {"TabViewModel", this},
                    {"Variable", "TubeLng"},
                    {"ElementInArray", 0},
                    {"CaptionVisibility", CBCaptionStyle.Show},
                    {"Alignment", 0}
                };

                TubeLng = EDRPQEditViewModel.GetEDRPQEditViewModel(pApp, bag);
            }
            catch
            {
            }
            TubeLng.ValueIsEmpty += TubeLng_ValueIsEmpty;


            try
            {
                var bag = new EDRPropertyBag
                {
                    {"TabViewModel", this},
                    {"Variable", "TubeNum"},
                    {"ElementInArray", 0},
                    {"CaptionVisibility", CBCaptionStyle.Show}
                };

                TubeNum = EDREditViewModel.GetEDREditViewModel(pApp, bag);
            }
            catch
            {
            }
            // This handler takes EDREditViewModel.ValueIsEmptyEventArgs because TubeNum is an
            // EDREditViewModel, while the four EDRPQEditViewModel fields use
            // ValueIsEmptyEventArgs.
            TubeNum.ValueIsEmpty += TubeNum_ValueIsEmpty;

            try
            {
                var bag = new EDRPropertyBag
                {
                    {"TabViewModel", this},
                    {"Variable", "TubePassNum"},
                    {"ElementInArray", 0},
                    {"CaptionVisibility", CBCaptionStyle.Show}
                };

                TubePassNum = EDREditViewModel.GetEDREditViewModel(pApp, bag);
            }
            catch
            {
            }

            try
            {
                var bag = new EDRPropertyBag
                {
                    {"TabViewModel", this},
                    {"Variable", "KetlOD"},
                    {"ElementInArray", 0},
                    {"CaptionVisibility", CBCaptionStyle.Show},
                    {"Alignment", 0}
                };

                KetlOD = EDRPQEditViewModel.GetEDRPQEditViewModel(pApp, bag);
            }
            catch
            {
            }

            // Runs after every field exists so the starting Enabled and Required flags match the
            // values already stored, without waiting for an edit event.
            CCCheck(pApp);
        }

        /// <summary>
        /// Each of the five handlers ignores its arguments and reruns CCCheck with the stored App,
        /// which returns at once if App is null.
        /// </summary>
        private void TubeNum_ValueIsEmpty(object sender, EDREditViewModel.ValueIsEmptyEventArgs e)
        {
            CCCheck(App);
        }

        private void TubeLng_ValueIsEmpty(object sender, ValueIsEmptyEventArgs e)
        {
            CCCheck(App);
        }

        private void ShlID_ValueIsEmpty(object sender, ValueIsEmptyEventArgs e)
        {
            CCCheck(App);
        }

        private void ShlOD_ValueIsEmpty(object sender, ValueIsEmptyEventArgs e)
        {
            CCCheck(App);
        }

        private void AreaGrowSurf_ValueIsEmpty(object sender, ValueIsEmptyEventArgs e)
        {
            CCCheck(App);
        }

        /// <summary>
        /// Static and internal, so other classes in this assembly can apply the same rules to any
        /// application object without a tab instance.
        /// </summary>
        internal static void CCCheck(IATVApp app)
        {
			if (app == null) return;

            // KetlOD is editable only while ShlType, read and cast to int, holds 6; any other
            // value disables it.
            if ((int)app.Scalars["ShlType"].get_Value(null) == 6)
            {
                app.Scalars["KetlOD"].Enabled = true;
            }
            else
            {
                app.Scalars["KetlOD"].Enabled = false;
            }

            // An empty AreaGrowSurf opens ShlID, ShlOD, TubeLng and TubeNum for input; the else
            // branch closes them when AreaGrowSurf has a value.
            if (app.Scalars["AreaGrowSurf"].IsEmpty())
            {
                app.Scalars["ShlID"].Enabled = true;
                app.Scalars["ShlOD"].Enabled = true;
                app.Scalars["TubeLng"].Enabled = true;
                app.Scalars["TubeNum"].Enabled = true;
                // Hands 1 and the two scalar names to the application's CCheck before the required
                // flags below are decided.
                app.CCheck(1, "ShlID", "ShlOD");

                // AreaGrowSurf is locked once TubeLng, TubeNum and at least one of ShlID or ShlOD
                // are filled; for example TubeLng and TubeNum set with only ShlOD set disables it,
                // while leaving TubeNum empty keeps it enabled.
                if (!app.Scalars["TubeLng"].IsEmpty() && !app.Scalars["TubeNum"].IsEmpty() &&
                    ((!app.Scalars["ShlID"].IsEmpty()) || (!app.Scalars["ShlOD"].IsEmpty())))
                {
                    app.Scalars["AreaGrowSurf"].Enabled = false;
                }
                else
                {
                    app.Scalars["AreaGrowSurf"].Enabled = true;
                }

                // Both empty makes both required. If ShlID has a value, only ShlOD is released and
                // ShlID's flag is left as it was; ShlOD alone releases ShlID. When both have
                // values the first else-if wins, so ShlID keeps its earlier Required setting.
                if ((app.Scalars["ShlID"].IsEmpty()) && (app.Scalars["ShlOD"].IsEmpty()))
                {
                    app.Scalars["ShlID"].Required = true;
                    app.Scalars["ShlOD"].Required = true;
                }
                else if (!app.Scalars["ShlID"].IsEmpty())
                {
                    app.Scalars["ShlOD"].Required = false;
                }
                else if (!app.Scalars["ShlOD"].IsEmpty())
                {
                    app.Scalars["ShlID"].Required = false;
                }


            }
            else
            {
                // With AreaGrowSurf filled, the four inputs are locked, but their Required flags
                // and AreaGrowSurf's own Enabled flag are not touched here.
                app.Scalars["ShlID"].Enabled = false;
                app.Scalars["ShlOD"].Enabled = false;
                app.Scalars["TubeLng"].Enabled = false;
                app.Scalars["TubeNum"].Enabled = false;
            }
        }

        /// <summary>
        /// Returns on null and does nothing otherwise, so this tab loads no text of its own.
        /// </summary>
        public override  void LoadLanguage(IATVApp App)
        {
           
            // if null return;
            if (App == null) return;
        }
    }
}

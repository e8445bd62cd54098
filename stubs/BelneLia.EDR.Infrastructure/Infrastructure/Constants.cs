// Stand-in for the EDR shell's shared constants and captions (BelneLia.EDR.Infrastructure): tab layouts,
// caption styles, grid orientation, the validation run's marker and the navigator's captions, in plain English.
namespace BelneLia.EDR.Infrastructure
{
    public enum TabItemLayouts
    {
        Together
    }

    public enum CBCaptionStyle
    {
        Text,
        Show,
        Top,
        ShowAbove
    }

    public enum DataOrientation
    {
        Vertical
    }

    public static class Tab
    {
        // On the command line of a validation run, which leaves the navigator as it is.
        public const string validationGUID = "{5B0D6C1E-3F7A-4E2B-9C84-1D2E3F4A5B6C}";
    }

    public static class ControlText
    {
        public const string Results = "Results";
        public const string InputSummary = "Input Summary";
        public const string Summary = "Summary";
        public const string CostSummary = "Cost Summary";
        public const string BaffleTab = "Baffle";
        public const string CladdingGasketTab = "Cladding/Gaskets";
        public const string CostEstimateTab = "Cost Estimate";
        public const string OutSummaryTemp = "Design Summary";
        public const string OutInpSumProblemDefTab = "Problem Definition";
        public const string OutInpSumExchGeomTab = "Exchanger Geometry";
        public const string OutInpSumDesignDataTab = "Design Data";
    }
}

/*
 * Holds an immutable snapshot of the designer's right-hand panel layout: four visibility values,
 * the panel's normal width, a dictionary build mode and a selected index. The constructor sets
 * every field once, and all fields are readonly afterwards.
 */
using Stimulsoft.Report.Design.RT.Panels;
using Windows.UI.Xaml;

namespace Stimulsoft.Report.Design.RT
{
    internal struct ElledorDesignerRightPanelState
    {
        public readonly Visibility ShowDictionaryPanel;
        public readonly Visibility ShowPropertiesPanel;
        public readonly Visibility ShowResizeButton;
        public readonly Visibility RightFlowPanelVisibility;

        public readonly double NormalPanelWidth;

        public readonly ElledorDictionaryPanelService.DictBuildType BuildType;

        /// <summary>
        /// Stored exactly as given, with no range check, so it can be -1 or past the end of
        /// whatever list it is later used with.
        /// </summary>
        public readonly int SelectedIndex;

        public ElledorDesignerRightPanelState(Visibility dict, Visibility prop, Visibility resizeButton, Visibility showRightFlowPanel, double normalPanelWidth, ElledorDictionaryPanelService.DictBuildType buildType, int selectedIndex)
        {
            this.ShowDictionaryPanel = dict;
            this.ShowPropertiesPanel = prop;
            this.ShowResizeButton = resizeButton;
            this.RightFlowPanelVisibility = showRightFlowPanel;

            this.NormalPanelWidth = normalPanelWidth;

            this.BuildType = buildType;

            this.SelectedIndex = selectedIndex;
        }
    }
}

// Stands in for the third-party glass toolbar control's item: the member that LocalizationManager sets.
namespace dwmGlassBar
{
    public class glassBarItem
    {
        public string Text { get; set; }
    }
}
